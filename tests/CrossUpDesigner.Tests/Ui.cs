using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CrossUpDesigner.Tests {
    /// <summary>
    /// Drives the program as a user does: each test runs on its own UI thread against a shown
    /// Form1, in a fresh working directory with the controller stand-in on PATH, and answers the
    /// modal dialogs the handlers open from timers that run inside those dialogs' loops.
    /// </summary>
    static class Ui {
        public static readonly string Settings = Path.Combine(Application.StartupPath, "crossup.settings");
        static readonly List<Exception> failures = new List<Exception>();
        static int pending;

        static Ui() {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs"))) {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            Environment.SetEnvironmentVariable("PATH", Path.Combine(folder, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public static void Run(Action<Form1> test) {
            failures.Clear();
            pending = 0;
            Thread thread = new Thread(() => {
                string folder = Path.Combine(Path.GetTempPath(), "crossup-test-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                Environment.CurrentDirectory = folder;
                Environment.SetEnvironmentVariable("AVRDUDE_STUB_MEMORY", Path.Combine(folder, "memories"));
                File.Delete(Settings);
                FileDialogFolder(folder);
                try {
                    Form1 form = Show(new Form1());
                    test(form);
                    form.Close();
                    if (pending != 0) {
                        throw new Exception(pending + " expected dialog(s) never showed");
                    }
                } catch (Exception e) {
                    failures.Add(e);
                }
                File.Delete(Settings);
                Directory.Delete(folder, true);
                FileDialogFolder(Path.GetTempPath());
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(1))) {
                throw new TimeoutException("the UI thread hung");
            }
            if (failures.Count != 0) {
                ExceptionDispatchInfo.Capture(failures[0]).Throw();
            }
        }

        /// <summary>
        /// Mono's file dialogs open in the folder they last used and, when it is gone, show an
        /// error over themselves; so the tests point them at a folder that is there.
        /// </summary>
        static void FileDialogFolder(string folder) {
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", folder });
        }

        public static Form1 Show(Form1 form) {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs answer once a dialog with this caption shows. A failure inside it is kept and the
        /// dialog closed, so the handler that opened it returns.
        /// </summary>
        public static void Answer(string caption, Action<Form> answer) {
            pending++;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) => {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == caption);
                if (dialog == null) {
                    return;
                }
                timer.Stop();
                pending--;
                try {
                    answer(dialog);
                } catch (Exception failure) {
                    failures.Add(failure);
                    dialog.Close();
                }
            };
            timer.Start();
        }

        public static T Get<T>(object owner, string name) {
            for (Type type = owner.GetType(); type != null; type = type.BaseType) {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(Form form, string button) {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Raises a control's event the way a user's input does, through its protected On method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e) {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        public static Action<Form> Press(string buttonText) {
            return box => Find<Button>(box).First(b => b.Text == buttonText).PerformClick();
        }

        /// <summary>
        /// Answers Mono's Save As or Open dialog: types the path and presses its Save or Open button.
        /// </summary>
        public static Action<Form> ChooseFile(string path) {
            return dialog => {
                Find<ComboBox>(dialog).First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                Find<Button>(dialog).First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        static IEnumerable<T> Find<T>(Control parent) where T : Control {
            foreach (Control child in parent.Controls) {
                if (child is T) {
                    yield return (T)child;
                }
                foreach (T found in Find<T>(child)) {
                    yield return found;
                }
            }
        }
    }
}
