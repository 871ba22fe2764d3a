/*
 * Tests for programs the window starts rather than running avrdude itself. Each target is replaced
 * by a Ui.Recorder file, and the arguments it recorded are compared. Expected builds the avrdude
 * line after /K from the device settings and the operation.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace guidude.Tests {
    public class ToolTests {
        static readonly string[] DeviceArguments = { "-c", "arduino", "-P", AvrDevice.Port, "-p", "m328p", "-b", "115200" };

        static string[] Expected(params string[] operation) {
            return new[] { "/K", Ui.Avrdude }.Concat(DeviceArguments).Concat(operation).ToArray();
        }

        [Fact]
        public void TerminalRunsAvrdudeMinusTThroughComspec() {
            string cmd = Ui.Recorder("cmd");
            // Pointing comspec at the recorder captures the command line; clearing it afterwards
            // keeps it from reaching later tests.
            Environment.SetEnvironmentVariable("comspec", cmd);
            using (new AvrDevice())
            using (MainForm form = Ui.NewForm()) {
                AvrDevice.ChoosePort(form);
                Ui.Get<ToolStripMenuItem>(form, "mnTerminal").PerformClick();
                Assert.Equal(Expected("-t"), Ui.Arguments(cmd));
            }
            Environment.SetEnvironmentVariable("comspec", null);
        }

        [Fact]
        public void ConsoleWindowOptionRunsEachAvrdudeThroughComspec() {
            string cmd = Ui.Recorder("cmd");
            string hex = Path.Combine(Path.GetDirectoryName(cmd), "a.hex");
            Hex.Write(hex, 0, Hex.Bytes(16, 7));
            Environment.SetEnvironmentVariable("comspec", cmd);
            using (new AvrDevice())
            using (MainForm form = Ui.NewForm()) {
                AvrDevice.ChoosePort(form);
                // With the console window option on, the write runs through comspec, so its output
                // does not reach txMsg.
                Ui.Get<ToolStripMenuItem>(form, "mnDispWin").PerformClick();
                Ui.Get<ComboBox>(form, "cmbxFlashFile").Text = hex;
                Ui.Get<Button>(form, "btnProgramFlash").PerformClick();
                // The arguments are recorded one by one, so the file path appears without quotes.
                Assert.Equal(Expected("-e", "-U", "flash:w:" + hex + ":a"), Ui.Arguments(cmd));
                Assert.Equal("", Ui.Get<TextBox>(Ui.Get<fmLog>(form, "logWin"), "txMsg").Text);
            }
            Environment.SetEnvironmentVariable("comspec", null);
        }

        [Fact]
        public void TeraTermButtonStartsTheChosenTeraTermOnThePort() {
            string teraTerm = Ui.Recorder("ttermpro.exe");
            using (new AvrDevice())
            using (MainForm form = Ui.NewForm()) {
                using (new Dialogs(teraTerm)) {
                    // The Tera Term path comes from a file dialog and lands in the strip combo.
                    Ui.Get<ToolStripMenuItem>(form, "mnSelectTeraTermExe").PerformClick();
                }
                Assert.Equal(teraTerm, Ui.Get<ToolStripComboBox>(form, "cmbxTeraTermExe").Text);
                AvrDevice.ChoosePort(form);
                Ui.Get<Button>(form, "btnTeraTerm").PerformClick();
                // 9 is the number at the end of AvrDevice.Port, /dev/ttyACM9.
                Assert.Equal(new[] { "/c=9" }, Ui.Arguments(teraTerm));
            }
        }
    }
}
