// Stand-in for Excel's Worksheet (Microsoft.Office.Interop.Excel): a ClosedXML worksheet, with the
// selection and active cell that ClosedXML does not keep.
namespace Microsoft.Office.Interop.Excel
{
    using ClosedXML.Excel;

    public interface Worksheet
    {
        Application Application { get; }
        string Name { get; set; }
        Range Cells { get; }
        XlIndexer Range { get; }
        Range get_Range(object Cell1, object Cell2 = null);
        Range UsedRange { get; }
        void Activate();
    }

    public class WorksheetClass : Worksheet
    {
        internal readonly WorkbookClass Workbook;
        internal RangeClass Selection;
        internal RangeClass ActiveCell;

        public IXLWorksheet XL { get; }

        internal WorksheetClass(WorkbookClass workbook, IXLWorksheet sheet)
        {
            Workbook = workbook;
            XL = sheet;
            Selection = ActiveCell = new RangeClass(this, new Area(1, 1, 1, 1));
        }

        public Application Application => Workbook.Application;

        public string Name
        {
            get => XL.Name;
            set => XL.Name = value;
        }

        public Range Cells => new RangeClass(this, new Area(1, 1, Area.MaxRow, Area.MaxColumn));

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
            return new RangeClass(first.Sheet, first.Areas[0].Union(second.Areas[0]));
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

        public void Activate() => Workbook.Activate(this);
    }
}
