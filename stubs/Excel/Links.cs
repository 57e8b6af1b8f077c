// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): formulas that refer to cells of other
// workbooks ('/dir/[Book.xlsx]Sheet'!A1, or [Book.xlsx]Sheet!A1 for an open one). Each reference is
// read from the workbook, open or on disk, and the rest of the formula is computed by ClosedXML.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using ClosedXML.Excel;

    internal static class ExternalLinks
    {
        private static readonly Regex Reference = new Regex(@"(?:'(?<dir>[^'\[]*)\[(?<file>[^\]]+)\](?<sheet>[^']+)'|\[(?<file>[^\]]+)\](?<sheet>[\w.]+))!\$?(?<col>[A-Za-z]{1,3})\$?(?<row>\d+)");

        internal static bool IsLink(string formula) => formula.StartsWith("=") && Reference.IsMatch(formula);

        /// <summary>
        /// Full names of the workbooks a formula refers to; the name alone for an open workbook
        /// written without its folder.
        /// </summary>
        internal static IEnumerable<string> Sources(ApplicationClass app, string formula) =>
            Reference.Matches(formula).Cast<Match>().Select(m => Workbook(app, m)?.FullName ?? m.Groups["dir"].Value + m.Groups["file"].Value).Distinct();

        private static WorkbookClass Workbook(ApplicationClass app, Match m)
        {
            string dir = m.Groups["dir"].Value, file = m.Groups["file"].Value;
            return ((WorkbooksClass)app.Workbooks).List.FirstOrDefault(w =>
                string.Equals(w.Name, file, StringComparison.OrdinalIgnoreCase) && (dir == "" || w.FullName == Path.GetFullPath(dir + file)));
        }

        internal static XLCellValue Evaluate(ApplicationClass app, IXLWorksheet sheet, string formula)
        {
            // A closed workbook is read from disk once for all the references to it.
            var closed = new Dictionary<string, XLWorkbook>();
            try
            {
                string expression = Reference.Replace(formula.Substring(1), m =>
                {
                    string path = m.Groups["dir"].Value + m.Groups["file"].Value;
                    var book = Workbook(app, m)?.XL ?? (closed.TryGetValue(path, out var read) ? read : closed[path] = new XLWorkbook(path));
                    var value = RangeClass.ReadCell(book.Worksheet(m.Groups["sheet"].Value).Cell(int.Parse(m.Groups["row"].Value), m.Groups["col"].Value), true);
                    return value is string text ? "\"" + text.Replace("\"", "\"\"") + "\""
                        : value is bool b ? (b ? "TRUE" : "FALSE")
                        : Convert.ToString(value ?? 0, CultureInfo.InvariantCulture);
                });
                return sheet.Evaluate(expression);
            }
            catch (Exception)
            {
                return XLError.CellReference;
            }
        }
    }
}
