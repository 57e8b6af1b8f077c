// Stand-in for Excel's Range (Microsoft.Office.Interop.Excel): one or more rectangular areas of a
// worksheet, read and written through the ClosedXML cells. Value of a block is a 1-based object[,].
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using ClosedXML.Excel;

    public interface Range : IEnumerable
    {
        Application Application { get; }
        Worksheet Worksheet { get; }
        dynamic Value { get; set; }
        dynamic Value2 { get; set; }
        dynamic Formula { get; set; }
        dynamic Text { get; }
        XlIndexer Address { get; }
        string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null);
        int Row { get; }
        int Column { get; }
        Range Rows { get; }
        Range Columns { get; }
        Range Cells { get; }
        int Count { get; }
        dynamic this[object RowIndex, object ColumnIndex = null] { get; set; }
        dynamic Select();
        Range SpecialCells(XlCellType Type, object Value = null);
    }

    public class RangeClass : Range
    {
        internal enum Kind { Cells, Rows, Columns }

        // Excel's error values as Value gives them: CVErr codes in the order of ClosedXML's XLError.
        private static readonly int[] ErrorCodes = { 2000, 2007, 2015, 2023, 2029, 2036, 2042 };

        internal readonly WorksheetClass Sheet;
        internal readonly List<Area> Areas;
        private readonly Kind _kind;

        internal RangeClass(WorksheetClass sheet, Area area) : this(sheet, new List<Area> { area })
        {
        }

        internal RangeClass(WorksheetClass sheet, List<Area> areas, Kind kind = Kind.Cells)
        {
            Sheet = sheet;
            Areas = areas;
            _kind = kind;
        }

        /// <summary>
        /// An A1 address, areas separated by commas; a sheet name before ! picks that sheet.
        /// </summary>
        internal static RangeClass Parse(WorksheetClass sheet, string address)
        {
            var areas = new List<Area>();
            foreach (string part in (address ?? "").Split(','))
            {
                string text = part;
                int bang = text.LastIndexOf('!');
                if (bang >= 0)
                {
                    string name = text.Substring(0, bang).Trim();
                    if (name.StartsWith("'") && name.EndsWith("'") && name.Length > 1)
                    {
                        name = name.Substring(1, name.Length - 2).Replace("''", "'");
                    }
                    sheet = (WorksheetClass)sheet.Workbook.Worksheets[name];
                    text = text.Substring(bang + 1);
                }
                areas.Add(Area.Parse(text) ?? throw XlError.Invalid());
            }
            return new RangeClass(sheet, areas);
        }

        public Application Application => Sheet.Application;

        public Worksheet Worksheet => Sheet;

        public dynamic Value
        {
            get => Block(c => ReadCell(c, false));
            set => Write(value);
        }

        public dynamic Value2
        {
            get => Block(c => ReadCell(c, true));
            set => Write(value);
        }

        /// <summary>
        /// "=..." for a formula, else the constant as text; a string starting with = is written as
        /// a formula, as for Value.
        /// </summary>
        public dynamic Formula
        {
            get => Block(c => c.HasFormula ? "=" + c.FormulaA1 : FormulaText(ReadCell(c, true)));
            set => Write(value);
        }

        /// <summary>
        /// The displayed text; for several cells the text they all show, or DBNull when they differ.
        /// </summary>
        public dynamic Text
        {
            get
            {
                var texts = new HashSet<string>();
                foreach (var a in Areas)
                {
                    var used = Sheet.XL.Range(a.R1, a.C1, a.R2, a.C2).CellsUsed().ToList();
                    texts.UnionWith(used.Select(TextOf));
                    if (used.Count < (long)a.Rows * a.Columns)
                    {
                        texts.Add("");
                    }
                }
                return texts.Count == 1 ? texts.First() : (object)DBNull.Value;
            }
        }

        public XlIndexer Address => new XlIndexer(a => get_Address(a[0], a[1], a[2] is XlReferenceStyle style ? style : XlReferenceStyle.xlA1, a[3], a[4]));

        /// <summary>
        /// Absolute A1 address by default. The stand-in writes A1 addresses only.
        /// </summary>
        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            bool rows = XlIndexer.IsMissing(RowAbsolute) || (bool)RowAbsolute;
            bool columns = XlIndexer.IsMissing(ColumnAbsolute) || (bool)ColumnAbsolute;
            string address = string.Join(",", Areas.Select(a => a.Address(rows, columns)));
            return External is true ? $"'[{Sheet.Workbook.Name}]{Sheet.Name}'!{address}" : address;
        }

        public override string ToString() => get_Address();

        public int Row => Areas[0].R1;

        public int Column => Areas[0].C1;

        public Range Rows => new RangeClass(Sheet, Areas, Kind.Rows);

        public Range Columns => new RangeClass(Sheet, Areas, Kind.Columns);

        public Range Cells => new RangeClass(Sheet, Areas);

        /// <summary>
        /// Cells of all areas; rows or columns of the first area for Rows and Columns.
        /// </summary>
        public int Count => _kind == Kind.Rows ? Areas[0].Rows : _kind == Kind.Columns ? Areas[0].Columns : (int)Areas.Sum(a => (long)a.Rows * a.Columns);

        /// <summary>
        /// [row, column] from the first cell; [n] the n-th cell, row or column; [address] relative
        /// to the first cell. Setting it sets the Value.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get => ItemAt(RowIndex, ColumnIndex);
            set => ItemAt(RowIndex, ColumnIndex).Value = value;
        }

        private RangeClass ItemAt(object row, object column)
        {
            var a = Areas[0];
            if (row is string address)
            {
                return Relative(address);
            }
            int i = Convert.ToInt32(row);
            if (!XlIndexer.IsMissing(column))
            {
                return Cell(a.R1 + i - 1, a.C1 + Convert.ToInt32(column) - 1);
            }
            switch (_kind)
            {
                case Kind.Rows:
                    return new RangeClass(Sheet, new Area(a.R1 + i - 1, a.C1, a.R1 + i - 1, a.C2));
                case Kind.Columns:
                    return new RangeClass(Sheet, new Area(a.R1, a.C1 + i - 1, a.R2, a.C1 + i - 1));
                default:
                    return Cell(a.R1 + (i - 1) / a.Columns, a.C1 + (i - 1) % a.Columns);
            }
        }

        /// <summary>
        /// An address read from this range's first cell: whole rows and columns keep to its extent.
        /// </summary>
        internal RangeClass Relative(string address)
        {
            var a = Areas[0];
            return new RangeClass(Sheet, Parse(Sheet, address).Areas.Select(p => new Area(
                p.WholeColumns ? a.R1 : a.R1 + p.R1 - 1,
                p.WholeRows ? a.C1 : a.C1 + p.C1 - 1,
                p.WholeColumns ? a.R2 : a.R1 + p.R2 - 1,
                p.WholeRows ? a.C2 : a.C1 + p.C2 - 1)).ToList());
        }

        private RangeClass Cell(int row, int column)
        {
            if (row < 1 || column < 1 || row > Area.MaxRow || column > Area.MaxColumn)
            {
                throw XlError.Invalid();
            }
            return new RangeClass(Sheet, new Area(row, column, row, column));
        }

        public dynamic Select()
        {
            Sheet.Activate();
            Sheet.Selection = new RangeClass(Sheet, Areas);
            Sheet.ActiveCell = Cell(Row, Column);
            return true;
        }

        /// <summary>
        /// The constants, formulas or visible cells of the range, looked for inside the sheet's used
        /// range; Excel's error when there are none.
        /// </summary>
        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            var bounds = ((RangeClass)Sheet.UsedRange).Areas[0];
            var found = Areas.Select(a => a.Intersect(bounds)).Where(a => a.HasValue).SelectMany(a => Points(a.Value)).Distinct()
                .Where(p =>
                {
                    var cell = Sheet.XL.Cell(p.Row, p.Column);
                    switch (Type)
                    {
                        case XlCellType.xlCellTypeConstants:
                            return !cell.HasFormula && !cell.IsEmpty();
                        case XlCellType.xlCellTypeFormulas:
                            return cell.HasFormula;
                        default:
                            return !Sheet.XL.Row(p.Row).IsHidden && !Sheet.XL.Column(p.Column).IsHidden;
                    }
                })
                .Select(p => new Area(p.Row, p.Column, p.Row, p.Column)).ToList();
            if (found.Count == 0)
            {
                throw new COMException("Не найдено ни одной ячейки.", unchecked((int)0x800A03EC));
            }
            return new RangeClass(Sheet, found);
        }

        public IEnumerator GetEnumerator()
        {
            var items = _kind == Kind.Rows
                ? Areas.SelectMany(a => Enumerable.Range(a.R1, a.Rows).Select(r => new RangeClass(Sheet, new Area(r, a.C1, r, a.C2))))
                : _kind == Kind.Columns
                    ? Areas.SelectMany(a => Enumerable.Range(a.C1, a.Columns).Select(c => new RangeClass(Sheet, new Area(a.R1, c, a.R2, c))))
                    : Areas.SelectMany(Points).Select(p => Cell(p.Row, p.Column));
            return items.GetEnumerator();
        }

        private static IEnumerable<(int Row, int Column)> Points(Area a) =>
            from r in Enumerable.Range(a.R1, a.Rows) from c in Enumerable.Range(a.C1, a.Columns) select (r, c);

        private object Block(Func<IXLCell, object> read)
        {
            var a = Areas[0];
            if (a.Rows == 1 && a.Columns == 1)
            {
                return read(Sheet.XL.Cell(a.R1, a.C1));
            }
            var block = (object[,])Array.CreateInstance(typeof(object), new[] { a.Rows, a.Columns }, new[] { 1, 1 });
            foreach (var (r, c) in Points(a))
            {
                block[r - a.R1 + 1, c - a.C1 + 1] = read(Sheet.XL.Cell(r, c));
            }
            return block;
        }

        /// <summary>
        /// A two-dimensional array fills the first area from its first cell; anything else goes into
        /// every cell.
        /// </summary>
        private void Write(object value)
        {
            if (value is Array array && array.Rank == 2)
            {
                var a = Areas[0];
                for (int i = 0; i < Math.Min(a.Rows, array.GetLength(0)); i++)
                {
                    for (int j = 0; j < Math.Min(a.Columns, array.GetLength(1)); j++)
                    {
                        WriteCell(Sheet.XL.Cell(a.R1 + i, a.C1 + j), array.GetValue(array.GetLowerBound(0) + i, array.GetLowerBound(1) + j));
                    }
                }
                return;
            }
            foreach (var (r, c) in Areas.SelectMany(Points))
            {
                WriteCell(Sheet.XL.Cell(r, c), value);
            }
        }

        /// <summary>
        /// As Excel takes an entry: "=..." is a formula, a number in text is a number, "" empties the cell.
        /// </summary>
        private static void WriteCell(IXLCell cell, object value)
        {
            switch (value)
            {
                case null:
                case string s0 when s0 == "":
                    cell.Value = Blank.Value;
                    break;
                case string s when s.Length > 1 && s[0] == '=':
                    cell.FormulaA1 = s;
                    break;
                case string s when double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out double number) && !double.IsNaN(number) && !double.IsInfinity(number):
                    cell.Value = number;
                    break;
                case string s:
                    cell.Value = s;
                    break;
                case bool b:
                    cell.Value = b;
                    break;
                case DateTime d:
                    cell.Value = d;
                    break;
                default:
                    cell.Value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    break;
            }
        }

        /// <summary>
        /// Null for an empty cell, double, string, bool, DateTime (a serial number for Value2), or
        /// Excel's Int32 error code.
        /// </summary>
        private static object ReadCell(IXLCell cell, bool value2)
        {
            XLCellValue v;
            try
            {
                v = cell.Value;
            }
            catch (Exception)
            {
                v = cell.CachedValue;
            }
            switch (v.Type)
            {
                case XLDataType.Blank:
                    return null;
                case XLDataType.Boolean:
                    return v.GetBoolean();
                case XLDataType.Text:
                    return v.GetText();
                case XLDataType.DateTime:
                    return value2 ? (object)v.GetUnifiedNumber() : v.GetDateTime();
                case XLDataType.Error:
                    return -2146828288 + ErrorCodes[(int)v.GetError()];
                default:
                    return v.GetUnifiedNumber();
            }
        }

        private static string TextOf(IXLCell cell)
        {
            try
            {
                return cell.GetFormattedString();
            }
            catch (Exception)
            {
                return FormulaText(ReadCell(cell, false));
            }
        }

        private static string FormulaText(object value) =>
            value is bool b ? (b ? "TRUE" : "FALSE") : Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
    }
}
