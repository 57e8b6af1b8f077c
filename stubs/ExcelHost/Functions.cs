// The host's part in the add-in's worksheet functions (stand-in for Excel calculating an automation
// add-in's functions): a formula =Name(arg;arg...) whose Name is a method of the add-in's automation
// object is worked out by calling the method, its arguments being numbers, "texts", TRUE/FALSE
// (ИСТИНА/ЛОЖЬ) and cell or range references. The cell shows the result and keeps the formula,
// which is worked out when typed and, as Excel recalculates it, again after every edit when it
// refers to cells; a saved file holds the result. Nothing more of Excel's formula language.
namespace ExcelHost
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using ClosedXML.Excel;
    using Microsoft.Office.Interop.Excel;

    internal class Functions
    {
        private static readonly Regex Call = new Regex(@"^=\s*([A-Za-z_]\w*)\s*\((.*)\)\s*$", RegexOptions.Singleline);

        private readonly object _automation;

        /// <summary>
        /// The cells that hold a function (ranges, so they follow inserted rows) and their formulas.
        /// </summary>
        private readonly List<(WorksheetClass Sheet, IXLRange Cell, string Formula)> _cells = new List<(WorksheetClass, IXLRange, string)>();

        internal Functions(object automation)
        {
            _automation = automation;
        }

        /// <summary>
        /// The function formula the cell holds; null when it holds none.
        /// </summary>
        internal string FormulaAt(WorksheetClass sheet, int row, int column) =>
            _cells.FirstOrDefault(f => f.Sheet == sheet && f.Cell.RangeAddress.IsValid && f.Cell.RangeAddress.FirstAddress.RowNumber == row && f.Cell.RangeAddress.FirstAddress.ColumnNumber == column).Formula;

        /// <summary>
        /// Takes what was typed into the cell: a function formula is kept and worked out (true);
        /// anything else ends the cell's function (false).
        /// </summary>
        internal bool Enter(RangeClass cell, string text)
        {
            Drop(cell);
            var call = Call.Match(text ?? "");
            if (_automation == null || !call.Success || Method(call.Groups[1].Value) == null)
            {
                return false;
            }
            _cells.Add((cell.Sheet, cell.Sheet.XL.Range(cell.Row, cell.Column, cell.Row, cell.Column), text));
            cell.Sheet.XL.Cell(cell.Row, cell.Column).Value = Value(Evaluate(cell.Sheet, text));
            return true;
        }

        /// <summary>
        /// The cells of the range hold no function any more.
        /// </summary>
        internal void Drop(RangeClass range) =>
            _cells.RemoveAll(f => !f.Cell.RangeAddress.IsValid || f.Sheet == range.Sheet && range.Blocks.Any(a => a.Intersect(new Area(f.Cell.RangeAddress.FirstAddress.RowNumber, f.Cell.RangeAddress.FirstAddress.ColumnNumber,
                f.Cell.RangeAddress.FirstAddress.RowNumber, f.Cell.RangeAddress.FirstAddress.ColumnNumber)).HasValue));

        /// <summary>
        /// Every function cell that refers to cells worked out again, in the order they were typed;
        /// the others keep the value they were given when typed.
        /// </summary>
        internal void Recalculate()
        {
            _cells.RemoveAll(f => !f.Cell.RangeAddress.IsValid || !f.Sheet.Workbook.XL.Worksheets.Contains(f.Sheet.XL));
            foreach (var (sheet, cell, formula) in _cells.Where(f => RefersToCells(f.Sheet, f.Formula)).ToList())
            {
                cell.FirstCell().Value = Value(Evaluate(sheet, formula));
            }
        }

        private static bool RefersToCells(WorksheetClass sheet, string formula) =>
            Split(Call.Match(formula).Groups[2].Value).Any(text =>
            {
                try
                {
                    return Argument(sheet, text.Trim()) is Range;
                }
                catch (COMException)
                {
                    return false;
                }
            });

        private MethodInfo Method(string name) =>
            _automation?.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase) && m.DeclaringType != typeof(object));

        private object Evaluate(WorksheetClass sheet, string formula)
        {
            var call = Call.Match(formula);
            var method = Method(call.Groups[1].Value);
            var parameters = method.GetParameters();
            var texts = Split(call.Groups[2].Value);
            if (texts.Count > parameters.Length)
            {
                return XLError.IncompatibleValue;
            }
            var arguments = new object[parameters.Length];
            try
            {
                for (int i = 0; i < parameters.Length; i++)
                {
                    var parameter = parameters[i];
                    string text = i < texts.Count ? texts[i].Trim() : "";
                    arguments[i] = text == "" ? (parameter.HasDefaultValue ? parameter.DefaultValue : throw new ArgumentException())
                        : Convert(Argument(sheet, text), parameter.ParameterType);
                }
                return method.Invoke(_automation, arguments);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is COMException)
            {
                return XLError.IncompatibleValue;
            }
        }

        /// <summary>
        /// The arguments' texts, split at the semicolons outside quotes.
        /// </summary>
        private static List<string> Split(string arguments)
        {
            var parts = new List<string>();
            if (arguments.Trim() == "")
            {
                return parts;
            }
            int start = 0;
            bool quoted = false;
            for (int i = 0; i < arguments.Length; i++)
            {
                if (arguments[i] == '"')
                {
                    quoted = !quoted;
                }
                else if (arguments[i] == ';' && !quoted)
                {
                    parts.Add(arguments.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(arguments.Substring(start));
            return parts;
        }

        /// <summary>
        /// A text in quotes, a logical value, a number, or a reference to the sheet's cells.
        /// </summary>
        private static object Argument(WorksheetClass sheet, string text)
        {
            if (text.Length >= 2 && text.StartsWith("\"") && text.EndsWith("\""))
            {
                return text.Substring(1, text.Length - 2).Replace("\"\"", "\"");
            }
            switch (text.ToUpperInvariant())
            {
                case "TRUE":
                case "ИСТИНА":
                    return true;
                case "FALSE":
                case "ЛОЖЬ":
                    return false;
            }
            if (double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
            {
                return number;
            }
            return sheet.get_Range(text);
        }

        /// <summary>
        /// The argument as the parameter takes it; a range gives its first cell's value to a
        /// parameter that is not a range.
        /// </summary>
        private static object Convert(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (typeof(Range).IsAssignableFrom(type))
            {
                return value as Range ?? throw new ArgumentException();
            }
            if (value is RangeClass range)
            {
                value = range.Value;
                value = value is object[,] block ? block[1, 1] : value;
            }
            if (type == typeof(object))
            {
                return value;
            }
            if (type == typeof(string))
            {
                return value is bool b ? (b ? "TRUE" : "FALSE") : System.Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            }
            if (type == typeof(DateTime))
            {
                return value is DateTime date ? date : value is string s ? DateTime.Parse(s, CultureInfo.GetCultureInfo("ru-RU")) : DateTime.FromOADate(System.Convert.ToDouble(value ?? 0d));
            }
            if (type == typeof(bool) && value is string logical)
            {
                return logical.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || logical.Equals("ИСТИНА", StringComparison.OrdinalIgnoreCase);
            }
            return System.Convert.ChangeType(value is string text ? double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture) : value ?? 0d, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The result as the cell shows it: a range's first value, Excel's error for an error.
        /// </summary>
        private static XLCellValue Value(object result)
        {
            switch (result)
            {
                case null:
                    return Blank.Value;
                case XLError error:
                    return error;
                case ErrorWrapper _:
                    return XLError.IncompatibleValue;
                case RangeClass range:
                    return Value(range.Value is object[,] block ? block[1, 1] : (object)range.Value);
                case string text:
                    return text;
                case bool logical:
                    return logical;
                case DateTime date:
                    return date;
                default:
                    return System.Convert.ToDouble(result, CultureInfo.InvariantCulture);
            }
        }
    }
}
