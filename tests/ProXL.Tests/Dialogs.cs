using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace ProXL.Tests
{
    /// <summary>
    /// Answers the message boxes (and Excel's input boxes, Mono's file dialog) an action shows, as a
    /// user would, and keeps the messages' texts; runs the continuations of async handlers on this
    /// thread until the condition holds.
    /// </summary>
    internal static class Dialogs
    {
        internal static List<string> Answer(Action action, DialogResult answer = DialogResult.OK, Func<List<string>, bool> until = null, string input = null)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = answer;
                }
                // Excel's InputBox: the address typed, then OK.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "InputBoxForm").ToList())
                {
                    box.Controls.Find("txtValue", false)[0].Text = input;
                    box.DialogResult = DialogResult.OK;
                }
                // Mono's file dialog: the file's path typed as its name, then Open.
                foreach (var controls in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").Select(f => All(f).ToList()).Where(c => c.Any(b => b is Button && b.Text == "Open")).ToList())
                {
                    controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = input;
                    controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
            };
            var context = SynchronizationContext.Current;
            var pump = new Pump();
            SynchronizationContext.SetSynchronizationContext(pump);
            // A form made by the action would put WinForms' own context back in the pump's place.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            timer.Start();
            try
            {
                action();
                var end = DateTime.Now.AddSeconds(10);
                while (until != null && !until(texts) && DateTime.Now < end)
                {
                    Application.DoEvents();
                    while (pump.Queue.TryTake(out var post))
                    {
                        post.Callback(post.State);
                    }
                    Thread.Sleep(10);
                }
            }
            finally
            {
                timer.Stop();
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(context);
            }
            return texts;
        }

        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Keeps what async code posts back to this thread (WinForms' own context posts through one
        /// control for all threads under Mono).
        /// </summary>
        private sealed class Pump : SynchronizationContext
        {
            internal readonly BlockingCollection<(SendOrPostCallback Callback, object State)> Queue = new BlockingCollection<(SendOrPostCallback, object)>();

            public override void Post(SendOrPostCallback d, object state) => Queue.Add((d, state));
        }
    }
}
