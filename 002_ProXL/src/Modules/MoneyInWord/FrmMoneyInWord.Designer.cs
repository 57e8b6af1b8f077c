namespace ProXL.Modules.MoneyInWord
{
    public partial class FrmMoneyInWord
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
            this.cboCurrency = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboCase = new System.Windows.Forms.ComboBox();
            this.chkAmountShow = new System.Windows.Forms.CheckBox();
            this.chkBraceShow = new System.Windows.Forms.CheckBox();
            this.chkUppercase = new System.Windows.Forms.CheckBox();
            this.chkFractionInWords = new System.Windows.Forms.CheckBox();
            this.chkShowEmptyFraction = new System.Windows.Forms.CheckBox();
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
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Валюта:";
            // 
            // cboCurrency
            // 
            this.cboCurrency.Items.AddRange(new object[] { "RUB — российский рубль", "USD — доллар США", "EUR — евро" });
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrency.Location = new System.Drawing.Point(132, 39);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(180, 21);
            this.cboCurrency.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Падеж:";
            // 
            // cboCase
            // 
            this.cboCase.Items.AddRange(new object[] { "Именительный (кто? что?)", "Родительный (кого? чего?)", "Дательный (кому? чему?)", "Винительный (кого? что?)", "Творительный (кем? чем?)", "Предложный (о ком? о чём?)" });
            this.cboCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCase.Location = new System.Drawing.Point(132, 66);
            this.cboCase.Name = "cboCase";
            this.cboCase.Size = new System.Drawing.Size(180, 21);
            this.cboCase.TabIndex = 5;
            // 
            // chkAmountShow
            // 
            this.chkAmountShow.AutoSize = true;
            this.chkAmountShow.Checked = true;
            this.chkAmountShow.Location = new System.Drawing.Point(12, 96);
            this.chkAmountShow.Name = "chkAmountShow";
            this.chkAmountShow.Size = new System.Drawing.Size(250, 17);
            this.chkAmountShow.TabIndex = 6;
            this.chkAmountShow.Text = "Сумма цифрами перед прописью";
            this.chkAmountShow.UseVisualStyleBackColor = true;
            // 
            // chkBraceShow
            // 
            this.chkBraceShow.AutoSize = true;
            this.chkBraceShow.Checked = true;
            this.chkBraceShow.Location = new System.Drawing.Point(12, 119);
            this.chkBraceShow.Name = "chkBraceShow";
            this.chkBraceShow.Size = new System.Drawing.Size(250, 17);
            this.chkBraceShow.TabIndex = 7;
            this.chkBraceShow.Text = "Пропись в скобках";
            this.chkBraceShow.UseVisualStyleBackColor = true;
            // 
            // chkUppercase
            // 
            this.chkUppercase.AutoSize = true;
            this.chkUppercase.Checked = true;
            this.chkUppercase.Location = new System.Drawing.Point(12, 142);
            this.chkUppercase.Name = "chkUppercase";
            this.chkUppercase.Size = new System.Drawing.Size(250, 17);
            this.chkUppercase.TabIndex = 8;
            this.chkUppercase.Text = "Пропись с заглавной буквы";
            this.chkUppercase.UseVisualStyleBackColor = true;
            // 
            // chkFractionInWords
            // 
            this.chkFractionInWords.AutoSize = true;
            this.chkFractionInWords.Location = new System.Drawing.Point(12, 165);
            this.chkFractionInWords.Name = "chkFractionInWords";
            this.chkFractionInWords.Size = new System.Drawing.Size(250, 17);
            this.chkFractionInWords.TabIndex = 9;
            this.chkFractionInWords.Text = "Дробную часть словами";
            this.chkFractionInWords.UseVisualStyleBackColor = true;
            // 
            // chkShowEmptyFraction
            // 
            this.chkShowEmptyFraction.AutoSize = true;
            this.chkShowEmptyFraction.Location = new System.Drawing.Point(12, 188);
            this.chkShowEmptyFraction.Name = "chkShowEmptyFraction";
            this.chkShowEmptyFraction.Size = new System.Drawing.Size(250, 17);
            this.chkShowEmptyFraction.TabIndex = 10;
            this.chkShowEmptyFraction.Text = "Писать 00 при нулевой дробной части";
            this.chkShowEmptyFraction.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(156, 217);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "Ок";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.Ok);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 217);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // FrmMoneyInWord
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 250);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.refEditRange);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboCurrency);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboCase);
            this.Controls.Add(this.chkAmountShow);
            this.Controls.Add(this.chkBraceShow);
            this.Controls.Add(this.chkUppercase);
            this.Controls.Add(this.chkFractionInWords);
            this.Controls.Add(this.chkShowEmptyFraction);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMoneyInWord";
            this.Text = "Сумма прописью";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ProXL.Controls.RefEdit refEditRange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboCurrency;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboCase;
        private System.Windows.Forms.CheckBox chkAmountShow;
        private System.Windows.Forms.CheckBox chkBraceShow;
        private System.Windows.Forms.CheckBox chkUppercase;
        private System.Windows.Forms.CheckBox chkFractionInWords;
        private System.Windows.Forms.CheckBox chkShowEmptyFraction;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
