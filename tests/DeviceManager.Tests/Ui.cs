using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DeviceManager.Tests
{
    /// <summary>
    /// Driving the program's windows from a test, on the test's own UI thread.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Pumps the UI thread until the condition holds or ten seconds pass.
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// S2NavWebService keeps its session while the address and login stay; a test that starts a
        /// new stand-in clears it.
        /// </summary>
        public static void ResetSession()
        {
            typeof(S2NavWebService).GetField("_sessionId", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, string.Empty);
            typeof(S2NavWebService).GetField("_loginCookies", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Runs the click while a timer answers the modal window it opens.
        /// </summary>
        public static void Answer<T>(Action<T> answer, Action click) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f != Builder.FormMain);
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
            click();
            timer.Dispose();
        }
    }
}
