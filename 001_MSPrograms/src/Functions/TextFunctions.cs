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
    }
}
