namespace ProXL.Modules.TableTrasform
{
    public partial class FrmTrasformTable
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
            this.refEditTarget = new ProXL.Controls.RefEdit();
            this.grpRead = new System.Windows.Forms.GroupBox();
            this.rbtnReadByRows = new System.Windows.Forms.RadioButton();
            this.rbtnReadByColumns = new System.Windows.Forms.RadioButton();
            this.grpPrint = new System.Windows.Forms.GroupBox();
            this.rbtnPrintByColumns = new System.Windows.Forms.RadioButton();
            this.rbtnPrintByRows = new System.Windows.Forms.RadioButton();
            this.chkTypeOfOutput = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpRead.SuspendLayout();
            this.grpPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Диапазон таблицы:";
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
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Вывести с ячейки:";
            // 
            // refEditTarget
            // 
            this.refEditTarget.Location = new System.Drawing.Point(132, 38);
            this.refEditTarget.Name = "refEditTarget";
            this.refEditTarget.Size = new System.Drawing.Size(180, 20);
            this.refEditTarget.TabIndex = 3;
            // 
            // grpRead
            // 
            this.grpRead.Controls.Add(this.rbtnReadByRows);
            this.grpRead.Controls.Add(this.rbtnReadByColumns);
            this.grpRead.Location = new System.Drawing.Point(12, 66);
            this.grpRead.Name = "grpRead";
            this.grpRead.Size = new System.Drawing.Size(147, 70);
            this.grpRead.TabIndex = 4;
            this.grpRead.TabStop = false;
            this.grpRead.Text = "Читать таблицу";
            // 
            // rbtnReadByRows
            // 
            this.rbtnReadByRows.AutoSize = true;
            this.rbtnReadByRows.Location = new System.Drawing.Point(10, 20);
            this.rbtnReadByRows.Name = "rbtnReadByRows";
            this.rbtnReadByRows.Size = new System.Drawing.Size(85, 17);
            this.rbtnReadByRows.TabIndex = 0;
            this.rbtnReadByRows.Text = "по строкам";
            // 
            // rbtnReadByColumns
            // 
            this.rbtnReadByColumns.AutoSize = true;
            this.rbtnReadByColumns.Location = new System.Drawing.Point(10, 44);
            this.rbtnReadByColumns.Name = "rbtnReadByColumns";
            this.rbtnReadByColumns.Size = new System.Drawing.Size(90, 17);
            this.rbtnReadByColumns.TabIndex = 1;
            this.rbtnReadByColumns.Text = "по столбцам";
            // 
            // grpPrint
            // 
            this.grpPrint.Controls.Add(this.rbtnPrintByColumns);
            this.grpPrint.Controls.Add(this.rbtnPrintByRows);
            this.grpPrint.Location = new System.Drawing.Point(165, 66);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new System.Drawing.Size(147, 70);
            this.grpPrint.TabIndex = 5;
            this.grpPrint.TabStop = false;
            this.grpPrint.Text = "Выводить список";
            // 
            // rbtnPrintByColumns
            // 
            this.rbtnPrintByColumns.AutoSize = true;
            this.rbtnPrintByColumns.Location = new System.Drawing.Point(10, 20);
            this.rbtnPrintByColumns.Name = "rbtnPrintByColumns";
            this.rbtnPrintByColumns.Size = new System.Drawing.Size(110, 17);
            this.rbtnPrintByColumns.TabIndex = 0;
            this.rbtnPrintByColumns.Text = "вниз по столбцу";
            // 
            // rbtnPrintByRows
            // 
            this.rbtnPrintByRows.AutoSize = true;
            this.rbtnPrintByRows.Location = new System.Drawing.Point(10, 44);
            this.rbtnPrintByRows.Name = "rbtnPrintByRows";
            this.rbtnPrintByRows.Size = new System.Drawing.Size(110, 17);
            this.rbtnPrintByRows.TabIndex = 1;
            this.rbtnPrintByRows.Text = "вправо по строке";
            // 
            // chkTypeOfOutput
            // 
            this.chkTypeOfOutput.AutoSize = true;
            this.chkTypeOfOutput.Location = new System.Drawing.Point(12, 145);
            this.chkTypeOfOutput.Name = "chkTypeOfOutput";
            this.chkTypeOfOutput.Size = new System.Drawing.Size(160, 17);
            this.chkTypeOfOutput.TabIndex = 6;
            this.chkTypeOfOutput.Text = "Сохранить форматирование";
            this.chkTypeOfOutput.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(156, 172);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ок";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.Ok_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // FrmTrasformTable
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 207);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.refEditRange);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.refEditTarget);
            this.Controls.Add(this.grpRead);
            this.Controls.Add(this.grpPrint);
            this.Controls.Add(this.chkTypeOfOutput);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTrasformTable";
            this.Text = "Трансформация таблицы";
            this.grpRead.ResumeLayout(false);
            this.grpRead.PerformLayout();
            this.grpPrint.ResumeLayout(false);
            this.grpPrint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ProXL.Controls.RefEdit refEditRange;
        private System.Windows.Forms.Label label2;
        private ProXL.Controls.RefEdit refEditTarget;
        private System.Windows.Forms.GroupBox grpRead;
        private System.Windows.Forms.RadioButton rbtnReadByRows;
        private System.Windows.Forms.RadioButton rbtnReadByColumns;
        private System.Windows.Forms.GroupBox grpPrint;
        private System.Windows.Forms.RadioButton rbtnPrintByColumns;
        private System.Windows.Forms.RadioButton rbtnPrintByRows;
        private System.Windows.Forms.CheckBox chkTypeOfOutput;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
