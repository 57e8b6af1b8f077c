/*
 * Collects the distinct non-empty values of a range and writes them as one column. The column goes
 * either from a chosen cell or from A1 of a sheet added after the last sheet of the active
 * workbook. The constructor fills the range box with the current selection. Ok checks the inputs,
 * scans only the used part of the range and writes all values in a single assignment.
 */
using System;
using System.Collections.Generic;
using ProXL.Base;
using ProXL.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.UniqueList
{
    /// <summary>
    /// The distinct values of a range, in the order they first appear and without empty cells,
    /// written down a column from a target cell or from A1 of a new sheet.
    /// </summary>
    public partial class FrmUniqueList : FrmBase
    {
        public FrmUniqueList()
        {
            InitializeComponent();
            refEditRange.Text = XlUtils.GetSelectionRange();
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void Ok(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (!XlUtils.IsRange(refEditRange.Text))
                {
                    MessageFormFillError("Укажите корректный диапазон ячеек");
                    return;
                }
                if (rbtnToCell.Checked && !XlUtils.IsRange(refEditTarget.Text))
                {
                    MessageFormFillError("Укажите ячейку, с которой выводить список");
                    return;
                }

                var values = new List<object>();
                Excel.Range range = XlUtils.GetUsedRange(XlApp.Range[refEditRange.Text]);
                // A null used range is treated as no cells, so the list stays empty and the form
                // just closes below.
                foreach (Excel.Range cell in range == null ? new Excel.Range[0] : (System.Collections.IEnumerable)range.Cells)
                {
                    object value = cell.Value;
                    // List.Contains compares with object.Equals, so the number 1 and the text "1"
                    // count as two values, and text is compared case-sensitively.
                    if (value != null && !"".Equals(value) && !values.Contains(value))
                    {
                        values.Add(value);
                    }
                }
                if (values.Count == 0)
                {
                    Close();
                    return;
                }

                // Only the top-left cell of the target is used, so a multi-cell target does not
                // limit how far the list runs.
                Excel.Range target = rbtnToCell.Checked
                    ? XlApp.Range[refEditTarget.Text].Cells[1, 1]
                    : ((Excel.Worksheet)XlApp.ActiveWorkbook.Worksheets.Add(After: XlApp.ActiveWorkbook.Worksheets[XlApp.ActiveWorkbook.Worksheets.Count])).Range["A1"];
                // A Count×1 array assigned to a range of the same height fills every cell in one
                // call: with 3 values the range runs from target to target.Offset[2].
                var column = new object[values.Count, 1];
                for (int i = 0; i < values.Count; i++)
                {
                    column[i, 0] = values[i];
                }
                target.Worksheet.Range[target, target.Offset[values.Count - 1]].Value = column;
                Close();
            });
        }
    }
}
