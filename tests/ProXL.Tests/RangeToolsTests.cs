/*
 * Opens each range-tool form after selecting cells, so its range box starts out holding the
 * selection's address. The tests then set controls by name, press OK and read the cells back; a
 * single message returned by Click marks a refusal, and a form is shown again for a second
 * scenario. Fills are compared with 65535, Excel's number for the yellow picked on lblColor.
 */
using System.Drawing;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.ColorDuplicate;
using ProXL.Modules.ColorRange;
using ProXL.Modules.FillEmptyCells;
using ProXL.Modules.MergeSaveText;
using ProXL.Modules.TableMatching;
using ProXL.Modules.UniqueList;
using ProXL.Modules.UseFormulas;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The range tools' forms as CommandsRunner shows them, their range box filled from the
    /// selection.
    /// </summary>
    public class RangeToolsTests
    {
        /// <summary>
        /// Each test starts its own host and works on that host's sheet.
        /// </summary>
        private readonly Worksheet _sheet = Host.Start().Sheet();

        private Range R(string address) => _sheet.Range[address];

        [Fact]
        public void RowsAreFilledInBandsOfTheHeightChosenOrClearedOfFill()
        {
            R("A1:B6").Select();
            var form = Show(new FrmColorRange());
            // The range box is prefilled with the selection's absolute address.
            Assert.Equal("$A$1:$B$6", form.Controls.Find("refEditRange", true)[0].Text);
            Set(form, "numBand", 2);
            form.Controls.Find("lblColor", true)[0].BackColor = Color.Yellow;
            Click(form, "btnOk");
            // With bands of 2 rows, rows 1-2 and 5-6 are filled and rows 3-4 are not; one cell of
            // each row is sampled.
            Assert.Equal(new[] { true, true, false, false, true, true }, new[] { "B1", "A2", "A3", "B4", "A5", "B6" }.Select(a => (double)R(a).Interior.Color == 65535));

            form = Show(new FrmColorRange());
            Set(form, "refEditRange", "");
            // An empty range box is refused with a message.
            Assert.Equal("Укажите корректный диапазон ячеек", Assert.Single(Click(form, "btnOk")));
            Set(form, "refEditRange", "A1:B6");
            Set(form, "chkClear", true);
            Click(form, "btnOk");
            // With chkClear the fill is removed instead of painted.
            Assert.Equal(XlPattern.xlPatternNone, R("A5").Interior.Pattern);
        }

        [Fact]
        public void CellsAreMergedKeepingTheirTextsJoined()
        {
            R("A1:C1").Value = new object[,] { { "а", "б", "в" } };
            R("A3:A4").Value = new object[,] { { "x" }, { "y" } };
            R("A1:C1").Select();
            var form = Show(new FrmMergeSaveText());
            Set(form, "txtDelimiter", "-");
            Click(form, "btnOk");
            // The texts are joined with the delimiter into A1, and B1 becomes part of the merge.
            Assert.Equal("а-б-в", (string)R("A1").Value);
            Assert.True(((WorksheetClass)_sheet).XL.Cell("B1").IsMerged());

            form = Show(new FrmMergeSaveText());
            // A typed range replaces the selection's address.
            Set(form, "refEditRange", "A3:A4");
            Set(form, "chkNewLine", true);
            Click(form, "btnOk");
            // chkNewLine joins with a line feed instead of the delimiter.
            Assert.Equal("x\ny", (string)R("A3").Value);
        }

        [Fact]
        public void EmptyCellsTakeTheValueAboveInTheRangeAndAFirstEmptyCellStaysEmpty()
        {
            R("A1:A6").Value = new object[,] { { "заголовок" }, { null }, { "x" }, { null }, { null }, { 5 } };
            // The selection starts at A2, below the header, so A2 has no value above it inside the
            // range.
            R("A2:A7").Select();
            Click(Show(new FrmFillEmptyCells()), "btnOk");
            // A2 stays empty though A1 has a value, A4 and A5 take x from A3, and the 5 stays.
            Assert.Equal(new object[] { null, "x", "x", "x", 5d }, _sheet.Values("A2:A6"));
        }

        [Fact]
        public void EmptyCellsTakeTheValueOnTheirLeftOrTheValueTyped()
        {
            R("A1:C2").Value = new object[,] { { 1, null, null }, { null, 2, 3 } };
            R("A1:C2").Select();
            var form = Show(new FrmFillEmptyCells());
            Set(form, "rbtnFromLeft", true);
            Click(form, "btnOk");
            // Filling from the left: row 1 becomes 1 1 1, while A2, with nothing on its left,
            // stays empty.
            Assert.Equal(new object[] { 1d, 1d, 1d, null, 2d, 3d }, _sheet.Values("A1:C2"));

            form = Show(new FrmFillEmptyCells());
            Set(form, "rbtnValue", true);
            // The typed-value option refuses an empty box.
            Assert.Equal("Укажите значение для заполнения", Assert.Single(Click(form, "btnOk")));
            Set(form, "txtValue", "0");
            Click(form, "btnOk");
            // The typed 0 is stored as a number in the cell left empty before.
            Assert.Equal(0d, (double)R("A2").Value);
        }

        [Fact]
        public void EachCellGoesIntoTheFormulaInPlaceOfTheHashSign()
        {
            R("A1:A2").Value = new object[,] { { 1.234 }, { "=A1*2" } };
            R("A1:A2").Select();
            var form = Show(new FrmUseFormulas());
            // The # marks where each cell goes into the formula, written with semicolons.
            Set(form, "txtFormula", "ROUND(#;2)");
            Click(form, "btnOk");
            // A constant is put in as its value, shown here with the local comma.
            Assert.Equal("=ROUND(1,234;2)", (string)R("A1").FormulaLocal);
            // A formula cell is put in as its own expression in brackets, so =A1*2 becomes (A1*2).
            Assert.Equal("=ROUND((A1*2),2)", (string)R("A2").Formula);
            // A1 is rewritten first, to ROUND(1.234;2) = 1.23, so A2 gives ROUND(2.46,2) = 2.46
            // instead of 2.47.
            Assert.Equal(2.46, (double)R("A2").Value);

            form = Show(new FrmUseFormulas());
            Set(form, "txtFormula", "ROUND(A1;2)");
            // A formula without # is refused with one message, and the form stays open.
            Assert.Single(Click(form, "btnOk"));
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void DistinctValuesAreListedInTheirFirstOrderWithoutEmptyCells()
        {
            R("A1:B4").Value = new object[,] { { "б", "а" }, { null, "б" }, { "а", 1 }, { "Б", 1 } };
            R("A1:B4").Select();
            var form = Show(new FrmUniqueList());
            // Without a target cell the form asks for one.
            Assert.Equal("Укажите ячейку, с которой выводить список", Assert.Single(Click(form, "btnOk")));
            Set(form, "refEditTarget", "D2");
            Click(form, "btnOk");
            // Cells are read row by row: б, а, then 1 and Б; repeats and the empty A2 are skipped,
            // and б and Б count as different.
            Assert.Equal(new object[] { "б", "а", 1d, "Б", null }, _sheet.Values("D2:D6"));

            form = Show(new FrmUniqueList());
            Set(form, "refEditRange", "A1:A4");
            // With the new-sheet option the list goes to a new sheet, which becomes active,
            // starting at A1.
            Set(form, "rbtnNewSheet", true);
            Click(form, "btnOk");
            // Column A alone gives б, а, Б.
            Assert.Equal(new object[] { "б", "а", "Б" }, ((Worksheet)_sheet.Application.ActiveSheet).Values("A1:A3"));
        }

        [Theory]
        [InlineData(false, new[] { "B1", "B2" })]
        [InlineData(true, new[] { "A1", "A2", "B1", "B2" })]
        public void CellsWhoseValueRepeatsAreFilledWithOrWithoutTheirCase(bool ignoreCase, string[] filled)
        {
            R("A1:B3").Value = new object[,] { { "Да", 5 }, { "да", 5 }, { "нет", null } };
            // The selection runs one row past the data; the empty cells there and in B3 are not
            // filled.
            R("A1:B4").Select();
            var form = Show(new FrmColorDuplicate());
            form.Controls.Find("lblColor", true)[0].BackColor = Color.Yellow;
            Set(form, "chkIgnoreCase", ignoreCase);
            Click(form, "btnOk");
            // The 5s in B1 and B2 always repeat; Да and да count as a repeat only when case is
            // ignored.
            Assert.Equal(filled, new[] { "A1", "A2", "A3", "B1", "B2", "B3" }.Where(a => (double)R(a).Interior.Color == 65535));
        }

        [Fact]
        public void RowsWithoutAnEqualRowInTheOtherTableAreFilledAndCounted()
        {
            R("A1:B3").Value = new object[,] { { 1, "a" }, { 2, "b" }, { 2, "b" } };
            R("D1:E2").Value = new object[,] { { 2, "b" }, { 3, "c" } };
            R("A1:B3").Select();
            var form = Show(new FrmMatching());
            Set(form, "refEditSecond", "D1:D2");
            // A second table of another width is refused.
            Assert.Equal("Таблицы должны быть одной ширины", Assert.Single(Click(form, "btnOk")));
            Set(form, "refEditSecond", "D1:E2");
            form.Controls.Find("lblColor", true)[0].BackColor = Color.Yellow;

            // Row 1, holding 1 a, has no pair in the second table, and 3 c in row 2 of the second
            // has none in the first; both 2 b rows pair with the single one in the second table.
            Assert.Equal("Строк без пары в первой таблице: 1\nСтрок без пары во второй таблице: 1", Assert.Single(Click(form, "btnOk")));
            // Only unmatched rows are filled, across their full width.
            Assert.Equal(new[] { "A1", "B1", "D2", "E2" }, new[] { "A1", "B1", "A2", "B3", "D1", "D2", "E2" }.Where(a => (double)R(a).Interior.Color == 65535));
        }
    }
}
