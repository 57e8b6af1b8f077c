using System;
using ProXL.Base;
using ProXL.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.UseFormulas
{
    /// <summary>
    /// Puts each filled cell of the used part of a range into a formula the user writes, # standing
    /// for what the cell holds: its formula (in brackets) or its value.
    /// </summary>
    public partial class FrmUseFormulas : FrmBase
    {
        public FrmUseFormulas()
        {
            InitializeComponent();
            refEditRange.Text = XlUtils.GetSelectionRange();
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void Ok(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (!XlUtils.IsRange(refEditRange.Text))
                {
                    MessageFormFillError("Укажите корректный диапазон ячеек");
                    return;
                }
                string pattern = txtFormula.Text.Trim().TrimStart('=');
                if (!pattern.Contains("#"))
                {
                    MessageFormFillError("Введите формулу, в которой # стоит на месте содержимого ячейки");
                    return;
                }

                Excel.Range range = XlUtils.GetUsedRange(XlApp.Range[refEditRange.Text]);
                XlUtils.DoFast(() =>
                {
                    foreach (Excel.Range cell in range == null ? new Excel.Range[0] : (System.Collections.IEnumerable)range.Cells)
                    {
                        if (cell.Value == null)
                        {
                            continue;
                        }
                        // The formula is the user's language's, so the cell's part is too.
                        string content = (bool)cell.HasFormula ? "(" + ((string)cell.FormulaLocal).Substring(1) + ")"
                            : cell.Value is string text ? "\"" + text.Replace("\"", "\"\"") + "\"" : (string)cell.FormulaLocal;
                        cell.FormulaLocal = "=" + pattern.Replace("#", content);
                    }
                });
                Close();
            });
        }
    }
}
