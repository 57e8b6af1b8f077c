/*
 * Static helpers read facts about Excel through COM interop: the current Windows account name,
 * three built-in document dates, whether a workbook is open, and whether a worksheet exists. Every
 * helper except the user name catches any exception and returns a fallback, DateTime.MinValue or
 * false, so callers cannot tell a missing value from a failure.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Core = Microsoft.Office.Core;

namespace ProXL.Modules.Functions
{
    internal static class WorkbookFunctions
    {
        public static string UserName() => System.Security.Principal.WindowsIdentity.GetCurrent().Name;

        public static DateTime SaveDate(Excel.Workbook workbook)
        {
            try
            {
                Core.DocumentProperty property = (workbook.BuiltinDocumentProperties as Core.DocumentProperties)["Last save time"];
                // Value comes back as object; the dynamic cast fails at runtime when the property
                // is unset or not a date, and the catch turns that into MinValue.
                return (DateTime)(dynamic)(property.Value);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        public static DateTime PrintDate(Excel.Workbook workbook)
        {
            try
            {
                Core.DocumentProperties properties = workbook.BuiltinDocumentProperties as Core.DocumentProperties;
                return (DateTime)(dynamic)properties["Last print date"].Value;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        public static DateTime CreationDate(Excel.Workbook workbook)
        {
            try
            {
                Core.DocumentProperties properties = workbook.BuiltinDocumentProperties as Core.DocumentProperties;
                return (DateTime)(dynamic)properties["Creation date"].Value;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        public static bool IsBookOpen(Excel.Application application, string name)
        {
            try
            {
                // The indexer throws when no workbook has that name, which yields false.
                Excel.Workbook workbook = application.Workbooks[name];
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool SheetExists(Excel.Workbook workbook, string name)
        {
            try
            {
                // Worksheets is 1-based, so the loop runs from 1 through Count inclusive; names
                // are compared case-sensitively.
                for (int indexWS = 1; indexWS <= workbook.Worksheets.Count; indexWS++)
                {
                    if (((Excel.Worksheet)workbook.Worksheets[indexWS]).Name == name)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                // Any COM failure during the scan is reported as not found.
                return false;
            }
        }
    }
}
