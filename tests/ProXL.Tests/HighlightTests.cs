/*
 * Drives the colour map and the cross selection against a host sheet and checks the fill and font
 * colours they paint, and that switching them off restores what was there. Each test builds the
 * same A1:B5 table through Table and starts a manager. It reads colours back as OLE doubles
 * through Fill and Font and compares them with setting colours converted by Ole. The settings
 * tests first save through a form, so the manager made next reads what the form wrote to the
 * shared add-in settings.
 */
using System;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.ColorMap;
using ProXL.Modules.CrossSelection;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The colour map and the cross selection, started and stopped as CommandsRunner does, and
    /// their settings forms.
    /// </summary>
    public class HighlightTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts its own host and works on
        /// that host's sheet.
        /// </summary>
        private readonly Worksheet _sheet = Host.Start().Sheet();

        private static SettingsData.Settings Settings => Globals.ThisAddIn.Settings.Data;

        /// <summary>
        /// Interop hands the colour back boxed as a double, so the asserts compare doubles such as
        /// 16777215d for an unfilled white cell.
        /// </summary>
        private double Fill(string address) => (double)_sheet.Range[address].Interior.Color;

        private double Font(string address) => (double)_sheet.Range[address].Font.Color;

        /// <summary>
        /// Settings hold colours as ARGB ints while Excel reports OLE values, so both sides are
        /// turned into OLE before they are compared.
        /// </summary>
        private static double Ole(int argb) => ColorTranslator.ToOle(Color.FromArgb(argb));

        /// <summary>
        /// A1:B5: text, a number with a decimal part, a date, a time, a formula, a logical value, an error, an empty cell,
        /// a number; A1 filled red with a blue font.
        /// </summary>
        private void Table()
        {
            // B2 is a DateTime on the 1899-12-30 base, which Excel stores as a bare time of day,
            // so it falls in the time category rather than the date one.
            _sheet.Range["A1:B5"].Value = new object[,]
            {
                { "текст", 12.5 }, { new DateTime(2024, 1, 15), new DateTime(1899, 12, 30, 12, 30, 0) }, { "=1+1", true }, { "=1/0", null }, { 7, "x" },
            };
            _sheet.Range["A1"].Interior.Color = 255;
            _sheet.Range["A1"].Font.Color = 16711680;
            // The selection stops at row 4, so A5 stays unfilled in the first test even though it
            // holds a number, which shows the map works only on the selection.
            _sheet.Range["A1:B4"].Select();
        }

        [Fact]
        public void TheColourMapColoursEachCategoryAndOffGivesTheColoursBack()
        {
            Table();
            var map = new ColorMapManager();
            map.On();

            var p = Settings.ColorMap;
            // Pairs each category colour with the cell holding that kind of value: A1 text, B1
            // number, A2 date, B2 time, A3 formula, B3 logical, A4 error.
            Assert.Equal(new[] { p.ColorTextInt, p.ColorNumbersInt, p.ColorDatesInt, p.ColorTimesInt, p.ColorFormulasInt, p.ColorLogicInt, p.ColorErrorsInt }.Select(Ole),
                new[] { "A1", "B1", "A2", "B2", "A3", "B3", "A4" }.Select(Fill));
            // B4 is empty and the empty category is off at this point, so it stays white.
            Assert.Equal(16777215d, Fill("B4"));
            Assert.Equal(16777215d, Fill("A5"));
            // The text font colour replaces A1's own blue font while the map is on.
            Assert.Equal(Ole(p.ColorTextFont), Font("A1"));

            // Off gives the mapped sheet its look back, whichever sheet is active.
            var other = (Worksheet)_sheet.Application.ActiveWorkbook.Worksheets.Add();
            other.Range["A1"].Value = "другой";
            map.Off();
            Assert.Equal(new[] { 255d, 16777215d, 16777215d }, new[] { "A1", "B1", "A4" }.Select(Fill));
            Assert.Equal(new[] { 16711680d, 0d }, new[] { "A1", "B1" }.Select(Font));
            // Patterns are compared too: A1 must go back to a solid fill and B1 to no pattern, not
            // merely to a white solid fill.
            Assert.Equal(new object[] { XlPattern.xlPatternSolid, XlPattern.xlPatternNone }, new[] { "A1", "B1" }.Select(a => (object)_sheet.Range[a].Interior.Pattern));
            // 5 is the colour index the test expects for A1's blue font, and B1 must get the
            // automatic font colour back.
            Assert.Equal(new object[] { 5, (int)XlColorIndex.xlColorIndexAutomatic }, new[] { "A1", "B1" }.Select(a => (object)_sheet.Range[a].Font.ColorIndex));
            Assert.Equal(XlPattern.xlPatternNone, other.Range["A1"].Interior.Pattern);
        }

        [Fact]
        public void TheMapSettingsAreKeptAndTakenByTheNextMap()
        {
            Table();
            // Setting the label's BackColor picks the empty-cell colour without the colour dialog,
            // and OK writes every choice to the shared settings.
            var form = Show(new FrmColorMapSettings());
            Set(form, "chkEmpty", true);
            Set(form, "chkText", false);
            form.Controls.Find("lblEmptyInt", true)[0].BackColor = Color.Yellow;
            Click(form, "btnOk");
            Assert.True(Settings.ColorMap.CheckEmpty);

            new ColorMapManager().On();
            Assert.Equal(ColorTranslator.ToOle(Color.Yellow), Fill("B4"));
            // Text was unticked, so A1 keeps its own red fill under the new map.
            Assert.Equal(255d, Fill("A1"));
        }

        [Fact]
        public void TheCrossFollowsTheActiveCellAndLeavesTheSheetAsItWas()
        {
            Table();
            _sheet.Range["B2"].Select();
            var cross = new CrossSelectionManager(_sheet);
            cross.Start();
            double green = Ole(Settings.CrossSelection.HighlightColor);
            // With B2 active, row 2 and column B of the table are lit, while A3 lies outside both
            // and stays white.
            Assert.Equal(new[] { green, green, green, green, 16777215d }, new[] { "A2", "B2", "B1", "B5", "A3" }.Select(Fill));

            _sheet.Range["A4"].Select();
            // Two moves check that each move clears the previous cross: after B5 only row 5 and
            // column B are lit, A4 is white again and A1 keeps its red.
            _sheet.Range["B5"].Select();
            Assert.Equal(new[] { green, green, green, 255d, 16777215d }, new[] { "A5", "B1", "B4", "A1", "A4" }.Select(Fill));

            // After Stop, a new selection paints nothing and the cells the cross lit are left with
            // no pattern, while A1's own fill survives.
            cross.Stop();
            _sheet.Range["A2"].Select();
            Assert.Equal(255d, Fill("A1"));
            Assert.All(new[] { "A2", "B1", "B2", "A5", "B5" }, a => Assert.Equal(XlPattern.xlPatternNone, _sheet.Range[a].Interior.Pattern));
        }

        [Fact]
        public void TheCrossColourIsKeptAndTakenByTheNextCross()
        {
            Table();
            var form = Show(new FrmCrossSelectionSettings());
            // Orange is picked through the label, as in the map test, and OK keeps it for the next
            // manager.
            form.Controls.Find("lblColor", true)[0].BackColor = Color.Orange;
            Click(form, "btnOk");

            _sheet.Range["A1"].Select();
            new CrossSelectionManager(_sheet).Start();
            // B1 is in column... of the cross around A1, in row 1, so it shows the kept colour.
            Assert.Equal(ColorTranslator.ToOle(Color.Orange), Fill("B1"));
        }
    }
}
