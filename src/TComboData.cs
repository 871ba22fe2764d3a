/*
 * Bundles a maximum width, a text color and a related control into one object; the constructor
 * only stores the three values it is given.
 */
using System.Drawing;
using System.Windows.Forms;

namespace guidude {
    public class TComboData {
        public int max_width;
        public Color foreColor;
        public Control ctrl_rel;

        public TComboData(int max_width, Color foreColor, Control ctrl_rel) {
            this.max_width = max_width;
            this.foreColor = foreColor;
            this.ctrl_rel = ctrl_rel;
        }
    }
}
