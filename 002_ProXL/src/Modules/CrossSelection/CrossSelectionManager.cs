using System.Collections.Generic;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.CrossSelection
{
    /// <summary>
    /// While started, fills the row and the column of the sheet's active cell, within its used
    /// range, with the colour of the settings; the cells get their own fill back when the cross
    /// moves on and when it stops.
    /// </summary>
    internal class CrossSelectionManager
    {
        private readonly Excel.Worksheet _worksheet;

        /// <summary>
        /// The cells under the cross, with their fill from before.
        /// </summary>
        private readonly List<(Excel.Range Cell, dynamic Pattern, dynamic Color)> _saved = new List<(Excel.Range, dynamic, dynamic)>();

        public CrossSelectionManager(Excel.Worksheet worksheet)
        {
            _worksheet = worksheet;
        }

        public void Start()
        {
            _worksheet.SelectionChange += Highlight;
            Highlight(_worksheet.Application.ActiveCell);
        }

        public void Stop()
        {
            _worksheet.SelectionChange -= Highlight;
            Restore();
        }

        private void Highlight(Excel.Range target)
        {
            Restore();
            var app = _worksheet.Application;
            var cell = app.ActiveCell;
            var used = _worksheet.UsedRange;
            var color = Color.FromArgb(Globals.ThisAddIn.Settings.Data.CrossSelection.HighlightColor);
            foreach (var line in new[] { app.Intersect(used, cell.EntireRow), app.Intersect(used, cell.EntireColumn) })
            {
                if (line == null)
                {
                    continue;
                }
                foreach (Excel.Range c in line.Cells)
                {
                    _saved.Add((c, c.Interior.Pattern, c.Interior.Color));
                }
                line.Interior.Color = color;
            }
        }

        // The cell where the row and the column cross is kept twice: it gets its first colour.
        private void Restore() => Utils.XlUtils.RestoreFills(_saved);
    }
}
