/*
 * Starts the Windows Forms application on an STA thread with MainForm as its main window.
 */
using System;
using System.Windows.Forms;

namespace guidude {
    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
