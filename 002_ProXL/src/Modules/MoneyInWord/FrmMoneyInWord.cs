using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using MS.Functions;
using ProXL.Base;
using ProXL.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.MoneyInWord
{
    /// <summary>
    /// Each amount of a range in Russian words, with the options of MoneyInWords, in the cell on
    /// its right.
    /// </summary>
    public partial class FrmMoneyInWord : FrmBase
    {
        public FrmMoneyInWord()
        {
            InitializeComponent();
            refEditRange.Text = XlUtils.GetSelectionRange();
            cboCurrency.SelectedIndex = 0;
            cboCase.SelectedIndex = 0;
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

                string currency = ((string)cboCurrency.SelectedItem).Substring(0, 3);
                var skipped = new List<string>();
                Excel.Range range = XlUtils.GetUsedRange(XlApp.Range[refEditRange.Text]);
                foreach (Excel.Range cell in range == null ? new Excel.Range[0] : (System.Collections.IEnumerable)range.Cells)
                {
                    try
                    {
                        string amount = Convert.ToString((object)cell.Value, CultureInfo.InvariantCulture);
                        cell.Offset[0, 1].Value = NumberFunctions.MoneyInWords(amount, currency, cboCase.SelectedIndex + 1, chkAmountShow.Checked,
                            chkFractionInWords.Checked, chkShowEmptyFraction.Checked, chkBraceShow.Checked, chkUppercase.Checked);
                    }
                    catch (FormatException)
                    {
                        skipped.Add(cell.get_Address(false, false));
                    }
                }
                if (skipped.Count > 0)
                {
                    MessageBox.Show("Эти ячейки пусты или не содержат числа, они пропущены: " + string.Join(", ", skipped), "Сумма прописью", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Close();
            });
        }
    }
}
