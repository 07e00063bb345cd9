using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Final_DMM.Tests
{
    /// <summary>
    /// Runs the forms as the program does: on one UI thread that pumps its messages, opened from
    /// MDIParent1's menu. Modal dialogs (message boxes, file and folder dialogs) are answered by
    /// a timer on that thread with the answers a test queued.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
        public static readonly List<string> Seen = new List<string>();

        static Ui()
        {
            Thread t = new Thread(() =>
            {
                System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 150 };
                answerer.Tick += (s, e) => Answer();
                answerer.Start();
                foreach (Action a in work.GetConsumingEnumerable())
                    a();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>Runs a test body on the UI thread and rethrows what it throws.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                            try { f.Dispose(); } catch (Exception) { }
                        lock (answers) answers.Clear();
                        done.Set();
                    }
                });
                if (!done.Wait(TimeSpan.FromMinutes(4)))
                    throw new TimeoutException("the UI thread did not finish the test");
            }
            if (error != null)
                throw new Exception(error.GetType().Name + ": " + error.Message, error);
        }

        public static void Pump(int ms)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (w.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void WaitUntil(Func<bool> condition, int ms = 10000)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!condition())
            {
                if (w.ElapsedMilliseconds > ms)
                    throw new TimeoutException("condition not met in " + ms + " ms");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Starts the program's main window and waits for its meter scan.</summary>
        public static MDIParent1 Start()
        {
            MDIParent1 main = new MDIParent1();
            main.Show();
            Pump(200);
            return main;
        }

        /// <summary>Clicks a menu item of a form's menu strip by its text path, e.g. "Meters", "NoGo Settings".</summary>
        public static void ClickMenu(Form form, params string[] path)
        {
            ToolStripItemCollection items = form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
            Pump(100);
        }

        /// <summary>The newest open form of type T.</summary>
        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Set(object owner, string name, object value)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) { f.SetValue(owner, value); return; }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a handler or method of a form by name, as its control would.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo m = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(owner, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>Queues an answer for the next modal dialog: it gets the dialog's form and returns true when it has answered it.</summary>
        public static void OnDialog(Func<Form, bool> answer)
        {
            lock (answers) answers.Enqueue(answer);
        }

        /// <summary>Answers the next message box with the given button.</summary>
        public static void AnswerMessage(DialogResult result)
        {
            OnDialog(f =>
            {
                if (f.GetType().Name != "MessageBoxForm")
                    return false;
                Seen.Add(Get<string>(f, "msgbox_text"));
                f.DialogResult = result;
                return true;
            });
        }

        /// <summary>Answers the next common dialog (file, folder, colour, print) of type T: answer fills it in; null cancels it.</summary>
        public static void AnswerCommon<T>(Action<T> answer) where T : CommonDialog
        {
            OnDialog(f =>
            {
                T dialog = f.GetType().Name == "DialogForm" ? Get<CommonDialog>(f, "owner") as T : null;
                if (dialog == null)
                    return false;
                if (answer == null)
                    f.DialogResult = DialogResult.Cancel;
                else if (dialog is FileDialog)
                {
                    answer(dialog);
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = ((FileDialog)(object)dialog).FileName;
                    Get<Button>(dialog, "openSaveButton").PerformClick();
                }
                else
                {
                    answer(dialog);
                    f.DialogResult = DialogResult.OK;
                }
                return true;
            });
        }

        /// <summary>Answers the next file dialog with a path, or cancels it with null.</summary>
        public static void AnswerFile(string path)
        {
            AnswerCommon<FileDialog>(path == null ? (Action<FileDialog>)null : d => d.FileName = path);
        }

        /// <summary>Answers the next folder dialog with a folder, or cancels it with null.</summary>
        public static void AnswerFolder(string folder)
        {
            AnswerCommon<FolderBrowserDialog>(folder == null ? (Action<FolderBrowserDialog>)null : d => d.SelectedPath = folder);
        }

        private static void Answer()
        {
            Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (modal == null)
                return;
            lock (answers)
            {
                if (answers.Count > 0 && answers.Peek()(modal))
                    answers.Dequeue();
            }
        }
    }

    /// <summary>The stand-in meters on /dev/ttyUSB0.. (stubs/meters.sh).</summary>
    public static class Meters
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        private static string running = null;

        /// <summary>Starts n meters; METERn lines as in stubs/meters.sh. Kept running while the next test asks the same.</summary>
        public static void Start(int n, params string[] specs)
        {
            string key = n + "|" + string.Join("|", specs);
            if (running == key)
                return;
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "meters.sh") + "\" start " + n);
            psi.UseShellExecute = false;
            for (int i = 0; i < specs.Length; i++)
                psi.EnvironmentVariables["METER" + (i + 1)] = specs[i];
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            running = key;
        }
    }
}
