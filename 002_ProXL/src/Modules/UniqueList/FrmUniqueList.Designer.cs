namespace ProXL.Modules.UniqueList
{
    public partial class FrmUniqueList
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
            this.rbtnToCell = new System.Windows.Forms.RadioButton();
            this.refEditTarget = new ProXL.Controls.RefEdit();
            this.rbtnNewSheet = new System.Windows.Forms.RadioButton();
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
            // rbtnToCell
            // 
            this.rbtnToCell.AutoSize = true;
            this.rbtnToCell.Checked = true;
            this.rbtnToCell.Location = new System.Drawing.Point(12, 41);
            this.rbtnToCell.Name = "rbtnToCell";
            this.rbtnToCell.Size = new System.Drawing.Size(110, 17);
            this.rbtnToCell.TabIndex = 2;
            this.rbtnToCell.Text = "Вывести с ячейки:";
            // 
            // refEditTarget
            // 
            this.refEditTarget.Location = new System.Drawing.Point(132, 40);
            this.refEditTarget.Name = "refEditTarget";
            this.refEditTarget.Size = new System.Drawing.Size(180, 20);
            this.refEditTarget.TabIndex = 3;
            // 
            // rbtnNewSheet
            // 
            this.rbtnNewSheet.AutoSize = true;
            this.rbtnNewSheet.Location = new System.Drawing.Point(12, 66);
            this.rbtnNewSheet.Name = "rbtnNewSheet";
            this.rbtnNewSheet.Size = new System.Drawing.Size(150, 17);
            this.rbtnNewSheet.TabIndex = 4;
            this.rbtnNewSheet.Text = "Вывести на новый лист";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(156, 92);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ок";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.Ok);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // FrmUniqueList
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 125);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.refEditRange);
            this.Controls.Add(this.rbtnToCell);
            this.Controls.Add(this.refEditTarget);
            this.Controls.Add(this.rbtnNewSheet);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUniqueList";
            this.Text = "Уникальные значения";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ProXL.Controls.RefEdit refEditRange;
        private System.Windows.Forms.RadioButton rbtnToCell;
        private ProXL.Controls.RefEdit refEditTarget;
        private System.Windows.Forms.RadioButton rbtnNewSheet;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
