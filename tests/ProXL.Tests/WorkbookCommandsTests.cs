/*
 * Runs the workbook, sheet, Excel-setting and file commands on a live Excel instance and then
 * checks the workbook through Interop. Some setup and checks use the XL property of
 * WorksheetClass, which takes ClosedXML calls. Each test instance gets _excel from Host.Start and
 * a new folder under Host.AppData, so one test's files stay apart from another's. Book always
 * means the active workbook, so opening a file points every later Sheet and SheetNames call at
 * that file. Commands that show dialogs are driven through Dialogs.Answer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.Commands;
using Xunit;

namespace ProXL.Tests
{
    /// <summary>
    /// The workbook, sheet and file commands, on the workbook CommandsRunner passes.
    /// </summary>
    public class WorkbookCommandsTests
    {
        private readonly ApplicationClass _excel = Host.Start();
        private readonly string _folder = Path.Combine(Host.AppData, "files-" + Guid.NewGuid().ToString("N"));

        private Workbook Book => _excel.ActiveWorkbook;

        /// <summary>
        /// The index may be a 1-based position or a sheet name, as Interop's Worksheets accepts
        /// both; the tests use Sheet(1) and Sheet("А").
        /// </summary>
        private Worksheet Sheet(object index) => (Worksheet)Book.Worksheets[index];

        private string[] SheetNames => Book.Worksheets.Cast<Worksheet>().Select(s => s.Name).ToArray();

        /// <summary>
        /// A workbook on disk whose Лист1!B2 holds the value.
        /// </summary>
        private string Source(double value)
        {
            // ClosedXML writes the file, not the Excel under test, so the link target exists on
            // disk without being open. Calling again overwrites the same src.xlsx, which is how
            // the linked value changes later.
            Directory.CreateDirectory(_folder);
            string path = Path.Combine(_folder, "src.xlsx");
            var source = new ClosedXML.Excel.XLWorkbook();
            source.AddWorksheet("Лист1").Cell("B2").Value = value;
            source.SaveAs(path);
            return path;
        }

        [Fact]
        public void LinksAreUpdatedAndBroken()
        {
            string path = Source(5);
            // An external reference to B2 of that file, doubled, so 5 shows as 10 and later 7 as
            // 14. The same formula goes into A1 and A2 so that one can be unlinked alone.
            string link = $"='{_folder}/[src.xlsx]Лист1'!B2*2";
            Sheet(1).Range["A1:A2"].Formula = link;
            Assert.Equal(10d, (object)Sheet(1).Range["A1"].Value);
            Assert.Equal(new[] { path }, ((Array)Book.LinkSources(XlLinkType.xlLinkTypeExcelLinks)).Cast<string>());

            Source(7);
            // After the rewrite to 7 the update must read the new value and leave no source
            // workbook open behind it.
            WorkbookCommands.UpdateLinks(Book);
            Assert.Equal(14d, (object)Sheet(1).Range["A1"].Value);
            Assert.Single(_excel.Workbooks);

            // A source open with edits stays open with them.
            var book = Book;
            // Opened in the same Excel with an unsaved edit; the update must neither close it nor
            // lose the 9, and Close(false) afterwards drops the edit.
            var source = _excel.Workbooks.Open(path);
            ((Worksheet)source.Worksheets[1]).Range["B2"].Value = 9;
            WorkbookCommands.UpdateLinks(book);
            Assert.Contains(source, _excel.Workbooks.Cast<Workbook>());
            Assert.Equal(9d, (object)((Worksheet)source.Worksheets[1]).Range["B2"].Value);
            source.Close(false);

            // C5 holds no link, so this call must leave the sheet as it is. A2 then turns its
            // formula into its last value while A1 keeps the link.
            RangeCommands.UnlinkRange(Sheet(1).Range["C5"]);
            RangeCommands.UnlinkRange(Sheet(1).Range["A2"]);
            Assert.Equal("14", (string)Sheet(1).Range["A2"].Formula);
            Assert.Equal(link, (string)Sheet(1).Range["A1"].Formula);

            // Breaking the whole book turns A1 into its value too, after which Excel has no link
            // sources and LinkSources gives null.
            WorkbookCommands.BreakLinks(Book);
            Assert.Equal("14", (string)Sheet(1).Range["A1"].Formula);
            Assert.Null(Book.LinkSources(XlLinkType.xlLinkTypeExcelLinks));
        }

        [Fact]
        public void CommentsAreListedOnANewLastSheet()
        {
            Sheet(1).Range["B2"].AddComment("первое");
            XlUtilsAddSheet("Второй").Range["C3"].AddComment("второе");

            // The list goes on a new third sheet after Лист1 and Второй. Each data row from row 2
            // holds a running number, the sheet, the absolute address, the author (expected to be
            // Environment.UserName), the text and a 'Перейти' cell.
            WorkbookCommands.CommentsToSheet(Book);

            var list = Sheet(3);
            Assert.Equal(new object[] { 1d, "Лист1", "$B$2", Environment.UserName, "первое", "Перейти" }, ((object[,])list.Range["A2:F2"].Value).Cast<object>());
            Assert.Equal(new object[] { 2d, "Второй", "$C$3", Environment.UserName, "второе", "Перейти" }, ((object[,])list.Range["A3:F3"].Value).Cast<object>());
        }

        private Worksheet XlUtilsAddSheet(string name) => Utils.XlUtils.AddSheet(Book, name);

        [Fact]
        public void ChartsBecomePictures()
        {
            // Opening the file makes it the active workbook, so Book and Sheet(1) now refer to it.
            _excel.Workbooks.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "chart.xlsx"));
            var sheet = Sheet(1);
            ((WorksheetClass)sheet).Charts.Add(new ChartObjectClass((WorksheetClass)sheet, "Итоги", 20, 2, 100, 80));

            // Dialogs.Answer keeps answering whatever ChartToImg asks until no chart object is
            // left on the sheet.
            Dialogs.Answer(() => WorkbookCommands.ChartToImg(Book), until: _ => sheet.ChartObjects().Count == 0);

            var pictures = sheet.Shapes.Cast<Shape>().ToList();
            Assert.All(pictures, p => Assert.IsType<PictureShape>(p));
            // Only pictures may remain, anchored at D2 and B20, and screen updating must be on
            // again afterwards.
            Assert.Equal(new[] { "$D$2", "$B$20" }, pictures.Select(p => p.TopLeftCell.get_Address()));
            Assert.True(_excel.ScreenUpdating);
        }

        [Fact]
        public void ContentsSheetListsTheSheetsWithLinks()
        {
            XlUtilsAddSheet("Второй");

            // The first call runs outside Dialogs.Answer, so it must build the contents without a
            // dialog. The second finds the contents already there, must ask exactly once, is
            // answered Yes, and must still leave a single 'Оглавление'.
            WorkbookCommands.CreateContentWorkbook(Book);
            var answers = Dialogs.Answer(() => WorkbookCommands.CreateContentWorkbook(Book), DialogResult.Yes);

            Assert.Single(answers);
            Assert.Equal(new[] { "Оглавление", "Лист1", "Второй" }, SheetNames);
            var contents = (WorksheetClass)Sheet(1);
            // Entries start at row 4, one per other sheet, with its number in A and its name in B;
            // the name links to A1 of that sheet.
            Assert.Equal(new object[] { 1d, "Лист1", 2d, "Второй" }, ((object[,])contents.Range["A4:B5"].Value).Cast<object>());
            Assert.Equal("'Второй'!A1", contents.XL.Cell("B5").GetHyperlink().InternalAddress);
            Assert.Equal(contents, _excel.ActiveSheet);
        }

        [Fact]
        public void EmptySheetsAndPicturesAreDeleted()
        {
            Sheet(1).Range["A1"].Value = "данные";
            XlUtilsAddSheet("Пустой");
            // The picture is pasted through ClosedXML at C3 of the sheet that holds data.
            PictureShape.Paste((WorksheetClass)Sheet(1), new System.Drawing.Bitmap(10, 10), ((WorksheetClass)Sheet(1)).XL.Cell("C3"));

            // Empty sheets go first, then pictures are removed from the sheets that remain.
            WorkbookCommands.SheetsEmptyDelete(Book);
            WorkbookCommands.ImagesDelete(Book.Worksheets.Cast<Worksheet>().ToList());

            Assert.Equal(new[] { "Лист1" }, SheetNames);
            Assert.Equal(0, Sheet(1).Shapes.Count);

            // Every sheet empty: the first stays.
            Sheet(1).Range["A1"].Value = null;
            XlUtilsAddSheet("Пустой");
            // A workbook must keep at least one sheet, so when all are empty the command keeps the
            // first.
            WorkbookCommands.SheetsEmptyDelete(Book);
            Assert.Equal(new[] { "Лист1" }, SheetNames);
        }

        [Fact]
        public void SheetsAreHiddenAndShownButOneStaysVisible()
        {
            XlUtilsAddSheet("Второй");
            var sheets = Book.Worksheets.Cast<Worksheet>().ToList();

            WorkbookCommands.ChangeSheetVisibility(sheets.Take(1).ToList(), XlSheetVisibility.xlSheetVeryHidden);
            Assert.Equal(XlSheetVisibility.xlSheetVeryHidden, sheets[0].Visible);
            // Excel refuses to hide every sheet, so asking to hide both raises a COMException.
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => WorkbookCommands.ChangeSheetVisibility(sheets, XlSheetVisibility.xlSheetHidden));
            WorkbookCommands.ChangeSheetVisibility(sheets, XlSheetVisibility.xlSheetVisible);
            Assert.All(sheets, s => Assert.Equal(XlSheetVisibility.xlSheetVisible, s.Visible));
        }

        [Fact]
        public void SheetsAreSortedByNameAndTabColour()
        {
            foreach (string name in new[] { "Б", "В", "А" })
            {
                XlUtilsAddSheet(name);
            }
            ((WorksheetClass)Sheet("А")).XL.SetTabColor(ClosedXML.Excel.XLColor.Red);

            // Cyrillic А, Б and В sort before Л, so Лист1 ends last in ascending order and first
            // in descending order. Sorting by colour then moves the red tab of А to the front.
            WorkbookCommands.SortWorksheetsAsc(Book);
            Assert.Equal(new[] { "А", "Б", "В", "Лист1" }, SheetNames);
            WorkbookCommands.SortWorksheetsDesc(Book);
            Assert.Equal(new[] { "Лист1", "В", "Б", "А" }, SheetNames);
            WorkbookCommands.SortWorksheetsByColor(Book);
            Assert.Equal("А", SheetNames[0]);
        }

        [Fact]
        public void ExcelSettingsAreSwitched()
        {
            // Each command toggles its setting, so the second pair of calls below returns both to
            // where they started.
            ExcelCommands.A1R1C1(_excel);
            ExcelCommands.SheetsLabelShowHide(_excel);
            Assert.Equal(XlReferenceStyle.xlR1C1, _excel.ReferenceStyle);
            Assert.False(_excel.ActiveWindow.DisplayWorkbookTabs);

            ExcelCommands.A1R1C1(_excel);
            ExcelCommands.SheetsLabelShowHide(_excel);
            Assert.Equal(XlReferenceStyle.xlA1, _excel.ReferenceStyle);
            Assert.True(_excel.ActiveWindow.DisplayWorkbookTabs);
        }

        [Fact]
        public void FileLinkIsCopiedAndItsFolderOpened()
        {
            string path = Source(1);
            _excel.Workbooks.Open(path);
            // FakeOpener records the folder that OpenFileFolder asks to open.
            using (var opener = new FakeOpener())
            {
                // CopyFileLink takes no argument and copies the full path of the active workbook,
                // here the src.xlsx just opened.
                FileSystemCommands.CopyFileLink();
                FileSystemCommands.OpenFileFolder(Book.FullName);

                Assert.Equal(path, Clipboard.GetText());
                Assert.Equal(_folder, opener.Opened);
                // A bare workbook name with no folder is refused with a ModuleException.
                Assert.Throws<Exceptions.ModuleException>(() => FileSystemCommands.OpenFileFolder("Книга1"));
            }
        }
    }
}
