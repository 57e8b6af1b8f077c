/*
 * Calls the add-in's worksheet functions through its automation object and checks their exact
 * results. The functions cover organisation details by INN, currency rates, translations, the
 * clock, text cut from a web page, and pictures, QR codes and barcodes placed into cells. The
 * class fixture supplies the services the lookups reach, and the page test starts its own Server.
 * For unknown or bad input the expected answer is a message, not an exception. The picture test
 * also saves the workbook to check that a re-put picture survives a save.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace ProXL.Tests
{
    /// <summary>
    /// The worksheet functions that ask the stand-in servers, or put a picture into a range.
    /// </summary>
    public class ServiceFunctionsTests : IClassFixture<StandInServices>
    {
        private readonly ApplicationClass _excel;
        private readonly AddInUtilities _functions;

        public ServiceFunctionsTests()
        {
            _excel = Host.Start();
            // The object GetAutomationObject returns is the one the worksheet functions run on, so
            // the tests get the same results a cell would.
            _functions = (AddInUtilities)Globals.ThisAddIn.GetAutomationObject();
        }

        [Fact]
        public void OrganisationFieldsComeByInnOrAMessageSaysWhyNot()
        {
            // A ten-digit INN gives an organisation and a twelve-digit one an individual
            // entrepreneur. ManagerByINN with 1 puts the post before the name. OGRNByINN with 1
            // joins the OGRN, the registration date and the name with "; ".
            Assert.Equal(new object[] { "ООО \"РОМАШКА\"", "773601001", "62.01", "г Москва, ул Цветочная, д 5", "Сидоров Пётр Иванович", "Генеральный директор: Сидоров Пётр Иванович", "1157746123456; 10.02.2015; ООО \"РОМАШКА\"" },
                new[] { _functions.ShortNameByINN("7736123452"), _functions.KPPByINN("7736123452"), _functions.OKVEDByINN("7736123452"), _functions.AddressByINN("7736123452"),
                    _functions.ManagerByINN("7736123452", 0), _functions.ManagerByINN("7736123452", 1), _functions.OGRNByINN("7736123452", 1) });
            Assert.Equal(new object[] { "Индивидуальный предприниматель Иванов Иван Петрович", "Иванов Иван Петрович", "318774600123452" },
                new[] { _functions.FullNameByINN("771234567859"), _functions.ManagerByINN("771234567859", 0), _functions.OGRNByINN("771234567859", 0) });
            // An INN the service does not know gives the not-found text. One whose last digit
            // differs from a known valid INN is rejected as invalid before any lookup result is
            // given.
            Assert.Equal("Организация с ИНН 5401987658 не найдена", _functions.OrganizationByINN("5401987658"));
            Assert.Equal("Неверный ИНН «7736123453»", _functions.FullNameByINN("7736123453"));
        }

        [Fact]
        public void RatesComeForADateOrAPeriod()
        {
            // The period result lists each day as "date: rate", with a comma decimal and "; "
            // between days. A day with no rates gives a message rather than a number.
            Assert.Equal(new object[] { 97.083, 0.609218, "15.01.2024: 88,6910; 16.01.2024: 87,8192", "Нет курсов валют на 14.01.2024" },
                new[] { _functions.GetCurrency(new DateTime(2024, 1, 15), "EUR"), _functions.GetCurrency(new DateTime(2024, 1, 15), "JPY", true),
                    _functions.GetCurrencyPeriod(new DateTime(2024, 1, 14), new DateTime(2024, 1, 16)), _functions.GetCurrency(new DateTime(2024, 1, 14)) });
        }

        [Fact]
        public void TextsAreTranslatedWithTheUsersKey()
        {
            // The key is taken from the settings at each call, so changing it between calls
            // switches the answer, here to the top-up message.
            Globals.ThisAddIn.Settings.Data.TranslateApiKey = "demo-key";
            Assert.Equal(new object[] { "Red house", "Красный дом", "Cat and dog", "house" },
                new[] { _functions.TranslateRuEn("Красный дом"), _functions.TranslateEnRu("Red house"), _functions.TranslateEn("Кошка и собака"), _functions.Translate("дом", "en", "ru") });
            Globals.ThisAddIn.Settings.Data.TranslateApiKey = "spent-key";
            Assert.Equal("Пополните баланс для перевода текста", _functions.TranslateRu("house"));
        }

        [Fact]
        public void TheExactTimeIsThisMachinesClockInTheDocumentedFormats()
        {
            // The bounds are widened by a second on each side because the returned text is cut to
            // whole seconds.
            var before = DateTime.Now.AddSeconds(-1);
            var today = DateTime.ParseExact((string)_functions.DateTodayStat(), "yyyy-MM-dd HH:mm:ss", null);
            Assert.InRange(today, before, DateTime.Now.AddSeconds(1));
            Assert.Matches(new Regex(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d$"), (string)_functions.PrintDate());
        }

        [Fact]
        public void ThePagesTextBetweenTheTagsIsTaken()
        {
            using (var server = new Server(body: "<html><title>Прайс</title><p>цена</p></html>"))
            {
                // Both tags give the text between them, only the start tag gives everything after
                // it, and no tags give the whole page. A tag that is not on the page gives "".
                Assert.Equal(new object[] { "Прайс", "цена</p></html>", "<html><title>Прайс</title><p>цена</p></html>", "" },
                    new[] { _functions.TextFromURL(server.Url, "<title>", "</title>"), _functions.TextFromURL(server.Url, "<p>"), _functions.TextFromURL(server.Url), _functions.TextFromURL(server.Url, "<h1>", "</h1>") });
            }
        }

        [Fact]
        public void PicturesAndCodesArePutIntoTheirCell()
        {
            var sheet = (WorksheetClass)_excel.ActiveSheet;
            string file = Path.Combine(Path.GetTempPath(), "proxl-picture.png");
            // A blank 40×20 PNG in the temp folder is the picture file used below.
            using (var bitmap = new Bitmap(40, 20)) bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);

            Assert.Equal("", _functions.Image(sheet.Range["B2"], file));
            Assert.Equal("", _functions.QR(sheet.Range["D4"], "ProXL & co #1", 200));
            // The QR request URL carries the text percent-encoded: the space as %20, & as %26 and
            // # as %23.
            Assert.EndsWith("&chl=ProXL%20%26%20co%20%231", sheet.Shapes.Cast<PictureShape>().Last().Source);
            // ISBN13 goes into D4, where the QR code already is. Only two pictures remain
            // afterwards, so a new picture takes the place of the cell's old one.
            Assert.Equal("", _functions.ISBN13(sheet.Range["D4"], "9785000000000"));

            var pictures = sheet.Shapes.Cast<PictureShape>().ToList();
            Assert.Equal(new[] { "$B$2", "$D$4" }, pictures.Select(p => p.TopLeftCell.get_Address()));
            Assert.Equal(file, pictures[0].Source);
            Assert.StartsWith("https://barcode.tec-it.com/barcode.ashx?data=9785000000000&code=ISBN13", pictures[1].Source);
            // The picture is scaled so that it fits within the width of its cell.
            Assert.True(pictures[0].Width <= (double)sheet.Range["B2"].Width);

            // Put again after a save, as an edit works it out again: the file saved then opens.
            string saved = Path.Combine(Path.GetTempPath(), "proxl-pictures-" + Guid.NewGuid().ToString("N") + ".xlsx");
            _excel.ActiveWorkbook.SaveAs(saved);
            _functions.Image(sheet.Range["B2"], file);
            _excel.ActiveWorkbook.Save();
            using (var book = new XLWorkbook(saved))
            {
                // The saved file is read with ClosedXML, apart from Excel, so the picture at B2 is
                // proven to be written by Save.
                Assert.Contains(book.Worksheet(1).Pictures, p => p.TopLeftCell.Address.ToString() == "B2");
            }
        }
    }
}
