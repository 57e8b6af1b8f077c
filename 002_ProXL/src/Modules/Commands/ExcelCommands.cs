namespace ProXL.Modules.Commands
{
    using Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Commands on Excel's own settings.
    /// </summary>
    internal static class ExcelCommands
    {
        /// <summary>
        /// Switches the reference style between A1 and R1C1.
        /// </summary>
        public static void A1R1C1(Application application)
        {
            application.ReferenceStyle = application.ReferenceStyle == XlReferenceStyle.xlA1 ? XlReferenceStyle.xlR1C1 : XlReferenceStyle.xlA1;
        }

        /// <summary>
        /// Shows or hides the sheet tabs of the active workbook.
        /// </summary>
        public static void SheetsLabelShowHide(Application application)
        {
            application.ActiveWindow.DisplayWorkbookTabs = !application.ActiveWindow.DisplayWorkbookTabs;
        }
    }
}
