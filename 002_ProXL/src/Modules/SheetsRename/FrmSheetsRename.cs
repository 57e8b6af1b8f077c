using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using ProXL.Base;
using ProXL.Utils;

namespace ProXL.Modules.SheetsRename
{
    /// <summary>
    /// Renames the sheets: a text found in their names is replaced, then the prefix and the suffix
    /// are added. Nothing is renamed while a new name is not allowed or is taken.
    /// </summary>
    public partial class FrmSheetsRename : FrmBase
    {
        private readonly List<Worksheet> _worksheets;

        public FrmSheetsRename(List<Worksheet> worksheets)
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
                var names = _worksheets.Select(ws => txtPrefix.Text + (txtFind.Text == "" ? ws.Name : ws.Name.Replace(txtFind.Text, txtReplace.Text)) + txtSuffix.Text).ToList();

                // A name may be taken by a sheet that is not renamed, or by another new name.
                var workbook = (Workbook)_worksheets[0].Parent;
                var taken = new HashSet<string>(workbook.Worksheets.Cast<Worksheet>().Select(ws => ws.Name).Where(n => !_worksheets.Any(ws => ws.Name == n)), StringComparer.OrdinalIgnoreCase);
                var wrong = names.Where(n => !XlUtils.IsValidSheetName(n) || !taken.Add(n)).ToList();
                if (wrong.Count > 0)
                {
                    MessageFormFillError("Эти имена недопустимы или уже заняты другими листами:\n" + string.Join("\n", wrong));
                    return;
                }

                for (int i = 0; i < _worksheets.Count; i++)
                {
                    _worksheets[i].Name = names[i];
                }
                Close();
            });
        }
    }
}
