// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): one rectangular block of a Range,
// and the A1 addresses that name it.
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Text.RegularExpressions;

    internal struct Area
    {
        internal const int MaxRow = 1048576;
        internal const int MaxColumn = 16384;

        private static readonly Regex Pattern = new Regex(@"^\$?([A-Z]{1,3})?\$?(\d+)?(?::\$?([A-Z]{1,3})?\$?(\d+)?)?$", RegexOptions.IgnoreCase);

        internal readonly int R1, C1, R2, C2;

        internal Area(int r1, int c1, int r2, int c2)
        {
            R1 = Math.Min(r1, r2);
            C1 = Math.Min(c1, c2);
            R2 = Math.Max(r1, r2);
            C2 = Math.Max(c1, c2);
        }

        internal int Rows => R2 - R1 + 1;

        internal int Columns => C2 - C1 + 1;

        internal bool WholeRows => C1 == 1 && C2 == MaxColumn;

        internal bool WholeColumns => R1 == 1 && R2 == MaxRow;

        internal Area Union(Area other) => new Area(Math.Min(R1, other.R1), Math.Min(C1, other.C1), Math.Max(R2, other.R2), Math.Max(C2, other.C2));

        internal Area? Intersect(Area other)
        {
            int r1 = Math.Max(R1, other.R1), c1 = Math.Max(C1, other.C1), r2 = Math.Min(R2, other.R2), c2 = Math.Min(C2, other.C2);
            return r1 <= r2 && c1 <= c2 ? new Area(r1, c1, r2, c2) : (Area?)null;
        }

        /// <summary>
        /// One block of an A1 address: A1, $A$1:B2, A:C, 1:3. Null when it isn't one.
        /// </summary>
        internal static Area? Parse(string text)
        {
            // Only a bare block is accepted here. A sheet-qualified reference such as Sheet1!A1 or
            // a defined name gives null, though Excel's Range resolves both.
            var m = Pattern.Match(text.Trim());
            if (!m.Success)
            {
                return null;
            }
            string col1 = m.Groups[1].Value, row1 = m.Groups[2].Value, col2 = m.Groups[3].Value, row2 = m.Groups[4].Value;
            bool range = text.Contains(":");
            Area area;
            if (col1 != "" && row1 != "" && (!range || col2 != "" && row2 != ""))
            {
                area = new Area(int.Parse(row1), ColumnNumber(col1), range ? int.Parse(row2) : int.Parse(row1), range ? ColumnNumber(col2) : ColumnNumber(col1));
            }
            else if (range && col1 != "" && col2 != "" && row1 == "" && row2 == "")
            {
                area = new Area(1, ColumnNumber(col1), MaxRow, ColumnNumber(col2));
            }
            else if (range && row1 != "" && row2 != "" && col1 == "" && col2 == "")
            {
                area = new Area(int.Parse(row1), 1, int.Parse(row2), MaxColumn);
            }
            else
            {
                return null;
            }
            return area.R1 >= 1 && area.C1 >= 1 && area.R2 <= MaxRow && area.C2 <= MaxColumn ? area : (Area?)null;
        }

        internal string Address(bool rowAbsolute, bool columnAbsolute)
        {
            string r = rowAbsolute ? "$" : "", c = columnAbsolute ? "$" : "";
            if (WholeRows)
            {
                return $"{r}{R1}:{r}{R2}";
            }
            if (WholeColumns)
            {
                return $"{c}{ColumnName(C1)}:{c}{ColumnName(C2)}";
            }
            string first = $"{c}{ColumnName(C1)}{r}{R1}";
            return Rows == 1 && Columns == 1 ? first : $"{first}:{c}{ColumnName(C2)}{r}{R2}";
        }

        internal static int ColumnNumber(string letters)
        {
            int n = 0;
            foreach (char ch in letters.ToUpperInvariant())
            {
                n = n * 26 + ch - 'A' + 1;
            }
            return n;
        }

        internal static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }
    }
}
