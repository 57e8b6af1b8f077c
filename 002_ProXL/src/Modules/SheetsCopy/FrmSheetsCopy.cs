using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using ProXL.Base;
using ProXL.Utils;

namespace ProXL.Modules.SheetsCopy
{
    /// <summary>
    /// Copies each of the sheets the given number of times into its own workbook, the copies right
    /// after it, named by Excel: "Лист1 (2)", "Лист1 (3)"...
    /// </summary>
    public partial class FrmSheetsCopy : FrmBase
    {
        private readonly List<Worksheet> _worksheets;

        public FrmSheetsCopy(List<Worksheet> worksheets)
        {
            InitializeComponent();
            _worksheets = worksheets;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (!int.TryParse(txtCount.Text, out int count) || count < 1)
                {
                    MessageFormFillError("Укажите количество копий: целое число больше нуля");
                    return;
                }

                XlUtils.DoFast(() =>
                {
                    foreach (var sheet in _worksheets)
                    {
                        // Each copy goes after the previous one, so they stand in order.
                        var after = sheet;
                        for (int i = 0; i < count; i++)
                        {
                            sheet.Copy(After: after);
                            after = (Worksheet)((Workbook)sheet.Parent).Sheets[after.Index + 1];
                        }
                    }
                });
                Close();
            });
        }
    }
}
