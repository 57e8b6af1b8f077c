using Microsoft.Office.Interop.Excel;
using ProXL.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProXL.Modules.SheetsProtection
{
    public class FrmSheetsProtection : FrmBase
    {
        private readonly List<Worksheet> Worksheets;

        public FrmSheetsProtection(List<Worksheet> worksheets)
        {
            InitializeComponent();
            // The caller's list is kept by reference, not copied.
            Worksheets = worksheets;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Protect_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                try
                {
                    // Sheets are processed in order, so a failure partway leaves the earlier
                    // sheets protected and the rest untouched.
                    foreach (var sh in Worksheets)
                    {
                        // DrawingObjects and Scenarios set to true protect shapes and scenarios,
                        // so the "allow editing" boxes are inverted; Contents and
                        // AllowInsertingHyperlinks are always true, whatever the boxes say.
                        sh.Protect(
                        Password: txtPassword.Text,
                        DrawingObjects: !chbox13.Checked,
                        Contents: true,
                        Scenarios: !chbox14.Checked,
                        AllowFormattingCells: chbox3.Checked,
                        AllowFormattingColumns: chbox4.Checked,
                        AllowFormattingRows: chbox5.Checked,
                        AllowInsertingColumns: chbox6.Checked,
                        AllowInsertingRows: chbox7.Checked,
                        AllowInsertingHyperlinks: true,
                        AllowDeletingColumns: chbox8.Checked,
                        AllowDeletingRows: chbox9.Checked,
                        AllowSorting: chbox10.Checked,
                        AllowFiltering: chbox11.Checked,
                        AllowUsingPivotTables: chbox12.Checked);

                        // Selecting locked cells takes unlocked ones with it, as in Excel's dialog.
                        if (chbox1.Checked)
                        {
                            sh.EnableSelection = XlEnableSelection.xlNoRestrictions;
                        }

                        if (!chbox1.Checked && !chbox2.Checked)
                        {
                            sh.EnableSelection = XlEnableSelection.xlNoSelection;
                        }

                        if (!chbox1.Checked && chbox2.Checked)
                        {
                            sh.EnableSelection = XlEnableSelection.xlUnlockedCells;
                        }
                    }

                    // The dialog closes only when every sheet succeeded; an empty list closes it
                    // at once with nothing changed.
                    Close();
                }
                catch (Exception ex)
                {
                    // The dialog stays open after an error, so the user can correct the password
                    // or options and retry.
                    MessageBox.Show(
                        ex.Message,
                        "Не удалось установить защиту",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }

        private void Unprotect_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                try
                {
                    // As with protecting, a failure such as a rejected password stops the loop and
                    // leaves the earlier sheets already unprotected.
                    foreach (var sh in Worksheets)
                    {
                        sh.Unprotect(Password: txtPassword.Text);
                    }
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        ex.Message,
                        "Не удалось снять защиту",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbox14 = new System.Windows.Forms.CheckBox();
            this.chbox13 = new System.Windows.Forms.CheckBox();
            this.chbox12 = new System.Windows.Forms.CheckBox();
            this.chbox11 = new System.Windows.Forms.CheckBox();
            this.chbox10 = new System.Windows.Forms.CheckBox();
            this.chbox9 = new System.Windows.Forms.CheckBox();
            this.chbox8 = new System.Windows.Forms.CheckBox();
            this.chbox7 = new System.Windows.Forms.CheckBox();
            this.chbox6 = new System.Windows.Forms.CheckBox();
            this.chbox5 = new System.Windows.Forms.CheckBox();
            this.chbox4 = new System.Windows.Forms.CheckBox();
            this.chbox3 = new System.Windows.Forms.CheckBox();
            this.chbox2 = new System.Windows.Forms.CheckBox();
            this.chbox1 = new System.Windows.Forms.CheckBox();
            this.btnProtect = new System.Windows.Forms.Button();
            this.btnUnprotect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Пароль";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(64, 10);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(288, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbox14);
            this.groupBox1.Controls.Add(this.chbox13);
            this.groupBox1.Controls.Add(this.chbox12);
            this.groupBox1.Controls.Add(this.chbox11);
            this.groupBox1.Controls.Add(this.chbox10);
            this.groupBox1.Controls.Add(this.chbox9);
            this.groupBox1.Controls.Add(this.chbox8);
            this.groupBox1.Controls.Add(this.chbox7);
            this.groupBox1.Controls.Add(this.chbox6);
            this.groupBox1.Controls.Add(this.chbox5);
            this.groupBox1.Controls.Add(this.chbox4);
            this.groupBox1.Controls.Add(this.chbox3);
            this.groupBox1.Controls.Add(this.chbox2);
            this.groupBox1.Controls.Add(this.chbox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 361);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Разрешить всем пользователям этих листов:";
            // 
            // chbox14
            // 
            this.chbox14.AutoSize = true;
            this.chbox14.Location = new System.Drawing.Point(6, 327);
            this.chbox14.Name = "chbox14";
            this.chbox14.Size = new System.Drawing.Size(139, 17);
            this.chbox14.TabIndex = 13;
            this.chbox14.Text = "изменение сценариев";
            this.chbox14.UseVisualStyleBackColor = true;
            // 
            // chbox13
            // 
            this.chbox13.AutoSize = true;
            this.chbox13.Location = new System.Drawing.Point(6, 304);
            this.chbox13.Name = "chbox13";
            this.chbox13.Size = new System.Drawing.Size(201, 17);
            this.chbox13.TabIndex = 12;
            this.chbox13.Text = "изменение графических объектов";
            this.chbox13.UseVisualStyleBackColor = true;
            // 
            // chbox12
            // 
            this.chbox12.AutoSize = true;
            this.chbox12.Location = new System.Drawing.Point(6, 281);
            this.chbox12.Name = "chbox12";
            this.chbox12.Size = new System.Drawing.Size(158, 17);
            this.chbox12.TabIndex = 11;
            this.chbox12.Text = "создание сводных таблиц";
            this.chbox12.UseVisualStyleBackColor = true;
            // 
            // chbox11
            // 
            this.chbox11.AutoSize = true;
            this.chbox11.Location = new System.Drawing.Point(6, 258);
            this.chbox11.Name = "chbox11";
            this.chbox11.Size = new System.Drawing.Size(173, 17);
            this.chbox11.TabIndex = 10;
            this.chbox11.Text = "использование автофильтра";
            this.chbox11.UseVisualStyleBackColor = true;
            // 
            // chbox10
            // 
            this.chbox10.AutoSize = true;
            this.chbox10.Location = new System.Drawing.Point(6, 235);
            this.chbox10.Name = "chbox10";
            this.chbox10.Size = new System.Drawing.Size(84, 17);
            this.chbox10.TabIndex = 9;
            this.chbox10.Text = "сортировку";
            this.chbox10.UseVisualStyleBackColor = true;
            // 
            // chbox9
            // 
            this.chbox9.AutoSize = true;
            this.chbox9.Location = new System.Drawing.Point(6, 212);
            this.chbox9.Name = "chbox9";
            this.chbox9.Size = new System.Drawing.Size(105, 17);
            this.chbox9.TabIndex = 8;
            this.chbox9.Text = "удаление строк";
            this.chbox9.UseVisualStyleBackColor = true;
            // 
            // chbox8
            // 
            this.chbox8.AutoSize = true;
            this.chbox8.Location = new System.Drawing.Point(6, 189);
            this.chbox8.Name = "chbox8";
            this.chbox8.Size = new System.Drawing.Size(123, 17);
            this.chbox8.TabIndex = 7;
            this.chbox8.Text = "удаление столбцов";
            this.chbox8.UseVisualStyleBackColor = true;
            // 
            // chbox7
            // 
            this.chbox7.AutoSize = true;
            this.chbox7.Location = new System.Drawing.Point(6, 166);
            this.chbox7.Name = "chbox7";
            this.chbox7.Size = new System.Drawing.Size(98, 17);
            this.chbox7.TabIndex = 6;
            this.chbox7.Text = "вставку строк";
            this.chbox7.UseVisualStyleBackColor = true;
            // 
            // chbox6
            // 
            this.chbox6.AutoSize = true;
            this.chbox6.Location = new System.Drawing.Point(6, 143);
            this.chbox6.Name = "chbox6";
            this.chbox6.Size = new System.Drawing.Size(116, 17);
            this.chbox6.TabIndex = 5;
            this.chbox6.Text = "вставку столбцов";
            this.chbox6.UseVisualStyleBackColor = true;
            // 
            // chbox5
            // 
            this.chbox5.AutoSize = true;
            this.chbox5.Location = new System.Drawing.Point(6, 120);
            this.chbox5.Name = "chbox5";
            this.chbox5.Size = new System.Drawing.Size(145, 17);
            this.chbox5.TabIndex = 4;
            this.chbox5.Text = "форматирование строк";
            this.chbox5.UseVisualStyleBackColor = true;
            // 
            // chbox4
            // 
            this.chbox4.AutoSize = true;
            this.chbox4.Location = new System.Drawing.Point(6, 97);
            this.chbox4.Name = "chbox4";
            this.chbox4.Size = new System.Drawing.Size(163, 17);
            this.chbox4.TabIndex = 3;
            this.chbox4.Text = "форматирование столбцов";
            this.chbox4.UseVisualStyleBackColor = true;
            // 
            // chbox3
            // 
            this.chbox3.AutoSize = true;
            this.chbox3.Location = new System.Drawing.Point(6, 74);
            this.chbox3.Name = "chbox3";
            this.chbox3.Size = new System.Drawing.Size(145, 17);
            this.chbox3.TabIndex = 2;
            this.chbox3.Text = "форматирование ячеек";
            this.chbox3.UseVisualStyleBackColor = true;
            // 
            // chbox2
            // 
            this.chbox2.AutoSize = true;
            this.chbox2.Location = new System.Drawing.Point(6, 51);
            this.chbox2.Name = "chbox2";
            this.chbox2.Size = new System.Drawing.Size(220, 17);
            this.chbox2.TabIndex = 1;
            this.chbox2.Text = "выделение незаблокированных ячеек";
            this.chbox2.UseVisualStyleBackColor = true;
            // 
            // chbox1
            // 
            this.chbox1.AutoSize = true;
            this.chbox1.Location = new System.Drawing.Point(6, 28);
            this.chbox1.Name = "chbox1";
            this.chbox1.Size = new System.Drawing.Size(208, 17);
            this.chbox1.TabIndex = 0;
            this.chbox1.Text = "выделение заблокированных ячеек";
            this.chbox1.UseVisualStyleBackColor = true;
            // 
            // btnProtect
            // 
            this.btnProtect.Location = new System.Drawing.Point(370, 10);
            this.btnProtect.Name = "btnProtect";
            this.btnProtect.Size = new System.Drawing.Size(139, 23);
            this.btnProtect.TabIndex = 3;
            this.btnProtect.Text = "Установить защиту";
            this.btnProtect.UseVisualStyleBackColor = true;
            this.btnProtect.Click += new System.EventHandler(this.Protect_Click);
            // 
            // btnUnprotect
            // 
            this.btnUnprotect.Location = new System.Drawing.Point(370, 39);
            this.btnUnprotect.Name = "btnUnprotect";
            this.btnUnprotect.Size = new System.Drawing.Size(139, 23);
            this.btnUnprotect.TabIndex = 4;
            this.btnUnprotect.Text = "Снять защиту";
            this.btnUnprotect.UseVisualStyleBackColor = true;
            this.btnUnprotect.Click += new System.EventHandler(this.Unprotect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(370, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(139, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // FormSheetsProtection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(519, 411);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUnprotect);
            this.Controls.Add(this.btnProtect);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormSheetsProtection";
            this.Text = "Защита листов";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chbox14;
        private System.Windows.Forms.CheckBox chbox13;
        private System.Windows.Forms.CheckBox chbox12;
        private System.Windows.Forms.CheckBox chbox11;
        private System.Windows.Forms.CheckBox chbox10;
        private System.Windows.Forms.CheckBox chbox9;
        private System.Windows.Forms.CheckBox chbox8;
        private System.Windows.Forms.CheckBox chbox7;
        private System.Windows.Forms.CheckBox chbox6;
        private System.Windows.Forms.CheckBox chbox5;
        private System.Windows.Forms.CheckBox chbox4;
        private System.Windows.Forms.CheckBox chbox3;
        private System.Windows.Forms.CheckBox chbox2;
        private System.Windows.Forms.CheckBox chbox1;
        private System.Windows.Forms.Button btnProtect;
        private System.Windows.Forms.Button btnUnprotect;
        private System.Windows.Forms.Button btnCancel;
    }
}
