/*
 * Copies the cells of a table into one unbroken line of cells that starts at a target cell. The
 * constructor loads the saved choices from the shared TableTransformSettings into the radio
 * buttons and check box. Ok_Click checks both addresses, does the copying inside XlUtils.DoFast,
 * and only then writes the choices back to the settings and closes. A refused address or Cancel
 * therefore leaves the settings as they were.
 */
using System;
using ProXL.Base;
using ProXL.Utils;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.TableTrasform
{
    /// <summary>
    /// Writes the cells of a table out as one list from a target cell: the table read row after row
    /// or column after column, the list going down a column or along a row, with the cells'
    /// formats or their values only.
    /// </summary>
    public partial class FrmTrasformTable : FrmBase
    {
        /// <summary>
        /// Shared with the caller: the form reads its starting choices from it and writes the last
        /// used ones back only after a run that passed both address checks.
        /// </summary>
        private readonly TableTransformSettings _settings;

        public FrmTrasformTable(TableTransformSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            rbtnReadByRows.Checked = _settings.ReadByRows;
            rbtnReadByColumns.Checked = !_settings.ReadByRows;
            rbtnPrintByRows.Checked = _settings.PrintByRows;
            rbtnPrintByColumns.Checked = !_settings.PrintByRows;
            chkTypeOfOutput.Checked = _settings.TypeOfOutPut;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (!XlUtils.IsRange(refEditRange.Text))
                {
                    MessageFormFillError("Укажите диапазон таблицы");
                    return;
                }
                if (!XlUtils.IsRange(refEditTarget.Text))
                {
                    MessageFormFillError("Укажите ячейку, с которой выводить список");
                    return;
                }

                Excel.Range source = XlApp.Range[refEditRange.Text];
                Excel.Range target = XlApp.Range[refEditTarget.Text];
                bool byRows = rbtnReadByRows.Checked, printByRows = rbtnPrintByRows.Checked;
                int rows = source.Rows.Count, columns = source.Columns.Count;
                XlUtils.DoFast(() =>
                {
                    // n counts the cells written so far and is the offset from target. It is never
                    // reset between outer iterations, so the list has no gaps: a 2×3 table read by
                    // rows puts cell (2,1) at offset 3, right after (1,3) at offset 2.
                    int n = 0;
                    for (int i = 1; i <= (byRows ? rows : columns); i++)
                    {
                        for (int j = 1; j <= (byRows ? columns : rows); j++, n++)
                        {
                            // Reading by columns swaps the indices, so the inner loop walks down
                            // one column before moving to the next.
                            Excel.Range cell = byRows ? source.Cells[i, j] : source.Cells[j, i];
                            Excel.Range to = printByRows ? target.Offset[0, n] : target.Offset[n, 0];
                            if (chkTypeOfOutput.Checked)
                            {
                                // Range.Copy with a destination brings formats and formulas along,
                                // while the else branch writes only the value.
                                cell.Copy(to);
                            }
                            else
                            {
                                to.Value = cell.Value;
                            }
                        }
                    }
                });

                _settings.ReadByRows = byRows;
                _settings.PrintByRows = printByRows;
                _settings.TypeOfOutPut = chkTypeOfOutput.Checked;
                Close();
            });
        }
    }
}
