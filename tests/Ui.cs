/*
 * Runs the main window as Program does, on a thread of its own with a message loop, in a folder of
 * its own (the program keeps its files under data/ there), and lets a test reach its screens.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using EventBroadcaster;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class Ui : IDisposable
    {
        public FormMain Form;
        public string Folder = Path.Combine(Path.GetTempPath(), "ce-" + Guid.NewGuid().ToString("N"));
        Thread thread;

        /// <summary>
        /// Writes the given files (path relative to the folder, content) before the window opens.
        /// </summary>
        public Ui(params string[] files)
        {
            Directory.CreateDirectory(Path.Combine(Folder, "data"));
            Environment.CurrentDirectory = Folder;
            for (int i = 0; i + 1 < files.Length; i += 2)
            {
                File.WriteAllText(files[i], files[i + 1]);
            }
            ManualResetEvent shown = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                // At the screen's corner: Mono moves each new window of a process further down and right
                Form = new FormMain { StartPosition = FormStartPosition.Manual };
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne(30000);
            Do(() => { });
        }

        public void Do(Action action)
        {
            Form.Invoke(action);
        }

        public T Do<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        /// <summary>
        /// Shows the tab with that text, as a user clicking it.
        /// </summary>
        public void Tab(string text)
        {
            Do(() =>
            {
                foreach (TabPage page in Form.Tabs.TabPages)
                {
                    if (page.Text == text) Form.Tabs.SelectedTab = page;
                }
            });
            Thread.Sleep(500);
        }

        /// <summary>
        /// A control or field of a screen, by its name in the designer code.
        /// </summary>
        public static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        /// <summary>
        /// Clicks a control of a screen, as the mouse does.
        /// </summary>
        public void Click(object screen, string name)
        {
            Control control = Field<Control>(screen, name);
            BeginDo(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty }));
        }

        /// <summary>
        /// Runs the action on the window's thread without waiting, for one that opens a dialog.
        /// </summary>
        public void BeginDo(Action action)
        {
            Form.BeginInvoke(action);
            Thread.Sleep(300);
        }

        /// <summary>
        /// Waits until the condition, read on the window's thread, holds.
        /// </summary>
        public bool Until(Func<bool> condition, double seconds = 30)
        {
            for (int i = 0; i < seconds * 10; i++)
            {
                if (Do(condition)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Answers the file dialog titled so, as a user does: types the path into it and presses Enter.
        /// </summary>
        public void AnswerFileDialog(string title, string path)
        {
            Xdotool("search --sync --limit 1 --name \"^" + title + "\" windowfocus --sync");
            Thread.Sleep(500);
            Xdotool("key --clearmodifiers ctrl+a");
            Xdotool("type --delay 20 \"" + path + "\"");
            Xdotool("key Return");
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Waits for a message box showing the text and answers it with Enter, as a user does;
        /// false when none shows it.
        /// </summary>
        public bool AnswerMessageBox(string text, double seconds = 30)
        {
            Form box = null;
            Until(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"
                && f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Any(x => x.GetValue(f) as string == text))) != null, seconds);
            if (box == null) return false;
            Xdotool("windowfocus --sync " + Do(() => box.Handle.ToInt64()) + " key Return");
            return Until(() => !Application.OpenForms.Cast<Form>().Contains(box));
        }

        public static void Xdotool(string arguments)
        {
            Run("xdotool", arguments);
        }

        public static void Run(string program, string arguments)
        {
            Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false });
            process.WaitForExit(30000);
        }

        public void Dispose()
        {
            try { Do(() => Form.Close()); } catch (Exception) { }
            thread.Join(10000);
        }
    }
}
