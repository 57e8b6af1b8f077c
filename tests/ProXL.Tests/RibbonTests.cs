/*
 * Drives the add-in's ribbon in the Excel started by Host.Start. A licence-gated button must open
 * the activation form and leave the selected cell as it was. A function button must put its
 * formula into the active cell, or answer with a message when no workbook is open.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace ProXL.Tests
{
    /// <summary>
    /// The ribbon's buttons: those behind the licence gate, and the function buttons.
    /// </summary>
    public class RibbonTests
    {
        private readonly ApplicationClass _excel = Host.Start();
        private readonly Ribbon _ribbon = new Ribbon();

        [Fact]
        public void AGatedButtonShowsTheActivationFormAndLeavesTheWorkbookAlone()
        {
            var sheet = _excel.Sheet();
            sheet.Range["A1"].Value = "текст";
            sheet.Range["A1"].Select();
            var shown = new List<Form>();
            // A WinForms timer ticks on the UI message loop, so it keeps running while the click's
            // form is open. Every 20 ms it records and closes each open FrmActivate, so the click
            // never waits on a user.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in System.Windows.Forms.Application.OpenForms.OfType<MS.Programs.FrmActivate>().ToList())
                {
                    shown.Add(form);
                    form.Close();
                }
            };
            timer.Start();
            _ribbon.btnTextUCase.PerformClick();
            timer.Stop();

            Assert.Single(shown);
            // The cell keeps its text, so the gated action changed nothing in the workbook.
            Assert.Equal("текст", sheet.Range["A1"].Value);
        }

        [Fact]
        public void AFunctionButtonPutsItsFunctionIntoTheActiveCellForTheWizardToFill()
        {
            var sheet = _excel.Sheet();
            sheet.Range["B2"].Select();
            var button = _ribbon.menuFunctionsText.Items.OfType<RibbonButton>().Single(b => (string)b.Tag == "GetSurname");
            Assert.Equal("Возвращает фамилию", button.Description);

            Dialogs.Answer(() => button.PerformClick(), input: "=GetSurname(A1)");
            Assert.Equal("=GetSurname(A1)", sheet.Range["B2"].Formula);

            // With the workbook closed there is no active cell, so the click only reports the
            // message and inserts nothing.
            _excel.ActiveWorkbook.Close();
            Assert.Equal(new[] { "Необходимо выбрать ячейку" }, Dialogs.Answer(() => button.PerformClick()));
        }
    }
}
