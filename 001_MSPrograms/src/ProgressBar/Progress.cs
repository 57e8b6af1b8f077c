using System;
using System.Windows.Forms;

namespace MS.ProgressBar
{
    /// <summary>
    /// A small window that shows how far a long task has gone, with a button to stop it.
    /// </summary>
    public class Progress
    {
        private readonly FrmProgress _form = new FrmProgress();
        private bool _stopped;

        /// <summary>
        /// Opens the window: the bar runs from minimum to maximum by steps of step.
        /// </summary>
        public Progress(string caption, int maximum, int minimum, int step)
        {
            _form.Text = caption;
            _form.bar.Minimum = minimum;
            _form.bar.Maximum = Math.Max(minimum, maximum);
            _form.bar.Step = step;
            _form.btnStop.Click += (sender, e) => _stopped = true;
            _form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the next part of the task and moves the bar on by count steps; false once the user
        /// has asked to stop.
        /// </summary>
        public bool TaskStart(string text, int count)
        {
            _form.lblTask.Text = text;
            for (int i = 0; i < count; i++)
            {
                _form.bar.PerformStep();
            }
            Application.DoEvents();
            return !_stopped;
        }

        /// <summary>
        /// The task is over: the window closes.
        /// </summary>
        public void TaskEnd()
        {
            _form.Close();
        }

        public void Finish() => TaskEnd();
    }
}
