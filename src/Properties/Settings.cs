using System.Configuration;

namespace guidude {
    internal sealed partial class guidudeConf {
        // Mono saves a setting still at its default value as an empty value: set each one to itself first.
        public override void Save() {
            foreach (SettingsProperty property in Properties) {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
