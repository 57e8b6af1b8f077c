/*
 * Tests the table normalizing form and the sheets import form end to end. Source data is written
 * through interop, the form's controls are set by name with the Ui helpers, a button is clicked,
 * and the workbook's sheets, values and fills are checked. Files builds real xlsx files with
 * ClosedXML in a fresh folder under the host's AppData, and Import renames the first sheet and
 * loads a list of paths into a new import form. Click and Menu return the messages the forms
 * showed, so an empty result means the run raised no message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.SheetsImport;
using ProXL.Modules.TableNormalize;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The flat table and the import of sheets, as CommandsRunner shows them.
    /// </summary>
    public class ImportTests
    {
        private readonly ApplicationClass _excel = Host.Start();

        private Worksheet Sheet => (Worksheet)_excel.ActiveSheet;

        private string[] SheetNames => _excel.ActiveWorkbook.Worksheets.Cast<Worksheet>().Select(s => s.Name).ToArray();

        [Theory]
        [InlineData(true, false, false)]
        [InlineData(true, false, true)]
        [InlineData(true, true, false)]
        [InlineData(true, true, true)]
        [InlineData(false, false, false)]
        [InlineData(false, false, true)]
        [InlineData(false, true, false)]
        [InlineData(false, true, true)]
        public void ACrossTableBecomesAFlatOneOnANewSheetOrFromACell(bool wide, bool fromCell, bool keepFormat)
        {
            var source = Sheet;
            // Wide puts months across the columns and products down the rows, and the other layout
            // is its transpose; both must flatten to the same 18 values, ordered by product and
            // then by month.
            source.Range["A1:D4"].Value = wide
                ? new object[,] { { "Товар", "Янв", "Фев", "Мар" }, { "Хлеб", 10, 11, 12 }, { "Молоко", 20, 21, 22 }, { null, null, null, null } }
                : new object[,] { { "Месяц", "Хлеб", "Молоко", null }, { "Янв", 10, 20, null }, { "Фев", 11, 21, null }, { "Мар", 12, 22, null } };
            // B2 holds 10 in both layouts, the first output value, so its yellow fill shows at
            // output cell (1,3) only when the format is kept.
            source.Range["B2"].Interior.Color = 65535;
            var settings = Globals.ThisAddIn.Settings.Data.TableNormalize;
            var form = Show(new FrmNormalizeTable(settings));
            Set(form, "refFrom", wide ? "A1:D3" : "A1:C4");
            Set(form, "rdbFromCell", fromCell);
            Set(form, "refTo", "F10");
            Set(form, "chkTypeOfOutput", keepFormat);

            Click(form, "btnOk");

            // A new sheet gets the six rows of three in A1:C6, while output from a cell starts at
            // F10 on the source sheet.
            var output = fromCell ? source.Range["F10:H15"] : ((Worksheet)_excel.ActiveSheet).Range["A1:C6"];
            // The output lies on the source sheet exactly when writing from a cell.
            Assert.NotEqual(fromCell, output.Worksheet != source);
            Assert.Equal(new object[] { "Хлеб", "Янв", 10d, "Хлеб", "Фев", 11d, "Хлеб", "Мар", 12d, "Молоко", "Янв", 20d, "Молоко", "Фев", 21d, "Молоко", "Мар", 22d },
                ((object[,])output.Value).Cast<object>());
            Assert.Equal(keepFormat ? 65535d : 16777215d, (double)output.Cells[1, 3].Interior.Color);
            // After the run the settings hold one header row and one header column, and the two
            // chosen options are written back.
            Assert.True(settings.NumRowsInHeader == 1 && settings.ColumnsInHeader == 1 && settings.FromCell == fromCell && settings.TypeOfOutput == keepFormat);
        }

        /// <summary>
        /// Two files: Отчёт.xlsx with Январь, Февраль (hidden) and Март (very hidden), and
        /// Сводка.xlsx with Лист1 and Данные; in A1 the sheets hold итого, план, итого, итого, факт.
        /// </summary>
        private string[] Files()
        {
            // A GUID gives each run its own folder, so the files of different tests don't clash.
            string folder = Path.Combine(Host.AppData, "import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var files = new[] { ("Отчёт", new[] { "Январь", "Февраль", "Март" }, new[] { "итого", "план", "итого" }), ("Сводка", new[] { "Лист1", "Данные" }, new[] { "итого", "факт" }) };
            return files.Select(f =>
            {
                using (var book = new XLWorkbook())
                {
                    for (int i = 0; i < f.Item2.Length; i++)
                    {
                        var sheet = book.AddWorksheet(f.Item2[i]);
                        sheet.Cell("A1").Value = f.Item3[i];
                        // B2 gets 7 on a file's first sheet, 8 on its second and 9 on its third;
                        // the pattern test reads it through [B2].
                        sheet.Cell("B2").Value = i + 7;
                        sheet.Visibility = f.Item2[i] == "Февраль" ? XLWorksheetVisibility.Hidden : f.Item2[i] == "Март" ? XLWorksheetVisibility.VeryHidden : XLWorksheetVisibility.Visible;
                    }
                    string path = Path.Combine(folder, f.Item1 + ".xlsx");
                    book.SaveAs(path);
                    return path;
                }
            }).ToArray();
        }

        private FrmSheetsImport Import(string[] files)
        {
            ((Worksheet)_excel.ActiveWorkbook.Worksheets[1]).Name = "Итоги";
            var form = Show(new FrmSheetsImport());
            ((ListBox)form.Controls.Find("listBoxFiles", true)[0]).Items.AddRange(files);
            return form;
        }

        /// <summary>
        /// By number 1 to 2 takes Январь and Февраль plus both Сводка sheets; by value итого
        /// matches Январь, Март and Лист1; итоговый starts with итого but equals no cell, so it
        /// imports nothing.
        /// </summary>
        [Theory]
        [InlineData("RBtn_AllSheets", "", "", new[] { "Январь", "Лист1", "Данные" })]
        [InlineData("RBtn_SheetsByName", "TBox_SheetName", "ан", new[] { "Данные" })]
        [InlineData("RBtn_SheetsByNumber", "TBox_UpperBound", "2", new[] { "Январь", "Февраль", "Лист1", "Данные" })]
        [InlineData("RBtn_SheetsByValue", "TBox_CellValue", "итого", new[] { "Январь", "Март", "Лист1" })]
        [InlineData("RBtn_SheetsByValue", "TBox_CellValue", "итоговый", new string[0])]
        public void SheetsOfTheFilesThatPassTheFilterLandAtTheEnd(string filter, string box, string value, string[] expected)
        {
            var files = Files();
            // Write times are kept so the test can show that the source files were not saved back.
            var written = files.Select(File.GetLastWriteTimeUtc).ToArray();
            var form = Import(files);
            Set(form, filter, true);
            Set(form, "TBox_LowerBound", "1");
            if (box != "")
            {
                Set(form, box, value);
            }
            // Hidden sheets are taken by every filter except all-sheets, and very hidden ones only
            // by value, which is why Февраль and Март appear only where expected.
            Set(form, "cBoxHide", filter != "RBtn_AllSheets");
            Set(form, "cBoxVeryHide", filter == "RBtn_SheetsByValue");

            Assert.Empty(Click(form, "btnImport"));

            Assert.Equal(new[] { "Итоги" }.Concat(expected), SheetNames);
            // Imported sheets end up visible even when their source sheet was hidden.
            Assert.All(_excel.ActiveWorkbook.Worksheets.Cast<Worksheet>(), s => Assert.Equal(XlSheetVisibility.xlSheetVisible, s.Visible));
            // Only the target book is left open, so the source books were closed after reading.
            Assert.Single(_excel.Workbooks);
            Assert.Equal(written, files.Select(File.GetLastWriteTimeUtc));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void TheNamePatternTakesNumberSheetFileAndCellOrIsRefusedOver31Characters()
        {
            var files = Files();
            var book = _excel.ActiveWorkbook;
            // A second open book checks that the import goes into the active book and closes only
            // the books it opened.
            var other = _excel.Workbooks.Add();
            book.Activate();
            // A file that can't be opened, listed first, is reported and the next is imported.
            var form = Import(new[] { files[0] + ".нет" }.Concat(files.Take(1)).ToArray());
            // [Номер] gives 1, [Лист] Январь, [Файл] the file name with its extension, and [B2]
            // that sheet's cell value 7.
            Set(form, "TBox_Pattern", "[Номер]. [Лист] [Файл] [B2]");
            Assert.Single(Click(form, "btnImport"));
            Assert.Equal(new[] { "Итоги", "1. Январь Отчёт.xlsx 7" }, SheetNames);

            form = Import(files.Skip(1).ToArray());
            Set(form, "TBox_Pattern", "[Лист] из файла [Файл], сводные данные");
            // The expanded name is longer than 31 characters, Excel's limit for a sheet name, so
            // the import is refused with one message and adds no sheet.
            Assert.Equal("Имя листа не удовлетворяет требованиям Excel", Assert.Single(Click(form, "btnImport")));
            Assert.Equal(2, SheetNames.Length);
            // Both books stay open in their order, so the failed run closes none of the user's
            // books and leaves no source book open.
            Assert.Equal(new[] { book, other }, _excel.Workbooks.Cast<Workbook>());
        }

        [Fact]
        public void SheetsWhoseNameIsTakenKeepTheNameExcelGaveTheirCopy()
        {
            var files = Files().Take(1).ToList();
            files.Add(Path.Combine(Path.GetDirectoryName(files[0]), "Отчёт2.xlsx"));
            // The copy has the same sheet names, so its sheets collide with those imported from
            // the first file.
            File.Copy(files[0], files[1]);
            var form = Import(files.ToArray());
            Set(form, "cBoxHide", true);

            Assert.Empty(Click(form, "btnImport"));
            // Excel gives the copied sheets a (2) suffix, and the import keeps those names.
            Assert.Equal(new[] { "Итоги", "Январь", "Февраль", "Январь (2)", "Февраль (2)" }, SheetNames);
        }

        [Fact]
        public void FilesAreAddedByTheFileDialogAndRemovedSelectedOrAll()
        {
            var files = Files();
            var form = Show(new FrmSheetsImport());
            var list = (ListBox)form.Controls.Find("listBoxFiles", true)[0];
            // The path is passed as input, which answers the file dialog that the menu item opens.
            Menu(form, "выбратьФайлыToolStripMenuItem", input: files[0]);
            list.Items.Add(files[1]);
            Assert.Equal(files, list.Items.Cast<string>());

            // Removing selected items with nothing selected yields one message and removes
            // nothing.
            Assert.Single(Menu(form, "выделенныеToolStripMenuItem"));
            list.SelectedIndex = 0;
            Menu(form, "выделенныеToolStripMenuItem");
            Assert.Equal(files.Skip(1), list.Items.Cast<string>());
            Menu(form, "всеToolStripMenuItem");
            Assert.Empty(list.Items);
        }
    }
}
