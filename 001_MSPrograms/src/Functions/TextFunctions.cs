using System.IO;
using System.Linq;

namespace MS.Functions
{
    /// <summary>
    /// Functions over text.
    /// </summary>
    public static class TextFunctions
    {
        /// <summary>
        /// The file name, with its extension, of a full path.
        /// </summary>
        public static string FileName(this string path) => Path.GetFileName(path);

        /// <summary>
        /// True when the text is an INN whose check digits hold: 10 digits for an organisation,
        /// 12 for a person. Nothing is asked of the tax service.
        /// </summary>
        public static bool IsValidINN(string inn)
        {
            if (inn == null || (inn.Length != 10 && inn.Length != 12) || !inn.All(char.IsDigit))
            {
                return false;
            }
            int Check(params int[] weights) => weights.Select((w, i) => w * (inn[i] - '0')).Sum() % 11 % 10;
            return inn.Length == 10
                ? Check(2, 4, 10, 3, 5, 9, 4, 6, 8) == inn[9] - '0'
                : Check(7, 2, 4, 10, 3, 5, 9, 4, 6, 8) == inn[10] - '0' && Check(3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8) == inn[11] - '0';
        }

        /// <summary>
        /// True when the text is an ОГРН (13 digits: the first 12 modulo 11) or an ОГРНИП (15
        /// digits: the first 14 modulo 13) whose last digit is the check digit.
        /// </summary>
        public static bool IsValidOGRN(string ogrn)
        {
            if (ogrn == null || (ogrn.Length != 13 && ogrn.Length != 15) || !ogrn.All(char.IsDigit))
            {
                return false;
            }
            long number = long.Parse(ogrn.Substring(0, ogrn.Length - 1));
            return number % (ogrn.Length == 13 ? 11 : 13) % 10 == ogrn[ogrn.Length - 1] - '0';
        }

        /// <summary>
        /// True when the text is a СНИЛС, "112-233-445 95" or "11223344595": its first 9 digits
        /// weighted 9 down to 1 give the last two (modulo 101, 100 being 00); numbers up to
        /// 001-001-998 have no check.
        /// </summary>
        public static bool IsValidSNILS(string snils)
        {
            string digits = new string((snils ?? "").Where(char.IsDigit).ToArray());
            if (digits.Length != 11 || (snils ?? "").Any(c => !char.IsDigit(c) && c != '-' && c != ' '))
            {
                return false;
            }
            if (long.Parse(digits.Substring(0, 9)) <= 1001998)
            {
                return true;
            }
            int sum = Enumerable.Range(0, 9).Sum(i => (digits[i] - '0') * (9 - i)) % 101;
            return (sum == 100 ? 0 : sum) == int.Parse(digits.Substring(9));
        }

        /// <summary>
        /// Russian letters in Latin ones, as in Russian passports (ICAO 9303): ж zh, х kh, ц ts,
        /// ч ch, ш sh, щ shch, ъ ie, ю iu, я ia, й i, ё e, ь left out; a capital letter's Latin begins
        /// with a capital, and is all in capitals beside another capital (a word in capitals).
        /// </summary>
        public static string Translit(string text)
        {
            const string letters = "абвгдеёжзийклмнопрстуфхцчшщъыьэюя";
            string[] latin = { "a", "b", "v", "g", "d", "e", "e", "zh", "z", "i", "i", "k", "l", "m", "n", "o", "p", "r", "s", "t", "u", "f", "kh", "ts", "ch", "sh", "shch", "ie", "y", "", "e", "iu", "ia" };
            text = text ?? "";
            return string.Concat(text.Select((c, k) =>
            {
                int i = letters.IndexOf(char.ToLowerInvariant(c));
                bool capitals = char.IsUpper(c) && (k > 0 && char.IsUpper(text[k - 1]) || k + 1 < text.Length && char.IsUpper(text[k + 1]));
                return i < 0 ? c.ToString() : capitals ? latin[i].ToUpperInvariant() : char.IsUpper(c) && latin[i] != "" ? char.ToUpperInvariant(latin[i][0]) + latin[i].Substring(1) : latin[i];
            }));
        }
    }
}
