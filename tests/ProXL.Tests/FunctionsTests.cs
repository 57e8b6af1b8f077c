/*
 * Calls the worksheet functions that the add-in hands to Excel through its automation object, the
 * way a formula in a cell would, and checks their results against a sheet filled within each test.
 * Results come back as object, so numbers, strings, booleans and ranges are all compared by value.
 * A failing call does not throw. It returns an ErrorWrapper, which COM interop passes to Excel as
 * an error value.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ClosedXML.Excel;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace ProXL.Tests
{
    /// <summary>
    /// The worksheet functions through the automation object ThisAddIn hands to Excel.
    /// </summary>
    public class FunctionsTests
    {
        private readonly ApplicationClass _excel = Host.Start();

        /// <summary>
        /// The cast exposes the typed members, but their results stay object, so one call can
        /// return either a value or an ErrorWrapper.
        /// </summary>
        private readonly AddInUtilities _functions = (AddInUtilities)Globals.ThisAddIn.GetAutomationObject();

        private WorksheetClass Sheet => (WorksheetClass)_excel.ActiveSheet;

        private Range R(string address) => Sheet.Range[address];

        [Fact]
        public void DocumentFunctionsNameTheWorkbookTheSheetAndWhatIsOnDisk()
        {
            // A new folder is made for each run. Б is created before А, and the expected "А;Б"
            // lists the subfolders by name rather than by creation order, joined with a semicolon.
            string folder = Path.Combine(Host.AppData, "docs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Б"));
            Directory.CreateDirectory(Path.Combine(folder, "А"));
            File.WriteAllText(Path.Combine(folder, "отчёт.txt"), "");
            string file = Path.Combine(folder, "отчёт.txt");

            // The workbook has not been saved, so its full name equals its name Книга1, and only
            // Лист1 exists.
            Assert.Equal(new object[] { "Лист1", "Книга1", "Книга1", true, false }, new[] { _functions.WorksheetName(), _functions.WorkbookName(), _functions.WorkbookFullName(), _functions.SheetExists("Лист1"), _functions.SheetExists("Лист2") });
            // DirectoryFullName resolves the ".." in folder\А\.. back to the folder itself, while
            // Files and DirectoryName return bare names.
            Assert.Equal(new object[] { true, "А;Б", "отчёт.txt", folder, "Б" }, new[] { _functions.DirectoryExists(folder), _functions.SubFolders(folder), _functions.Files(folder), _functions.DirectoryFullName(Path.Combine(folder, "А", "..")), _functions.DirectoryName(Path.Combine(folder, "Б")) });
            Assert.Equal(new object[] { true, ".txt", "отчёт.txt", folder, file }, new[] { _functions.FileExists(file), _functions.FileExtension(file), _functions.FileName(file), _functions.FileDirectoryName(file), _functions.FileFullName(file) });
            Assert.IsType<DateTime>(_functions.FileCreationTime(file));
            // A folder that does not exist gives an error value rather than a date.
            Assert.IsType<ErrorWrapper>(_functions.DirectoryCreationTime(Path.Combine(folder, "нет")));
        }

        [Fact]
        public void ValueFunctionsGiveDatesNamesAndRandomValues()
        {
            // SaveDate formats the Modified property as yyyy-MM-dd HH-mm-ss. After SaveAs the
            // value must fall within the last minute, so saving replaces the date set here.
            Sheet.Workbook.XL.Properties.Modified = new DateTime(2024, 3, 1, 10, 20, 30);
            Assert.Equal("2024-03-01 10-20-30", _functions.SaveDate());
            Directory.CreateDirectory(Host.AppData);
            Sheet.Workbook.SaveAs(Path.Combine(Host.AppData, "save-date-" + Guid.NewGuid().ToString("N") + ".xlsx"));
            Assert.InRange(DateTime.ParseExact((string)_functions.SaveDate(), "yyyy-MM-dd HH-mm-ss", null), DateTime.Now.AddMinutes(-1), DateTime.Now);
            // The result may carry a domain before a backslash, so only its last part is compared.
            Assert.Equal(Environment.UserName, ((string)_functions.UserName()).Split('\\').Last());
            // The text is a serial day count with a comma as the decimal sign. Day 45306 is 15
            // January 2024, and ",5" adds half a day, which gives noon.
            Assert.Equal(new DateTime(2024, 1, 15, 12, 0, 0), _functions.ExctractDate("45306,5"));
            Assert.Equal("тсет", _functions.InversionText("тест"));
            // Both bounds are inclusive over 20 draws, and bounds given in reverse order give an
            // error value.
            Assert.All(Enumerable.Range(0, 20).Select(i => (int)_functions.RandomBetween(3, 5)), n => Assert.InRange(n, 3, 5));
            Assert.IsType<ErrorWrapper>(_functions.RandomBetween(5, 3));
        }

        [Fact]
        public void APasswordHasTheLengthAskedAndItsAlphabet()
        {
            // Called without arguments, it gives 8 letters or digits. Twenty 40-character
            // passwords with signs make 800 characters, so at least one PasswordSymbols sign must
            // appear and every character must stay ASCII. A length of 0 is an error.
            var plain = (string)_functions.GeneratePassword();
            var signs = string.Concat(Enumerable.Range(0, 20).Select(i => (string)_functions.GeneratePassword(40, true)));
            Assert.Equal(8, plain.Length);
            Assert.True(plain.All(char.IsLetterOrDigit));
            Assert.Contains(signs, c => AddInUtilities.PasswordSymbols.Contains(c));
            Assert.True(signs.All(c => c < 128 && (char.IsLetterOrDigit(c) || AddInUtilities.PasswordSymbols.Contains(c))));
            Assert.IsType<ErrorWrapper>(_functions.GeneratePassword(0));
        }

        [Fact]
        public void RangeFunctionsFindCellsAndTellWhatTheyHold()
        {
            // B2:B5 holds one value of each kind that TypeCell reads below, and A1 holds a formula
            // over C2:E2.
            R("B2:B5").Value = new object[,] { { "x" }, { "=1/0" }, { new DateTime(2024, 1, 1) }, { true } };
            R("C2:E2").Value = new object[,] { { 5, "y", 5 } };
            R("A1").Formula = "=SUM(C2:E2)";
            Sheet.XL.Cell("C2").CreateComment().AddText("заметка");
            // Row 3 is set to level 2 and column D to level 1, yet they read back below as 3 and
            // 2, and an ungrouped row reads as 1. The functions report Excel's outline levels,
            // which start at 1.
            Sheet.XL.Row(3).OutlineLevel = 2;
            Sheet.XL.Column(4).OutlineLevel = 1;

            // Each call finds the first or last filled cell in the given cell's column or row,
            // wherever that cell is. B9 finds x in B2, B1 finds TRUE in B5, E2 finds x in B2, and
            // A2 finds 5 in E2.
            Assert.Equal(new object[] { "x", true, "x", 5d }, new[] { _functions.FirstInColumn(R("B9")), _functions.LastInColumn(R("B1")), _functions.FirstInRow(R("E2")), _functions.LastInRow(R("A2")) }.Select(r => (object)((Range)r).Value));
            Assert.Equal(new object[] { 3, 2, 1 }, new[] { _functions.RowOutlineLevel(R("A3")), _functions.ColoumnOutlineLevel(R("D1:D4")), _functions.RowOutlineLevel(R("A2")) });
            Assert.Equal(new object[] { "Текст", "Ошибка", "Дата время", "Логика", "Число", "Пусто" }, new[] { "B2", "B3", "B4", "B5", "C2", "F9" }.Select(a => _functions.TypeCell(R(a))));
            // The used range runs from A1 to E5, with B5 and E2 the farthest cells, so both counts
            // are 5.
            Assert.Equal(new object[] { 5, 5 }, new[] { _functions.ColumnsCount(), _functions.RowsCount() });
            // UniqCount over C2:E3 gives 3 for 5, y, 5 plus three empty cells, so the empty value
            // counts once. The R1C1 form writes C2 as one row down and two columns right of A1.
            Assert.Equal(new object[] { "заметка", "5, y, 5", 3, true, "=SUM(C2:E2)", "=SUM(R[1]C[2]:R[1]C[4])", "y" },
                new[] { _functions.GetComment(R("C2")), _functions.ConcatenateRange(R("C2:E2"), ", "), _functions.UniqCount(R("C2:E3")), _functions.HasFormula(R("A1")), _functions.GetFormula(R("A1")), _functions.GetFormula(R("A1"), true), _functions.RegexToCell(R("D2"), "[a-z]") });
            Assert.Contains(((Range)_functions.GetRandomCell(R("C2:E2"))).Column, new[] { 3, 4, 5 });
            Assert.IsType<ErrorWrapper>(_functions.GetComment(R("D2")));
            // An empty cell gives an empty string, not an error.
            Assert.Equal("", _functions.RegexToCell(R("F9"), @"\d"));
            R("H2:I4").Value = new object[,] { { 1, "один" }, { 2, "два" }, { 1, "ещё один" } };
            // Key "1" matches the numbers 1 in H2 and H4, and the call returns the second match,
            // "ещё один" from H4. Key 2 has only one row, so that call gives an empty string.
            Assert.Equal(new[] { "ещё один", "" }, new[] { Modules.Functions.RangeFunctions.VLOOKUP2(R("H2:I4"), 1, "1", 2, 2), Modules.Functions.RangeFunctions.VLOOKUP2(R("H2:I4"), 1, "2", 2, 2) });
            // F9 read as empty above; once it holds a number, its type changes.
            R("F9").Value = 12.5;
            Assert.Equal("Число", _functions.TypeCell(R("F9")));
            R("G2:G7").Value = new object[,] { { "а" }, { "б" }, { "а" }, { "в" }, { "г" }, { "а" } };
            // Row 5, which holds в, is hidden. With the second argument true only visible rows
            // count, so а, б, г gives 3, where all six rows would give 4.
            Sheet.XL.Row(5).Hide();
            Assert.Equal(3, _functions.UniqCount(R("G2:G7"), true));
        }

        [Fact]
        public void FormatFunctionsReadTheFirstCellsLook()
        {
            // Every property read below is set on A1 here, while B1 stays untouched for
            // comparison.
            var cell = Sheet.XL.Cell("A1");
            cell.Value = 1;
            cell.Style.Font.Bold = true;
            cell.Style.Font.Underline = XLFontUnderlineValues.Double;
            cell.Style.Font.FontName = "Arial";
            cell.Style.Font.FontSize = 14;
            cell.Style.Font.FontColor = XLColor.Red;
            cell.Style.Fill.BackgroundColor = XLColor.FromArgb(0, 0x80, 0xFF);
            cell.Style.Alignment.Indent = 2;
            cell.Style.NumberFormat.Format = "0.00";
            cell.SetHyperlink(new XLHyperlink("https://example.org/"));

            // A double underline still counts as underlined. The fill built from 0, 0x80, 0xFF
            // comes back as #0080FF, the font size as a double and the indent as text. B1's
            // untouched format reads as Основной, the name of Excel's General format in Russian.
            Assert.Equal(new object[] { true, false, true, "#FF0000", "#0080FF", 14d, "Arial", "0.00", "2", "https://example.org/", "Основной" },
                new[] { _functions.IsBold(R("A1")), _functions.IsItalic(R("A1")), _functions.IsUnderline(R("A1")), _functions.GetFontColorRGB(R("A1")), _functions.GetInteriorColorRGB(R("A1")),
                    _functions.GetFontSize(R("A1")), _functions.GetFontName(R("A1")), _functions.GetNumberFormat(R("A1")), _functions.GetIndentValue(R("A1")), _functions.GetHyperlinkAddress(R("A1")), _functions.GetNumberFormat(R("B1")) });
        }

        [Fact]
        public void CellsAreSummedAndCountedByTheColourOfTheTargetCell()
        {
            // A3 holds text inside the coloured range. InteriorColorSum by A1's colour adds only 2
            // and 3.5 to give 5.5, while InteriorColorCount still counts all 3 cells. A2 and A4
            // share A4's font colour, so FontColorSum is 3.5 + 10 = 13.5 and FontColorCount is 2.
            // The sums come back as decimal.
            R("A1:A4").Value = new object[,] { { 2 }, { 3.5 }, { "текст" }, { 10 } };
            R("A1:A3").Interior.Color = 65535;
            R("A4").Font.Color = 255;
            R("A2").Font.Color = 255;

            Assert.Equal(new object[] { 5.5m, 3, 13.5m, 2 }, new[] { _functions.InteriorColorSum(R("A1:A4"), R("A1")), _functions.InteriorColorCount(R("A1:A4"), R("A1")), _functions.FontColorSum(R("A1:A4"), R("A4")), _functions.FontColorCount(R("A1:A4"), R("A4")) });
        }

        [Fact]
        public void StringFunctionsFindAndCutTheirParts()
        {
            const string text = "Звоните +7 (495) 123-45-67 или 8 912 345 67 89, пишите info@example.ru; сайт https://www.example.ru/a, цена 1 200,50 руб.";
            // Both phone numbers are found despite their different layouts, and they are joined
            // with "; ".
            Assert.Equal("+7 (495) 123-45-67; 8 912 345 67 89", _functions.PhoneFromText(text));
            Assert.Equal("info@example.ru", _functions.EmailFromText(text));
            // The scheme and path are stripped and www is kept. A bare domain without a scheme
            // works too.
            Assert.Equal("www.example.ru", _functions.DomainFromUrl("https://www.example.ru/a"));
            Assert.Equal("example.ru", _functions.DomainFromUrl("example.ru/x"));
            // Removing digits or letters leaves no double space: "привет hello мир" loses "hello"
            // and keeps a single space between the Russian words.
            Assert.Equal(new object[] { "ab cd", "12 3,5", "привет мир", "hello" }, new[] { _functions.ExtractText("ab1 2cd"), _functions.ExtractNumbers("a12b 3,5"), _functions.ExtractCirillic("привет hello мир"), _functions.ExtractLatin("привет hello мир") });
            // TextStart gives the part after the first separator and TextEnd the part before it,
            // with "" when there is no separator. Substring keeps the first N parts, and all of
            // them when N is larger than the count. SymbolCount counts the separator.
            Assert.Equal(new object[] { "b-c", "a", "", "a;b", "a;b;c", 2 }, new[] { _functions.TextStart("a-b-c", "-"), _functions.TextEnd("a-b-c", "-"), _functions.TextStart("abc", "-"), _functions.Substring("a;b;c", ";", 2), _functions.Substring("a;b;c", ";", 5), _functions.SymbolCount("a;b;c", ";") });
            // SymbolCount takes a single character; passing two gives an error value.
            Assert.IsType<ErrorWrapper>(_functions.SymbolCount("abc", "ab"));
            // VAT adds 20% to 100, or with true returns the 20 alone, and August falls in quarter
            // 3. "a@b" is rejected as an address. IsCyrillic accepts punctuation but not a Latin
            // word, and IsLatin rejects digits on their own.
            Assert.Equal(new object[] { 120d, 20d, 3, true, false, true, false, true, false, true }, new[] { _functions.VAT(100), _functions.VAT(100, true), _functions.NumberQuarter(new DateTime(2024, 8, 1)),
                _functions.IsEmail("a.b@c.ru"), _functions.IsEmail("a@b"), _functions.IsCyrillic("Привет, мир!"), _functions.IsCyrillic("Привет, world"), _functions.IsLatin("Hello!"), _functions.IsLatin("123"), _functions.IsMatch("A-12", @"^\w-\d+$") });
        }

        [Fact]
        public void LookAlikeLettersAndRegistrationNumbersAreSetRight()
        {
            // "Мocквa" with Latin o, c, a; "Mоscow" with a Cyrillic о.
            Assert.Equal("Москва и Moscow", _functions.RemoveWrongLatin("Мocквa и Moscow"));
            // Only look-alike letters inside words of the other alphabet are swapped. Words
            // already written in one alphabet stay as they are.
            Assert.Equal("Moscow и Москва", _functions.RemoveWrongCyrillic("Mоscow и Москва"));
            // The Latin a and bc in the plate become Cyrillic А and ВС, the letters are
            // upper-cased and the spaces dropped. Text with no plate gives an empty string.
            Assert.Equal("А123ВС777", _functions.VehicalNumber("машина a 123 bc 777 у дома"));
            Assert.Equal("", _functions.VehicalNumber("номера нет"));
        }

        [Fact]
        public void RussianIsWrittenInLatinAsInPassports()
        {
            // Щ gives Shch, Ё gives E, Ю gives Iu, Я gives ia, Х gives Kh, Ъ gives ie and Й gives
            // i. A word written in capitals comes out all in capitals, as SHCHERBAKOV shows.
            Assert.Equal("Shchukin Ezh Iuliia Khrushchev Podieezd Maiia", _functions.Translit("Щукин Ёж Юлия Хрущёв Подъезд Майя"));
            Assert.Equal("SHCHERBAKOV ZHORZH", _functions.Translit("ЩЕРБАКОВ ЖОРЖ"));
        }

        [Theory]
        [InlineData("1027700132195", true)]
        [InlineData("1027700132194", false)]
        [InlineData("318774600123452", true)]
        [InlineData("318774600123453", false)]
        [InlineData("10277001321", false)]
        public void AnOgrnHoldsItsCheckDigit(string ogrn, bool valid)
        {
            // For 13 digits, the check digit is the last digit of the first 12 digits mod 11.
            // 102770013219 mod 11 is 5, so the number ending in 5 passes and the one ending in 4
            // fails. The 15-digit form uses mod 13, and other lengths fail.
            Assert.Equal(valid, _functions.IsValidOGRN(ogrn));
        }

        [Theory]
        [InlineData("112-233-445 95", true)]
        [InlineData("11223344595", true)]
        [InlineData("112-233-445 94", false)]
        [InlineData("001-001-997 00", true)]
        [InlineData("112-233-445", false)]
        public void ASnilsHoldsItsCheckNumber(string snils, bool valid)
        {
            // Dashes and spaces are ignored. The check number is the sum of the nine digits
            // weighted 9 down to 1; for 112233445 that is 9+8+14+12+15+12+12+8+5 = 95. 001-001-997
            // sums to 63 yet passes with 00, because numbers this low are not checked. Without its
            // check number, the input fails.
            Assert.Equal(valid, _functions.IsValidSNILS(snils));
        }

        [Fact]
        public void AnOpenWorkbookIsKnownByName()
        {
            // Книга1 is the workbook the tests work in; no workbook named Книга2 is open.
            Assert.Equal(new object[] { true, false }, new[] { _functions.IsBookOpen("Книга1"), _functions.IsBookOpen("Книга2") });
        }
    }
}
