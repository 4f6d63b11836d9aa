// Test helpers for the Windows Forms screens under Xvfb: the modal dialogs a handler opens are
// answered and the message boxes' texts recorded, so a test drives the screens' own code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// the screens share static state (zzData, zzGlobal, the open connection): one test at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Ui
    {
        const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // mono's file dialog opens in the folder it was last in (refusing Open if that is gone) and makes the
        // thumbnails of its pictures on a thread that Open waits for under a lock that thread holds while it
        // waits for Open's: the dialogs are kept in a folder that is there and holds no pictures
        static Ui()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "test_file_dialog")).FullName;
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", folder });
        }

        /// <summary>
        /// Runs the action and answers each modal dialog it opens with the next answer: a
        /// DialogResult for a message box (Yes when none is left), a file name for a file
        /// dialog, an Action&lt;Form&gt; for any other modal form. Returns the message texts shown.
        /// </summary>
        public static List<string> Answer(Action action, params object[] answers)
        {
            var shown = new List<string>();
            var queue = new Queue<object>(answers);
            var done = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal || done.Contains(f)) continue;
                    done.Add(f);
                    object owner = f.GetType().GetField("owner", any)?.GetValue(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        shown.Add((string)f.GetType().GetField("msgbox_text", any).GetValue(f));
                        f.DialogResult = queue.Count > 0 && queue.Peek() is DialogResult ? (DialogResult)queue.Dequeue() : DialogResult.Yes;
                    }
                    else if (owner is FileDialog fd)
                    {
                        ((Control)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(fd)).Text = (string)queue.Dequeue();
                        // posted, so that the dialogs it opens in turn are answered too
                        f.BeginInvoke((MethodInvoker)(() => typeof(FileDialog).GetMethod("OnClickOpenSaveButton", any).Invoke(fd, new object[] { null, EventArgs.Empty })));
                    }
                    else
                    {
                        var answer = (Action<Form>)queue.Dequeue();
                        f.BeginInvoke((MethodInvoker)(() => answer(f)));
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return shown;
        }

        /// <summary>Processes window messages (Shown, timers, paints) for the given time.</summary>
        public static void Pump(int ms = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }
    }
}
