namespace guidude {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class guidudeConf : global::System.Configuration.ApplicationSettingsBase {
        
        private static guidudeConf defaultInstance = ((guidudeConf)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new guidudeConf())));
        
        public static guidudeConf Default {
            get {
                return defaultInstance;
            }
        }
    }
}
