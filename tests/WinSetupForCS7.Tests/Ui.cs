using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinSetupForCS7.Tests
{
    /// <summary>
    /// Runs Windows Forms code on an STA thread of its own and answers the dialogs that it opens
    /// the way a user would: a timer hands the newest open form to the next step.
    /// </summary>
    static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the forms did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Calls start; each form it opens goes to the next step, which returns false while the
        /// form is not ready for it. A form that no step answers is closed and fails the call.
        /// </summary>
        public static void Drive(Action start, params Func<Form, bool>[] steps)
        {
            List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
            List<string> unanswered = new List<string>();
            int next = 0, waited = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible && !seen.Contains(form));
                if (top == null)
                    return;
                if (next < steps.Length && steps[next](top))
                {
                    seen.Add(top);
                    next++;
                    waited = 0;
                }
                else if (next == steps.Length || ++waited > 100)
                {
                    seen.Add(top);
                    unanswered.Add(top.GetType().Name);
                    top.Close();
                }
            };
            timer.Start();
            try { start(); }
            finally { timer.Dispose(); }
            Assert.Empty(unanswered);
            Assert.Equal(steps.Length, next);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// A message box's text and the click on its OK button.
        /// </summary>
        public static string AnswerMessageBox(Form box)
        {
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            ((Button)box.AcceptButton).PerformClick();
            return text;
        }

        /// <summary>
        /// A new folder for the setup log (LocalApplicationData) and the netsh stand-in's log.
        /// </summary>
        public static string NewHome()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            Environment.SetEnvironmentVariable("NETSH_LOG", Path.Combine(home, "netsh.log"));
            return home;
        }
    }
}
