/*
 * Static helpers that each take one Excel range and change it in place. They can replace formulas
 * with values, draw precedent and dependent arrows, change letter case, move a formula into a
 * note, collapse whitespace, or delete rows and columns whose displayed text is empty. The text
 * helpers read the range's displayed Text, so they act on the formatted string, and write the
 * result back through Value. No state is shared between methods.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.Commands
{
    internal static class RangeActions
    {
        /// <summary>
        /// Убирает формулу из диапазона
        /// </summary>
        /// <param name="cell"></param>
        public static void PastOnlyValue(Range cell)
        {
            // Assigning the current value to Formula replaces each formula with the constant it
            // evaluated to.
            cell.Formula = cell.Value;
        }
        public static void PastOnlyValue(Range cell, string contains)
        {
            // The cast assumes Formula returns a string, as it does for a single cell, and only
            // formulas containing the given substring are replaced.
            if (((string)cell.Formula).Contains(contains))
            {
                PastOnlyValue(cell);
            }
        }
        /// <summary>
        /// Показывает, откуда диапазон берёт данные и куда они идут.
        /// </summary>
        /// <param name="cell"></param>
        public static void ShowAllRelation(Range cell)
        {
            cell.ShowPrecedents();
            cell.ShowDependents();
        }
        /// <summary>
        /// Диапазон: a bc -> A BC;
        /// </summary>
        /// <param name="cell"></param>
        public static void TextUCase(Range cell)
        {
            string text = cell.Text;
            cell.Value = text.ToUpper();
        }
        /// <summary>
        /// Диапазон: A BC -> a bc;
        /// </summary>
        /// <param name="cell"></param>
        public static void TextLCase(Range cell)
        {
            string text = cell.Text;
            cell.Value = text.ToLower();
        }
        public static void TextLikeSentense(Range cell)
        {
            string Str = cell.Text;
            // Each piece gets an upper-case first letter and a lower-case rest, then the two
            // separator characters are copied back from the original at the rebuilt length.
            string[] StrSplit = Str.Split(new string[] { "! ", ". ", "? " }, StringSplitOptions.None);
            string After = string.Empty;
            foreach (var item in StrSplit)
            {
                if (item.Length > 0) After += item.Substring(0, 1).ToUpper() + item.Substring(1).ToLower();
                // For "hi. YOU", "Hi" (length 2) is followed by Substring(2, 2) = ". ", and then
                // "You" gives length 7, which equals the original, so nothing more is added.
                if (After.Length < Str.Length) After += Str.Substring(After.Length, 2);
            }
            cell.Value = After;
        }
        public static void TextUCaseFirst(Range cell)
        {
            // A letter is capitalised when it is first or follows a space, carriage return, line
            // feed or tab, and all other letters keep their case.
            var whiteChars = " \r\n\t";
            var sb = new StringBuilder(cell.Text);
            if (sb.Length > 0 && char.IsLetter(sb[0])) sb[0] = char.ToUpper(sb[0]);
            for (var i = 1; i < sb.Length; i++)
            {
                var ch = sb[i];
                if (whiteChars.Contains(sb[i - 1]) && char.IsLetter(ch))
                {
                    sb[i] = char.ToUpper(ch);
                }
            }
            cell.Value = sb.ToString();
        }
        /// <summary>
        /// AbC -> aBc
        /// </summary>
        /// <param name="cell"></param>
        public static void TextChangeCase(Range cell)
        {
            string cellText = cell.Text;
            string newString = string.Empty;
            for (int i = 0; i < cellText.Length; i++)
            {
                char selectedChar = cellText[i];
                // Upper-case letters become lower, and every other character goes through ToUpper,
                // so "AbC" becomes "aBc".
                if (char.IsUpper(selectedChar))
                {
                    newString += char.ToLower(selectedChar).ToString();
                }
                else
                {
                    newString += char.ToUpper(selectedChar).ToString();
                }
            }
            cell.Value = newString;
        }
        public static void FormulaToComment(Range cell)
        {
            // Uses FormulaLocal so the note shows the formula in the user's own language and list
            // separators. A note the cell has already is replaced.
            cell.ClearComments();
            cell.AddComment(cell.FormulaLocal);
        }
        public static void DeleteDoubleSpace(Range cell)
        {
            string text = cell.Text;
            // The class [\s\s] matches one whitespace character, so any run of spaces, tabs or
            // line breaks becomes a single space, and Trim drops the ends: "a \t b " gives "a b".
            text = Regex.Replace(text, @"[\s\s]+", " ");
            cell.Value = text.Trim();
        }
        public static void DeleteRowIfEmpty(Range row)
        {
            object text = row.Text;
            // The DBNull test runs before the string cast, and only an empty displayed text
            // deletes the whole row.
            if (text != DBNull.Value && (string)text == "") row.EntireRow.Delete();
        }
        public static void DeleteColumnIfEmpty(Range column)
        {
            object text = column.Text;
            // The same check as for rows, deleting the whole column.
            if (text != DBNull.Value && (string)text == "") column.EntireColumn.Delete();
        }
    }
}
