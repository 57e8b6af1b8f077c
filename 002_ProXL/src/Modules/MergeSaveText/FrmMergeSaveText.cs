using System;
using ProXL.Base;
using ProXL.Modules.Commands;
using ProXL.Utils;

namespace ProXL.Modules.MergeSaveText
{
    /// <summary>
    /// Merges a range into one cell that keeps the texts of all its cells, joined by the delimiter
    /// chosen or by line breaks.
    /// </summary>
    public partial class FrmMergeSaveText : FrmBase
    {
        public FrmMergeSaveText()
        {
            InitializeComponent();
            refEditRange.Text = XlUtils.GetSelectionRange();
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void NewLine_CheckedChanged(object sender, EventArgs e)
        {
            txtDelimiter.Enabled = !chkNewLine.Checked;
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

                // Excel would ask whether to keep the first cell's value only.
                XlUtils.DoNoAlerts(() => RangeCommands.MergeRangeSaveText(XlApp.Range[refEditRange.Text], chkNewLine.Checked ? "\n" : txtDelimiter.Text));
                Close();
            });
        }
    }
}
