using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ProXL.Base;
using ProXL.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.TableMatching
{
    /// <summary>
    /// Compares two tables of the same width row by row, the cells' texts: the rows of each that
    /// the other has no equal of are filled, and their counts shown.
    /// </summary>
    public partial class FrmMatching : FrmBase
    {
        public FrmMatching()
        {
            InitializeComponent();
            refEditFirst.Text = XlUtils.GetSelectionRange();
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void SetColor(object sender, EventArgs e)
        {
            RunCommand(() => PickColor(lblColor));
        }

        private void Ok(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (!XlUtils.IsRange(refEditFirst.Text) || !XlUtils.IsRange(refEditSecond.Text))
                {
                    MessageFormFillError("Укажите диапазоны обеих таблиц");
                    return;
                }
                Excel.Range first = XlApp.Range[refEditFirst.Text], second = XlApp.Range[refEditSecond.Text];
                if (first.Columns.Count != second.Columns.Count)
                {
                    MessageFormFillError("Таблицы должны быть одной ширины");
                    return;
                }

                var firstRows = Rows(first);
                var secondRows = Rows(second);
                int missingInSecond = Mark(firstRows, secondRows), missingInFirst = Mark(secondRows, firstRows);
                MessageBox.Show($"Строк без пары в первой таблице: {missingInSecond}\nСтрок без пары во второй таблице: {missingInFirst}", "Сравнение таблиц", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            });
        }

        /// <summary>
        /// Each row of the table with the texts of its cells.
        /// </summary>
        private static List<(Excel.Range Row, string Key)> Rows(Excel.Range table) =>
            table.Rows.Cast<Excel.Range>().Select(r => (r, string.Join("\u0001", r.Cells.Cast<Excel.Range>().Select(c => Convert.ToString((object)c.Text))))).ToList();

        /// <summary>
        /// Fills the rows that the other table has no equal of; their count.
        /// </summary>
        private int Mark(List<(Excel.Range Row, string Key)> rows, List<(Excel.Range Row, string Key)> other)
        {
            var keys = new HashSet<string>(other.Select(r => r.Key));
            var missing = rows.Where(r => !keys.Contains(r.Key)).ToList();
            foreach (var (row, _) in missing)
            {
                row.Interior.Color = lblColor.BackColor;
            }
            return missing.Count;
        }
    }
}
