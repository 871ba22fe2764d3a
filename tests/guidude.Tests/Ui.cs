using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace guidude.Tests {
    // Test helpers: reach MainForm's controls and answer its dialogs the way a user does.
    static class Ui {
        /// <summary>
        /// Root is the nearest folder at or above the test binaries that holds a "stubs" folder;
        /// Avrdude is a stub kept there, not the real tool.
        /// </summary>
        public static readonly string Root = FindRoot();
        public static readonly string Avrdude = Path.Combine(Root, "stubs", "avrdude", "avrdude.exe");

        static string FindRoot() {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) {
                // BaseDirectory ends with a '/', so it is trimmed first or GetDirectoryName would
                // only drop the slash and not go up a level. If no folder up to the root has
                // "stubs", GetDirectoryName yields null and the loop throws.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        /// <summary>
        /// Type.GetField does not return a base class's private fields, so each type up the chain
        /// is searched. An unknown name throws ArgumentException and a wrong T throws
        /// InvalidCastException.
        /// </summary>
        public static T Get<T>(object owner, string name) {
            for (Type type = owner.GetType(); type != null; type = type.BaseType) {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) {
                    return (T)field.GetValue(owner);
                }
            }
            throw new ArgumentException(name);
        }

        // Settings as at the first start, none saved yet, but for where avrdude is.
        public static void FirstStart(string avrdude = null) {
            // User-scoped settings are kept under LocalApplicationData, per company and app;
            // removing the test host's folders leaves nothing saved for Reload to find.
            string store = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            foreach (string company in Directory.Exists(store) ? Directory.GetDirectories(store) : new string[0]) {
                foreach (string dir in Directory.GetDirectories(company, "guidude.Tests*")) {
                    Directory.Delete(dir, true);
                }
            }
            guidudeConf.Default.Reset();
            // Null means the stub avrdude.
            guidudeConf.Default.AvrdudeExe = avrdude ?? Avrdude;
        }

        // A first start: the main window shown; with avrdude set, its lists are filled.
        public static MainForm NewForm(string avrdude = null) {
            FirstStart(avrdude);
            return Shown(new MainForm());
        }

        // Closes the window, which saves the settings, and starts again from what was saved.
        public static MainForm Restart(MainForm form) {
            form.Close();
            // Reload rereads the stored values, so the new form sees only what Close saved, not
            // values still held in memory.
            guidudeConf.Default.Reload();
            return Shown(new MainForm());
        }

        static MainForm Shown(MainForm form) {
            form.Show();
            return form;
        }

        // A program that writes its arguments, one a line, to <its path>.args: it stands in for
        // cmd.exe or Tera Term where a test checks what guidude starts.
        public static string Recorder(string name) {
            string path = Path.Combine(TempDir(), name);
            // The script writes a .part file and renames it, so Arguments never reads a
            // half-written list.
            File.WriteAllText(path, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args.part\"\nmv \"$0.args.part\" \"$0.args\"\n");
            // Waits for chmod so the script can run as soon as its path is returned.
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        public static string[] Arguments(string recorder) {
            // Polls up to 100 times 100 ms, about 10 s; if the file never appears, ReadAllLines
            // throws FileNotFoundException.
            for (int i = 0; i < 100 && !File.Exists(recorder + ".args"); i++) {
                Thread.Sleep(100);
            }
            return File.ReadAllLines(recorder + ".args");
        }

        // Each test's files go in a folder of their own under one folder, emptied when a run starts.
        // Mono's file dialogs remember the last folder and warn when it is gone: they forget it too.
        static readonly string TempRoot = Emptied(Path.Combine(Path.GetTempPath(), "guidude-tests"));

        static string Emptied(string dir) {
            if (Directory.Exists(dir)) {
                Directory.Delete(dir, true);
            }
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
            return dir;
        }

        public static string TempDir() {
            // "N" gives 32 hex digits with no dashes: a fresh folder on every call.
            return Directory.CreateDirectory(Path.Combine(TempRoot, Guid.NewGuid().ToString("N"))).FullName;
        }
    }

    // Answers the modal dialogs that open while it lives, in order: a file dialog by the path to
    // type, any other by the text of the button to press. Records what each showed.
    sealed class Dialogs : IDisposable {
        readonly Queue<string> answers;
        readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread and keeps ticking inside a modal dialog's
        /// message loop, so it answers while ShowDialog blocks the test.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Shown = new List<string>();

        public Dialogs(params string[] answers) {
            this.answers = new Queue<string>(answers);
            timer.Tick += Answer;
            timer.Start();
        }

        void Answer(object sender, EventArgs e) {
            // Copied first: a click closes a form and changes OpenForms mid-loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
                // Non-modal windows, dialogs already answered and any dialog past the last answer
                // are left alone.
                if (!form.Visible || !form.Modal || seen.Contains(form) || answers.Count == 0) {
                    continue;
                }
                seen.Add(form);
                form.VisibleChanged += Hidden;
                string answer = answers.Dequeue();
                // A message box with this field records just its message; any other dialog records
                // the text of every control.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Shown.Add(text != null ? (string)text.GetValue(form) : AllText(form));
                // An answer starting with "/" is a path: it goes in the first empty combo box,
                // then Save is pressed if there is one, else Open.
                if (answer.StartsWith("/")) {
                    Find<ComboBox>(form, c => c.Text.Length == 0).Text = answer;
                    answer = Find<Button>(form, b => b.Text == "Save") != null ? "Save" : "Open";
                }
                // With no button of that text Find returns null and the tick throws.
                Find<Button>(form, b => b.Text == answer).PerformClick();
            }
        }

        // A file dialog's form is shown again for its next use: answer it again then.
        void Hidden(object sender, EventArgs e) {
            Form form = (Form)sender;
            if (!form.Visible) {
                form.VisibleChanged -= Hidden;
                seen.Remove(form);
            }
        }

        static string AllText(Control control) {
            string text = control.Text;
            foreach (Control child in control.Controls) {
                text += "\n" + AllText(child);
            }
            return text;
        }

        /// <summary>
        /// Depth first: the first match in control order wins, and null means none.
        /// </summary>
        static T Find<T>(Control parent, Predicate<T> match) where T : Control {
            foreach (Control child in parent.Controls) {
                if (child is T && match((T)child)) {
                    return (T)child;
                }
                T found = Find(child, match);
                if (found != null) {
                    return found;
                }
            }
            return null;
        }

        public void Dispose() {
            // Stops answering; dialogs still open stay open.
            timer.Dispose();
        }
    }
}
