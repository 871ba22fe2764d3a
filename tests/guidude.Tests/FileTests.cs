/*
 * Tests for how the main window handles file paths. They cover a hex view when no program is set
 * for the extension, and dropped files routed to the flash or EEPROM combo by extension. They
 * check that settings and file history survive a close and restart, and that the flash combo turns
 * red while its path does not exist.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace guidude.Tests {
    public class FileTests {
        /// <summary>
        /// The subclass only reaches the protected OnDragDrop, passing a file-drop data object as a
        /// drag from outside would.
        /// </summary>
        class DropForm : MainForm {
            public void Drop(params string[] files) {
                OnDragDrop(new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
            }
        }

        static string NewFile(string dir, string name) {
            string path = Path.Combine(dir, name);
            // Each file holds 16 bytes, so it exists and parses as hex.
            Hex.Write(path, 0, Hex.Bytes(16, 7));
            return path;
        }

        [Fact]
        public void HexViewWithoutAssociationNamesTheExtension() {
            string hex = NewFile(Ui.TempDir(), "a.hex");
            using (MainForm form = Ui.NewForm())
            using (Dialogs dialogs = new Dialogs("OK")) {
                Ui.Get<ComboBox>(form, "cmbxFlashFile").Text = hex;
                Ui.Get<Button>(form, "btnFlashHexView").PerformClick();
                // The warning is prefixed with the file's extension in brackets.
                Assert.Equal(new[] { "[.hex]:" + Properties.Resources.warn_app_ext }, dialogs.Shown);
            }
        }

        [Fact]
        public void DroppedFilesGoToTheirCombos() {
            string dir = Ui.TempDir();
            // DropForm is built directly rather than through Ui.NewForm, so Ui.FirstStart runs
            // before it.
            Ui.FirstStart();
            using (DropForm form = new DropForm()) {
                // The files need not exist: uppercase .HEX still goes to flash, .eep to EEPROM,
                // and .txt to neither, which the single flash item confirms.
                form.Drop(Path.Combine(dir, "a.HEX"), Path.Combine(dir, "b.eep"), Path.Combine(dir, "c.txt"));
                Assert.Equal(Path.Combine(dir, "a.HEX"), Ui.Get<ComboBox>(form, "cmbxFlashFile").Text);
                Assert.Equal(Path.Combine(dir, "b.eep"), Ui.Get<ComboBox>(form, "cmbxEEPROM").Text);
                Assert.Equal(new object[] { Path.Combine(dir, "a.HEX") }, Ui.Get<ComboBox>(form, "cmbxFlashFile").Items.Cast<object>());
            }
        }

        [Fact]
        public void ClosingSavesAndTheNextStartBringsItBack() {
            string dir = Ui.TempDir();
            string gone = NewFile(dir, "gone.hex");
            string hex = NewFile(dir, "a.hex");
            string eep = NewFile(dir, "a.eep");
            MainForm form = Ui.NewForm();
            // Board index 8 is chosen while Arduino mode is on; after the restart, turning the
            // mode back on must restore it and its device, ATmega2560.
            Ui.Get<ComboBox>(form, "cmbxArduinoBrd").SelectedIndex = 8;
            Ui.Get<CheckBox>(form, "cbArduinoMode").CheckState = CheckState.Unchecked;
            ComboBox programmer = Ui.Get<ComboBox>(form, "cmbxProgrammer");
            string stk500 = programmer.Items.Cast<string>().First(item => item.EndsWith("(stk500v1)"));
            programmer.SelectedItem = stk500;
            Ui.Get<ComboBox>(form, "cmbxDevice").SelectedItem = "ATmega8 (m8)";
            Ui.Get<ComboBox>(form, "cmbxCmdLineOption").Text = "-v";
            Ui.Get<ToolStripComboBox>(form, "cmbxPort").SelectedItem = "LPT1";
            // Three answers for three file dialogs: gone and then hex for flash, eep for EEPROM.
            using (new Dialogs(gone, hex, eep)) {
                Ui.Get<Button>(form, "btnFlashFileSel").PerformClick();
                Ui.Get<Button>(form, "btnFlashFileSel").PerformClick();
                Ui.Get<Button>(form, "btnEEPROMFileSel").PerformClick();
            }
            // Deleting gone before the restart shows that a missing file is dropped from the flash
            // history on the next start.
            File.Delete(gone);

            // Ui.Restart is passed the open form; the form it returns is the one checked and
            // disposed.
            using (form = Ui.Restart(form)) {
                Assert.Equal(hex, Ui.Get<ComboBox>(form, "cmbxFlashFile").Text);
                Assert.Equal(new object[] { hex }, Ui.Get<ComboBox>(form, "cmbxFlashFile").Items.Cast<object>());
                Assert.Equal(eep, Ui.Get<ComboBox>(form, "cmbxEEPROM").Text);
                Assert.Contains(Ui.Avrdude, Ui.Get<ToolStripComboBox>(form, "cmbxAvrdudeExe").Items.Cast<string>());
                Assert.False(Ui.Get<CheckBox>(form, "cbArduinoMode").Checked);
                Assert.Equal(stk500, Ui.Get<ComboBox>(form, "cmbxProgrammer").SelectedItem);
                Assert.Equal("ATmega8 (m8)", Ui.Get<ComboBox>(form, "cmbxDevice").SelectedItem);
                Assert.Equal("-v", Ui.Get<ComboBox>(form, "cmbxCmdLineOption").Text);
                Assert.Equal("LPT1", Ui.Get<ToolStripComboBox>(form, "cmbxPort").SelectedItem);
                // A setting the test never changes must also come back with a value after the save
                // and reload.
                Assert.Equal(Color.FromArgb(17, 5, 118), guidudeConf.Default.outwin_back_color);

                Ui.Get<CheckBox>(form, "cbArduinoMode").CheckState = CheckState.Checked;
                Assert.Equal(8, Ui.Get<ComboBox>(form, "cmbxArduinoBrd").SelectedIndex);
                Assert.Equal("ATmega2560 (m2560)", Ui.Get<ComboBox>(form, "cmbxDevice").Text);
            }
        }

        [Fact]
        public void FileComboShowsAMissingFileInRedAndTakesAChosenOne() {
            string dir = Ui.TempDir();
            string first = NewFile(dir, "a.hex");
            string second = NewFile(dir, "b.hex");
            using (MainForm form = Ui.NewForm()) {
                ComboBox flash = Ui.Get<ComboBox>(form, "cmbxFlashFile");
                Color normal = flash.ForeColor;
                using (new Dialogs(first, second)) {
                    Ui.Get<Button>(form, "btnFlashFileSel").PerformClick();
                    Ui.Get<Button>(form, "btnFlashFileSel").PerformClick();
                }
                Assert.Equal(second, flash.Text);
                // Typed text that names no existing file turns the combo red.
                flash.Text = Path.Combine(dir, "missing.hex");
                Assert.Equal(Color.Red, flash.ForeColor);

                flash.SelectedItem = first;
                Assert.Equal(first, flash.Text);
                Assert.Equal(normal, flash.ForeColor);
                // Choosing a file also sets the program button's tooltip to its path.
                Assert.Equal(first, Ui.Get<ToolTip>(form, "toolTip").GetToolTip(Ui.Get<Button>(form, "btnProgramFlash")));
                // Deleting a file already in the list shows that the color follows the file on
                // disk, not the list.
                File.Delete(second);
                flash.SelectedItem = second;
                Assert.Equal(Color.Red, flash.ForeColor);
            }
        }
    }
}
