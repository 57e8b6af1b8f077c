using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MS.Functions
{
    /// <summary>
    /// Numbers in Russian words in the six cases (1 именительный, 2 родительный, 3 дательный,
    /// 4 винительный, 5 творительный, 6 предложный), with the nouns that go with them.
    /// </summary>
    public static class NumberFunctions
    {
        public enum Gender
        {
            Masculine,
            Feminine,
            Neuter,
        }

        /// <summary>
        /// A noun's forms: the six cases of the singular, then of the plural.
        /// </summary>
        private class Noun
        {
            internal Noun(string singular, string plural, Gender gender)
            {
                Singular = singular.Split(' ');
                Plural = plural.Split(' ');
                Gender = gender;
            }

            internal string[] Singular { get; }

            internal string[] Plural { get; }

            internal Gender Gender { get; }
        }

        private static string[] Forms(string words) => words.Split(' ');

        /// <summary>
        /// 3 to 19 by their six cases; 1 and 2 have a form for each gender.
        /// </summary>
        private static readonly Dictionary<int, string[]> Units = new[]
        {
            "три трёх трём три тремя трёх", "четыре четырёх четырём четыре четырьмя четырёх", "пять пяти пяти пять пятью пяти",
            "шесть шести шести шесть шестью шести", "семь семи семи семь семью семи", "восемь восьми восьми восемь восемью восьми",
            "девять девяти девяти девять девятью девяти",
        }.Select(Forms)
            .Concat(new[] { "десять", "одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать", "шестнадцать", "семнадцать", "восемнадцать", "девятнадцать" }.Select(Teen))
            .Select((forms, i) => (forms, i)).ToDictionary(p => p.i + 3, p => p.forms);

        private static readonly string[][] One = { Forms("один одного одному один одним одном"), Forms("одна одной одной одну одной одной"), Forms("одно одного одному одно одним одном") };

        private static readonly string[][] Two = { Forms("два двух двум два двумя двух"), Forms("две двух двум две двумя двух"), Forms("два двух двум два двумя двух") };

        private static readonly string[] Zero = Forms("ноль ноля нолю ноль нолём ноле");

        private static readonly Dictionary<int, string[]> Tens = new Dictionary<int, string[]>
        {
            [2] = Teen("двадцать"),
            [3] = Teen("тридцать"),
            [4] = Forms("сорок сорока сорока сорок сорока сорока"),
            [5] = Forms("пятьдесят пятидесяти пятидесяти пятьдесят пятьюдесятью пятидесяти"),
            [6] = Forms("шестьдесят шестидесяти шестидесяти шестьдесят шестьюдесятью шестидесяти"),
            [7] = Forms("семьдесят семидесяти семидесяти семьдесят семьюдесятью семидесяти"),
            [8] = Forms("восемьдесят восьмидесяти восьмидесяти восемьдесят восемьюдесятью восьмидесяти"),
            [9] = Forms("девяносто девяноста девяноста девяносто девяноста девяноста"),
        };

        private static readonly Dictionary<int, string[]> Hundreds = new Dictionary<int, string[]>
        {
            [1] = Forms("сто ста ста сто ста ста"),
            [2] = Forms("двести двухсот двумстам двести двумястами двухстах"),
            [3] = Forms("триста трёхсот трёмстам триста тремястами трёхстах"),
            [4] = Forms("четыреста четырёхсот четырёмстам четыреста четырьмястами четырёхстах"),
            [5] = Forms("пятьсот пятисот пятистам пятьсот пятьюстами пятистах"),
            [6] = Forms("шестьсот шестисот шестистам шестьсот шестьюстами шестистах"),
            [7] = Forms("семьсот семисот семистам семьсот семьюстами семистах"),
            [8] = Forms("восемьсот восьмисот восьмистам восемьсот восемьюстами восьмистах"),
            [9] = Forms("девятьсот девятисот девятистам девятьсот девятьюстами девятистах"),
        };

        /// <summary>
        /// Thousands, millions, billions, trillions.
        /// </summary>
        private static readonly (long Size, Noun Noun)[] Scales =
        {
            (1_000_000_000_000L, new Noun("триллион триллиона триллиону триллион триллионом триллионе", "триллионы триллионов триллионам триллионы триллионами триллионах", Gender.Masculine)),
            (1_000_000_000L, new Noun("миллиард миллиарда миллиарду миллиард миллиардом миллиарде", "миллиарды миллиардов миллиардам миллиарды миллиардами миллиардах", Gender.Masculine)),
            (1_000_000L, new Noun("миллион миллиона миллиону миллион миллионом миллионе", "миллионы миллионов миллионам миллионы миллионами миллионах", Gender.Masculine)),
            (1000L, new Noun("тысяча тысячи тысяче тысячу тысячей тысяче", "тысячи тысяч тысячам тысячи тысячами тысячах", Gender.Feminine)),
        };

        /// <summary>
        /// A currency's unit and fraction: by its ОКВ code and its letters.
        /// </summary>
        private static readonly Dictionary<string, (Noun Unit, Noun Fraction)> Currencies = new Dictionary<string, (Noun, Noun)>(StringComparer.OrdinalIgnoreCase);

        static NumberFunctions()
        {
            var cent = new Noun("цент цента центу цент центом центе", "центы центов центам центы центами центах", Gender.Masculine);
            var rouble = (new Noun("рубль рубля рублю рубль рублём рубле", "рубли рублей рублям рубли рублями рублях", Gender.Masculine),
                new Noun("копейка копейки копейке копейку копейкой копейке", "копейки копеек копейкам копейки копейками копейках", Gender.Feminine));
            var dollar = (new Noun("доллар доллара доллару доллар долларом долларе", "доллары долларов долларам доллары долларами долларах", Gender.Masculine), cent);
            var euro = (new Noun("евро евро евро евро евро евро", "евро евро евро евро евро евро", Gender.Masculine), cent);
            foreach (var (keys, currency) in new[] { (new[] { "RUB", "RUR", "643", "810" }, rouble), (new[] { "USD", "840" }, dollar), (new[] { "EUR", "978" }, euro) })
            {
                foreach (string key in keys)
                {
                    Currencies[key] = currency;
                }
            }
        }

        /// <summary>
        /// The forms of a word in -ь (десять, двадцать): -и in the oblique cases, -ью in the
        /// instrumental.
        /// </summary>
        private static string[] Teen(string word)
        {
            string stem = word.Substring(0, word.Length - 1);
            return new[] { word, stem + "и", stem + "и", word, word + "ю", stem + "и" };
        }

        /// <summary>
        /// The number in words in the case, its last group in the gender of the noun that follows.
        /// </summary>
        public static string NumberInWords(long number, Gender gender, int caseNumber)
        {
            int c = CaseIndex(caseNumber);
            if (number == 0)
            {
                return Zero[c];
            }
            var words = new List<string>();
            if (number < 0)
            {
                words.Add("минус");
                number = -number;
            }
            foreach (var (size, noun) in Scales)
            {
                int group = (int)(number / size % 1000);
                if (group > 0)
                {
                    words.AddRange(Group(group, noun.Gender, c));
                    words.Add(NounForm(group, c, noun));
                }
            }
            words.AddRange(Group((int)(number % 1000), gender, c));
            return string.Join(" ", words);
        }

        /// <summary>
        /// 0 to 999 in words; nothing for 0.
        /// </summary>
        private static IEnumerable<string> Group(int number, Gender gender, int c)
        {
            if (number >= 100)
            {
                yield return Hundreds[number / 100][c];
            }
            int rest = number % 100;
            if (rest >= 20)
            {
                yield return Tens[rest / 10][c];
                rest %= 10;
            }
            if (rest > 0)
            {
                yield return rest == 1 ? One[(int)gender][c] : rest == 2 ? Two[(int)gender][c] : Units[rest][c];
            }
        }

        /// <summary>
        /// The noun's form after the number: in the nominative and accusative 1 takes the singular,
        /// 2–4 the genitive singular and 5–20 the genitive plural; in the other cases 1 takes the
        /// singular and the rest the plural of that case; after 0, and after a thousand, a million...
        /// that governs it, the genitive plural.
        /// </summary>
        private static string NounForm(long number, int c, Noun noun)
        {
            number = Math.Abs(number);
            long lastTwo = number % 100, last = number % 10;
            bool one = last == 1 && lastTwo != 11;
            bool few = last >= 2 && last <= 4 && (lastTwo < 12 || lastTwo > 14);
            if (number % 1000 == 0)
            {
                return noun.Plural[1];
            }
            if (c == 0 || c == 3)
            {
                return one ? noun.Singular[c] : few ? noun.Singular[1] : noun.Plural[1];
            }
            return one ? noun.Singular[c] : noun.Plural[c];
        }

        private static int CaseIndex(int caseNumber) =>
            caseNumber >= 1 && caseNumber <= 6 ? caseNumber - 1 : throw new ArgumentOutOfRangeException(nameof(caseNumber), "Падеж — число от 1 до 6");

        /// <summary>
        /// The amount in words with its currency (an ОКВ code or letters: RUB, USD, EUR...), in the
        /// case: "1 234,56 (Одна тысяча двести тридцать четыре) рубля 56 копеек". The amount in
        /// figures goes first when amountShow; the words are in brackets when braceShow, with a
        /// capital letter when uppercase; the fraction is in words when fractionInWords, and an
        /// empty fraction is written as 00 when showEmptyFraction, else left out. A text that is
        /// not a number, or an unknown currency, raises a FormatException that says so.
        /// </summary>
        public static string MoneyInWords(string amount, string currency = "RUR", int caseNumber = 1, bool amountShow = true, bool fractionInWords = false, bool showEmptyFraction = false, bool braceShow = true, bool uppercase = true)
        {
            if (!decimal.TryParse((amount ?? "").Replace(" ", "").Replace("\u00a0", "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal value))
            {
                throw new FormatException($"«{amount}» — не число");
            }
            if (!Currencies.TryGetValue(currency ?? "", out var names))
            {
                throw new FormatException($"Неизвестная валюта «{currency}»");
            }
            int c = CaseIndex(caseNumber);
            value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
            long units = (long)Math.Truncate(Math.Abs(value));
            int fraction = (int)((Math.Abs(value) - units) * 100);
            bool showFraction = fraction > 0 || showEmptyFraction;

            string words = Compose(NumberInWords(value < 0 ? -units : units, names.Unit.Gender, caseNumber),
                (value < 0 ? "-" : "") + Figures(units) + (showFraction ? "," + fraction.ToString("00") : ""), amountShow, braceShow, uppercase);
            words += " " + NounForm(units, c, names.Unit);
            if (showFraction)
            {
                words += " " + (fractionInWords ? NumberInWords(fraction, names.Fraction.Gender, caseNumber) : fraction.ToString("00")) + " " + NounForm(fraction, c, names.Fraction);
            }
            return words;
        }

        /// <summary>
        /// The words with a capital letter when uppercase, in brackets when braceShow, after the
        /// figures when amountShow.
        /// </summary>
        private static string Compose(string words, string figures, bool amountShow, bool braceShow, bool uppercase)
        {
            words = uppercase ? char.ToUpper(words[0]) + words.Substring(1) : words;
            words = braceShow ? "(" + words + ")" : words;
            return amountShow ? figures + " " + words : words;
        }

        private static string Figures(long number) => number.ToString("#,0", new NumberFormatInfo { NumberGroupSeparator = " " });

        private static long Quantity(string number) =>
            long.TryParse((number ?? "").Replace(" ", "").Replace("\u00a0", ""), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long value)
                ? value : throw new FormatException($"«{number}» — не целое число");

        /// <summary>
        /// The nouns of ThingInWords' types; "free" has none.
        /// </summary>
        private static readonly Dictionary<string, Noun> Things = new Dictionary<string, Noun>(StringComparer.OrdinalIgnoreCase)
        {
            ["integer"] = new Noun("рубль рубля рублю рубль рублём рубле", "рубли рублей рублям рубли рублями рублях", Gender.Masculine),
            ["kopeck"] = new Noun("копейка копейки копейке копейку копейкой копейке", "копейки копеек копейкам копейки копейками копейках", Gender.Feminine),
            ["measure"] = new Noun("единица единицы единице единицу единицей единице", "единицы единиц единицам единицы единицами единицах", Gender.Feminine),
        };

        /// <summary>
        /// A whole quantity in words in the case, with the noun of its type: integer (рубль),
        /// kopeck (копейка), measure (единица) or free (the numeral alone, masculine), set out as
        /// MoneyInWords sets out an amount.
        /// </summary>
        public static string ThingInWords(string number, string type, int caseNumber = 1, bool amountShow = true, bool braceShow = true, bool uppercase = true)
        {
            long value = Quantity(number);
            if (!Things.TryGetValue(type ?? "", out var noun) && !string.Equals(type, "free", StringComparison.OrdinalIgnoreCase))
            {
                throw new FormatException($"Неизвестный тип «{type}»");
            }
            string words = Compose(NumberInWords(value, noun?.Gender ?? Gender.Masculine, caseNumber), Figures(value), amountShow, braceShow, uppercase);
            return noun == null ? words : words + " " + NounForm(value, CaseIndex(caseNumber), noun);
        }

        /// <summary>
        /// A whole quantity in words in the case, the numeral in the gender given (0 masculine,
        /// 1 feminine, 2 neuter), followed by the caller's word for 1 (one), for 2–4 (two) or for
        /// 5 and more (five), as the number takes it.
        /// </summary>
        public static string ThingInWordsCustom(string number, string one = "", string two = "", string five = "", int gender = 1, int caseNumber = 1, bool amountShow = true, bool braceShow = true, bool uppercase = true)
        {
            long value = Quantity(number);
            if (gender < 0 || gender > 2)
            {
                throw new ArgumentOutOfRangeException(nameof(gender), "Род — 0, 1 или 2");
            }
            long lastTwo = Math.Abs(value) % 100, last = lastTwo % 10;
            string word = last == 1 && lastTwo != 11 ? one : last >= 2 && last <= 4 && (lastTwo < 12 || lastTwo > 14) ? two : five;
            return (Compose(NumberInWords(value, (Gender)gender, caseNumber), Figures(value), amountShow, braceShow, uppercase) + " " + word).TrimEnd();
        }

        private static readonly string[] Months = Forms("января февраля марта апреля мая июня июля августа сентября октября ноября декабря");

        /// <summary>
        /// The ordinal's stem: 1–9, 10–19, tens from 20, hundreds from 100; "трет" takes the soft
        /// endings.
        /// </summary>
        private static readonly string[] OrdinalUnits = Forms("перв втор трет четвёрт пят шест седьм восьм девят"),
            OrdinalTeens = Forms("десят одиннадцат двенадцат тринадцат четырнадцат пятнадцат шестнадцат семнадцат восемнадцат девятнадцат"),
            OrdinalTens = Forms("двадцат тридцат сороков пятидесят шестидесят семидесят восьмидесят девяност"),
            OrdinalHundreds = Forms("сот двухсот трёхсот четырёхсот пятисот шестисот семисот восьмисот девятисот"),
            ThousandsPrefix = Forms("- двух трёх четырёх пяти шести семи восьми девяти");

        private static readonly string[] NeuterEndings = Forms("ое ого ому ое ым ом"), SoftNeuterEndings = Forms("ье ьего ьему ье ьим ьем");

        /// <summary>
        /// The ordinal of 1 to 9999 in its neuter form of the case (the genitive is masculine's
        /// too): its leading part in figures' words, the last one ordinal ("две тысячи двадцать
        /// пятого").
        /// </summary>
        private static string Ordinal(int number, int c)
        {
            string stem, lead;
            if (number % 1000 == 0)
            {
                lead = "";
                stem = (number == 1000 ? "" : ThousandsPrefix[number / 1000 - 1]) + "тысячн";
            }
            else
            {
                int rest = number % 100 == 0 ? number % 1000 : number % 100 < 20 || number % 10 == 0 ? number % 100 : number % 10;
                lead = number - rest > 0 ? NumberInWords(number - rest, Gender.Masculine, 1) : "";
                stem = rest >= 100 ? OrdinalHundreds[rest / 100 - 1] : rest >= 20 ? OrdinalTens[rest / 10 - 2] : rest >= 10 ? OrdinalTeens[rest - 10] : OrdinalUnits[rest - 1];
            }
            string word = stem + (stem == "трет" ? SoftNeuterEndings : NeuterEndings)[c];
            return lead == "" ? word : (lead.StartsWith("одна тысяча") ? lead.Substring(5) : lead) + " " + word;
        }

        /// <summary>
        /// The date in words, its day ordinal in the case: "первое января две тысячи двадцать
        /// пятого года"; in brackets after the date in figures when braceShow.
        /// </summary>
        public static string DateInWord(DateTime date, int caseNumber = 1, bool braceShow = true, bool uppercase = true) =>
            Compose(Ordinal(date.Day, CaseIndex(caseNumber)) + " " + Months[date.Month - 1] + " " + Ordinal(date.Year, 1) + " года",
                date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture), braceShow, braceShow, uppercase);

        private static readonly Noun Hour = new Noun("час часа часу час часом часе", "часы часов часам часы часами часах", Gender.Masculine),
            Minute = new Noun("минута минуты минуте минуту минутой минуте", "минуты минут минутам минуты минутами минутах", Gender.Feminine),
            Second = new Noun("секунда секунды секунде секунду секундой секунде", "секунды секунд секундам секунды секундами секундах", Gender.Feminine);

        /// <summary>
        /// The time in words by the mask: [ч] gives the hours, [м] the minutes and [с] the seconds,
        /// each with its noun ("[ч] [м]" gives "двенадцать часов тридцать минут"); the rest of the
        /// mask stays as it is; an empty mask is "[ч] [м]".
        /// </summary>
        public static string TimeInWord(DateTime time, string mask)
        {
            string Part(int value, Noun noun) => NumberInWords(value, noun.Gender, 1) + " " + NounForm(value, 0, noun);
            return (string.IsNullOrEmpty(mask) ? "[ч] [м]" : mask).Replace("[ч]", Part(time.Hour, Hour)).Replace("[м]", Part(time.Minute, Minute)).Replace("[с]", Part(time.Second, Second));
        }
    }
}
