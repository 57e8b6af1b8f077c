/*
 * Shows a dialog that hides empty rows or empty columns on the active Excel worksheet. A radio
 * pair picks rows or columns, and an optional checkbox enables a text box holding one range whose
 * cells are ignored when judging emptiness. The CheckedChanged handlers only relabel or enable
 * controls. Apply passes DoAction to RunCommand from FrmBase, which parses the range, finds the
 * last used row or column and hides matching lines. Any failed check shows a message and leaves
 * the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ProXL.Base;

namespace ProXL.Modules.HideRows
{
    public class FrmHideRows : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only Rbtn_IsColumns has a CheckedChanged handler; it also fires when that button is
        /// unchecked, so it covers both modes.
        /// </summary>
        private System.Windows.Forms.RadioButton Rbtn_IsRows;
        private System.Windows.Forms.RadioButton Rbtn_IsColumns;
        /// <summary>
        /// Holds one or two parts split on a dash: column letters in rows mode, row numbers in
        /// columns mode.
        /// </summary>
        private System.Windows.Forms.TextBox txtHeaders;
        private System.Windows.Forms.Label Lbl_Hint;
        private System.Windows.Forms.Button Btn_Apply;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.CheckBox Chbx_IgnoreNumbers;

        public FrmHideRows() : base("/hide-range")
        {
            InitializeComponent();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Btn_Apply_Click(object sender, EventArgs e)
        {
            RunCommand(() => DoAction());
        }

        private void Chbx_IgnoreNumbers_CheckedChanged(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                // The range box is used only while ignoring is on; it starts disabled to match the
                // unchecked box.
                txtHeaders.Enabled = Chbx_IgnoreNumbers.Checked;
            });
        }

        private void Rbtn_IsColumns_CheckedChanged(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (Rbtn_IsColumns.Checked)
                {
                    // Columns mode ignores rows, so the hint shows row numbers. The else branch
                    // restores the column-letter wording set in InitializeComponent.
                    Chbx_IgnoreNumbers.Text = "Игнорировать строки";
                    Lbl_Hint.Text = "Диапазон номеров. Например, 1-5";
                }
                else
                {
                    Chbx_IgnoreNumbers.Text = "Игнорировать столбцы";
                    Lbl_Hint.Text = "Диапазон номеров. Например, A-C";
                }
            });
        }

        /// <summary>
        /// The rows and columns branches mirror each other with the axes swapped.
        /// </summary>
        private void DoAction()
        {
            Worksheet Sheet = XlApp.ActiveSheet as Worksheet;
            Range range = null;
            if (Rbtn_IsRows.Checked)
            {
                if (Chbx_IgnoreNumbers.Checked)
                {
                    try
                    {
                        // For example, "A-C" splits into [A, C] and becomes Sheet.Columns["A:C"],
                        // while "B" alone becomes Sheet.Columns["B"].
                        List<string> Codes = new List<string>(txtHeaders.Text.Split('-'));

                        // For example, "A-C-E" gives three parts and is rejected.
                        if (Codes.Count > 2)
                        {
                            MessageBox.Show("Можно указать только 1 диапазон данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            if (Codes.Count == 1)
                            {
                                // Only a literal "0" is caught here. Other unusable text reaches
                                // Excel, and the catch below reports whatever it throws.
                                if (Codes[0] == "0")
                                {
                                    MessageBox.Show("Некорректный диапазон", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                range = Sheet.Columns[Codes[0]] as Range;
                            }
                            else
                            {
                                if (Codes[0] == "0" || Codes[1] == "0")
                                {
                                    MessageBox.Show("Некорректный диапазон", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                range = Sheet.Columns[Codes[0] + ":" + Codes[1]] as Range;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Returns without Close so the user can correct the text.
                        MessageBox.Show(e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                int lastRow;
                try
                {
                    // A backward search for any value gives the last row that holds data. On an
                    // empty sheet Find returns null, so reading .Row throws the exception caught
                    // below.
                    lastRow = Sheet.Cells.Find("*", Missing.Value, Missing.Value, Missing.Value, XlSearchOrder.xlByRows, XlSearchDirection.xlPrevious, false, Missing.Value, Missing.Value).Row;
                }
                catch (NullReferenceException e)
                {
                    MessageBox.Show(e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (range == null)
                {
                    // Visits rows from lastRow up to 1; rows below lastRow are never hidden.
                    for (int i = lastRow; i > 0; i--)
                    {
                        if (XlApp.WorksheetFunction.CountA(Sheet.Rows[i]) == 0)
                        {
                            (Sheet.Rows[i] as Range).EntireRow.Hidden = true;
                        }
                    }
                }
                else
                {
                    for (int i = lastRow; i > 0; i--)
                    {
                        // A row is hidden when all its non-empty cells lie in the ignored columns.
                        // With A-C ignored, values in A and B give 2 == 2 and the row is hidden;
                        // an extra value in D gives 3 vs 2 and the row is kept. Empty rows give 0
                        // == 0 and are hidden too.
                        if (XlApp.WorksheetFunction.CountA(Sheet.Rows[i]) == XlApp.WorksheetFunction.CountA(range.Rows[i]))
                        {
                            (Sheet.Rows[i] as Range).EntireRow.Hidden = true;
                        }
                    }
                }
            }
            else
            {
                // Columns mode: for example, "1-5" becomes Sheet.Rows["1:5"].
                if (Chbx_IgnoreNumbers.Checked)
                {
                    try
                    {
                        List<string> Codes = new List<string>(txtHeaders.Text.Split('-'));

                        if (Codes.Count > 2)
                        {
                            MessageBox.Show("Можно указать только 1 диапазон данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            if (Codes.Count == 1)
                            {
                                if (Codes[0] == "0")
                                {
                                    MessageBox.Show("Некорректный диапазон", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                range = Sheet.Rows[Codes[0]] as Range;
                            }
                            else
                            {
                                if (Codes[0] == "0" || Codes[1] == "0")
                                {
                                    MessageBox.Show("Некорректный диапазон", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                range = Sheet.Rows[Codes[0] + ":" + Codes[1]] as Range;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                int lastColumn;
                try
                {
                    lastColumn = Sheet.Cells.Find("*", Missing.Value, Missing.Value, Missing.Value, XlSearchOrder.xlByColumns, XlSearchDirection.xlPrevious, false, Missing.Value, Missing.Value).Column;
                }
                catch (NullReferenceException e)
                {
                    MessageBox.Show(e.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (range == null)
                {
                    for (int i = lastColumn; i > 0; i--)
                    {
                        if (XlApp.WorksheetFunction.CountA(Sheet.Columns[i]) == 0)
                        {
                            (Sheet.Columns[i] as Range).EntireColumn.Hidden = true;
                        }
                    }
                }
                else
                {
                    for (int i = lastColumn; i > 0; i--)
                    {
                        // A column whose only values lie in the ignored rows is hidden.
                        if (XlApp.WorksheetFunction.CountA(Sheet.Columns[i]) == XlApp.WorksheetFunction.CountA(range.Columns[i]))
                        {
                            (Sheet.Columns[i] as Range).EntireColumn.Hidden = true;
                        }
                    }
                }
            }
            // Reached only when no check returned early.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts in rows mode with the range box disabled to match the unchecked box. Apply
        /// answers Enter and Cancel answers Escape.
        /// </summary>
        private void InitializeComponent()
        {
            this.Rbtn_IsRows = new System.Windows.Forms.RadioButton();
            this.Rbtn_IsColumns = new System.Windows.Forms.RadioButton();
            this.txtHeaders = new System.Windows.Forms.TextBox();
            this.Lbl_Hint = new System.Windows.Forms.Label();
            this.Btn_Apply = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Chbx_IgnoreNumbers = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // Rbtn_IsRows
            // 
            this.Rbtn_IsRows.AutoSize = true;
            this.Rbtn_IsRows.Checked = true;
            this.Rbtn_IsRows.Location = new System.Drawing.Point(12, 12);
            this.Rbtn_IsRows.Name = "Rbtn_IsRows";
            this.Rbtn_IsRows.Size = new System.Drawing.Size(61, 17);
            this.Rbtn_IsRows.TabIndex = 0;
            this.Rbtn_IsRows.TabStop = true;
            this.Rbtn_IsRows.Text = "Строки";
            this.Rbtn_IsRows.UseVisualStyleBackColor = true;
            // 
            // Rbtn_IsColumns
            // 
            this.Rbtn_IsColumns.AutoSize = true;
            this.Rbtn_IsColumns.Location = new System.Drawing.Point(79, 12);
            this.Rbtn_IsColumns.Name = "Rbtn_IsColumns";
            this.Rbtn_IsColumns.Size = new System.Drawing.Size(69, 17);
            this.Rbtn_IsColumns.TabIndex = 1;
            this.Rbtn_IsColumns.Text = "Столбцы";
            this.Rbtn_IsColumns.UseVisualStyleBackColor = true;
            this.Rbtn_IsColumns.CheckedChanged += new System.EventHandler(this.Rbtn_IsColumns_CheckedChanged);
            // 
            // txtHeaders
            // 
            this.txtHeaders.Enabled = false;
            this.txtHeaders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtHeaders.Location = new System.Drawing.Point(12, 71);
            this.txtHeaders.Name = "txtHeaders";
            this.txtHeaders.Size = new System.Drawing.Size(208, 22);
            this.txtHeaders.TabIndex = 3;
            // 
            // Lbl_Hint
            // 
            this.Lbl_Hint.AutoEllipsis = true;
            this.Lbl_Hint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Lbl_Hint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Lbl_Hint.Location = new System.Drawing.Point(12, 96);
            this.Lbl_Hint.Name = "Lbl_Hint";
            this.Lbl_Hint.Size = new System.Drawing.Size(275, 19);
            this.Lbl_Hint.TabIndex = 4;
            this.Lbl_Hint.Text = "Диапазон номеров. Например, A-C\r\n";
            // 
            // Btn_Apply
            // 
            this.Btn_Apply.Location = new System.Drawing.Point(131, 126);
            this.Btn_Apply.Name = "Btn_Apply";
            this.Btn_Apply.Size = new System.Drawing.Size(75, 23);
            this.Btn_Apply.TabIndex = 7;
            this.Btn_Apply.Text = "Применить";
            this.Btn_Apply.UseVisualStyleBackColor = true;
            this.Btn_Apply.Click += new System.EventHandler(this.Btn_Apply_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(212, 126);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Btn_Cancel.TabIndex = 8;
            this.Btn_Cancel.Text = "Отмена";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Chbx_IgnoreNumbers
            // 
            this.Chbx_IgnoreNumbers.AutoSize = true;
            this.Chbx_IgnoreNumbers.Location = new System.Drawing.Point(12, 48);
            this.Chbx_IgnoreNumbers.Name = "Chbx_IgnoreNumbers";
            this.Chbx_IgnoreNumbers.Size = new System.Drawing.Size(144, 17);
            this.Chbx_IgnoreNumbers.TabIndex = 9;
            this.Chbx_IgnoreNumbers.Text = "Игнорировать столбцы";
            this.Chbx_IgnoreNumbers.UseVisualStyleBackColor = true;
            this.Chbx_IgnoreNumbers.CheckedChanged += new System.EventHandler(this.Chbx_IgnoreNumbers_CheckedChanged);
            // 
            // FrmHideRows
            // 
            this.AcceptButton = this.Btn_Apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(299, 161);
            this.Controls.Add(this.Chbx_IgnoreNumbers);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Apply);
            this.Controls.Add(this.Lbl_Hint);
            this.Controls.Add(this.txtHeaders);
            this.Controls.Add(this.Rbtn_IsColumns);
            this.Controls.Add(this.Rbtn_IsRows);
            this.Name = "FrmHideRows";
            this.Text = "Скрыть пустые строки/столбцы";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
