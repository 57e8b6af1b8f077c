namespace MS.ProgressBar
{
    partial class FrmProgress
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTask = new System.Windows.Forms.Label();
            this.bar = new System.Windows.Forms.ProgressBar();
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTask
            // 
            this.lblTask.AutoEllipsis = true;
            this.lblTask.Location = new System.Drawing.Point(12, 9);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new System.Drawing.Size(360, 18);
            // 
            // bar
            // 
            this.bar.Location = new System.Drawing.Point(12, 30);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(360, 20);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(282, 60);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(90, 25);
            this.btnStop.Text = "Остановить";
            // 
            // FrmProgress
            // 
            this.ClientSize = new System.Drawing.Size(384, 97);
            this.ControlBox = false;
            this.Controls.Add(this.lblTask);
            this.Controls.Add(this.bar);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label lblTask;
        internal System.Windows.Forms.ProgressBar bar;
        internal System.Windows.Forms.Button btnStop;
    }
}
