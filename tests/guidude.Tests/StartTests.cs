/*
 * Start-up tests: the title, the programmer and device lists read from avrdude, and the window
 * staying disabled until an avrdude is chosen. They also cover the need for avrdude.conf beside
 * the executable or in a sibling etc folder. Parallel runs are turned off for the whole assembly
 * because the tests share one device port, the comspec variable and the saved settings.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace guidude.Tests {
    public class StartTests {
        [Fact]
        public void StartListsProgrammersAndDevicesFromAvrdude() {
            using (MainForm form = Ui.NewForm()) {
                // The title holds the assembly version between fixed text, trailing spaces
                // included.
                Assert.Equal("guidude [Ver." + typeof(MainForm).Assembly.GetName().Version + "]     GUI for avrdude ", form.Text);
                Assert.Contains(Ui.Get<ComboBox>(form, "cmbxProgrammer").Items.Cast<string>(), item => item.EndsWith("(arduino)"));
                Assert.Contains("ATmega328P (m328p)", Ui.Get<ComboBox>(form, "cmbxDevice").Items.Cast<string>());
                Assert.True(Ui.Get<TableLayoutPanel>(form, "lyMain").Enabled);
            }
        }

        [Fact]
        public void WithoutAvrdudeWarnsAndChoosingItEnablesTheWindow() {
            using (Dialogs dialogs = new Dialogs("OK", Ui.Avrdude)) {
                // An empty avrdude path makes start warn first, answered OK, and leaves the
                // layout, the tool menu and the device list unusable.
                using (MainForm form = Ui.NewForm("")) {
                    Assert.Equal(Properties.Resources.warn_avrdude_specify_first, dialogs.Shown[0]);
                    Assert.False(Ui.Get<TableLayoutPanel>(form, "lyMain").Enabled);
                    Assert.False(Ui.Get<ToolStripMenuItem>(form, "mnTool").Enabled);
                    Assert.Empty(Ui.Get<ComboBox>(form, "cmbxDevice").Items);

                    // The menu opens a file dialog, answered with Ui.Avrdude; after it the lists
                    // are filled and the window is enabled.
                    Ui.Get<ToolStripMenuItem>(form, "mnSelectAvrdudeExe").PerformClick();

                    Assert.Equal(2, dialogs.Shown.Count);
                    Assert.True(Ui.Get<TableLayoutPanel>(form, "lyMain").Enabled);
                    Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnTool").Enabled);
                    Assert.Contains(Ui.Avrdude, Ui.Get<ToolStripComboBox>(form, "cmbxAvrdudeExe").Items.Cast<string>());
                    Assert.Contains("ATmega328P (m328p)", Ui.Get<ComboBox>(form, "cmbxDevice").Items.Cast<string>());
                    Assert.Contains(Ui.Get<ComboBox>(form, "cmbxProgrammer").Items.Cast<string>(), item => item.EndsWith("(arduino)"));
                }
            }
        }

        [Fact]
        public void ChosenAvrdudeNeedsItsConfBesideItOrInEtc() {
            // The folder name has a space, so the -C option must quote the conf path.
            string dir = Path.Combine(Ui.TempDir(), "AVR tools");
            Directory.CreateDirectory(Path.Combine(dir, "bin"));
            string bare = Path.Combine(dir, "bin", "avrdude.exe");
            File.Copy(Ui.Avrdude, bare);
            // Answers: OK for the start warning, the bare avrdude copy for the file dialog, then
            // OK for the missing-conf warning, which is therefore third in Shown.
            using (Dialogs dialogs = new Dialogs("OK", bare, "OK")) {
                using (MainForm form = Ui.NewForm("")) {
                    Ui.Get<ToolStripMenuItem>(form, "mnSelectAvrdudeExe").PerformClick();
                    Assert.Equal(Properties.Resources.warn_not_found_avrdude_conf, dialogs.Shown[2]);
                    Assert.False(Ui.Get<TableLayoutPanel>(form, "lyMain").Enabled);

                    // etc is a sibling of bin, so the conf is found one level above the
                    // executable's folder.
                    Directory.CreateDirectory(Path.Combine(dir, "etc"));
                    File.Copy("/etc/avrdude.conf", Path.Combine(dir, "etc", "avrdude.conf"));
                    using (new Dialogs(bare)) {
                        Ui.Get<ToolStripMenuItem>(form, "mnSelectAvrdudeExe").PerformClick();
                    }
                    Assert.True(Ui.Get<TableLayoutPanel>(form, "lyMain").Enabled);
                    Assert.Contains("ATmega328P (m328p)", Ui.Get<ComboBox>(form, "cmbxDevice").Items.Cast<string>());
                    // Read through Ui.Get, confOpt holds the quoted conf path with a space on each
                    // side.
                    Assert.Equal(" -C \"" + Path.Combine(dir, "etc", "avrdude.conf") + "\" ", Ui.Get<string>(form, "confOpt"));
                }
            }
        }

        [Fact]
        public void VersionDialogShowsTheVersion() {
            using (MainForm form = Ui.NewForm())
            using (Dialogs dialogs = new Dialogs("OK")) {
                Ui.Get<ToolStripMenuItem>(form, "versionToolStripMenuItem").PerformClick();
                Assert.Contains("Ver. " + typeof(MainForm).Assembly.GetName().Version, dialogs.Shown[0]);
            }
        }
    }
}
