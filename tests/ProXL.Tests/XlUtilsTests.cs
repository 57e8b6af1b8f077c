/*
 * Checks two XlUtils helpers against a running Excel. IsRange must accept exactly the listed
 * address forms, and the visible-cell getters must skip cells in hidden rows.
 */
using Microsoft.Office.Interop.Excel;
using ProXL.Utils;
using Xunit;

namespace ProXL.Tests
{
    public class XlUtilsTests
    {
        [Theory]
        [InlineData("A1", true)]
        [InlineData("$B$2:C10", true)]
        [InlineData("A:C", true)]
        [InlineData("3:5", true)]
        [InlineData("A1,C3:D4", true)]
        [InlineData("Лист1!A1:B2", true)]
        [InlineData("", false)]
        [InlineData("A", false)]
        [InlineData("A0", false)]
        [InlineData("XFE1", false)]
        [InlineData("1A", false)]
        [InlineData("A1:", false)]
        [InlineData("Нет!A1", false)]
        public void IsRangeTakesOnlyAddressesExcelTakes(string address, bool expected)
        {
            Host.Start();
            Assert.Equal(expected, XlUtils.IsRange(address));
        }

        [Fact]
        public void VisibleConstantsAndFormulasSkipHiddenRows()
        {
            var sheet = Host.Start().Sheet();
            sheet.Range["A1"].Value = "a";
            sheet.Range["A2"].Value = "b";
            sheet.Range["A3"].Value = "c";
            sheet.Range["B1"].Formula = "=1+1";
            sheet.Range["B2"].Formula = "=2+2";
            ((WorksheetClass)sheet).XL.Row(2).Hide();

            var constants = XlUtils.GetVisibleConstants(sheet.Range["A1:B3"]);
            var formulas = XlUtils.GetVisibleFormulas(sheet.Range["A1:B3"]);

            // Row 2 is hidden, so A2 and B2 drop out; B3 is empty and shows in neither result.
            Assert.Equal("$A$1,$A$3", constants.get_Address());
            Assert.Equal("$B$1", formulas.get_Address());
            // A range with no visible formulas yields null rather than an empty range or an
            // exception.
            Assert.Null(XlUtils.GetVisibleFormulas(sheet.Range["A1:A3"]));
        }
    }
}
