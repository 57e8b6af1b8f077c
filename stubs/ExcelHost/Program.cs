// The start: a small window that plays Excel's part (Excel is not on these machines). It opens the
// workbook given on the command line, else a new one, in the Excel stand-in, creates the add-in the
// way VSTO does, runs its start-up and shows its ribbon, the active sheet, sheet tabs and task panes.
namespace ExcelHost
{
    using System;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Excel;

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            var excel = new ApplicationClass();
            if (args.Length > 0)
            {
                excel.Workbooks.Open(args[0]);
            }
            else
            {
                excel.Workbooks.Add();
            }
            System.Windows.Forms.Application.Run(new HostForm(excel));
        }
    }
}
