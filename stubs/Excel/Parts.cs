// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): the small objects a Range or a
// Worksheet hands out (Areas, Interior, Font, Comment, Hyperlinks, Tab, ListObjects), over ClosedXML.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using ClosedXML.Excel;

    public interface Areas : IEnumerable
    {
        int Count { get; }
        Range this[int Index] { get; }
    }

    public class AreasClass : Areas
    {
        private readonly RangeClass _range;

        internal AreasClass(RangeClass range)
        {
            _range = range;
        }

        public int Count => _range.Blocks.Count;

        public Range this[int Index] => new RangeClass(_range.Sheet, _range.Blocks[Index - 1]);

        public IEnumerator GetEnumerator() => _range.Blocks.Select(a => new RangeClass(_range.Sheet, a)).GetEnumerator();
    }

    /// <summary>
    /// Colours are Excel's: red + green * 256 + blue * 65536.
    /// </summary>
    internal static class XlColor
    {
        /// <summary>
        /// A System.Drawing.Color goes in as COM passes it to Excel, as an OLE colour.
        /// </summary>
        internal static XLColor From(object color)
        {
            int bgr = color is System.Drawing.Color c ? System.Drawing.ColorTranslator.ToOle(c) : Convert.ToInt32(color);
            return ClosedXML.Excel.XLColor.FromArgb(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
        }

        internal static double To(XLColor color, double none)
        {
            if (color.ColorType != XLColorType.Color)
            {
                return none;
            }
            var c = color.Color;
            return c.R + c.G * 256 + c.B * 65536;
        }
    }

    public interface Interior
    {
        dynamic Color { get; set; }
        dynamic Pattern { get; set; }
    }

    public class InteriorClass : Interior
    {
        private readonly RangeClass _range;

        internal InteriorClass(RangeClass range)
        {
            _range = range;
        }

        /// <summary>
        /// The fill of the first cell (white when none); setting it fills every cell solid.
        /// </summary>
        public dynamic Color
        {
            get => _range.FirstCell.Style.Fill.PatternType == XLFillPatternValues.None ? 16777215 : XlColor.To(_range.FirstCell.Style.Fill.BackgroundColor, 16777215);
            set
            {
                foreach (var cell in _range.XLCells)
                {
                    cell.Style.Fill.PatternType = XLFillPatternValues.Solid;
                    cell.Style.Fill.BackgroundColor = XlColor.From(value);
                }
            }
        }

        /// <summary>
        /// xlPatternSolid for a fill, xlPatternNone for none; setting xlPatternNone takes the fill off.
        /// </summary>
        public dynamic Pattern
        {
            get => _range.FirstCell.Style.Fill.PatternType == XLFillPatternValues.None ? XlPattern.xlPatternNone : XlPattern.xlPatternSolid;
            set
            {
                foreach (var cell in _range.XLCells)
                {
                    cell.Style.Fill.PatternType = (XlPattern)value == XlPattern.xlPatternNone ? XLFillPatternValues.None : XLFillPatternValues.Solid;
                }
            }
        }
    }

    public interface Font
    {
        dynamic Bold { get; set; }
        dynamic Italic { get; }
        dynamic Underline { get; }
        dynamic Name { get; }
        dynamic Color { get; set; }
        dynamic ColorIndex { get; set; }
        dynamic Size { get; set; }
    }

    public class FontClass : Font
    {
        private readonly RangeClass _range;

        internal FontClass(RangeClass range)
        {
            _range = range;
        }

        private IXLFont First => _range.FirstCell.Style.Font;

        public dynamic Bold
        {
            get => First.Bold;
            set => Set(f => f.Bold = (bool)value);
        }

        public dynamic Italic => First.Italic;

        public dynamic Underline => First.Underline == XLFontUnderlineValues.Single ? XlUnderlineStyle.xlUnderlineStyleSingle
            : First.Underline == XLFontUnderlineValues.Double ? XlUnderlineStyle.xlUnderlineStyleDouble
            : First.Underline == XLFontUnderlineValues.SingleAccounting ? XlUnderlineStyle.xlUnderlineStyleSingleAccounting
            : First.Underline == XLFontUnderlineValues.DoubleAccounting ? XlUnderlineStyle.xlUnderlineStyleDoubleAccounting : XlUnderlineStyle.xlUnderlineStyleNone;

        public dynamic Name => First.FontName;

        public dynamic Color
        {
            get => XlColor.To(First.FontColor, 0);
            set => Set(f => f.FontColor = XlColor.From(value));
        }

        /// <summary>
        /// xlColorIndexAutomatic while the font has the workbook's own colour, else the nearest of
        /// Excel's 56 palette colours (ClosedXML's indexed colours 8 to 63); automatic gives the
        /// workbook's colour back.
        /// </summary>
        public dynamic ColorIndex
        {
            get
            {
                var color = First.FontColor;
                if (color.Equals(_range.Sheet.Workbook.XL.Style.Font.FontColor) || color.ColorType != XLColorType.Color)
                {
                    return (int)XlColorIndex.xlColorIndexAutomatic;
                }
                var c = color.Color;
                return Enumerable.Range(1, 56).Select(i => (Index: i, Color: XLColor.FromIndex(i + 7).Color))
                    .OrderBy(p => Math.Abs(p.Color.R - c.R) + Math.Abs(p.Color.G - c.G) + Math.Abs(p.Color.B - c.B)).First().Index;
            }
            set => Set(f => f.FontColor = (int)value == (int)XlColorIndex.xlColorIndexAutomatic ? _range.Sheet.Workbook.XL.Style.Font.FontColor : XLColor.FromIndex((int)value + 7));
        }

        public dynamic Size
        {
            get => First.FontSize;
            set => Set(f => f.FontSize = Convert.ToDouble(value));
        }

        private void Set(Action<IXLFont> set)
        {
            foreach (var cell in _range.XLCells)
            {
                set(cell.Style.Font);
            }
        }
    }

    public interface Comment
    {
        dynamic Parent { get; }
        string Author { get; }
        Shape Shape { get; }
        string Text(object Text = null, object Start = null, object Overwrite = null);
    }

    public class CommentClass : Comment
    {
        private readonly RangeClass _cell;

        internal CommentClass(RangeClass cell)
        {
            _cell = cell;
        }

        public dynamic Parent => _cell;

        public string Author => _cell.FirstCell.GetComment().Author;

        /// <summary>
        /// The note's text; the stand-in only reads it.
        /// </summary>
        public string Text(object Text = null, object Start = null, object Overwrite = null) => _cell.FirstCell.GetComment().Text;

        /// <summary>
        /// The note's shape; its AlternativeText is the note's text.
        /// </summary>
        public Shape Shape => new CommentShape(_cell.FirstCell.GetComment().Text);

        private class CommentShape : ShapeClass
        {
            private readonly string _text;

            internal CommentShape(string text)
            {
                _text = text;
            }

            public override string AlternativeText => _text;
        }
    }

    public interface Comments : IEnumerable
    {
        int Count { get; }
    }

    /// <summary>
    /// The notes of a sheet, row by row.
    /// </summary>
    public class CommentsClass : Comments
    {
        private readonly WorksheetClass _sheet;

        internal CommentsClass(WorksheetClass sheet)
        {
            _sheet = sheet;
        }

        private List<Comment> List => _sheet.XL.CellsUsed(XLCellsUsedOptions.Comments).Where(c => c.HasComment)
            .OrderBy(c => c.Address.RowNumber).ThenBy(c => c.Address.ColumnNumber)
            .Select(c => (Comment)new CommentClass(new RangeClass(_sheet, c.Address))).ToList();

        public int Count => List.Count;

        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    public interface Hyperlinks
    {
        dynamic Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null);
        Hyperlink this[object Index] { get; }
    }

    public class HyperlinksClass : Hyperlinks
    {
        private readonly RangeClass _range;

        internal HyperlinksClass(RangeClass range = null)
        {
            _range = range;
        }

        /// <summary>
        /// The n-th link of the range's cells, from 1.
        /// </summary>
        public Hyperlink this[object Index] =>
            new Hyperlink(_range.XLRanges.SelectMany(r => r.CellsUsed(c => c.HasHyperlink)).ElementAtOrDefault(Convert.ToInt32(Index) - 1)?.GetHyperlink() ?? throw XlError.Invalid());

        /// <summary>
        /// A link from the anchor cell to an address, or to a place in the workbook (SubAddress).
        /// </summary>
        public dynamic Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            var cell = ((RangeClass)Anchor).FirstCell;
            cell.SetHyperlink(string.IsNullOrEmpty(Address) ? new XLHyperlink((string)SubAddress) : new XLHyperlink(Address));
            return null;
        }
    }

    public class Hyperlink
    {
        private readonly XLHyperlink _link;

        internal Hyperlink(XLHyperlink link)
        {
            _link = link;
        }

        /// <summary>
        /// The address outside the workbook; empty for a place in it.
        /// </summary>
        public string Address => _link.IsExternal ? _link.ExternalAddress.OriginalString : "";
    }

    public interface Tab
    {
        dynamic Color { get; }
    }

    public class TabClass : Tab
    {
        private readonly IXLWorksheet _sheet;

        internal TabClass(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// The tab's colour, or False for a tab without one, as Excel gives it.
        /// </summary>
        public dynamic Color => _sheet.TabColor.HasValue && _sheet.TabColor.ColorType == XLColorType.Color ? XlColor.To(_sheet.TabColor, 0) : (object)false;
    }

    public interface ListObjects
    {
        ListObject AddEx(XlListObjectSourceType SourceType = XlListObjectSourceType.xlSrcRange, object Source = null, object LinkSource = null, XlYesNoGuess XlListObjectHasHeaders = XlYesNoGuess.xlGuess, object Destination = null, object TableStyleName = null);
    }

    public class ListObjectsClass : ListObjects
    {
        private readonly WorksheetClass _sheet;

        internal ListObjectsClass(WorksheetClass sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// A table over the range, its first row the header (the stand-in guesses no other way).
        /// </summary>
        public ListObject AddEx(XlListObjectSourceType SourceType = XlListObjectSourceType.xlSrcRange, object Source = null, object LinkSource = null, XlYesNoGuess XlListObjectHasHeaders = XlYesNoGuess.xlGuess, object Destination = null, object TableStyleName = null) =>
            new ListObjectClass(((RangeClass)Source).XLRanges.First().CreateTable());
    }

    public interface ListObject
    {
        string Name { get; set; }
        dynamic TableStyle { get; set; }
    }

    public class ListObjectClass : ListObject
    {
        private readonly IXLTable _table;

        internal ListObjectClass(IXLTable table)
        {
            _table = table;
        }

        /// <summary>
        /// Excel's error for a name another table of the workbook has.
        /// </summary>
        public string Name
        {
            get => _table.Name;
            set
            {
                if (_table.Worksheet.Workbook.Worksheets.SelectMany(w => w.Tables).Any(t => t != _table && string.Equals(t.Name, value, StringComparison.OrdinalIgnoreCase)))
                {
                    throw XlError.Invalid();
                }
                _table.Name = value;
            }
        }

        /// <summary>
        /// One of Excel's table styles, by name ("TableStyleLight9").
        /// </summary>
        public dynamic TableStyle
        {
            get => _table.Theme.Name;
            set => _table.Theme = XLTableTheme.FromName((string)value);
        }
    }
}
