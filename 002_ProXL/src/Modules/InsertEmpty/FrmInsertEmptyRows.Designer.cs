using System.Drawing;
using System.Windows.Forms;

namespace ProXL.Modules.InsertEmpty
{
    public partial class FrmInsertEmptyRows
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
            this.rbtnActiveSheet = new System.Windows.Forms.RadioButton();
            this.rbtnSelectedRange = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRowStart = new System.Windows.Forms.TextBox();
            this.btnSelectRowStart = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCondition = new System.Windows.Forms.ComboBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelColumn = new System.Windows.Forms.Panel();
            this.txtColumn = new System.Windows.Forms.TextBox();
            this.btnSelectColumn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panelValue = new System.Windows.Forms.Panel();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblValueFildName = new System.Windows.Forms.Label();
            this.panelCount = new System.Windows.Forms.Panel();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.panelColumn.SuspendLayout();
            this.panelValue.SuspendLayout();
            this.panelCount.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtnActiveSheet
            // 
            this.rbtnActiveSheet.AutoSize = true;
            this.rbtnActiveSheet.Checked = true;
            this.rbtnActiveSheet.Location = new System.Drawing.Point(12, 12);
            this.rbtnActiveSheet.Name = "rbtnActiveSheet";
            this.rbtnActiveSheet.Size = new System.Drawing.Size(104, 17);
            this.rbtnActiveSheet.TabIndex = 0;
            this.rbtnActiveSheet.TabStop = true;
            this.rbtnActiveSheet.Text = "В текущий лист";
            this.rbtnActiveSheet.UseVisualStyleBackColor = true;
            // 
            // rbtnSelectedRange
            // 
            this.rbtnSelectedRange.AutoSize = true;
            this.rbtnSelectedRange.Location = new System.Drawing.Point(126, 12);
            this.rbtnSelectedRange.Name = "rbtnSelectedRange";
            this.rbtnSelectedRange.Size = new System.Drawing.Size(150, 17);
            this.rbtnSelectedRange.TabIndex = 1;
            this.rbtnSelectedRange.Text = "В выделенный диапазон";
            this.rbtnSelectedRange.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Начать со строки:";
            // 
            // txtRowStart
            // 
            this.txtRowStart.Location = new System.Drawing.Point(212, 31);
            this.txtRowStart.Name = "txtRowStart";
            this.txtRowStart.Size = new System.Drawing.Size(77, 20);
            this.txtRowStart.TabIndex = 3;
            this.txtRowStart.Text = "1";
            // 
            // btnSelectRowStart
            // 
            this.btnSelectRowStart.Image = global::ProXL.Properties.Resources.up_14;
            this.btnSelectRowStart.Location = new System.Drawing.Point(295, 29);
            this.btnSelectRowStart.Name = "btnSelectRowStart";
            this.btnSelectRowStart.Size = new System.Drawing.Size(33, 23);
            this.btnSelectRowStart.TabIndex = 4;
            this.btnSelectRowStart.UseVisualStyleBackColor = true;
            this.btnSelectRowStart.Click += new System.EventHandler(this.SelectRowStart);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Условие";
            // 
            // cboCondition
            // 
            this.cboCondition.FormattingEnabled = true;
            this.cboCondition.Items.AddRange(new object[] {
            "Вставить N пустых строк",
            "Вставлять через каждые N строк",
            "Вставлять при изменении значения в столбце",
            "Вставлять по значению в столбце"});
            this.cboCondition.Location = new System.Drawing.Point(69, 69);
            this.cboCondition.Name = "cboCondition";
            this.cboCondition.Size = new System.Drawing.Size(259, 21);
            this.cboCondition.TabIndex = 6;
            this.cboCondition.SelectedIndexChanged += new System.EventHandler(this.ChangeCondition);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.rbtnActiveSheet);
            this.panelTop.Controls.Add(this.rbtnSelectedRange);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.cboCondition);
            this.panelTop.Controls.Add(this.txtRowStart);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.btnSelectRowStart);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(340, 100);
            this.panelTop.TabIndex = 9;
            // 
            // panelColumn
            // 
            this.panelColumn.Controls.Add(this.txtColumn);
            this.panelColumn.Controls.Add(this.btnSelectColumn);
            this.panelColumn.Controls.Add(this.label3);
            this.panelColumn.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelColumn.Location = new System.Drawing.Point(0, 100);
            this.panelColumn.Name = "panelColumn";
            this.panelColumn.Size = new System.Drawing.Size(340, 28);
            this.panelColumn.TabIndex = 10;
            // 
            // txtColumn
            // 
            this.txtColumn.Location = new System.Drawing.Point(212, 3);
            this.txtColumn.Name = "txtColumn";
            this.txtColumn.Size = new System.Drawing.Size(77, 20);
            this.txtColumn.TabIndex = 10;
            // 
            // btnSelectColumn
            // 
            this.btnSelectColumn.Image = global::ProXL.Properties.Resources.up_14;
            this.btnSelectColumn.Location = new System.Drawing.Point(295, 2);
            this.btnSelectColumn.Name = "btnSelectColumn";
            this.btnSelectColumn.Size = new System.Drawing.Size(33, 23);
            this.btnSelectColumn.TabIndex = 9;
            this.btnSelectColumn.UseVisualStyleBackColor = true;
            this.btnSelectColumn.Click += new System.EventHandler(this.SelectColumn);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(143, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Столбец";
            // 
            // panelValue
            // 
            this.panelValue.Controls.Add(this.txtValue);
            this.panelValue.Controls.Add(this.lblValueFildName);
            this.panelValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelValue.Location = new System.Drawing.Point(0, 128);
            this.panelValue.Name = "panelValue";
            this.panelValue.Size = new System.Drawing.Size(340, 28);
            this.panelValue.TabIndex = 11;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(212, 3);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(116, 20);
            this.txtValue.TabIndex = 10;
            // 
            // lblValueFildName
            // 
            this.lblValueFildName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValueFildName.Location = new System.Drawing.Point(14, 6);
            this.lblValueFildName.Name = "lblValueFildName";
            this.lblValueFildName.Size = new System.Drawing.Size(180, 13);
            this.lblValueFildName.TabIndex = 8;
            this.lblValueFildName.Text = "Значение dfsfa";
            this.lblValueFildName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelCount
            // 
            this.panelCount.Controls.Add(this.txtCount);
            this.panelCount.Controls.Add(this.label4);
            this.panelCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCount.Location = new System.Drawing.Point(0, 156);
            this.panelCount.Name = "panelCount";
            this.panelCount.Size = new System.Drawing.Size(340, 32);
            this.panelCount.TabIndex = 12;
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(212, 3);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(116, 20);
            this.txtCount.TabIndex = 11;
            this.txtCount.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Количество строк для вставки";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(253, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(172, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.OK);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.btnOk);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom.Location = new System.Drawing.Point(0, 188);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(340, 41);
            this.panelBottom.TabIndex = 13;
            // 
            // FrmInsertEmptyRows
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 231);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelCount);
            this.Controls.Add(this.panelValue);
            this.Controls.Add(this.panelColumn);
            this.Controls.Add(this.panelTop);
            this.DoubleBuffered = true;
            this.Name = "FrmInsertEmptyRows";
            this.Text = "Вставка пустых строк";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelColumn.ResumeLayout(false);
            this.panelColumn.PerformLayout();
            this.panelValue.ResumeLayout(false);
            this.panelValue.PerformLayout();
            this.panelCount.ResumeLayout(false);
            this.panelCount.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnActiveSheet;
        private System.Windows.Forms.RadioButton rbtnSelectedRange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRowStart;
        private System.Windows.Forms.Button btnSelectRowStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboCondition;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelColumn;
        private System.Windows.Forms.TextBox txtColumn;
        private System.Windows.Forms.Button btnSelectColumn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblValueFildName;
        private System.Windows.Forms.Panel panelCount;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelBottom;
    }
}
