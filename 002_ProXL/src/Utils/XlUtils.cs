namespace ProXL.Utils
{
    using System;
    using ProXL.Modules.Functions;
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Helpers over Excel's object model shared by the commands and forms.
    /// </summary>
    internal static class XlUtils
    {
        /// <summary>
        /// What is selected: a range of cells, or something else (a shape, a chart...).
        /// </summary>
        public enum SelectionType
        {
            Range,
            Other
        }

        private static Excel.Application Application => Globals.ThisAddIn.Application;

        public static SelectionType TypeName(object selection) => selection is Excel.Range ? SelectionType.Range : SelectionType.Other;

        /// <summary>
        /// True when Excel takes the text as a range address, such as A1:B2 or Лист1!A:C.
        /// </summary>
        public static bool IsRange(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                return false;
            }

            try
            {
                return Application.Range[address] is Excel.Range;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The address of the selected range; empty when no range is selected.
        /// </summary>
        public static string GetSelectionRange() =>
            Application.Selection is Excel.Range range ? range.get_Address(true, true, Excel.XlReferenceStyle.xlA1) : string.Empty;

        /// <summary>
        /// The part of the range inside its sheet's used range; null when they don't meet.
        /// </summary>
        public static Excel.Range GetUsedRange(Excel.Range range) => Application.Intersect(range, range.Worksheet.UsedRange);

        /// <summary>
        /// The visible cells of the range that hold constants; null when there are none.
        /// </summary>
        public static Excel.Range GetVisibleConstants(Excel.Range range) => GetVisible(range, Excel.XlCellType.xlCellTypeConstants);

        /// <summary>
        /// The visible cells of the range that hold formulas; null when there are none.
        /// </summary>
        public static Excel.Range GetVisibleFormulas(Excel.Range range) => GetVisible(range, Excel.XlCellType.xlCellTypeFormulas);

        private static Excel.Range GetVisible(Excel.Range range, Excel.XlCellType type)
        {
            try
            {
                return range.SpecialCells(type).SpecialCells(Excel.XlCellType.xlCellTypeVisible);
            }
            catch (Exception)
            {
                // Excel raises an error when no cell is found.
                return null;
            }
        }

        public static void DoForEachVisibleConstants(Excel.Range range, Action<Excel.Range> action) => DoForEach(GetVisibleConstants(range), action);

        public static void DoForEachVisibleFormulas(Excel.Range range, Action<Excel.Range> action) => DoForEach(GetVisibleFormulas(range), action);

        private static void DoForEach(Excel.Range cells, Action<Excel.Range> action)
        {
            if (cells == null)
            {
                return;
            }

            DoFast(() =>
            {
                foreach (Excel.Range cell in cells)
                {
                    action(cell);
                }
            });
        }

        /// <summary>
        /// Runs the action with screen updating and events off, and restores them afterwards.
        /// </summary>
        public static void DoFast(Action action)
        {
            OnStart();
            try
            {
                action();
            }
            finally
            {
                OnEnd();
            }
        }

        /// <summary>
        /// Runs the action without Excel's confirmations (deleting a sheet...).
        /// </summary>
        public static void DoNoAlerts(Action action)
        {
            bool displayAlerts = Application.DisplayAlerts;
            Application.DisplayAlerts = false;
            try
            {
                action();
            }
            finally
            {
                Application.DisplayAlerts = displayAlerts;
            }
        }

        // Nested OnStart/OnEnd pairs restore the state the outermost pair found.
        private static int _started;
        private static bool _screenUpdating;
        private static bool _enableEvents;

        /// <summary>
        /// Turns screen updating and events off until the paired OnEnd.
        /// </summary>
        public static void OnStart()
        {
            if (_started++ == 0)
            {
                _screenUpdating = Application.ScreenUpdating;
                _enableEvents = Application.EnableEvents;
            }
            Application.ScreenUpdating = false;
            Application.EnableEvents = false;
        }

        public static void OnEnd()
        {
            if (_started > 0 && --_started == 0)
            {
                Application.ScreenUpdating = _screenUpdating;
                Application.EnableEvents = _enableEvents;
            }
        }

        /// <summary>
        /// Gives the cells the fills kept for them, backwards, so a cell kept twice gets the fill
        /// kept first; the list is emptied.
        /// </summary>
        public static void RestoreFills(System.Collections.Generic.List<(Excel.Range Cell, dynamic Pattern, dynamic Color)> fills)
        {
            for (int i = fills.Count - 1; i >= 0; i--)
            {
                fills[i].Cell.Interior.Color = fills[i].Color;
                fills[i].Cell.Interior.Pattern = fills[i].Pattern;
            }
            fills.Clear();
        }

        /// <summary>
        /// Adds a sheet with the name after the last sheet of the workbook, and returns it; a sheet
        /// that has the name already is replaced, or, when replace is false, kept, the new sheet
        /// being named "name (2)", "name (3)"...
        /// </summary>
        public static Excel.Worksheet AddSheet(Excel.Workbook workbook, string name, bool replace = true)
        {
            if (replace && WorkbookFunctions.SheetExists(workbook, name))
            {
                DoNoAlerts(() => ((Excel.Worksheet)workbook.Worksheets[name]).Delete());
            }
            var sheet = (Excel.Worksheet)workbook.Worksheets.Add(After: workbook.Worksheets[workbook.Worksheets.Count]);
            string free = name;
            for (int n = 2; free != sheet.Name && WorkbookFunctions.SheetExists(workbook, free); n++)
            {
                free = name + " (" + n + ")";
            }
            sheet.Name = free;
            return sheet;
        }

        public static Excel.Worksheet AddSheet(string name, bool replace = true) => AddSheet(Application.ActiveWorkbook, name, replace);

        /// <summary>
        /// True when Excel takes the text as a sheet's name: 1 to 31 characters, none of : \ / ? * [ ],
        /// no apostrophe at either end.
        /// </summary>
        public static bool IsValidSheetName(string name) =>
            name.Length > 0 && name.Length <= 31 && name.IndexOfAny(@":\/?*[]".ToCharArray()) < 0 && !name.StartsWith("'") && !name.EndsWith("'");

        /// <summary>
        /// True when the active workbook has a sheet with the name.
        /// </summary>
        public static bool SheetExists(string name) => WorkbookFunctions.SheetExists(Application.ActiveWorkbook, name);
    }
}
