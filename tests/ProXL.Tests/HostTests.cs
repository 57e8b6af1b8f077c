/*
 * Drives the host window over a started application, entering values and formulas as a user would
 * and checking what the sheets show. One test follows the recalculation of add-in functions across
 * two sheets. The other calls the private RefreshView through reflection to check that the grid's
 * current cell follows a selection made by code on another sheet.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelHost;
using Microsoft.Office.Interop.Excel;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The host window (stubs/ExcelHost) as a user works in it.
    /// </summary>
    public class HostTests
    {
        private readonly ApplicationClass _excel = Host.Start();

        [Fact]
        public void AFunctionIsWorkedOutWhenTypedAndAgainOnlyWhenItRefersToCells()
        {
            var host = Show(new HostForm(_excel));
            var staff = (WorksheetClass)_excel.ActiveSheet;
            staff.Name = "Сотрудники";
            var totals = (WorksheetClass)_excel.ActiveWorkbook.Worksheets.Add(After: staff);
            totals.Name = "Итоги";
            staff.Activate();
            // WorksheetName is entered on the staff sheet and must still read that sheet's name
            // after typing on the totals sheet, so typing elsewhere does not work it out again
            // against the active sheet.
            _excel.Enter((RangeClass)staff.Range["A1"], "=WorksheetName()");
            _excel.Enter((RangeClass)staff.Range["B1"], "Привет");
            _excel.Enter((RangeClass)staff.Range["A2"], "=Translit(B1)");
            // Changing B1 works out A2 again, because A2 refers to B1: the transliteration of the
            // new text is expected.
            _excel.Enter((RangeClass)staff.Range["B1"], "Мир");
            Assert.Equal("Mir", staff.Range["A2"].Value);

            totals.Activate();
            _excel.Enter((RangeClass)totals.Range["A1"], "итог");
            Assert.Equal("Сотрудники", staff.Range["A1"].Value);
            host.Close();
        }

        [Fact]
        public void ACellTheAddInSelectsIsWhereTypingGoes()
        {
            var host = Show(new HostForm(_excel));
            // RefreshView is private, so it is reached by reflection to bring the grid in line
            // with the application's active sheet and cell.
            void Refresh() => typeof(HostForm).GetMethod("RefreshView", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, null);
            var first = (Worksheet)_excel.ActiveSheet;
            var second = (Worksheet)_excel.ActiveWorkbook.Worksheets.Add(After: first);
            first.Activate();
            Refresh();

            // As the search pane goes to a cell found on another sheet.
            second.Activate();
            second.Range["C4"].Select();
            Refresh();
            var grid = host.Controls.OfType<DataGridView>().Single();
            // A value written into the grid's current cell must land in second!C4, the cell
            // selected by code.
            grid.CurrentCell.Value = "здесь";
            Assert.Equal("здесь", second.Range["C4"].Value);
            host.Close();
        }
    }
}
