namespace ProXL.Modules.ColorMap
{
    partial class FrmColorMapSettings
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkFormula;
        private System.Windows.Forms.CheckBox chkText;
        private System.Windows.Forms.CheckBox chkNumber;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.CheckBox chkTime;
        private System.Windows.Forms.CheckBox chkEmpty;
        private System.Windows.Forms.CheckBox chkLogic;
        private System.Windows.Forms.CheckBox chkError;

        private System.Windows.Forms.Label lblFormulaInt;
        private System.Windows.Forms.Label lblTextInt;
        private System.Windows.Forms.Label lblNumberInt;
        private System.Windows.Forms.Label lblDateInt;
        private System.Windows.Forms.Label lblErrorInt;
        private System.Windows.Forms.Label lblLogicInt;
        private System.Windows.Forms.Label lblEmptyInt;
        private System.Windows.Forms.Label lblTimeInt;

        private System.Windows.Forms.Label lblErrorFont;
        private System.Windows.Forms.Label lblLogicFont;
        private System.Windows.Forms.Label lblEmptyFont;
        private System.Windows.Forms.Label lblTimeFont;
        private System.Windows.Forms.Label lblDateFont;
        private System.Windows.Forms.Label lblNumberFont;
        private System.Windows.Forms.Label lblTextFont;
        private System.Windows.Forms.Label lblFormulaFont;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ColorDialog colDialog;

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
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            chkFormula = new System.Windows.Forms.CheckBox();
            chkText = new System.Windows.Forms.CheckBox();
            chkNumber = new System.Windows.Forms.CheckBox();
            chkDate = new System.Windows.Forms.CheckBox();
            chkTime = new System.Windows.Forms.CheckBox();
            chkEmpty = new System.Windows.Forms.CheckBox();
            chkLogic = new System.Windows.Forms.CheckBox();
            chkError = new System.Windows.Forms.CheckBox();
            lblFormulaInt = new System.Windows.Forms.Label();
            lblTextInt = new System.Windows.Forms.Label();
            lblNumberInt = new System.Windows.Forms.Label();
            lblDateInt = new System.Windows.Forms.Label();
            lblErrorInt = new System.Windows.Forms.Label();
            lblLogicInt = new System.Windows.Forms.Label();
            lblEmptyInt = new System.Windows.Forms.Label();
            lblTimeInt = new System.Windows.Forms.Label();
            lblErrorFont = new System.Windows.Forms.Label();
            lblLogicFont = new System.Windows.Forms.Label();
            lblEmptyFont = new System.Windows.Forms.Label();
            lblTimeFont = new System.Windows.Forms.Label();
            lblDateFont = new System.Windows.Forms.Label();
            lblNumberFont = new System.Windows.Forms.Label();
            lblTextFont = new System.Windows.Forms.Label();
            lblFormulaFont = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            colDialog = new System.Windows.Forms.ColorDialog();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label1.Location = new System.Drawing.Point(39, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(76, 13);
            label1.TabIndex = 0;
            label1.Text = "Тип данных";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label2.Location = new System.Drawing.Point(175, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(57, 13);
            label2.TabIndex = 1;
            label2.Text = "Заливка";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label3.Location = new System.Drawing.Point(237, 9);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(46, 13);
            label3.TabIndex = 2;
            label3.Text = "Шрифт";
            // 
            // chkFormula
            // 
            chkFormula.AutoSize = true;
            chkFormula.Location = new System.Drawing.Point(22, 45);
            chkFormula.Name = "chkFormula";
            chkFormula.Size = new System.Drawing.Size(76, 17);
            chkFormula.TabIndex = 3;
            chkFormula.Text = "Формулы";
            chkFormula.UseVisualStyleBackColor = true;
            // 
            // chkText
            // 
            chkText.AutoSize = true;
            chkText.Location = new System.Drawing.Point(22, 72);
            chkText.Name = "chkText";
            chkText.Size = new System.Drawing.Size(56, 17);
            chkText.TabIndex = 4;
            chkText.Text = "Текст";
            chkText.UseVisualStyleBackColor = true;
            // 
            // chkNumber
            // 
            chkNumber.AutoSize = true;
            chkNumber.Location = new System.Drawing.Point(22, 99);
            chkNumber.Name = "chkNumber";
            chkNumber.Size = new System.Drawing.Size(58, 17);
            chkNumber.TabIndex = 5;
            chkNumber.Text = "Число";
            chkNumber.UseVisualStyleBackColor = true;
            // 
            // chkDate
            // 
            chkDate.AutoSize = true;
            chkDate.Location = new System.Drawing.Point(22, 126);
            chkDate.Name = "chkDate";
            chkDate.Size = new System.Drawing.Size(52, 17);
            chkDate.TabIndex = 6;
            chkDate.Text = "Дата";
            chkDate.UseVisualStyleBackColor = true;
            // 
            // chkTime
            // 
            chkTime.AutoSize = true;
            chkTime.Location = new System.Drawing.Point(22, 153);
            chkTime.Name = "chkTime";
            chkTime.Size = new System.Drawing.Size(59, 17);
            chkTime.TabIndex = 7;
            chkTime.Text = "Время";
            chkTime.UseVisualStyleBackColor = true;
            // 
            // chkEmpty
            // 
            chkEmpty.AutoSize = true;
            chkEmpty.Location = new System.Drawing.Point(22, 180);
            chkEmpty.Name = "chkEmpty";
            chkEmpty.Size = new System.Drawing.Size(102, 17);
            chkEmpty.TabIndex = 8;
            chkEmpty.Text = "Пустые ячейки";
            chkEmpty.UseVisualStyleBackColor = true;
            // 
            // chkLogic
            // 
            chkLogic.AutoSize = true;
            chkLogic.Location = new System.Drawing.Point(22, 207);
            chkLogic.Name = "chkLogic";
            chkLogic.Size = new System.Drawing.Size(147, 17);
            chkLogic.TabIndex = 9;
            chkLogic.Text = "Логические выражения";
            chkLogic.UseVisualStyleBackColor = true;
            // 
            // chkError
            // 
            chkError.AutoSize = true;
            chkError.Location = new System.Drawing.Point(22, 234);
            chkError.Name = "chkError";
            chkError.Size = new System.Drawing.Size(66, 17);
            chkError.TabIndex = 10;
            chkError.Text = "Ошибки";
            chkError.UseVisualStyleBackColor = true;
            // 
            // lblFormulaInt
            // 
            lblFormulaInt.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblFormulaInt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblFormulaInt.Location = new System.Drawing.Point(189, 40);
            lblFormulaInt.Name = "lblFormulaInt";
            lblFormulaInt.Size = new System.Drawing.Size(25, 25);
            lblFormulaInt.TabIndex = 11;
            lblFormulaInt.Click += SetColor;
            // 
            // lblTextInt
            // 
            lblTextInt.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblTextInt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTextInt.Location = new System.Drawing.Point(189, 67);
            lblTextInt.Name = "lblTextInt";
            lblTextInt.Size = new System.Drawing.Size(25, 25);
            lblTextInt.TabIndex = 12;
            lblTextInt.Click += SetColor;
            // 
            // lblNumberInt
            // 
            lblNumberInt.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblNumberInt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblNumberInt.Location = new System.Drawing.Point(189, 94);
            lblNumberInt.Name = "lblNumberInt";
            lblNumberInt.Size = new System.Drawing.Size(25, 25);
            lblNumberInt.TabIndex = 13;
            lblNumberInt.Click += SetColor;
            // 
            // lblDateInt
            // 
            lblDateInt.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblDateInt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDateInt.Location = new System.Drawing.Point(189, 121);
            lblDateInt.Name = "lblDateInt";
            lblDateInt.Size = new System.Drawing.Size(25, 25);
            lblDateInt.TabIndex = 14;
            lblDateInt.Click += SetColor;
            // 
            // lblErrorInt
            // 
            lblErrorInt.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblErrorInt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblErrorInt.Location = new System.Drawing.Point(189, 229);
            lblErrorInt.Name = "lblErrorInt";
            lblErrorInt.Size = new System.Drawing.Size(25, 25);
            lblErrorInt.TabIndex = 18;
            lblErrorInt.Click += SetColor;
            // 
            // lblLogicInt
            // 
            lblLogicInt.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblLogicInt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblLogicInt.Location = new System.Drawing.Point(189, 202);
            lblLogicInt.Name = "lblLogicInt";
            lblLogicInt.Size = new System.Drawing.Size(25, 25);
            lblLogicInt.TabIndex = 17;
            lblLogicInt.Click += SetColor;
            // 
            // lblEmptyInt
            // 
            lblEmptyInt.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblEmptyInt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblEmptyInt.Location = new System.Drawing.Point(189, 175);
            lblEmptyInt.Name = "lblEmptyInt";
            lblEmptyInt.Size = new System.Drawing.Size(25, 25);
            lblEmptyInt.TabIndex = 16;
            lblEmptyInt.Click += SetColor;
            // 
            // lblTimeInt
            // 
            lblTimeInt.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblTimeInt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTimeInt.Location = new System.Drawing.Point(189, 148);
            lblTimeInt.Name = "lblTimeInt";
            lblTimeInt.Size = new System.Drawing.Size(25, 25);
            lblTimeInt.TabIndex = 15;
            lblTimeInt.Click += SetColor;
            // 
            // lblErrorFont
            // 
            lblErrorFont.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblErrorFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblErrorFont.Location = new System.Drawing.Point(246, 229);
            lblErrorFont.Name = "lblErrorFont";
            lblErrorFont.Size = new System.Drawing.Size(25, 25);
            lblErrorFont.TabIndex = 26;
            lblErrorFont.Click += SetColor;
            // 
            // lblLogicFont
            // 
            lblLogicFont.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblLogicFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblLogicFont.Location = new System.Drawing.Point(246, 202);
            lblLogicFont.Name = "lblLogicFont";
            lblLogicFont.Size = new System.Drawing.Size(25, 25);
            lblLogicFont.TabIndex = 25;
            lblLogicFont.Click += SetColor;
            // 
            // lblEmptyFont
            // 
            lblEmptyFont.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblEmptyFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblEmptyFont.Location = new System.Drawing.Point(246, 175);
            lblEmptyFont.Name = "lblEmptyFont";
            lblEmptyFont.Size = new System.Drawing.Size(25, 25);
            lblEmptyFont.TabIndex = 24;
            lblEmptyFont.Click += SetColor;
            // 
            // lblTimeFont
            // 
            lblTimeFont.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblTimeFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTimeFont.Location = new System.Drawing.Point(246, 148);
            lblTimeFont.Name = "lblTimeFont";
            lblTimeFont.Size = new System.Drawing.Size(25, 25);
            lblTimeFont.TabIndex = 23;
            lblTimeFont.Click += SetColor;
            // 
            // lblDateFont
            // 
            lblDateFont.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblDateFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDateFont.Location = new System.Drawing.Point(246, 121);
            lblDateFont.Name = "lblDateFont";
            lblDateFont.Size = new System.Drawing.Size(25, 25);
            lblDateFont.TabIndex = 22;
            lblDateFont.Click += SetColor;
            // 
            // lblNumberFont
            // 
            lblNumberFont.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblNumberFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblNumberFont.Location = new System.Drawing.Point(246, 94);
            lblNumberFont.Name = "lblNumberFont";
            lblNumberFont.Size = new System.Drawing.Size(25, 25);
            lblNumberFont.TabIndex = 21;
            lblNumberFont.Click += SetColor;
            // 
            // lblTextFont
            // 
            lblTextFont.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblTextFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblTextFont.Location = new System.Drawing.Point(246, 67);
            lblTextFont.Name = "lblTextFont";
            lblTextFont.Size = new System.Drawing.Size(25, 25);
            lblTextFont.TabIndex = 20;
            lblTextFont.Click += SetColor;
            // 
            // lblFormulaFont
            // 
            lblFormulaFont.BackColor = System.Drawing.Color.PaleGoldenrod;
            lblFormulaFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblFormulaFont.Location = new System.Drawing.Point(246, 40);
            lblFormulaFont.Name = "lblFormulaFont";
            lblFormulaFont.Size = new System.Drawing.Size(25, 25);
            lblFormulaFont.TabIndex = 19;
            lblFormulaFont.Click += SetColor;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(208, 270);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 28;
            btnCancel.Text = "Отмена";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += Cancel;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(127, 270);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 27;
            btnOk.Text = "ОК";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += Ok;
            // 
            // FrmColorMapSettings
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(302, 309);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(lblErrorFont);
            Controls.Add(lblLogicFont);
            Controls.Add(lblEmptyFont);
            Controls.Add(lblTimeFont);
            Controls.Add(lblDateFont);
            Controls.Add(lblNumberFont);
            Controls.Add(lblTextFont);
            Controls.Add(lblFormulaFont);
            Controls.Add(lblErrorInt);
            Controls.Add(lblLogicInt);
            Controls.Add(lblEmptyInt);
            Controls.Add(lblTimeInt);
            Controls.Add(lblDateInt);
            Controls.Add(lblNumberInt);
            Controls.Add(lblTextInt);
            Controls.Add(lblFormulaInt);
            Controls.Add(chkError);
            Controls.Add(chkLogic);
            Controls.Add(chkEmpty);
            Controls.Add(chkTime);
            Controls.Add(chkDate);
            Controls.Add(chkNumber);
            Controls.Add(chkText);
            Controls.Add(chkFormula);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "FrmColorMapSettings";
            Text = "Настройка цветовой схемы";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
