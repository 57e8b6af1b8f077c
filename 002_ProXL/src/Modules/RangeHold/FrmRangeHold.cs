/*
 * Lets the user pick a worksheet range and rewrite every formula in it so its cell references
 * carry a chosen mix of $ anchors on rows and columns. The constructor prefills the range box from
 * the current Excel selection. The OK button hands OkClick to the inherited RunCommand. OkClick
 * validates the address, narrows the range through XlUtils.GetVisibleFormulas, asks for
 * confirmation, and converts each cell with Application.ConvertFormula while a progress bar runs.
 * XlUtils.OnStart and XlUtils.OnEnd bracket the conversion.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using ProXL.Controls;
using ProXL.Utils;

namespace ProXL.Modules.RangeHold
{
    public class FrmRangeHold : ProXL.Base.FrmBase
    {
        public FrmRangeHold()
        {
            InitializeComponent();
            // The prefill happens only when the selection is a cell range; for shapes, charts and
            // similar selections the box stays empty.
            if (XlUtils.TypeName(Globals.ThisAddIn.Application.Selection) == XlUtils.SelectionType.Range)
            {
                var range = Globals.ThisAddIn.Application.Selection as Excel.Range;
                // With the row and column arguments omitted, Excel returns an absolute address,
                // e.g. $B$2:$D$5.
                this.refEditRange.Text = range.get_Address(
                    Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            }
        }

        private void Cancel(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            RunCommand(OkClick);
        }

        private void OkClick()
        {
            var xlApp = Globals.ThisAddIn.Application;

            // The address is checked before get_Range because that call sits outside the try
            // block. On failure the method returns before Close, so the form stays open for
            // correction.
            if (!XlUtils.IsRange(this.refEditRange.Text))
            {
                MessageBox.Show("Вы некорректно указали диапазон", 
                    "Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var range = xlApp.get_Range(this.refEditRange.Text, Type.Missing);

            range = XlUtils.GetVisibleFormulas(range);

            // OnEnd sits in the finally block, so it runs on every exit after this point,
            // including the early returns when the user declines the confirmation.
            XlUtils.OnStart();

            try
            {
                // The four checks are separate ifs rather than else-if. They all sit in one
                // container, so only one radio button can be checked and one branch runs. Each
                // branch follows the same order: confirm, create a progress bar sized to
                // range.Cells.Count with step 1, then convert cell by cell.
                if (this.rbtnADollar1.Checked)
                {
                    var result = MessageBox.Show(
                        "В формулах из указанного диапазона будут закреплены строки." +
                        "\nДанное действие отменить будет невозможно." +
                        "\nПродолжить?", "Закрепление формул", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // Declining returns through finally but skips Close, so the dialog remains
                    // open.
                    if (result != DialogResult.Yes)
                        return;

                    var bar = new MS.ProgressBar.Progress("Закрепление формул", range.Cells.Count, 0, 1);

                    foreach (Excel.Range cell in range)
                    {
                        if (!bar.TaskStart("Закрепление ячейки " +
                            cell.Address[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing], 1))
                        {
                            // TaskStart returning false stops the loop early. Cells converted
                            // before the stop keep their new formulas.
                            break;
                        }

                        // xlAbsRowRelColumn anchors rows only, e.g. =B2+C3 becomes =B$2+C$3.
                        cell.Formula = xlApp.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1,
                            Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlAbsRowRelColumn);
                    }
                    bar.Finish();
                }

                // This is the default choice in the designer. xlRelRowAbsColumn anchors columns
                // only, e.g. =B2 becomes =$B2.
                if (this.rbtnDollarA1.Checked)
                {
                    var result = MessageBox.Show(
                        "В формулах из указанного диапазона будут закреплены столбцы." +
                        "\nДанное действие отменить будет невозможно." +
                        "\nПродолжить?", "Закрепление формул",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result != DialogResult.Yes)
                        return;

                    var bar = new MS.ProgressBar.Progress("Закрепление формул", range.Cells.Count, 0, 1);

                    foreach (Excel.Range cell in range)
                    {
                        if (!bar.TaskStart("Закрепление ячейки " +
                            cell.Address[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing], 1))
                        {
                            break;
                        }

                        cell.Formula = xlApp.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1,
                            Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlRelRowAbsColumn);
                    }
                    bar.Finish();
                }

                // xlRelative strips every anchor, e.g. =$B$2+C$3 becomes =B2+C3.
                if (this.rbtnA1.Checked)
                {
                    var result = MessageBox.Show(
                        "В формулах из указанного диапазона закрепление будет снято." +
                        "\nДанное действие отменить будет невозможно." +
                        "\nПродолжить?", "Закрепление формул",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result != DialogResult.Yes)
                        return;

                    var bar = new MS.ProgressBar.Progress("Закрепление формул", range.Cells.Count, 0, 1);

                    foreach (Excel.Range cell in range)
                    {
                        if (!bar.TaskStart("Закрепление ячейки " +
                            cell.Address[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing], 1))
                        {
                            break;
                        }

                        cell.Formula = xlApp.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1,
                            Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlRelative);
                    }
                    bar.Finish();
                }

                // xlAbsolute anchors both parts, e.g. =B2 becomes =$B$2.
                if (this.rbtnDollarADollar1.Checked)
                {
                    var result = MessageBox.Show(
                        "В формулах из указанного диапазона будут закреплены строки и столбцы." +
                        "\nДанное действие отменить будет невозможно." +
                        "\nПродолжить?", "Закрепление формул",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result != DialogResult.Yes)
                        return;

                    var bar = new MS.ProgressBar.Progress("Закрепление формул", range.Cells.Count, 0, 1);

                    foreach (Excel.Range cell in range)
                    {
                        if (!bar.TaskStart("Закрепление ячейки " +
                            cell.Address[Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing], 1))
                        {
                            break;
                        }

                        cell.Formula = xlApp.ConvertFormula(cell.Formula, Excel.XlReferenceStyle.xlA1,
                            Excel.XlReferenceStyle.xlA1, Excel.XlReferenceType.xlAbsolute);
                    }
                    bar.Finish();
                }
            }
            catch (Exception ex)
            {
                // Any Excel or progress-bar error ends the conversion here. Cells already
                // processed stay changed, the message is shown, and the exception is passed to
                // SendErrorReport.
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Globals.ThisAddIn.Program.SendErrorReport(ex);
            }
            finally
            {
                XlUtils.OnEnd();
            }
            // Reached after a completed loop, a cancelled loop, or a caught exception. It is not
            // reached after a declined confirmation.
            Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer-held components before the base form.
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
        /// Designer layout. AcceptButton maps Enter to Ok_Click, and CancelButton together with
        /// btnCancel's DialogResult maps Esc to closing the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.refEditRange = new ProXL.Controls.RefEdit();
            this.rbtnDollarA1 = new System.Windows.Forms.RadioButton();
            this.rbtnADollar1 = new System.Windows.Forms.RadioButton();
            this.rbtnDollarADollar1 = new System.Windows.Forms.RadioButton();
            this.rbtnA1 = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Диапазон";
            // 
            // refEditRange
            // 
            this.refEditRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refEditRange.Location = new System.Drawing.Point(91, 13);
            this.refEditRange.Name = "refEditRange";
            this.refEditRange.Size = new System.Drawing.Size(278, 20);
            this.refEditRange.TabIndex = 1;
            // 
            // rbtnDollarA1
            // 
            this.rbtnDollarA1.AutoSize = true;
            this.rbtnDollarA1.Checked = true;
            this.rbtnDollarA1.Location = new System.Drawing.Point(15, 43);
            this.rbtnDollarA1.Name = "rbtnDollarA1";
            this.rbtnDollarA1.Size = new System.Drawing.Size(151, 17);
            this.rbtnDollarA1.TabIndex = 2;
            this.rbtnDollarA1.TabStop = true;
            this.rbtnDollarA1.Text = "$A1 - Закрепить столбец";
            this.rbtnDollarA1.UseVisualStyleBackColor = true;
            // 
            // rbtnADollar1
            // 
            this.rbtnADollar1.AutoSize = true;
            this.rbtnADollar1.Location = new System.Drawing.Point(15, 66);
            this.rbtnADollar1.Name = "rbtnADollar1";
            this.rbtnADollar1.Size = new System.Drawing.Size(144, 17);
            this.rbtnADollar1.TabIndex = 3;
            this.rbtnADollar1.TabStop = true;
            this.rbtnADollar1.Text = "A$1 - Закрепить строку";
            this.rbtnADollar1.UseVisualStyleBackColor = true;
            // 
            // rbtnDollarADollar1
            // 
            this.rbtnDollarADollar1.AutoSize = true;
            this.rbtnDollarADollar1.Location = new System.Drawing.Point(15, 89);
            this.rbtnDollarADollar1.Name = "rbtnDollarADollar1";
            this.rbtnDollarADollar1.Size = new System.Drawing.Size(203, 17);
            this.rbtnDollarADollar1.TabIndex = 4;
            this.rbtnDollarADollar1.TabStop = true;
            this.rbtnDollarADollar1.Text = "$A$1 - Закрепить столбец и строку";
            this.rbtnDollarADollar1.UseVisualStyleBackColor = true;
            // 
            // rbtnA1
            // 
            this.rbtnA1.AutoSize = true;
            this.rbtnA1.Location = new System.Drawing.Point(15, 112);
            this.rbtnA1.Name = "rbtnA1";
            this.rbtnA1.Size = new System.Drawing.Size(149, 17);
            this.rbtnA1.TabIndex = 5;
            this.rbtnA1.TabStop = true;
            this.rbtnA1.Text = "A1 - Снять закрепление ";
            this.rbtnA1.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(215, 118);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "Ок";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.Ok_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(296, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // FrmRangeHold
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(381, 150);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.rbtnA1);
            this.Controls.Add(this.rbtnDollarADollar1);
            this.Controls.Add(this.rbtnADollar1);
            this.Controls.Add(this.rbtnDollarA1);
            this.Controls.Add(this.refEditRange);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmRangeHold";
            this.Text = "Закрепление формул диапазона";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The range address typed or picked by the user; OkClick reads its Text.
        /// </summary>
        private RefEdit refEditRange;
        private System.Windows.Forms.RadioButton rbtnDollarA1;
        private System.Windows.Forms.RadioButton rbtnADollar1;
        private System.Windows.Forms.RadioButton rbtnDollarADollar1;
        private System.Windows.Forms.RadioButton rbtnA1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        #endregion
    }
}
