/*
 * Puts the rouble rate of a chosen currency on a chosen date into the active cell. The currency
 * list loads when the form opens. On OK the currency code is read back from the selected item, the
 * rate is fetched, and the result is written as a number.
 */
using System;
using System.Windows.Forms;
using MS.Functions;
using ProXL.Base;

namespace ProXL.Modules.GetCurrency
{
    /// <summary>
    /// The official rouble rate of a currency on a date into the active cell.
    /// </summary>
    public partial class FrmCurrency : FrmBase
    {
        public FrmCurrency()
        {
            InitializeComponent();
            // Filling the list on Load rather than in the constructor lets RunCommand report a
            // failure with the form already in place.
            Load += (sender, e) => RunCommand(() =>
            {
                foreach (var (code, name) in CurrencyFunctions.GetCurrencyList())
                {
                    cboCurrency.Items.Add(code + " — " + name);
                }
            });
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void Ok(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                // The list is a drop-down list, so a negative index only means nothing was chosen
                // yet.
                if (cboCurrency.SelectedIndex < 0)
                {
                    MessageFormFillError("Выберите валюту");
                    return;
                }
                decimal rate;
                try
                {
                    // Each item is built as code, dash, name, so the first three characters are
                    // taken as the code. Taking Date drops the picker's time of day.
                    rate = CurrencyFunctions.GetCurrency(dtpDate.Value.Date, ((string)cboCurrency.SelectedItem).Substring(0, 3), chkForOne.Checked);
                }
                catch (ArgumentException ex)
                {
                    // An ArgumentException from the lookup is shown as a notice, and the form
                    // stays open so the user can change the date or currency.
                    MessageBox.Show(ex.Message, "Курс валюты", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The decimal is converted to double before it is assigned to the cell.
                XlApp.ActiveCell.Value = (double)rate;
                Close();
            });
        }
    }
}
