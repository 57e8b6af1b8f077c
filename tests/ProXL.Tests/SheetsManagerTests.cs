/*
 * Opens FrmSheetsManager on a fixed workbook of four sheets, selects rows in its grid and clicks
 * its menu items. It then checks the workbook, the grid and the forms those items open. xUnit
 * makes a new instance for each test, so Host.Start and the constructor build the same sheets
 * again every time. The Ui helpers show forms, set controls by name, click buttons and menu items,
 * and hand back the messages shown, which is how refusals are checked. Files saved by the manager
 * are read back with ClosedXML and PdfPig rather than through Excel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.ManagerSheets;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The sheets manager as CommandsRunner shows it, its menu items clicked on a workbook of four
    /// sheets: Январь and Февраль with a table, Пустой, and Скрытый (hidden); and the forms it opens.
    /// </summary>
    public class SheetsManagerTests
    {
        private readonly ApplicationClass _excel = Host.Start();

        public SheetsManagerTests()
        {
            // Excel's window, which the forms the manager opens are owned by.
            _excel.Hwnd = (int)new Form().Handle;
            // Январь gets a header, two rows and a total in B4 that works out to 3. Its used range
            // A1:B4 is the 8 the grid counts.
            var january = Sheet(1);
            january.Name = "Январь";
            january.Range["A1:B3"].Value = new object[,] { { "Имя", "Сумма" }, { "а", 1 }, { "б", 2 } };
            january.Range["B4"].Formula = "=SUM(B2:B3)";
            var february = Utils.XlUtils.AddSheet(Book, "Февраль");
            february.Range["A1:B2"].Value = new object[,] { { "Имя", "Сумма" }, { "в", 3 } };
            Utils.XlUtils.AddSheet(Book, "Пустой");
            var hidden = Utils.XlUtils.AddSheet(Book, "Скрытый");
            hidden.Range["A1"].Value = "x";
            // Скрытый is hidden but holds a value, so it is listed with a count of 1 and is not
            // removed as an empty sheet.
            hidden.Visible = XlSheetVisibility.xlSheetHidden;
            // Activating Январь makes it the sheet that later cell selections and list outputs
            // land on.
            january.Activate();
        }

        private Workbook Book => _excel.ActiveWorkbook;

        private Worksheet Sheet(object index) => (Worksheet)Book.Worksheets[index];

        private string[] SheetNames => Book.Worksheets.Cast<Worksheet>().Select(s => s.Name).ToArray();

        /// <summary>
        /// The manager with the rows of the sheets named selected.
        /// </summary>
        private static FrmSheetsManager Manager(params string[] selected)
        {
            var form = Show(new FrmSheetsManager());
            Select(Grid(form), selected);
            return form;
        }

        private static DataGridView Grid(Form form) => Ui.Grid(form, "gridSheets");

        [Fact]
        public void SheetsAreListedAndFoundByNameOrVisibility()
        {
            Sheet("Февраль").Protect("1");
            var form = Manager();
            // Each grid row joins name, visibility, protection and data count. Январь's 8 is its
            // used range A1:B4, not its 7 filled cells.
            var rows = Grid(form).Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", new[] { "ColName", "ColVisible", "ColProtect", "ColDataCount" }.Select(c => r.Cells[c].Value))).ToArray();
            Assert.Equal(new[] { "Январь|Видимый|Нет|8", "Февраль|Видимый|Есть|4", "Пустой|Видимый|Нет|0", "Скрытый|Скрытый|Нет|1" }, rows);

            // The search keeps only names containing "ь", so Пустой and Скрытый drop out.
            form.Controls.Find("tbSearchString", true)[0].Text = "ь";
            Assert.Equal(new object[] { "Январь", "Февраль" }, Column(Grid(form), "ColName"));
            // After the search is cleared, the entry at index 4 of the selection list selects only
            // the hidden sheet's row.
            form.Controls.Find("tbSearchString", true)[0].Text = "";
            ((ListBox)form.Controls.Find("lboxSelect", true)[0]).SelectedIndex = 4;
            Assert.Equal(new object[] { "Скрытый" }, Grid(form).SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["ColName"].Value));
        }

        [Fact]
        public void ContentsAndListsOfSheetNamesAreAdded()
        {
            // The full list goes down column A of the active sheet Январь from A1, and the hidden
            // sheet is included.
            Menu(Manager(), "tsmiSheetsListAll");
            Assert.Equal(new object[] { "Январь", "Февраль", "Пустой", "Скрытый" }, Sheet("Январь").Values("A1:A4"));

            Sheet("Январь").Range["D1"].Select();
            // The list of the selected sheets starts at the active cell, D1.
            Menu(Manager("Пустой"), "tsmiSheetsListSelected");
            Assert.Equal("Пустой", (string)Sheet("Январь").Range["D1"].Value);

            var manager = Manager();
            // The contents go onto a new first sheet, where B4:B5 list Январь and Февраль. The
            // manager closes itself afterwards.
            Menu(manager, "tsmiContentBook");
            Assert.Equal("Оглавление", SheetNames[0]);
            Assert.Equal(new object[] { "Январь", "Февраль" }, Sheet(1).Values("B4:B5"));
            Assert.True(manager.IsDisposed);
        }

        [Fact]
        public void SheetsAreCreatedFromTheListTypedOrARangeUnlessANameIsEmptyOrTaken()
        {
            Menu(Manager(), "tsmiSheetsCreate");
            var form = Opened<Modules.SheetsCreate.FrmSheetsCreate>();
            // A text of only a line break counts as an empty list.
            Set(form, "txtNames", "\r\n");
            Assert.Equal("Список имен листов пуст", Assert.Single(Click(form, "btnOk")));
            Set(form, "txtNames", "Март\r\nфевраль");
            // Февраль exists already, and the clash is found regardless of case. The whole list is
            // refused, which is why Март is created only once later.
            Assert.Contains("февраль", Assert.Single(Click(form, "btnOk")));
            Set(form, "txtNames", "Март\r\nАпрель");
            Click(form, "btnOk");
            Assert.True(form.IsDisposed);

            // Names can also come from a range. All of column D gives Май, and the number 6 gives
            // a sheet named "6"; the empty cells make no sheets.
            Sheet("Январь").Range["D1:D2"].Value = new object[,] { { "Май" }, { 6 } };
            form = Show(new Modules.SheetsCreate.FrmSheetsCreate());
            Set(form, "rbtnRange", true);
            Set(form, "refEditRange", "Январь!D:D");
            Click(form, "btnOk");
            Assert.Equal(new[] { "Январь", "Февраль", "Пустой", "Скрытый", "Март", "Апрель", "Май", "6" }, SheetNames);
        }

        [Fact]
        public void SelectedSheetsAreCopiedAfterThemUnderNamesNotTaken()
        {
            // Renaming Февраль to "Январь (2)" takes the first copy name, so the copies must skip
            // to (3) and (4).
            Sheet("Февраль").Name = "Январь (2)";
            Menu(Manager("Январь"), "tsmiSheetsCopy");
            var form = Opened<Modules.SheetsCopy.FrmSheetsCopy>();
            // A count of 0 is refused with one message.
            Set(form, "txtCount", "0");
            Assert.Single(Click(form, "btnOk"));
            Set(form, "txtCount", "2");
            Click(form, "btnOk");

            // The copies sit right after their source, ahead of the sheet that already held
            // "Январь (2)".
            Assert.Equal(new[] { "Январь", "Январь (3)", "Январь (4)", "Январь (2)", "Пустой", "Скрытый" }, SheetNames);
            Assert.Equal(Sheet("Январь").Values("A1:B4"), Sheet("Январь (4)").Values("A1:B4"));
            Assert.Equal("=SUM(B2:B3)", (string)Sheet("Январь (4)").Range["B4"].Formula);
        }

        [Fact]
        public void SelectedSheetsAreSavedAsFilesInAFolderThatExists()
        {
            string folder = Path.Combine(Host.AppData, "save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Host.AppData);
            // Saving the book first gives it a file on disk. Итоги then refers to Январь, so the
            // effect of breaking links can be checked in the saved file.
            Book.SaveAs(Path.Combine(Host.AppData, "Сводка.xlsx"));
            var totals = Utils.XlUtils.AddSheet(Book, "Итоги");
            totals.Range["A1:A2"].Formula = new object[,] { { "=Январь!B4" }, { "=SUM(Январь!B2:B3)" } };
            Menu(Manager("Январь", "Скрытый", "Итоги"), "tsmiSheetsSave");
            var form = Opened<Modules.SheetsSave.FrmSheetsSave>();
            Set(form, "chboxExcel", true);
            Set(form, "chboxPDF", true);
            Set(form, "chboxBreakLinks", true);
            // The folder picker is answered with a path that does not exist yet, so the first OK
            // is refused with one message. Once the folder is made, the same form saves.
            Click(form, "btnSelectFolder", input: folder);
            Assert.Equal(folder, form.Controls.Find("txtSaveFolder", true)[0].Text);
            Assert.Single(Click(form, "btnOk"));

            Directory.CreateDirectory(folder);
            Click(form, "btnOk");

            using (var saved = new XLWorkbook(Path.Combine(folder, "Январь.xlsx")))
            {
                Assert.Equal("Сумма", saved.Worksheet("Январь").Cell("B1").GetString());
                Assert.Equal(3, saved.Worksheet("Январь").Cell("B4").GetDouble());
            }
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(Path.Combine(folder, "Январь.pdf")))
            {
                Assert.Contains("Сумма", pdf.GetPage(1).Text);
            }
            Assert.True(File.Exists(Path.Combine(folder, "Скрытый.xlsx")));
            using (var saved = new XLWorkbook(Path.Combine(folder, "Итоги.xlsx")))
            {
                // With links broken, Итоги holds 3 and 3 as values instead of formulas pointing to
                // Январь.
                Assert.Equal(new[] { 3d, 3d }, saved.Worksheet("Итоги").Cells("A1:A2").Select(c => c.Value.GetNumber()));
            }
            // Saving the hidden sheet to its own file leaves it hidden in the source, and no extra
            // workbook stays open.
            Assert.Equal(XlSheetVisibility.xlSheetHidden, Sheet("Скрытый").Visible);
            Assert.Single(_excel.Workbooks);
        }

        [Fact]
        public void SelectedSheetsAreStackedOnANewSheetWithOneHeader()
        {
            Menu(Manager("Январь", "Пустой", "Февраль"), "tsmiSheetsMerge");
            var form = Opened<Modules.SheetsMerge.FrmSheetsMerge>();
            Set(form, "chboxHeader", true);
            Click(form, "btnOk");

            var merged = Sheet(5);
            // Read row by row, the new fifth sheet holds Январь's header and rows, then its total
            // row with A blank. After that comes Февраль's one row without its header. Пустой adds
            // nothing, and row 6 is empty.
            Assert.Equal(new object[] { "Имя", "Сумма", "а", 1d, "б", 2d, null, 3d, "в", 3d, null, null }, merged.Values("A1:B6"));
        }

        [Fact]
        public void EditMenuChangesVisibilityOrderAndTabs()
        {
            var form = Manager("Скрытый");
            Menu(form, "tsmiSheetsShow");
            // The grid's fourth row, Скрытый, shows the change at once.
            Assert.Equal("Видимый", Grid(form).Rows[3].Cells["ColVisible"].Value);
            Select(Grid(form), "Скрытый");
            Menu(form, "tsmiSheetsSuperHide");
            Assert.Equal(XlSheetVisibility.xlSheetVeryHidden, Sheet("Скрытый").Visible);

            ((WorksheetClass)Sheet("Пустой")).XL.SetTabColor(XLColor.Blue);
            // Пустой alone has a tab colour, so sorting by colour moves it to the front.
            Menu(form, "tsmiSheetsSortColor");
            Assert.Equal("Пустой", SheetNames[0]);
            Menu(form, "tsmiSheetsSortAsc");
            // Ascending order follows the Cyrillic alphabet (П, С, Ф, Я). The grid is refilled
            // after each sort, which is where the descending order is checked.
            Assert.Equal(new[] { "Пустой", "Скрытый", "Февраль", "Январь" }, SheetNames);
            Menu(form, "tsmiSheetsSortDesc");
            Assert.Equal(new object[] { "Январь", "Февраль", "Скрытый", "Пустой" }, Column(Grid(form), "ColName"));

            Menu(form, "tsmiSheetsLabelShowHide");
            // The tabs item turns the window's sheet tabs off from their starting state.
            Assert.False(_excel.ActiveWindow.DisplayWorkbookTabs);
        }

        [Fact]
        public void SelectedSheetsAreProtectedWithThePermissionsChosen()
        {
            Menu(Manager("Январь", "Февраль"), "tsmiSheetsProtection");
            var form = Opened<Modules.SheetsProtection.FrmSheetsProtection>();
            Set(form, "txtPassword", "пароль");
            Set(form, "chboxSelectUnlocked", true);
            Set(form, "chboxEditScenarios", true);
            Click(form, "btnProtect");

            var january = (WorksheetClass)Sheet("Январь");
            Assert.True(january.ProtectContents && Sheet("Февраль").ProtectContents);
            // Only the ticked permissions are granted: unlocked cells may be selected and
            // scenarios edited, but objects may not.
            Assert.Equal(XlEnableSelection.xlUnlockedCells, january.EnableSelection);
            Assert.True(january.XL.Protection.AllowedElements.HasFlag(XLSheetProtectionElements.EditScenarios));
            Assert.False(january.XL.Protection.AllowedElements.HasFlag(XLSheetProtectionElements.EditObjects));

            // A new form works on Январь alone. A wrong password to unprotect is refused with one
            // message.
            form = Show(new Modules.SheetsProtection.FrmSheetsProtection(new List<Worksheet> { january }));
            Set(form, "txtPassword", "другой");
            Assert.Single(Click(form, "btnUnprotect"));
            Set(form, "txtPassword", "пароль");
            Set(form, "chboxSelectLocked", true);
            // Protecting again with only locked-cell selection ticked replaces the earlier
            // permissions. Selection becomes unrestricted and scenarios are no longer allowed.
            Click(form, "btnProtect");
            Assert.Equal(XlEnableSelection.xlNoRestrictions, january.EnableSelection);
            Assert.False(january.XL.Protection.AllowedElements.HasFlag(XLSheetProtectionElements.EditScenarios));
        }

        [Fact]
        public void SelectedSheetsAreRenamedUnlessANewNameIsTaken()
        {
            Menu(Manager("Январь", "Февраль"), "tsmiSheetsRename");
            var form = Opened<Modules.SheetsRename.FrmSheetsRename>();
            Set(form, "txtFind", "Январь");
            Set(form, "txtReplace", "пустой");
            // Renaming Январь to "пустой" would clash with Пустой regardless of case. Nothing is
            // renamed, and one message names the clash.
            Assert.Contains("пустой", Assert.Single(Click(form, "btnOk")));
            Assert.Equal("Январь", SheetNames[0]);

            Set(form, "txtFind", "ь");
            Set(form, "txtReplace", "я");
            // Replacement, prefix and suffix apply to the selected sheets only. "Январь" becomes
            // "1. Января 2025", while Пустой and Скрытый keep their names.
            Set(form, "txtPrefix", "1. ");
            Set(form, "txtSuffix", " 2025");
            Click(form, "btnOk");
            Assert.Equal(new[] { "1. Января 2025", "1. Февраля 2025", "Пустой", "Скрытый" }, SheetNames);
        }

        [Fact]
        public void DeleteMenuRemovesEmptyOrSelectedSheetsFormulasAndPictures()
        {
            var sheet = (WorksheetClass)Sheet("Январь");
            PictureShape.Paste(sheet, new System.Drawing.Bitmap(10, 10), sheet.XL.Cell("D2"));
            Menu(Manager("Январь"), "tsmiFormulasDelete");
            Menu(Manager("Январь"), "tsmiImagesDelete");
            // Deleting formulas leaves each formula's value, so B4 holds the constant 3.
            Assert.Equal("3", (string)sheet.Range["B4"].Formula);
            Assert.Equal(0, sheet.Shapes.Count);

            var form = Manager();
            // The answer to the confirmation decides the outcome. No keeps all four sheets, and
            // Yes removes Пустой, the only empty one.
            Menu(form, "tsmiSheetsEmptyDelete", DialogResult.No);
            Assert.Equal(4, SheetNames.Length);
            Menu(form, "tsmiSheetsEmptyDelete", DialogResult.Yes);
            Select(Grid(form), "Февраль");
            Menu(form, "tsmiSheetsDelete");
            Assert.Equal(new[] { "Январь", "Скрытый" }, SheetNames);
            // The grid is refilled after deleting, so it shows the two sheets that are left.
            Assert.Equal(2, Grid(form).Rows.Count);
        }

        [Fact]
        public void ActionsOnSheetsAskForASelection()
        {
            var form = Manager();
            // With no row selected, the action stops at a message and the manager stays open.
            Assert.Equal("Выберите листы", Assert.Single(Menu(form, "tsmiSheetsRename")));
            Assert.False(form.IsDisposed);
        }
    }
}
