/*
 * Translates the cell range from the form in place, one cell at a time. A cell's displayed text
 * goes to HttpFunctions.Translate, and its Value is overwritten with the result. A run stops
 * early, leaving the form open, when the service returns one of three known setup messages.
 * Otherwise the form closes after the last cell.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using MS.Functions;
using ProXL.Utils;

namespace ProXL.Modules.Translate
{
    public partial class FrmTranslateRange
    {
        /// <summary>
        /// Перевод ячеек
        /// </summary>
        private void Translate()
        {
            if (!CheckForm()) return;
            // The "whole sheet" box overrides whatever address is typed in refRange.
            var cells = chkWholeSheet.Checked
                ? (XlApp.ActiveSheet as Worksheet).UsedRange
                : XlApp.Range[refRange.Text];
            cells = XlUtils.GetVisibleConstants(cells);
            // A null result from XlUtils.GetVisibleConstants ends the method without closing the
            // form.
            if (cells == null) return;
            foreach (var cell in cells.Cells)
            {
                var c = cell as Range;
                var translate = string.Empty;
                // The items are anonymous objects built in LoadList, so dynamic is needed to read
                // Value, the language code such as "en".
                string translateTo = ((dynamic)cboLangTo.SelectedItem).Value;
                if (chkLangAuto.Checked)
                {
                    translate = HttpFunctions.Translate((string)c.Text, translateTo, _apiKey, null);
                }
                else
                {
                    string langFrom = ((dynamic)cboLangFrom.SelectedItem).Value;
                    translate = HttpFunctions.Translate((string)c.Text, translateTo, _apiKey, langFrom);
                }

                // Only these three exact strings stop the run. Any other returned text is written
                // to the cell. Cells written before the stop keep their translations.
                if (translate == "Задайте API ключ в личном кабинете программы" ||
                    translate == "Указанный API ключ недействителен" ||
                    translate == "Пополните баланс для перевода текста")
                {
                    MessageBox.Show(translate, "Необходимо настроить перевод", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                c.Value = translate;
            }

            Close();
        }
    }
}
