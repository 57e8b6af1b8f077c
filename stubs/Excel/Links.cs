// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): formulas that refer to cells or ranges
// of other workbooks ('/dir/[Book.xlsx]Sheet'!A1, or [Book.xlsx]Sheet!A1:B2 for an open one). Each
// reference is read from the workbook, open or on disk, and the rest of the formula is computed by
// ClosedXML.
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
        private static readonly Regex Reference = new Regex(@"(?:'(?<dir>[^'\[]*)\[(?<file>[^\]]+)\](?<sheet>[^']+)'|\[(?<file>[^\]]+)\](?<sheet>[\w.]+))!\$?(?<col>[A-Za-z]{1,3})\$?(?<row>\d+)(?::\$?(?<col2>[A-Za-z]{1,3})\$?(?<row2>\d+))?");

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
                    var source = book.Worksheet(m.Groups["sheet"].Value);
                    if (m.Groups["col2"].Success)
                    {
                        // A range is given as an array of its values: {1,2;3,4}.
                        var range = source.Range(m.Groups["col"].Value + m.Groups["row"].Value + ":" + m.Groups["col2"].Value + m.Groups["row2"].Value);
                        return "{" + string.Join(";", range.Rows().Select(r => string.Join(",", r.Cells().Select(c => Literal(RangeClass.ReadCell(c, true) ?? ""))))) + "}";
                    }
                    return Literal(RangeClass.ReadCell(source.Cell(int.Parse(m.Groups["row"].Value), m.Groups["col"].Value), true) ?? 0);
                });
                return sheet.Evaluate(expression);
            }
            catch (Exception)
            {
                return XLError.CellReference;
            }
        }

        private static string Literal(object value) =>
            value is string text ? "\"" + text.Replace("\"", "\"\"") + "\""
            : value is bool b ? (b ? "TRUE" : "FALSE")
            : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
