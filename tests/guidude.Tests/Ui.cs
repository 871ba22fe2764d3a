using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace guidude.Tests {
    // Test helpers: reach MainForm's controls and answer its dialogs the way a user does.
    static class Ui {
        public static readonly string Root = FindRoot();
        public static readonly string Avrdude = Path.Combine(Root, "stubs", "avrdude", "avrdude.exe");

        static string FindRoot() {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        public static T Get<T>(object owner, string name) {
            for (Type type = owner.GetType(); type != null; type = type.BaseType) {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) {
                    return (T)field.GetValue(owner);
                }
            }
            throw new ArgumentException(name);
        }

        // Fresh settings, then a new main window; with avrdude set, it starts with the lists filled.
        public static MainForm NewForm(string avrdude = null) {
            guidudeConf.Default.Reset();
            guidudeConf.Default.AvrdudeExe = avrdude ?? Avrdude;
            return new MainForm();
        }

        public static string TempDir() {
            string dir = Path.Combine(Path.GetTempPath(), "guidude-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    // Answers the modal dialogs that open while it lives, in order: a message box or form by the
    // text of the button to press, a file dialog by the file name to type. Records what each showed.
    sealed class Dialogs : IDisposable {
        readonly Queue<string> answers;
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Shown = new List<string>();

        public Dialogs(params string[] answers) {
            this.answers = new Queue<string>(answers);
            timer.Tick += Answer;
            timer.Start();
        }

        void Answer(object sender, EventArgs e) {
            foreach (Form form in new List<Form>(FormsOf(Application.OpenForms))) {
                if (!form.Visible || !form.Modal || seen.Contains(form) || answers.Count == 0) {
                    continue;
                }
                seen.Add(form);
                string answer = answers.Dequeue();
                if (form.GetType().Name == "DialogForm") {
                    Shown.Add(form.Text);
                    Find<ComboBox>(form, c => c.Text.Length == 0).Text = answer;
                    Find<Button>(form, b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    continue;
                }
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Shown.Add(text != null ? (string)text.GetValue(form) : AllText(form));
                Find<Button>(form, b => b.Text == answer).PerformClick();
            }
        }

        static IEnumerable<Form> FormsOf(FormCollection forms) {
            foreach (Form form in forms) {
                yield return form;
            }
        }

        static string AllText(Control control) {
            string text = control.Text;
            foreach (Control child in control.Controls) {
                text += "\n" + AllText(child);
            }
            return text;
        }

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
            timer.Dispose();
        }
    }
}
