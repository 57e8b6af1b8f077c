using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using MsForms = System.Windows.Forms;

using OfficeTools = Microsoft.Office.Tools.Excel;

using MS.Functions;

using ProXL.Base;
using ProXL.Modules.SplitIntoSheets;
using ProXL.Utils;
using Microsoft.Office.Tools;
using Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.SplitIntoSheets
{
    public partial class FrmSplitIntoSheets : FrmBase
    {
        /// <summary>
        /// Two passes over the selection below the header: the first creates one sheet per distinct
        /// key, the second appends each row to its sheet.
        /// </summary>
        private void SplitByColumnValues(bool NameByCellValue,
            bool NameByNumbers, bool NameByStandart,
            bool IsCreateHeader, bool IsCreateNewName,
            bool typeOfOutput) {
            var startSheet = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Excel.Worksheet newSh = new Excel.Worksheet();
            // Set to false as soon as a data row has an empty key cell; drives the closing
            // warning.
            bool isEmpty = true;
            var selection = XlApp.Range[refRange.Text];
            int headerRows = (int)numericRowsInHeader.Value;
            List<string> listOfNames = new List<string>();

            // Row i is 1-based within the selection, so the sheet row is selection.Row + i - 1;
            // the key column is likewise offset from selection.Column.
            for (int i = headerRows + 1; i <= selection.Rows.Count; i++)
            {
                if (startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1].Value == null)
                {
                    isEmpty = false;
                    continue;
                }

                // Keys are compared as strings, so 5 and "5" share one sheet.
                if (!listOfNames.Contains((startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString())) {
                    listOfNames.Add((startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString());
                    if (IsCreateNewName)
                    {
                        newSh = XlUtils.AddSheet((startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString() + "." + nameCounter);
                    }
                    else
                    {
                        newSh = XlUtils.AddSheet((startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString()); //добавление нового листа с названием столбца
                    }

                    if (IsCreateHeader)
                    {
                        // Copies the first headerRows rows across the full selection width to A1
                        // of the new sheet.
                        startSheet.Range[startSheet.Cells[selection.Row, selection.Column], startSheet.Cells[selection.Row + headerRows - 1, selection.Column + selection.Columns.Count - 1]].Copy(newSh.Cells[1, 1]); //добавление шапки на новый лист
                    }
                }
            }
            listOfNames.Clear();

            for (int i = headerRows + 1; i <= selection.Rows.Count; i++)
            {
                if (startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1].Value == null)
                {
                    continue;
                }
                string name = (startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString();

                if (!IsCreateNewName)
                {
                    // Looks the sheet up by key in _wb, so the sheets created above must live in
                    // that workbook.
                    newSh = (Excel.Worksheet)_wb.Worksheets[name];
                }
                else
                {
                    try
                    {
                        // With a counter suffix, falls back to the unsuffixed name when the
                        // suffixed lookup throws.
                        newSh = (Excel.Worksheet)_wb.Worksheets[name + "." + nameCounter.ToString()];
                    }
                    catch
                    {
                        newSh = (Excel.Worksheet)_wb.Worksheets[name];
                    }
                }

                (startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value
                    = (startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString().Split('.')[0];

                // Appends below existing content; a sheet with three used rows receives the next
                // row at row 4.
                int start = newSh.UsedRange.Rows.Count + 1;
                if (!IsCreateHeader)
                {
                    // An empty sheet still reports one used row, so without a header the first row
                    // would land at row 2; this starts it at row 1.
                    if (newSh.Cells[1, 1].Value == null)
                    {
                        start = 1;
                    }
                }

                if (typeOfOutput)
                {
                    startSheet.Range[startSheet.Cells[selection.Row + i - 1, selection.Column], startSheet.Cells[selection.Row + i - 1, selection.Column + selection.Columns.Count - 1]].Copy(newSh.Cells[start, 1]); //копирование строк с одинаковым названием на новый лист 
                }
                else
                {
                    // Values-only path copies the row as a 1 x width array, dropping formatting.
                    var array = new object[1, selection.Columns.Count];
                    array = (object[,])startSheet.Range[startSheet.Cells[selection.Row + i - 1, selection.Column], startSheet.Cells[selection.Row + i - 1, selection.Column + selection.Columns.Count - 1]].Value;
                    newSh.Range[newSh.Cells[start, 1], newSh.Cells[start, selection.Columns.Count]].Value = array;
                }
            }

            NameSheets(NameByStandart, startSheet, newSh, IsCreateNewName, NameByNumbers);

            if (!isEmpty)
            {
                MsForms.MessageBox.Show("Были встречены пустые ячейки, не все строки распределены", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
