namespace ProXL.Modules.SheetsCreate
{
    public partial class FrmSheetsCreate
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtnList = new System.Windows.Forms.RadioButton();
            this.txtNames = new System.Windows.Forms.TextBox();
            this.rbtnRange = new System.Windows.Forms.RadioButton();
            this.refEditRange = new ProXL.Controls.RefEdit();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbtnList
            // 
            this.rbtnList.AutoSize = true;
            this.rbtnList.Checked = true;
            this.rbtnList.Location = new System.Drawing.Point(12, 12);
            this.rbtnList.Name = "rbtnList";
            this.rbtnList.Size = new System.Drawing.Size(222, 17);
            this.rbtnList.TabIndex = 0;
            this.rbtnList.TabStop = true;
            this.rbtnList.Text = "Имена из списка (одно имя в строке):";
            this.rbtnList.CheckedChanged += new System.EventHandler(this.Source_CheckedChanged);
            // 
            // txtNames
            // 
            this.txtNames.AcceptsReturn = true;
            this.txtNames.Location = new System.Drawing.Point(12, 35);
            this.txtNames.Multiline = true;
            this.txtNames.Name = "txtNames";
            this.txtNames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNames.Size = new System.Drawing.Size(300, 150);
            this.txtNames.TabIndex = 1;
            // 
            // rbtnRange
            // 
            this.rbtnRange.AutoSize = true;
            this.rbtnRange.Location = new System.Drawing.Point(12, 195);
            this.rbtnRange.Name = "rbtnRange";
            this.rbtnRange.Size = new System.Drawing.Size(190, 17);
            this.rbtnRange.TabIndex = 2;
            this.rbtnRange.Text = "Имена из ячеек диапазона:";
            this.rbtnRange.CheckedChanged += new System.EventHandler(this.Source_CheckedChanged);
            // 
            // refEditRange
            // 
            this.refEditRange.Enabled = false;
            this.refEditRange.Location = new System.Drawing.Point(12, 218);
            this.refEditRange.Name = "refEditRange";
            this.refEditRange.Size = new System.Drawing.Size(300, 20);
            this.refEditRange.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(156, 250);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ок";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.Ok_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // FrmSheetsCreate
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 285);
            this.Controls.Add(this.rbtnList);
            this.Controls.Add(this.txtNames);
            this.Controls.Add(this.rbtnRange);
            this.Controls.Add(this.refEditRange);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSheetsCreate";
            this.Text = "Создать листы";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnList;
        private System.Windows.Forms.TextBox txtNames;
        private System.Windows.Forms.RadioButton rbtnRange;
        private ProXL.Controls.RefEdit refEditRange;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
