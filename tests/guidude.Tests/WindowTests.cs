/*
 * Drives MainForm through its menus, buttons and check box the way a user would. It uses Ui to
 * build a window from first-start settings and to read its private controls, and Dialogs to answer
 * the modal dialogs a click opens. Each test asserts on control state right after the action, so
 * the handlers must have changed that state by the time the click or property set returns. Two
 * tests close the window through Ui.Restart and check that what they changed comes back from the
 * saved settings.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace guidude.Tests {
    public class WindowTests {
        [Fact]
        public void ArduinoModeTakesTheBoardsSettingsAndLeavingItBringsBackTheNormalOnes() {
            // A first start shows Arduino mode on with the first board chosen and its options
            // filled in. Programmer, device and options are greyed out, and so are the fuse and
            // lock bit groups and the chip erase and flash write menu items.
            using (MainForm form = Ui.NewForm()) {
                CheckBox mode = Ui.Get<CheckBox>(form, "cbArduinoMode");
                ComboBox board = Ui.Get<ComboBox>(form, "cmbxArduinoBrd");
                ComboBox programmer = Ui.Get<ComboBox>(form, "cmbxProgrammer");
                ComboBox device = Ui.Get<ComboBox>(form, "cmbxDevice");
                ComboBox options = Ui.Get<ComboBox>(form, "cmbxCmdLineOption");
                Assert.True(mode.Checked);
                Assert.Equal(0, board.SelectedIndex);
                Assert.Equal("-b 115200", options.Text);
                Assert.False(options.Enabled || programmer.Enabled || device.Enabled);
                Assert.False(Ui.Get<GroupBox>(form, "gpbxFuse").Enabled || Ui.Get<GroupBox>(form, "gpbxLockbit").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "mnChipErase").Enabled || Ui.Get<ToolStripMenuItem>(form, "mnFlashWrite").Enabled);

                // Choosing a board sets programmer, device and options together. Index 8 gives the
                // wiring programmer with the m2560 at 115200, and index 1 gives the m328p at
                // 57600.
                board.SelectedIndex = 8;
                Assert.EndsWith("(wiring)", programmer.Text);
                Assert.Equal("ATmega2560 (m2560)", device.Text);
                Assert.Equal("-b 115200", options.Text);
                board.SelectedIndex = 1;
                Assert.Equal("ATmega328P (m328p)", device.Text);
                Assert.Equal("-b 57600", options.Text);

                // Leaving the mode enables the normal settings. The values chosen here are the
                // normal ones, which must survive a trip back into Arduino mode.
                mode.CheckState = CheckState.Unchecked;
                Assert.True(options.Enabled && programmer.Enabled && device.Enabled && Ui.Get<GroupBox>(form, "gpbxFuse").Enabled);
                string stk500 = programmer.Items.Cast<string>().First(item => item.EndsWith("(stk500v1)"));
                programmer.SelectedItem = stk500;
                device.SelectedItem = "ATmega8 (m8)";
                options.Text = "-v";
                // Going back in restores board 1 with its 57600 option. Leaving again brings back
                // stk500v1, ATmega8 and -v, not the board's values.
                mode.CheckState = CheckState.Checked;
                Assert.Equal(1, board.SelectedIndex);
                Assert.Equal("-b 57600", options.Text);
                mode.CheckState = CheckState.Unchecked;
                Assert.Equal(stk500, programmer.Text);
                Assert.Equal("ATmega8 (m8)", device.Text);
                Assert.Equal("-v", options.Text);
            }
        }

        [Fact]
        public void LogWindowShowsHidesAndKeepsItsFontAndColour() {
            // This form is not in a using block because Ui.Restart closes it, and the restarted
            // form is the one disposed.
            MainForm form = Ui.NewForm();
            fmLog log = Ui.Get<fmLog>(form, "logWin");
            Ui.Get<Button>(form, "btnLogWin").PerformClick();
            Assert.True(log.Visible);
            Ui.Get<Button>(form, "btnLogWin").PerformClick();
            Assert.False(log.Visible);
            Ui.Get<ToolStripMenuItem>(form, "logWindowToolStripMenuItem").PerformClick();
            Assert.True(log.Visible);
            // Closing the log only hides it, so the form keeps the same instance and can show it
            // again.
            log.Close();
            Assert.False(log.Visible);
            Assert.False(log.IsDisposed);

            // Picking a font size reaches both text boxes, and each still fills its split panel at
            // the new size.
            Ui.Get<ToolStripComboBox>(log, "cmbxFont").SelectedItem = "14";
            Assert.Equal(14, Ui.Get<TextBox>(log, "txMsg").Font.Size);
            Assert.Equal(14, Ui.Get<TextBox>(log, "txCmdOut").Font.Size);
            SplitContainer split = Ui.Get<SplitContainer>(log, "split");
            Assert.Equal(split.Panel1.ClientSize, Ui.Get<TextBox>(log, "txMsg").Size);
            Assert.Equal(split.Panel2.ClientSize, Ui.Get<TextBox>(log, "txCmdOut").Size);
            // The colour dialog is answered with OK, and the chosen colour must then be in the
            // settings as well as on the text box.
            using (new Dialogs("OK")) {
                Ui.Get<ToolStripMenuItem>(log, "backGroundColorToolStripMenuItem").PerformClick();
            }
            Assert.Equal(Ui.Get<TextBox>(log, "txMsg").BackColor, guidudeConf.Default.outwin_back_color);

            // After a restart, the log window comes back with the saved font size 14 and the saved
            // background colour.
            using (form = Ui.Restart(form)) {
                log = Ui.Get<fmLog>(form, "logWin");
                Ui.Get<Button>(form, "btnLogWin").PerformClick();
                Assert.Equal(14, Ui.Get<TextBox>(log, "txMsg").Font.Size);
                Assert.Equal(Color.FromArgb(17, 5, 118), Ui.Get<TextBox>(log, "txMsg").BackColor);
            }
        }

        [Fact]
        public void LogWindowOpensAtItsSavedPlace() {
            // The settings are set after FirstStart and the form is built by hand, because
            // Ui.NewForm would reset them first. Only the position is asserted.
            Ui.FirstStart();
            guidudeConf.Default.logwin_left = 300;
            guidudeConf.Default.logwin_top = 420;
            guidudeConf.Default.logwin_width = 500;
            guidudeConf.Default.logwin_height = 300;
            using (MainForm form = new MainForm()) {
                form.Show();
                Ui.Get<Button>(form, "btnLogWin").PerformClick();
                Assert.Equal(new Point(300, 420), Ui.Get<fmLog>(form, "logWin").DesktopLocation);
            }
        }

        [Fact]
        public void SizeMenuAndButtonsStepThroughTheLayouts() {
            using (MainForm form = Ui.NewForm()) {
                TabControl tabs = Ui.Get<TabControl>(form, "tbcMain");
                TabPage fuse = Ui.Get<TabPage>(form, "tabFuse");
                // Indexes 0 to 3 are the Normal, Small, Tiny and VTL items, in the order the
                // smaller button steps through them.
                ToolStripMenuItem[] sizes = new[] { "mnSizeNormal", "mnSizeSmall", "mnSizeTiny", "mnSizeVTL" }.Select(name => Ui.Get<ToolStripMenuItem>(form, name)).ToArray();
                // The VTL layout drops the fuse tab and hides the Tool menu, and Normal brings
                // both back.
                sizes[3].PerformClick();
                Assert.DoesNotContain(fuse, tabs.TabPages.Cast<TabPage>());
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "mnTool").Available);
                sizes[0].PerformClick();
                Assert.Contains(fuse, tabs.TabPages.Cast<TabPage>());
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnTool").Available);

                // Starting from Normal, btnSmaller goes to Small, Tiny and VTL, then wraps back to
                // Normal. Exactly one size item is checked after each step.
                foreach (int expected in new[] { 1, 2, 3, 0 }) {
                    Ui.Get<Button>(form, "btnSmaller").PerformClick();
                    Assert.Equal(new[] { expected }, Enumerable.Range(0, 4).Where(i => sizes[i].Checked));
                }
                Assert.Contains(fuse, tabs.TabPages.Cast<TabPage>());
                // btnLarger wraps the other way, from Normal to VTL, and the fuse tab leaves
                // again.
                Ui.Get<Button>(form, "btnLarger").PerformClick();
                Assert.True(sizes[3].Checked);
                Assert.DoesNotContain(fuse, tabs.TabPages.Cast<TabPage>());
            }
        }

        [Fact]
        public void TooltipHelpIsSwitchedFromTheMenuAndTheRightClickMenu() {
            using (MainForm form = Ui.NewForm()) {
                ToolTip tip = Ui.Get<ToolTip>(form, "toolTip");
                Assert.True(tip.Active);
                // The menu item and the right-click item both toggle the same ToolTip, so each one
                // undoes the other's state.
                Ui.Get<ToolStripMenuItem>(form, "mnToolTipHelp").PerformClick();
                Assert.False(tip.Active);
                Ui.Get<ToolStripMenuItem>(form, "mnToolTipHelp").PerformClick();
                Assert.True(tip.Active);
                Ui.Get<ToolStripMenuItem>(form, "ppItemTooltipEnable").PerformClick();
                Assert.False(tip.Active);
                Ui.Get<ToolStripMenuItem>(form, "ppItemTooltipEnable").PerformClick();
                Assert.True(tip.Active);
            }
        }

        [Fact]
        public void LanguageChoiceWarnsOfTheRestartAndIsKept() {
            MainForm form = Ui.NewForm();
            // Choosing Japanese shows exactly one dialog, the restart warning, which is answered
            // with OK.
            using (Dialogs dialogs = new Dialogs("OK")) {
                Ui.Get<ToolStripMenuItem>(form, "mnJapanese").PerformClick();
                Assert.Equal(new[] { Properties.Resources.warn_restart_req }, dialogs.Shown);
            }
            // English loses its check at once, and after the restart only Japanese is checked.
            Assert.False(Ui.Get<ToolStripMenuItem>(form, "mnEnglish").Checked);
            using (form = Ui.Restart(form)) {
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "mnJapanese").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(form, "mnEnglish").Checked);
            }
        }
    }
}
