using System;
using ProXL.Base;
using ProXL.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.FillEmptyCells
{
    /// <summary>
    /// The empty cells of the used part of a range get the value of the nearest filled cell above
    /// them (or to their left) in the range, or the value typed; an empty cell with none above (or
    /// to the left) in the range stays empty.
    /// </summary>
    public partial class FrmFillEmptyCells : FrmBase
    {
        public FrmFillEmptyCells()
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
                if (rbtnValue.Checked && txtValue.Text == "")
                {
                    MessageFormFillError("Укажите значение для заполнения");
                    return;
                }

                // Nothing is empty beyond the used range that is worth filling.
                Excel.Range range = XlUtils.GetUsedRange(XlApp.Range[refEditRange.Text]);
                XlUtils.DoFast(() =>
                {
                    foreach (Excel.Range area in range == null ? new Excel.Range[0] : (System.Collections.IEnumerable)range.Areas)
                    {
                        // Row after row, so a cell filled from above passes its value on down.
                        for (int r = 1; r <= area.Rows.Count; r++)
                        {
                            for (int c = 1; c <= area.Columns.Count; c++)
                            {
                                Excel.Range cell = area.Cells[r, c];
                                if (cell.Value != null)
                                {
                                    continue;
                                }
                                if (rbtnValue.Checked)
                                {
                                    cell.Value = txtValue.Text;
                                }
                                else if (rbtnFromAbove.Checked ? r > 1 : c > 1)
                                {
                                    cell.Value = ((Excel.Range)(rbtnFromAbove.Checked ? area.Cells[r - 1, c] : area.Cells[r, c - 1])).Value;
                                }
                            }
                        }
                    }
                });
                Close();
            });
        }
    }
}
