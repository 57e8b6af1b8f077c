/*
 * A Windows Forms dialog that sets or removes Excel worksheet protection on every sheet in the
 * list it was given, using one password box for both actions. The Protect button turns the
 * checkbox grid into arguments for Worksheet.Protect and sets each sheet's EnableSelection. The
 * Unprotect button calls Unprotect with the same password. Both handlers wrap their work in
 * RunCommand from FrmBase and close the form only if every sheet succeeded. Otherwise the
 * exception's message is shown in a message box.
 */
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
        /// <summary>
        /// The sheets that the Protect and Unprotect handlers loop over, supplied by the caller and
        /// stored without filtering. An empty list makes either button close the form without
        /// touching any sheet.
        /// </summary>
        private readonly List<Worksheet> Worksheets;

        /// <summary>
        /// InitializeComponent runs first so that all checkboxes, the text box and the button Click
        /// wiring exist before any handler can read them.
        /// </summary>
        public FrmSheetsProtection(List<Worksheet> worksheets)
        {
            InitializeComponent();
            Worksheets = worksheets;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Protect_Click(object sender, EventArgs e)
        {
            // If any sheet throws, the loop stops at that sheet and the form stays open with the
            // error shown. Sheets earlier in the list keep the protection already applied.
            RunCommand(() =>
            {
                try
                {
                    foreach (var sh in Worksheets)
                    {
                        // DrawingObjects and Scenarios set to true protect shapes and scenarios,
                        // so the "allow editing" boxes are inverted; Contents and
                        // AllowInsertingHyperlinks are always true, whatever the boxes say.
                        sh.Protect(
                        Password: txtPassword.Text,
                        DrawingObjects: !chboxEditObjects.Checked,
                        Contents: true,
                        Scenarios: !chboxEditScenarios.Checked,
                        AllowFormattingCells: chboxFormatCells.Checked,
                        AllowFormattingColumns: chboxFormatColumns.Checked,
                        AllowFormattingRows: chboxFormatRows.Checked,
                        AllowInsertingColumns: chboxInsertColumns.Checked,
                        AllowInsertingRows: chboxInsertRows.Checked,
                        AllowInsertingHyperlinks: true,
                        AllowDeletingColumns: chboxDeleteColumns.Checked,
                        AllowDeletingRows: chboxDeleteRows.Checked,
                        AllowSorting: chboxSort.Checked,
                        AllowFiltering: chboxFilter.Checked,
                        AllowUsingPivotTables: chboxPivotTables.Checked);

                        // Selecting locked cells takes unlocked ones with it, as in Excel's dialog.
                        if (chboxSelectLocked.Checked)
                        {
                            sh.EnableSelection = XlEnableSelection.xlNoRestrictions;
                        }

                        // Together with the check above, this covers every checkbox combination,
                        // so each sheet gets exactly one EnableSelection value.
                        if (!chboxSelectLocked.Checked && !chboxSelectUnlocked.Checked)
                        {
                            sh.EnableSelection = XlEnableSelection.xlNoSelection;
                        }

                        // Example: locked unchecked and unlocked checked gives xlUnlockedCells.
                        // Both unchecked gives xlNoSelection. Locked checked gives
                        // xlNoRestrictions whatever the unlocked box says.
                        if (!chboxSelectLocked.Checked && chboxSelectUnlocked.Checked)
                        {
                            sh.EnableSelection = XlEnableSelection.xlUnlockedCells;
                        }
                    }

                    // This is reached only after every sheet in the list was protected without an
                    // exception.
                    Close();
                }
                catch (Exception ex)
                {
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
                    foreach (var sh in Worksheets)
                    {
                        // The password comes from the same text box used for protecting. A wrong
                        // password raises an exception that the catch below reports, leaving later
                        // sheets unchanged.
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

        /// <summary>
        /// Releases the components container when disposing explicitly, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the three buttons to their handlers. btnCancel is the
        /// form's CancelButton, so pressing Esc clicks it and runs Cancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chboxEditScenarios = new System.Windows.Forms.CheckBox();
            this.chboxEditObjects = new System.Windows.Forms.CheckBox();
            this.chboxPivotTables = new System.Windows.Forms.CheckBox();
            this.chboxFilter = new System.Windows.Forms.CheckBox();
            this.chboxSort = new System.Windows.Forms.CheckBox();
            this.chboxDeleteRows = new System.Windows.Forms.CheckBox();
            this.chboxDeleteColumns = new System.Windows.Forms.CheckBox();
            this.chboxInsertRows = new System.Windows.Forms.CheckBox();
            this.chboxInsertColumns = new System.Windows.Forms.CheckBox();
            this.chboxFormatRows = new System.Windows.Forms.CheckBox();
            this.chboxFormatColumns = new System.Windows.Forms.CheckBox();
            this.chboxFormatCells = new System.Windows.Forms.CheckBox();
            this.chboxSelectUnlocked = new System.Windows.Forms.CheckBox();
            this.chboxSelectLocked = new System.Windows.Forms.CheckBox();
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
            this.groupBox1.Controls.Add(this.chboxEditScenarios);
            this.groupBox1.Controls.Add(this.chboxEditObjects);
            this.groupBox1.Controls.Add(this.chboxPivotTables);
            this.groupBox1.Controls.Add(this.chboxFilter);
            this.groupBox1.Controls.Add(this.chboxSort);
            this.groupBox1.Controls.Add(this.chboxDeleteRows);
            this.groupBox1.Controls.Add(this.chboxDeleteColumns);
            this.groupBox1.Controls.Add(this.chboxInsertRows);
            this.groupBox1.Controls.Add(this.chboxInsertColumns);
            this.groupBox1.Controls.Add(this.chboxFormatRows);
            this.groupBox1.Controls.Add(this.chboxFormatColumns);
            this.groupBox1.Controls.Add(this.chboxFormatCells);
            this.groupBox1.Controls.Add(this.chboxSelectUnlocked);
            this.groupBox1.Controls.Add(this.chboxSelectLocked);
            this.groupBox1.Location = new System.Drawing.Point(12, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 361);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Разрешить всем пользователям этих листов:";
            // 
            // chboxEditScenarios
            // 
            this.chboxEditScenarios.AutoSize = true;
            this.chboxEditScenarios.Location = new System.Drawing.Point(6, 327);
            this.chboxEditScenarios.Name = "chboxEditScenarios";
            this.chboxEditScenarios.Size = new System.Drawing.Size(139, 17);
            this.chboxEditScenarios.TabIndex = 13;
            this.chboxEditScenarios.Text = "изменение сценариев";
            this.chboxEditScenarios.UseVisualStyleBackColor = true;
            // 
            // chboxEditObjects
            // 
            this.chboxEditObjects.AutoSize = true;
            this.chboxEditObjects.Location = new System.Drawing.Point(6, 304);
            this.chboxEditObjects.Name = "chboxEditObjects";
            this.chboxEditObjects.Size = new System.Drawing.Size(201, 17);
            this.chboxEditObjects.TabIndex = 12;
            this.chboxEditObjects.Text = "изменение графических объектов";
            this.chboxEditObjects.UseVisualStyleBackColor = true;
            // 
            // chboxPivotTables
            // 
            this.chboxPivotTables.AutoSize = true;
            this.chboxPivotTables.Location = new System.Drawing.Point(6, 281);
            this.chboxPivotTables.Name = "chboxPivotTables";
            this.chboxPivotTables.Size = new System.Drawing.Size(158, 17);
            this.chboxPivotTables.TabIndex = 11;
            this.chboxPivotTables.Text = "создание сводных таблиц";
            this.chboxPivotTables.UseVisualStyleBackColor = true;
            // 
            // chboxFilter
            // 
            this.chboxFilter.AutoSize = true;
            this.chboxFilter.Location = new System.Drawing.Point(6, 258);
            this.chboxFilter.Name = "chboxFilter";
            this.chboxFilter.Size = new System.Drawing.Size(173, 17);
            this.chboxFilter.TabIndex = 10;
            this.chboxFilter.Text = "использование автофильтра";
            this.chboxFilter.UseVisualStyleBackColor = true;
            // 
            // chboxSort
            // 
            this.chboxSort.AutoSize = true;
            this.chboxSort.Location = new System.Drawing.Point(6, 235);
            this.chboxSort.Name = "chboxSort";
            this.chboxSort.Size = new System.Drawing.Size(84, 17);
            this.chboxSort.TabIndex = 9;
            this.chboxSort.Text = "сортировку";
            this.chboxSort.UseVisualStyleBackColor = true;
            // 
            // chboxDeleteRows
            // 
            this.chboxDeleteRows.AutoSize = true;
            this.chboxDeleteRows.Location = new System.Drawing.Point(6, 212);
            this.chboxDeleteRows.Name = "chboxDeleteRows";
            this.chboxDeleteRows.Size = new System.Drawing.Size(105, 17);
            this.chboxDeleteRows.TabIndex = 8;
            this.chboxDeleteRows.Text = "удаление строк";
            this.chboxDeleteRows.UseVisualStyleBackColor = true;
            // 
            // chboxDeleteColumns
            // 
            this.chboxDeleteColumns.AutoSize = true;
            this.chboxDeleteColumns.Location = new System.Drawing.Point(6, 189);
            this.chboxDeleteColumns.Name = "chboxDeleteColumns";
            this.chboxDeleteColumns.Size = new System.Drawing.Size(123, 17);
            this.chboxDeleteColumns.TabIndex = 7;
            this.chboxDeleteColumns.Text = "удаление столбцов";
            this.chboxDeleteColumns.UseVisualStyleBackColor = true;
            // 
            // chboxInsertRows
            // 
            this.chboxInsertRows.AutoSize = true;
            this.chboxInsertRows.Location = new System.Drawing.Point(6, 166);
            this.chboxInsertRows.Name = "chboxInsertRows";
            this.chboxInsertRows.Size = new System.Drawing.Size(98, 17);
            this.chboxInsertRows.TabIndex = 6;
            this.chboxInsertRows.Text = "вставку строк";
            this.chboxInsertRows.UseVisualStyleBackColor = true;
            // 
            // chboxInsertColumns
            // 
            this.chboxInsertColumns.AutoSize = true;
            this.chboxInsertColumns.Location = new System.Drawing.Point(6, 143);
            this.chboxInsertColumns.Name = "chboxInsertColumns";
            this.chboxInsertColumns.Size = new System.Drawing.Size(116, 17);
            this.chboxInsertColumns.TabIndex = 5;
            this.chboxInsertColumns.Text = "вставку столбцов";
            this.chboxInsertColumns.UseVisualStyleBackColor = true;
            // 
            // chboxFormatRows
            // 
            this.chboxFormatRows.AutoSize = true;
            this.chboxFormatRows.Location = new System.Drawing.Point(6, 120);
            this.chboxFormatRows.Name = "chboxFormatRows";
            this.chboxFormatRows.Size = new System.Drawing.Size(145, 17);
            this.chboxFormatRows.TabIndex = 4;
            this.chboxFormatRows.Text = "форматирование строк";
            this.chboxFormatRows.UseVisualStyleBackColor = true;
            // 
            // chboxFormatColumns
            // 
            this.chboxFormatColumns.AutoSize = true;
            this.chboxFormatColumns.Location = new System.Drawing.Point(6, 97);
            this.chboxFormatColumns.Name = "chboxFormatColumns";
            this.chboxFormatColumns.Size = new System.Drawing.Size(163, 17);
            this.chboxFormatColumns.TabIndex = 3;
            this.chboxFormatColumns.Text = "форматирование столбцов";
            this.chboxFormatColumns.UseVisualStyleBackColor = true;
            // 
            // chboxFormatCells
            // 
            this.chboxFormatCells.AutoSize = true;
            this.chboxFormatCells.Location = new System.Drawing.Point(6, 74);
            this.chboxFormatCells.Name = "chboxFormatCells";
            this.chboxFormatCells.Size = new System.Drawing.Size(145, 17);
            this.chboxFormatCells.TabIndex = 2;
            this.chboxFormatCells.Text = "форматирование ячеек";
            this.chboxFormatCells.UseVisualStyleBackColor = true;
            // 
            // chboxSelectUnlocked
            // 
            this.chboxSelectUnlocked.AutoSize = true;
            this.chboxSelectUnlocked.Location = new System.Drawing.Point(6, 51);
            this.chboxSelectUnlocked.Name = "chboxSelectUnlocked";
            this.chboxSelectUnlocked.Size = new System.Drawing.Size(220, 17);
            this.chboxSelectUnlocked.TabIndex = 1;
            this.chboxSelectUnlocked.Text = "выделение незаблокированных ячеек";
            this.chboxSelectUnlocked.UseVisualStyleBackColor = true;
            // 
            // chboxSelectLocked
            // 
            this.chboxSelectLocked.AutoSize = true;
            this.chboxSelectLocked.Location = new System.Drawing.Point(6, 28);
            this.chboxSelectLocked.Name = "chboxSelectLocked";
            this.chboxSelectLocked.Size = new System.Drawing.Size(208, 17);
            this.chboxSelectLocked.TabIndex = 0;
            this.chboxSelectLocked.Text = "выделение заблокированных ячеек";
            this.chboxSelectLocked.UseVisualStyleBackColor = true;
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
        private System.Windows.Forms.CheckBox chboxEditScenarios;
        private System.Windows.Forms.CheckBox chboxEditObjects;
        private System.Windows.Forms.CheckBox chboxPivotTables;
        private System.Windows.Forms.CheckBox chboxFilter;
        private System.Windows.Forms.CheckBox chboxSort;
        private System.Windows.Forms.CheckBox chboxDeleteRows;
        private System.Windows.Forms.CheckBox chboxDeleteColumns;
        private System.Windows.Forms.CheckBox chboxInsertRows;
        private System.Windows.Forms.CheckBox chboxInsertColumns;
        private System.Windows.Forms.CheckBox chboxFormatRows;
        private System.Windows.Forms.CheckBox chboxFormatColumns;
        private System.Windows.Forms.CheckBox chboxFormatCells;
        private System.Windows.Forms.CheckBox chboxSelectUnlocked;
        private System.Windows.Forms.CheckBox chboxSelectLocked;
        private System.Windows.Forms.Button btnProtect;
        private System.Windows.Forms.Button btnUnprotect;
        private System.Windows.Forms.Button btnCancel;
    }
}
