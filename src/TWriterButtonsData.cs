/*
 * Groups a location, memory and command strings, a combo box, a related button, a bar count and a
 * flag into one object; the constructor stores each argument as given, with no checks.
 */
using System.Drawing;
using System.Windows.Forms;

namespace guidude {
    public class TWriterButtonsData {
        public Point loc;
        public string memory;
        public string cmd;
        public ComboBox txbox;
        public Button btn_rel;
        public int bar_count;
        public bool flag;

        public TWriterButtonsData(Point loc, string memory, string cmd, ComboBox txbox, Button btn_rel, int bar_count, bool flag) {
            this.loc = loc;
            this.memory = memory;
            this.cmd = cmd;
            this.txbox = txbox;
            this.btn_rel = btn_rel;
            this.bar_count = bar_count;
            this.flag = flag;
        }
    }
}
