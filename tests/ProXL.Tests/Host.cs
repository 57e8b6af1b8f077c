using System;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProXL.Tests
{
    /// <summary>
    /// Starts the add-in on the Excel stand-in as stubs/ExcelHost does, with the application-data
    /// folder in a temporary directory.
    /// </summary>
    internal static class Host
    {
        internal static readonly string AppData = Path.Combine(Path.GetTempPath(), "proxl-tests-" + Guid.NewGuid().ToString("N"));

        static Host()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            Environment.SetEnvironmentVariable("APPDATA", AppData);
        }

        internal static ApplicationClass Start()
        {
            var excel = new ApplicationClass();
            excel.Workbooks.Add();
            new ThisAddIn(new Microsoft.Office.Tools.Excel.ApplicationFactory(), new Services(excel)).Start();
            return excel;
        }

        internal static Worksheet Sheet(this ApplicationClass excel) => (Worksheet)excel.ActiveSheet;

        /// <summary>
        /// The values of a block, row by row.
        /// </summary>
        internal static object[] Values(this Worksheet sheet, string address) => ((object[,])sheet.Range[address].Value).Cast<object>().ToArray();

        private class Services : IServiceProvider
        {
            private readonly ApplicationClass _excel;

            internal Services(ApplicationClass excel) => _excel = excel;

            public object GetService(Type serviceType) => _excel;
        }
    }
}
