// Stand-in for Excel's Worksheet (Microsoft.Office.Interop.Excel): a ClosedXML worksheet, with what
// ClosedXML does not keep: the selection and active cell, the charts and the dependency arrows.
namespace Microsoft.Office.Interop.Excel
{
    using System.Collections.Generic;
    using System.Linq;
    using ClosedXML.Excel;

    public delegate void DocEvents_SelectionChangeEventHandler(Range Target);

    public interface Worksheet
    {
        event DocEvents_SelectionChangeEventHandler SelectionChange;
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
        ListObjects ListObjects { get; }
        dynamic ChartObjects(object Index = null);
        void Paste(object Destination = null, object Link = null);
        void Activate();
        void Delete();
        void Move(object Before = null, object After = null);
        void Copy(object Before = null, object After = null);
        void ClearArrows();
        bool ProtectContents { get; }
        XlEnableSelection EnableSelection { get; set; }
        void Protect(object Password = null, object DrawingObjects = null, object Contents = null, object Scenarios = null, object UserInterfaceOnly = null, object AllowFormattingCells = null, object AllowFormattingColumns = null, object AllowFormattingRows = null, object AllowInsertingColumns = null, object AllowInsertingRows = null, object AllowInsertingHyperlinks = null, object AllowDeletingColumns = null, object AllowDeletingRows = null, object AllowSorting = null, object AllowFiltering = null, object AllowUsingPivotTables = null);
        void Unprotect(object Password = null);
    }

    public class WorksheetClass : Worksheet
    {
        internal readonly WorkbookClass Workbook;
        internal RangeClass Selection;
        internal RangeClass ActiveCell;
        internal readonly List<ChartObjectClass> Charts = new List<ChartObjectClass>();
        internal readonly Dictionary<ClosedXML.Excel.Drawings.IXLPicture, string> PictureSources = new Dictionary<ClosedXML.Excel.Drawings.IXLPicture, string>();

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

        public event DocEvents_SelectionChangeEventHandler SelectionChange;

        internal void OnSelectionChange(Range target) => SelectionChange?.Invoke(target);

        public dynamic Parent => Workbook;

        /// <summary>
        /// Excel's error for a name it doesn't take: empty, over 31 characters, with one of
        /// : \ / ? * [ ], an apostrophe at either end, or another sheet's.
        /// </summary>
        public string Name
        {
            get => XL.Name;
            set
            {
                if (value == null || value.Length == 0 || value.Length > 31 || value.IndexOfAny(@":\/?*[]".ToCharArray()) >= 0 || value.StartsWith("'") || value.EndsWith("'")
                    || Workbook.SheetList.Any(s => s != this && string.Equals(s.Name, value, System.StringComparison.OrdinalIgnoreCase)))
                {
                    throw XlError.Invalid();
                }
                XL.Name = value;
            }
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

        public ListObjects ListObjects => new ListObjectsClass(this);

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

        /// <summary>
        /// Without Before or After the copy goes into a new workbook (a hidden sheet can't be copied
        /// there, as in Excel), its references to the sheets left behind made links to them in this
        /// workbook; else it goes beside the sheet given, in its workbook, under its own
        /// name where that is free, else as Excel names it: "Name (2)", "Name (3)"...; a visible
        /// copy becomes the active sheet.
        /// </summary>
        public void Copy(object Before = null, object After = null)
        {
            if (XlIndexer.IsMissing(Before) && XlIndexer.IsMissing(After))
            {
                if (Visible != XlSheetVisibility.xlSheetVisible)
                {
                    throw XlError.Invalid();
                }
                var xl = new XLWorkbook();
                var sheet = XL.CopyTo(xl, Name);
                var newBook = (WorkbookClass)((WorkbooksClass)Application.Workbooks).Add(xl);
                string source = Workbook.Path == "" ? "" : Workbook.Path + System.IO.Path.DirectorySeparatorChar;
                foreach (var cell in sheet.CellsUsed(c => c.HasFormula).ToList())
                {
                    string formula = System.Text.RegularExpressions.Regex.Replace(cell.FormulaA1, @"(?:'(?<sheet>[^']+)'|(?<sheet>[\w.]+))!",
                        m => m.Groups["sheet"].Value == Name ? m.Value : $"'{source}[{Workbook.Name}]{m.Groups["sheet"].Value}'!");
                    if (formula != cell.FormulaA1)
                    {
                        newBook.AddLink(cell, "=" + formula);
                    }
                }
                return;
            }
            var book = ((WorksheetClass)(XlIndexer.IsMissing(Before) ? After : Before)).Workbook;
            string name = Name;
            if (book.XL.Worksheets.Contains(name))
            {
                string stem = System.Text.RegularExpressions.Regex.Replace(Name, @" \(\d+\)$", "");
                int number = 2;
                while (book.XL.Worksheets.Contains($"{stem} ({number})"))
                {
                    number++;
                }
                name = $"{stem} ({number})";
            }
            var copy = book.Wrap(book == Workbook ? XL.CopyTo(name) : XL.CopyTo(book.XL, name));
            copy.Move(Before, After);
            if (copy.Visible == XlSheetVisibility.xlSheetVisible)
            {
                copy.Activate();
            }
        }

        public void ClearArrows() => Arrows.Clear();

        public bool ProtectContents => XL.Protection.IsProtected;

        /// <summary>
        /// Which cells of a protected sheet can be selected, kept with its protection.
        /// </summary>
        public XlEnableSelection EnableSelection
        {
            get => XL.Protection.AllowedElements.HasFlag(XLSheetProtectionElements.SelectLockedCells) ? XlEnableSelection.xlNoRestrictions
                : XL.Protection.AllowedElements.HasFlag(XLSheetProtectionElements.SelectUnlockedCells) ? XlEnableSelection.xlUnlockedCells : XlEnableSelection.xlNoSelection;
            set
            {
                XL.Protection.AllowElement(XLSheetProtectionElements.SelectLockedCells, value == XlEnableSelection.xlNoRestrictions);
                XL.Protection.AllowElement(XLSheetProtectionElements.SelectUnlockedCells, value != XlEnableSelection.xlNoSelection);
            }
        }

        /// <summary>
        /// Protects the sheet (again, if the password fits) with what its users may still do; as in
        /// Excel, shapes and scenarios are protected unless DrawingObjects or Scenarios is False, and
        /// the password is kept as a SHA-512 hash.
        /// </summary>
        public void Protect(object Password = null, object DrawingObjects = null, object Contents = null, object Scenarios = null, object UserInterfaceOnly = null, object AllowFormattingCells = null, object AllowFormattingColumns = null, object AllowFormattingRows = null, object AllowInsertingColumns = null, object AllowInsertingRows = null, object AllowInsertingHyperlinks = null, object AllowDeletingColumns = null, object AllowDeletingRows = null, object AllowSorting = null, object AllowFiltering = null, object AllowUsingPivotTables = null)
        {
            Unprotect(Password);
            var options = new (bool Allowed, XLSheetProtectionElements Element)[]
            {
                (DrawingObjects is false, XLSheetProtectionElements.EditObjects),
                (Scenarios is false, XLSheetProtectionElements.EditScenarios),
                (AllowFormattingCells is true, XLSheetProtectionElements.FormatCells),
                (AllowFormattingColumns is true, XLSheetProtectionElements.FormatColumns),
                (AllowFormattingRows is true, XLSheetProtectionElements.FormatRows),
                (AllowInsertingColumns is true, XLSheetProtectionElements.InsertColumns),
                (AllowInsertingRows is true, XLSheetProtectionElements.InsertRows),
                (AllowInsertingHyperlinks is true, XLSheetProtectionElements.InsertHyperlinks),
                (AllowDeletingColumns is true, XLSheetProtectionElements.DeleteColumns),
                (AllowDeletingRows is true, XLSheetProtectionElements.DeleteRows),
                (AllowSorting is true, XLSheetProtectionElements.Sort),
                (AllowFiltering is true, XLSheetProtectionElements.AutoFilter),
                (AllowUsingPivotTables is true, XLSheetProtectionElements.PivotTables),
            };
            XL.Protect(Password as string ?? "", XLProtectionAlgorithm.Algorithm.SHA512,
                options.Where(o => o.Allowed).Aggregate(XLSheetProtectionElements.SelectEverything, (all, o) => all | o.Element));
        }

        /// <summary>
        /// Excel's error when the password doesn't fit.
        /// </summary>
        public void Unprotect(object Password = null)
        {
            if (!XL.Protection.IsProtected)
            {
                return;
            }
            try
            {
                XL.Unprotect(Password as string ?? "");
            }
            catch (System.Exception ex) when (ex is System.ArgumentException || ex is System.InvalidOperationException)
            {
                throw new System.Runtime.InteropServices.COMException("Указан неверный пароль.", unchecked((int)0x800A03EC));
            }
        }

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
