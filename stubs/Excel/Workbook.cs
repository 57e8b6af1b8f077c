// Stand-in for Excel's Workbooks, Workbook and Sheets (Microsoft.Office.Interop.Excel). A workbook's
// contents are a ClosedXML XLWorkbook: opening and saving .xlsx files come from it.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using ClosedXML.Excel;

    public interface Workbooks : IEnumerable
    {
        int Count { get; }
        Workbook this[object Index] { get; }
        Workbook Add(object Template = null);
        Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null);
    }

    public class WorkbooksClass : Workbooks
    {
        private readonly ApplicationClass _app;
        internal readonly List<WorkbookClass> List = new List<WorkbookClass>();

        internal WorkbooksClass(ApplicationClass app)
        {
            _app = app;
        }

        public int Count => List.Count;

        public Workbook this[object Index] =>
            (Index is string name
                ? List.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase))
                : List.ElementAtOrDefault(Convert.ToInt32(Index) - 1))
            ?? throw XlError.Invalid();

        /// <summary>
        /// A new workbook; from a file as its template, a copy of it, named after it, and the file
        /// stays as it is.
        /// </summary>
        public Workbook Add(object Template = null) =>
            Template is string path ? Add(new XLWorkbook(path), Path.GetFileNameWithoutExtension(path)) : Add(new XLWorkbook());

        /// <summary>
        /// A new workbook, not yet saved, named Книга1, Книга2... or after its template.
        /// </summary>
        internal Workbook Add(XLWorkbook xl, string name = "Книга")
        {
            int number = 1;
            while (List.Any(w => w.Name == name + number))
            {
                number++;
            }
            return Activate(new WorkbookClass(_app, xl, name + number));
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null)
        {
            string path = Path.GetFullPath(Filename);
            var open = List.FirstOrDefault(w => w.FullName == path);
            if (open != null)
            {
                return open;
            }
            var workbook = new WorkbookClass(_app, new XLWorkbook(path), path);
            ChartObjectClass.Read(workbook, path);
            Activate(workbook);
            // Values taken from this workbook by the others' links are brought up to date.
            foreach (var other in List)
            {
                other.RefreshLinks();
            }
            return workbook;
        }

        private Workbook Activate(WorkbookClass workbook)
        {
            List.Add(workbook);
            _app.ActiveWorkbook = workbook;
            return workbook;
        }

        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();
    }

    public interface Workbook
    {
        Application Application { get; }
        string Name { get; }
        string FullName { get; }
        string Path { get; }
        XlFileFormat FileFormat { get; }
        Sheets Worksheets { get; }
        Sheets Sheets { get; }
        dynamic ActiveSheet { get; }
        dynamic BuiltinDocumentProperties { get; }
        Names Names { get; }
        Styles Styles { get; }
        bool Saved { get; set; }
        void Activate();
        dynamic LinkSources(object Type = null);
        void BreakLink(string Name, XlLinkType Type);
        void Save();
        void SaveAs(object Filename, object FileFormat = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange);
        void SaveCopyAs(object Filename = null);
        void ExportAsFixedFormat(XlFixedFormatType Type, object Filename = null, object Quality = null);
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public class WorkbookClass : Workbook
    {
        private readonly ApplicationClass _app;
        private readonly Dictionary<IXLWorksheet, WorksheetClass> _sheets = new Dictionary<IXLWorksheet, WorksheetClass>();
        private WorksheetClass _activeSheet;

        /// <summary>
        /// The workbook's contents; what ClosedXML does not keep lives on the stand-in objects.
        /// </summary>
        public XLWorkbook XL { get; }

        internal WorkbookClass(ApplicationClass app, XLWorkbook xl, string fullName)
        {
            _app = app;
            XL = xl;
            FullName = fullName;
            if (!xl.Worksheets.Any())
            {
                xl.AddWorksheet("Лист1");
            }
            Saved = true;
        }

        public Application Application => _app;

        public string Name => System.IO.Path.GetFileName(FullName);

        public string FullName { get; private set; }

        /// <summary>
        /// The folder of the file; empty for a workbook never saved.
        /// </summary>
        public string Path => System.IO.Path.IsPathRooted(FullName) ? System.IO.Path.GetDirectoryName(FullName) : "";

        public XlFileFormat FileFormat => FullName.EndsWith(".xlsm", StringComparison.OrdinalIgnoreCase) ? XlFileFormat.xlOpenXMLWorkbookMacroEnabled : XlFileFormat.xlOpenXMLWorkbook;

        public Sheets Worksheets => new SheetsClass(this);

        public Sheets Sheets => Worksheets;

        public dynamic ActiveSheet
        {
            get
            {
                // As in Excel, a hidden or deleted sheet isn't active: the file's active tab, or the
                // first visible sheet, is.
                if (_activeSheet == null || !XL.Worksheets.Contains(_activeSheet.XL) || _activeSheet.XL.Visibility != XLWorksheetVisibility.Visible)
                {
                    _activeSheet = SheetList.Where(s => s.XL.Visibility == XLWorksheetVisibility.Visible).OrderByDescending(s => s.XL.TabActive).First();
                }
                return _activeSheet;
            }
        }

        public dynamic BuiltinDocumentProperties => new DocumentPropertiesClass(XL);

        internal bool DisplayWorkbookTabs = true;

        public Names Names => new NamesClass(XL);

        private readonly List<string> _styles = new List<string>();

        public Styles Styles => new StylesClass(_styles);

        private string _savedState;

        /// <summary>
        /// True while the sheets and their cells' contents are as they were when the workbook was
        /// opened or saved.
        /// </summary>
        public bool Saved
        {
            get => State == _savedState;
            set => _savedState = value ? State : null;
        }

        private string State => string.Join("\n", SheetList.Select(s => s.Name + "|" + s.XL.Visibility + "|"
            + string.Join("|", s.XL.CellsUsed().Select(c => c.Address + "=" + (c.HasFormula ? c.FormulaA1 : c.Value.ToString())))));

        public void Activate() => _app.ActiveWorkbook = this;

        /// <summary>
        /// Formulas that refer to other workbooks, which ClosedXML can't hold: the stand-in keeps
        /// each with its cell (a range, so it follows inserted rows) and writes its value in the cell.
        /// </summary>
        private readonly List<(IXLRange Cell, string Formula)> _links = new List<(IXLRange, string)>();

        private int LinkAt(IXLCell cell) => _links.FindIndex(l => l.Cell.RangeAddress.IsValid && l.Cell.Worksheet == cell.Worksheet
            && l.Cell.RangeAddress.FirstAddress.RowNumber == cell.Address.RowNumber && l.Cell.RangeAddress.FirstAddress.ColumnNumber == cell.Address.ColumnNumber);

        internal string LinkFormula(IXLCell cell)
        {
            int i = LinkAt(cell);
            return i < 0 ? null : _links[i].Formula;
        }

        internal void DropLink(IXLCell cell)
        {
            int i = LinkAt(cell);
            if (i >= 0)
            {
                _links.RemoveAt(i);
            }
        }

        internal void AddLink(IXLCell cell, string formula)
        {
            _links.Add((cell.Worksheet.Range(cell.Address, cell.Address), formula));
            cell.Value = ExternalLinks.Evaluate(_app, cell.Worksheet, formula);
        }

        internal void RefreshLinks()
        {
            foreach (var link in _links.Where(l => l.Cell.RangeAddress.IsValid))
            {
                link.Cell.FirstCell().Value = ExternalLinks.Evaluate(_app, link.Cell.Worksheet, link.Formula);
            }
        }

        /// <summary>
        /// The workbooks the formulas refer to, as Excel gives them: a 1-based array, or null.
        /// </summary>
        public dynamic LinkSources(object Type = null)
        {
            var sources = _links.Where(l => l.Cell.RangeAddress.IsValid).SelectMany(l => ExternalLinks.Sources(_app, l.Formula)).Distinct().ToList();
            if (sources.Count == 0)
            {
                return null;
            }
            var array = Array.CreateInstance(typeof(object), new[] { sources.Count }, new[] { 1 });
            for (int i = 0; i < sources.Count; i++)
            {
                array.SetValue(sources[i], i + 1);
            }
            return array;
        }

        /// <summary>
        /// The formulas that refer to the workbook become their values.
        /// </summary>
        public void BreakLink(string Name, XlLinkType Type) =>
            _links.RemoveAll(l => ExternalLinks.Sources(_app, l.Formula).Contains(Name));

        internal IEnumerable<WorksheetClass> SheetList => XL.Worksheets.OrderBy(w => w.Position).Select(Wrap);

        internal WorksheetClass Wrap(IXLWorksheet sheet)
        {
            if (!_sheets.TryGetValue(sheet, out var wrapped))
            {
                _sheets[sheet] = wrapped = new WorksheetClass(this, sheet);
            }
            return wrapped;
        }

        internal void Activate(WorksheetClass sheet)
        {
            _activeSheet = sheet;
            _app.ActiveWorkbook = this;
        }

        /// <summary>
        /// A workbook never saved goes, as Excel does, to the user's documents folder under its name.
        /// </summary>
        public void Save()
        {
            if (System.IO.Path.IsPathRooted(FullName))
            {
                SaveAs(FullName);
            }
            else
            {
                SaveAs(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Name + ".xlsx"));
            }
        }

        /// <summary>
        /// A name without an extension takes the format's, as in Excel; the save's time is the
        /// workbook's «Last save time».
        /// </summary>
        public void SaveAs(object Filename, object FileFormat = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange)
        {
            string path = System.IO.Path.GetFullPath((string)Filename);
            if (System.IO.Path.GetExtension(path) == "")
            {
                path += FileFormat is XlFileFormat.xlOpenXMLWorkbookMacroEnabled ? ".xlsm" : ".xlsx";
            }
            XL.Properties.Modified = DateTime.Now;
            SaveCopyAs(path);
            FullName = path;
            Saved = true;
        }

        /// <summary>
        /// The workbook written to another file; it stays as it was (name, path, saved or not).
        /// ClosedXML reads a save's unchanged parts from the file or stream it last saved to: it
        /// saves to a stream kept open, so no file, moved or deleted since, is read again.
        /// </summary>
        public void SaveCopyAs(object Filename = null)
        {
            string path = System.IO.Path.GetFullPath((string)Filename);
            var stream = new MemoryStream();
            XL.SaveAs(stream);
            File.WriteAllBytes(path, stream.ToArray());
            ChartObjectClass.Write(this, path);
        }

        /// <summary>
        /// A plain PDF of the visible sheets' cell texts, page after page.
        /// </summary>
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename = null, object Quality = null) =>
            PdfExport.Write(SheetList.Where(s => s.XL.Visibility == XLWorksheetVisibility.Visible), (string)Filename);

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is true)
            {
                Save();
            }
            var workbooks = (WorkbooksClass)_app.Workbooks;
            workbooks.List.Remove(this);
            if (_app.ActiveWorkbook == this)
            {
                _app.ActiveWorkbook = workbooks.List.LastOrDefault();
            }
        }
    }

    public interface Sheets : IEnumerable
    {
        int Count { get; }
        dynamic this[object Index] { get; }
        dynamic Add(object Before = null, object After = null, object Count = null, object Type = null);
    }

    /// <summary>
    /// Both Worksheets and Sheets: the stand-in has no chart sheets.
    /// </summary>
    public class SheetsClass : Sheets
    {
        private readonly WorkbookClass _workbook;

        internal SheetsClass(WorkbookClass workbook)
        {
            _workbook = workbook;
        }

        public int Count => _workbook.XL.Worksheets.Count;

        public dynamic this[object Index] =>
            (Index is string name
                ? _workbook.SheetList.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                : _workbook.SheetList.ElementAtOrDefault(Convert.ToInt32(Index) - 1))
            ?? throw XlError.Invalid();

        /// <summary>
        /// Adds a sheet before the active one, or before/after the sheet given, and activates it.
        /// </summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int position = Before is WorksheetClass before ? before.XL.Position
                : After is WorksheetClass after ? after.XL.Position + 1
                : ((WorksheetClass)_workbook.ActiveSheet).XL.Position;
            int number = _workbook.XL.Worksheets.Count + 1;
            while (_workbook.XL.Worksheets.Contains("Лист" + number))
            {
                number++;
            }
            var sheet = _workbook.Wrap(_workbook.XL.AddWorksheet("Лист" + number, position));
            sheet.Activate();
            return sheet;
        }

        public IEnumerator GetEnumerator() => _workbook.SheetList.ToList().GetEnumerator();
    }

    /// <summary>
    /// The errors Excel raises through COM.
    /// </summary>
    internal static class XlError
    {
        internal static COMException Invalid() => new COMException("Исключение из HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
    }
}
