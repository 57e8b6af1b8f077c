/*
 * Checks the add-in's Russian word functions through the automation object that the running add-in
 * hands out: numerals declined by gender and case, quantities with nouns, dates and times, full
 * names and phrases. The constructor starts the host before it takes that object and casts it.
 * Most tests build six results at once through Cases, one per grammatical case, and compare them
 * with a list written in the test data.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace ProXL.Tests
{
    /// <summary>
    /// Numbers, dates and names in Russian words through the worksheet functions.
    /// </summary>
    public class WordsTests
    {
        /// <summary>
        /// Every test gets this afresh, because xUnit builds a new instance, and so runs the
        /// constructor, for each test.
        /// </summary>
        private readonly AddInUtilities _functions;

        public WordsTests()
        {
            Host.Start();
            _functions = (AddInUtilities)Globals.ThisAddIn.GetAutomationObject();
        }

        /// <summary>
        /// Calls the function with case numbers 1 to 6 and casts each result to string. A function
        /// that answers with an ErrorWrapper would make the cast throw, so these lists only suit
        /// valid inputs.
        /// </summary>
        private static string[] Cases(Func<int, object> function) => Enumerable.Range(1, 6).Select(c => (string)function(c)).ToArray();

        [Theory]
        [InlineData(1, 0, "один одного одному один одним одном")]
        [InlineData(1, 1, "одна одной одной одну одной одной")]
        [InlineData(1, 2, "одно одного одному одно одним одном")]
        [InlineData(2, 1, "две двух двум две двумя двух")]
        [InlineData(4, 0, "четыре четырёх четырём четыре четырьмя четырёх")]
        [InlineData(12, 2, "двенадцать двенадцати двенадцати двенадцать двенадцатью двенадцати")]
        [InlineData(21, 1, "двадцать одна|двадцати одной|двадцати одной|двадцать одну|двадцатью одной|двадцати одной")]
        public void NumeralsAreDeclinedInTheirGender(int number, int gender, string forms)
        {
            // Forms are split on '|' when one is present, because a multiword form such as
            // 'двадцать одна' holds spaces itself. Otherwise the single-word forms are split on
            // spaces, so 'две двух двум две двумя двух' gives six entries for cases 1 to 6. Amount
            // and braces are off and lowercase is asked, so only the declined words remain.
            Assert.Equal(forms.Split(forms.Contains("|") ? '|' : ' '), Cases(c => _functions.ThingInWordsCustom(number.ToString(), gender: gender, caseNumber: c, amountShow: false, braceShow: false, uppercase: false)));
        }

        [Fact]
        public void QuantitiesTakeTheNounOfTheirTypeOrTheCallers()
        {
            // Case 2 puts the words in the genitive ('двадцати двух') while the digits stay as
            // typed, and the type supplies the noun. Without uppercase:false the words start with
            // a capital, as the next lines show.
            Assert.Equal("22 (двадцати двух) копеек", _functions.ThingInWords("22", "kopeck", 2, uppercase: false));
            Assert.Equal("5 (Пять) единиц", _functions.ThingInWords("5", "measure"));
            // The digits get a space between thousands, so 1001 becomes '1 001', and the integer
            // type writes 'рубль'.
            Assert.Equal("1 001 (Одна тысяча один) рубль", _functions.ThingInWords("1001", "integer"));
            Assert.Equal("Три", _functions.ThingInWords("3", "free", amountShow: false, braceShow: false));
            // The caller's three noun forms are picked by the number: 3 takes the second
            // ('яблока'), while 11 on the next line takes the third ('яблок') even though it ends
            // in 1.
            Assert.Equal("3 (Три) яблока", _functions.ThingInWordsCustom("3", "яблоко", "яблока", "яблок", 2));
            Assert.Equal("11 (Одиннадцать) яблок", _functions.ThingInWordsCustom("11", "яблоко", "яблока", "яблок", 2));
            // Bad input comes back as an ErrorWrapper value, not as an exception: an unknown type
            // name, a fraction under 'free', and 7 as the third argument of MoneyInWords.
            Assert.IsType<ErrorWrapper>(_functions.ThingInWords("3", "штуки"));
            Assert.IsType<ErrorWrapper>(_functions.ThingInWords("2,5", "free"));
            Assert.IsType<ErrorWrapper>(_functions.MoneyInWords("12", "RUB", 7));
        }

        [Fact]
        public void DatesAndTimesAreWrittenInWords()
        {
            // With no case given the date is in case 1, with the day as the ordinal 'первое';
            // braces and uppercase are off, leaving only the lowercase words.
            Assert.Equal("первое января две тысячи двадцать пятого года", _functions.DateInWord(new DateTime(2025, 1, 1), braceShow: false, uppercase: false));
            // Case 2 with the other defaults puts the date in digits first and the capitalised
            // words in braces.
            Assert.Equal("01.01.2025 (Первого января две тысячи двадцать пятого года)", _functions.DateInWord(new DateTime(2025, 1, 1), 2));
            // Year 2000 becomes the single word 'двухтысячного', and case 5 turns the day into
            // 'третьим'.
            Assert.Equal("третьим марта двухтысячного года", _functions.DateInWord(new DateTime(2000, 3, 3), 5, false, false));
            Assert.Equal("тридцать первом декабря тысяча девятьсот девяносто девятого года", _functions.DateInWord(new DateTime(1999, 12, 31), 6, false, false));
            // For 2100 only the last part of the year is ordinal: 'две тысячи сотого'.
            Assert.Equal("двадцатому ноября две тысячи сотого года", _functions.DateInWord(new DateTime(2100, 11, 20), 3, false, false));
            // Each bracketed placeholder becomes the hours, minutes or seconds in words with their
            // noun. Text outside brackets, such as 'в' on the next line, is copied, and 21 minutes
            // take the feminine 'одна' and the singular 'минута'.
            Assert.Equal("двенадцать часов тридцать минут пять секунд", _functions.TimeInWord(new DateTime(1, 1, 1, 12, 30, 5), "[ч] [м] [с]"));
            Assert.Equal("в один час двадцать одна минута", _functions.TimeInWord(new DateTime(1, 1, 1, 1, 21, 0), "в [ч] [м]"));
        }

        [Theory]
        [InlineData("Иванов Иван Иванович", "Иванова Ивана Ивановича|Иванову Ивану Ивановичу|Иванова Ивана Ивановича|Ивановым Иваном Ивановичем|Иванове Иване Ивановиче", "Мужской")]
        [InlineData("Петрова Анна Сергеевна", "Петровой Анны Сергеевны|Петровой Анне Сергеевне|Петрову Анну Сергеевну|Петровой Анной Сергеевной|Петровой Анне Сергеевне", "Женский")]
        [InlineData("Гоголь Николай Васильевич", "Гоголя Николая Васильевича|Гоголю Николаю Васильевичу|Гоголя Николая Васильевича|Гоголем Николаем Васильевичем|Гоголе Николае Васильевиче", "Мужской")]
        [InlineData("Шевченко Ольга", "Шевченко Ольги|Шевченко Ольге|Шевченко Ольгу|Шевченко Ольгой|Шевченко Ольге", "Женский")]
        [InlineData("Сидоров Пётр Иванович", "Сидорова Петра Ивановича|Сидорову Петру Ивановичу|Сидорова Петра Ивановича|Сидоровым Петром Ивановичем|Сидорове Петре Ивановиче", "Мужской")]
        [InlineData("Достоевская Мария Никитична", "Достоевской Марии Никитичны|Достоевской Марии Никитичне|Достоевскую Марию Никитичну|Достоевской Марией Никитичной|Достоевской Марии Никитичне", "Женский")]
        public void AFullNameIsDeclinedAsAMansOrAWomans(string fio, string forms, string gender)
        {
            // Case 1 must return the name unchanged, so it leads the expected list, and the five
            // written forms follow for cases 2 to 6. Surnames such as 'Шевченко' keep one form
            // throughout. The same name must also report its gender as 'Мужской' or 'Женский'.
            Assert.Equal(new[] { fio }.Concat(forms.Split('|')), Cases(c => _functions.DeclensionFIO(fio, c)));
            Assert.Equal(gender, _functions.GetGender(fio));
        }

        [Fact]
        public void EachWordOfAPhraseIsDeclinedByItsEnding()
        {
            // For this phrase case 4 equals case 1, while in 'Московская область' below the
            // adjective changes to 'Московскую'.
            Assert.Equal(new[] { "Генеральный директор", "Генерального директора", "Генеральному директору", "Генеральный директор", "Генеральным директором", "Генеральном директоре" },
                Cases(c => _functions.DeclensionPhrase("Генеральный директор", c)));
            // Words such as 'для', 'и' and '2' are copied as they are, while the nouns and
            // adjectives go into case 2.
            Assert.Equal("для Финансовой службы и отдела 2", _functions.DeclensionPhrase("для Финансовая служба и отдел 2", 2));
            Assert.Equal(new[] { "Московская область", "Московской области", "Московской области", "Московскую область", "Московской областью", "Московской области" },
                Cases(c => _functions.DeclensionPhrase("Московская область", c)));
        }

        [Fact]
        public void TheNamesPartsArePlacedByThePattern()
        {
            const string fio = "Иванов Иван Петрович";
            // The getters return object, so the expected array is object[] and Assert.Equal
            // compares element by element.
            Assert.Equal(new object[] { "Иванов", "Иван", "Петрович" }, new[] { _functions.GetSurname(fio), _functions.GetName(fio), _functions.GetPatronymic(fio) });
            Assert.Equal(new object[] { "Иванов И.П.", "И.П. Иванов", "Иван Петрович", "Иван" }, new[] { _functions.FormatFIO(fio, "F I.O."), _functions.FormatFIO(fio, "I.O. F"), _functions.FormatFIO(fio, "I O"), _functions.FormatFIO("Иванов Иван", "I O.") });
        }
    }
}
