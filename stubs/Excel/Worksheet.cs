// Stand-in for Excel's Worksheet (Microsoft.Office.Interop.Excel): a ClosedXML worksheet, with what
// ClosedXML does not keep: the selection and active cell, the charts and the dependency arrows.
namespace Microsoft.Office.Interop.Excel
{
    using System.Collections.Generic;
    using System.Linq;
    using ClosedXML.Excel;

    public interface Worksheet
    {
        Application Application { get; }
        dynamic Parent { get; }
        string Name { get; set; }
        int Index { get; }
        XlSheetVisibility Visible { get; set; }
        Range Cells { get; }
        Range Rows { get; }
        Range Columns { get; }
        XlIndexer Range { get; }
        Range get_Range(object Cell1, object Cell2 = null);
        Range UsedRange { get; }
        Comments Comments { get; }
        Hyperlinks Hyperlinks { get; }
        Shapes Shapes { get; }
        Tab Tab { get; }
        dynamic ChartObjects(object Index = null);
        void Paste(object Destination = null, object Link = null);
        void Activate();
        void Delete();
        void Move(object Before = null, object After = null);
        void ClearArrows();
    }

    public class WorksheetClass : Worksheet
    {
        internal readonly WorkbookClass Workbook;
        internal RangeClass Selection;
        internal RangeClass ActiveCell;
        internal readonly List<ChartObjectClass> Charts = new List<ChartObjectClass>();

        /// <summary>
        /// The dependency arrows shown, from a cell to the formula that uses it.
        /// </summary>
        internal readonly HashSet<(string From, string To)> Arrows = new HashSet<(string, string)>();

        public IXLWorksheet XL { get; }

        internal WorksheetClass(WorkbookClass workbook, IXLWorksheet sheet)
        {
            Workbook = workbook;
            XL = sheet;
            Selection = ActiveCell = new RangeClass(this, new Area(1, 1, 1, 1));
        }

        public Application Application => Workbook.Application;

        public dynamic Parent => Workbook;

        public string Name
        {
            get => XL.Name;
            set => XL.Name = value;
        }

        public int Index => XL.Position;

        /// <summary>
        /// As in Excel, the last visible sheet can't be hidden.
        /// </summary>
        public XlSheetVisibility Visible
        {
            get => XL.Visibility == XLWorksheetVisibility.Visible ? XlSheetVisibility.xlSheetVisible
                : XL.Visibility == XLWorksheetVisibility.Hidden ? XlSheetVisibility.xlSheetHidden : XlSheetVisibility.xlSheetVeryHidden;
            set
            {
                if (value != XlSheetVisibility.xlSheetVisible && IsLastVisible)
                {
                    throw XlError.Invalid();
                }
                XL.Visibility = value == XlSheetVisibility.xlSheetVisible ? XLWorksheetVisibility.Visible
                    : value == XlSheetVisibility.xlSheetHidden ? XLWorksheetVisibility.Hidden : XLWorksheetVisibility.VeryHidden;
            }
        }

        private bool IsLastVisible => !Workbook.SheetList.Any(s => s != this && s.XL.Visibility == XLWorksheetVisibility.Visible);

        public Range Cells => new RangeClass(this, new Area(1, 1, Area.MaxRow, Area.MaxColumn));

        public Range Rows => Cells.Rows;

        public Range Columns => Cells.Columns;

        public XlIndexer Range => new XlIndexer(a => get_Range(a[0], a[1]));

        /// <summary>
        /// One argument: an address (Sheet!A1:B2,C3...) or a Range. Two: the block between two
        /// cells or ranges.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            var first = Cell1 as RangeClass ?? RangeClass.Parse(this, (string)Cell1);
            if (XlIndexer.IsMissing(Cell2))
            {
                return first;
            }
            var second = Cell2 as RangeClass ?? RangeClass.Parse(this, (string)Cell2);
            return new RangeClass(first.Sheet, first.Blocks[0].Union(second.Blocks[0]));
        }

        /// <summary>
        /// The block from the first to the last cell with contents or formatting; A1 on an empty sheet.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                var used = XL.RangeUsed(XLCellsUsedOptions.All);
                return used == null
                    ? new RangeClass(this, new Area(1, 1, 1, 1))
                    : new RangeClass(this, new Area(used.FirstRow().RowNumber(), used.FirstColumn().ColumnNumber(), used.LastRow().RowNumber(), used.LastColumn().ColumnNumber()));
            }
        }

        public Comments Comments => new CommentsClass(this);

        public Hyperlinks Hyperlinks => new HyperlinksClass();

        public Shapes Shapes => new ShapesClass(this);

        public Tab Tab => new TabClass(XL);

        public dynamic ChartObjects(object Index = null) => new ChartObjectsClass(this);

        /// <summary>
        /// Pastes the picture on the clipboard at the destination's first cell.
        /// </summary>
        public void Paste(object Destination = null, object Link = null)
        {
            var image = ((ApplicationClass)Application).Picture ?? throw XlError.Invalid();
            PictureShape.Paste(this, image, ((RangeClass)(Destination ?? Selection)).FirstCell);
        }

        public void Activate() => Workbook.Activate(this);

        /// <summary>
        /// As in Excel, a workbook keeps at least one visible sheet.
        /// </summary>
        public void Delete()
        {
            if (IsLastVisible)
            {
                throw XlError.Invalid();
            }
            XL.Delete();
        }

        public void Move(object Before = null, object After = null)
        {
            int target = Before is WorksheetClass before ? before.Index : ((WorksheetClass)After).Index + 1;
            XL.Position = target > Index ? target - 1 : target;
        }

        public void ClearArrows() => Arrows.Clear();

        /// <summary>
        /// Width of columns first..last in points, as Excel converts a width in characters.
        /// </summary>
        internal double ColumnsWidth(int first, int last)
        {
            double points = 0;
            for (int c = first; c <= last; c++)
            {
                var column = XL.Column(c);
                points += column.IsHidden ? 0 : (column.Width < 1 ? column.Width * 12 : column.Width * 7 + 5) * 0.75;
            }
            return points;
        }

        internal double RowsHeight(int first, int last)
        {
            double points = 0;
            for (int r = first; r <= last; r++)
            {
                points += XL.Row(r).IsHidden ? 0 : XL.Row(r).Height;
            }
            return points;
        }
    }
}
