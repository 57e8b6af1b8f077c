/*
 * Checks the amount-in-words and currency-rate functions of MS.Functions directly, then drives
 * FrmMoneyInWord and FrmCurrency against the active sheet of a started Excel host. The function
 * tests pin the grammar: case, gender and number agreement, brackets, fractions and currency
 * codes. The form tests pin how a range or the active cell receives the results and how unusable
 * input is reported. Each test instance starts its own host in the constructor, and Sheet always
 * reads whichever sheet is active at that moment.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using MS.Functions;
using ProXL.Modules.GetCurrency;
using ProXL.Modules.MoneyInWord;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// Amounts in words and currency rates: the forms, and the rules of MS.Functions they share
    /// with the worksheet functions.
    /// </summary>
    public class MoneyAndCurrencyTests : IClassFixture<StandInServices>
    {
        private readonly ApplicationClass _excel;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test runs against a freshly started
        /// host.
        /// </summary>
        public MoneyAndCurrencyTests()
        {
            _excel = Host.Start();
        }

        private Worksheet Sheet => (Worksheet)_excel.ActiveSheet;

        [Theory]
        [InlineData(1, "один рубль|одного рубля|одному рублю|один рубль|одним рублём|одном рубле")]
        [InlineData(3, "три рубля|трёх рублей|трём рублям|три рубля|тремя рублями|трёх рублях")]
        [InlineData(5, "пять рублей|пяти рублей|пяти рублям|пять рублей|пятью рублями|пяти рублях")]
        [InlineData(11, "одиннадцать рублей|одиннадцати рублей|одиннадцати рублям|одиннадцать рублей|одиннадцатью рублями|одиннадцати рублях")]
        [InlineData(21, "двадцать один рубль|двадцати одного рубля|двадцати одному рублю|двадцать один рубль|двадцатью одним рублём|двадцати одном рубле")]
        [InlineData(100, "сто рублей|ста рублей|ста рублям|сто рублей|ста рублями|ста рублях")]
        [InlineData(1000, "одна тысяча рублей|одной тысячи рублей|одной тысяче рублей|одну тысячу рублей|одной тысячей рублей|одной тысяче рублей")]
        [InlineData(2000, "две тысячи рублей|двух тысяч рублей|двум тысячам рублей|две тысячи рублей|двумя тысячами рублей|двух тысячах рублей")]
        [InlineData(1000000, "один миллион рублей|одного миллиона рублей|одному миллиону рублей|один миллион рублей|одним миллионом рублей|одном миллионе рублей")]
        public void NumbersAndTheirNounAreDeclinedInEachCase(int number, string cases)
        {
            // Case numbers 1 to 6 give nominative, genitive, dative, accusative, instrumental and
            // prepositional in that order. The noun follows the last number word: 21 ends in один,
            // so рубль stays singular. After тысяча or миллион the noun stays рублей in every
            // case, and 1000 in the accusative becomes одну тысячу.
            Assert.Equal(cases.Split('|'), Enumerable.Range(1, 6).Select(c => NumberFunctions.MoneyInWords(number.ToString(), "RUB", c, false, braceShow: false, uppercase: false)));
        }

        [Fact]
        public void TheAmountTheBracketsAndTheFractionFollowTheOptions()
        {
            // With the defaults the digits come first, grouped by a space with a comma before the
            // fraction, then the capitalised words in brackets, the noun agreeing with четыре, and
            // the kopecks in digits.
            Assert.Equal("1 234,56 (Одна тысяча двести тридцать четыре) рубля 56 копеек", NumberFunctions.MoneyInWords("1234,56", "RUB"));
            // 643 is the ISO 4217 numeric code of the rouble; case 2 declines both the number and
            // the noun into the genitive.
            Assert.Equal("1 234,56 (одной тысячи двухсот тридцати четырёх) рублей 56 копеек", NumberFunctions.MoneyInWords("1234,56", "643", 2, uppercase: false));
            // A dot is accepted as the decimal mark; with these two flags the digits are left out
            // and the cents are written in words too.
            Assert.Equal("Двадцать один доллар двадцать один цент", NumberFunctions.MoneyInWords("21.21", "USD", 1, false, true, braceShow: false));
            // The space inside "1 234" is read as grouping; showEmptyFraction adds ,00 and 00
            // центов to a whole amount.
            Assert.Equal("1 234,00 (Одна тысяча двести тридцать четыре) евро 00 центов", NumberFunctions.MoneyInWords("1 234", "EUR", showEmptyFraction: true));
            Assert.Equal("2 (Два) рубля", NumberFunctions.MoneyInWords("2", "RUR"));
            // Text that is not a number fails with FormatException instead of giving words.
            Assert.Throws<FormatException>(() => NumberFunctions.MoneyInWords("двадцать", "RUB"));
        }

        [Fact]
        public void AmountsOfARangeGetTheirWordsOnTheRightAndTheRestIsReported()
        {
            // A1 holds a number, A2 text, A3 nothing and A4 a whole number, so numbers, text and
            // an empty cell all meet the form.
            Sheet.Range["A1:A4"].Value = new object[,] { { 1234.56 }, { "много" }, { null }, { 5 } };
            Sheet.Range["A1:A4"].Select();
            var form = Show(new FrmMoneyInWord());
            // Index 1 of the currency list is dollars and index 4 of the case list is the
            // instrumental, one less than the case number the function takes, as the expected
            // words show.
            Set(form, "cboCurrency", 1);
            Set(form, "cboCase", 4);
            Set(form, "chkAmountShow", false);
            Set(form, "chkFractionInWords", true);

            // Skipped cells are reported together in one message, listed by address, and the other
            // cells are still written.
            Assert.Equal("Эти ячейки пусты или не содержат числа, они пропущены: A2, A3", Assert.Single(Click(form, "btnOk")));
            Assert.Equal("(Одной тысячей двумястами тридцатью четырьмя) долларами пятьюдесятью шестью центами", (string)Sheet.Range["B1"].Value);
            // A skipped cell leaves its right-hand neighbour untouched.
            Assert.Equal(new object[] { null, null, "(Пятью) долларами" }, Sheet.Values("B2:B4"));
        }

        [Fact]
        public void RatesAreForTheNominalOrForOneAndADateWithoutRatesIsToldOf()
        {
            // Without the third argument the rate is for the currency's nominal; with true it is
            // per unit, so 60.9218 / 100 = 0.609218, which makes the nominal 100 here. 392 is the
            // ISO numeric code of the yen.
            Assert.Equal(60.9218m, CurrencyFunctions.GetCurrency(new DateTime(2024, 1, 15), "JPY"));
            Assert.Equal(0.609218m, CurrencyFunctions.GetCurrency(new DateTime(2024, 1, 15), "392", true));
            // The period's first day has no rates, so it is left out and only the two following
            // days appear, each paired with its rate.
            Assert.Equal(new[] { (new DateTime(2024, 1, 15), 88.6910m), (new DateTime(2024, 1, 16), 87.8192m) }, CurrencyFunctions.GetCurrencyPeriod(new DateTime(2024, 1, 14), new DateTime(2024, 1, 16)));
            // A day without rates raises ArgumentException whose message gives the day as
            // dd.MM.yyyy.
            Assert.Equal("Нет курсов валют на 14.01.2024", Assert.Throws<ArgumentException>(() => CurrencyFunctions.GetCurrency(new DateTime(2024, 1, 14), "USD")).Message);
        }

        [Fact]
        public void TheRateOfTheCurrencyChosenGoesIntoTheActiveCell()
        {
            Sheet.Range["C3"].Select();
            var form = Show(new FrmCurrency());
            // Each list item joins the letter code and the currency's name with a dash.
            Assert.Equal("USD — Доллар США", ((System.Windows.Forms.ComboBox)form.Controls.Find("cboCurrency", true)[0]).Items[0]);
            Set(form, "cboCurrency", 1);
            ((System.Windows.Forms.DateTimePicker)form.Controls.Find("dtpDate", true)[0]).Value = new DateTime(2024, 1, 14);
            // The same form is used again below, so a refused date leaves it open for another try.
            Assert.Equal("Нет курсов валют на 14.01.2024", Assert.Single(Click(form, "btnOk")));

            ((System.Windows.Forms.DateTimePicker)form.Controls.Find("dtpDate", true)[0]).Value = new DateTime(2024, 1, 17);
            Click(form, "btnOk");
            // The rate lands in C3, the cell that was active when the form opened.
            Assert.Equal(96.1512, (double)Sheet.Range["C3"].Value);
        }
    }
}
