using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using ProXL.Base;
using ProXL.Utils;

namespace ProXL.Modules.SheetsMerge
{
    /// <summary>
    /// Stacks the values of the sheets' used ranges one under another on a new sheet at the end of
    /// the workbook; with a shared header its first row is taken from the first sheet only.
    /// </summary>
    public partial class FrmSheetsMerge : FrmBase
    {
        private readonly List<Worksheet> _worksheets;

        public FrmSheetsMerge(List<Worksheet> worksheets)
        {
            InitializeComponent();
            _worksheets = worksheets;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                var workbook = (Workbook)_worksheets[0].Parent;
                XlUtils.DoFast(() =>
                {
                    var target = (Worksheet)workbook.Worksheets.Add(After: workbook.Worksheets[workbook.Worksheets.Count]);
                    int row = 1;
                    // In the order of the workbook, whatever the order they were selected in.
                    foreach (var sheet in _worksheets.OrderBy(ws => ws.Index))
                    {
                        var used = sheet.UsedRange;
                        // An empty sheet's used range is its one empty cell.
                        if (used.Count == 1 && used.Value2 == null)
                        {
                            continue;
                        }
                        int skip = chboxHeader.Checked && row > 1 ? 1 : 0;
                        int rows = used.Rows.Count - skip, columns = used.Columns.Count;
                        if (rows == 0)
                        {
                            continue;
                        }
                        var source = sheet.Range[sheet.Cells[used.Row + skip, used.Column], sheet.Cells[used.Row + skip + rows - 1, used.Column + columns - 1]];
                        target.Range[target.Cells[row, 1], target.Cells[row + rows - 1, columns]].Value = source.Value;
                        row += rows;
                    }
                });
                Close();
            });
        }
    }
}
