namespace ProXL.Modules.SplitIntoSheets
{
    public partial class FrmSplitIntoSheets : ProXL.Base.FrmBase
    {
        /// <summary>
        /// Splits the selected table into new sheets, one per block of rows ending at a row whose
        /// first column is empty; typeOfOutput true copies with formatting, false copies values
        /// only.
        /// </summary>
        private void SplitByTableBreaks(bool NameByCellValue, bool NameByNumbers, bool NameByStandart, bool IsCreateHeader, bool IsCreateNewName, bool typeOfOutput)
        {
            // КОД РАЗБИЕНИЯ
            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Microsoft.Office.Interop.Excel.Worksheet newSheet = new Microsoft.Office.Interop.Excel.Worksheet();
            Microsoft.Office.Interop.Excel.Range range = XlApp.Range[refRange.Text];
            int j = (int)numericRowsInHeader.Value;
            int i = range.Row;
            int c = range.Columns.Count;
            // The scan starts at sheet row j + 1, not at range.Row + j, so this first cut matches
            // the header only when the table begins on row 1.
            i = j + 1;
            // Stops at the first empty cell in the table's first column; i is that blank row, so
            // the first block ends at i - 1.
            while (sheet.Cells[i, range.Column].Value != null)
            {
                i++;
            }
            if (IsCreateNewName)
                newSheet = ProXL.Utils.XlUtils.AddSheet(" Разбиение до строки " + i.ToString() + " (" + nameCounter.ToString() + ")");

            else
                newSheet = ProXL.Utils.XlUtils.AddSheet("Разбиение до строки " + i.ToString());
            if (IsCreateHeader)
            {
                if (typeOfOutput)
                {
                    sheet.Range[sheet.Cells[range.Row, range.Column], sheet.Cells[i - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);

                }
                else
                {
                    // Size is rows range.Row..i-1, e.g. range.Row 1, i 6 gives 5 rows; the array
                    // is replaced by the Value read below.
                    object[,] valueArr = new object[i - range.Row, range.Columns.Count];
                    valueArr = sheet.Range[sheet.Cells[range.Row, range.Column], sheet.Cells[i - 1, range.Column + range.Columns.Count - 1]].Value;
                    newSheet.Range[newSheet.Cells[1, 1], newSheet.Cells[i - range.Row, range.Columns.Count]].Value = valueArr;
                }
            }
            else if (typeOfOutput)
            {
                sheet.Range[sheet.Cells[range.Row + j, range.Column], sheet.Cells[i - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);
            }
            else
            {
                // Header rows are skipped here, so with range.Row 1, j 2, i 6 the block is 3 rows.
                object[,] valueArr = new object[i - range.Row - j, range.Columns.Count];
                valueArr = sheet.Range[sheet.Cells[range.Row + j, range.Column], sheet.Cells[i - 1, range.Column + range.Columns.Count - 1]].Value;
                newSheet.Range[newSheet.Cells[1, 1], newSheet.Cells[i - range.Row - j, range.Columns.Count]].Value = valueArr;
            }
            // k runs one row past the selection's end, so a block ending at the selection's last
            // row is still cut when the row below it is empty.
            for (int k = i + 1; k <= range.Row + range.Rows.Count; k++)
            {
                if (sheet.Cells[k, range.Column].Value == null)
                {
                    if (IsCreateNewName)
                        newSheet = ProXL.Utils.XlUtils.AddSheet(" Разбиение до строки " + k.ToString() + " (" + nameCounter.ToString() + ")");

                    else
                        newSheet = ProXL.Utils.XlUtils.AddSheet("Разбиение до строки " + k.ToString());
                    if (IsCreateHeader)
                    {
                        // The header is always copied with formatting, even in values-only mode.
                        sheet.Range[sheet.Cells[range.Row, range.Column], sheet.Cells[range.Row + j - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);
                        if (typeOfOutput)
                        {
                            // Data rows sit between the previous blank row i and the current blank
                            // row k, placed below the j header rows.
                            sheet.Range[sheet.Cells[i + 1, range.Column], sheet.Cells[k - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[j + 1, 1]);

                        }
                        else
                        {
                            object[,] valueArr = new object[k - i - 1, range.Columns.Count];
                            valueArr = sheet.Range[sheet.Cells[i + 1, range.Column], sheet.Cells[k - 1, range.Column + range.Columns.Count - 1]].Value;
                            newSheet.Range[newSheet.Cells[j + 1, 1], newSheet.Cells[j + k - i - 1, range.Columns.Count]].Value = valueArr;
                        }

                    }
                    else if (typeOfOutput)
                    {
                        sheet.Range[sheet.Cells[i + 1, range.Column], sheet.Cells[k - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);
                    }
                    else
                    {
                        object[,] valueArr = new object[k - i - 1, range.Columns.Count];
                        valueArr = sheet.Range[sheet.Cells[i + 1, range.Column], sheet.Cells[k - 1, range.Column + range.Columns.Count - 1]].Value;
                        newSheet.Range[newSheet.Cells[1, 1], newSheet.Cells[k - i - 1, range.Columns.Count]].Value = valueArr;
                    }
                    // The current blank row becomes the lower edge of the next block.
                    i = k;
                }
            }
            // КОНЕЦ КОДА РАЗБИЕНИЯ
            NameSheets(NameByStandart, sheet, newSheet, IsCreateNewName, NameByNumbers);
        }
    }
}
