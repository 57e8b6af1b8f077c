using System;
using System.Collections.Generic;
using System.Linq;
using ProXL.Base;
using ProXL.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.ColorDuplicate
{
    /// <summary>
    /// Fills every cell of the used part of a range whose value is in the range more than once,
    /// values compared as text, with or without their case; empty cells are no values.
    /// </summary>
    public partial class FrmColorDuplicate : FrmBase
    {
        public FrmColorDuplicate()
        {
            InitializeComponent();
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
                if (!XlUtils.IsRange(refEditRange.Text))
                {
                    MessageFormFillError("Укажите корректный диапазон ячеек");
                    return;
                }

                Excel.Range range = XlUtils.GetUsedRange(XlApp.Range[refEditRange.Text]);
                var cells = range == null ? new List<Excel.Range>() : range.Cells.Cast<Excel.Range>().Where(c => Convert.ToString((object)c.Value) != "").ToList();
                var counts = cells.GroupBy(c => Convert.ToString((object)c.Value), chkIgnoreCase.Checked ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal)
                    .Where(g => g.Count() > 1);
                XlUtils.DoFast(() =>
                {
                    foreach (var cell in counts.SelectMany(g => g))
                    {
                        cell.Interior.Color = lblColor.BackColor;
                    }
                });
                Close();
            });
        }
    }
}
