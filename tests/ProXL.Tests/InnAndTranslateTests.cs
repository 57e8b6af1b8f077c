/*
 * Checks the organisation-by-INN form and the translation forms against the services set up by the
 * class fixture, and the INN check-digit function on its own. The INN test expects a table of the
 * ticked fields on a new sheet and reads the red fill on invalid source cells back through
 * interop. The translation tests set the API key in the shared settings, build the form through
 * Translator, and check the cells and the messages raised.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using MS.Functions;
using ProXL.Modules.DaData;
using ProXL.Modules.Translate;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The organisation data by INN and the translation of a range, through the stand-in servers.
    /// </summary>
    public class InnAndTranslateTests : IClassFixture<StandInServices>
    {
        private readonly ApplicationClass _excel;

        public InnAndTranslateTests()
        {
            // Set in the constructor, so each test, run on a new instance, has its own host.
            _excel = Host.Start();
        }

        private Worksheet Sheet => (Worksheet)_excel.ActiveSheet;

        private static SettingsData.Settings Settings => Globals.ThisAddIn.Settings.Data;

        [Fact]
        public void EachValidInnGetsARowOfTheFieldsTickedOnANewSheet()
        {
            var source = Sheet;
            // A2 has a wrong check digit and A3 is empty, and both are painted red as invalid; A5
            // passes the check, but its row is all No Data.
            source.Range["A1:A5"].Value = new object[,] { { 7736123452d }, { "7736123453" }, { null }, { "771234567859" }, { "5401987658" } };
            var form = Show(new FrmOrganizationByINN(Settings.FormINN));
            Assert.True(((CheckBox)form.Controls.Find("chkPost", true)[0]).Checked);
            Set(form, "chkPost", false);
            Set(form, "chkFioSurname", true);
            // OK before a range is chosen raises one message and creates no sheet.
            Assert.Single(Dialogs.Answer(() => ((Button)form.Controls.Find("btn_Ok", true)[0]).PerformClick()));
            Assert.Single(_excel.ActiveWorkbook.Worksheets);
            Set(form, "refINN", "A1:A5");

            // The run shows a message box, so dialogs are answered until the form has closed.
            var messages = Dialogs.Answer(() => ((Button)form.Controls.Find("btn_Ok", true)[0]).PerformClick(), until: m => form.IsDisposed);

            Assert.Equal("Были замечены ячейки с неверными ИНН, они были закрашены в красный", Assert.Single(messages));
            var table = Sheet;
            Assert.NotEqual(source, table);
            // The headers follow the ticked fields: the post column is gone and the surname comes
            // last.
            Assert.Equal(new object[] { "ИНН", "КПП", "ОГРН", "Дата выдачи ОГРН", "Тип организации", "Полное наименование", "Краткое наименование", "Фамилия" }, table.Values("A1:H1"));
            // A field with no value, here the surname of a legal entity, reads No Data.
            Assert.Equal(new object[] { 7736123452d, 773601001d, 1157746123456d, new System.DateTime(2015, 2, 10), "юр. лицо", "ОБЩЕСТВО С ОГРАНИЧЕННОЙ ОТВЕТСТВЕННОСТЬЮ \"РОМАШКА\"", "ООО \"РОМАШКА\"", "No Data" }, table.Values("A2:H2"));
            // For the entrepreneur only INN, KPP, type and surname are compared, and KPP is empty.
            Assert.Equal(new object[] { 771234567859d, null, "индивидуальный предприниматель", "Иванов" }, table.Values("A3:H3").Where((v, i) => i == 0 || i == 1 || i == 4 || i == 7));
            Assert.All(table.Values("A4:H4"), v => Assert.Equal("No Data", v));
            Assert.Equal(new[] { 16777215d, 255d, 255d, 16777215d }, new[] { "A1", "A2", "A3", "A4" }.Select(a => (double)source.Range[a].Interior.Color));
            // The output on the new sheet is a single table named Организации.
            Assert.Equal("Организации", Assert.Single(((WorksheetClass)table).XL.Tables).Name);
            Assert.True(Settings.FormINN.FioSurname);

            // Run again on the same workbook: it ends as the first run did.
            source.Activate();
            form = Show(new FrmOrganizationByINN(Settings.FormINN));
            Set(form, "refINN", "A1:A5");
            messages = Dialogs.Answer(() => ((Button)form.Controls.Find("btn_Ok", true)[0]).PerformClick(), until: m => form.IsDisposed);
            Assert.Equal("Были замечены ячейки с неверными ИНН, они были закрашены в красный", Assert.Single(messages));
            Assert.Single(((WorksheetClass)Sheet).XL.Tables);
            Assert.Equal(3, _excel.ActiveWorkbook.Worksheets.Count);
        }

        [Theory]
        [InlineData("7736123452", true)]
        [InlineData("7736123453", false)]
        [InlineData("771234567859", true)]
        [InlineData("771234567869", false)]
        [InlineData("771234567858", false)]
        [InlineData("77361234521", false)]
        [InlineData("77361234 2", false)]
        public void AnInnHoldsItsCheckDigits(string inn, bool valid)
        {
            // Both the 10-digit and the 12-digit forms pass with correct check digits; changing
            // either of the 12-digit form's last two digits, adding an eleventh digit or putting
            // in a space makes it fail.
            Assert.Equal(valid, TextFunctions.IsValidINN(inn));
        }

        [Fact]
        public void TheApiKeyIsSavedAndItsPageOpened()
        {
            var form = Show(new FrmGetTranslateApiKey());
            // The key is typed with a leading space and a trailing line break, which must be
            // trimmed before it is saved.
            Set(form, "txtApiKey", " demo-key\r\n");
            // opener records the address the form asks to open, so the test can check it is an
            // https page.
            using (var opener = new FakeOpener())
            {
                Click(form, "btnGetApiKey");
                Assert.StartsWith("https://", opener.Opened);
            }
            Click(form, "btnOk");
            Assert.Equal("demo-key", Settings.TranslateApiKey);
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// The translation form once its language lists are filled, the language codes chosen.
        /// </summary>
        private static FrmTranslateRange Translator(string from, string to)
        {
            // Made where the tests pump what its lists' filling awaits.
            FrmTranslateRange form = null;
            // The language lists fill asynchronously, so dialogs are pumped until the target list
            // has items; form is assigned inside the action and read in the condition.
            Dialogs.Answer(() => form = Show(new FrmTranslateRange()), until: m => ((ComboBox)form.Controls.Find("cboLangTo", true)[0]).Items.Count > 0);
            var boxFrom = (ComboBox)form.Controls.Find("cboLangFrom", true)[0];
            var boxTo = (ComboBox)form.Controls.Find("cboLangTo", true)[0];
            // Each item carries the language code in a Value property, read by reflection; a code
            // that is not listed gives -1, which leaves no selection.
            int Index(ComboBox box, string code) => box.Items.Cast<object>().ToList().FindIndex(i => (string)i.GetType().GetProperty("Value").GetValue(i) == code);
            // A null source language means automatic detection.
            Set(form, "chkLangAuto", from == null);
            if (from != null)
            {
                boxFrom.SelectedIndex = Index(boxFrom, from);
            }
            boxTo.SelectedIndex = Index(boxTo, to);
            return form;
        }

        [Fact]
        public void TheRangeOrTheWholeSheetIsTranslated()
        {
            Settings.TranslateApiKey = "demo-key";
            Sheet.Range["A1:A2"].Value = new object[,] { { "Привет, мир" }, { "Красный дом" } };
            Sheet.Range["A1"].Select();
            var form = Translator(null, "en");
            // The range box starts as the active cell's absolute address, so only A1 is translated
            // and A2 stays in Russian.
            Assert.Equal("$A$1", form.Controls.Find("refRange", true)[0].Text);
            Click(form, "btnOk");
            Assert.Equal("Hello, world", (string)Sheet.Range["A1"].Value);
            Assert.Equal("Красный дом", (string)Sheet.Range["A2"].Value);

            form = Translator("en", "ru");
            // The whole sheet goes from English to Russian: A1 returns to its Russian text, and
            // A2, already Russian, reads the same.
            Set(form, "chkWholeSheet", true);
            Click(form, "btnOk");
            Assert.Equal(new object[] { "Привет, мир", "Красный дом" }, Sheet.Values("A1:A2"));
            Assert.True(form.IsDisposed);
        }

        [Theory]
        [InlineData("", "Задайте API ключ в личном кабинете программы")]
        [InlineData("wrong-key", "Указанный API ключ недействителен")]
        [InlineData("spent-key", "Пополните баланс для перевода текста")]
        public void TranslationStopsWithoutAKeyWithAWrongKeyAndWithNoBalance(string key, string message)
        {
            // Each key ends in one message, and the cell stays untranslated while the form stays
            // open for another try.
            Settings.TranslateApiKey = key;
            Sheet.Range["A1"].Value = "кошка";
            var form = Translator(null, "en");
            Set(form, "refRange", "A1");

            Assert.Equal(message, Assert.Single(Click(form, "btnOk")));
            Assert.Equal("кошка", (string)Sheet.Range["A1"].Value);
            Assert.False(form.IsDisposed);
        }
    }
}
