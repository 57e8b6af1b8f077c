/*
 * Paints each cell of the selected range by the kind of value it holds, and later puts the
 * original look back. On checks that the selection is a range and records each cell's interior
 * colour, pattern, font colour and font colour index in a list. It then applies the colour pair
 * from the ColorMap settings for the first kind that matches. Off walks that list and writes the
 * saved values back, so it restores only what the latest On recorded. On clears the list before
 * each run.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ProXL.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.ColorMap
{
       internal class ColorMapManager
    {
        #region private readonly fields

        /// <summary>
        /// Holds one entry per cell visited by the latest On, in cell order; Off reads it but does
        /// not empty it.
        /// </summary>
        private readonly List<SaveCellColorMap> _saveCellColorMaps = new List<SaveCellColorMap>();

        #endregion

        #region public methods

        public void On()
        {
            // A selection that is not a range gets an error box, and nothing is changed or saved.
            if (ShowMsgIfNotRangeSelection())
            {
                return;
            }

            var p = Globals.ThisAddIn.Settings.Data.ColorMap;
            var app = Globals.ThisAddIn.Application;
            var r = app.Selection as Excel.Range;
            // The cells worked on are those XlUtils.GetUsedRange returns for the selection; a null
            // result ends the call before the saved list is touched.
            r = XlUtils.GetUsedRange(r);

            if (r == null)
            {
                return;
            }

            _saveCellColorMaps.Clear();

            foreach (var cell in r.Cells)
            {
                var c = cell as Excel.Range;

                SaveCellColorMap scm;
                // The cell itself, so Off finds it whichever sheet is active then.
                scm.Cell = c;
                // Excel's colours are OLE (BGR) numbers.
                scm.ColorInt = ColorTranslator.FromOle((int)c.Interior.Color);
                scm.Pattern = c.Interior.Pattern;
                scm.ColorFont = ColorTranslator.FromOle((int)c.Font.Color);
                scm.FontColorIndex = c.Font.ColorIndex;
                // The state is saved before any colour is written, so Off can undo every cell this
                // loop recolours.
                _saveCellColorMaps.Add(scm);

                // Checks run in a fixed order and the first enabled match wins: empty, error,
                // formula, logical, text, then number. A formula that returns text is painted as a
                // formula, and a cell matching nothing keeps its look.
                if ((p.CheckEmpty) && (c.Value == null))
                {
                    // Settings hold ARGB ints, and FromArgb turns them back into colours.
                    c.Interior.Color = Color.FromArgb(p.ColorEmptyInt);
                    c.Font.Color = Color.FromArgb(p.ColorEmptyFont);
                }
                else
                    if ((p.CheckErrors) && app.WorksheetFunction.IsError(c))
                {
                    c.Interior.Color = Color.FromArgb(p.ColorErrorsInt);
                    c.Font.Color = Color.FromArgb(p.ColorErrorsFont);
                }
                else
                        if ((p.CheckFormulas) && ((bool)c.HasFormula))
                {
                    c.Interior.Color = Color.FromArgb(p.ColorFormulasInt);
                    c.Font.Color = Color.FromArgb(p.ColorFormulasFont);
                }
                else
                            if ((p.CheckLogic) && (app.WorksheetFunction.IsLogical(c)))
                {
                    c.Interior.Color = Color.FromArgb(p.ColorLogicInt);
                    c.Font.Color = Color.FromArgb(p.ColorLogicFont);
                }
                else
                                if ((p.CheckText) && (app.WorksheetFunction.IsText(c)))
                {
                    c.Interior.Color = Color.FromArgb(p.ColorTextInt);
                    c.Font.Color = Color.FromArgb(p.ColorTextFont);
                }
                else
                                    if (app.WorksheetFunction.IsNumber(c))
                {
                    // Value is a DateTime for date-formatted cells, so its string parses back; a
                    // plain number such as 42 or 12,5 falls through.
                    var s = c.Value.ToString();
                    System.DateTime dt;

                    // A value at 00:00 counts as a date and any other time of day as a time. When
                    // the matching flag is off, the cell is left unpainted rather than falling
                    // through to the numbers colour.
                    if (System.DateTime.TryParse(s, out dt) && c.Value is System.DateTime)
                    {
                        if (dt.TimeOfDay == System.TimeSpan.Zero)
                        {
                            if (p.CheckDates)
                            {
                                c.Interior.Color = Color.FromArgb(p.ColorDatesInt);
                                c.Font.Color = Color.FromArgb(p.ColorDatesFont);
                            }
                        }
                        else if (p.CheckTimes)
                        {
                            c.Interior.Color = Color.FromArgb(p.ColorTimesInt);
                            c.Font.Color = Color.FromArgb(p.ColorTimesFont);
                        }
                    }
                    else
                        if (s.Contains(":"))
                    {
                        // A number that is not a DateTime but whose text holds a colon is also
                        // treated as a time.
                        if (p.CheckTimes)
                        {
                            c.Interior.Color = Color.FromArgb(p.ColorTimesInt);
                            c.Font.Color = Color.FromArgb(p.ColorTimesFont); 
                        }
                    }
                    else if (p.CheckNumbers)
                    {
                        // Only numbers that are neither dates nor times reach this colour.
                        c.Interior.Color = Color.FromArgb(p.ColorNumbersInt);
                        c.Font.Color = Color.FromArgb(p.ColorNumbersFont);
                    }
                }
            }
        }

        public void Off()
        {
            foreach (var scm in _saveCellColorMaps)
            {
                var c = scm.Cell;
                c.Interior.Color = scm.ColorInt;
                c.Interior.Pattern = scm.Pattern;
                c.Font.Color = scm.ColorFont;
                // Writing Font.Color above sets a fixed colour, so a font that was automatic is
                // switched back to automatic here.
                if (scm.FontColorIndex == (int)Excel.XlColorIndex.xlColorIndexAutomatic)
                {
                    c.Font.ColorIndex = Excel.XlColorIndex.xlColorIndexAutomatic;
                }
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Shows an error box and returns true when XlUtils.TypeName reports the selection as
        /// anything other than a range; the caller stops on true.
        /// </summary>
        private static bool ShowMsgIfNotRangeSelection()
        {
            if (XlUtils.TypeName(Globals.ThisAddIn.Application.Selection) !=
                XlUtils.SelectionType.Range)
            {
                MessageBox.Show(
                    "Необходимо выбрать диапазон",
                    "ProXL",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return true;
            }

            return false;
        }

        #endregion

        #region private struct SaveCellColorMap

        /// <summary>
        /// Snapshot of one cell: the cell reference plus its interior and font formatting from
        /// before the map was applied. Pattern and FontColorIndex are kept as the dynamic values
        /// Excel returns.
        /// </summary>
        private struct SaveCellColorMap
        {
            public Excel.Range Cell;
            public Color ColorInt;
            public dynamic Pattern;
            public Color ColorFont;
            public dynamic FontColorIndex;
        }

        #endregion
    }
}
