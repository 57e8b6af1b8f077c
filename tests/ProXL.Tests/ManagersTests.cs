/*
 * Exercises the names, styles and books managers. Each test prepares the active book through
 * interop, opens the form, selects grid rows by name with the Ui helpers, runs menu commands, and
 * checks both the grid and the book. Menu returns the messages shown, and an optional dialog
 * result answers a question that a command raises. Forms that close after a command are shown
 * again before the next one.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.ManagerBooks;
using ProXL.Modules.ManagerNames;
using ProXL.Modules.ManagerStyles;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The names, styles and books managers as CommandsRunner shows them.
    /// </summary>
    public class ManagersTests
    {
        private readonly ApplicationClass _excel = Host.Start();

        private WorkbookClass Book => (WorkbookClass)_excel.ActiveWorkbook;

        private FrmNamesManager Names()
        {
            Book.Names.Add("Итого", "=Лист1!$B$4");
            // The false argument adds Скрытое as a hidden name, which the visibility column and
            // the hidden filters rely on.
            Book.Names.Add("Скрытое", "=Лист1!$A$1:$A$3", false);
            Book.Names.Add("Данные", "=Лист1!$A$1:$B$3");
            // Данные gets a comment so that the note column has one value to check.
            Book.XL.DefinedName("Данные").Comment = "таблица";
            return Show(new FrmNamesManager());
        }

        [Fact]
        public void NamesAreListedFoundAndFilteredByVisibility()
        {
            var form = Names();
            var grid = Grid(form, "gridNames");
            Assert.Equal(new object[] { "Итого", "Скрытое", "Данные" }, Column(grid, "ColName"));
            Assert.Equal(new object[] { "=Лист1!$B$4", "=Лист1!$A$1:$A$3", "=Лист1!$A$1:$B$3" }, Column(grid, "ColRange"));
            Assert.Equal(new object[] { "Видимый", "Скрытый", "Видимый" }, Column(grid, "ColVisibility"));
            Assert.Equal("таблица", grid.Rows[2].Cells["ColNote"].Value);

            // The search keeps the names containing ан, here only Данные.
            Set(form, "tbSearchString", "ан");
            Assert.Equal(new object[] { "Данные" }, Column(grid, "ColName"));
            Set(form, "tbSearchString", "");
            ((ListBox)form.Controls.Find("lboxSelect", true)[0]).SelectedIndex = 4;
            Assert.Equal(new object[] { "Скрытое" }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["ColName"].Value));
        }

        [Fact]
        public void NamesAreDeletedSelectedHiddenOnlyOrAll()
        {
            var form = Names();
            var grid = Grid(form, "gridNames");
            // Deleting with no rows selected raises no message and removes no name.
            Select(grid);
            Assert.Empty(Menu(form, "btnDeleteSelected"));
            Assert.Equal(3, Book.Names.Count);

            Select(grid, "Итого");
            Menu(form, "btnDeleteSelected");
            Assert.Equal(new object[] { "Скрытое", "Данные" }, Column(grid, "ColName"));
            // Deleting the hidden names removes Скрытое and leaves Данные.
            Menu(form, "btnDeleteHidden");
            Assert.Equal("Данные", Assert.Single(Book.Names.Cast<Name>()).Name);
            Book.Names.Add("Итого", "=Лист1!$B$4");
            form = Show(new FrmNamesManager());
            Set(form, "tbSearchString", "ан");
            // Delete all ignores the search filter: with only Данные shown, Итого is removed too.
            Menu(form, "btnDeleteAll");
            Assert.Equal(0, Book.Names.Count);
            Assert.Equal(0, Grid(form, "gridNames").Rows.Count);
        }

        [Fact]
        public void CustomStylesAreDeletedAndBuiltInOnesStay()
        {
            Book.Styles.Add("Мой стиль");
            Book.Styles.Add("Итоговый");
            var form = Show(new FrmStylesManager());
            var grid = Grid(form, "gridStyles");
            // The book's count minus the two added styles, so the test does not depend on how many
            // built-in styles a book has.
            int builtIn = Book.Styles.Count - 2;
            Assert.Equal(new object[] { "Пользовательский", "Пользовательский" }, Column(grid, "ColBuiltin").Skip(builtIn));
            Assert.Equal("Встроенный", grid.Rows[0].Cells["ColBuiltin"].Value);

            // Обычный is built in, so deleting it together with Итоговый raises one message and
            // deletes neither.
            Select(grid, "Обычный", "Итоговый");
            Assert.Single(Menu(form, "btnDeleteSelected"));
            Assert.Equal(builtIn + 2, Book.Styles.Count);
            Select(grid, "Итоговый");
            Menu(form, "btnDeleteSelected");
            Assert.Equal("Мой стиль", Column(grid, "ColName").Last());
            // Deleting the custom styles leaves only built-in rows.
            Menu(form, "btnDeleteCustom");
            Assert.Equal(builtIn, grid.Rows.Count);

            Book.Styles.Add("Ещё");
            Book.Styles.Add("Другой");
            form = Show(new FrmStylesManager());
            Set(form, "tbSearchString", "Ещё");
            // With a filter on, delete all still removes both new custom styles and reports one
            // message, leaving only built-in ones.
            Assert.Single(Menu(form, "btnDeleteAll"));
            Assert.Equal(builtIn, Book.Styles.Count);
            Assert.True(Book.Styles.Cast<Style>().All(s => s.BuiltIn));
        }

        [Fact]
        public void OpenWorkbooksAreSavedClosedAndActivated()
        {
            string folder = Path.Combine(Host.AppData, "books");
            Directory.CreateDirectory(folder);
            // Both books are saved to one folder, then the second is edited so that its saved
            // column reads Нет.
            Book.SaveAs(Path.Combine(folder, "Первая.xlsx"));
            var second = _excel.Workbooks.Add();
            second.SaveAs(Path.Combine(folder, "Вторая.xlsx"));
            ((Worksheet)second.Worksheets[1]).Range["A1"].Value = "изменение";

            var form = Show(new FrmBooksManager());
            var grid = Grid(form, "gridBooks");
            Assert.Equal(new object[] { "Первая.xlsx", "Вторая.xlsx" }, Column(grid, "ColName"));
            Assert.Equal(new object[] { folder, folder }, Column(grid, "ColFolder"));
            Assert.Equal(new object[] { "Да", "Нет" }, Column(grid, "ColSaved"));

            Select(grid);
            // Close with no rows selected asks the user to choose books.
            Assert.Equal("Выберите книги", Assert.Single(Menu(form, "btnClose")));
            Select(grid, "Вторая.xlsx");
            Menu(form, "btnSave");
            Assert.Equal("Да", grid.Rows[1].Cells["ColSaved"].Value);
            // Reading the file with ClosedXML proves that Save wrote the edit to disk.
            Assert.Equal("изменение", new ClosedXML.Excel.XLWorkbook(Path.Combine(folder, "Вторая.xlsx")).Worksheet(1).Cell("A1").GetString());

            // «Отмена» on the first book's question leaves it and the books after it open.
            ((Worksheet)_excel.Workbooks[1].Worksheets[1]).Range["A1"].Value = "правка";
            Select(grid, "Первая.xlsx", "Вторая.xlsx");
            // Cancel on the first book's save question stops the close, so both books stay open;
            // its Saved flag is then set so it asks nothing more.
            Assert.Single(Menu(form, "btnClose", DialogResult.Cancel));
            Assert.Equal(2, _excel.Workbooks.Count);
            _excel.Workbooks[1].Saved = true;

            ((Worksheet)second.Worksheets[1]).Range["A2"].Value = "ещё";
            Select(grid, "Вторая.xlsx");
            // No closes the second book without saving, so A2 is empty in the file and the grid
            // drops its row.
            Assert.Single(Menu(form, "btnClose", DialogResult.No));
            Assert.Equal(new object[] { "Первая.xlsx" }, Column(grid, "ColName"));
            Assert.Equal("", new ClosedXML.Excel.XLWorkbook(Path.Combine(folder, "Вторая.xlsx")).Worksheet(1).Cell("A2").GetString());

            // A new book becomes active, so Activate has another book to switch from.
            _excel.Workbooks.Add();
            form = Show(new FrmBooksManager());
            Select(Grid(form, "gridBooks"), "Первая.xlsx");
            Menu(form, "btnActivate");
            Assert.Equal("Первая.xlsx", _excel.ActiveWorkbook.Name);
            // Activate also closes the form.
            Assert.True(form.IsDisposed);
        }
    }
}
