/*
 * Drives the avrdude command-line programmer: each button or menu handler checks its inputs, then
 * ExecCommand starts avrdude with the programmer, port, device and option text taken from the
 * controls, and chip reads land in temp-directory files that the handlers parse. At start the
 * constructor restores history and settings, finds avrdude.exe with its config file, asks avrdude
 * for its programmer and device lists, and Init2 fills the controls. The shared fExecuting flag
 * blocks a second command while one runs. Arduino mode swaps between two saved setting sets, and
 * all settings are written back when the form closes.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace guidude {
    public class MainForm : Form {
        /// <summary>
        /// This field and saveNormalInfo hold the settings of whichever mode is not active.
        /// SetArduinoMode stores the current controls into one of them and loads the other, and
        /// FormClosed writes the inactive one back to the settings, so each mode keeps its own
        /// option, port and device.
        /// </summary>
        private TBoardInfo saveEasyInfo;
        private TBoardInfo saveNormalInfo;
        /// <summary>
        /// Board presets. Entry i must match item i of cmbxArduinoBrd, because ArduinoInit adds the
        /// labels in table order and the index found by Items.IndexOf is used directly on this
        /// table. Each entry's allOptions also keeps that board's option text for the session.
        /// </summary>
        private TBoardInfo[] arduinoBrdTbl;
        /// <summary>
        /// Index of the current board in arduinoBrdTbl. It is restored from ArduinoIx in Init2 and
        /// updated when the board selection changes; before Init2 it is 0, the first table entry.
        /// </summary>
        private int arduinoIx;
        /// <summary>
        /// Current size mode, one of the WIN_SIZE_* values 0 to 3. It indexes sizeMenuTbl and is
        /// saved on close.
        /// </summary>
        private int win_size_mode;
        /// <summary>
        /// Baud-rate strings used only as constructor arguments in the board table.
        /// </summary>
        private const string BPS_57600 = "57600";
        private const string BPS_115200 = "115200";
        private const string BPS_19200 = "19200";
        private const int WIN_SIZE_NORMAL = 0;
        private const int WIN_SIZE_SMALL = 1;
        private const int WIN_SIZE_TINY = 2;
        private const int WIN_SIZE_VTL = 3;
        /// <summary>
        /// Number of size modes, used as the modulus that wraps a stepped mode back into the range
        /// 0 to 3.
        /// </summary>
        private const int WIN_SIZE_END = 4;
        private fmLog logWin;
        /// <summary>
        /// True once an avrdude.exe with a config file has been found. While it is false, the main
        /// controls are disabled, the setting-dependent handlers return early and nothing is saved
        /// on close.
        /// </summary>
        private bool fDudeExe;
        /// <summary>
        /// Busy flag held by ExecCommand for the whole run. ExecCommand pumps messages with
        /// Application.DoEvents, so other handlers can fire mid-run; each of them returns at once
        /// while this is true.
        /// </summary>
        private bool fExecuting;
        /// <summary>
        /// Result of the last Process.GetProcessesByName call, overwritten by each window search.
        /// </summary>
        private Process[] processes;
        /// <summary>
        /// Process name searched for terminal windows whose title contains the current port name.
        /// </summary>
        private const string PROC_NAME_TERA_TERM = "ttermpro";
        /// <summary>
        /// Size menu items in mode order, so sizeMenuTbl[mode] is the item for that mode and its
        /// Tag holds the same index.
        /// </summary>
        private ToolStripMenuItem[] sizeMenuTbl;
        /// <summary>
        /// Static re-entry guard for CmbxFlashFile_SelectedIndexChanged, whose reordering of items
        /// raises the same event again.
        /// </summary>
        private static bool sic_sem;
        private System.ComponentModel.IContainer components;
        private GroupBox gpbxProg;
        private ComboBox cmbxProgrammer;
        private GroupBox gpbxFuse;
        private Label label5;
        private Label label6;
        private TextBox txEFuse;
        private Label label3;
        private Label label4;
        private TextBox txLFuse;
        private Label label2;
        private Label label1;
        private TextBox txHFuse;
        private Button WriteFuseButton;
        private GroupBox gpbxDevice;
        private ComboBox cmbxDevice;
        private Button ReadFuseButton;
        private GroupBox gpbxFlash;
        private Button btnProgramFlash;
        private Button btnFlashRead;
        private Button btnFlashFileSel;
        private GroupBox gpbxEEPROM;
        private Button btnEEPROMWrite;
        private Button btnEEPROMRead;
        private Button btnEEPROMFileSel;
        private GroupBox gpbxLockbit;
        private Button ReadLockBitButton;
        private Button WriteLockBitButton;
        private Label label11;
        private TextBox txLockBit;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private Button btnFlashVerify;
        private OpenFileDialog dlgOpenFile;
        private SaveFileDialog dlgSaveFile;
        private GroupBox gpbxOpt;
        private ToolTip toolTip;
        private CheckBox cbArduinoMode;
        private GroupBox gpbxArduinoMode;
        private ComboBox cmbxArduinoBrd;
        private ContextMenuStrip ppMenuMain;
        private ToolStripMenuItem ppItemTooltipEnable;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip ppMenuCmdOpt;
        private ToolStripMenuItem mnResetThisOpt;
        private ImageList imageList1;
        private MenuStrip mainMenu;
        private ToolStripMenuItem mnTool;
        private ToolStripMenuItem mnHelp;
        private ToolStripMenuItem versionToolStripMenuItem;
        private ToolStripComboBox cmbxPort;
        private ToolStripMenuItem mnGotoGuiDudeWebPage;
        private ToolStripMenuItem mnChipErase;
        private TabControl tbcMain;
        private TabPage tabFlashEEPROM;
        private TabPage tabFuse;
        private ToolStripMenuItem mnOption;
        private ToolStripMenuItem mnDispWin;
        private ToolStripMenuItem mnErrorBell;
        private ToolStripMenuItem mnFlashWrite;
        private Button btnFlashHexView;
        private Button btnEEPROMHexView;
        private TableLayoutPanel lyMainTabTop;
        private Button btnSmaller;
        private TableLayoutPanel lyoMid;
        private TableLayoutPanel lyoLow;
        private TableLayoutPanel lyMain;
        private ToolStripMenuItem mnSizeRoot;
        private ToolStripMenuItem mnSizeNormal;
        private ToolStripMenuItem mnSizeSmall;
        private ToolStripMenuItem mnSizeTiny;
        private ToolStripMenuItem mnSizeVTL;
        private TableLayoutPanel lyFlash;
        private Panel pnFlashBottom;
        private Panel pnFlashTop;
        private Panel pnFuse;
        private ToolStripMenuItem logWindowToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem mnSelectAvrdudeExe;
        private Panel pnSizeSmall;
        private Button btnLogWin;
        private System.Windows.Forms.Timer tmTimeout;
        private PictureBox picboxIc;
        private ToolStripMenuItem mnToolTipHelp;
        private Button btnLarger;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem mnTerminal;
        private ToolStripMenuItem mnArduinoEasyWriteModeOnOff;
        private ToolStripSeparator toolStripMenuItem6;
        private Button btnClearFuse;
        private Button btnClearLockBit;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem mnEnglish;
        private ToolStripMenuItem mnJapanese;
        private ComboBox cmbxFlashFile;
        private ComboBox cmbxEEPROM;
        private ToolStripComboBox cmbxAvrdudeExe;
        private ComboBox cmbxCmdLineOption;
        private ToolStripMenuItem mnSelectTeraTermExe;
        private ToolStripComboBox cmbxTeraTermExe;
        private ToolStripSeparator toolStripMenuItem7;
        private Button btnTeraTerm;
        private ToolStripMenuItem mnTeraTermAutoReStart;
        /// <summary>
        /// Extra -C argument naming the config file when it is not beside avrdude.exe, and empty
        /// otherwise. ChkAvrdudeExe rewrites it on every check, and AvrdudeCmd and ExecCommand
        /// append it to their arguments.
        /// </summary>
        private string confOpt = string.Empty;

        /// <summary>
        /// Returns the process id of the last process named procName whose main window title
        /// contains keyword, ignoring case. It returns -1 when no such process exists or the
        /// keyword is empty. For example, a window whose title contains "com3" matches the keyword
        /// "COM3".
        /// </summary>
        private int isAppExist(string procName, string keyword) {
            int pid = -1;
            processes = Process.GetProcessesByName(procName);
            if (processes.Length == 0 || keyword.Length == 0) {
                return pid;
            }
            foreach (Process proc in processes) {
                string title = proc.MainWindowTitle;
                if (0 <= title.ToLower().IndexOf(keyword.ToLower())) {
                    pid = proc.Id;
                }
            }
            return pid;
        }

        /// <summary>
        /// Finds a window the same way as isAppExist, then asks it to close and blocks until that
        /// process exits. It returns the pid it tried to close, or -1 when nothing matched. If the
        /// process has already gone, a message is shown but the pid is still returned, so the
        /// caller treats the window as closed.
        /// </summary>
        private int CloseOtherWindow(string procName, string keyword) {
            int pid = -1;
            processes = Process.GetProcessesByName(procName);
            if (processes.Length == 0 || keyword.Length == 0) {
                return pid;
            }
            foreach (Process proc in processes) {
                string title = proc.MainWindowTitle;
                if (0 <= title.ToLower().IndexOf(keyword.ToLower())) {
                    pid = proc.Id;
                }
            }
            if (pid < 0) {
                return pid;
            }
            try {
                Process target = Process.GetProcessById(pid);
                target.CloseMainWindow();
                // WaitForExit has no timeout here, so the UI waits as long as the other program
                // takes to close.
                target.WaitForExit();
            } catch {
                MessageBox.Show(procName + " may have been closed by somebody.");
            }
            return pid;
        }

        /// <summary>
        /// Builds the fixed board table. The number before each label is the entry's position,
        /// which is also its index in cmbxArduinoBrd. Each row carries the label shown in the board
        /// list along with the values that CmbxArduinoBrd_TextChanged reads through its cpu and
        /// programmer fields.
        /// </summary>
        private void SetupBoardInfo() {
            arduinoBrdTbl = new TBoardInfo[] {
                new TBoardInfo("0: Uno,Nano,Mini,Ethernet,Uno Wifi", BPS_115200, "m328p", "", "Arduino", ""),
                new TBoardInfo("1: Nano(Old Bootloader)", BPS_57600, "m328p", "", "Arduino", ""),
                new TBoardInfo("2: Pro,Pro Mini,Nano(old),Duemilanove,Diecimila", BPS_57600, "m328p", "", "Arduino", ""),
                new TBoardInfo("3: AE-ATMEGA-328 MINI", BPS_57600, "m328p", "", "Arduino", ""),
                new TBoardInfo("4: Fio,LilyPad", BPS_57600, "m328p", "", "Arduino", ""),
                new TBoardInfo("5: LilyPad USB", BPS_57600, "m32u4", "", "avr109", ""),
                new TBoardInfo("6: Diecimila,Duemilanove ATmega168", BPS_19200, "m168p", "", "Arduino", ""),
                new TBoardInfo("7: Leonardo (ETH),Micro,Yun (Mini),Esplora", BPS_57600, "m32u4", "", "avr109", ""),
                new TBoardInfo("8: Mega w/ATmega2560", BPS_115200, "m2560", "", "wiring", ""),
                new TBoardInfo("9: Mega w/ATmega1280", BPS_57600, "m1280", "", "Arduino", "")
            };
        }

        /// <summary>
        /// Fills the board list from arduinoBrdTbl in table order and widens the drop-down to the
        /// longest label plus 20 pixels. It appends without clearing; Init2, its only caller, runs
        /// at most once.
        /// </summary>
        private void ArduinoInit() {
            int maxWidth = 0;
            foreach (TBoardInfo info in arduinoBrdTbl) {
                int width = TextRenderer.MeasureText(info.board, cmbxArduinoBrd.Font).Width;
                if (width > maxWidth) {
                    maxWidth = width;
                }
                cmbxArduinoBrd.Items.Add(info.board);
            }
            cmbxArduinoBrd.DropDownWidth = maxWidth + 20;
        }

        /// <summary>
        /// Loads a saved history into a combo box, keeping at most his_number entries in saved
        /// order. Path entries are kept only if the file still exists, while the command-line
        /// option list keeps every entry. Nothing is loaded on the very first run. The saved
        /// collection is cleared afterwards, because SaveHistory appends the current items to it on
        /// close and would otherwise duplicate them. Example: with his_number 10 and 12 saved paths
        /// that all exist, the first 10 are loaded.
        /// </summary>
        private void InitHistory(object sender, StringCollection scHistory) {
            if (!guidudeConf.Default.firstInit) {
                int count;
                // The test compares exact types, so any other control type reaches the exception
                // branch.
                if (sender.GetType() == typeof(ComboBox)) {
                    ComboBox cmbx = sender as ComboBox;
                    count = 0;
                    foreach (string item in scHistory) {
                        if ((File.Exists(item) || cmbx == cmbxCmdLineOption) && guidudeConf.Default.his_number > count) {
                            cmbx.Items.Add(item);
                            count++;
                        }
                    }
                } else if (sender.GetType() == typeof(ToolStripComboBox)) {
                    ToolStripComboBox tscmbx = sender as ToolStripComboBox;
                    count = 0;
                    foreach (string item in scHistory) {
                        if (File.Exists(item) && guidudeConf.Default.his_number > count) {
                            tscmbx.Items.Add(item);
                            count++;
                        }
                    }
                } else {
                    throw new Exception("Error call initHistory");
                }
            }
            scHistory.Clear();
        }

        /// <summary>
        /// Appends every item of the combo box to the given collection in list order; InitHistory
        /// has already emptied that collection. No count limit applies here, because the his_number
        /// cap is applied on the next load. A sender other than ComboBox or ToolStripComboBox
        /// throws.
        /// </summary>
        private void SaveHistory(object sender, StringCollection scHistory) {
            if (sender.GetType() == typeof(ComboBox)) {
                foreach (string item in (sender as ComboBox).Items) {
                    scHistory.Add(item);
                }
            } else {
                if (sender.GetType() == typeof(ToolStripComboBox)) {
                    ToolStripComboBox tscmbx = sender as ToolStripComboBox;
                    for (int i = 0; i < tscmbx.Items.Count; i++) {
                        scHistory.Add((string)tscmbx.Items[i]);
                    }
                    return;
                }
                throw new Exception("Error call saveHistory");
            }
        }

        /// <summary>
        /// Shows a path as a full path and keeps the drop-down wide enough for the longest path set
        /// so far. That width is remembered in TComboData.max_width on the control's Tag, so Tag
        /// must already hold a TComboData. An empty string returns early, since Path.GetFullPath
        /// rejects it. Example: text 180 px wide with a stored maximum of 250 keeps 250 and gives a
        /// 270 px drop-down.
        /// </summary>
        private void SetComponentSizeByText(object sender, string str) {
            if (str.Length == 0) {
                return;
            }
            if (sender.GetType() == typeof(ComboBox)) {
                ComboBox cmbx = sender as ComboBox;
                // Relative paths resolve against the current working directory, so
                // .\avrdude\avrdude.exe becomes an absolute path under it.
                str = Path.GetFullPath(str);
                cmbx.Text = str;
                int width = TextRenderer.MeasureText(str, cmbx.Font).Width;
                int maxWidth = ((TComboData)cmbx.Tag).max_width;
                if (maxWidth > width) {
                    width = maxWidth;
                }
                ((TComboData)cmbx.Tag).max_width = width;
                cmbx.DropDownWidth = width + 20;
                return;
            }
            // For a menu combo box, the control's own width is set to the longest text plus 20,
            // while its height is kept.
            if (sender.GetType() == typeof(ToolStripComboBox)) {
                ToolStripComboBox tscmbx = sender as ToolStripComboBox;
                int height = tscmbx.Height;
                str = Path.GetFullPath(str);
                tscmbx.Text = str;
                int width = TextRenderer.MeasureText(str, tscmbx.Font).Width;
                int maxWidth = ((TComboData)tscmbx.Tag).max_width;
                if (maxWidth > width) {
                    width = maxWidth;
                }
                ((TComboData)tscmbx.Tag).max_width = width;
                tscmbx.Size = new Size(width + 20, height);
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, then runs avrdude -e (chip erase)
        /// expecting 50 progress marks.
        /// </summary>
        private void EvChipErase_Click(object sender, EventArgs e) {
            if (fExecuting) {
                return;
            }
            if (MessageBox.Show("All the settings and data in the device are deleted. Is it good ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                ExecCommand("-e", 50, false);
            }
        }

        /// <summary>
        /// Reads hfuse and lfuse in one avrdude run and efuse in a second run, each into a file in
        /// the temp directory, and shows each value as two uppercase hex digits. Old files are
        /// deleted first, so a failed read cannot show a stale value. All three files are deleted
        /// at the end.
        /// </summary>
        private void BtnReadFuse_Click(object sender, EventArgs e) {
            if (fExecuting) {
                return;
            }
            txHFuse.Text = "";
            txLFuse.Text = "";
            txEFuse.Text = "";
            string hfuseFile = "_hfuse_.txt";
            string lfuseFile = "_lfuse_.txt";
            string efuseFile = "_efuse_.txt";
            string line;
            // ExecCommand uses the temp directory as avrdude's working directory, so the bare file
            // names in the -U arguments are created there.
            string tempDir = Path.GetTempPath();
            File.Delete(tempDir + hfuseFile);
            File.Delete(tempDir + lfuseFile);
            File.Delete(tempDir + efuseFile);
            // In each -U argument, :r: reads the memory into the file and the trailing :h asks for
            // hex text. The efuse read is tried only when this first run reports success.
            if (ExecCommand("-U hfuse:r:" + hfuseFile + ":h -U lfuse:r:" + lfuseFile + ":h", 150, false) == 0) {
                if (File.Exists(tempDir + hfuseFile)) {
                    StreamReader reader = new StreamReader(tempDir + hfuseFile);
                    line = reader.ReadLine();
                    // The hex text is 0x followed by one or two digits, so a length of 3 gets a
                    // leading zero: 0x5 shows as 05 and 0xda shows as DA. Any other length leaves
                    // the box empty.
                    if (line.Length == 3) {
                        txHFuse.Text = "0" + line.Substring(2, 1).ToUpper();
                    } else if (line.Length == 4) {
                        txHFuse.Text = line.Substring(2, 2).ToUpper();
                    }
                    reader.Close();
                }
                if (File.Exists(tempDir + lfuseFile)) {
                    StreamReader reader = new StreamReader(tempDir + lfuseFile);
                    line = reader.ReadLine();
                    if (line.Length == 3) {
                        txLFuse.Text = "0" + line.Substring(2, 1).ToUpper();
                    } else if (line.Length == 4) {
                        txLFuse.Text = line.Substring(2, 2).ToUpper();
                    }
                    reader.Close();
                }
                // A half-second pause with a wait cursor separates the two avrdude runs; Sleep
                // blocks the UI thread meanwhile.
                Cursor savedCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                System.Threading.Thread.Sleep(500);
                Cursor.Current = savedCursor;
                // ignoreError is true, so a nonzero exit from this run alone does not open the
                // error display. The efuse box stays empty when no file appears.
                if (ExecCommand("-U efuse:r:" + efuseFile + ":h", 50, true) == 0 && File.Exists(tempDir + efuseFile)) {
                    StreamReader reader = new StreamReader(tempDir + efuseFile);
                    line = reader.ReadLine();
                    if (line.Length == 3) {
                        txEFuse.Text = "0" + line.Substring(2, 1).ToUpper();
                    } else if (line.Length == 4) {
                        txEFuse.Text = line.Substring(2, 2).ToUpper();
                    }
                    reader.Close();
                }
            }
            File.Delete(tempDir + hfuseFile);
            File.Delete(tempDir + lfuseFile);
            File.Delete(tempDir + efuseFile);
        }

        /// <summary>
        /// Writes whichever fuse boxes are filled. It first checks that each non-empty box holds
        /// exactly two hex digits, that at least one box is filled, and that the user answers Yes.
        /// The :m suffix passes the value inline rather than from a file.
        /// </summary>
        private void BtnWriteFuse_Click(object sender, EventArgs e) {
            if (fExecuting) {
                return;
            }
            Regex hexRegex = new Regex("^[0-9A-Fa-f]{2}$");
            if (txHFuse.Text.Length > 0 && !hexRegex.Match(txHFuse.Text).Success) {
                MessageBox.Show("Please Set hfuse by the hexadecimal number of 2 charactors. ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txHFuse.Focus();
                return;
            }
            if (txLFuse.Text.Length > 0 && !hexRegex.Match(txLFuse.Text).Success) {
                MessageBox.Show("Please Set lfuse by the hexadecimal number of 2 charactors. ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txLFuse.Focus();
                return;
            }
            if (txEFuse.Text.Length > 0 && !hexRegex.Match(txEFuse.Text).Success) {
                MessageBox.Show("Please Set efuse by the hexadecimal number of 2 charactors. ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txEFuse.Focus();
                return;
            }
            if (txHFuse.Text.Length == 0 && txLFuse.Text.Length == 0 && txEFuse.Text.Length == 0) {
                MessageBox.Show("Please Set hfuse, lfuse or efuse.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("Fuses is ReWritten. Is it good ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                return;
            }
            // Expected progress marks are 50 plus 50 per fuse written; hfuse and lfuse together
            // give 150, and all three give 200.
            int progress = 50;
            string cmd = "";
            if (txHFuse.Text.Length > 0) {
                // Example with hfuse D9 and efuse FD: -U hfuse:w:0xD9:m -U efuse:w:0xFD:m. When
                // hfuse is empty, the string starts with a space, which the command line ignores.
                cmd = cmd + "-U hfuse:w:0x" + txHFuse.Text + ":m";
                progress += 50;
            }
            if (txLFuse.Text.Length > 0) {
                cmd = cmd + " -U lfuse:w:0x" + txLFuse.Text + ":m";
                progress += 50;
            }
            if (txEFuse.Text.Length > 0) {
                cmd = cmd + " -U efuse:w:0x" + txEFuse.Text + ":m";
                progress += 50;
            }
            ExecCommand(cmd, progress, false);
        }

        /// <summary>
        /// Reads the lock byte into a temp-directory file and shows it in the same two-digit form
        /// as the fuses. The file is read whenever it exists, whatever ExecCommand returned. It is
        /// deleted beforehand, so an old value is never shown.
        /// </summary>
        private void BtnReadLock_Click(object sender, EventArgs e) {
            if (fExecuting) {
                return;
            }
            txLockBit.Text = "";
            string lockFile, line;
            string tempDir = Path.GetTempPath();
            lockFile = "_lockbit_.txt";
            File.Delete(tempDir + lockFile);
            ExecCommand("-U lock:r:" + lockFile + ":h", 100, false);
            if (File.Exists(tempDir + lockFile)) {
                StreamReader reader = new StreamReader(tempDir + lockFile);
                line = reader.ReadLine();
                if (line.Length == 3) {
                    txLockBit.Text = "0" + line.Substring(2, 1).ToUpper();
                } else if (line.Length == 4) {
                    txLockBit.Text = line.Substring(2, 2).ToUpper();
                }
                reader.Close();
                File.Delete(tempDir + lockFile);
            }
        }

        /// <summary>
        /// Requires exactly two hex digits and a Yes confirmation, then writes the lock byte inline
        /// with :m, expecting 150 progress marks.
        /// </summary>
        private void BtnWriteLockBit_Click(object sender, EventArgs e) {
            if (fExecuting) {
                return;
            }
            Regex hexRegex = new Regex("^[0-9A-Fa-f]{2}$");
            if (txLockBit.Text.Length == 0) {
                MessageBox.Show("Please Set Lock bit.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!hexRegex.Match(txLockBit.Text).Success) {
                MessageBox.Show("Please Set Lock bit by the hexadecimal number of 2 charactors. ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txLockBit.Focus();
                return;
            }
            if (MessageBox.Show("Lock bit is ReWritten. Is it good ?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                return;
            }
            ExecCommand("-U lock:w:0x" + txLockBit.Text + ":m", 150, false);
        }

        /// <summary>
        /// Accepts avrdude.exe only when its config is found. It first looks for the same name with
        /// .conf beside the exe, which needs no extra argument. Otherwise it looks for the same
        /// file name in an etc folder next to the exe's parent folder, and success there sets
        /// confOpt to a -C argument. Example: ...\bin\avrdude.exe tries ...\bin\avrdude.conf, then
        /// ...\etc\avrdude.conf. A missing exe returns false silently, while an exe without config
        /// shows a warning.
        /// </summary>
        private bool ChkAvrdudeExe(string dudeExe) {
            bool found = false;
            confOpt = "";
            if (File.Exists(dudeExe)) {
                string confFile = Path.ChangeExtension(dudeExe, ".conf");
                if (File.Exists(confFile)) {
                    found = true;
                } else {
                    confFile = Path.GetFileName(confFile);
                    // Calling GetDirectoryName twice climbs from the exe to the parent of its
                    // folder.
                    confFile = Path.Combine(Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(dudeExe)), "etc"), confFile);
                    if (File.Exists(confFile)) {
                        confOpt = " -C \"" + confFile + "\" ";
                        found = true;
                    } else {
                        MessageBox.Show(Properties.Resources.warn_not_found_avrdude_conf, Properties.Resources.warn_title_error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// One handler serves every file chooser. The sender's Tag, a Tags value set in the
        /// constructor, picks the dialog, title, filter and start folder, and the second switch
        /// decides what to do with the chosen file. Read targets use the save dialog, because their
        /// Tags values carry the SAVE_DIALOG_MASK bit. Choosing a read target starts the read at
        /// once.
        /// </summary>
        private void EvFileSel_Click(object sender, EventArgs e) {
            if (fExecuting) {
                return;
            }
            FileDialog dialog;
            Tags tag;
            if (sender.GetType() == typeof(Button)) {
                tag = (Tags)(sender as Button).Tag;
            } else {
                tag = (Tags)(sender as ToolStripMenuItem).Tag;
            }
            // Example: FLASH_READ_FILE_SEL is 16, and 16 & 16 == 16 selects the save dialog;
            // EEPROM_WRITE_FILE_SEL is 1, and 1 & 16 == 0 selects the open dialog.
            if ((tag & Tags.SAVE_DIALOG_MASK) == Tags.SAVE_DIALOG_MASK) {
                dialog = dlgSaveFile;
            } else {
                dialog = dlgOpenFile;
            }
            // The tag is kept on the dialog because EvReadFlashEEPROM receives the dialog as its
            // sender and takes the memory type from it.
            dialog.Tag = tag;
            string current = string.Empty;
            dialog.AddExtension = true;
            switch (tag) {
            case Tags.FLASH_WRITE_FILE_SEL:
            case Tags.FLASH_READ_FILE_SEL:
                dialog.CheckFileExists = true;
                dialog.Filter = "Intel Hex File(*.hex)|*.hex|All File(*.*)|*.*";
                dialog.DefaultExt = "hex";
                if (tag == Tags.FLASH_WRITE_FILE_SEL) {
                    dialog.Title = Properties.Resources.msg_sel_hex;
                    current = cmbxFlashFile.Text;
                } else {
                    // For a read, the target file need not exist yet, and the save dialog is told
                    // to confirm before overwriting an existing one.
                    dialog.CheckFileExists = false;
                    dlgSaveFile.OverwritePrompt = true;
                    dialog.ValidateNames = true;
                    dialog.Title = Properties.Resources.msg_save_hex;
                }
                break;
            case Tags.EEPROM_WRITE_FILE_SEL:
            case Tags.EEPROM_READ_FILE_SEL:
                dialog.CheckFileExists = true;
                dialog.Filter = "EEPROM File(*.eep)|*.eep|All File(*.*)|*.*";
                dialog.DefaultExt = "eep";
                if (tag == Tags.EEPROM_WRITE_FILE_SEL) {
                    dialog.Title = Properties.Resources.msg_sel_eeprom;
                    current = cmbxEEPROM.Text;
                } else {
                    dialog.CheckFileExists = false;
                    dlgSaveFile.OverwritePrompt = true;
                    dialog.ValidateNames = true;
                    dialog.Title = Properties.Resources.msg_save_eeprom;
                }
                break;
            case Tags.AVRDUDE_SEL:
                dialog.CheckFileExists = true;
                dialog.DefaultExt = "exe";
                dialog.Title = Properties.Resources.msg_sel_avrdude;
                dialog.Filter = "avrdude.exe|avrdude.exe";
                current = cmbxAvrdudeExe.Text;
                break;
            case Tags.TERATERM_SEL:
                dialog.CheckFileExists = true;
                dialog.DefaultExt = "exe";
                dialog.Title = "Select ttermpro.exe";
                dialog.Filter = "ttermpro.exe|ttermpro.exe";
                current = cmbxTeraTermExe.Text;
                break;
            }
            // The file name is cleared so that an empty name after ShowDialog means the user
            // cancelled. The start folder is the folder of the current entry, or the entry itself
            // if it is a folder; otherwise the dialog keeps its default.
            dialog.FileName = "";
            string initDir = current;
            if (File.Exists(initDir)) {
                initDir = GetDirNameRelative(initDir);
                dialog.InitialDirectory = initDir;
            } else if (Directory.Exists(initDir)) {
                dialog.InitialDirectory = initDir;
            }
            dialog.ShowDialog();
            if (dialog.FileName.Length == 0) {
                return;
            }
            string fileName = dialog.FileName;
            switch (tag) {
            case Tags.FLASH_WRITE_FILE_SEL:
                WriteFileSelected(cmbxFlashFile, fileName);
                break;
            case Tags.EEPROM_WRITE_FILE_SEL:
                WriteFileSelected(cmbxEEPROM, fileName);
                break;
            case Tags.FLASH_READ_FILE_SEL:
            case Tags.EEPROM_READ_FILE_SEL:
                EvReadFlashEEPROM(dialog, null);
                break;
            case Tags.AVRDUDE_SEL:
                // A newly chosen avrdude.exe is kept only if its config file is found, and the
                // programmer and device lists are then reloaded. If no avrdude was usable before,
                // this also finishes the startup the constructor skipped: enabling the window,
                // running Init2 and applying the size mode.
                if (ChkAvrdudeExe(fileName)) {
                    AddItem(cmbxAvrdudeExe, fileName);
                    SetComponentSizeByText(cmbxAvrdudeExe, fileName);
                    AvrdudeInfo();
                    if (!fDudeExe) {
                        WindowEnable(true);
                        fDudeExe = true;
                        Init2();
                        MainForm_Shown(sender, e);
                    }
                }
                break;
            case Tags.TERATERM_SEL:
                AddItem(cmbxTeraTermExe, fileName);
                SetComponentSizeByText(cmbxTeraTermExe, fileName);
                break;
            }
        }

        private void SetTextBoxString(Control txbox) {
            toolTip.SetToolTip(txbox, txbox.Text);
        }

        /// <summary>
        /// Reads flash or EEPROM into the file picked in the save dialog passed as sender, using :i
        /// for Intel hex output. The path is quoted, so spaces survive. The dialog's Tag must be
        /// one of the two read values; any other value leaves the memory name empty.
        /// </summary>
        private void EvReadFlashEEPROM(object sender, EventArgs e) {
            FileDialog dialog = sender as FileDialog;
            string memory = string.Empty;
            switch ((Tags)dialog.Tag) {
            case Tags.FLASH_READ_FILE_SEL:
                memory = "flash";
                break;
            case Tags.EEPROM_READ_FILE_SEL:
                memory = "eeprom";
                break;
            }
            this.Refresh();
            ExecCommand("-U " + memory + ":r:\"" + dialog.FileName + "\":i", 100, false);
        }

        /// <summary>
        /// Shared by the flash write, flash verify, menu flash write and EEPROM write controls. The
        /// sender's TWriterButtonsData Tag, set in the constructor, supplies the command prefix,
        /// the file box, the button to focus on error and the expected progress count. The handler
        /// refuses the Port placeholder and a missing file, then runs the command.
        /// </summary>
        private void EvWriterButtons(object sender, EventArgs e) {
            if (fExecuting) {
                return;
            }
            TWriterButtonsData data;
            if (sender.GetType() == typeof(Button)) {
                data = (TWriterButtonsData)(sender as Button).Tag;
            } else {
                data = (TWriterButtonsData)(sender as ToolStripMenuItem).Tag;
            }
            if (cmbxPort.Text == "Port") {
                MessageBox.Show("適切なPort(COMポート番号等)を選択してください", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                data.btn_rel.Focus();
                return;
            }
            if (data.txbox.Text.Length == 0 || !File.Exists(data.txbox.Text)) {
                MessageBox.Show("正しい ファイル名を指定して下さい。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                data.btn_rel.Focus();
                return;
            }
            // A terminal window whose title contains the port name is closed first, followed by a
            // half-second pause, so the port is not left open in the terminal during the run. With
            // auto-restart on, the terminal is started again on the same port afterwards, whether
            // or not the run succeeded.
            int closedPid = CloseOtherWindow(PROC_NAME_TERA_TERM, cmbxPort.Text);
            if (closedPid > 0) {
                System.Threading.Thread.Sleep(500);
            }
            // The prefix ends with an opening quote, so the result looks like -e -U
            // flash:w:"C:\fw\blink.hex":a, where :a lets avrdude detect the file format.
            ExecCommand(data.cmd + data.txbox.Text + "\":a", data.bar_count, false);
            if (mnTeraTermAutoReStart.Checked && closedPid > 0) {
                startTeraTerm(cmbxPort.Text);
            }
        }

        /// <summary>
        /// Starts the terminal on the current port only when no running window of it already names
        /// that port.
        /// </summary>
        private void btnTeraTerm_Click(object sender, EventArgs e) {
            if (isAppExist(PROC_NAME_TERA_TERM, cmbxPort.Text) < 0) {
                startTeraTerm(cmbxPort.Text);
            }
        }

        /// <summary>
        /// Starts the configured terminal exe with /c= followed by the part of the port name after
        /// the letter m. For example, COM12 becomes com12, which splits into co and 12 and gives
        /// /c=12. A port name with no m, such as usb or LPT1, has no second part; the resulting
        /// exception, like a failed start, ends in the catch message. An empty port passes no
        /// argument.
        /// </summary>
        private void startTeraTerm(string port) {
            try {
                ProcessStartInfo info = new ProcessStartInfo();
                info.UseShellExecute = true;
                info.FileName = cmbxTeraTermExe.Text;
                if (port.Length > 0) {
                    string portNo = port.ToLower().Split(new char[] { 'm' })[1];
                    info.Arguments = "/c=" + portNo;
                }
                Process.Start(info);
            } catch {
                MessageBox.Show("(O)設定 メニューからttermpro.exe(TreaTerm)を設定してください。\n或いは、COMポート番号が正しいか確認してください。");
            }
        }

        private void BtnExit_Click(object sender, EventArgs e) {
            Application.Exit();
        }

        /// <summary>
        /// Enables or disables the main layout, the tool menu and the port box together; the
        /// constructor disables them while no avrdude is usable.
        /// </summary>
        private void WindowEnable(bool b) {
            lyMain.Enabled = b;
            mnTool.Enabled = b;
            cmbxPort.Enabled = b;
        }

        /// <summary>
        /// Copies the saved settings into the controls. It must follow AvrdudeInfo, because
        /// GetCorrectText searches the device list, and ArduinoInit must fill the board list before
        /// the saved board is matched against it. It runs at most once, either from the constructor
        /// or on the first successful avrdude selection.
        /// </summary>
        private void Init2() {
            mnDispWin.Checked = guidudeConf.Default.DisplayWindow;
            mnTeraTermAutoReStart.Checked = guidudeConf.Default.TeraTermAutoReStart;
            arduinoIx = guidudeConf.Default.ArduinoIx;
            ArduinoInit();
            cmbxCmdLineOption.Text = guidudeConf.Default.normalOpt;
            // GetCorrectText matches by substring and returns the first hit, so an empty saved
            // value matches the first item, because IndexOf("") is 0.
            saveEasyInfo.cpu = GetCorrectText(cmbxDevice, guidudeConf.Default.easyCpu);
            saveEasyInfo.board = GetCorrectText(cmbxArduinoBrd, guidudeConf.Default.easyBoard);
            saveEasyInfo.allOptions = guidudeConf.Default.easyOpt;
            saveEasyInfo.port = guidudeConf.Default.easyPort;
            saveNormalInfo.allOptions = guidudeConf.Default.normalOpt;
            saveNormalInfo.port = guidudeConf.Default.normalPort;
            saveNormalInfo.cpu = guidudeConf.Default.normalCpu;
            cmbxArduinoBrd.Text = saveEasyInfo.board;
            cmbxCmdLineOption.Text = guidudeConf.Default.normalOpt;
            cmbxPort.Text = guidudeConf.Default.normalPort;
            cmbxDevice.Text = guidudeConf.Default.normalCpu;
            cmbxProgrammer.Text = guidudeConf.Default.normalWriter;
            // Checking the box raises CheckStateChanged, which runs SetArduinoMode(true) and swaps
            // the easy settings in; the explicit call then applies the selected board. firstInit
            // is cleared here, so later starts follow the saved ArduinoMode.
            if (guidudeConf.Default.firstInit || guidudeConf.Default.ArduinoMode) {
                guidudeConf.Default.firstInit = false;
                cbArduinoMode.CheckState = CheckState.Checked;
                CmbxArduinoBrd_TextChanged(cmbxArduinoBrd, null);
            } else {
                // Outside Arduino mode only the look and the enabled state are set, because the
                // normal settings were already put into the controls above.
                SetArduinoModeGUI(false);
            }
            SetComponentSizeByText(cmbxFlashFile, guidudeConf.Default.flash_hexfile);
            SetComponentSizeByText(cmbxEEPROM, guidudeConf.Default.eeprom_eepfile);
            SetTextBoxString(cmbxFlashFile);
            toolTip.SetToolTip(btnProgramFlash, cmbxFlashFile.Text);
            toolTip.SetToolTip(btnEEPROMWrite, cmbxEEPROM.Text);
            SetTextBoxString(cmbxEEPROM);
            SetTextBoxString(cmbxCmdLineOption);
            ppItemTooltipEnable.Checked = guidudeConf.Default.tooltipEnable;
        }

        /// <summary>
        /// Adds the Port placeholder, a blank entry, fixed names and each serial port the system
        /// reports, then sorts the list. It does not clear the list; CmbxPort_DropDown clears it
        /// before calling.
        /// </summary>
        private void UpdatePort() {
            string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
            cmbxPort.Items.Add("Port");
            cmbxPort.Items.Add("");
            cmbxPort.Items.Add("avrdoper");
            foreach (string portName in portNames) {
                if (portName.Length > 0) {
                    cmbxPort.Items.Add(portName);
                }
            }
            cmbxPort.Items.Add("LPT1");
            cmbxPort.Items.Add("LPT2");
            cmbxPort.Items.Add("USB");
            cmbxPort.Items.Add("usb");
            cmbxPort.Items.Add("ft0");
            cmbxPort.Items.Add("ft1");
            cmbxPort.Sorted = true;
        }

        /// <summary>
        /// Order matters here. The UI culture is chosen before InitializeComponent so that
        /// localized resources load, the TComboData Tags are set before SetComponentSizeByText
        /// reads them, and the board table exists before Init2 uses it. avrdude is looked for first
        /// at the saved path, then in an avrdude folder under the working directory. Without one,
        /// the window stays disabled until EvFileSel_Click supplies it.
        /// </summary>
        public MainForm() {
            if (guidudeConf.Default.firstInit) {
                // On the first run, lang_sel_en is recorded from the culture name, and the last
                // assignment sets the UI culture to the current culture itself.
                if (CultureInfo.CurrentCulture.Name == "jp" || CultureInfo.CurrentCulture.Name == "ja-JP") {
                    guidudeConf.Default.lang_sel_en = false;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                } else {
                    guidudeConf.Default.lang_sel_en = true;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                }
                System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
            } else if (guidudeConf.Default.lang_sel_en) {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            } else {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
            }
            InitializeComponent();
            InitHistory(cmbxAvrdudeExe, guidudeConf.Default.his_avedude_exe);
            InitHistory(cmbxTeraTermExe, guidudeConf.Default.his_teraterm_exe);
            InitHistory(cmbxFlashFile, guidudeConf.Default.his_flash_file);
            InitHistory(cmbxEEPROM, guidudeConf.Default.his_eeprom);
            InitHistory(cmbxCmdLineOption, guidudeConf.Default.his_cmd_option);
            cmbxAvrdudeExe.Tag = new TComboData(0, cmbxAvrdudeExe.ForeColor, null);
            cmbxTeraTermExe.Tag = new TComboData(0, cmbxTeraTermExe.ForeColor, null);
            cmbxFlashFile.Tag = new TComboData(0, cmbxFlashFile.ForeColor, btnProgramFlash);
            cmbxEEPROM.Tag = new TComboData(0, cmbxEEPROM.ForeColor, btnEEPROMWrite);
            int i;
            Point origin = new Point(0, 0);
            btnFlashRead.Tag = Tags.FLASH_READ_FILE_SEL;
            btnEEPROMRead.Tag = Tags.EEPROM_READ_FILE_SEL;
            btnFlashHexView.Tag = Tags.FLASH_HEX_VIEW;
            btnEEPROMHexView.Tag = Tags.EEPROM_HEX_VIEW;
            mnFlashWrite.Tag = new TWriterButtonsData(origin, "Flash", "-D -U flash:w:\"", cmbxFlashFile, btnFlashFileSel, 150, false);
            btnFlashVerify.Tag = new TWriterButtonsData(origin, "Flash", "   -U flash:v:\"", cmbxFlashFile, btnFlashFileSel, 100, false);
            btnProgramFlash.Tag = new TWriterButtonsData(btnProgramFlash.Location, "Flash", "-e -U flash:w:\"", cmbxFlashFile, btnFlashFileSel, 150, false);
            btnEEPROMWrite.Tag = new TWriterButtonsData(origin, "EEPROM", "-U eeprom:w:\"", cmbxEEPROM, btnEEPROMFileSel, 150, false);
            fExecuting = false;
            // Original sizes are kept in Tag so that ChangeWinSize and RebuildNormalSize can
            // restore them after shrinking.
            lyMainTabTop.Tag = lyMainTabTop.Size;
            gpbxFlash.Tag = gpbxFlash.Size;
            tbcMain.Tag = tbcMain.Size;
            gpbxEEPROM.Tag = gpbxEEPROM.Size;
            this.Tag = this.Size;
            // BtnSmall_Click adds this Tag to win_size_mode, so the smaller button steps forward
            // through the modes and the larger button steps back.
            btnSmaller.Tag = 1;
            btnLarger.Tag = -1;
            mnToolTipHelp.Checked = guidudeConf.Default.tooltip_active;
            toolTip.Active = mnToolTipHelp.Checked;
            // The saved position and size are applied only when all four are set; the defaults of
            // -1 and 0 keep the designer position.
            if (guidudeConf.Default.mainwin_top >= 0 && guidudeConf.Default.mainwin_left >= 0 && guidudeConf.Default.mainwin_width > 0 && guidudeConf.Default.mainwin_height > 0) {
                SetDesktopLocation(guidudeConf.Default.mainwin_left, guidudeConf.Default.mainwin_top);
                this.Width = guidudeConf.Default.mainwin_width;
                this.Height = guidudeConf.Default.mainwin_height;
            }
            logWin = new fmLog();
            win_size_mode = guidudeConf.Default.winSizeMode;
            sizeMenuTbl = new ToolStripMenuItem[] { mnSizeNormal, mnSizeSmall, mnSizeTiny, mnSizeVTL };
            confOpt = "";
            SetupBoardInfo();
            saveEasyInfo = new TBoardInfo("", "", "", "", "", "");
            saveNormalInfo = new TBoardInfo("", "", "", "", "", "");
            UpdatePort();
            cmbxAvrdudeExe.Text = "";
            string dudeExe = guidudeConf.Default.AvrdudeExe;
            // The saved path is tried first, then .\avrdude\avrdude.exe relative to the working
            // directory.
            fDudeExe = ChkAvrdudeExe(dudeExe);
            if (!fDudeExe) {
                dudeExe = ".\\avrdude\\avrdude.exe";
                fDudeExe = ChkAvrdudeExe(dudeExe);
            }
            if (fDudeExe) {
                dudeExe = Path.GetFullPath(dudeExe);
                cmbxAvrdudeExe.Text = dudeExe;
                AddItem(cmbxAvrdudeExe, dudeExe);
                SetComponentSizeByText(cmbxAvrdudeExe, dudeExe);
                AvrdudeInfo();
                Init2();
            } else {
                // Without avrdude, MainForm_Shown applies the normal size instead of the saved
                // one.
                win_size_mode = WIN_SIZE_NORMAL;
                MessageBox.Show(Properties.Resources.warn_avrdude_specify_first, Properties.Resources.warn_title_error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            cmbxTeraTermExe.Text = "";
            string teraTermExe = guidudeConf.Default.TeraTermExe;
            if (teraTermExe.Length > 0) {
                teraTermExe = Path.GetFullPath(teraTermExe);
            }
            cmbxTeraTermExe.Text = teraTermExe;
            AddItem(cmbxTeraTermExe, teraTermExe);
            SetComponentSizeByText(cmbxTeraTermExe, teraTermExe);
            WindowEnable(fDudeExe);
            // These Tags replace the designer values, such as the empty string on the file
            // buttons, and select the cases in EvFileSel_Click and BtnHexView_Click.
            btnFlashFileSel.Tag = Tags.FLASH_WRITE_FILE_SEL;
            btnEEPROMFileSel.Tag = Tags.EEPROM_WRITE_FILE_SEL;
            mnSelectAvrdudeExe.Tag = Tags.AVRDUDE_SEL;
            mnSelectTeraTermExe.Tag = Tags.TERATERM_SEL;
            btnFlashHexView.Tag = Tags.FLASH_HEX_VIEW;
            btnEEPROMHexView.Tag = Tags.EEPROM_HEX_VIEW;
            for (i = 0; i < sizeMenuTbl.Length; i++) {
                sizeMenuTbl[i].Tag = i;
            }
            // The title is built from the designer text, the version and a closing bracket.
            this.Text = this.Text + VersionInfo.GetVersion();
            this.Text = this.Text + "]     GUI for avrdude ";
            mnJapanese.Tag = Tags.JP;
            mnEnglish.Tag = Tags.EN;
            mnEnglish.Checked = guidudeConf.Default.lang_sel_en;
            mnJapanese.Checked = !mnEnglish.Checked;
            // Files given on the command line are loaded as if they had been dropped. The first
            // argument is this program's own path, whose extension matches neither case.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length > 1) {
                SetDropFiles(args);
            }
        }

        /// <summary>
        /// Returns the first item whose text contains the given text, compared case-sensitively. It
        /// returns an empty string when nothing matches or no avrdude is loaded. Example: m328p
        /// finds ATmega328P (m328p).
        /// </summary>
        private string GetCorrectText(ComboBox cbx, string text) {
            int i;
            int found = -1;
            if (!fDudeExe) {
                return "";
            }
            for (i = 0; i < cbx.Items.Count; i++) {
                if (cbx.Items[i].ToString().IndexOf(text) >= 0) {
                    found = i;
                    break;
                }
            }
            if (found == -1) {
                return "";
            }
            return cbx.Items[found].ToString();
        }

        /// <summary>
        /// Writes the current state back to the user settings; nothing is saved while no avrdude is
        /// usable. The active mode's settings come from the controls and the inactive mode's from
        /// saveEasyInfo or saveNormalInfo, so both modes survive a restart.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
            if (!fDudeExe) {
                return;
            }
            guidudeConf.Default.winSizeMode = win_size_mode;
            guidudeConf.Default.AvrdudeExe = cmbxAvrdudeExe.Text;
            guidudeConf.Default.TeraTermExe = cmbxTeraTermExe.Text;
            if (cmbxProgrammer.SelectedIndex >= 0) {
                guidudeConf.Default.Programmer = cmbxProgrammer.SelectedItem.ToString();
            }
            if (cmbxPort.SelectedIndex >= 0) {
                guidudeConf.Default.Port = cmbxPort.SelectedItem.ToString();
            }
            if (cmbxDevice.SelectedIndex >= 0) {
                guidudeConf.Default.Device = cmbxDevice.SelectedItem.ToString();
            }
            guidudeConf.Default.DisplayWindow = mnDispWin.Checked;
            guidudeConf.Default.TeraTermAutoReStart = mnTeraTermAutoReStart.Checked;
            guidudeConf.Default.CmdLineOption = cmbxCmdLineOption.Text;
            guidudeConf.Default.ArduinoMode = cbArduinoMode.Checked;
            if (cbArduinoMode.Checked) {
                string board = cmbxArduinoBrd.Text;
                // An empty board text keeps the previous ArduinoIx, and the current option text is
                // stored into that board's entry.
                if (board.Length > 0) {
                    guidudeConf.Default.ArduinoIx = cmbxArduinoBrd.Items.IndexOf(board);
                }
                arduinoBrdTbl[guidudeConf.Default.ArduinoIx].allOptions = cmbxCmdLineOption.Text;
            }
            guidudeConf.Default.flash_hexfile = cmbxFlashFile.Text;
            guidudeConf.Default.eeprom_eepfile = cmbxEEPROM.Text;
            guidudeConf.Default.tooltipEnable = ppItemTooltipEnable.Checked;
            if (cbArduinoMode.Checked) {
                guidudeConf.Default.easyOpt = cmbxCmdLineOption.Text;
                guidudeConf.Default.easyBoard = cmbxArduinoBrd.Text;
                guidudeConf.Default.easyPort = cmbxPort.Text;
                guidudeConf.Default.easyCpu = cmbxDevice.Text;
                guidudeConf.Default.normalOpt = saveNormalInfo.allOptions;
                guidudeConf.Default.normalPort = saveNormalInfo.port;
                guidudeConf.Default.normalCpu = saveNormalInfo.cpu;
                guidudeConf.Default.normalWriter = saveNormalInfo.programmer;
            } else {
                guidudeConf.Default.easyOpt = saveEasyInfo.allOptions;
                guidudeConf.Default.easyBoard = saveEasyInfo.board;
                guidudeConf.Default.easyPort = saveEasyInfo.port;
                guidudeConf.Default.easyCpu = saveEasyInfo.cpu;
                guidudeConf.Default.normalOpt = cmbxCmdLineOption.Text;
                guidudeConf.Default.normalPort = cmbxPort.Text;
                guidudeConf.Default.normalCpu = cmbxDevice.Text;
                guidudeConf.Default.normalWriter = cmbxProgrammer.Text;
            }
            // Position and size are saved only when the top-left corner is non-negative, so a
            // window moved partly past the left or top edge keeps the previous values.
            if (DesktopLocation.Y >= 0) {
                if (DesktopLocation.X >= 0 && this.Width > 0 && this.Height > 0) {
                    guidudeConf.Default.mainwin_top = DesktopLocation.Y;
                    guidudeConf.Default.mainwin_left = DesktopLocation.X;
                    guidudeConf.Default.mainwin_width = this.Width;
                    guidudeConf.Default.mainwin_height = this.Height;
                }
            }
            if (logWin.DesktopLocation.Y >= 0) {
                if (logWin.DesktopLocation.X >= 0 && logWin.Width > 0 && logWin.Height > 0) {
                    guidudeConf.Default.logwin_top = logWin.DesktopLocation.Y;
                    guidudeConf.Default.logwin_left = logWin.DesktopLocation.X;
                    guidudeConf.Default.logwin_width = logWin.Width;
                    guidudeConf.Default.logwin_height = logWin.Height;
                }
            }
            guidudeConf.Default.tooltip_active = mnToolTipHelp.Checked;
            guidudeConf.Default.logwin_splitter_dist = logWin.Get_splitter_dist();
            // InitHistory emptied each history collection, so these calls rebuild them from the
            // current lists before Save writes everything.
            SaveHistory(cmbxAvrdudeExe, guidudeConf.Default.his_avedude_exe);
            SaveHistory(cmbxTeraTermExe, guidudeConf.Default.his_teraterm_exe);
            SaveHistory(cmbxFlashFile, guidudeConf.Default.his_flash_file);
            SaveHistory(cmbxEEPROM, guidudeConf.Default.his_eeprom);
            SaveHistory(cmbxCmdLineOption, guidudeConf.Default.his_cmd_option);
            guidudeConf.Default.Save();
        }

        /// <summary>
        /// Fills the programmer and device lists from the listings avrdude prints on standard
        /// error, then selects the saved programmer, device and port by exact text. If avrdude
        /// cannot be started, the lists are left as they were.
        /// </summary>
        private void AvrdudeInfo() {
            int i;
            string line;
            Process proc = AvrdudeCmd("-c ?");
            if (proc == null) {
                return;
            }
            cmbxProgrammer.Items.Clear();
            int maxWidth = 0;
            while (!proc.StandardError.EndOfStream) {
                line = proc.StandardError.ReadLine();
                // Parentheses in the description become angle brackets, so the only (...) left in
                // an item is the id appended below, which GetArg extracts with its \((\w+)\)
                // pattern. Example: xyz = Some Board (rev 2) [...] becomes Some Board <rev 2>
                // (xyz).
                line = line.Replace('(', '<');
                line = line.Replace(')', '>');
                Regex programmerRegex = new Regex("(\\w+) += ([^\\[]+)");
                Match match = programmerRegex.Match(line);
                if (match.Success) {
                    string item = match.Groups[2].Value.Trim() + " (" + match.Groups[1].Value + ")";
                    int width = TextRenderer.MeasureText(item, cmbxProgrammer.Font).Width;
                    if (width > maxWidth) {
                        maxWidth = width;
                    }
                    cmbxProgrammer.Items.Add(item);
                }
            }
            cmbxProgrammer.DropDownWidth = maxWidth + 20;
            proc.WaitForExit();
            if (cmbxProgrammer.Items.Count > 0) {
                // One fixed entry is added whenever the list is non-empty, and sorting then
                // reorders all items alphabetically.
                cmbxProgrammer.Items.Add("AVR-Doper (stk500v2)");
                cmbxProgrammer.Sorted = true;
            }
            for (i = 0; i < cmbxProgrammer.Items.Count; i++) {
                if (cmbxProgrammer.Items[i].ToString().Equals(guidudeConf.Default.Programmer)) {
                    cmbxProgrammer.SelectedIndex = i;
                    break;
                }
            }
            proc = AvrdudeCmd("-p ?");
            if (proc == null) {
                return;
            }
            cmbxDevice.Items.Clear();
            while (!proc.StandardError.EndOfStream) {
                line = proc.StandardError.ReadLine();
                // Upper-case family names are lowered, so ATMEGA328P becomes ATmega328P, and each
                // item ends in its id in parentheses, for example ATmega328P (m328p).
                line = line.Replace("TINY", "tiny");
                line = line.Replace("MEGA", "mega");
                Regex deviceRegex = new Regex("(\\w+) += (\\w+)");
                Match match = deviceRegex.Match(line);
                if (match.Success) {
                    cmbxDevice.Items.Add(match.Groups[2].Value + " (" + match.Groups[1].Value + ")");
                }
            }
            proc.WaitForExit();
            if (cmbxDevice.Items.Count > 0) {
                cmbxDevice.Sorted = true;
            }
            for (i = 0; i < cmbxDevice.Items.Count; i++) {
                if (cmbxDevice.Items[i].ToString().Equals(guidudeConf.Default.Device)) {
                    cmbxDevice.SelectedIndex = i;
                    break;
                }
            }
            // The port is selected here too, from the saved Port setting; the loop returns at the
            // first exact match.
            for (i = 0; i < cmbxPort.Items.Count; i++) {
                if (cmbxPort.Items[i].ToString().Equals(guidudeConf.Default.Port)) {
                    cmbxPort.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the connection part of every avrdude command. It takes the id in parentheses at
        /// the end of the selected programmer and device items, the selected port and the option
        /// text. Example: Arduino (arduino), COM3, ATmega328P (m328p) and -b 115200 give " -c
        /// arduino -P COM3 -p m328p -b 115200 ". Callers must make sure both lists have a
        /// selection, because SelectedItem is read directly. A port that is typed but not selected
        /// is left out.
        /// </summary>
        private string GetArg() {
            string programmer = "";
            Regex idRegex = new Regex("\\((\\w+)\\)");
            Match match = idRegex.Match(cmbxProgrammer.SelectedItem.ToString());
            if (match.Success) {
                programmer = match.Groups[1].Value;
            }
            string port = "";
            if (cmbxPort.SelectedIndex >= 0) {
                port = cmbxPort.SelectedItem.ToString();
            }
            string device = "";
            match = idRegex.Match(cmbxDevice.SelectedItem.ToString());
            if (match.Success) {
                device = match.Groups[1].Value;
            }
            string args = " -c " + programmer;
            if (port.Length > 0) {
                args = args + " -P " + port;
            }
            args = args + " -p " + device;
            if (cmbxCmdLineOption.Text.Length > 0) {
                args = args + " " + cmbxCmdLineOption.Text + " ";
            }
            return args;
        }

        /// <summary>
        /// Opens a console through the comspec shell with /K, so the window stays open, and runs
        /// avrdude in interactive terminal mode with -t. The form waits until that console is
        /// closed. A missing programmer only moves the focus and shows no message.
        /// </summary>
        private void EvTerminal_Click(object sender, EventArgs e) {
            if (fExecuting) {
                return;
            }
            if (cmbxAvrdudeExe.Text.Length == 0) {
                MessageBox.Show("Select avrdude.exe File", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (cmbxProgrammer.SelectedIndex < 0) {
                cmbxProgrammer.Focus();
                return;
            }
            if (cmbxDevice.SelectedIndex < 0) {
                MessageBox.Show("Select Device", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cmbxDevice.Focus();
                return;
            }
            ProcessStartInfo info = new ProcessStartInfo() { FileName = Environment.GetEnvironmentVariable("comspec"), Arguments = " /K \"" + cmbxAvrdudeExe.Text + "\" " };
            info.Arguments = info.Arguments + GetArg();
            info.Arguments = info.Arguments + " -t";
            Process proc = Process.Start(info);
            this.Refresh();
            proc.WaitForExit();
        }

        /// <summary>
        /// Starts avrdude with standard error redirected and no window, for the listing queries. It
        /// returns null when the exe or config check fails or the start throws, and callers then
        /// skip parsing. The config check runs on every call, so a missing config shows its warning
        /// each time.
        /// </summary>
        private Process AvrdudeCmd(string arg) {
            if (!ChkAvrdudeExe(cmbxAvrdudeExe.Text)) {
                return null;
            }
            arg += confOpt;
            Process proc;
            try {
                proc = Process.Start(new ProcessStartInfo() { FileName = cmbxAvrdudeExe.Text, RedirectStandardError = true, CreateNoWindow = true, UseShellExecute = false, Arguments = arg });
                this.Refresh();
            } catch {
                proc = null;
            }
            return proc;
        }

        /// <summary>
        /// Runs one avrdude command and returns 1 on error, 0 otherwise. The checks for exe,
        /// programmer and device also return 0 after their message, so callers that read result
        /// files also test that the files exist. With the console option on, avrdude runs visibly
        /// inside cmd /K, with no progress or exit-code check. Otherwise it runs hidden with -u
        /// added and standard error redirected, and that output feeds both the progress bar and the
        /// log window.
        /// </summary>
        private int ExecCommand(string arg, int maxProgress, bool ignoreError) {
            if (cmbxAvrdudeExe.Text.Length == 0) {
                MessageBox.Show("Select avrdude.exe File", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
            if (cmbxProgrammer.SelectedIndex < 0) {
                MessageBox.Show("Select Programmer", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cmbxProgrammer.Focus();
                return 0;
            }
            if (cmbxDevice.SelectedIndex < 0) {
                MessageBox.Show("Select Device", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cmbxDevice.Focus();
                return 0;
            }
            // The flag is set before the process starts and cleared on both the normal path and
            // the exception path, so a failed start cannot leave the form stuck busy.
            fExecuting = true;
            int result;
            Cursor savedCursor = Cursor.Current;
            try {
                Cursor.Current = Cursors.WaitCursor;
                ProcessStartInfo info = new ProcessStartInfo();
                info.Arguments = "";
                if (mnDispWin.Checked) {
                    info.FileName = Environment.GetEnvironmentVariable("comspec");
                    info.Arguments = " /K \"" + cmbxAvrdudeExe.Text + "\" ";
                } else {
                    info.FileName = cmbxAvrdudeExe.Text;
                }
                if (!mnDispWin.Checked) {
                    info.Arguments = info.Arguments + GetArg() + " -u " + arg;
                    info.CreateNoWindow = true;
                    info.RedirectStandardError = true;
                    info.UseShellExecute = false;
                } else {
                    info.Arguments = info.Arguments + GetArg() + " " + arg;
                }
                // With the temp directory as working directory, relative file names in -U
                // arguments, such as the fuse read files, are created there.
                info.WorkingDirectory = Path.GetTempPath();
                info.Arguments += confOpt;
                Process proc = Process.Start(info);
                logWin.SetFontColorNormal();
                // If the log window has no box with that name, a detached TextBox takes the output
                // instead, so the code below needs no null checks.
                Control[] msgControls = logWin.Controls.Find("txMsg", true);
                TextBox msgBox = new TextBox();
                if (msgControls.Length != 0) {
                    msgBox = (TextBox)msgControls[0];
                    msgBox.Clear();
                }
                Control[] cmdOutControls = logWin.Controls.Find("txCmdOut", true);
                TextBox cmdOutBox = new TextBox();
                if (msgControls.Length != 0) {
                    cmdOutBox = (TextBox)cmdOutControls[0];
                    cmdOutBox.Clear();
                }
                // The log shows the full command line as started: the program path followed by the
                // arguments.
                cmdOutBox.Text += info.FileName;
                cmdOutBox.Text += info.Arguments;
                StringBuilder output = new StringBuilder();
                if (!mnDispWin.Checked) {
                    ProgressBar.Maximum = maxProgress;
                    ProgressBar.Value = 0;
                    // Reads standard error five characters at a time so the bar moves while
                    // avrdude prints. Each # adds one to the bar, capped at Maximum; with
                    // maxProgress 150, the 150th mark fills the bar and later marks are ignored.
                    // DoEvents repaints and handles input meanwhile, which is why the other
                    // handlers check fExecuting.
                    while (!proc.StandardError.EndOfStream) {
                        int count;
                        char[] buf = new char[5];
                        count = proc.StandardError.Read(buf, 0, 5);
                        int marks = CountChar('#', buf, count);
                        if (marks > 0 && ProgressBar.Value < ProgressBar.Maximum) {
                            ProgressBar.Value = Math.Min(ProgressBar.Value + marks, ProgressBar.Maximum);
                        }
                        msgBox.AppendText(C2s(buf, count));
                        Application.DoEvents();
                    }
                }
                proc.WaitForExit();
                Cursor.Current = savedCursor;
                // An error is flagged when IsCmdError finds a keyword, or, in hidden mode, when
                // avrdude exits nonzero and the caller did not pass ignoreError. The optional bell
                // then sounds and the log window opens in warning colors.
                if (IsCmdError(output) || !mnDispWin.Checked && proc.ExitCode != 0 && !ignoreError) {
                    if (mnErrorBell.Checked) {
                        System.Media.SystemSounds.Asterisk.Play();
                    }
                    logWin.Text = this.Text + " Error";
                    logWin.SetFontColorWarn();
                    logWin.Show();
                    this.Focus();
                    result = 1;
                } else {
                    result = 0;
                }
                ProgressBar.Value = 0;
                fExecuting = false;
                return result;
            } catch (Exception ex) {
                Cursor.Current = savedCursor;
                ProgressBar.Value = 0;
                fExecuting = false;
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 1;
            }
        }

        /// <summary>
        /// Counts occurrences of ch among only the first cnt characters, since Read may fill fewer
        /// slots than the buffer holds.
        /// </summary>
        private int CountChar(char ch, char[] buf, int cnt) {
            int i;
            int found = 0;
            for (i = 0; i < cnt; i++) {
                if (buf[i] == ch) {
                    found++;
                }
            }
            return found;
        }

        /// <summary>
        /// Builds a string from the first cnt characters, so the unfilled trailing slots of the
        /// buffer, which hold '\0', are not appended.
        /// </summary>
        private string C2s(char[] buf, int cnt) {
            string str = "";
            for (int i = 0; i < cnt; i++) {
                str += buf[i].ToString();
            }
            return str;
        }

        /// <summary>
        /// A case-insensitive substring test for error, not or can't. The word not also matches
        /// inside longer words, such as cannot or notice.
        /// </summary>
        private bool IsCmdError(StringBuilder sb_in) {
            string text = sb_in.ToString().ToLower();
            return text.IndexOf("error") >= 0 || text.IndexOf("not") >= 0 || text.IndexOf("can't") >= 0;
        }

        private void MnVersion_Click(object sender, EventArgs e) {
            dlgHelp help = new dlgHelp();
            help.ShowDialog();
        }

        /// <summary>
        /// Cycles Active through false and true, then restores the previous value, so the end state
        /// equals the state before the call.
        /// </summary>
        private void OnTooltipfix(object sender, EventArgs e) {
            bool active = toolTip.Active;
            toolTip.Active = false;
            toolTip.Active = true;
            toolTip.Active = active;
        }

        /// <summary>
        /// In Arduino mode the fuse and lock-bit groups, chip erase and the no-erase flash write
        /// are disabled, and the board list is enabled. The group title turns blue in the mode and
        /// gray outside it.
        /// </summary>
        private void SetArduinoModeGUI(bool state) {
            gpbxFuse.Enabled = !state;
            gpbxLockbit.Enabled = !state;
            cmbxArduinoBrd.Enabled = state;
            mnChipErase.Enabled = !state;
            mnFlashWrite.Enabled = !state;
            if (!state) {
                gpbxArduinoMode.ForeColor = Color.Gray;
                return;
            }
            gpbxArduinoMode.ForeColor = Color.RoyalBlue;
        }

        /// <summary>
        /// Swaps the controls between the two setting sets. Leaving Arduino mode saves the option,
        /// board, port and device into saveEasyInfo and restores the normal ones. Entering it saves
        /// the normal option, port, device and programmer, restores the easy ones and applies the
        /// board. It then locks the option, device and programmer boxes, which the board now
        /// drives.
        /// </summary>
        private void SetArduinoMode(bool state) {
            SetArduinoModeGUI(state);
            if (!state) {
                cmbxCmdLineOption.Enabled = true;
                cmbxDevice.Enabled = true;
                cmbxProgrammer.Enabled = true;
                saveEasyInfo.allOptions = cmbxCmdLineOption.Text;
                saveEasyInfo.board = cmbxArduinoBrd.Text;
                saveEasyInfo.port = cmbxPort.Text;
                saveEasyInfo.cpu = cmbxDevice.Text;
                cmbxCmdLineOption.Text = saveNormalInfo.allOptions;
                cmbxPort.Text = saveNormalInfo.port;
                cmbxDevice.Text = saveNormalInfo.cpu;
                cmbxProgrammer.Text = saveNormalInfo.programmer;
                return;
            }
            saveNormalInfo.allOptions = cmbxCmdLineOption.Text;
            saveNormalInfo.port = cmbxPort.Text;
            saveNormalInfo.cpu = cmbxDevice.Text;
            saveNormalInfo.programmer = cmbxProgrammer.Text;
            cmbxPort.Text = saveEasyInfo.port;
            cmbxDevice.Text = saveEasyInfo.cpu;
            cmbxCmdLineOption.Text = saveEasyInfo.allOptions;
            cmbxArduinoBrd.Text = saveEasyInfo.board;
            CmbxArduinoBrd_TextChanged(cmbxArduinoBrd, null);
            cmbxCmdLineOption.Enabled = false;
            cmbxDevice.Enabled = false;
            cmbxProgrammer.Enabled = false;
        }

        private void CbArduinoMode_CheckStateChanged(object sender, EventArgs e) {
            CheckBox checkBox = sender as CheckBox;
            if (!fDudeExe) {
                return;
            }
            SetArduinoMode(checkBox.Checked);
        }

        /// <summary>
        /// Selects the first item that starts with text, ignoring case, as FindString does. Failing
        /// that, it selects the first item that contains the text, compared case-sensitively;
        /// otherwise the selection is left unchanged. Example: m328p is not a prefix of ATmega328P
        /// (m328p), but the second loop finds it.
        /// </summary>
        private void SelectComboBoxItem(ComboBox cbox, string text) {
            int i;
            int found = cbox.FindString(text);
            if (found > -1) {
                cbox.SelectedIndex = found;
                return;
            }
            for (i = 0; i < cbox.Items.Count; i++) {
                if (cbox.Items[i].ToString().IndexOf(text) > -1) {
                    cbox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Wired to the board list's SelectedIndexChanged. It first stores the current option text
        /// into the previous board's entry, then moves arduinoIx to the new board. It then shows
        /// that board's remembered option text and selects its programmer and device. An empty
        /// board text keeps the previous index.
        /// </summary>
        private void CmbxArduinoBrd_TextChanged(object sender, EventArgs e) {
            ComboBox cmbx = sender as ComboBox;
            if (!fDudeExe) {
                return;
            }
            arduinoBrdTbl[arduinoIx].allOptions = cmbxCmdLineOption.Text;
            if (cmbx.Text.Length > 0) {
                arduinoIx = cmbx.Items.IndexOf(cmbx.Text);
            }
            cmbxCmdLineOption.Text = arduinoBrdTbl[arduinoIx].allOptions;
            toolTip.SetToolTip(cmbxArduinoBrd, cmbx.Text);
            SelectComboBoxItem(cmbxProgrammer, arduinoBrdTbl[arduinoIx].programmer);
            string cpu = arduinoBrdTbl[arduinoIx].cpu;
            SelectComboBoxItem(cmbxDevice, cpu);
        }

        /// <summary>
        /// Returns the folder of a path, or . when the path has no folder part; for example,
        /// blink.hex gives . as its folder.
        /// </summary>
        private string GetDirNameRelative(string fname) {
            string dir = Path.GetDirectoryName(fname);
            if (dir.Length == 0) {
                dir = ".";
            }
            return dir;
        }

        private void TxCmdLineOption_TextChanged(object sender, EventArgs e) {
            ComboBox cmbx = sender as ComboBox;
            toolTip.SetToolTip(cmbx, cmbx.Text);
        }

        private void PpItemTooltipEnable_CheckedChanged(object sender, EventArgs e) {
            toolTip.Active = ppItemTooltipEnable.Checked;
        }

        /// <summary>
        /// The item's Tag holds its mode index, set in the constructor. Choosing the current mode
        /// does nothing; otherwise the layout changes and only this item stays checked.
        /// </summary>
        private void EvMenuSize_Click(object sender, EventArgs e) {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            int mode = (int)item.Tag;
            if (mode != win_size_mode) {
                ChangeWinSize(mode);
                ClearWinSizeChecked();
                item.Checked = true;
                win_size_mode = mode;
            }
        }

        /// <summary>
        /// Steps the size mode by the button's Tag, +1 for smaller and -1 for larger, wrapping at
        /// both ends. From VTL (3), +1 gives 4, which equals WIN_SIZE_END and becomes 0 after the
        /// modulo. From NORMAL (0), -1 gives -1, which becomes VTL. The cursor is then placed at
        /// the center of the button, so repeated clicks land on it after the layout moves.
        /// </summary>
        private void BtnSmall_Click(object sender, EventArgs e) {
            Button button = sender as Button;
            int mode = win_size_mode + (int)button.Tag;
            if (mode < 0) {
                mode = WIN_SIZE_VTL;
            }
            if (mode > WIN_SIZE_END) {
                mode = WIN_SIZE_NORMAL;
            }
            mode %= WIN_SIZE_END;
            EvMenuSize_Click(sizeMenuTbl[mode], e);
            int x = button.Width / 2;
            int y = button.Height / 2;
            Cursor.Position = button.PointToScreen(new Point(x, y));
        }

        /// <summary>
        /// Each mode is built from the normal layout. VTL mode hides pnFlashBottom, so that panel's
        /// visibility tells whether the VTL layout must first be undone. The chip picture shows
        /// only in the normal and small modes. Tiny mode shrinks the tab control by the EEPROM
        /// group's original height; VTL mode drops the fuse tab and the menus and sets fixed sizes.
        /// </summary>
        private void ChangeWinSize(int mode) {
            mode %= WIN_SIZE_END;
            if (!pnFlashBottom.Visible) {
                RebuildNormalSize();
            }
            picboxIc.Visible = mode < WIN_SIZE_TINY;
            switch (mode) {
            case WIN_SIZE_NORMAL:
                RebuildNormalSize();
                return;
            case WIN_SIZE_SMALL:
                lyoMid.Visible = false;
                tbcMain.Size = (Size)tbcMain.Tag;
                gpbxEEPROM.Visible = true;
                tabFlashEEPROM.Text = Properties.Resources.lb_flash_eeprom;
                return;
            case WIN_SIZE_TINY:
                lyoMid.Visible = false;
                gpbxEEPROM.Visible = false;
                // Every way into this case starts from the original tab size: NORMAL and SMALL
                // restore it, and leaving VTL rebuilds it first. The result is therefore the
                // original height minus the EEPROM group's height.
                tbcMain.Height -= ((Size)gpbxEEPROM.Tag).Height;
                tabFlashEEPROM.Text = Properties.Resources.lb_flash;
                return;
            case WIN_SIZE_VTL:
                tabFlashEEPROM.Text = Properties.Resources.lb_flash;
                // VTL mode moves the write button to the group's top-left corner;
                // RebuildNormalSize puts it back from its saved location.
                btnProgramFlash.Top = 0;
                btnProgramFlash.Left = 0;
                tbcMain.TabPages.Remove(tabFuse);
                mnTool.Visible = false;
                mnOption.Visible = false;
                mnHelp.Visible = false;
                lyoMid.Visible = false;
                gpbxEEPROM.Visible = false;
                pnFlashBottom.Visible = false;
                lyMain.AutoSize = false;
                gpbxFlash.Width = btnProgramFlash.Width + 10;
                lyMain.Size = new Size(220, lyMain.Height);
                gpbxFlash.Height = btnProgramFlash.Height + 25;
                tbcMain.Height = 135;
                lyMain.Height = ProgressBar.Height + tbcMain.Height + 10;
                return;
            }
        }

        /// <summary>
        /// Undoes every change ChangeWinSize makes. It uses the sizes the constructor kept in Tag
        /// and the button position kept in the write button's TWriterButtonsData. The fuse tab is
        /// added back when only one page remains.
        /// </summary>
        private void RebuildNormalSize() {
            btnSmaller.Enabled = true;
            if (tbcMain.TabPages.Count == 1) {
                tbcMain.TabPages.Add(tabFuse);
            }
            mnTool.Visible = true;
            mnOption.Visible = true;
            mnHelp.Visible = true;
            tbcMain.Size = (Size)tbcMain.Tag;
            gpbxFlash.Size = (Size)gpbxFlash.Tag;
            pnFlashBottom.Visible = true;
            gpbxEEPROM.Visible = true;
            lyoMid.Visible = true;
            lyMain.AutoSize = true;
            btnProgramFlash.Location = ((TWriterButtonsData)btnProgramFlash.Tag).loc;
            tabFuse.Text = Properties.Resources.lb_fuse;
            tabFlashEEPROM.Text = Properties.Resources.lb_flash_eeprom;
        }

        /// <summary>
        /// Applies the saved size mode once the form is visible and checks its menu item.
        /// EvFileSel_Click also calls it after the first avrdude is chosen.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e) {
            ChangeWinSize(win_size_mode);
            sizeMenuTbl[win_size_mode].Checked = true;
        }

        /// <summary>
        /// Opens the flash or EEPROM file with the program registered for its extension. When the
        /// extension has no key under HKEY_CLASSES_ROOT, it shows a warning instead of starting
        /// anything. A missing file does nothing.
        /// </summary>
        private void BtnHexView_Click(object sender, EventArgs e) {
            Button button = sender as Button;
            string file = string.Empty;
            if (fExecuting) {
                return;
            }
            switch ((Tags)button.Tag) {
            case Tags.FLASH_HEX_VIEW:
                file = cmbxFlashFile.Text;
                break;
            case Tags.EEPROM_HEX_VIEW:
                file = cmbxEEPROM.Text;
                break;
            }
            if (File.Exists(file)) {
                string ext = Path.GetExtension(file);
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ext);
                if (key == null) {
                    MessageBox.Show("[" + ext + "]:" + Properties.Resources.warn_app_ext, Properties.Resources.warn_title_error);
                    return;
                }
                key.Close();
                Process.Start(file);
            }
        }

        private void ClearWinSizeChecked() {
            foreach (ToolStripMenuItem item in sizeMenuTbl) {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Shows the log window and restores it if it is minimized.
        /// </summary>
        private void MnLogWin_Click(object sender, EventArgs e) {
            logWin.Visible = true;
            logWin.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// A visible but minimized log window is restored. Otherwise the button toggles the
        /// window's visibility and gives focus back to the main form.
        /// </summary>
        private void BtnLogWin_Click(object sender, EventArgs e) {
            if (logWin.Visible && logWin.WindowState == FormWindowState.Minimized) {
                logWin.WindowState = FormWindowState.Normal;
                return;
            }
            logWin.Visible = !logWin.Visible;
            Application.DoEvents();
            this.Focus();
        }

        private void EvHideToolTipHelp_Click(object sender, EventArgs e) {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            toolTip.Active = item.Checked;
        }

        private void BtnClearFuse_Click(object sender, EventArgs e) {
            txHFuse.Text = "";
            txLFuse.Text = "";
            txEFuse.Text = "";
        }

        private void BtnClearLockBit_Click(object sender, EventArgs e) {
            txLockBit.Text = "";
        }

        private void EvGotoGuiDudeWebPage(object sender, EventArgs e) {
            if (MessageBox.Show(Properties.Resources.msg_jump_web_page, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                // After a Yes, opens the project web page through the shell's default handler.
                Process.Start("http://guidude.example/article.html");
            }
        }

        private void MainForm_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = DragDropEffects.All;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Puts each .hex file into the flash box and each .eep file into the EEPROM box, comparing
        /// the extension case-insensitively. A file not yet listed is added at the top of the list.
        /// Other files are ignored, and a later file of the same kind replaces an earlier one.
        /// </summary>
        private void SetDropFiles(string[] list) {
            string file;
            for (int i = 0; i < list.Length; i++) {
                file = list[i];
                if (".hex" == Path.GetExtension(file).ToLower()) {
                    cmbxFlashFile.Text = file;
                    SetTextBoxString(cmbxFlashFile);
                    toolTip.SetToolTip(btnProgramFlash, file);
                    if (-1 == cmbxFlashFile.Items.IndexOf(file)) {
                        cmbxFlashFile.Items.Insert(0, file);
                    }
                }
                if (".eep" == Path.GetExtension(file).ToLower()) {
                    cmbxEEPROM.Text = file;
                    SetTextBoxString(cmbxEEPROM);
                    if (-1 == cmbxEEPROM.Items.IndexOf(file)) {
                        cmbxEEPROM.Items.Insert(0, file);
                    }
                }
            }
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e) {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            SetDropFiles(files);
        }

        /// <summary>
        /// Rebuilds the port list each time it opens, so newly attached serial ports appear. The
        /// typed port is kept if it is still listed; otherwise the text is cleared.
        /// </summary>
        private void CmbxPort_DropDown(object sender, EventArgs e) {
            string port = cmbxPort.Text;
            cmbxPort.Items.Clear();
            UpdatePort();
            if (cmbxPort.Items.IndexOf(port) >= 0) {
                cmbxPort.Text = port;
                return;
            }
            cmbxPort.Text = "";
        }

        private void MnErrorBell_Click(object sender, EventArgs e) {
            MessageBox.Show("---", this.Text, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Shared by both language items. CheckOnClick has already toggled the clicked item, so the
        /// other item is set to the opposite state. The choice is saved, and a restart notice
        /// appears when it differs from the saved one, because the UI culture is set only in the
        /// constructor.
        /// </summary>
        private void MnEnglish_Click(object sender, EventArgs e) {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if ((Tags)item.Tag == Tags.EN) {
                mnJapanese.Checked = !mnEnglish.Checked;
            } else if ((Tags)item.Tag == Tags.JP) {
                mnEnglish.Checked = !mnJapanese.Checked;
            }
            if (guidudeConf.Default.lang_sel_en != mnEnglish.Checked) {
                MessageBox.Show(Properties.Resources.warn_restart_req, Properties.Resources.warn_title_warn, MessageBoxButtons.OK);
            }
            guidudeConf.Default.lang_sel_en = mnEnglish.Checked;
        }

        /// <summary>
        /// A new entry is appended at the end, while an existing one is moved to the top; items are
        /// compared as strings.
        /// </summary>
        private void AddItem(object sender, string str) {
            if (sender.GetType() == typeof(ComboBox)) {
                ComboBox cmbx = sender as ComboBox;
                if (!cmbx.Items.Contains(str)) {
                    cmbx.Items.Add(str);
                    return;
                }
                cmbx.Items.Remove(str);
                cmbx.Items.Insert(0, str);
                return;
            }
            if (sender.GetType() == typeof(ToolStripComboBox)) {
                ToolStripComboBox tscmbx = sender as ToolStripComboBox;
                if (!tscmbx.Items.Contains(str)) {
                    tscmbx.Items.Add(str);
                    return;
                }
                tscmbx.Items.Remove(str);
                tscmbx.Items.Insert(0, str);
            }
        }

        /// <summary>
        /// Records a chosen file. It puts the file in the list, shows it as a full path, and copies
        /// it into the tooltips of the box and of its related button, found through
        /// TComboData.ctrl_rel.
        /// </summary>
        private void WriteFileSelected(Control cmbx, string fname) {
            AddItem(cmbx, fname);
            SetComponentSizeByText(cmbx, fname);
            SetTextBoxString(cmbx);
            toolTip.SetToolTip(((TComboData)cmbx.Tag).ctrl_rel, fname);
            cmbx.Focus();
        }

        /// <summary>
        /// Colors a path box red when its text is not an existing file, and otherwise restores the
        /// original color kept in TComboData.
        /// </summary>
        private void EvWarn_TextChanged(object sender, EventArgs e) {
            if (sender.GetType() == typeof(TextBox)) {
                TextBox txbox = sender as TextBox;
                txbox.ForeColor = File.Exists(txbox.Text) ? ((TComboData)txbox.Tag).foreColor : Color.Red;
                return;
            }
            if (sender.GetType() == typeof(ComboBox)) {
                ComboBox cmbx = sender as ComboBox;
                if (File.Exists(cmbx.Text)) {
                    cmbx.ForeColor = ((TComboData)cmbx.Tag).foreColor;
                    return;
                }
                cmbx.ForeColor = Color.Red;
                return;
            }
            if (sender.GetType() == typeof(ToolStripComboBox)) {
                ToolStripComboBox tscmbx = sender as ToolStripComboBox;
                tscmbx.ForeColor = File.Exists(tscmbx.Text) ? ((TComboData)tscmbx.Tag).foreColor : Color.Red;
                return;
            }
            ToolStripTextBox tstxbox = sender as ToolStripTextBox;
            tstxbox.ForeColor = File.Exists(tstxbox.Text) ? ((TComboData)tstxbox.Tag).foreColor : Color.Red;
        }

        private void ppMenuCmdOpt_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        private void mainMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
        }

        /// <summary>
        /// WriteFileSelected reorders the list, which raises this event again; sic_sem makes that
        /// nested call return at once. A selected path that no longer exists is only colored red.
        /// </summary>
        private void CmbxFlashFile_SelectedIndexChanged(object sender, EventArgs e) {
            if (sic_sem) {
                return;
            }
            sic_sem = true;
            if (sender.GetType() == typeof(ComboBox)) {
                ComboBox cmbx = sender as ComboBox;
                if (File.Exists(cmbx.Text)) {
                    WriteFileSelected(cmbx, cmbx.Text);
                    cmbx.ForeColor = ((TComboData)cmbx.Tag).foreColor;
                } else {
                    cmbx.ForeColor = Color.Red;
                }
            } else if (sender.GetType() == typeof(ToolStripComboBox)) {
                ToolStripComboBox tscmbx = sender as ToolStripComboBox;
                tscmbx.ForeColor = File.Exists(tscmbx.Text) ? ((TComboData)tscmbx.Tag).foreColor : Color.Red;
            }
            sic_sem = false;
        }

        /// <summary>
        /// Releases the designer's component container, which holds the tooltip, image list,
        /// context menus and timer, together with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the events. Several controls share handlers
        /// that tell them apart by Tag; the constructor sets those Tags after this method returns,
        /// replacing designer values such as the strings on the language items.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.gpbxProg = new GroupBox();
            this.cmbxProgrammer = new ComboBox();
            this.gpbxFuse = new GroupBox();
            this.btnClearFuse = new Button();
            this.ReadFuseButton = new Button();
            this.WriteFuseButton = new Button();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txEFuse = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txLFuse = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txHFuse = new TextBox();
            this.gpbxDevice = new GroupBox();
            this.cmbxDevice = new ComboBox();
            this.gpbxFlash = new GroupBox();
            this.lyFlash = new TableLayoutPanel();
            this.pnFlashBottom = new Panel();
            this.btnFlashHexView = new Button();
            this.cmbxFlashFile = new ComboBox();
            this.btnFlashFileSel = new Button();
            this.btnFlashRead = new Button();
            this.btnFlashVerify = new Button();
            this.imageList1 = new ImageList(this.components);
            this.pnFlashTop = new Panel();
            this.btnProgramFlash = new Button();
            this.gpbxEEPROM = new GroupBox();
            this.cmbxEEPROM = new ComboBox();
            this.btnEEPROMHexView = new Button();
            this.btnEEPROMWrite = new Button();
            this.btnEEPROMRead = new Button();
            this.btnEEPROMFileSel = new Button();
            this.gpbxLockbit = new GroupBox();
            this.btnClearLockBit = new Button();
            this.ReadLockBitButton = new Button();
            this.WriteLockBitButton = new Button();
            this.label11 = new Label();
            this.txLockBit = new TextBox();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.dlgOpenFile = new OpenFileDialog();
            this.dlgSaveFile = new SaveFileDialog();
            this.gpbxOpt = new GroupBox();
            this.cmbxCmdLineOption = new ComboBox();
            this.ppMenuCmdOpt = new ContextMenuStrip(this.components);
            this.mnResetThisOpt = new ToolStripMenuItem();
            this.toolTip = new ToolTip(this.components);
            this.btnLogWin = new Button();
            this.btnTeraTerm = new Button();
            this.btnSmaller = new Button();
            this.btnLarger = new Button();
            this.cbArduinoMode = new CheckBox();
            this.gpbxArduinoMode = new GroupBox();
            this.cmbxArduinoBrd = new ComboBox();
            this.ppMenuMain = new ContextMenuStrip(this.components);
            this.ppItemTooltipEnable = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.mainMenu = new MenuStrip();
            this.cmbxPort = new ToolStripComboBox();
            this.mnTool = new ToolStripMenuItem();
            this.logWindowToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.mnChipErase = new ToolStripMenuItem();
            this.mnFlashWrite = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.mnTerminal = new ToolStripMenuItem();
            this.mnOption = new ToolStripMenuItem();
            this.mnArduinoEasyWriteModeOnOff = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripSeparator();
            this.mnToolTipHelp = new ToolStripMenuItem();
            this.mnErrorBell = new ToolStripMenuItem();
            this.mnDispWin = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.mnSelectAvrdudeExe = new ToolStripMenuItem();
            this.cmbxAvrdudeExe = new ToolStripComboBox();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.mnSelectTeraTermExe = new ToolStripMenuItem();
            this.cmbxTeraTermExe = new ToolStripComboBox();
            this.toolStripMenuItem7 = new ToolStripSeparator();
            this.languageToolStripMenuItem = new ToolStripMenuItem();
            this.mnEnglish = new ToolStripMenuItem();
            this.mnJapanese = new ToolStripMenuItem();
            this.mnSizeRoot = new ToolStripMenuItem();
            this.mnSizeNormal = new ToolStripMenuItem();
            this.mnSizeSmall = new ToolStripMenuItem();
            this.mnSizeTiny = new ToolStripMenuItem();
            this.mnSizeVTL = new ToolStripMenuItem();
            this.mnHelp = new ToolStripMenuItem();
            this.versionToolStripMenuItem = new ToolStripMenuItem();
            this.mnGotoGuiDudeWebPage = new ToolStripMenuItem();
            this.tbcMain = new TabControl();
            this.tabFlashEEPROM = new TabPage();
            this.lyMainTabTop = new TableLayoutPanel();
            this.pnSizeSmall = new Panel();
            this.picboxIc = new PictureBox();
            this.tabFuse = new TabPage();
            this.pnFuse = new Panel();
            this.lyoMid = new TableLayoutPanel();
            this.lyoLow = new TableLayoutPanel();
            this.lyMain = new TableLayoutPanel();
            this.tmTimeout = new System.Windows.Forms.Timer(this.components);
            this.mnTeraTermAutoReStart = new ToolStripMenuItem();
            this.gpbxProg.SuspendLayout();
            this.gpbxFuse.SuspendLayout();
            this.gpbxDevice.SuspendLayout();
            this.gpbxFlash.SuspendLayout();
            this.lyFlash.SuspendLayout();
            this.pnFlashBottom.SuspendLayout();
            this.pnFlashTop.SuspendLayout();
            this.gpbxEEPROM.SuspendLayout();
            this.gpbxLockbit.SuspendLayout();
            this.gpbxOpt.SuspendLayout();
            this.ppMenuCmdOpt.SuspendLayout();
            this.gpbxArduinoMode.SuspendLayout();
            this.ppMenuMain.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.tbcMain.SuspendLayout();
            this.tabFlashEEPROM.SuspendLayout();
            this.lyMainTabTop.SuspendLayout();
            this.pnSizeSmall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxIc)).BeginInit();
            this.tabFuse.SuspendLayout();
            this.pnFuse.SuspendLayout();
            this.lyoMid.SuspendLayout();
            this.lyoLow.SuspendLayout();
            this.lyMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbxProg
            // 
            this.gpbxProg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gpbxProg.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gpbxProg.Controls.Add(this.cmbxProgrammer);
            this.gpbxProg.Font = new Font("Arial", 9.75F);
            this.gpbxProg.Location = new Point(3, 69);
            this.gpbxProg.Margin = new Padding(2, 4, 2, 4);
            this.gpbxProg.Name = "gpbxProg";
            this.gpbxProg.Padding = new Padding(2, 4, 2, 4);
            this.gpbxProg.Size = new Size(419, 47);
            this.gpbxProg.TabIndex = 1;
            this.gpbxProg.TabStop = false;
            this.gpbxProg.Text = "AVRライタ (プログラマ)";
            // 
            // cmbxProgrammer
            // 
            this.cmbxProgrammer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbxProgrammer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbxProgrammer.FormattingEnabled = true;
            this.cmbxProgrammer.Location = new Point(37, 18);
            this.cmbxProgrammer.Margin = new Padding(1);
            this.cmbxProgrammer.Name = "cmbxProgrammer";
            this.cmbxProgrammer.Size = new Size(370, 24);
            this.cmbxProgrammer.TabIndex = 13;
            // 
            // gpbxFuse
            // 
            this.gpbxFuse.Controls.Add(this.btnClearFuse);
            this.gpbxFuse.Controls.Add(this.ReadFuseButton);
            this.gpbxFuse.Controls.Add(this.WriteFuseButton);
            this.gpbxFuse.Controls.Add(this.label5);
            this.gpbxFuse.Controls.Add(this.label6);
            this.gpbxFuse.Controls.Add(this.txEFuse);
            this.gpbxFuse.Controls.Add(this.label3);
            this.gpbxFuse.Controls.Add(this.label4);
            this.gpbxFuse.Controls.Add(this.txLFuse);
            this.gpbxFuse.Controls.Add(this.label2);
            this.gpbxFuse.Controls.Add(this.label1);
            this.gpbxFuse.Controls.Add(this.txHFuse);
            this.gpbxFuse.Location = new Point(8, 4);
            this.gpbxFuse.Margin = new Padding(2, 4, 2, 4);
            this.gpbxFuse.Name = "gpbxFuse";
            this.gpbxFuse.Padding = new Padding(2, 4, 2, 4);
            this.gpbxFuse.Size = new Size(161, 116);
            this.gpbxFuse.TabIndex = 6;
            this.gpbxFuse.TabStop = false;
            this.gpbxFuse.Text = "ヒューズ";
            // 
            // btnClearFuse
            // 
            this.btnClearFuse.ImeMode = ImeMode.NoControl;
            this.btnClearFuse.Location = new Point(93, 83);
            this.btnClearFuse.Margin = new Padding(2, 4, 2, 4);
            this.btnClearFuse.Name = "btnClearFuse";
            this.btnClearFuse.Size = new Size(55, 25);
            this.btnClearFuse.TabIndex = 10;
            this.btnClearFuse.Text = "クリア";
            this.btnClearFuse.UseVisualStyleBackColor = true;
            this.btnClearFuse.Click += new EventHandler(this.BtnClearFuse_Click);
            // 
            // ReadFuseButton
            // 
            this.ReadFuseButton.Location = new Point(93, 19);
            this.ReadFuseButton.Margin = new Padding(1);
            this.ReadFuseButton.Name = "ReadFuseButton";
            this.ReadFuseButton.Size = new Size(55, 25);
            this.ReadFuseButton.TabIndex = 3;
            this.ReadFuseButton.Text = "読出し";
            this.ReadFuseButton.UseVisualStyleBackColor = true;
            this.ReadFuseButton.Click += new EventHandler(this.BtnReadFuse_Click);
            // 
            // WriteFuseButton
            // 
            this.WriteFuseButton.Location = new Point(93, 49);
            this.WriteFuseButton.Margin = new Padding(1);
            this.WriteFuseButton.Name = "WriteFuseButton";
            this.WriteFuseButton.Size = new Size(55, 25);
            this.WriteFuseButton.TabIndex = 4;
            this.WriteFuseButton.Text = "書込み";
            this.WriteFuseButton.UseVisualStyleBackColor = true;
            this.WriteFuseButton.Click += new EventHandler(this.BtnWriteFuse_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(75, 67);
            this.label5.Margin = new Padding(1);
            this.label5.Name = "label5";
            this.label5.Size = new Size(15, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "h";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(2, 67);
            this.label6.Margin = new Padding(1);
            this.label6.Name = "label6";
            this.label6.Size = new Size(44, 16);
            this.label6.TabIndex = 8;
            this.label6.Text = "eFuse";
            // 
            // txEFuse
            // 
            this.txEFuse.Font = new Font("ＭＳ ゴシック", 9.75F);
            this.txEFuse.ImeMode = ImeMode.Disable;
            this.txEFuse.Location = new Point(49, 64);
            this.txEFuse.Margin = new Padding(1);
            this.txEFuse.MaxLength = 2;
            this.txEFuse.Name = "txEFuse";
            this.txEFuse.Size = new Size(22, 20);
            this.txEFuse.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(75, 46);
            this.label3.Margin = new Padding(1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(15, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "h";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 43);
            this.label4.Margin = new Padding(1);
            this.label4.Name = "label4";
            this.label4.Size = new Size(40, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "lFuse";
            // 
            // txLFuse
            // 
            this.txLFuse.Font = new Font("ＭＳ ゴシック", 9.75F);
            this.txLFuse.ImeMode = ImeMode.Disable;
            this.txLFuse.Location = new Point(49, 42);
            this.txLFuse.Margin = new Padding(1);
            this.txLFuse.MaxLength = 2;
            this.txLFuse.Name = "txLFuse";
            this.txLFuse.Size = new Size(22, 20);
            this.txLFuse.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(75, 22);
            this.label2.Margin = new Padding(1);
            this.label2.Name = "label2";
            this.label2.Size = new Size(15, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "h";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(2, 21);
            this.label1.Margin = new Padding(1);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "hFuse";
            // 
            // txHFuse
            // 
            this.txHFuse.Font = new Font("ＭＳ ゴシック", 9.75F);
            this.txHFuse.ImeMode = ImeMode.Disable;
            this.txHFuse.Location = new Point(49, 19);
            this.txHFuse.Margin = new Padding(1);
            this.txHFuse.MaxLength = 2;
            this.txHFuse.Name = "txHFuse";
            this.txHFuse.Size = new Size(22, 20);
            this.txHFuse.TabIndex = 0;
            // 
            // gpbxDevice
            // 
            this.gpbxDevice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gpbxDevice.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gpbxDevice.Controls.Add(this.cmbxDevice);
            this.gpbxDevice.Font = new Font("Arial", 9.75F);
            this.gpbxDevice.Location = new Point(2, 2);
            this.gpbxDevice.Margin = new Padding(1);
            this.gpbxDevice.Name = "gpbxDevice";
            this.gpbxDevice.Padding = new Padding(1);
            this.gpbxDevice.Size = new Size(214, 57);
            this.gpbxDevice.TabIndex = 4;
            this.gpbxDevice.TabStop = false;
            this.gpbxDevice.Text = "AVRマイコン (デバイス)";
            // 
            // cmbxDevice
            // 
            this.cmbxDevice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbxDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbxDevice.FormattingEnabled = true;
            this.cmbxDevice.Location = new Point(18, 18);
            this.cmbxDevice.Margin = new Padding(1);
            this.cmbxDevice.Name = "cmbxDevice";
            this.cmbxDevice.Size = new Size(174, 24);
            this.cmbxDevice.TabIndex = 14;
            // 
            // gpbxFlash
            // 
            this.gpbxFlash.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gpbxFlash.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gpbxFlash.Controls.Add(this.lyFlash);
            this.gpbxFlash.Font = new Font("Arial", 9.75F);
            this.gpbxFlash.Location = new Point(1, 1);
            this.gpbxFlash.Margin = new Padding(1);
            this.gpbxFlash.Name = "gpbxFlash";
            this.gpbxFlash.Padding = new Padding(1);
            this.gpbxFlash.Size = new Size(315, 114);
            this.gpbxFlash.TabIndex = 7;
            this.gpbxFlash.TabStop = false;
            this.gpbxFlash.Text = "フラッシュ";
            // 
            // lyFlash
            // 
            this.lyFlash.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.lyFlash.ColumnCount = 1;
            this.lyFlash.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.lyFlash.Controls.Add(this.pnFlashBottom, 0, 1);
            this.lyFlash.Controls.Add(this.pnFlashTop, 0, 0);
            this.lyFlash.Location = new Point(4, 13);
            this.lyFlash.Margin = new Padding(1);
            this.lyFlash.Name = "lyFlash";
            this.lyFlash.Padding = new Padding(1);
            this.lyFlash.RowCount = 2;
            this.lyFlash.RowStyles.Add(new RowStyle());
            this.lyFlash.RowStyles.Add(new RowStyle());
            this.lyFlash.Size = new Size(310, 96);
            this.lyFlash.TabIndex = 21;
            // 
            // pnFlashBottom
            // 
            this.pnFlashBottom.AutoSize = true;
            this.pnFlashBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnFlashBottom.Controls.Add(this.btnFlashHexView);
            this.pnFlashBottom.Controls.Add(this.cmbxFlashFile);
            this.pnFlashBottom.Controls.Add(this.btnFlashFileSel);
            this.pnFlashBottom.Controls.Add(this.btnFlashRead);
            this.pnFlashBottom.Controls.Add(this.btnFlashVerify);
            this.pnFlashBottom.Location = new Point(2, 39);
            this.pnFlashBottom.Margin = new Padding(1);
            this.pnFlashBottom.Name = "pnFlashBottom";
            this.pnFlashBottom.Padding = new Padding(1);
            this.pnFlashBottom.Size = new Size(301, 61);
            this.pnFlashBottom.TabIndex = 200;
            // 
            // btnFlashHexView
            // 
            this.btnFlashHexView.FlatStyle = FlatStyle.Flat;
            this.btnFlashHexView.Font = new Font("Arial", 9.75F);
            this.btnFlashHexView.Image = (System.Drawing.Image)resources.GetObject("btnFlashHexView.Image");
            this.btnFlashHexView.ImeMode = ImeMode.NoControl;
            this.btnFlashHexView.Location = new Point(256, 32);
            this.btnFlashHexView.Margin = new Padding(1);
            this.btnFlashHexView.Name = "btnFlashHexView";
            this.btnFlashHexView.Padding = new Padding(1);
            this.btnFlashHexView.Size = new Size(43, 24);
            this.btnFlashHexView.TabIndex = 5;
            this.toolTip.SetToolTip(this.btnFlashHexView, "HEXファイルを見る");
            this.btnFlashHexView.UseVisualStyleBackColor = true;
            this.btnFlashHexView.Click += new EventHandler(this.BtnHexView_Click);
            // 
            // cmbxFlashFile
            // 
            this.cmbxFlashFile.FormattingEnabled = true;
            this.cmbxFlashFile.Location = new Point(2, 4);
            this.cmbxFlashFile.Name = "cmbxFlashFile";
            this.cmbxFlashFile.Size = new Size(249, 24);
            this.cmbxFlashFile.TabIndex = 20;
            this.cmbxFlashFile.SelectedIndexChanged += new EventHandler(this.CmbxFlashFile_SelectedIndexChanged);
            this.cmbxFlashFile.TextChanged += new EventHandler(this.EvWarn_TextChanged);
            // 
            // btnFlashFileSel
            // 
            this.btnFlashFileSel.FlatStyle = FlatStyle.Flat;
            this.btnFlashFileSel.Font = new Font("Arial", 9F);
            this.btnFlashFileSel.Location = new Point(256, 5);
            this.btnFlashFileSel.Margin = new Padding(2, 4, 2, 4);
            this.btnFlashFileSel.Name = "btnFlashFileSel";
            this.btnFlashFileSel.Size = new Size(26, 22);
            this.btnFlashFileSel.TabIndex = 2;
            this.btnFlashFileSel.Tag = "";
            this.btnFlashFileSel.Text = "...";
            this.toolTip.SetToolTip(this.btnFlashFileSel, "Hexファイルを選択");
            this.btnFlashFileSel.UseVisualStyleBackColor = true;
            this.btnFlashFileSel.Click += new EventHandler(this.EvFileSel_Click);
            // 
            // btnFlashRead
            // 
            this.btnFlashRead.FlatStyle = FlatStyle.Flat;
            this.btnFlashRead.Font = new Font("Arial", 9F);
            this.btnFlashRead.Location = new Point(179, 32);
            this.btnFlashRead.Margin = new Padding(2, 4, 2, 4);
            this.btnFlashRead.Name = "btnFlashRead";
            this.btnFlashRead.Size = new Size(63, 24);
            this.btnFlashRead.TabIndex = 4;
            this.btnFlashRead.Text = "読出し";
            this.toolTip.SetToolTip(this.btnFlashRead, "保存用ファイルを指定します。");
            this.btnFlashRead.UseVisualStyleBackColor = true;
            this.btnFlashRead.Click += new EventHandler(this.EvFileSel_Click);
            // 
            // btnFlashVerify
            // 
            this.btnFlashVerify.FlatStyle = FlatStyle.Flat;
            this.btnFlashVerify.Font = new Font("Arial", 9F);
            this.btnFlashVerify.ImageAlign = ContentAlignment.TopLeft;
            this.btnFlashVerify.ImageIndex = 4;
            this.btnFlashVerify.ImageList = this.imageList1;
            this.btnFlashVerify.Location = new Point(83, 32);
            this.btnFlashVerify.Margin = new Padding(2, 4, 2, 4);
            this.btnFlashVerify.Name = "btnFlashVerify";
            this.btnFlashVerify.Size = new Size(82, 24);
            this.btnFlashVerify.TabIndex = 3;
            this.btnFlashVerify.Text = "ベリファイ";
            this.btnFlashVerify.TextAlign = ContentAlignment.MiddleRight;
            this.btnFlashVerify.UseVisualStyleBackColor = true;
            this.btnFlashVerify.Click += new EventHandler(this.EvWriterButtons);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "001_06.gif");
            this.imageList1.Images.SetKeyName(1, "001_52.gif");
            this.imageList1.Images.SetKeyName(2, "001_51.gif");
            this.imageList1.Images.SetKeyName(3, "boxdownload32.png");
            this.imageList1.Images.SetKeyName(4, "check32.png");
            this.imageList1.Images.SetKeyName(5, "gear32.png");
            this.imageList1.Images.SetKeyName(6, "diagram-45.png");
            this.imageList1.Images.SetKeyName(7, "audio-volume-low.png");
            this.imageList1.Images.SetKeyName(8, "001_26.ico");
            this.imageList1.Images.SetKeyName(9, "001_28.ico");
            this.imageList1.Images.SetKeyName(10, "001_22.ico");
            this.imageList1.Images.SetKeyName(11, "001_24.ico");
            this.imageList1.Images.SetKeyName(12, "001_38.ico");
            this.imageList1.Images.SetKeyName(13, "001_07.ico");
            // 
            // pnFlashTop
            // 
            this.pnFlashTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnFlashTop.Controls.Add(this.btnProgramFlash);
            this.pnFlashTop.Location = new Point(2, 2);
            this.pnFlashTop.Margin = new Padding(1);
            this.pnFlashTop.Name = "pnFlashTop";
            this.pnFlashTop.Padding = new Padding(1);
            this.pnFlashTop.Size = new Size(299, 35);
            this.pnFlashTop.TabIndex = 100;
            // 
            // btnProgramFlash
            // 
            this.btnProgramFlash.Anchor = AnchorStyles.None;
            this.btnProgramFlash.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnProgramFlash.Font = new Font("Arial", 9.75F);
            this.btnProgramFlash.ForeColor = SystemColors.ControlText;
            this.btnProgramFlash.Image = (System.Drawing.Image)resources.GetObject("btnProgramFlash.Image");
            this.btnProgramFlash.ImageAlign = ContentAlignment.TopLeft;
            this.btnProgramFlash.Location = new Point(136, 5);
            this.btnProgramFlash.Margin = new Padding(2, 4, 2, 4);
            this.btnProgramFlash.Name = "btnProgramFlash";
            this.btnProgramFlash.Size = new Size(106, 28);
            this.btnProgramFlash.TabIndex = 0;
            this.btnProgramFlash.Text = "書込み";
            this.btnProgramFlash.UseVisualStyleBackColor = true;
            this.btnProgramFlash.Click += new EventHandler(this.EvWriterButtons);
            // 
            // gpbxEEPROM
            // 
            this.gpbxEEPROM.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gpbxEEPROM.Controls.Add(this.cmbxEEPROM);
            this.gpbxEEPROM.Controls.Add(this.btnEEPROMHexView);
            this.gpbxEEPROM.Controls.Add(this.btnEEPROMWrite);
            this.gpbxEEPROM.Controls.Add(this.btnEEPROMRead);
            this.gpbxEEPROM.Controls.Add(this.btnEEPROMFileSel);
            this.gpbxEEPROM.Font = new Font("Arial", 9F);
            this.gpbxEEPROM.Location = new Point(1, 129);
            this.gpbxEEPROM.Margin = new Padding(1);
            this.gpbxEEPROM.Name = "gpbxEEPROM";
            this.gpbxEEPROM.Padding = new Padding(1);
            this.gpbxEEPROM.Size = new Size(315, 69);
            this.gpbxEEPROM.TabIndex = 300;
            this.gpbxEEPROM.TabStop = false;
            this.gpbxEEPROM.Text = "EEPROM";
            // 
            // cmbxEEPROM
            // 
            this.cmbxEEPROM.FormattingEnabled = true;
            this.cmbxEEPROM.Location = new Point(3, 14);
            this.cmbxEEPROM.Name = "cmbxEEPROM";
            this.cmbxEEPROM.Size = new Size(254, 23);
            this.cmbxEEPROM.TabIndex = 21;
            this.cmbxEEPROM.TextChanged += new EventHandler(this.EvWarn_TextChanged);
            // 
            // btnEEPROMHexView
            // 
            this.btnEEPROMHexView.FlatStyle = FlatStyle.Flat;
            this.btnEEPROMHexView.Image = (System.Drawing.Image)resources.GetObject("btnEEPROMHexView.Image");
            this.btnEEPROMHexView.ImeMode = ImeMode.NoControl;
            this.btnEEPROMHexView.Location = new Point(262, 39);
            this.btnEEPROMHexView.Margin = new Padding(1);
            this.btnEEPROMHexView.Name = "btnEEPROMHexView";
            this.btnEEPROMHexView.Padding = new Padding(1);
            this.btnEEPROMHexView.Size = new Size(43, 25);
            this.btnEEPROMHexView.TabIndex = 10;
            this.toolTip.SetToolTip(this.btnEEPROMHexView, "HEXファイルを見る");
            this.btnEEPROMHexView.UseVisualStyleBackColor = true;
            this.btnEEPROMHexView.Click += new EventHandler(this.BtnHexView_Click);
            // 
            // btnEEPROMWrite
            // 
            this.btnEEPROMWrite.FlatStyle = FlatStyle.Flat;
            this.btnEEPROMWrite.Font = new Font("Arial", 9F);
            this.btnEEPROMWrite.Location = new Point(89, 39);
            this.btnEEPROMWrite.Margin = new Padding(2, 4, 2, 4);
            this.btnEEPROMWrite.Name = "btnEEPROMWrite";
            this.btnEEPROMWrite.Size = new Size(82, 25);
            this.btnEEPROMWrite.TabIndex = 8;
            this.btnEEPROMWrite.Text = "書込み";
            this.btnEEPROMWrite.UseVisualStyleBackColor = true;
            this.btnEEPROMWrite.Click += new EventHandler(this.EvWriterButtons);
            // 
            // btnEEPROMRead
            // 
            this.btnEEPROMRead.FlatStyle = FlatStyle.Flat;
            this.btnEEPROMRead.Font = new Font("Arial", 9F);
            this.btnEEPROMRead.Location = new Point(185, 39);
            this.btnEEPROMRead.Margin = new Padding(2, 4, 2, 4);
            this.btnEEPROMRead.Name = "btnEEPROMRead";
            this.btnEEPROMRead.Size = new Size(63, 25);
            this.btnEEPROMRead.TabIndex = 9;
            this.btnEEPROMRead.Text = "読出し";
            this.toolTip.SetToolTip(this.btnEEPROMRead, "保存用ファイルを指定します。");
            this.btnEEPROMRead.UseVisualStyleBackColor = true;
            this.btnEEPROMRead.Click += new EventHandler(this.EvFileSel_Click);
            // 
            // btnEEPROMFileSel
            // 
            this.btnEEPROMFileSel.FlatStyle = FlatStyle.Flat;
            this.btnEEPROMFileSel.Location = new Point(262, 12);
            this.btnEEPROMFileSel.Margin = new Padding(2, 4, 2, 4);
            this.btnEEPROMFileSel.Name = "btnEEPROMFileSel";
            this.btnEEPROMFileSel.Size = new Size(26, 22);
            this.btnEEPROMFileSel.TabIndex = 7;
            this.btnEEPROMFileSel.Tag = "";
            this.btnEEPROMFileSel.Text = "...";
            this.toolTip.SetToolTip(this.btnEEPROMFileSel, "EEPROMファイルを選択");
            this.btnEEPROMFileSel.UseVisualStyleBackColor = true;
            this.btnEEPROMFileSel.Click += new EventHandler(this.EvFileSel_Click);
            // 
            // gpbxLockbit
            // 
            this.gpbxLockbit.Controls.Add(this.btnClearLockBit);
            this.gpbxLockbit.Controls.Add(this.ReadLockBitButton);
            this.gpbxLockbit.Controls.Add(this.WriteLockBitButton);
            this.gpbxLockbit.Controls.Add(this.label11);
            this.gpbxLockbit.Controls.Add(this.txLockBit);
            this.gpbxLockbit.Location = new Point(180, 4);
            this.gpbxLockbit.Margin = new Padding(2, 4, 2, 4);
            this.gpbxLockbit.Name = "gpbxLockbit";
            this.gpbxLockbit.Padding = new Padding(2, 4, 2, 4);
            this.gpbxLockbit.Size = new Size(154, 116);
            this.gpbxLockbit.TabIndex = 8;
            this.gpbxLockbit.TabStop = false;
            this.gpbxLockbit.Text = "ロック ビット";
            // 
            // btnClearLockBit
            // 
            this.btnClearLockBit.ImeMode = ImeMode.NoControl;
            this.btnClearLockBit.Location = new Point(85, 83);
            this.btnClearLockBit.Margin = new Padding(2, 4, 2, 4);
            this.btnClearLockBit.Name = "btnClearLockBit";
            this.btnClearLockBit.Size = new Size(55, 25);
            this.btnClearLockBit.TabIndex = 11;
            this.btnClearLockBit.Text = "クリア";
            this.btnClearLockBit.UseVisualStyleBackColor = true;
            this.btnClearLockBit.Click += new EventHandler(this.BtnClearLockBit_Click);
            // 
            // ReadLockBitButton
            // 
            this.ReadLockBitButton.Location = new Point(85, 18);
            this.ReadLockBitButton.Margin = new Padding(1);
            this.ReadLockBitButton.Name = "ReadLockBitButton";
            this.ReadLockBitButton.Size = new Size(55, 25);
            this.ReadLockBitButton.TabIndex = 1;
            this.ReadLockBitButton.Text = "読出し";
            this.ReadLockBitButton.UseVisualStyleBackColor = true;
            this.ReadLockBitButton.Click += new EventHandler(this.BtnReadLock_Click);
            // 
            // WriteLockBitButton
            // 
            this.WriteLockBitButton.Location = new Point(85, 48);
            this.WriteLockBitButton.Margin = new Padding(1);
            this.WriteLockBitButton.Name = "WriteLockBitButton";
            this.WriteLockBitButton.Size = new Size(55, 25);
            this.WriteLockBitButton.TabIndex = 2;
            this.WriteLockBitButton.Text = "書込み";
            this.WriteLockBitButton.UseVisualStyleBackColor = true;
            this.WriteLockBitButton.Click += new EventHandler(this.BtnWriteLockBit_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(45, 29);
            this.label11.Margin = new Padding(1);
            this.label11.Name = "label11";
            this.label11.Size = new Size(15, 16);
            this.label11.TabIndex = 3;
            this.label11.Text = "h";
            // 
            // txLockBit
            // 
            this.txLockBit.Font = new Font("ＭＳ ゴシック", 9.75F);
            this.txLockBit.ImeMode = ImeMode.Disable;
            this.txLockBit.Location = new Point(18, 28);
            this.txLockBit.Margin = new Padding(1);
            this.txLockBit.MaxLength = 2;
            this.txLockBit.Name = "txLockBit";
            this.txLockBit.Size = new Size(23, 20);
            this.txLockBit.TabIndex = 0;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ProgressBar.ForeColor = Color.Green;
            this.ProgressBar.Location = new Point(2, 435);
            this.ProgressBar.Margin = new Padding(1);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new Size(425, 15);
            this.ProgressBar.TabIndex = 9;
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.FileName = "openFileDialog1";
            // 
            // gpbxOpt
            // 
            this.gpbxOpt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gpbxOpt.AutoSize = true;
            this.gpbxOpt.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gpbxOpt.Controls.Add(this.cmbxCmdLineOption);
            this.gpbxOpt.Font = new Font("Arial", 9F);
            this.gpbxOpt.Location = new Point(218, 2);
            this.gpbxOpt.Margin = new Padding(1);
            this.gpbxOpt.Name = "gpbxOpt";
            this.gpbxOpt.Padding = new Padding(1);
            this.gpbxOpt.Size = new Size(201, 61);
            this.gpbxOpt.TabIndex = 5;
            this.gpbxOpt.TabStop = false;
            this.gpbxOpt.Text = "コマンドラインオプション";
            // 
            // cmbxCmdLineOption
            // 
            this.cmbxCmdLineOption.FormattingEnabled = true;
            this.cmbxCmdLineOption.Location = new Point(19, 20);
            this.cmbxCmdLineOption.Name = "cmbxCmdLineOption";
            this.cmbxCmdLineOption.Size = new Size(167, 23);
            this.cmbxCmdLineOption.TabIndex = 20;
            this.cmbxCmdLineOption.TextChanged += new EventHandler(this.TxCmdLineOption_TextChanged);
            // 
            // ppMenuCmdOpt
            // 
            this.ppMenuCmdOpt.Items.AddRange(new ToolStripItem[] { this.mnResetThisOpt });
            this.ppMenuCmdOpt.Name = "ppMenuCmdOpt";
            this.ppMenuCmdOpt.Size = new Size(163, 26);
            this.ppMenuCmdOpt.Opening += new System.ComponentModel.CancelEventHandler(this.ppMenuCmdOpt_Opening);
            // 
            // mnResetThisOpt
            // 
            this.mnResetThisOpt.Name = "mnResetThisOpt";
            this.mnResetThisOpt.Size = new Size(162, 22);
            this.mnResetThisOpt.Text = "Reset this option";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 700;
            this.toolTip.BackColor = Color.Navy;
            this.toolTip.ForeColor = Color.White;
            this.toolTip.IsBalloon = true;
            this.toolTip.ShowAlways = true;
            // 
            // btnLogWin
            // 
            this.btnLogWin.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnLogWin.FlatAppearance.BorderColor = Color.Silver;
            this.btnLogWin.FlatStyle = FlatStyle.Flat;
            this.btnLogWin.ImageIndex = 13;
            this.btnLogWin.ImageList = this.imageList1;
            this.btnLogWin.ImeMode = ImeMode.NoControl;
            this.btnLogWin.Location = new Point(2, 56);
            this.btnLogWin.Margin = new Padding(1);
            this.btnLogWin.Name = "btnLogWin";
            this.btnLogWin.Size = new Size(32, 25);
            this.btnLogWin.TabIndex = 301;
            this.toolTip.SetToolTip(this.btnLogWin, "出力ウインドウ");
            this.btnLogWin.UseVisualStyleBackColor = true;
            this.btnLogWin.Click += new EventHandler(this.BtnLogWin_Click);
            // 
            // btnTeraTerm
            // 
            this.btnTeraTerm.Anchor = AnchorStyles.None;
            this.btnTeraTerm.BackColor = Color.FromArgb(244, 231, 168);
            this.btnTeraTerm.Font = new Font("Arial", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTeraTerm.ForeColor = SystemColors.HotTrack;
            this.btnTeraTerm.Location = new Point(363, 49);
            this.btnTeraTerm.Name = "btnTeraTerm";
            this.btnTeraTerm.Size = new Size(30, 30);
            this.btnTeraTerm.TabIndex = 302;
            this.btnTeraTerm.Text = "T";
            this.toolTip.SetToolTip(this.btnTeraTerm, "このボタンを押す前に設定メニューでttermpro.exe(TeraTerm)を指定してください。\r\nこの機能はCOMポート専用です。\r\n");
            this.btnTeraTerm.UseVisualStyleBackColor = false;
            this.btnTeraTerm.Click += new EventHandler(this.btnTeraTerm_Click);
            // 
            // btnSmaller
            // 
            this.btnSmaller.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSmaller.FlatAppearance.BorderColor = Color.Silver;
            this.btnSmaller.FlatStyle = FlatStyle.Flat;
            this.btnSmaller.ImageIndex = 9;
            this.btnSmaller.ImageList = this.imageList1;
            this.btnSmaller.ImeMode = ImeMode.NoControl;
            this.btnSmaller.Location = new Point(2, 2);
            this.btnSmaller.Margin = new Padding(1);
            this.btnSmaller.Name = "btnSmaller";
            this.btnSmaller.Size = new Size(32, 25);
            this.btnSmaller.TabIndex = 21;
            this.btnSmaller.UseVisualStyleBackColor = true;
            this.btnSmaller.Click += new EventHandler(this.BtnSmall_Click);
            // 
            // btnLarger
            // 
            this.btnLarger.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnLarger.FlatAppearance.BorderColor = Color.Silver;
            this.btnLarger.FlatStyle = FlatStyle.Flat;
            this.btnLarger.ImageIndex = 8;
            this.btnLarger.ImageList = this.imageList1;
            this.btnLarger.ImeMode = ImeMode.NoControl;
            this.btnLarger.Location = new Point(2, 29);
            this.btnLarger.Margin = new Padding(1);
            this.btnLarger.Name = "btnLarger";
            this.btnLarger.Size = new Size(32, 25);
            this.btnLarger.TabIndex = 22;
            this.btnLarger.UseVisualStyleBackColor = true;
            this.btnLarger.Click += new EventHandler(this.BtnSmall_Click);
            // 
            // cbArduinoMode
            // 
            this.cbArduinoMode.AutoSize = true;
            this.cbArduinoMode.Location = new Point(13, 21);
            this.cbArduinoMode.Margin = new Padding(1);
            this.cbArduinoMode.Name = "cbArduinoMode";
            this.cbArduinoMode.Padding = new Padding(1);
            this.cbArduinoMode.Size = new Size(17, 16);
            this.cbArduinoMode.TabIndex = 11;
            this.cbArduinoMode.UseVisualStyleBackColor = true;
            this.cbArduinoMode.CheckStateChanged += new EventHandler(this.CbArduinoMode_CheckStateChanged);
            // 
            // gpbxArduinoMode
            // 
            this.gpbxArduinoMode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gpbxArduinoMode.AutoSize = true;
            this.gpbxArduinoMode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gpbxArduinoMode.Controls.Add(this.cmbxArduinoBrd);
            this.gpbxArduinoMode.Controls.Add(this.cbArduinoMode);
            this.gpbxArduinoMode.Font = new Font("Arial", 10.2F, FontStyle.Bold);
            this.gpbxArduinoMode.ForeColor = SystemColors.ControlText;
            this.gpbxArduinoMode.Location = new Point(2, 2);
            this.gpbxArduinoMode.Margin = new Padding(1);
            this.gpbxArduinoMode.Name = "gpbxArduinoMode";
            this.gpbxArduinoMode.Padding = new Padding(1);
            this.gpbxArduinoMode.Size = new Size(421, 62);
            this.gpbxArduinoMode.TabIndex = 0;
            this.gpbxArduinoMode.TabStop = false;
            this.gpbxArduinoMode.Text = "Arduino 簡単 HEX 書込みモード";
            this.gpbxArduinoMode.MouseCaptureChanged += new EventHandler(this.OnTooltipfix);
            this.gpbxArduinoMode.MouseHover += new EventHandler(this.OnTooltipfix);
            // 
            // cmbxArduinoBrd
            // 
            this.cmbxArduinoBrd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbxArduinoBrd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbxArduinoBrd.DropDownWidth = 355;
            this.cmbxArduinoBrd.ForeColor = SystemColors.WindowText;
            this.cmbxArduinoBrd.FormattingEnabled = true;
            this.cmbxArduinoBrd.Location = new Point(36, 20);
            this.cmbxArduinoBrd.Margin = new Padding(1);
            this.cmbxArduinoBrd.Name = "cmbxArduinoBrd";
            this.cmbxArduinoBrd.Size = new Size(354, 24);
            this.cmbxArduinoBrd.TabIndex = 12;
            this.cmbxArduinoBrd.SelectedIndexChanged += new EventHandler(this.CmbxArduinoBrd_TextChanged);
            // 
            // ppMenuMain
            // 
            this.ppMenuMain.Items.AddRange(new ToolStripItem[] { this.ppItemTooltipEnable, this.toolStripSeparator1, this.toolStripMenuItem1 });
            this.ppMenuMain.Name = "ppMenu";
            this.ppMenuMain.Size = new Size(180, 54);
            // 
            // ppItemTooltipEnable
            // 
            this.ppItemTooltipEnable.Checked = true;
            this.ppItemTooltipEnable.CheckOnClick = true;
            this.ppItemTooltipEnable.CheckState = CheckState.Checked;
            this.ppItemTooltipEnable.Name = "ppItemTooltipEnable";
            this.ppItemTooltipEnable.Size = new Size(179, 22);
            this.ppItemTooltipEnable.Text = "Tooltip Help On/Off";
            this.ppItemTooltipEnable.CheckedChanged += new EventHandler(this.PpItemTooltipEnable_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(176, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(179, 22);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new ToolStripItem[] { this.cmbxPort, this.mnTool, this.mnOption, this.mnSizeRoot, this.mnHelp });
            this.mainMenu.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.mainMenu.Location = new Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new Size(503, 26);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "menuStrip1";
            this.mainMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.mainMenu_ItemClicked);
            // 
            // cmbxPort
            // 
            this.cmbxPort.AutoToolTip = true;
            this.cmbxPort.Font = new Font("Verdana", 9F, FontStyle.Bold);
            this.cmbxPort.ForeColor = Color.DarkRed;
            this.cmbxPort.Name = "cmbxPort";
            this.cmbxPort.Size = new Size(108, 22);
            this.cmbxPort.Text = "Port";
            this.cmbxPort.ToolTipText = "Port(COM/USB/etc)";
            this.cmbxPort.DropDown += new EventHandler(this.CmbxPort_DropDown);
            // 
            // mnTool
            // 
            this.mnTool.DropDownItems.AddRange(new ToolStripItem[] { this.logWindowToolStripMenuItem, this.toolStripMenuItem4, this.mnChipErase, this.mnFlashWrite, this.toolStripMenuItem5, this.mnTerminal });
            this.mnTool.Name = "mnTool";
            this.mnTool.Size = new Size(60, 22);
            this.mnTool.Text = "(&T)ツール";
            // 
            // logWindowToolStripMenuItem
            // 
            this.logWindowToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("logWindowToolStripMenuItem.Image");
            this.logWindowToolStripMenuItem.Name = "logWindowToolStripMenuItem";
            this.logWindowToolStripMenuItem.Size = new Size(222, 22);
            this.logWindowToolStripMenuItem.Text = "&O) 出力ウインドウ";
            this.logWindowToolStripMenuItem.Click += new EventHandler(this.MnLogWin_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(219, 6);
            // 
            // mnChipErase
            // 
            this.mnChipErase.Name = "mnChipErase";
            this.mnChipErase.Size = new Size(222, 22);
            this.mnChipErase.Text = "&C) チップ消去";
            this.mnChipErase.Click += new EventHandler(this.EvChipErase_Click);
            // 
            // mnFlashWrite
            // 
            this.mnFlashWrite.Name = "mnFlashWrite";
            this.mnFlashWrite.Size = new Size(222, 22);
            this.mnFlashWrite.Text = "&E） フラッシュ書込み(消去なし)";
            this.mnFlashWrite.Click += new EventHandler(this.EvWriterButtons);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new Size(219, 6);
            // 
            // mnTerminal
            // 
            this.mnTerminal.Image = (System.Drawing.Image)resources.GetObject("mnTerminal.Image");
            this.mnTerminal.Name = "mnTerminal";
            this.mnTerminal.Size = new Size(222, 22);
            this.mnTerminal.Text = "&A) avrdude ターミナル ";
            this.mnTerminal.Click += new EventHandler(this.EvTerminal_Click);
            // 
            // mnOption
            // 
            this.mnOption.DropDownItems.AddRange(new ToolStripItem[] { this.mnArduinoEasyWriteModeOnOff, this.toolStripMenuItem6, this.mnToolTipHelp, this.mnErrorBell, this.mnDispWin, this.toolStripMenuItem2, this.mnSelectAvrdudeExe, this.cmbxAvrdudeExe, this.toolStripMenuItem3, this.mnTeraTermAutoReStart, this.mnSelectTeraTermExe, this.cmbxTeraTermExe, this.toolStripMenuItem7, this.languageToolStripMenuItem });
            this.mnOption.Image = (System.Drawing.Image)resources.GetObject("mnOption.Image");
            this.mnOption.Name = "mnOption";
            this.mnOption.Size = new Size(76, 22);
            this.mnOption.Text = "(&O)設定";
            this.mnOption.TextChanged += new EventHandler(this.EvWarn_TextChanged);
            // 
            // mnArduinoEasyWriteModeOnOff
            // 
            this.mnArduinoEasyWriteModeOnOff.Checked = true;
            this.mnArduinoEasyWriteModeOnOff.CheckOnClick = true;
            this.mnArduinoEasyWriteModeOnOff.CheckState = CheckState.Checked;
            this.mnArduinoEasyWriteModeOnOff.Name = "mnArduinoEasyWriteModeOnOff";
            this.mnArduinoEasyWriteModeOnOff.Size = new Size(272, 22);
            this.mnArduinoEasyWriteModeOnOff.Text = "&A) Arduino easy write mode [On/Off] ";
            this.mnArduinoEasyWriteModeOnOff.Visible = false;
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new Size(269, 6);
            // 
            // mnToolTipHelp
            // 
            this.mnToolTipHelp.Checked = true;
            this.mnToolTipHelp.CheckOnClick = true;
            this.mnToolTipHelp.CheckState = CheckState.Checked;
            this.mnToolTipHelp.Name = "mnToolTipHelp";
            this.mnToolTipHelp.Size = new Size(272, 22);
            this.mnToolTipHelp.Text = "&B) バルーンヘルプ\u3000 [On/Off]";
            this.mnToolTipHelp.Click += new EventHandler(this.EvHideToolTipHelp_Click);
            // 
            // mnErrorBell
            // 
            this.mnErrorBell.Checked = true;
            this.mnErrorBell.CheckOnClick = true;
            this.mnErrorBell.CheckState = CheckState.Checked;
            this.mnErrorBell.Name = "mnErrorBell";
            this.mnErrorBell.Size = new Size(272, 22);
            this.mnErrorBell.Text = "&E) 警告音 [On/Off]";
            this.mnErrorBell.Visible = false;
            this.mnErrorBell.Click += new EventHandler(this.MnErrorBell_Click);
            // 
            // mnDispWin
            // 
            this.mnDispWin.CheckOnClick = true;
            this.mnDispWin.Name = "mnDispWin";
            this.mnDispWin.Size = new Size(272, 22);
            this.mnDispWin.Text = "&D) 表示: MS-DO窓  [On./Off]";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(269, 6);
            // 
            // mnSelectAvrdudeExe
            // 
            this.mnSelectAvrdudeExe.Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.mnSelectAvrdudeExe.Image = (System.Drawing.Image)resources.GetObject("mnSelectAvrdudeExe.Image");
            this.mnSelectAvrdudeExe.Name = "mnSelectAvrdudeExe";
            this.mnSelectAvrdudeExe.Size = new Size(272, 22);
            this.mnSelectAvrdudeExe.Text = "&S) avrdude.exeを選択する";
            this.mnSelectAvrdudeExe.Click += new EventHandler(this.EvFileSel_Click);
            // 
            // cmbxAvrdudeExe
            // 
            this.cmbxAvrdudeExe.Name = "cmbxAvrdudeExe";
            this.cmbxAvrdudeExe.Size = new Size(121, 23);
            this.cmbxAvrdudeExe.TextChanged += new EventHandler(this.EvWarn_TextChanged);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(269, 6);
            // 
            // mnSelectTeraTermExe
            // 
            this.mnSelectTeraTermExe.Image = (System.Drawing.Image)resources.GetObject("mnSelectTeraTermExe.Image");
            this.mnSelectTeraTermExe.Name = "mnSelectTeraTermExe";
            this.mnSelectTeraTermExe.Size = new Size(272, 22);
            this.mnSelectTeraTermExe.Text = "&T) TeraTerm (ttermpro.exe)を選択する";
            this.mnSelectTeraTermExe.Click += new EventHandler(this.EvFileSel_Click);
            // 
            // cmbxTeraTermExe
            // 
            this.cmbxTeraTermExe.Name = "cmbxTeraTermExe";
            this.cmbxTeraTermExe.Size = new Size(121, 23);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new Size(269, 6);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mnEnglish, this.mnJapanese });
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new Size(272, 22);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // mnEnglish
            // 
            this.mnEnglish.CheckOnClick = true;
            this.mnEnglish.Name = "mnEnglish";
            this.mnEnglish.Size = new Size(112, 22);
            this.mnEnglish.Tag = "EN";
            this.mnEnglish.Text = "English";
            this.mnEnglish.Click += new EventHandler(this.MnEnglish_Click);
            // 
            // mnJapanese
            // 
            this.mnJapanese.CheckOnClick = true;
            this.mnJapanese.Name = "mnJapanese";
            this.mnJapanese.Size = new Size(112, 22);
            this.mnJapanese.Tag = "JP";
            this.mnJapanese.Text = "日本語";
            this.mnJapanese.Click += new EventHandler(this.MnEnglish_Click);
            // 
            // mnSizeRoot
            // 
            this.mnSizeRoot.DropDownItems.AddRange(new ToolStripItem[] { this.mnSizeNormal, this.mnSizeSmall, this.mnSizeTiny, this.mnSizeVTL });
            this.mnSizeRoot.Name = "mnSizeRoot";
            this.mnSizeRoot.Size = new Size(61, 22);
            this.mnSizeRoot.Text = "(&S)サイズ";
            // 
            // mnSizeNormal
            // 
            this.mnSizeNormal.Name = "mnSizeNormal";
            this.mnSizeNormal.Size = new Size(218, 22);
            this.mnSizeNormal.Text = "&N) 普通";
            this.mnSizeNormal.Click += new EventHandler(this.EvMenuSize_Click);
            // 
            // mnSizeSmall
            // 
            this.mnSizeSmall.Name = "mnSizeSmall";
            this.mnSizeSmall.Size = new Size(218, 22);
            this.mnSizeSmall.Text = "&S) フラッシュ/EEPROM/ヒューズ";
            this.mnSizeSmall.Click += new EventHandler(this.EvMenuSize_Click);
            // 
            // mnSizeTiny
            // 
            this.mnSizeTiny.AccessibleDescription = "";
            this.mnSizeTiny.Name = "mnSizeTiny";
            this.mnSizeTiny.Size = new Size(218, 22);
            this.mnSizeTiny.Text = "&T) フラッシュ/ヒューズ";
            this.mnSizeTiny.Click += new EventHandler(this.EvMenuSize_Click);
            // 
            // mnSizeVTL
            // 
            this.mnSizeVTL.Name = "mnSizeVTL";
            this.mnSizeVTL.Size = new Size(218, 22);
            this.mnSizeVTL.Tag = "sender.GetType() == typeof( ComboBox )";
            this.mnSizeVTL.Text = "&V) 極小";
            this.mnSizeVTL.Click += new EventHandler(this.EvMenuSize_Click);
            // 
            // mnHelp
            // 
            this.mnHelp.DropDownItems.AddRange(new ToolStripItem[] { this.versionToolStripMenuItem, this.mnGotoGuiDudeWebPage });
            this.mnHelp.Image = (System.Drawing.Image)resources.GetObject("mnHelp.Image");
            this.mnHelp.Name = "mnHelp";
            this.mnHelp.Size = new Size(81, 22);
            this.mnHelp.Text = "(&H)ヘルプ";
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new Size(181, 22);
            this.versionToolStripMenuItem.Text = "&V) バージョン情報";
            this.versionToolStripMenuItem.Click += new EventHandler(this.MnVersion_Click);
            // 
            // mnGotoGuiDudeWebPage
            // 
            this.mnGotoGuiDudeWebPage.Alignment = ToolStripItemAlignment.Right;
            this.mnGotoGuiDudeWebPage.Name = "mnGotoGuiDudeWebPage";
            this.mnGotoGuiDudeWebPage.Size = new Size(181, 22);
            this.mnGotoGuiDudeWebPage.Text = "&g)uidude ウェブ ページ";
            this.mnGotoGuiDudeWebPage.Click += new EventHandler(this.EvGotoGuiDudeWebPage);
            // 
            // tbcMain
            // 
            this.tbcMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbcMain.Controls.Add(this.tabFlashEEPROM);
            this.tbcMain.Controls.Add(this.tabFuse);
            this.tbcMain.Font = new Font("Arial", 9.75F);
            this.tbcMain.Location = new Point(3, 4);
            this.tbcMain.Margin = new Padding(2, 3, 2, 3);
            this.tbcMain.Name = "tbcMain";
            this.tbcMain.SelectedIndex = 0;
            this.tbcMain.Size = new Size(423, 236);
            this.tbcMain.SizeMode = TabSizeMode.FillToRight;
            this.tbcMain.TabIndex = 0;
            // 
            // tabFlashEEPROM
            // 
            this.tabFlashEEPROM.BackColor = Color.Transparent;
            this.tabFlashEEPROM.Controls.Add(this.lyMainTabTop);
            this.tabFlashEEPROM.Location = new Point(4, 25);
            this.tabFlashEEPROM.Margin = new Padding(2, 3, 2, 3);
            this.tabFlashEEPROM.Name = "tabFlashEEPROM";
            this.tabFlashEEPROM.Padding = new Padding(2, 3, 2, 3);
            this.tabFlashEEPROM.Size = new Size(415, 207);
            this.tabFlashEEPROM.TabIndex = 0;
            this.tabFlashEEPROM.Text = "フラッシュ / EEPROM";
            // 
            // lyMainTabTop
            // 
            this.lyMainTabTop.AutoSize = true;
            this.lyMainTabTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.lyMainTabTop.ColumnCount = 3;
            this.lyMainTabTop.ColumnStyles.Add(new ColumnStyle());
            this.lyMainTabTop.ColumnStyles.Add(new ColumnStyle());
            this.lyMainTabTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            this.lyMainTabTop.Controls.Add(this.pnSizeSmall, 1, 0);
            this.lyMainTabTop.Controls.Add(this.gpbxEEPROM, 0, 1);
            this.lyMainTabTop.Controls.Add(this.gpbxFlash, 0, 0);
            this.lyMainTabTop.Controls.Add(this.picboxIc, 1, 1);
            this.lyMainTabTop.Controls.Add(this.btnTeraTerm, 2, 0);
            this.lyMainTabTop.Location = new Point(4, 5);
            this.lyMainTabTop.Margin = new Padding(2, 3, 2, 3);
            this.lyMainTabTop.Name = "lyMainTabTop";
            this.lyMainTabTop.RowCount = 2;
            this.lyMainTabTop.RowStyles.Add(new RowStyle());
            this.lyMainTabTop.RowStyles.Add(new RowStyle());
            this.lyMainTabTop.Size = new Size(396, 199);
            this.lyMainTabTop.TabIndex = 20;
            // 
            // pnSizeSmall
            // 
            this.pnSizeSmall.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnSizeSmall.Controls.Add(this.btnLarger);
            this.pnSizeSmall.Controls.Add(this.btnSmaller);
            this.pnSizeSmall.Controls.Add(this.btnLogWin);
            this.pnSizeSmall.Dock = DockStyle.Fill;
            this.pnSizeSmall.Location = new Point(320, 3);
            this.pnSizeSmall.Name = "pnSizeSmall";
            this.pnSizeSmall.Padding = new Padding(1);
            this.pnSizeSmall.Size = new Size(37, 122);
            this.pnSizeSmall.TabIndex = 22;
            // 
            // picboxIc
            // 
            this.picboxIc.Anchor = AnchorStyles.None;
            this.picboxIc.Image = (System.Drawing.Image)resources.GetObject("picboxIc.Image");
            this.picboxIc.Location = new Point(322, 147);
            this.picboxIc.Name = "picboxIc";
            this.picboxIc.Size = new Size(32, 32);
            this.picboxIc.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picboxIc.TabIndex = 301;
            this.picboxIc.TabStop = false;
            // 
            // tabFuse
            // 
            this.tabFuse.BackColor = Color.Transparent;
            this.tabFuse.Controls.Add(this.pnFuse);
            this.tabFuse.Location = new Point(4, 25);
            this.tabFuse.Margin = new Padding(2, 3, 2, 3);
            this.tabFuse.Name = "tabFuse";
            this.tabFuse.Padding = new Padding(2, 3, 2, 3);
            this.tabFuse.Size = new Size(415, 207);
            this.tabFuse.TabIndex = 1;
            this.tabFuse.Text = "ヒューズ";
            // 
            // pnFuse
            // 
            this.pnFuse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnFuse.Controls.Add(this.gpbxFuse);
            this.pnFuse.Controls.Add(this.gpbxLockbit);
            this.pnFuse.Location = new Point(6, 6);
            this.pnFuse.Name = "pnFuse";
            this.pnFuse.Size = new Size(381, 195);
            this.pnFuse.TabIndex = 9;
            // 
            // lyoMid
            // 
            this.lyoMid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lyoMid.AutoSize = true;
            this.lyoMid.ColumnCount = 1;
            this.lyoMid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.lyoMid.Controls.Add(this.gpbxProg, 0, 1);
            this.lyoMid.Controls.Add(this.gpbxArduinoMode, 0, 0);
            this.lyoMid.Controls.Add(this.lyoLow, 0, 2);
            this.lyoMid.Location = new Point(2, 244);
            this.lyoMid.Margin = new Padding(1);
            this.lyoMid.Name = "lyoMid";
            this.lyoMid.Padding = new Padding(1);
            this.lyoMid.RowCount = 3;
            this.lyoMid.RowStyles.Add(new RowStyle());
            this.lyoMid.RowStyles.Add(new RowStyle());
            this.lyoMid.RowStyles.Add(new RowStyle());
            this.lyoMid.Size = new Size(425, 189);
            this.lyoMid.TabIndex = 20;
            // 
            // lyoLow
            // 
            this.lyoLow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lyoLow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.lyoLow.ColumnCount = 2;
            this.lyoLow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 51.65049F));
            this.lyoLow.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48.34951F));
            this.lyoLow.Controls.Add(this.gpbxOpt, 1, 0);
            this.lyoLow.Controls.Add(this.gpbxDevice, 0, 0);
            this.lyoLow.Location = new Point(2, 121);
            this.lyoLow.Margin = new Padding(1);
            this.lyoLow.Name = "lyoLow";
            this.lyoLow.Padding = new Padding(1);
            this.lyoLow.RowCount = 1;
            this.lyoLow.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.lyoLow.Size = new Size(421, 66);
            this.lyoLow.TabIndex = 16;
            // 
            // lyMain
            // 
            this.lyMain.AutoSize = true;
            this.lyMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.lyMain.ColumnCount = 1;
            this.lyMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.lyMain.Controls.Add(this.lyoMid, 0, 1);
            this.lyMain.Controls.Add(this.ProgressBar, 0, 2);
            this.lyMain.Controls.Add(this.tbcMain, 0, 0);
            this.lyMain.Location = new Point(0, 29);
            this.lyMain.Margin = new Padding(1);
            this.lyMain.Name = "lyMain";
            this.lyMain.Padding = new Padding(1);
            this.lyMain.RowCount = 3;
            this.lyMain.RowStyles.Add(new RowStyle());
            this.lyMain.RowStyles.Add(new RowStyle());
            this.lyMain.RowStyles.Add(new RowStyle());
            this.lyMain.Size = new Size(429, 452);
            this.lyMain.TabIndex = 19;
            // 
            // tmTimeout
            // 
            this.tmTimeout.Interval = 5;
            // 
            // mnTeraTermAutoReStart
            // 
            this.mnTeraTermAutoReStart.Checked = true;
            this.mnTeraTermAutoReStart.CheckOnClick = true;
            this.mnTeraTermAutoReStart.CheckState = CheckState.Checked;
            this.mnTeraTermAutoReStart.Name = "mnTeraTermAutoReStart";
            this.mnTeraTermAutoReStart.Size = new Size(272, 22);
            this.mnTeraTermAutoReStart.Text = "&K) TeraTermの自動起動 [On/Off]";
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(503, 505);
            this.ContextMenuStrip = this.ppMenuMain;
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.lyMain);
            this.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.mainMenu;
            this.Margin = new Padding(2, 4, 2, 4);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.Manual;
            this.Tag = "";
            this.Text = "guidude [Ver.";
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
            this.gpbxProg.ResumeLayout(false);
            this.gpbxFuse.ResumeLayout(false);
            this.gpbxFuse.PerformLayout();
            this.gpbxDevice.ResumeLayout(false);
            this.gpbxFlash.ResumeLayout(false);
            this.lyFlash.ResumeLayout(false);
            this.lyFlash.PerformLayout();
            this.pnFlashBottom.ResumeLayout(false);
            this.pnFlashTop.ResumeLayout(false);
            this.gpbxEEPROM.ResumeLayout(false);
            this.gpbxLockbit.ResumeLayout(false);
            this.gpbxLockbit.PerformLayout();
            this.gpbxOpt.ResumeLayout(false);
            this.ppMenuCmdOpt.ResumeLayout(false);
            this.gpbxArduinoMode.ResumeLayout(false);
            this.gpbxArduinoMode.PerformLayout();
            this.ppMenuMain.ResumeLayout(false);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.tbcMain.ResumeLayout(false);
            this.tabFlashEEPROM.ResumeLayout(false);
            this.tabFlashEEPROM.PerformLayout();
            this.lyMainTabTop.ResumeLayout(false);
            this.pnSizeSmall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picboxIc)).EndInit();
            this.tabFuse.ResumeLayout(false);
            this.pnFuse.ResumeLayout(false);
            this.lyoMid.ResumeLayout(false);
            this.lyoMid.PerformLayout();
            this.lyoLow.ResumeLayout(false);
            this.lyoLow.PerformLayout();
            this.lyMain.ResumeLayout(false);
            this.lyMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Values stored in control Tags to tell shared handlers which control fired. The
        /// read-target values carry bit 16, which SAVE_DIALOG_MASK tests.
        /// </summary>
        private enum Tags {
            FLASH_WRITE_FILE_SEL = 0,
            EEPROM_WRITE_FILE_SEL = 1,
            FLASH_HEX_VIEW = 2,
            EEPROM_HEX_VIEW = 3,
            AVRDUDE_SEL = 4,
            TERATERM_SEL = 5,
            /// <summary>
            /// 16 and 17 both have bit 16 set. FLASH_READ_FILE_SEL equals SAVE_DIALOG_MASK
            /// numerically, so the two names are interchangeable in comparisons.
            /// </summary>
            FLASH_READ_FILE_SEL = 16,
            EEPROM_READ_FILE_SEL = 17,
            SAVE_DIALOG_MASK = 16,
            /// <summary>
            /// The language values, 128 and 129, stay clear of bit 16 and are compared only in
            /// MnEnglish_Click.
            /// </summary>
            EN = 128,
            JP = 129,
        }
    }
}
