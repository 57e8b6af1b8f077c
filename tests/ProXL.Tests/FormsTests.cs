/*
 * Runs the add-in's dialogs end to end against a running Excel. Each test puts values on the
 * active sheet, opens a form with Show, sets its controls by name with Set, presses a button with
 * Click and then reads the sheet back. Click returns the messages raised during the press, so a
 * refused input shows up as exactly one warning text and a form that is not disposed. xUnit builds
 * a new instance for each test, so Host.Start runs once per test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.HideRows;
using ProXL.Modules.InsertEmpty;
using ProXL.Modules.RangeHold;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The forms as CommandsRunner shows them, their fields set as a user sets them and OK clicked.
    /// </summary>
    public class FormsTests
    {
        private readonly ApplicationClass _excel = Host.Start();

        private Worksheet Sheet => (Worksheet)_excel.ActiveSheet;

        [Theory]
        [InlineData("rbtnDollarADollar1", "=$A$1+SUM($A$2:$A$3)&\"A1\"")]
        [InlineData("rbtnADollar1", "=A$1+SUM(A$2:A$3)&\"A1\"")]
        [InlineData("rbtnDollarA1", "=$A1+SUM($A2:$A3)&\"A1\"")]
        [InlineData("rbtnA1", "=A1+SUM(A2:A3)&\"A1\"")]
        public void HoldFormulasFixesTheReferencesChosen(string option, string expected)
        {
            // B1 mixes relative, absolute and mixed references with the text "A1" inside quotes.
            // Each option rewrites every reference to one style: rbtnA1 strips the dollars even
            // from $A$2, while the quoted text stays as it was.
            Sheet.Range["B1"].Formula = "=A1+SUM($A$2:A$3)&\"A1\"";
            // B2 is empty, so the selection also covers a cell without a formula.
            Sheet.Range["B1:B2"].Select();
            var form = Show(new FrmRangeHold());
            Set(form, option, true);

            // Yes is passed as the answer to the prompt the press brings up. Exactly one message
            // must appear, and afterwards no FrmProgress stays open and the form is disposed.
            var messages = Click(form, "btnOk", DialogResult.Yes);

            Assert.Single(messages);
            Assert.Equal(expected, (string)Sheet.Range["B1"].Formula);
            Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<Form>(), f => f.Name == "FrmProgress");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void HoldFormulasRefusesABadAddress()
        {
            var form = Show(new FrmRangeHold());
            // "A1:" lacks its second corner, so the address is refused and the form stays open for
            // another try.
            Set(form, "refEditRange", "A1:");

            Assert.Equal("Вы некорректно указали диапазон", Assert.Single(Click(form, "btnOk")));
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void RowsAreInsertedEveryNRowsOfARangeBelowRowOne()
        {
            // With start row 3 and a step of 2, an empty row goes after each pair, giving a b _ c
            // d _ e f. No empty row follows the last pair, so A3:A10 ends with f.
            Sheet.Range["A3:A8"].Value = new object[,] { { "a" }, { "b" }, { "c" }, { "d" }, { "e" }, { "f" } };
            var form = Show(new FrmInsertEmptyRows());
            Set(form, "txtRowStart", "3");
            Set(form, "txtValue", "2");

            Click(form, "btnOk");

            Assert.Equal(new object[] { "a", "b", null, "c", "d", null, "e", "f" }, Sheet.Values("A3:A10"));
        }

        [Fact]
        public void RowsAreInsertedWhereTheColumnChangesOrHoldsTheValue()
        {
            // B4 is empty on purpose. Condition 2 with a count of 2 turns five cells into nine:
            // two rows go between x and y, and two more go next to the empty B4, leaving three
            // empty cells before z.
            Sheet.Range["B1:B5"].Value = new object[,] { { "x" }, { "x" }, { "y" }, { null }, { "z" } };
            var form = Show(new FrmInsertEmptyRows());
            Set(form, "cboCondition", 2);
            Set(form, "txtColumn", "2");
            Set(form, "txtCount", "2");

            Click(form, "btnOk");
            Assert.Equal(new object[] { "x", "x", null, null, "y", null, null, null, "z" }, Sheet.Values("B1:B9"));

            // The same form is used again after a successful OK. Condition 3 inserts one row above
            // the cell that holds z, so z moves from B9 to B10.
            Set(form, "cboCondition", 3);
            Set(form, "txtValue", "z");
            Set(form, "txtCount", "1");
            Click(form, "btnOk");
            Assert.Equal(new object[] { null, "z" }, Sheet.Values("B9:B10"));
        }

        [Fact]
        public void EmptyOrWrongFieldsAreRefusedAndTheFormStaysOpen()
        {
            var rows = Show(new FrmInsertEmptyRows());
            // An empty count, a step of 0 and a letter as the start column are each refused with
            // their own warning. The start column field expects a number; the next test shows it
            // filled with 3.
            Set(rows, "txtCount", "");
            Assert.Equal("Укажите корректное количество строк для вставки", Assert.Single(Click(rows, "btnOk")));

            var columns = Show(new FrmInsertEmptyColumns());
            Set(columns, "txtValue", "0");
            Assert.Equal("Укажите корректное значение столбцов, после которых вставлять пустые столбцы", Assert.Single(Click(columns, "btnOk")));
            Set(columns, "txtValue", "1");
            Set(columns, "txtColumnStart", "B");
            Assert.Equal("Укажите начальный столбец для вставки", Assert.Single(Click(columns, "btnOk")));

            Assert.False(rows.IsDisposed || columns.IsDisposed);
        }

        [Fact]
        public void ColumnsAreInsertedEveryNColumnsOfARangeRightOfColumnA()
        {
            Sheet.Range["C1:H1"].Value = new object[,] { { 1, 2, 3, 4, 5, 6 } };
            var form = Show(new FrmInsertEmptyColumns());
            // The select button reads the address given at its prompt, C5, and puts column C's
            // number 3 into txtColumnStart, ignoring the row. The numbers come back as doubles
            // because Excel returns cell numbers as double.
            Click(form, "btnSelectColumnStart", input: "C5");
            Set(form, "txtValue", "2");

            Click(form, "btnOk");

            Assert.Equal("3", form.Controls.Find("txtColumnStart", true)[0].Text);
            Assert.Equal(new object[] { 1d, 2d, null, 3d, 4d, null, 5d, 6d }, Sheet.Values("C1:J1"));
        }

        [Fact]
        public void ColumnsAreInsertedWhereTheRowChanges()
        {
            Sheet.Range["A2:D2"].Value = new object[,] { { "x", "x", "y", "y" } };
            var form = Show(new FrmInsertEmptyColumns());
            Set(form, "cboCondition", 2);
            // D2 puts row 2 into txtRow. The only change in that row, x to y between B2 and C2,
            // gets one empty column.
            Click(form, "btnSelectRow", input: "D2");

            Click(form, "btnOk");

            Assert.Equal("2", form.Controls.Find("txtRow", true)[0].Text);
            Assert.Equal(new object[] { "x", "x", null, "y", "y" }, Sheet.Values("A2:E2"));
        }

        [Fact]
        public void EmptyRowsAreHiddenUnlessTheirOnlyContentIsInTheIgnoredColumns()
        {
            // In row mode with Chbx_IgnoreNumbers set, txtHeaders names column A as ignored. Row 2
            // is empty and row 3 holds only the number 2 in A, so both rows are hidden. Row 1
            // keeps its headers, and rows 4 and 5 keep c and d in B and C.
            Sheet.Range["A1:C5"].Value = new object[,] { { "№", "a", "b" }, { null, null, null }, { "2", null, null }, { "3", "c", null }, { null, null, "d" } };
            var form = Show(new FrmHideRows());
            Set(form, "Chbx_IgnoreNumbers", true);
            Assert.True(form.Controls.Find("txtHeaders", true)[0].Enabled);
            Set(form, "txtHeaders", "A");

            Click(form, "Btn_Apply");

            Assert.Equal(new[] { false, true, true, false, false }, Enumerable.Range(1, 5).Select(r => (bool)Sheet.Rows[r].Hidden));
        }

        [Fact]
        public void EmptyColumnsAreHidden()
        {
            Sheet.Range["A1:D1"].Value = new object[,] { { "a", null, "c", null } };
            Sheet.Range["D3"].Value = "d";
            var form = Show(new FrmHideRows());
            Set(form, "Rbtn_IsColumns", true);
            Set(form, "Chbx_IgnoreNumbers", true);
            // In column mode txtHeaders lists rows, here rows 3 to 4. Column D's only content is d
            // in row 3, so D is hidden like the empty column B. Column C keeps c in row 1 and
            // stays visible.
            Set(form, "txtHeaders", "3-4");

            Click(form, "Btn_Apply");

            Assert.Equal(new[] { false, true, false, true }, Enumerable.Range(1, 4).Select(c => (bool)Sheet.Columns[c].Hidden));
        }
    }
}
