/*
 * Builds a sheet named Данные with a header and twenty rows, then runs FrmSplitIntoSheets and
 * FrmTrasformTable on it. Each test checks the sheets made, their names, rows and fills, and the
 * settings each form stores. Row r (2 to 21) holds city Cities[r % 3], manager "м" + r % 2, sum r,
 * and a column-B fill that alternates with r's parity. So Омск, Москва and Казань have 7, 7 and 6
 * rows, and each manager and each fill has 10. The forms are driven through the Ui helpers, which
 * hand back the messages shown.
 */
using System.Linq;
using ClosedXML.Excel;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.SplitIntoSheets;
using ProXL.Modules.TableTrasform;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The split into sheets and the table transform, as CommandsRunner shows them with their
    /// settings, on a table of Лист1: a header row and twenty rows of city, manager and sum.
    /// </summary>
    public class TableToolsTests
    {
        private static readonly string[] Cities = { "Москва", "Казань", "Омск" };

        private readonly ApplicationClass _excel = Host.Start();

        public TableToolsTests()
        {
            Sheet.Name = "Данные";
            Sheet.Range["A1:C1"].Value = new object[,] { { "Город", "Менеджер", "Сумма" } };
            for (int r = 2; r <= 21; r++)
            {
                // Row 2 gives Омск, м0, 2 and row 3 gives Москва, м1, 3, since Cities[2] and
                // Cities[0] come first. Cities repeat every three rows, and managers and fills
                // every two.
                Sheet.Range["A" + r + ":C" + r].Value = new object[,] { { Cities[r % 3], "м" + r % 2, r } };
                Sheet.Range["B" + r].Interior.Color = r % 2 == 0 ? 65535 : 5296274;
            }
        }

        private Worksheet Sheet => (Worksheet)_excel.ActiveWorkbook.Worksheets[1];

        private string[] SheetNames => _excel.ActiveWorkbook.Worksheets.Cast<Worksheet>().Select(s => s.Name).ToArray();

        private Worksheet SheetNamed(string name) => (Worksheet)_excel.ActiveWorkbook.Worksheets[name];

        /// <summary>
        /// This is the live settings object, so a form built later starts from what the last form
        /// stored.
        /// </summary>
        private static SplitIntoSheetsSettings Settings => Globals.ThisAddIn.Settings.Data.SplitIntoSheets;

        /// <summary>
        /// The split form with the table chosen and the options given set.
        /// </summary>
        private static FrmSplitIntoSheets Split(params (string Control, object Value)[] options)
        {
            var form = Show(new FrmSplitIntoSheets(Settings));
            Set(form, "refRange", "A1:C21");
            Set(form, "numericRowsInHeader", 1);
            Set(form, "chkCopyHeader", true);
            // The options are set after the defaults, so a test can override the range or the
            // header copy.
            foreach (var (control, value) in options)
            {
                Set(form, control, value);
            }
            return form;
        }

        [Fact]
        public void ByValuesOfAColumnEachKeyGetsASheetWithItsRowsUnderTheHeader()
        {
            var form = Split(("rdbByColumnValues", true), ("numericByColumnValues", 1), ("rdbNameByCellValue", true), ("chkIsCreateNewNames", true), ("chkTypeOfOutput", true));
            Click(form, "btnOK");

            // Sheets come in the order their keys first appear: Омск at row 2, Москва at 3, Казань
            // at 4.
            Assert.Equal(new[] { "Данные", "Омск", "Москва", "Казань" }, SheetNames);
            var moscow = SheetNamed("Москва");
            Assert.Equal(new object[] { "Город", "Менеджер", "Сумма", "Москва", "м1", 3d, "Москва", "м0", 6d }, moscow.Values("A1:C3"));
            // Москва's rows are 3, 6, …, 21: seven rows under one header, 8 in all. Formats are
            // copied, so B2 keeps row 3's odd-row fill.
            Assert.Equal(8, moscow.UsedRange.Rows.Count);
            Assert.Equal(5296274d, (double)moscow.Range["B2"].Interior.Color);

            // The same split again without replacing: new sheets under new names.
            Sheet.Activate();
            // The split column is not chosen here, so the radio button is checked only because the
            // settings remembered it. Without replacing, each key gets a new sheet named from the
            // key, a dot and a counter.
            form = Split(("numericByColumnValues", 1), ("chkIsCreateNewNames", false));
            Assert.True(((System.Windows.Forms.RadioButton)form.Controls.Find("rdbByColumnValues", true)[0]).Checked);
            Click(form, "btnOK");
            Assert.Equal(7, SheetNames.Length);
            Assert.StartsWith("Казань.", SheetNames[6]);
        }

        [Fact]
        public void KeysWithDotsNameTheirSheetsAndTheSourceStaysAsItWas()
        {
            for (int r = 2; r <= 21; r++)
            {
                // Column B now holds names containing dots, and the sheets are named with them as
                // they are.
                Sheet.Range["B" + r].Value = r % 2 == 0 ? "Иванов И.И." : "Петров П.П.";
            }
            var form = Split(("rdbByColumnValues", true), ("numericByColumnValues", 2), ("rdbNameByCellValue", true), ("chkIsCreateNewNames", true), ("chkTypeOfOutput", true));
            Click(form, "btnOK");

            Assert.Equal(new[] { "Данные", "Иванов И.И.", "Петров П.П." }, SheetNames);
            // The source rows keep their order and values after the split.
            Assert.Equal(new object[] { "Иванов И.И.", "Петров П.П.", "Иванов И.И." }, Sheet.Values("B2:B4"));
            Assert.Equal(new object[] { "Омск", "Иванов И.И.", 2d }, SheetNamed("Иванов И.И.").Values("A2:C2"));
            // Петров П.П. gets the odd rows 3 to 21: ten rows plus the header.
            Assert.Equal(11, SheetNamed("Петров П.П.").UsedRange.Rows.Count);
        }

        [Fact]
        public void ASheetOfTheSameNameIsKeptUnlessReplacingIsTicked()
        {
            Utils.XlUtils.AddSheet("Москва").Range["A1"].Value = "старый";
            // The private static nameCounter is read by reflection to predict the suffix the next
            // names take. That lets a sheet with that exact name be put in the way beforehand.
            int counter = (int)typeof(FrmSplitIntoSheets).GetField("nameCounter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Utils.XlUtils.AddSheet("Казань." + counter).Range["A1"].Value = "прошлый сеанс";
            Sheet.Activate();
            var form = Split(("rdbByColumnValues", true), ("numericByColumnValues", 1), ("rdbNameByCellValue", true), ("chkIsCreateNewNames", false));
            Click(form, "btnOK");

            // Without replacing, a taken name is not overwritten: the earlier sheet keeps its text
            // and the new one gets " (2)". Its A3 is Казань's second row, row 7.
            Assert.Equal("прошлый сеанс", SheetNamed("Казань." + counter).Range["A1"].Value);
            Assert.Equal(new object[] { "Казань", "м1", 7d }, SheetNamed("Казань." + counter + " (2)").Values("A3:C3"));
            // The existing Москва is left alone because the new sheet takes the counter name.
            Assert.Equal(8, SheetNamed("Москва." + counter).UsedRange.Rows.Count);

            Sheet.Activate();
            form = Split(("rdbByColumnValues", true), ("numericByColumnValues", 1), ("rdbNameByCellValue", true), ("chkIsCreateNewNames", true));
            Click(form, "btnOK");
            // With replacing ticked, the existing Москва is filled with the split rows, and no
            // second Москва appears.
            Assert.Equal("Город", SheetNamed("Москва").Range["A1"].Value);
            Assert.Single(SheetNames, "Москва");
        }

        [Fact]
        public void AKeyThatCannotNameASheetIsReported()
        {
            // Colon and slash are not allowed in Excel sheet names, so this key cannot name a
            // sheet. The split is refused with one message, and the form stays open.
            Sheet.Range["A5"].Value = "Итог: 1/2";
            var form = Split(("rdbByColumnValues", true), ("numericByColumnValues", 1), ("rdbNameByCellValue", true), ("chkIsCreateNewNames", true));

            Assert.Single(Click(form, "btnOK"));
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void ByFillColourOfItsColumnTheSheetsMadeAreNumberedAndTakeTheHeaderOnce()
        {
            var form = Split(("rdbByColumnColor", true), ("numericByColumnColor", 2), ("numericByColumnValues", 1), ("rdbNameByNumbers", true), ("chkIsCreateNewNames", true));
            Click(form, "btnOK");

            // Sheets are numbered in the order their fill first appears. The even rows, starting
            // with row 2, go to "1".
            Assert.Equal(new[] { "Данные", "1", "2" }, SheetNames);
            Assert.Equal(new object[] { "Город", "Менеджер", "Сумма", "Омск", "м0", 2d, "Казань", "м0", 4d }, SheetNamed("1").Values("A1:C3"));
            // Sheet "2" holds the ten odd rows and the header.
            Assert.Equal(11, SheetNamed("2").UsedRange.Rows.Count);
            // The naming choice is stored in the settings, and a new form shows it selected.
            Assert.True(Settings.NameByNumbers);
            Assert.True(((System.Windows.Forms.RadioButton)Show(new FrmSplitIntoSheets(Settings)).Controls.Find("rdbNameByNumbers", true)[0]).Checked);
        }

        [Fact]
        public void AtBlankRowsEveryBlockGoesToASheetTheLastOneToo()
        {
            // Blank rows 8 and 15 cut the table into blocks of rows 2–7, 9–14 and 16–21.
            Sheet.Range["A8:C8"].Value = "";
            Sheet.Range["A15:C15"].Value = "";
            var form = Split(("rdbByTableBreaks", true), ("rdbNameByCellValue", true), ("chkIsCreateNewNames", true));
            Click(form, "btnOK");

            // Each sheet is named after the row that ends its block. The last block ends one row
            // past the table, at 22.
            Assert.Equal(new[] { "Данные", "Разбиение до строки 8", "Разбиение до строки 15", "Разбиение до строки 22" }, SheetNames);
            var last = SheetNamed("Разбиение до строки 22");
            Assert.Equal(new object[] { "Город", "Менеджер", "Сумма", "Казань", "м0", 16d }, last.Values("A1:C2"));
            // The last sheet has the header and the six rows 16 to 21.
            Assert.Equal(7, last.UsedRange.Rows.Count);
        }

        [Fact]
        public void AtBlankRowsATableBelowRowOneIsSplitAsValuesAndTwoBlankRowsMakeNoEmptySheet()
        {
            // Two inserted rows push the header to row 3, and clearing rows 10 and 11 leaves two
            // blank rows together. The second blank row must not make an empty sheet.
            Sheet.Range["1:2"].Insert();
            Sheet.Range["A10:C11"].Value = "";
            var form = Split(("refRange", "A3:C23"), ("rdbByTableBreaks", true), ("rdbNameByCellValue", true), ("chkIsCreateNewNames", true), ("chkCopyHeader", false), ("chkTypeOfOutput", false));
            // An empty result means no message was shown.
            Assert.Empty(Click(form, "btnOK"));

            Assert.Equal(new[] { "Данные", "Разбиение до строки 10", "Разбиение до строки 24" }, SheetNames);
            var first = SheetNamed("Разбиение до строки 10");
            // Without header copying, the first sheet starts at the first data row and holds the
            // six rows above row 10.
            Assert.Equal(new object[] { "Омск", "м0", 2d }, first.Values("A1:C1"));
            Assert.Equal(6, first.UsedRange.Rows.Count);
            // Names use worksheet rows, so the table's end at row 23 gives 24. The second block
            // starts with the row that held sum 10, Казань.
            Assert.Equal(new object[] { "Казань", "м0", 10d }, SheetNamed("Разбиение до строки 24").Values("A1:C1"));
        }

        [Fact]
        public void OneColumnIsSplitByItsValuesOrColoursAsValues()
        {
            // A one-column range splits too, here output as values only.
            var form = Split(("refRange", "A1:A21"), ("rdbByColumnValues", true), ("numericByColumnValues", 1), ("rdbNameByCellValue", true), ("chkIsCreateNewNames", true), ("chkTypeOfOutput", false));
            Assert.Empty(Click(form, "btnOK"));
            Assert.Equal(new object[] { "Город", "Москва", "Москва" }, SheetNamed("Москва").Values("A1:A3"));

            Sheet.Activate();
            form = Split(("refRange", "B1:B21"), ("rdbByColumnColor", true), ("numericByColumnColor", 1), ("rdbNameByCellValue", true), ("chkIsCreateNewNames", true), ("chkTypeOfOutput", false));
            Assert.Empty(Click(form, "btnOK"));
            // The split is by colour but named by cell value, and the sheet for the even rows is
            // named with their fill number, 65535.
            Assert.Equal(new object[] { "Менеджер", "м0", "м0" }, SheetNamed("65535").Values("A1:A3"));
        }

        [Fact]
        public void InPartsOfNRowsTheSheetsMadeTakeStandardNamesAndTheLastOnlyTheTablesRows()
        {
            // Итого lies below the chosen range A1:C21, so it must not reach any part.
            Sheet.Range["A22"].Value = "Итого";
            var form = Split(("rdbByRowsCount", true), ("numericByRowsCount", 8), ("rdbNameByStandart", true), ("chkIsCreateNewNames", true));
            Click(form, "btnOK");

            // Twenty rows in parts of 8 make three sheets of 8, 8 and 4 rows.
            Assert.Equal(4, SheetNames.Length);
            Assert.Equal("Данные", SheetNames[0]);
            Assert.All(SheetNames.Skip(1), n => Assert.StartsWith("Лист", n));
            var second = SheetNamed(SheetNames[2]);
            Assert.Equal(new object[] { "Город", "Менеджер", "Сумма", "Казань", "м0", 10d }, second.Values("A1:C2"));
            // The second part holds rows 10 to 17 under the header, and its B2 fill is not the one
            // row 10 had in the source.
            Assert.Equal(9, second.UsedRange.Rows.Count);
            Assert.Equal(16777215d, (double)second.Range["B2"].Interior.Color);
            var last = SheetNamed(SheetNames[3]);
            Assert.Equal(new object[] { "Москва", "м1", 21d }, last.Values("A5:C5"));
            // The last part has only rows 18 to 21 and the header, without Итого.
            Assert.Equal(5, last.UsedRange.Rows.Count);
        }

        [Fact]
        public void AMissingRangeOrConditionIsRefused()
        {
            var form = Show(new FrmSplitIntoSheets(Settings));
            // The range is checked before the split condition, each failure gives one message, and
            // no sheet is created.
            Assert.Equal("Выберете диапозон исходных данных", Assert.Single(Click(form, "btnOK")));
            Set(form, "refRange", "A1:C21");
            Assert.Equal("Выберете условие, по которому разбивается таблица", Assert.Single(Click(form, "btnOK")));
            Assert.Single(SheetNames);
        }

        [Fact]
        public void TheTableIsWrittenOutAsOneListByRowsOrByColumns()
        {
            var settings = Globals.ThisAddIn.Settings.Data.TableTransform;
            var form = Show(new FrmTrasformTable(settings));
            Set(form, "refEditRange", "A1:B2");
            // Without a target cell the transform is refused with one message.
            Assert.Single(Click(form, "btnOk"));
            Set(form, "refEditTarget", "E1");
            Set(form, "rbtnReadByRows", true);
            Set(form, "chkTypeOfOutput", true);
            Click(form, "btnOk");
            // Read by rows into one column from E1: A1, B1, A2, B2. With formats kept, E4 takes
            // B2's fill.
            Assert.Equal(new object[] { "Город", "Менеджер", "Омск", "м0" }, Sheet.Values("E1:E4"));
            Assert.Equal(65535d, (double)Sheet.Range["E4"].Interior.Color);
            // The choices made on the form are stored in the settings.
            Assert.True(settings.ReadByRows && settings.TypeOfOutPut);

            form = Show(new FrmTrasformTable(settings));
            Set(form, "refEditRange", "A1:B2");
            Set(form, "refEditTarget", "A30");
            Set(form, "rbtnReadByColumns", true);
            Set(form, "rbtnPrintByRows", true);
            Set(form, "chkTypeOfOutput", false);
            Click(form, "btnOk");
            // Read by columns and printed along row 30, the order is A1, A2, B1, B2.
            Assert.Equal(new object[] { "Город", "Омск", "Менеджер", "м0" }, Sheet.Values("A30:D30"));
            Assert.Equal(16777215d, (double)Sheet.Range["C30"].Interior.Color);
        }
    }
}
