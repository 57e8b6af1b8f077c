namespace ProXL.Modules.FillEmptyCells
{
    public partial class FrmFillEmptyCells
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
            this.label1 = new System.Windows.Forms.Label();
            this.refEditRange = new ProXL.Controls.RefEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.rbtnFromAbove = new System.Windows.Forms.RadioButton();
            this.rbtnFromLeft = new System.Windows.Forms.RadioButton();
            this.rbtnValue = new System.Windows.Forms.RadioButton();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Диапазон:";
            // 
            // refEditRange
            // 
            this.refEditRange.Location = new System.Drawing.Point(132, 12);
            this.refEditRange.Name = "refEditRange";
            this.refEditRange.Size = new System.Drawing.Size(180, 20);
            this.refEditRange.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Заполнить пустые ячейки:";
            // 
            // rbtnFromAbove
            // 
            this.rbtnFromAbove.AutoSize = true;
            this.rbtnFromAbove.Checked = true;
            this.rbtnFromAbove.Location = new System.Drawing.Point(12, 60);
            this.rbtnFromAbove.Name = "rbtnFromAbove";
            this.rbtnFromAbove.Size = new System.Drawing.Size(200, 17);
            this.rbtnFromAbove.TabIndex = 3;
            this.rbtnFromAbove.Text = "значением ближайшей ячейки выше";
            // 
            // rbtnFromLeft
            // 
            this.rbtnFromLeft.AutoSize = true;
            this.rbtnFromLeft.Location = new System.Drawing.Point(12, 83);
            this.rbtnFromLeft.Name = "rbtnFromLeft";
            this.rbtnFromLeft.Size = new System.Drawing.Size(200, 17);
            this.rbtnFromLeft.TabIndex = 4;
            this.rbtnFromLeft.Text = "значением ближайшей ячейки слева";
            // 
            // rbtnValue
            // 
            this.rbtnValue.AutoSize = true;
            this.rbtnValue.Location = new System.Drawing.Point(12, 106);
            this.rbtnValue.Name = "rbtnValue";
            this.rbtnValue.Size = new System.Drawing.Size(80, 17);
            this.rbtnValue.TabIndex = 5;
            this.rbtnValue.Text = "значением:";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(132, 105);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(180, 20);
            this.txtValue.TabIndex = 6;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(156, 127);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ок";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.Ok);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 127);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // FrmFillEmptyCells
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.refEditRange);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbtnFromAbove);
            this.Controls.Add(this.rbtnFromLeft);
            this.Controls.Add(this.rbtnValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFillEmptyCells";
            this.Text = "Заполнить пустые ячейки";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ProXL.Controls.RefEdit refEditRange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbtnFromAbove;
        private System.Windows.Forms.RadioButton rbtnFromLeft;
        private System.Windows.Forms.RadioButton rbtnValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
