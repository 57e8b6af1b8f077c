// Stand-in for Excel's Application object (Microsoft.Office.Interop.Excel). Excel is not on these
// machines: this object holds the open workbooks (kept in ClosedXML), the active one, the
// application flags and the handle of the window that plays Excel's part (stubs/ExcelHost).
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Linq;

    public interface Application
    {
        Workbooks Workbooks { get; }
        Workbook ActiveWorkbook { get; }
        Sheets Sheets { get; }
        dynamic ActiveSheet { get; }
        Range ActiveCell { get; }
        dynamic Selection { get; }
        Window ActiveWindow { get; }
        bool ScreenUpdating { get; set; }
        bool DisplayAlerts { get; set; }
        bool EnableEvents { get; set; }
        XlIndexer Range { get; }
        Range get_Range(object Cell1, object Cell2 = null);
        Range Intersect(Range Arg1, Range Arg2);
        Range Rows { get; }
        Range Columns { get; }
        XlReferenceStyle ReferenceStyle { get; set; }
        WorksheetFunction WorksheetFunction { get; }
        dynamic InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null, object HelpFile = null, object HelpContextID = null, object Type = null);
        dynamic ConvertFormula(object Formula, XlReferenceStyle FromReferenceStyle, object ToReferenceStyle = null, object ToAbsolute = null, object RelativeTo = null);
        XlIndexer FileDialog { get; }
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            Workbooks = new WorkbooksClass(this);
        }

        /// <summary>
        /// The handle of the host's window; ActiveWindow.Hwnd gives it, so forms open owned by it.
        /// Set by the host.
        /// </summary>
        public int Hwnd { get; set; }

        /// <summary>
        /// What was typed into a cell goes in: a formula in the local form, or a constant. The host
        /// puts its own in place, which also works out the add-in's functions.
        /// </summary>
        internal Action<RangeClass, string> Enter = (cell, text) => cell.FormulaLocal = text;

        public Workbooks Workbooks { get; }

        public Workbook ActiveWorkbook { get; internal set; }

        public Sheets Sheets => ActiveWorkbook?.Sheets;

        public dynamic ActiveSheet => ActiveWorkbook?.ActiveSheet;

        public Range ActiveCell => (ActiveSheet as WorksheetClass)?.ActiveCell;

        public dynamic Selection => (ActiveSheet as WorksheetClass)?.Selection;

        public Window ActiveWindow => ActiveWorkbook == null ? null : new WindowClass(this);

        public bool ScreenUpdating { get; set; } = true;

        public bool DisplayAlerts { get; set; } = true;

        public bool EnableEvents { get; set; } = true;

        public XlIndexer Range => new XlIndexer(a => get_Range(a[0], a[1]));

        public Range get_Range(object Cell1, object Cell2 = null) => ((WorksheetClass)ActiveSheet).get_Range(Cell1, Cell2);

        public Range Rows => ((WorksheetClass)ActiveSheet).Rows;

        public Range Columns => ((WorksheetClass)ActiveSheet).Columns;

        /// <summary>
        /// How addresses are shown (A1 or R1C1); the host follows it.
        /// </summary>
        public XlReferenceStyle ReferenceStyle { get; set; } = XlReferenceStyle.xlA1;

        public WorksheetFunction WorksheetFunction { get; } = new WorksheetFunctionClass();

        /// <summary>
        /// Asks for a value in a small dialog; False when cancelled. Type 8 asks for a range (the
        /// selection's address to begin with) and gives the Range, as Excel does.
        /// </summary>
        public dynamic InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null, object HelpFile = null, object HelpContextID = null, object Type = null)
        {
            bool range = Type is 8;
            using (var form = new InputBoxForm(Prompt, Title as string ?? "Microsoft Excel", range ? ((RangeClass)Selection)?.get_Address() : Default as string))
            {
                while (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (!range)
                    {
                        return form.Value;
                    }
                    try
                    {
                        return get_Range(form.Value);
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        System.Windows.Forms.MessageBox.Show("Неверная ссылка.", "Microsoft Excel");
                    }
                }
                return false;
            }
        }

        private static readonly System.Text.RegularExpressions.Regex Reference = new System.Text.RegularExpressions.Regex(
            @"(?<![\w.$])\$?([A-Za-z]{1,3})\$?(\d+)(?![\w(])");

        /// <summary>
        /// An A1 formula with every cell reference made absolute, relative or fixed in row or column
        /// only; text in quotes is left as it is.
        /// </summary>
        public dynamic ConvertFormula(object Formula, XlReferenceStyle FromReferenceStyle, object ToReferenceStyle = null, object ToAbsolute = null, object RelativeTo = null)
        {
            var type = XlIndexer.IsMissing(ToAbsolute) ? XlReferenceType.xlRelative : (XlReferenceType)ToAbsolute;
            string column = type == XlReferenceType.xlAbsolute || type == XlReferenceType.xlRelRowAbsColumn ? "$" : "";
            string row = type == XlReferenceType.xlAbsolute || type == XlReferenceType.xlAbsRowRelColumn ? "$" : "";
            var parts = ((string)Formula).Split('"');
            for (int i = 0; i < parts.Length; i += 2)
            {
                parts[i] = Reference.Replace(parts[i], m => column + m.Groups[1].Value + row + m.Groups[2].Value);
            }
            return string.Join("\"", parts);
        }

        /// <summary>
        /// The stand-in has the folder picker only.
        /// </summary>
        public XlIndexer FileDialog => new XlIndexer(a => (Microsoft.Office.Core.MsoFileDialogType)a[0] == Microsoft.Office.Core.MsoFileDialogType.msoFileDialogFolderPicker
            ? new FolderPicker() : throw new System.NotSupportedException());

        /// <summary>
        /// The clipboard: cells marked by Cut, cells from Copy, a picture from CopyPicture.
        /// </summary>
        internal RangeClass CutRange;
        internal RangeClass CopiedRange;
        internal System.Drawing.Image Picture;

        public Range Intersect(Range Arg1, Range Arg2)
        {
            var a = (RangeClass)Arg1;
            var b = (RangeClass)Arg2;
            var areas = a.Blocks.SelectMany(x => b.Blocks.Select(y => x.Intersect(y))).Where(x => x.HasValue).Select(x => x.Value).ToList();
            return a.Sheet == b.Sheet && areas.Count > 0 ? new RangeClass(a.Sheet, areas) : null;
        }
    }

    public interface Window
    {
        int Hwnd { get; }
        bool DisplayWorkbookTabs { get; set; }
    }

    public class WindowClass : Window
    {
        private readonly ApplicationClass _app;

        internal WindowClass(ApplicationClass app)
        {
            _app = app;
        }

        public int Hwnd => _app.Hwnd;

        /// <summary>
        /// Whether the sheet tabs of the active workbook are shown.
        /// </summary>
        public bool DisplayWorkbookTabs
        {
            get => ((WorkbookClass)_app.ActiveWorkbook).DisplayWorkbookTabs;
            set => ((WorkbookClass)_app.ActiveWorkbook).DisplayWorkbookTabs = value;
        }
    }
}
