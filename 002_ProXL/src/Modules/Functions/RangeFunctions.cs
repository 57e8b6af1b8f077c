/*
 * Static helpers that take Excel ranges and return facts about them or act on them: formulas,
 * comments, colours and fonts, counts and sums by colour, edge cells of a row or column, text
 * joins, lookups and cell type labels. Each method works on the live Excel object model through
 * interop, so the result reflects the sheet at the moment of the call. The picture methods (IMAGE,
 * QR, ISBN13, ISMN, ISSN) build a picture source and pass it to InsertImage, which places one
 * picture over the cell and returns an empty string so the cell itself shows nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;

#pragma warning disable 1591      // https://msdn.microsoft.com/ru-ru/library/528e6b3h.aspx

namespace ProXL.Modules.Functions
{
    internal static class RangeFunctions
    {
        public static bool HasFormula(Range range)
        {
            return range.HasFormula;
        }

        public static string GetFormulaLocal(Range range, bool R1C1 = false)
        {
            // Local variants give the formula in the user's interface language, with localized
            // function names and separators; R1C1 switches to row/column notation such as R[1]C
            // for the cell below.
            return (R1C1) ? range.FormulaR1C1Local : range.FormulaLocal;
        }

        public static string GetFormula(Range range, bool R1C1 = false)
        {
            return (R1C1) ? range.FormulaR1C1 : range.Formula;
        }

        public static string GetComment(Range range)
        {
            return range.Comment.Text(Type.Missing, Type.Missing, Type.Missing);
        }

        public static string GetInteriorColorRGB(Range range)
        {
            // Excel keeps red in the low byte and blue in the high byte, so the bytes are swapped
            // into RGB order; e.g. 255 (0x0000FF) gives FromArgb(255, 0, 0) and the string
            // #FF0000.
            int bgr = (int) range.Interior.Color;
            return ColorTranslator.ToHtml(Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF));
        }

        public static string GetFontColorRGB(Range range)
        {
            // Same byte swap as GetInteriorColorRGB, applied to the font colour.
            int bgr = (int) range.Font.Color;
            return ColorTranslator.ToHtml(Color.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF));
        }

        public static string GetHyperlinkAddress(Range range)
        {
            // Hyperlinks is 1-based, so this reads only the first hyperlink in the range.
            return range.Hyperlinks[1].Address;
        }

        public static int UniqCount(Range range, bool onlyVisible = false)
        {
            if (onlyVisible)
            {
                // Hidden rows and columns are dropped before counting, so filtered-out values add
                // nothing to the count.
                range = range.SpecialCells(XlCellType.xlCellTypeVisible);
            }

            // Cell by cell: the Value of a range of several areas is only its first area's.
            var values = new List<object>();
            foreach (Range cell in range.Cells)
            {
                values.Add(cell.Value);
            }

            // Distinct compares the boxed values with Equals, so the number 1 and the text "1"
            // count as two values, and all empty cells together count as one null value.
            return values.Distinct().Count();
        }

        public static int InteriorColorCount(Range range, Range cellTarget)
        {
            dynamic bgr;
            int count = 0;
            // Both colours are dynamic, so they compare by value, not by object reference.
            dynamic target = cellTarget.Interior.Color;

            // Enumerating a Range yields every single cell, so a block of 3 by 4 cells is checked
            // 12 times.
            foreach (Range x in range)
            {
                bgr = x.Interior.Color;

                if (bgr == target)
                {
                    count++;
                }
            }

            return count;
        }

        public static int FontColorCount(Range range, Range cellTarget)
        {
            dynamic bgr;
            int count = 0;
            // Same count as InteriorColorCount, matching on font colour instead of fill.
            dynamic target = cellTarget.Font.Color;

            foreach (Range x in range)
            {
                bgr = x.Font.Color;

                if (bgr == target)
                {
                    count++;
                }
            }

            return count;
        }

        public static decimal InteriorColorSum(Range range, Range cellTarget)
        {
            dynamic bgr;
            decimal sum = 0;
            dynamic target = cellTarget.Interior.Color;

            foreach (Range x in range)
            {
                bgr = x.Interior.Color;

                if (bgr == target)
                {
                    // A matching cell whose value can't become a decimal, such as text, is left
                    // out of the sum; an empty cell has a null value, which converts to 0.
                    try
                    {
                        decimal y = System.Convert.ToDecimal(x.Value);
                        sum += y;
                    }
                    catch { }
                }
            }

            return sum;
        }

        public static decimal FontColorSum(Range range, Range cellTarget)
        {
            dynamic bgr;
            decimal sum = 0;
            // Same sum as InteriorColorSum, matching on font colour instead of fill.
            dynamic target = cellTarget.Font.Color;

            foreach (Range x in range)
            {
                bgr = x.Font.Color;

                if (bgr == target)
                {
                    try
                    {
                        decimal y = System.Convert.ToDecimal(x.Value);
                        sum += y;
                    }
                    catch { }
                }
            }

            return sum;
        }

        public static Range FirstInRow(Range range)
        {
            // Starts at column A of the range's first row; if that cell shows nothing, End jumps
            // right to the next filled cell, as Ctrl+Right does.
            Range cell = (range.Parent as Worksheet).Cells[range.Row, 1] as Range;

            return cell.Text != string.Empty ? cell : cell.End[XlDirection.xlToRight];
        }

        public static Range FirstInColumn(Range range)
        {
            // Same as FirstInRow, but moving down from row 1 of the range's first column.
            Range cell = (range.Parent as Worksheet).Cells[1, range.Column] as Range;

            return cell.Text != string.Empty ? cell : cell.End[XlDirection.xlDown];
        }

        public static Range LastInRow(Range range)
        {
            Worksheet ws = (range.Parent as Worksheet);
            // Starts at the sheet's last column so the result doesn't depend on where the range
            // ends; if that cell is empty, End moves left to the last filled cell.
            Range cell = ws.Cells[range.Row, ws.Columns.Count] as Range;

            return cell.Text != string.Empty ? cell : cell.End[XlDirection.xlToLeft];
        }

        public static Range LastInColumn(Range range)
        {
            Worksheet ws = (range.Parent as Worksheet);
            // Starts at the sheet's last row; if that cell is empty, End moves up to the last
            // filled cell in the column.
            Range cell = ws.Cells[ws.Rows.Count, range.Column] as Range;

            return cell.Text != string.Empty ? cell : cell.End[XlDirection.xlUp];
        }

        public static bool IsUnderline(Range range)
        {
            bool x = false;

            // Only single and double underline count; other styles, such as the accounting ones,
            // and no underline give false.
            XlUnderlineStyle undl = (XlUnderlineStyle) range.Font.Underline;

            switch (undl)
            {
                case XlUnderlineStyle.xlUnderlineStyleDouble:
                case XlUnderlineStyle.xlUnderlineStyleSingle:
                    x = true;
                    break;
            }
            return x;
        }

        public static bool IsBold(Range range)
        {
            return range.Font.Bold;
        }

        public static bool IsItalic(Range range)
        {
            return range.Font.Italic;
        }

        public static string GetFontName(Range range)
        {
            return range.Font.Name;
        }

        public static double GetFontSize(Range range)
        {
            return range.Font.Size;
        }

        public static string GetNumberFormat(Range range)
        {
            return range.NumberFormatLocal;
        }

        public static int GetRowOutlineLevel(Range range)
        {
            // Only the first row of the range is read, so a multi-row range reports the level of
            // its top row.
            Range c = range.Rows[1] as Range;

            return (int) c.OutlineLevel;
        }

        public static int GetColoumnOutlineLevel(Range range)
        {
            // Only the first column of the range is read, so a multi-column range reports the
            // level of its leftmost column.
            Range c = range.Columns[1] as Range;

            return (int) c.OutlineLevel;
        }

        public static string ConcatenateRange(Range range, string separator = "")
        {
            string x = string.Empty;

            foreach (Range cell in range)
            {
                // Cells that display nothing are skipped, so they add no extra separators.
                if (cell.Text != string.Empty)
                {
                    x += separator + cell.Text;
                }
            }

            // Each piece was added with a separator in front, so the leading one is cut off; e.g.
            // cells a, empty, b with ", " build ", a, b" and return "a, b". With no text at all x
            // stays empty.
            if (x.Length > separator.Length)
            {
                x = x.Substring(separator.Length);
            }

            return x;
        }

        public static Range GetRandomCell(Range range)
        {
            // Next excludes its upper bound, so the result runs from 1 to Count inclusive,
            // matching the 1-based Cells index, which counts along each row and then down.
            int randomNumber = new Random().Next(1, range.Count + 1);

            return range.Cells[randomNumber] as Range;
        }

        public static int RowsCount(Range range = null)
        {
            // With no argument, the sheet of the active cell is used.
            Range x = ((range ?? Globals.ThisAddIn.Application.ActiveCell).Parent as Worksheet).UsedRange;

            // UsedRange need not start at row 1, so its first row is added back to give the last
            // used row number; e.g. used rows 3 to 7 give 3 - 1 + 5 = 7.
            return x.Row - 1 + x.Rows.Count;
        }

        public static int ColumnsCount(Range range = null)
        {
            Range x = ((range ?? Globals.ThisAddIn.Application.ActiveCell).Parent as Worksheet).UsedRange;

            // Same arithmetic for columns: the number of the last used column.
            return x.Column - 1 + x.Columns.Count;
        }

        public static string TypeCell(Range cell)
        {
            // The displayed text is tested, not the stored value, so number format and column
            // width affect the result, and the parses below use the current culture.
            string testCell = cell.Text;
            DateTime dt;
            double d;
            bool bl;

            // Each check returns a fixed label; their order decides which wins when the text would
            // parse as more than one type.
            if (testCell == string.Empty)
            {
                return "Пусто";
            }

            // A number first: 12,5 parses as a date too.
            if (double.TryParse(testCell, out d))
            {
                return "Число";
            }

            if (DateTime.TryParse(testCell, out dt))
            {
                return "Дата время";
            }

            if (bool.TryParse(testCell, out bl))
            {
                return "Логика";
            }

            // Error text such as #DIV/0! fails every parse above, so it reaches this check instead
            // of falling through to text.
            if (cell.Application.WorksheetFunction.IsError(cell))
            {
                return "Ошибка";
            }

            return "Текст";
        }

        public static string WorksheetName(Range range)
        {
            return (range.Parent as Worksheet).Name;
        }

        public static string WorkbookName(Range range)
        {
            return ((range.Parent as Worksheet).Parent as Workbook).Name;
        }

        public static string WorkbookFullName(Range range)
        {
            return ((range.Parent as Worksheet).Parent as Workbook).FullName;
        }

        public static string IMAGE(Range range, string source)
        {
            // The source is passed through as given, so it can be any file path or web address
            // AddPicture2 accepts.
            return InsertImage(source, range);
        }

        public static string QR(Range range, string text, long size = 300)
        {
            // size sets both sides of the square QR image in pixels; text is encoded for the query,
            // so & and # stay part of it.
            string uri = @"https://chart.googleapis.com/chart?chs=" + size + "x" + size + "&cht=qr&chl=" + Uri.EscapeDataString(text);
            return InsertImage(uri, range);
        }

        public static string ISBN13(Range range, string code)
        {
            // Only code varies in the request; the other query parameters fix the barcode type and
            // image settings.
            string uri = @"https://barcode.tec-it.com/barcode.ashx?data=" + code + "&code=ISBN13&multiplebarcodes=false&translate-esc=false&unit=Fit&dpi=96&imagetype=Gif&rotation=0&color=%23000000&bgcolor=%23ffffff&codepage=Default&qunit=Mm&quiet=0&eclevel=L";
            return InsertImage(uri, range);
        }

        public static string ISMN(Range range, string code)
        {
            // Same request as ISBN13, with the barcode type set to ISMN.
            string uri = @"https://barcode.tec-it.com/barcode.ashx?data=" + code + "&code=ISMN&multiplebarcodes=false&translate-esc=false&unit=Fit&dpi=96&imagetype=Gif&rotation=0&color=%23000000&bgcolor=%23ffffff&codepage=Default&qunit=Mm&quiet=0&eclevel=L";
            return InsertImage(uri, range);
        }

        public static string ISSN(Range range, string code)
        {
            // Same request as ISBN13, with the barcode type set to ISSN.
            string uri = @"https://barcode.tec-it.com/barcode.ashx?data=" + code + "&code=ISSN&multiplebarcodes=false&translate-esc=false&unit=Fit&dpi=96&imagetype=Gif&rotation=0&color=%23000000&bgcolor=%23ffffff&codepage=Default&qunit=Mm&quiet=0&eclevel=L";
            return InsertImage(uri, range);
        }

        private static string InsertImage(string source, Range range)
        {
            Worksheet ws = range.Worksheet;
            Shape sh;

            // Pictures are named after the cell's A1 address, so a picture left by an earlier call
            // for the same cell is deleted first rather than stacked.
            foreach (Shape img in ws.Shapes)
            {
                if (img.Name == range.Address[Type.Missing, Type.Missing, XlReferenceStyle.xlA1])
                {
                    img.Delete();
                    break;
                }
            }

            // The picture is added at 1 by 1; scaling both sides by 1 relative to the original
            // size then restores its native size.
            sh = ws.Shapes.AddPicture2(source, MsoTriState.msoTrue, MsoTriState.msoTrue, (float) range.Left + 1f, (float) range.Top + 4f, 1f, 1f, MsoPictureCompress.msoPictureCompressFalse);
            sh.ScaleWidth(1f, MsoTriState.msoTrue);
            sh.ScaleHeight(1f, MsoTriState.msoTrue);
            sh.Name = range.Address[Type.Missing, Type.Missing, XlReferenceStyle.xlA1];

            double w = range.Width;
            double h = range.Height;

            // A picture larger than the cell is shrunk to 95% of the cell's width or height,
            // leaving a small margin.
            if (sh.Width > w)
            {
                sh.Width = (float) (w * 0.95);
            }

            if (sh.Height > h)
            {
                sh.Height = (float) (h * 0.95);
            }

            // Centres the picture in the cell, replacing the offsets used when adding it; e.g. a
            // cell 64 wide with a 40-wide picture puts its left edge 12 points in.
            sh.Top = (float) ((double) range.Top + (h - sh.Height) / 2);
            sh.Left = (float) ((double) range.Left + (w - sh.Width) / 2);

            // The calling cell gets empty text; the picture is the visible result.
            return "";
        }

        public static string GetIndentValue(Range cell)
        {
            return cell.IndentLevel.ToString();
        }

        public static string RegexToCell(Range cell, string text)
        {
            // The second argument is the pattern; the parameter is then reused to hold the cell's
            // value as text.
            Regex rx = new Regex(text);
            text = Convert.ToString((object)cell.Value);

            // Only the first match is returned, or an empty string when nothing matches.
            return rx.Match(text).ToString();
        }

        public static string VLOOKUP2(Range table, int searchColumnNum, string searchValue, int entryCount, int resultColumnNum)
        {
            int curCount = 1;
            int curRow = 0;

            // Row and column numbers are 1-based and relative to table, not to the sheet.
            for (int i = 1; i <= table.Rows.Count; i++)
            {
                // Cell values are compared as strings with ==, so a match must be exact and
                // case-sensitive.
                if (Convert.ToString((object)(table.Cells[i, searchColumnNum] as Range).Value) == searchValue)
                {
                    // curCount counts matches seen so far; e.g. entryCount 2 passes over the first
                    // match and stops at the second, while an entryCount below 1 never stops the
                    // loop.
                    if (curCount == entryCount)
                    {
                        curRow = i;
                        break;
                    }
                    curCount++;
                }
            }

            // Fewer than entryCount matches give an empty result.
            return curRow == 0 ? "" : Convert.ToString((object)(table.Cells[curRow, resultColumnNum] as Range).Value);
        }
    }
}
