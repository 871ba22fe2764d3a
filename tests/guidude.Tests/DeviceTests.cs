/*
 * End-to-end tests that press the main window's buttons and menu items against the device process.
 * They check the avrdude command in the log window's txCmdOut, the messages in txMsg and memory
 * read back into hex files. Read, Write and Log wrap the common steps, and FuseForm, Fuses and
 * SetFuses do the same for the fuse tab. Each test starts its own AvrDevice before the form.
 * Clicks that open dialogs run inside a Dialogs scope that is given the answers, and its Shown
 * list collects the texts that appeared.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace guidude.Tests {
    public class DeviceTests {
        /// <summary>
        /// The read button asks where to save, so the path goes to Dialogs for the click; the hex
        /// file written there is then parsed.
        /// </summary>
        static Dictionary<int, byte> Read(MainForm form, string button, string path) {
            using (new Dialogs(path)) {
                Ui.Get<Button>(form, button).PerformClick();
            }
            return Hex.Read(path);
        }

        /// <summary>
        /// The file is set by typing into the combo rather than through a file dialog, so no
        /// Dialogs scope is needed unless a confirmation or error appears.
        /// </summary>
        static void Write(MainForm form, string button, string combo, string file) {
            Ui.Get<ComboBox>(form, combo).Text = file;
            Ui.Get<Button>(form, button).PerformClick();
        }

        static TextBox Log(MainForm form, string name) {
            // Log text lives in the form's log window, not in the main form.
            return Ui.Get<TextBox>(Ui.Get<fmLog>(form, "logWin"), name);
        }

        [Fact]
        public void PortDropDownListsTheDevice() {
            // Uses Ui.NewForm directly, so only the port is chosen; the checks are that the port
            // is listed, selected and placed on the strip itself rather than in its overflow.
            using (new AvrDevice())
            using (MainForm form = Ui.NewForm()) {
                AvrDevice.ChoosePort(form);
                Assert.Contains(AvrDevice.Port, Ui.Get<ToolStripComboBox>(form, "cmbxPort").Items.Cast<string>());
                Assert.Equal(AvrDevice.Port, Ui.Get<ToolStripComboBox>(form, "cmbxPort").Text);
                Assert.Equal(ToolStripItemPlacement.Main, Ui.Get<ToolStripComboBox>(form, "cmbxPort").Placement);
            }
        }

        [Fact]
        public void FlashWrittenThenReadBackHoldsTheBytes() {
            string dir = Ui.TempDir();
            string hex = Path.Combine(dir, "a.hex");
            byte[] data = Hex.Bytes(300, 7);
            Hex.Write(hex, 0, data);
            using (new AvrDevice())
            using (MainForm form = Ui.NewForm()) {
                AvrDevice.ChoosePort(form);
                ProgressBar bar = Ui.Get<ProgressBar>(form, "ProgressBar");
                int progress = 0;
                // The bar is sampled on every txMsg change, so a value reached during the run
                // counts even if the bar no longer shows it when the click returns.
                Log(form, "txMsg").TextChanged += (s, e) => progress = System.Math.Max(progress, bar.Value);

                Write(form, "btnProgramFlash", "cmbxFlashFile", hex);

                Assert.True(progress > 0);
                Assert.Contains("300 bytes of flash written", Log(form, "txMsg").Text);
                // The form from Ui.NewForm, with only the port chosen, is expected to write with
                // the arduino programmer, m328p and 115200 baud, erasing first with -e.
                Assert.Contains("-c arduino -P " + AvrDevice.Port + " -p m328p -b 115200  -u -e -U flash:w:\"" + hex + "\":a", Log(form, "txCmdOut").Text);
                Dictionary<int, byte> read = Read(form, "btnFlashRead", Path.Combine(dir, "read.hex"));
                Assert.Equal(data, Enumerable.Range(0, 300).Select(i => read[i]));
                // 300 is the first address past the file; an erased byte reads 0xFF.
                Assert.Equal(0xFF, read[300]);
            }
        }

        [Fact]
        public void VerifyPassesForTheWrittenFileAndReportsAMismatch() {
            string dir = Ui.TempDir();
            string written = Path.Combine(dir, "a.hex");
            string other = Path.Combine(dir, "b.hex");
            Hex.Write(written, 0, Hex.Bytes(64, 5));
            Hex.Write(other, 0, Hex.Bytes(64, 9));
            using (new AvrDevice())
            using (MainForm form = AvrDevice.Form()) {
                fmLog log = Ui.Get<fmLog>(form, "logWin");
                // The normal color is kept so the last step can show that a later success undoes
                // the red.
                Color normal = Log(form, "txMsg").ForeColor;
                Write(form, "btnProgramFlash", "cmbxFlashFile", written);
                Write(form, "btnFlashVerify", "cmbxFlashFile", written);
                Assert.Contains("64 bytes of flash verified", Log(form, "txMsg").Text);
                Assert.False(log.Visible);
                // With -vv avrdude prints more, and the pass must still be recognised.
                Ui.Get<ComboBox>(form, "cmbxCmdLineOption").Text = "-vv";
                Write(form, "btnFlashVerify", "cmbxFlashFile", written);
                Assert.Contains("64 bytes of flash verified", Log(form, "txMsg").Text);

                // Seed 9 gives bytes that differ from the seed 5 image on the device, so this
                // verify fails: the log window opens, its title ends in Error and txMsg turns red.
                Write(form, "btnFlashVerify", "cmbxFlashFile", other);

                Assert.Contains("flash:v:\"" + other + "\":a", Log(form, "txCmdOut").Text);
                Assert.True(log.Visible);
                Assert.EndsWith(" Error", log.Text);
                Assert.Equal(Color.Red, Log(form, "txMsg").ForeColor);
                Write(form, "btnFlashVerify", "cmbxFlashFile", written);
                Assert.Equal(normal, Log(form, "txMsg").ForeColor);
            }
        }

        [Fact]
        public void FlashWriteWithoutEraseKeepsWhatIsOutsideTheFile() {
            string dir = Ui.TempDir();
            string first = Path.Combine(dir, "a.hex");
            string second = Path.Combine(dir, "b.hex");
            Hex.Write(first, 0, Hex.Bytes(200, 7));
            // The second image starts at 0x1000, well past the 200 bytes of the first, so the two
            // areas do not overlap.
            Hex.Write(second, 0x1000, Hex.Bytes(100, 3));
            using (new AvrDevice())
            using (MainForm form = AvrDevice.Form()) {
                Write(form, "btnProgramFlash", "cmbxFlashFile", first);
                Ui.Get<ComboBox>(form, "cmbxFlashFile").Text = second;
                // The menu item writes without erasing (-D), unlike the button, so the first
                // file's bytes must still read back.
                Ui.Get<ToolStripMenuItem>(form, "mnFlashWrite").PerformClick();

                Assert.Contains("-D -U flash:w:\"" + second + "\":a", Log(form, "txCmdOut").Text);
                Dictionary<int, byte> read = Read(form, "btnFlashRead", Path.Combine(dir, "read.hex"));
                Assert.Equal(Hex.Bytes(200, 7), Enumerable.Range(0, 200).Select(i => read[i]));
                Assert.Equal(Hex.Bytes(100, 3), Enumerable.Range(0x1000, 100).Select(i => read[i]));
            }
        }

        [Fact]
        public void EepromWrittenThenReadBackHoldsTheBytes() {
            string dir = Ui.TempDir();
            string eep = Path.Combine(dir, "a.eep");
            // Starting at 0x10 leaves the first 16 EEPROM bytes out of the file; 0x10+40 = 0x38 is
            // the first byte after it and reads 0xFF.
            Hex.Write(eep, 0x10, Hex.Bytes(40, 11));
            using (new AvrDevice())
            using (MainForm form = AvrDevice.Form()) {
                Write(form, "btnEEPROMWrite", "cmbxEEPROM", eep);
                Assert.Contains("-U eeprom:w:\"" + eep + "\":a", Log(form, "txCmdOut").Text);
                Dictionary<int, byte> device = Read(form, "btnEEPROMRead", Path.Combine(dir, "read.eep"));
                // Only addresses present in the written file are compared, each against the
                // device's byte at the same address.
                Assert.All(Hex.Read(eep), pair => Assert.Equal(pair.Value, device[pair.Key]));
                Assert.Equal(0xFF, device[0x10 + 40]);
            }
        }

        // The fuse and lock bit groups are on the ヒューズ tab; a user opens it first.
        static MainForm FuseForm() {
            MainForm form = AvrDevice.Form();
            Ui.Get<TabControl>(form, "tbcMain").SelectedTab = Ui.Get<TabPage>(form, "tabFuse");
            return form;
        }

        static string[] Fuses(MainForm form) {
            return new[] { "txHFuse", "txLFuse", "txEFuse" }.Select(name => Ui.Get<TextBox>(form, name).Text).ToArray();
        }

        static void SetFuses(MainForm form, string h, string l, string e) {
            Ui.Get<TextBox>(form, "txHFuse").Text = h;
            Ui.Get<TextBox>(form, "txLFuse").Text = l;
            Ui.Get<TextBox>(form, "txEFuse").Text = e;
        }

        [Fact]
        public void FusesReadWrittenAndCleared() {
            using (new AvrDevice())
            using (MainForm form = FuseForm()) {
                // D9, 62 and FF are the values this test expects the device to start with.
                Ui.Get<Button>(form, "ReadFuseButton").PerformClick();
                Assert.Equal(new[] { "D9", "62", "FF" }, Fuses(form));

                // The empty lfuse is left out of the write and keeps 62, and lowercase fd reads
                // back as FD; the one confirmation is answered Yes.
                SetFuses(form, "DA", "", "fd");
                using (Dialogs dialogs = new Dialogs("Yes")) {
                    Ui.Get<Button>(form, "WriteFuseButton").PerformClick();
                    Assert.Single(dialogs.Shown);
                }
                Ui.Get<Button>(form, "ReadFuseButton").PerformClick();
                Assert.Equal(new[] { "DA", "62", "FD" }, Fuses(form));

                Ui.Get<Button>(form, "btnClearFuse").PerformClick();
                Assert.Equal(new[] { "", "", "" }, Fuses(form));
            }
        }

        [Fact]
        public void LockBitsWrittenThenRead() {
            using (new AvrDevice())
            using (MainForm form = FuseForm()) {
                TextBox lockBit = Ui.Get<TextBox>(form, "txLockBit");
                lockBit.Text = "FC";
                using (new Dialogs("Yes")) {
                    Ui.Get<Button>(form, "WriteLockBitButton").PerformClick();
                }
                // The lock byte goes out as 0xFC in avrdude's immediate mode (m).
                Assert.Contains("-U lock:w:0xFC:m", Log(form, "txCmdOut").Text);
                // Clearing the box first shows that the following read gets FC from the device,
                // not the text left in the box.
                Ui.Get<Button>(form, "btnClearLockBit").PerformClick();
                Assert.Equal("", lockBit.Text);
                Ui.Get<Button>(form, "ReadLockBitButton").PerformClick();
                Assert.Equal("FC", lockBit.Text);
            }
        }

        [Fact]
        public void ChipEraseLeavesTheFlashBlank() {
            string dir = Ui.TempDir();
            string hex = Path.Combine(dir, "a.hex");
            Hex.Write(hex, 0, Hex.Bytes(100, 7));
            using (new AvrDevice())
            using (MainForm form = AvrDevice.Form()) {
                Write(form, "btnProgramFlash", "cmbxFlashFile", hex);
                using (new Dialogs("Yes")) {
                    // Chip erase asks for confirmation, answered Yes, and its avrdude command ends
                    // in -e.
                    Ui.Get<ToolStripMenuItem>(form, "mnChipErase").PerformClick();
                }
                Assert.EndsWith(" -e", Log(form, "txCmdOut").Text.TrimEnd());
                // Every flash byte read back, including the 100 written before, must be 0xFF.
                Assert.All(Read(form, "btnFlashRead", Path.Combine(dir, "read.hex")).Values, value => Assert.Equal(0xFF, value));
            }
        }

        [Fact]
        public void WritesAreRefusedWithAMessageBeforeAvrdudeRuns() {
            string dir = Ui.TempDir();
            string hex = Path.Combine(dir, "a.hex");
            Hex.Write(hex, 0, Hex.Bytes(16, 7));
            // No AvrDevice here: both writes must stop at a message before avrdude starts, which
            // the empty txCmdOut at the end confirms.
            using (MainForm form = Ui.NewForm()) {
                AvrDevice.ChoosePort(form);
                // Selecting the Port entry itself rather than a real port triggers the first
                // message.
                Ui.Get<ToolStripComboBox>(form, "cmbxPort").SelectedItem = "Port";
                using (Dialogs dialogs = new Dialogs("OK", "OK")) {
                    Write(form, "btnProgramFlash", "cmbxFlashFile", hex);
                    Assert.Equal("適切なPort(COMポート番号等)を選択してください", dialogs.Shown[0]);
                    AvrDevice.ChoosePort(form);
                    // With a port chosen again, a file that does not exist gives the second
                    // message.
                    Write(form, "btnProgramFlash", "cmbxFlashFile", Path.Combine(dir, "missing.hex"));
                    Assert.Equal(2, dialogs.Shown.Count);
                    Assert.Equal("正しい ファイル名を指定して下さい。", dialogs.Shown[1]);
                }
                Assert.Equal("", Log(form, "txCmdOut").Text);
            }
        }

        [Fact]
        public void FuseAndLockValuesAreCheckedAndNoWritesNothing() {
            using (new AvrDevice())
            using (MainForm form = FuseForm()) {
                // The answers line up with the eight clicks below: OK for each refusal and No for
                // both confirmations, so nothing is written.
                using (Dialogs dialogs = new Dialogs("OK", "OK", "OK", "OK", "No", "OK", "OK", "No")) {
                    // Each of the first three cases has one bad field (one character, a non-hex G,
                    // one character) and the others empty; the fourth has none filled.
                    SetFuses(form, "D", "", "");
                    Ui.Get<Button>(form, "WriteFuseButton").PerformClick();
                    SetFuses(form, "", "G2", "");
                    Ui.Get<Button>(form, "WriteFuseButton").PerformClick();
                    SetFuses(form, "", "", "F");
                    Ui.Get<Button>(form, "WriteFuseButton").PerformClick();
                    SetFuses(form, "", "", "");
                    Ui.Get<Button>(form, "WriteFuseButton").PerformClick();
                    SetFuses(form, "00", "00", "00");
                    Ui.Get<Button>(form, "WriteFuseButton").PerformClick();
                    Ui.Get<TextBox>(form, "txLockBit").Text = "";
                    Ui.Get<Button>(form, "WriteLockBitButton").PerformClick();
                    Ui.Get<TextBox>(form, "txLockBit").Text = "x0";
                    Ui.Get<Button>(form, "WriteLockBitButton").PerformClick();
                    // 00 passes the check and reaches the confirmation, which is answered No.
                    Ui.Get<TextBox>(form, "txLockBit").Text = "00";
                    Ui.Get<Button>(form, "WriteLockBitButton").PerformClick();
                    Assert.Equal(new[] {
                        "Please Set hfuse by the hexadecimal number of 2 charactors. ",
                        "Please Set lfuse by the hexadecimal number of 2 charactors. ",
                        "Please Set efuse by the hexadecimal number of 2 charactors. ",
                        "Please Set hfuse, lfuse or efuse.",
                        "Fuses is ReWritten. Is it good ?",
                        "Please Set Lock bit.",
                        "Please Set Lock bit by the hexadecimal number of 2 charactors. ",
                        "Lock bit is ReWritten. Is it good ?" }, dialogs.Shown);
                }
                Assert.Equal("", Log(form, "txCmdOut").Text);
                // Reading back gives the values the device started with, so no write reached it.
                Ui.Get<Button>(form, "ReadFuseButton").PerformClick();
                Assert.Equal(new[] { "D9", "62", "FF" }, Fuses(form));
                Ui.Get<Button>(form, "ReadLockBitButton").PerformClick();
                Assert.Equal("FF", Ui.Get<TextBox>(form, "txLockBit").Text);
            }
        }
    }
}
