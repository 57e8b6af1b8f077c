namespace ProXL
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text.RegularExpressions;
    using MS.Functions;
    using ProXL.Interfaces;
    using ProXL.Modules.Functions;
    using Range = Microsoft.Office.Interop.Excel.Range;

    /// <summary>
    /// The worksheet functions the add-in offers Excel as its automation object: each computes its
    /// value with RangeFunctions, WorkbookFunctions or MS.Functions. A bad argument, or a failure,
    /// gives Excel's #ЗНАЧ! in the cell, never an error in Excel.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AddInUtilities : IAddInUtilities
    {
        /// <summary>
        /// Excel's #ЗНАЧ! (xlErrValue) as COM passes it.
        /// </summary>
        private const int ValueError = unchecked((int)0x800A07DF);

        /// <summary>
        /// Look-alike letters: Latin, then the Cyrillic twin at the same place.
        /// </summary>
        private const string LatinTwins = "AaBCcEeHKkMOoPpTXxYy", CyrillicTwins = "АаВСсЕеНКкМОоРрТХхУу";

        private static Microsoft.Office.Interop.Excel.Application Application => Globals.ThisAddIn.Application;

        private static object Call(Func<object> function)
        {
            try
            {
                return function();
            }
            catch (Exception)
            {
                return new ErrorWrapper(ValueError);
            }
        }

        private static string Join(string text, string pattern, string divider) =>
            string.Join(divider, Regex.Matches(text ?? "", pattern).Cast<Match>().Select(m => m.Value));

        /// <summary>
        /// In each word written in both alphabets, the letters of one alphabet that look like
        /// letters of the other are given as the other's.
        /// </summary>
        private static string ReplaceTwins(string text, string from, string to) =>
            Regex.Replace(text ?? "", @"\p{L}+", m => Regex.IsMatch(m.Value, @"\p{IsCyrillic}") && Regex.IsMatch(m.Value, "[A-Za-z]")
                ? string.Concat(m.Value.Select(c => from.IndexOf(c) is int i && i >= 0 ? to[i] : c))
                : m.Value);

        #region TIN

        /// <summary>
        /// The organisation or entrepreneur with the INN from the organisation service, and the
        /// field the function wants of it; for an INN that is wrong or that the service doesn't
        /// know, the message that says so.
        /// </summary>
        private static object ByINN(string inn, Func<MS.DataFlexWrapper.Clients.Client, object> field) => Call(() =>
        {
            if (!TextFunctions.IsValidINN(inn))
            {
                return $"Неверный ИНН «{inn}»";
            }
            var client = System.Threading.Tasks.Task.Run(() => Globals.ThisAddIn.Program.FlexAPI.DaData.GetClientByInnAsync(inn)).Result;
            return client == null ? $"Организация с ИНН {inn} не найдена" : field(client) ?? "";
        });

        public object AddressByINN(string INN) => ByINN(INN, c => c.Address?.Value);

        public object FullNameByINN(string INN) => ByINN(INN, c => c.Name?.FullName);

        public object KPPByINN(string INN) => ByINN(INN, c => c.Kpp);

        /// <summary>
        /// typeOfOutput 0: the head's name (an entrepreneur's own); 1: his post and name.
        /// </summary>
        public object ManagerByINN(string INN, int typeOfOutput) => ByINN(INN, c =>
        {
            string name = c.Manager?.Name ?? string.Join(" ", new[] { c.IpName?.Surname, c.IpName?.Name, c.IpName?.Patronymic }.Where(p => p != null));
            return typeOfOutput == 0 ? name : typeOfOutput == 1 ? (c.Manager?.Post ?? "Индивидуальный предприниматель") + ": " + name : throw new ArgumentOutOfRangeException(nameof(typeOfOutput));
        });

        /// <summary>
        /// typeOfOutput 0: the ОГРН; 1: the ОГРН, its date and the short name, through ";".
        /// </summary>
        public object OGRNByINN(string INN, int typeOfOutput) => ByINN(INN, c =>
            typeOfOutput == 0 ? c.Ogrn : typeOfOutput == 1 ? $"{c.Ogrn}; {c.OgrN_Date:dd.MM.yyyy}; {c.Name?.ShortName}" : throw new ArgumentOutOfRangeException(nameof(typeOfOutput)));

        public object OKVEDByINN(string INN) => ByINN(INN, c => c.Okved);

        public object OrganizationByINN(string INN) => ByINN(INN, c => c.Name?.FullName);

        public object ShortNameByINN(string INN) => ByINN(INN, c => c.Name?.ShortName);

        #endregion

        #region VALUE

        public object SaveDate() => Call(() => DateText(WorkbookFunctions.SaveDate(Application.ActiveWorkbook)));

        public object DateTodayStat() => Call(() => HttpFunctions.ExactTime().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));

        public object CreationDate() => Call(() => DateText(WorkbookFunctions.CreationDate(Application.ActiveWorkbook)));

        /// <summary>
        /// A date the workbook's properties don't hold comes as DateTime.MinValue.
        /// </summary>
        private static string DateText(DateTime date) =>
            date == DateTime.MinValue ? throw new ArgumentException() : date.ToString("yyyy-MM-dd HH-mm-ss", CultureInfo.InvariantCulture);

        public object PrintDate() => Call(() => HttpFunctions.ExactTime().ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture));

        public object MoneyInWords(string amount, string currency = "RUR", int caseNumber = 1, bool amountShow = true, bool fractionInWords = false, bool showEmptyFraction = false, bool braceShow = true, bool uppercase = true) =>
            Call(() => NumberFunctions.MoneyInWords(amount, currency, caseNumber, amountShow, fractionInWords, showEmptyFraction, braceShow, uppercase));

        public object ThingInWords(string number, string type, int caseNumber = 1, bool amountShow = true, bool braceShow = true, bool uppercase = true) =>
            Call(() => NumberFunctions.ThingInWords(number, type, caseNumber, amountShow, braceShow, uppercase));

        public object ThingInWordsCustom(string number, string one = "", string two = "", string five = "", int gender = 1, int caseNumber = 1, bool amountShow = true, bool braceShow = true, bool uppercase = true) =>
            Call(() => NumberFunctions.ThingInWordsCustom(number, one, two, five, gender, caseNumber, amountShow, braceShow, uppercase));

        public object DeclensionFIO(string fio, int caseNumber) => Call(() => NameFunctions.DeclensionFIO(fio, caseNumber));

        public object DeclensionPhrase(string words, int caseNumber) => Call(() => NameFunctions.DeclensionPhrase(words, caseNumber));

        public object GetGender(string fio) => Call(() => NameFunctions.GetGender(fio));

        public object GetSurname(string fio) => Call(() => NameFunctions.GetSurname(fio));

        public object GetName(string fio) => Call(() => NameFunctions.GetName(fio));

        public object GetPatronymic(string fio) => Call(() => NameFunctions.GetPatronymic(fio));

        public object FormatFIO(string fio, string pattern) => Call(() => NameFunctions.FormatFIO(fio, pattern));

        /// <summary>
        /// The time in words by the mask: [ч] the hours, [м] the minutes, [с] the seconds, each
        /// with its noun; the rest of the mask stays; an empty mask is "[ч] [м]".
        /// </summary>
        public object TimeInWord(DateTime time, string mask) => Call(() => NumberFunctions.TimeInWord(time, mask));

        public object DateInWord(DateTime date, int caseNumber = 1, bool braceShow = true, bool uppercase = true) => Call(() => NumberFunctions.DateInWord(date, caseNumber, braceShow, uppercase));

        /// <summary>
        /// Days after 01.01.1900 as Excel counts them.
        /// </summary>
        public object ExctractDate(string text) => Call(() => DateTime.FromOADate(double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture)));

        public object InversionText(string txt) => Call(() => new string(txt.Reverse().ToArray()));

        /// <summary>
        /// Latin letters of both cases and digits, and with includsymbol the signs of
        /// PasswordSymbols too.
        /// </summary>
        public object GeneratePassword(int length = 8, bool includsymbol = false) => Call(() =>
        {
            string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789" + (includsymbol ? PasswordSymbols : "");
            var bytes = new byte[length > 0 ? length : throw new ArgumentOutOfRangeException(nameof(length))];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            return new string(bytes.Select(b => alphabet[b % alphabet.Length]).ToArray());
        });

        internal const string PasswordSymbols = "!@#$%^&*()-_=+";

        private static readonly Random Random = new Random();

        public object RandomBetween(int lower, int upper) => Call(() => Random.Next(lower, upper + 1));

        public object UserName() => Call(() => WorkbookFunctions.UserName());

        #endregion

        #region DOCUMENT

        public object WorksheetName() => Call(() => RangeFunctions.WorksheetName(Application.ActiveCell));

        public object WorkbookName() => Call(() => RangeFunctions.WorkbookName(Application.ActiveCell));

        public object WorkbookFullName() => Call(() => RangeFunctions.WorkbookFullName(Application.ActiveCell));

        public object SheetExists(string name) => Call(() => WorkbookFunctions.SheetExists(Application.ActiveWorkbook, name));

        public object DirectoryExists(string path) => Call(() => Directory.Exists(path));

        public object DirectoryCreationTime(string path) => Call(() => Directory.Exists(path) ? Directory.GetCreationTime(path) : throw new DirectoryNotFoundException());

        public object DirectoryFullName(string path) => Call(() => new DirectoryInfo(path).FullName);

        public object DirectoryName(string path) => Call(() => new DirectoryInfo(path).Name);

        public object SubFolders(string path) => Call(() => string.Join(";", Directory.GetDirectories(path).Select(Path.GetFileName).OrderBy(n => n)));

        public object FileExists(string fileName) => Call(() => File.Exists(fileName));

        public object FileCreationTime(string fileName) => Call(() => File.Exists(fileName) ? File.GetCreationTime(fileName) : throw new FileNotFoundException());

        public object FileExtension(string fileName) => Call(() => Path.GetExtension(fileName));

        public object FileFullName(string fileName) => Call(() => Path.GetFullPath(fileName));

        public object FileName(string fileName) => Call(() => fileName.FileName());

        public object FileDirectoryName(string fileName) => Call(() => Path.GetDirectoryName(fileName));

        public object Files(string path) => Call(() => string.Join(";", Directory.GetFiles(path).Select(Path.GetFileName).OrderBy(n => n)));

        #endregion

        #region RANGE

        public object FirstInColumn(Range range) => Call(() => RangeFunctions.FirstInColumn(range));

        public object FirstInRow(Range range) => Call(() => RangeFunctions.FirstInRow(range));

        public object LastInColumn(Range range) => Call(() => RangeFunctions.LastInColumn(range));

        public object LastInRow(Range range) => Call(() => RangeFunctions.LastInRow(range));

        public object Image(Range range, string source) => Call(() => RangeFunctions.IMAGE(range, source));

        public object ColoumnOutlineLevel(Range range) => Call(() => RangeFunctions.GetColoumnOutlineLevel(range));

        public object RowOutlineLevel(Range range) => Call(() => RangeFunctions.GetRowOutlineLevel(range));

        public object TypeCell(Range cell) => Call(() => RangeFunctions.TypeCell(cell));

        public object RegexToCell(Range cell, string text) => Call(() => RangeFunctions.RegexToCell(cell, text));

        /// <summary>
        /// Cyrillic letters that look like Latin ones, typed in a Latin word, as Latin ones.
        /// </summary>
        public object RemoveWrongCyrillic(string text) => Call(() => ReplaceTwins(text, CyrillicTwins, LatinTwins));

        /// <summary>
        /// Latin letters that look like Cyrillic ones, typed in a Cyrillic word, as Cyrillic ones.
        /// </summary>
        public object RemoveWrongLatin(string text) => Call(() => ReplaceTwins(text, LatinTwins, CyrillicTwins));

        public object IsMatch(string text, string pattern) => Call(() => Regex.IsMatch(text, pattern));

        public object ColumnsCount(Range range = null) => Call(() => RangeFunctions.ColumnsCount(range));

        public object RowsCount(Range range = null) => Call(() => RangeFunctions.RowsCount(range));

        public object SymbolCount(string text, string symbol) => Call(() => symbol.Length == 1 ? text.Count(c => c == symbol[0]) : throw new ArgumentException());

        /// <summary>
        /// The text before its n-th separator; all of it when it has fewer.
        /// </summary>
        public object Substring(string text, string separator, long number) => Call(() =>
        {
            int end = -1;
            for (long i = 0; i < number && (end = text.IndexOf(separator, end + 1, StringComparison.Ordinal)) >= 0; i++)
            {
            }
            return number < 1 ? throw new ArgumentOutOfRangeException(nameof(number)) : end < 0 ? text : text.Substring(0, end);
        });

        public object GetComment(Range range) => Call(() => RangeFunctions.GetComment(range));

        /// <summary>
        /// The first Russian registration number in the text (А123ВС77), in capitals and
        /// Cyrillic letters, without spaces; empty when there is none.
        /// </summary>
        public object VehicalNumber(string text) => Call(() =>
        {
            const string letters = "[АВЕКМНОРСТУХABEKMHOPCTYX]";
            var match = Regex.Match(text, $@"(?<![\p{{L}}\d]){letters}\s?\d{{3}}\s?{letters}{{2}}\s?\d{{2,3}}(?![\p{{L}}\d])", RegexOptions.IgnoreCase);
            return string.Concat(match.Value.ToUpperInvariant().Where(c => c != ' ').Select(c => LatinTwins.IndexOf(c) is int i && i >= 0 ? CyrillicTwins[i] : c));
        });

        public object FontColorSum(Range range, Range cellTarget) => Call(() => RangeFunctions.FontColorSum(range, cellTarget));

        public object InteriorColorSum(Range range, Range cellTarget) => Call(() => RangeFunctions.InteriorColorSum(range, cellTarget));

        public object FontColorCount(Range range, Range cellTarget) => Call(() => RangeFunctions.FontColorCount(range, cellTarget));

        public object InteriorColorCount(Range range, Range cellTarget) => Call(() => RangeFunctions.InteriorColorCount(range, cellTarget));

        public object GetRandomCell(Range range) => Call(() => RangeFunctions.GetRandomCell(range));

        public object UniqCount(Range range, bool onlyVisible = false) => Call(() => RangeFunctions.UniqCount(range, onlyVisible));

        public object ConcatenateRange(Range range, string separator = "") => Call(() => RangeFunctions.ConcatenateRange(range, separator));

        public object HasFormula(Range range) => Call(() => RangeFunctions.HasFormula(range));

        public object GetFormula(Range range, bool R1C1 = false) => Call(() => RangeFunctions.GetFormula(range, R1C1));

        public object GetFormulaLocal(Range range, bool R1C1 = false) => Call(() => RangeFunctions.GetFormulaLocal(range, R1C1));

        #endregion

        #region STRING

        /// <summary>
        /// The text without its digits.
        /// </summary>
        public object ExtractText(string txt) => Call(() => Regex.Replace(Regex.Replace(txt, @"\d", ""), @"\s{2,}", " ").Trim());

        public object ExtractNumbers(string txt) => Call(() => Join(txt, @"\d+(?:[.,]\d+)?", " "));

        public object ExtractCirillic(string text) => Call(() => Join(text, @"[А-Яа-яЁё]+", " "));

        public object ExtractLatin(string text) => Call(() => Join(text, @"[A-Za-z]+", " "));

        public object EmailFromText(string row, string divider = "; ") => Call(() => Join(row, @"[\w.+-]+@[\w-]+(?:\.[\w-]+)+", divider));

        /// <summary>
        /// Russian phone numbers: +7 or 8, then ten digits, spaces, dashes and brackets allowed.
        /// </summary>
        public object PhoneFromText(string row, string divider = "; ") =>
            Call(() => Join(row, @"(?:\+7|(?<!\d)8)[\s-]?\(?\d{3}\)?[\s-]?\d{3}[\s-]?\d{2}[\s-]?\d{2}(?!\d)", divider));

        public object DomainFromUrl(string url) => Call(() => new Uri(url.Contains("://") ? url : "http://" + url).Host);

        /// <summary>
        /// The text after the first "find" from the position start; empty when it isn't there.
        /// </summary>
        public object TextStart(string text, string find, int start = 0) =>
            Call(() => text.IndexOf(find, start, StringComparison.Ordinal) is int i && i >= 0 ? text.Substring(i + find.Length) : "");

        /// <summary>
        /// The text before the first "find" from the position start; empty when it isn't there.
        /// </summary>
        public object TextEnd(string text, string find, int start = 0) =>
            Call(() => text.IndexOf(find, start, StringComparison.Ordinal) is int i && i >= 0 ? text.Substring(0, i) : "");

        /// <summary>
        /// The official rouble rate on the date (today when none); for a date without rates, the
        /// message that says so.
        /// </summary>
        public object GetCurrency(DateTime? date, string currency = "USD", bool forOne = false) =>
            Rates(() => (double)CurrencyFunctions.GetCurrency(date ?? DateTime.Today, currency, forOne));

        /// <summary>
        /// The rates for one unit on each date of the period that has rates: "15.01.2024: 88,691; ...".
        /// </summary>
        public object GetCurrencyPeriod(DateTime? dateFrom, DateTime? dateTo, string currency = "USD") =>
            Rates(() => string.Join("; ", CurrencyFunctions.GetCurrencyPeriod(dateFrom ?? DateTime.Today, dateTo ?? DateTime.Today, currency)
                .Select(r => r.Date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) + ": " + r.Rate.ToString(CultureInfo.GetCultureInfo("ru-RU")))));

        private static object Rates(Func<object> rates) => Call(() =>
        {
            try
            {
                return rates();
            }
            catch (ArgumentException ex)
            {
                return ex.Message;
            }
        });

        /// <summary>
        /// The number with the tax added, or the tax alone when only_VAT.
        /// </summary>
        public object VAT(decimal number, bool only_VAT = false, decimal rate = 0.2m) => Call(() => (double)(only_VAT ? number * rate : number * (1 + rate)));

        public object NumberQuarter(DateTime date) => Call(() => (date.Month - 1) / 3 + 1);

        public object GetHyperlinkAddress(Range range) => Call(() => RangeFunctions.GetHyperlinkAddress(range));

        public object Translit(string text) => Call(() => TextFunctions.Translit(text));

        /// <summary>
        /// The translation service's answer with the user's key: the translation, or the message
        /// about the key.
        /// </summary>
        public object Translate(string text, string language, string sourcelanguage = null) =>
            Call(() => HttpFunctions.Translate(text, language, Globals.ThisAddIn.Settings.Data.TranslateApiKey, string.IsNullOrEmpty(sourcelanguage) ? null : sourcelanguage));

        public object TranslateEn(string text) => Translate(text, "en");

        public object TranslateEnRu(string text) => Translate(text, "ru", "en");

        public object TranslateRu(string text) => Translate(text, "ru");

        public object TranslateRuEn(string text) => Translate(text, "en", "ru");

        public object QR(Range range, string text, int size = 300) => Call(() => RangeFunctions.QR(range, text, size));

        /// <summary>
        /// The page's text after the first teg_start and before the next teg_end (to the end when
        /// teg_end is empty); all of it when teg_start is empty too; empty when teg_start isn't
        /// there.
        /// </summary>
        public object TextFromURL(string url, string teg_start = "", string teg_end = "") => Call(() =>
        {
            string page = HttpFunctions.Text(url);
            int start = string.IsNullOrEmpty(teg_start) ? 0 : page.IndexOf(teg_start, StringComparison.Ordinal);
            if (start < 0)
            {
                return "";
            }
            start += (teg_start ?? "").Length;
            int end = string.IsNullOrEmpty(teg_end) ? -1 : page.IndexOf(teg_end, start, StringComparison.Ordinal);
            return end < 0 ? page.Substring(start) : page.Substring(start, end - start);
        });

        public object IsEmail(string email) => Call(() => Regex.IsMatch(email, @"^[\w.+-]+@[\w-]+(?:\.[\w-]+)+$"));

        public object IsValidINN(string text) => Call(() => TextFunctions.IsValidINN(text));

        public object IsValidOGRN(string text) => Call(() => TextFunctions.IsValidOGRN(text));

        public object IsValidSNILS(string text) => Call(() => TextFunctions.IsValidSNILS(text));

        /// <summary>
        /// True when the text has letters and all of them are Russian.
        /// </summary>
        public object IsCyrillic(string text) => Call(() => text.Any(char.IsLetter) && text.Where(char.IsLetter).All(c => Regex.IsMatch(c.ToString(), @"\p{IsCyrillic}")));

        /// <summary>
        /// True when the text has letters and all of them are Latin.
        /// </summary>
        public object IsLatin(string text) => Call(() => text.Any(char.IsLetter) && text.Where(char.IsLetter).All(c => c < 128));

        public object IsBookOpen(string name) => Call(() => WorkbookFunctions.IsBookOpen(Application, name));

        public object IsBold(Range range) => Call(() => RangeFunctions.IsBold(range));

        public object IsItalic(Range range) => Call(() => RangeFunctions.IsItalic(range));

        public object IsUnderline(Range range) => Call(() => RangeFunctions.IsUnderline(range));

        public object GetFontColorRGB(Range range) => Call(() => RangeFunctions.GetFontColorRGB(range));

        public object GetInteriorColorRGB(Range range) => Call(() => RangeFunctions.GetInteriorColorRGB(range));

        public object GetFontSize(Range range) => Call(() => RangeFunctions.GetFontSize(range));

        public object GetFontName(Range range) => Call(() => RangeFunctions.GetFontName(range));

        public object GetNumberFormat(Range range) => Call(() => RangeFunctions.GetNumberFormat(range));

        public object ISBN13(Range range, string code) => Call(() => RangeFunctions.ISBN13(range, code));

        public object ISMN(Range range, string code) => Call(() => RangeFunctions.ISMN(range, code));

        public object ISSN(Range range, string code) => Call(() => RangeFunctions.ISSN(range, code));

        public object GetIndentValue(Range cell) => Call(() => RangeFunctions.GetIndentValue(cell));

        #endregion
    }
}
