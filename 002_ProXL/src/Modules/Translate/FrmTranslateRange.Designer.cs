#region Using Directives

using System.Windows.Forms;
using ProXL.Controls;

#endregion

namespace ProXL.Modules.Translate
{
    public partial class FrmTranslateRange
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private Label label1;
        private RefEdit refRange;
        private Label label2;
        private CheckBox chkLangAuto;
        private Label label3;
        private ComboBox cboLangFrom;
        private ComboBox cboLangTo;
        private Button btnCancel;
        private Button btnOk;
        private CheckBox chkWholeSheet;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.refRange = new ProXL.Controls.RefEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.chkLangAuto = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboLangFrom = new System.Windows.Forms.ComboBox();
            this.cboLangTo = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.chkWholeSheet = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Диапазон ячеек";
            // 
            // refRange
            // 
            this.refRange.Location = new System.Drawing.Point(157, 17);
            this.refRange.Name = "refRange";
            this.refRange.Size = new System.Drawing.Size(266, 20);
            this.refRange.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "С какого языка";
            // 
            // chkLangAuto
            // 
            this.chkLangAuto.AutoSize = true;
            this.chkLangAuto.Location = new System.Drawing.Point(157, 99);
            this.chkLangAuto.Name = "chkLangAuto";
            this.chkLangAuto.Size = new System.Drawing.Size(167, 17);
            this.chkLangAuto.TabIndex = 3;
            this.chkLangAuto.Text = "Определить автоматически";
            this.chkLangAuto.UseVisualStyleBackColor = true;
            this.chkLangAuto.CheckedChanged += new System.EventHandler(this.LangAutoCheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "На какой язык перевести";
            // 
            // cboLangFrom
            // 
            this.cboLangFrom.FormattingEnabled = true;
            this.cboLangFrom.Location = new System.Drawing.Point(157, 72);
            this.cboLangFrom.Name = "cboLangFrom";
            this.cboLangFrom.Size = new System.Drawing.Size(266, 21);
            this.cboLangFrom.TabIndex = 5;
            // 
            // cboLangTo
            // 
            this.cboLangTo.FormattingEnabled = true;
            this.cboLangTo.Location = new System.Drawing.Point(157, 133);
            this.cboLangTo.Name = "cboLangTo";
            this.cboLangTo.Size = new System.Drawing.Size(266, 21);
            this.cboLangTo.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(348, 169);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(267, 169);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "ОК";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.Ok);
            // 
            // chkWholeSheet
            // 
            this.chkWholeSheet.AutoSize = true;
            this.chkWholeSheet.Location = new System.Drawing.Point(157, 43);
            this.chkWholeSheet.Name = "chkWholeSheet";
            this.chkWholeSheet.Size = new System.Drawing.Size(154, 17);
            this.chkWholeSheet.TabIndex = 9;
            this.chkWholeSheet.Text = "Перевести лист целиком";
            this.chkWholeSheet.UseVisualStyleBackColor = true;
            // 
            // FrmTranslateRange
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(435, 210);
            this.Controls.Add(this.chkWholeSheet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cboLangTo);
            this.Controls.Add(this.cboLangFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkLangAuto);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.refRange);
            this.Controls.Add(this.label1);
            this.Name = "FrmTranslateRange";
            this.Text = "Перевод ячеек";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
