/*
 * Bands the rows of a user-given range with a colour, or strips the fill from the range. The range
 * box starts with the current selection, and the colour swatch's background colour is the colour
 * applied. On OK the range text is checked, then all the sheet changes run inside one
 * XlUtils.DoFast call and the form closes.
 */
using System;
using ProXL.Base;
using ProXL.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.ColorRange
{
    /// <summary>
    /// Fills the rows of a range in bands of N rows, every other band with the colour chosen, the
    /// first band included; or takes the fill off the range.
    /// </summary>
    public partial class FrmColorRange : FrmBase
    {
        public FrmColorRange()
        {
            InitializeComponent();
            // Pre-fills the range box so that OK works straight away on the selection.
            refEditRange.Text = XlUtils.GetSelectionRange();
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void SetColor(object sender, EventArgs e)
        {
            RunCommand(() => PickColor(lblColor));
        }

        private void Ok(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                // On a bad range the form stays open, so the user can correct the input.
                if (!XlUtils.IsRange(refEditRange.Text))
                {
                    MessageFormFillError("Укажите корректный диапазон ячеек");
                    return;
                }

                Excel.Range range = XlApp.Range[refEditRange.Text];
                int band = (int)numBand.Value;
                XlUtils.DoFast(() =>
                {
                    // Clearing returns before the loop, so the colour and band size are ignored.
                    if (chkClear.Checked)
                    {
                        range.Interior.Pattern = Excel.XlPattern.xlPatternNone;
                        return;
                    }
                    for (int row = 1; row <= range.Rows.Count; row++)
                    {
                        // Integer division gives each row a band index counted from 0, and even
                        // bands are coloured. For example, with band 2, rows 1 and 2 fall in band
                        // 0 and are coloured, rows 3 and 4 fall in band 1 and are skipped, and
                        // rows 5 and 6 are coloured. Rows that are skipped keep whatever fill they
                        // already had.
                        if ((row - 1) / band % 2 == 0)
                        {
                            ((Excel.Range)range.Rows[row]).Interior.Color = lblColor.BackColor;
                        }
                    }
                });
                // The form closes only after a successful run.
                Close();
            });
        }
    }
}
