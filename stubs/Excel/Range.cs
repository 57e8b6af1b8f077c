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
        Areas Areas { get; }
        Range EntireRow { get; }
        Range EntireColumn { get; }
        XlIndexer Offset { get; }
        XlIndexer Range { get; }
        dynamic Hidden { get; set; }
        dynamic FormulaLocal { get; set; }
        dynamic FormulaR1C1 { get; set; }
        dynamic ColumnWidth { get; set; }
        Interior Interior { get; }
        Font Font { get; }
        dynamic Left { get; }
        dynamic Top { get; }
        dynamic Width { get; }
        dynamic Height { get; }
        dynamic CountLarge { get; }
        dynamic HasFormula { get; }
        dynamic Parent { get; }
        Comment Comment { get; }
        Hyperlinks Hyperlinks { get; }
        XlIndexer End { get; }
        dynamic FormulaR1C1Local { get; set; }
        dynamic NumberFormatLocal { get; }
        dynamic IndentLevel { get; }
        dynamic OutlineLevel { get; }
        Comment AddComment(object Text = null);
        dynamic ClearComments();
        dynamic Delete(object Shift = null);
        dynamic Insert(object Shift = null, object CopyOrigin = null);
        dynamic Cut(object Destination = null);
        dynamic Copy(object Destination = null);
        dynamic FillDown();
        dynamic Merge(object Across = null);
        dynamic AutoFit();
        dynamic ShowPrecedents(object Remove = null);
        dynamic ShowDependents(object Remove = null);
        dynamic CopyPicture(XlPictureAppearance Appearance = XlPictureAppearance.xlScreen, XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
        dynamic PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null);
        Range Find(object What, object After = null, object LookIn = null, object LookAt = null, object SearchOrder = null, XlSearchDirection SearchDirection = XlSearchDirection.xlNext, object MatchCase = null, object MatchByte = null, object SearchFormat = null);
        dynamic FunctionWizard();
    }

    public class RangeClass : Range
    {
        internal enum Kind { Cells, Rows, Columns }

        // Excel's error values as Value gives them: CVErr codes in the order of ClosedXML's XLError.
        private static readonly int[] ErrorCodes = { 2000, 2007, 2015, 2023, 2029, 2036, 2042 };

        internal readonly WorksheetClass Sheet;
        private readonly Kind _kind;

        // ClosedXML ranges follow the cells when rows and columns are inserted or deleted, as
        // Excel's Range objects do.
        private readonly List<IXLRange> _ranges;

        internal RangeClass(WorksheetClass sheet, Area area) : this(sheet, new List<Area> { area })
        {
        }

        internal RangeClass(WorksheetClass sheet, IXLAddress cell) : this(sheet, new Area(cell.RowNumber, cell.ColumnNumber, cell.RowNumber, cell.ColumnNumber))
        {
        }

        internal RangeClass(WorksheetClass sheet, List<Area> areas) : this(sheet, areas.Select(a => sheet.XL.Range(a.R1, a.C1, a.R2, a.C2)).ToList(), Kind.Cells)
        {
        }

        private RangeClass(WorksheetClass sheet, List<IXLRange> ranges, Kind kind)
        {
            Sheet = sheet;
            _ranges = ranges;
            _kind = kind;
        }

        /// <summary>
        /// Where the areas are now; Excel's error once their cells have been deleted.
        /// </summary>
        internal List<Area> Blocks => _ranges.Select(r => r.RangeAddress.IsValid
            ? new Area(r.RangeAddress.FirstAddress.RowNumber, r.RangeAddress.FirstAddress.ColumnNumber, r.RangeAddress.LastAddress.RowNumber, r.RangeAddress.LastAddress.ColumnNumber)
            : throw new COMException("Объект был удален.", unchecked((int)0x800A01A8))).ToList();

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
            get => Block(c => FormulaOf(c, false));
            set => Write(value);
        }

        /// <summary>
        /// As a Russian Excel writes it: ";" between arguments and a decimal comma; function names
        /// stay English, as the stand-in knows no others.
        /// </summary>
        public dynamic FormulaLocal
        {
            get => Formula is string formula ? Localize(formula, true) : Formula;
            set => Formula = value is string text && text.StartsWith("=") ? Localize(text, false) : value;
        }

        /// <summary>
        /// Separators and decimal points turned into the local ones or back, outside texts in quotes
        /// and sheet names in apostrophes.
        /// </summary>
        private static string Localize(string formula, bool toLocal)
        {
            var text = new System.Text.StringBuilder(formula);
            char quote = '\0';
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quote != '\0' || c == '"' || c == '\'')
                {
                    quote = quote == '\0' ? c : c == quote ? '\0' : quote;
                }
                else if (c == (toLocal ? ',' : ';'))
                {
                    text[i] = toLocal ? ';' : ',';
                }
                else if (c == (toLocal ? '.' : ',') && i > 0 && i < text.Length - 1 && char.IsDigit(text[i - 1]) && char.IsDigit(text[i + 1]))
                {
                    text[i] = toLocal ? ',' : '.';
                }
            }
            return text.ToString();
        }

        public dynamic FormulaR1C1
        {
            get => Block(c => FormulaOf(c, true));
            set
            {
                foreach (var (r, c) in Blocks.SelectMany(Points))
                {
                    var cell = Sheet.XL.Cell(r, c);
                    if (value is string text && text.StartsWith("="))
                    {
                        Sheet.Workbook.DropLink(cell);
                        cell.FormulaR1C1 = text;
                    }
                    else
                    {
                        WriteCell(cell, value);
                    }
                }
            }
        }

        /// <summary>
        /// The displayed text; for several cells the text they all show, or DBNull when they differ.
        /// </summary>
        public dynamic Text
        {
            get
            {
                var texts = new HashSet<string>();
                foreach (var a in Blocks)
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
            string address = string.Join(",", Blocks.Select(a => a.Address(rows, columns)));
            return External is true ? $"'[{Sheet.Workbook.Name}]{Sheet.Name}'!{address}" : address;
        }

        public override string ToString() => get_Address();

        public int Row => Blocks[0].R1;

        public int Column => Blocks[0].C1;

        public Range Rows => new RangeClass(Sheet, _ranges, Kind.Rows);

        public Range Columns => new RangeClass(Sheet, _ranges, Kind.Columns);

        public Range Cells => new RangeClass(Sheet, _ranges, Kind.Cells);

        /// <summary>
        /// Cells of all areas; rows or columns of the first area for Rows and Columns.
        /// </summary>
        public int Count => _kind == Kind.Rows ? Blocks[0].Rows : _kind == Kind.Columns ? Blocks[0].Columns : (int)Blocks.Sum(a => (long)a.Rows * a.Columns);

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
            var a = Blocks[0];
            if (row is string address)
            {
                // Rows["3"] is row 3; Columns["B"] is column B.
                if (_kind != Kind.Rows || !int.TryParse(address, out _))
                {
                    return Relative(_kind == Kind.Columns && !address.Contains(":") ? address + ":" + address : address);
                }
                row = int.Parse(address);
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
                    return new RangeClass(Sheet, new Area(a.R1, a.C1 + i - 1, a.R2, a.C1 + i - 1)) { IsColumn = true };
                default:
                    return Cell(a.R1 + (i - 1) / a.Columns, a.C1 + (i - 1) % a.Columns);
            }
        }

        /// <summary>
        /// An address read from this range's first cell: whole rows and columns keep to its extent.
        /// </summary>
        internal RangeClass Relative(string address)
        {
            var a = Blocks[0];
            return new RangeClass(Sheet, Parse(Sheet, address).Blocks.Select(p => new Area(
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

        /// <summary>
        /// The sheet's SelectionChange is raised, while the application's events are on.
        /// </summary>
        public dynamic Select()
        {
            Sheet.Activate();
            Sheet.Selection = new RangeClass(Sheet, Blocks);
            Sheet.ActiveCell = Cell(Row, Column);
            if (App.EnableEvents)
            {
                Sheet.OnSelectionChange(Sheet.Selection);
            }
            return true;
        }

        /// <summary>
        /// The constants, formulas or visible cells of the range, looked for inside the sheet's used
        /// range; Excel's error when there are none.
        /// </summary>
        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            var bounds = ((RangeClass)Sheet.UsedRange).Blocks[0];
            var found = Blocks.Select(a => a.Intersect(bounds)).Where(a => a.HasValue).SelectMany(a => Points(a.Value)).Distinct()
                .Where(p =>
                {
                    var cell = Sheet.XL.Cell(p.Row, p.Column);
                    switch (Type)
                    {
                        case XlCellType.xlCellTypeConstants:
                            return !cell.HasFormula && !cell.IsEmpty() && Sheet.Workbook.LinkFormula(cell) == null;
                        case XlCellType.xlCellTypeFormulas:
                            return cell.HasFormula || Sheet.Workbook.LinkFormula(cell) != null;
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

        internal IEnumerable<IXLRange> XLRanges => Blocks.Select(a => Sheet.XL.Range(a.R1, a.C1, a.R2, a.C2));

        /// <summary>
        /// Each cell apart: ClosedXML skips a range's style change that its first cell has already.
        /// </summary>
        internal IEnumerable<IXLCell> XLCells => XLRanges.SelectMany(r => r.Cells(false));

        internal IXLCell FirstCell => Sheet.XL.Cell(Row, Column);

        private ApplicationClass App => (ApplicationClass)Sheet.Application;

        public Areas Areas => new AreasClass(this);

        public Range EntireRow => new RangeClass(Sheet, Blocks.Select(a => new Area(a.R1, 1, a.R2, Area.MaxColumn)).ToList());

        public Range EntireColumn => new RangeClass(Sheet, Blocks.Select(a => new Area(1, a.C1, Area.MaxRow, a.C2)).ToList());

        public XlIndexer Offset => new XlIndexer(a =>
        {
            int rows = XlIndexer.IsMissing(a[0]) ? 0 : Convert.ToInt32(a[0]), columns = XlIndexer.IsMissing(a[1]) ? 0 : Convert.ToInt32(a[1]);
            return new RangeClass(Sheet, Blocks.Select(b => Cell(b.R1 + rows, b.C1 + columns).Blocks[0].Union(Cell(b.R2 + rows, b.C2 + columns).Blocks[0])).ToList());
        });

        public XlIndexer Range => new XlIndexer(a => Relative((string)a[0]));

        /// <summary>
        /// True when all its rows (or all its columns) are hidden; set on whole rows or columns.
        /// </summary>
        public dynamic Hidden
        {
            get
            {
                var blocks = Blocks;
                bool rows = !blocks.Any(a => a.WholeColumns) && blocks.All(a => Enumerable.Range(a.R1, a.Rows).All(r => Sheet.XL.Row(r).IsHidden));
                bool columns = !blocks.Any(a => a.WholeRows) && blocks.All(a => Enumerable.Range(a.C1, a.Columns).All(c => Sheet.XL.Column(c).IsHidden));
                return rows || columns;
            }
            set
            {
                foreach (var a in Blocks)
                {
                    if (a.WholeColumns)
                    {
                        var columns = Sheet.XL.Columns(a.C1, a.C2);
                        if ((bool)value) columns.Hide(); else columns.Unhide();
                    }
                    else if (a.WholeRows)
                    {
                        var rows = Sheet.XL.Rows(a.R1, a.R2);
                        if ((bool)value) rows.Hide(); else rows.Unhide();
                    }
                    else
                    {
                        throw XlError.Invalid();
                    }
                }
            }
        }

        public dynamic ColumnWidth
        {
            get => Sheet.XL.Column(Column).Width;
            set
            {
                foreach (var a in Blocks)
                {
                    Sheet.XL.Columns(a.C1, a.C2).Width = Convert.ToDouble(value);
                }
            }
        }

        public Interior Interior => new InteriorClass(this);

        public Font Font => new FontClass(this);

        /// <summary>
        /// Position and size in points.
        /// </summary>
        public dynamic Left => Sheet.ColumnsWidth(1, Column - 1);

        public dynamic Top => Sheet.RowsHeight(1, Row - 1);

        public dynamic Width => Sheet.ColumnsWidth(Column, Blocks[0].C2);

        public dynamic Height => Sheet.RowsHeight(Row, Blocks[0].R2);

        public dynamic CountLarge => Blocks.Sum(a => (long)a.Rows * a.Columns);

        public dynamic Parent => Sheet;

        /// <summary>
        /// The note of the first cell; null when it has none.
        /// </summary>
        public Comment Comment => FirstCell.HasComment ? new CommentClass(Cell(Row, Column)) : null;

        public Hyperlinks Hyperlinks => new HyperlinksClass(this);

        /// <summary>
        /// End[direction]: where Ctrl+arrow goes from the first cell: to the last filled cell of
        /// the run it is in, else to the next filled cell, else to the sheet's edge.
        /// </summary>
        public XlIndexer End => new XlIndexer(a =>
        {
            var direction = (XlDirection)a[0];
            bool vertical = direction == XlDirection.xlUp || direction == XlDirection.xlDown;
            int step = direction == XlDirection.xlDown || direction == XlDirection.xlToRight ? 1 : -1;
            int limit = step > 0 ? (vertical ? Area.MaxRow : Area.MaxColumn) : 1;
            var line = vertical ? (IXLRangeBase)Sheet.XL.Column(Column) : Sheet.XL.Row(Row);
            var filled = new HashSet<int>(line.CellsUsed(XLCellsUsedOptions.Contents).Select(c => vertical ? c.Address.RowNumber : c.Address.ColumnNumber));
            int p = vertical ? Row : Column;
            if (p != limit && filled.Contains(p) && filled.Contains(p + step))
            {
                while (p != limit && filled.Contains(p + step))
                {
                    p += step;
                }
            }
            else if (p != limit)
            {
                int from = p;
                var next = filled.Where(x => step > 0 ? x > from : x < from).ToList();
                p = next.Count == 0 ? limit : step > 0 ? next.Min() : next.Max();
            }
            return vertical ? Cell(p, Column) : Cell(Row, p);
        });

        public dynamic FormulaR1C1Local
        {
            get => FormulaR1C1 is string formula ? Localize(formula, true) : FormulaR1C1;
            set => FormulaR1C1 = value is string text && text.StartsWith("=") ? Localize(text, false) : value;
        }

        /// <summary>
        /// The first cell's format as a Russian Excel names it; the stand-in knows the names of the
        /// general, date and time formats only, and gives the others' numbers.
        /// </summary>
        public dynamic NumberFormatLocal
        {
            get
            {
                var format = FirstCell.Style.NumberFormat;
                return format.Format != "" ? format.Format
                    : new Dictionary<int, string> { [0] = "Основной", [14] = "ДД.ММ.ГГГГ", [21] = "ч:мм:сс", [22] = "ДД.ММ.ГГГГ ч:мм" }.TryGetValue(format.NumberFormatId, out string name) ? name : format.NumberFormatId.ToString();
            }
        }

        public dynamic IndentLevel => FirstCell.Style.Alignment.Indent;

        /// <summary>
        /// Set for the columns that Columns[n] hands out, whose outline level is the column's.
        /// </summary>
        internal bool IsColumn;

        /// <summary>
        /// The outline level of the first row, or of the first column for a column, on Excel's scale:
        /// 1 in no group, ClosedXML's level plus one.
        /// </summary>
        public dynamic OutlineLevel => 1 + (IsColumn || Blocks[0].WholeColumns ? Sheet.XL.Column(Column).OutlineLevel : Sheet.XL.Row(Row).OutlineLevel);

        /// <summary>
        /// True when every cell holds a formula, false when none does, else null, as in Excel.
        /// </summary>
        public dynamic HasFormula
        {
            get
            {
                var formulas = Blocks.SelectMany(Points).Select(p => Sheet.XL.Cell(p.Row, p.Column)).Select(c => c.HasFormula || Sheet.Workbook.LinkFormula(c) != null).Distinct().ToList();
                return formulas.Count == 1 ? formulas[0] : (object)null;
            }
        }

        /// <summary>
        /// A note on the first cell, by the user; Excel's error if the cell has one.
        /// </summary>
        public Comment AddComment(object Text = null)
        {
            if (FirstCell.HasComment)
            {
                throw XlError.Invalid();
            }
            var comment = FirstCell.CreateComment();
            comment.Author = Environment.UserName;
            comment.AddText(Convert.ToString(Text));
            return new CommentClass(Cell(Row, Column));
        }

        public dynamic ClearComments()
        {
            foreach (var range in XLRanges)
            {
                range.Clear(XLClearOptions.Comments);
            }
            return true;
        }

        /// <summary>
        /// Whole rows and columns are deleted; other cells shift up or left (by the range's shape
        /// when Shift is left out).
        /// </summary>
        public dynamic Delete(object Shift = null)
        {
            foreach (var a in Blocks.OrderByDescending(b => b.R1).ThenByDescending(b => b.C1))
            {
                if (a.WholeRows)
                {
                    Sheet.XL.Rows(a.R1, a.R2).Delete();
                }
                else if (a.WholeColumns)
                {
                    Sheet.XL.Columns(a.C1, a.C2).Delete();
                }
                else
                {
                    bool up = XlIndexer.IsMissing(Shift) ? a.Columns >= a.Rows : (XlDeleteShiftDirection)Shift == XlDeleteShiftDirection.xlShiftUp;
                    Sheet.XL.Range(a.R1, a.C1, a.R2, a.C2).Delete(up ? XLShiftDeletedCells.ShiftCellsUp : XLShiftDeletedCells.ShiftCellsLeft);
                }
            }
            return true;
        }

        /// <summary>
        /// Inserts blank cells here, or, after Cut, moves the cut rows or columns here.
        /// </summary>
        public dynamic Insert(object Shift = null, object CopyOrigin = null)
        {
            var a = Blocks[0];
            var cut = App.CutRange;
            App.CutRange = null;
            if (cut != null)
            {
                MoveHere(cut);
            }
            else if (a.WholeRows)
            {
                Sheet.XL.Row(a.R1).InsertRowsAbove(a.Rows);
            }
            else if (a.WholeColumns)
            {
                Sheet.XL.Column(a.C1).InsertColumnsBefore(a.Columns);
            }
            else if (XlIndexer.IsMissing(Shift) ? a.Columns >= a.Rows : (XlInsertShiftDirection)Shift == XlInsertShiftDirection.xlShiftDown)
            {
                Sheet.XL.Range(a.R1, a.C1, a.R2, a.C2).InsertRowsAbove(a.Rows);
            }
            else
            {
                Sheet.XL.Range(a.R1, a.C1, a.R2, a.C2).InsertColumnsBefore(a.Columns);
            }
            return true;
        }

        /// <summary>
        /// Cut rows (or columns) go in before this range's first row (or column): room is made,
        /// their cells are copied there and their old rows are deleted.
        /// </summary>
        private void MoveHere(RangeClass cut)
        {
            var from = cut.Blocks[0];
            var used = ((RangeClass)cut.Sheet.UsedRange).Blocks[0];
            if (from.WholeRows)
            {
                Sheet.XL.Row(Row).InsertRowsAbove(from.Rows);
                from = cut.Blocks[0];
                cut.Sheet.XL.Range(from.R1, 1, from.R2, used.C2).CopyTo(Sheet.XL.Cell(Row - from.Rows, 1));
                cut.Sheet.XL.Rows(from.R1, from.R2).Delete();
            }
            else if (from.WholeColumns)
            {
                Sheet.XL.Column(Column).InsertColumnsBefore(from.Columns);
                from = cut.Blocks[0];
                cut.Sheet.XL.Range(1, from.C1, used.R2, from.C2).CopyTo(Sheet.XL.Cell(1, Column - from.Columns));
                cut.Sheet.XL.Columns(from.C1, from.C2).Delete();
            }
            else
            {
                throw XlError.Invalid();
            }
        }

        /// <summary>
        /// Marks the range to be moved by the next Insert.
        /// </summary>
        public dynamic Cut(object Destination = null)
        {
            App.CutRange = this;
            return true;
        }

        /// <summary>
        /// Copies the first area's cells (values, formulas, formats) to the destination's first
        /// cell; without a destination, onto the clipboard for PasteSpecial.
        /// </summary>
        public dynamic Copy(object Destination = null)
        {
            if (XlIndexer.IsMissing(Destination))
            {
                App.Picture = null;
                App.CopiedRange = this;
            }
            else
            {
                XLRanges.First().CopyTo(((RangeClass)Destination).FirstCell);
            }
            return true;
        }

        /// <summary>
        /// The first row of each area goes into its other rows (values, formulas, formats); an area
        /// of one row takes the row above it, as in Excel.
        /// </summary>
        public dynamic FillDown()
        {
            foreach (var a in Blocks)
            {
                var top = Sheet.XL.Range(a.Rows == 1 ? a.R1 - 1 : a.R1, a.C1, a.Rows == 1 ? a.R1 - 1 : a.R1, a.C2);
                for (int r = a.Rows == 1 ? a.R1 : a.R1 + 1; r <= a.R2; r++)
                {
                    top.CopyTo(Sheet.XL.Cell(r, a.C1));
                }
            }
            return true;
        }

        /// <summary>
        /// Merges the block (each row apart when Across); as in Excel only the first cell's value stays.
        /// </summary>
        public dynamic Merge(object Across = null)
        {
            var a = Blocks[0];
            var parts = Across is true ? Enumerable.Range(a.R1, a.Rows).Select(r => new Area(r, a.C1, r, a.C2)) : new[] { a };
            foreach (var part in parts)
            {
                foreach (var (r, c) in Points(part).Skip(1))
                {
                    Sheet.XL.Cell(r, c).Clear(XLClearOptions.Contents);
                }
                Sheet.XL.Range(part.R1, part.C1, part.R2, part.C2).Merge();
            }
            return true;
        }

        public dynamic AutoFit()
        {
            foreach (var a in Blocks)
            {
                if (a.WholeColumns)
                {
                    Sheet.XL.Columns(a.C1, a.C2).AdjustToContents();
                }
                else
                {
                    Sheet.XL.Rows(a.R1, a.R2).AdjustToContents();
                }
            }
            return true;
        }

        /// <summary>
        /// Arrows to each formula cell of the range from the cells of its sheet that it refers to.
        /// </summary>
        public dynamic ShowPrecedents(object Remove = null)
        {
            foreach (RangeClass cell in Cells)
            {
                foreach (string from in Precedents(cell.FirstCell))
                {
                    Sheet.Arrows.Add((from, cell.get_Address(false, false)));
                }
            }
            return true;
        }

        /// <summary>
        /// Arrows from each cell of the range to the formulas of its sheet that refer to it.
        /// </summary>
        public dynamic ShowDependents(object Remove = null)
        {
            foreach (RangeClass cell in Cells)
            {
                foreach (var formula in Sheet.XL.CellsUsed(c => c.HasFormula))
                {
                    if (Precedents(formula).Any(p => App.Intersect(Parse(Sheet, p), cell) != null))
                    {
                        Sheet.Arrows.Add((cell.get_Address(false, false), formula.Address.ToString()));
                    }
                }
            }
            return true;
        }

        private static readonly System.Text.RegularExpressions.Regex Reference = new System.Text.RegularExpressions.Regex(
            @"(?<![\w!\]'.])\$?[A-Z]{1,3}\$?\d+(?::\$?[A-Z]{1,3}\$?\d+)?(?![\w(!])");

        /// <summary>
        /// The addresses on its own sheet that a cell's formula refers to.
        /// </summary>
        private static IEnumerable<string> Precedents(IXLCell cell) =>
            cell.HasFormula ? Reference.Matches(System.Text.RegularExpressions.Regex.Replace(cell.FormulaA1, "\"[^\"]*\"", "")).Cast<System.Text.RegularExpressions.Match>().Select(m => m.Value.Replace("$", "")) : Enumerable.Empty<string>();

        /// <summary>
        /// The range's picture goes on the clipboard.
        /// </summary>
        public dynamic CopyPicture(XlPictureAppearance Appearance = XlPictureAppearance.xlScreen, XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture)
        {
            App.Picture = PictureShape.Of(this);
            App.CopiedRange = null;
            return true;
        }

        /// <summary>
        /// The cells on the clipboard go from the range's first cell, all of them or their values
        /// only, rows turned into columns with Transpose; a picture goes on the sheet there.
        /// </summary>
        public dynamic PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null)
        {
            var copied = App.CopiedRange;
            if (copied == null)
            {
                Sheet.Paste(this);
            }
            else if (Paste != XlPasteType.xlPasteValues && !(Transpose is true))
            {
                copied.Copy(this);
            }
            else
            {
                var from = copied.Blocks[0];
                foreach (var (r, c) in Points(from))
                {
                    var source = copied.Sheet.XL.Cell(r, c);
                    var target = Transpose is true ? Sheet.XL.Cell(Row + c - from.C1, Column + r - from.R1) : Sheet.XL.Cell(Row + r - from.R1, Column + c - from.C1);
                    Sheet.Workbook.DropLink(target);
                    if (Paste == XlPasteType.xlPasteValues)
                    {
                        target.Value = ValueOf(source);
                    }
                    else
                    {
                        target.CopyFrom(source);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The next (or previous) cell after After, by rows or by columns, whose formula or value
        /// (the value shown, with LookIn xlValues) holds What (* and ? are wildcards); null when none does.
        /// </summary>
        public Range Find(object What, object After = null, object LookIn = null, object LookAt = null, object SearchOrder = null, XlSearchDirection SearchDirection = XlSearchDirection.xlNext, object MatchCase = null, object MatchByte = null, object SearchFormat = null)
        {
            string pattern = System.Text.RegularExpressions.Regex.Escape(Convert.ToString(What)).Replace("\\*", ".*").Replace("\\?", ".");
            var regex = new System.Text.RegularExpressions.Regex(LookAt is XlLookAt.xlWhole ? "^" + pattern + "$" : pattern,
                MatchCase is true ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            bool byColumns = SearchOrder is XlSearchOrder.xlByColumns;
            Func<int, int, long> key = (r, c) => byColumns ? (long)c * Area.MaxRow + r : (long)r * Area.MaxColumn + c;
            var found = XLRanges.SelectMany(r => r.CellsUsed()).Where(c => regex.IsMatch(Convert.ToString(LookIn is XlFindLookIn.xlValues ? c.GetFormattedString() : Sheet.Workbook.LinkFormula(c) ?? (c.HasFormula ? "=" + c.FormulaA1 : c.GetFormattedString()))))
                .Select(c => (c.Address.RowNumber, c.Address.ColumnNumber)).OrderBy(p => key(p.RowNumber, p.ColumnNumber)).ToList();
            if (found.Count == 0)
            {
                return null;
            }
            var after = XlIndexer.IsMissing(After) ? this : (RangeClass)After;
            long start = key(after.Row, after.Column);
            var (row, column) = SearchDirection == XlSearchDirection.xlPrevious
                ? found.LastOrDefault(p => key(p.RowNumber, p.ColumnNumber) < start) is var before && before != default ? before : found.Last()
                : found.FirstOrDefault(p => key(p.RowNumber, p.ColumnNumber) > start) is var next && next != default ? next : found.First();
            return Cell(row, column);
        }

        /// <summary>
        /// Excel's function wizard, here a box holding the cell's formula: OK enters what it holds
        /// into the cell, as if typed there.
        /// </summary>
        public dynamic FunctionWizard()
        {
            using (var form = new InputBoxForm("Аргументы функции, через «;»:", "Аргументы функции", FormulaLocal))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    App.Enter(this, form.Value);
                }
            }
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            var items = _kind == Kind.Rows
                ? Blocks.SelectMany(a => Enumerable.Range(a.R1, a.Rows).Select(r => new RangeClass(Sheet, new Area(r, a.C1, r, a.C2))))
                : _kind == Kind.Columns
                    ? Blocks.SelectMany(a => Enumerable.Range(a.C1, a.Columns).Select(c => new RangeClass(Sheet, new Area(a.R1, c, a.R2, c))))
                    : Blocks.SelectMany(Points).Select(p => Cell(p.Row, p.Column));
            return items.GetEnumerator();
        }

        private static IEnumerable<(int Row, int Column)> Points(Area a) =>
            from r in Enumerable.Range(a.R1, a.Rows) from c in Enumerable.Range(a.C1, a.Columns) select (r, c);

        private object Block(Func<IXLCell, object> read)
        {
            var a = Blocks[0];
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
                var a = Blocks[0];
                for (int i = 0; i < Math.Min(a.Rows, array.GetLength(0)); i++)
                {
                    for (int j = 0; j < Math.Min(a.Columns, array.GetLength(1)); j++)
                    {
                        WriteCell(Sheet.XL.Cell(a.R1 + i, a.C1 + j), array.GetValue(array.GetLowerBound(0) + i, array.GetLowerBound(1) + j));
                    }
                }
                return;
            }
            foreach (var (r, c) in Blocks.SelectMany(Points))
            {
                WriteCell(Sheet.XL.Cell(r, c), value);
            }
        }

        /// <summary>
        /// As Excel takes an entry: "=..." is a formula, a number or date in text is a number or date,
        /// "" empties the cell.
        /// </summary>
        private void WriteCell(IXLCell cell, object value)
        {
            Sheet.Workbook.DropLink(cell);
            if (value is string link && ExternalLinks.IsLink(link))
            {
                Sheet.Workbook.AddLink(cell, link);
                return;
            }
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
                case string s when DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date):
                    cell.Value = date;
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
        internal static object ReadCell(IXLCell cell, bool value2)
        {
            var v = ValueOf(cell);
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
                case XLDataType.TimeSpan:
                    // Excel gives a time as a date of its day 0.
                    return value2 ? (object)v.GetUnifiedNumber() : DateTime.FromOADate(v.GetUnifiedNumber());
                case XLDataType.Error:
                    return -2146828288 + ErrorCodes[(int)v.GetError()];
                default:
                    return v.GetUnifiedNumber();
            }
        }

        /// <summary>
        /// The cell's value; a formula that ClosedXML can't compute gives the value the file kept.
        /// </summary>
        internal static XLCellValue ValueOf(IXLCell cell)
        {
            try
            {
                return cell.Value;
            }
            catch (Exception)
            {
                return cell.CachedValue;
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

        /// <summary>
        /// A cell's formula in A1 or R1C1 style, else its constant as text.
        /// </summary>
        private string FormulaOf(IXLCell cell, bool r1c1) =>
            Sheet.Workbook.LinkFormula(cell) ?? (cell.HasFormula ? "=" + (r1c1 ? cell.FormulaR1C1 : cell.FormulaA1) : FormulaText(ReadCell(cell, true)));

        private static string FormulaText(object value) =>
            value is bool b ? (b ? "TRUE" : "FALSE") : Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
    }
}
