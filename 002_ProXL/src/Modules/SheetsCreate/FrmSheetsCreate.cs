/*
 * Collects sheet names either from the lines of the text box or from the displayed text of a
 * range's used cells. It then trims them, drops blanks and case-insensitive repeats, and checks
 * every name before any sheet is added. Each check returns with a message when it fails, so sheets
 * are added only after the whole list passes. The radio buttons' handler keeps only the chosen
 * source's input enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using ProXL.Base;
using ProXL.Utils;

namespace ProXL.Modules.SheetsCreate
{
    /// <summary>
    /// Creates sheets after the last sheet of the active workbook, named from the list typed (one name
    /// a line) or from the texts of a range's cells.
    /// </summary>
    public partial class FrmSheetsCreate : FrmBase
    {
        public FrmSheetsCreate()
        {
            InitializeComponent();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                var names = new List<string>();
                if (rbtnRange.Checked)
                {
                    if (!XlUtils.IsRange(refEditRange.Text))
                    {
                        MessageFormFillError("Вы некорректно указали диапазон");
                        return;
                    }
                    // Only the used part of the entered range is read; a null result adds nothing
                    // and so ends at the empty-list message below.
                    var cells = XlUtils.GetUsedRange(XlApp.Range[refEditRange.Text]);
                    if (cells != null)
                    {
                        foreach (Range cell in cells)
                        {
                            // Text is what the cell displays, so formatted numbers give their
                            // shown form.
                            names.Add((string)cell.Text);
                        }
                    }
                }
                else
                {
                    names.AddRange(txtNames.Lines);
                }

                // Blank lines and repeats are left out, as Excel's names ignore case.
                names = names.Select(n => n.Trim()).Where(n => n != "").Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                if (names.Count == 0)
                {
                    MessageFormFillError("Список имен листов пуст");
                    return;
                }

                var workbook = XlApp.ActiveWorkbook;
                // Every bad name is gathered so one message lists them all; existing names match
                // ignoring case, so "Data" clashes with a sheet "DATA".
                var wrong = names.Where(n => !XlUtils.IsValidSheetName(n) || workbook.Worksheets.Cast<Worksheet>().Any(ws => string.Equals(ws.Name, n, StringComparison.OrdinalIgnoreCase))).ToList();
                if (wrong.Count > 0)
                {
                    MessageFormFillError("Эти имена недопустимы или уже заняты другими листами:\n" + string.Join("\n", wrong));
                    return;
                }

                // Names are added in list order, the order they were typed or read from the range,
                // keeping each name's first appearance.
                XlUtils.DoFast(() =>
                {
                    foreach (var name in names)
                    {
                        XlUtils.AddSheet(workbook, name);
                    }
                });
                Close();
            });
        }

        private void Source_CheckedChanged(object sender, EventArgs e)
        {
            txtNames.Enabled = rbtnList.Checked;
            refEditRange.Enabled = rbtnRange.Checked;
        }
    }
}
