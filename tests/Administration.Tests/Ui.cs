using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Administration.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Administration.Tests
{
    /// <summary>
    /// Test helpers: find a control by name, pump the message loop, answer the program's popups.
    /// </summary>
    internal static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Pumps messages until the condition holds or the time runs out.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Presses the left mouse button on the control, as a user's click would.
        /// </summary>
        public static void MouseDown(Control control)
        {
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>
        /// Runs the action while a timer hands every form of that type it shows, once, to answer.
        /// </summary>
        public static void Answer<TForm>(Action action, Action<TForm> answer) where TForm : Form
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (TForm form in Application.OpenForms.OfType<TForm>().ToList())
                    {
                        if (!form.Visible || form.Tag != null) continue;
                        form.Tag = "answered";
                        answer(form);
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Runs the action while every FormPopup it shows is answered with the given button;
        /// returns the popups' texts in order.
        /// </summary>
        public static List<string> AnswerPopups(Action action, string button = "Determine")
        {
            List<string> texts = new List<string>();
            Answer<FormPopup>(action, popup =>
            {
                texts.Add(Find<Label>(popup, "text").Text);
                Find<Button>(popup, button).PerformClick();
            });
            return texts;
        }
    }
}
