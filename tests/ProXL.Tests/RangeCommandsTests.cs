/*
 * Calls the RangeCommands and WorksheetCommands statics directly on ranges of a fresh sheet and
 * checks the sheet afterwards. Each test fills cells with Fill, runs one command on that range or
 * on the used range, and compares values, formulas, comments, shapes or arrows. The text commands
 * share one theory, so every case rule is held to the same limits: hidden rows and formulas are
 * left alone. The interchange and print-screen tests also pin the messages for selections the
 * commands refuse.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.Commands;
using Xunit;

namespace ProXL.Tests
{
    /// <summary>
    /// The range commands, called as CommandsRunner calls them: on the selection or the used range.
    /// </summary>
    public class RangeCommandsTests
    {
        /// <summary>
        /// Each test instance starts its own host and takes its sheet.
        /// </summary>
        private readonly Worksheet _sheet = Host.Start().Sheet();

        private Range R(string address) => _sheet.Range[address];

        /// <summary>
        /// The values array must match the address's shape; the range is returned so that a command
        /// can run on exactly what was filled.
        /// </summary>
        private Range Fill(string address, object[,] values)
        {
            var range = _sheet.Range[address];
            range.Value = values;
            return range;
        }

        /// <summary>
        /// Each row pairs a command with its input and the text it must produce; TextLikeSentense
        /// capitalises after ". " and "! ", and DeleteDoubleSpace both trims and collapses runs of
        /// spaces.
        /// </summary>
        public static TheoryData<Action<Range>, string, string> TextCommands => new TheoryData<Action<Range>, string, string>
        {
            { RangeCommands.TextUCase, "мир и труд", "МИР И ТРУД" },
            { RangeCommands.TextLCase, "Мир И Труд", "мир и труд" },
            { RangeCommands.TextLikeSentense, "пЕРВОЕ. вТОРОЕ! третье", "Первое. Второе! Третье" },
            { RangeCommands.TextUCaseFirst, "мир и труд", "Мир И Труд" },
            { RangeCommands.TextChangeCase, "Мир", "мИР" },
            { RangeCommands.DeleteDoubleSpace, "  мир   и  труд ", "мир и труд" },
        };

        [Theory]
        [MemberData(nameof(TextCommands))]
        public void TextCommandsChangeOnlyVisibleConstants(Action<Range> command, string text, string expected)
        {
            // A1 is a visible constant, A2 the same text in the row hidden next, and A3 a formula
            // giving that text.
            var range = Fill("A1:A3", new object[,] { { text }, { text }, { "=\"" + text + "\"" } });
            _sheet.Rows[2].Hidden = true;

            command(range);

            Assert.Equal(expected, _sheet.Range["A1"].Value);
            // The hidden row keeps its text and A3 still holds a formula, so only A1 changes.
            Assert.Equal(text, _sheet.Range["A2"].Value);
            Assert.StartsWith("=", (string)_sheet.Range["A3"].Formula);
        }

        [Fact]
        public void PastOnlyValueTurnsFormulasIntoValues()
        {
            var range = Fill("A1:A2", new object[,] { { 2 }, { "=A1*21" } });

            RangeCommands.PastOnlyValue(range);

            // A2 held =A1*21, so with A1 = 2 it now holds the constant 42.
            Assert.Equal("42", _sheet.Range["A2"].Formula);
        }

        [Fact]
        public void FormulaToCommentNotesTheFormula()
        {
            var range = Fill("A1:B1", new object[,] { { 2, "=A1*3" } });
            // B1 already has a comment; after the command it must be the only one, now holding the
            // formula.
            _sheet.Range["B1"].AddComment("старая заметка");

            RangeCommands.FormulaToComment(range);

            var comment = _sheet.Comments.Cast<Comment>().Single();
            Assert.Equal("$B$1", ((Range)comment.Parent).get_Address());
            // The formula text is read from the comment shape's AlternativeText.
            Assert.Equal("=A1*3", comment.Shape.AlternativeText);
        }

        [Fact]
        public void RelationArrowsAreShownAndCleared()
        {
            // A1 feeds B1 and B1 feeds C1, giving two precedent arrows.
            var range = Fill("A1:C1", new object[,] { { 1, "=A1+1", "=B1*2" } });

            RangeCommands.ShowAllRelation(range);
            // ToList copies the arrows before ClearArrows empties the collection.
            var arrows = ((WorksheetClass)_sheet).Arrows.ToList();
            WorksheetCommands.ClearArrows(_sheet);
            // Passing null must not throw.
            WorksheetCommands.ClearArrows(null);

            Assert.Contains(("A1", "B1"), arrows);
            Assert.Contains(("B1", "C1"), arrows);
            Assert.Empty(((WorksheetClass)_sheet).Arrows);
        }

        [Fact]
        public void OnlyReallyEmptyRowsAndColumnsAreDeleted()
        {
            // In B2:D5 row 3 and column C are wholly empty; row 4 only has D4 filled, so it stays.
            Fill("B2:D5", new object[,] { { "a", null, "b" }, { null, null, null }, { null, null, "c" }, { "d", null, "e" } });

            RangeCommands.DeleteEmptyRows(_sheet.UsedRange);
            RangeCommands.DeleteEmptyColumns(_sheet.UsedRange);

            // Deleting row 3 and then column C shrinks the used range from B2:D5 to B2:C4, with
            // D's values moved into C.
            Assert.Equal("$B$2:$C$4", _sheet.UsedRange.get_Address());
            Assert.Equal(new object[] { "a", "b", null, "c", "d", "e" }, _sheet.Values("B2:C4"));
        }

        [Fact]
        public void InterchangeSwapsColumnsRowsAndBlocks()
        {
            // The rows start as 1 2 3 4 and 5 6 7 8.
            Fill("A1:D2", new object[,] { { 1, 2, 3, 4 }, { 5, 6, 7, 8 } });

            // The areas differ in width: the two-column C:D block moves to the front, B stays, and
            // A goes last, giving 3 4 2 1.
            RangeCommands.InterchangeColumns(_sheet.Range["A:A,C:D"]);
            Assert.Equal(new object[] { 3d, 4d, 2d, 1d, 7d, 8d, 6d, 5d }, _sheet.Values("A1:D2"));

            RangeCommands.InterchangeRows(_sheet.Range["1:1,2:2"]);
            // The two one-row areas swap whole rows.
            Assert.Equal(new object[] { 7d, 8d, 6d, 5d, 3d, 4d, 2d, 1d }, _sheet.Values("A1:D2"));

            RangeCommands.InterchangeRange(_sheet.Range["A1,D2"]);
            // The single cells A1, holding 7, and D2, holding 1, trade values.
            Assert.Equal(new object[] { 1d, 8d, 6d, 5d, 3d, 4d, 2d, 7d }, _sheet.Values("A1:D2"));
        }

        [Fact]
        public void InterchangeRefusesWrongSelections()
        {
            // The messages, in order: two areas are needed, they must match in size, columns must
            // be whole, and rows must be whole.
            Assert.Equal("Необходимо выбрать две области ячеек", Assert.Throws<ArgumentException>(() => RangeCommands.InterchangeRange(R("A1:B2"))).Message);
            Assert.Equal("Необходимо выбрать одинаковые по размеру диапазоны", Assert.Throws<ArgumentException>(() => RangeCommands.InterchangeRange(R("A1:B2,D1:D2"))).Message);
            Assert.Equal("Необходимо выделять столбцы целиком", Assert.Throws<ArgumentException>(() => RangeCommands.InterchangeColumns(R("A1:A5,C:C"))).Message);
            Assert.Equal("Необходимо выбрать строки целиком", Assert.Throws<ArgumentException>(() => RangeCommands.InterchangeRows(R("1:1,A3:B3"))).Message);
        }

        [Fact]
        public void HiddenRunsAtTheTopMiddleAndBottomAreDeleted()
        {
            // Seven rows, with 1-2, 4 and 6-7 hidden below, so hidden runs sit at the top, in the
            // middle and at the bottom.
            Fill("A1:B7", new object[,] { { 1, 1 }, { 2, 2 }, { 3, 3 }, { 4, 4 }, { 5, 5 }, { 6, 6 }, { 7, 7 } });
            foreach (string rows in new[] { "1:2", "4:4", "6:7" })
            {
                _sheet.Rows[rows].Hidden = true;
            }

            RangeCommands.DeleteFilteredRows(_sheet.UsedRange);

            Assert.Equal("$A$1:$B$2", _sheet.UsedRange.get_Address());
            // Rows 3 and 5, the only visible ones, move up to rows 1 and 2 and stay visible.
            Assert.Equal(new object[] { 3d, 3d, 5d, 5d }, _sheet.Values("A1:B2"));
            Assert.False((bool)_sheet.Range["A1:A2"].EntireRow.Hidden);
        }

        [Fact]
        public void MergeKeepsTheTextsOfAllCells()
        {
            var range = Fill("A1:C1", new object[,] { { "a", "b", "c" } });

            RangeCommands.MergeRangeSaveText(range, ", ");

            // The joined text goes into the first cell of the merge.
            Assert.Equal("a, b, c", _sheet.Range["A1"].Value);
            Assert.True(((WorksheetClass)_sheet).XL.Cell("A1").IsMerged());
        }

        [Fact]
        public void PrintScreenPastesThePictureBesideTheRange()
        {
            var range = Fill("A1:B2", new object[,] { { 1, 2 }, { 3, 4 } });

            RangeCommands.PrintScreen(range);

            var picture = _sheet.Shapes.Cast<Shape>().Single();
            // The picture is placed at C1, just right of A1:B2, and is as wide as the range.
            Assert.Equal("$C$1", picture.TopLeftCell.get_Address());
            Assert.Equal((double)range.Width, picture.Width, 0);
            // A range of two areas is refused.
            Assert.Throws<ArgumentException>(() => RangeCommands.PrintScreen(R("A1,C3")));
        }

        [Fact]
        public void ImageToCellFitsThePictureInItsCell()
        {
            var cell = _sheet.Range["B2"];
            cell.ColumnWidth = 30;
            var stream = new MemoryStream();
            new Bitmap(100, 100).Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            ((WorksheetClass)_sheet).XL.AddPicture(stream).MoveTo(((WorksheetClass)_sheet).XL.Cell("B2"), 3, 3);
            var picture = _sheet.Shapes.Cast<Shape>().Single();

            RangeCommands.ImageToCell(picture);

            // The picture is fitted to the cell's height less 10, kept square like its source, and
            // centred horizontally in B2.
            Assert.Equal((double)cell.Height - 10, picture.Height, 0);
            Assert.Equal(picture.Height, picture.Width, 0);
            Assert.Equal((double)cell.Left + (double)cell.Width / 2, picture.Left + picture.Width / 2, 0);
            Assert.Equal("$B$2", picture.TopLeftCell.get_Address());
        }
    }
}
