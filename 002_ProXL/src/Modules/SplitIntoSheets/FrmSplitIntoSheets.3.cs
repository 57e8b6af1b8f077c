using System.Collections.Generic;

namespace ProXL.Modules.SplitIntoSheets
{
    public partial class FrmSplitIntoSheets : Base.FrmBase
    {
        /// <summary>
        /// Разделить лист на несколько листов по цвету столбца
        /// </summary>
        /// <param name="NameByCellValue">Имя листа по значению</param>
        /// <param name="NameByNumbers">Имя листа нумерацией</param>
        /// <param name="NameByStandart">Имя листа по умолчанию</param>
        /// <param name="IsCreateHeader">Добавлять заголовок ко всем новым листам</param>
        /// <param name="IsCreateNewName">Создавать новый лист при одинаковом имени</param>
        /// <param name="typeOfOutput">Вывод данных. True: скопировать, False: перезаписать</param>
        private void SplitByColumnColor(bool NameByCellValue, bool NameByNumbers, bool NameByStandart, bool IsCreateHeader, bool IsCreateNewName, bool typeOfOutput)
        {
            var worksheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            var newSheet = new Microsoft.Office.Interop.Excel.Worksheet();
            bool sheetHasNoSameColor = true;
            var refR = XlApp.Range[refRange.Text];
            //собираем уникальные цвета столбца в список List<string>
            int yHeader = (int)numericRowsInHeader.Value;
            var arrayOfColor = new List<string>();
            // Two passes over the data rows: this one creates one sheet per distinct fill colour,
            // named by the colour's numeric value, and the second pass copies rows into those
            // sheets. Rows start after the yHeader header rows.
            for (int i = yHeader + 1; i <= refR.Rows.Count; i++)
            {
                if (
                    !arrayOfColor.Contains(
                        (worksheet.Cells[refR.Row + i - 1, numericByColumnValues.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString())
                    )
                {
                    // Only the first row with a given colour creates a sheet, so each colour
                    // yields exactly one new sheet.
                    arrayOfColor.Add((worksheet.Cells[refR.Row + i - 1, numericByColumnValues.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString());
                    if (IsCreateNewName)
                    {
                        sheetHasNoSameColor = true;
                        foreach (Microsoft.Office.Interop.Excel.Worksheet wsheet in _wb.Sheets)
                        {
                            // A sheet already named after this colour is not reused; the new sheet
                            // gets the colour plus "." and nameCounter instead.
                            if (wsheet.Name == (worksheet.Cells[refR.Row + i - 1, numericByColumnValues.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString())
                            {
                                newSheet = Utils.XlUtils.AddSheet(_wb, (worksheet.Cells[refR.Row + i - 1, numericByColumnValues.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString() + "." + nameCounter);
                                sheetHasNoSameColor = false;
                                break;
                            }
                        }
                        if (sheetHasNoSameColor)
                        {
                            newSheet = Utils.XlUtils.AddSheet(_wb, (worksheet.Cells[refR.Row + i - 1, numericByColumnValues.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString());
                        }
                    }
                    else
                    {
                        newSheet = Utils.XlUtils.AddSheet(_wb, (worksheet.Cells[refR.Row + i - 1, numericByColumnValues.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString());
                    }
                    if (IsCreateHeader)
                    {
                        // The header block is yHeader rows by the full table width, pasted at A1,
                        // so data rows are appended below it.
                        worksheet.Range[worksheet.Cells[refR.Row, refR.Column], worksheet.Cells[refR.Row + yHeader - 1, refR.Column + refR.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);
                    }
                }
            }
            // The colour list is only needed for creating sheets; the second pass looks sheets up
            // by name.
            arrayOfColor.Clear();

            for (int i = yHeader + 1; i <= refR.Rows.Count; i++)
            {
                string indexColor = (worksheet.Cells[refR.Row + i - 1, numericByColumnValues.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString();
                if (!IsCreateNewName)
                {
                    newSheet = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Worksheets[indexColor];
                }
                else
                {
                    // The suffixed name exists only for colours that clashed with an existing
                    // sheet; otherwise the lookup throws and the plain colour name is used.
                    try { newSheet = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Worksheets[indexColor + "." + nameCounter.ToString()]; }
                    catch { newSheet = (Microsoft.Office.Interop.Excel.Worksheet)_wb.Worksheets[indexColor]; }
                }
                //определяем последнюю строку в листе назначения
                int startRowNewSheet = newSheet.UsedRange.Rows.Count + 1;
                // An empty sheet still reports one used row, so without this check the first row
                // would land on row 2.
                if (((Microsoft.Office.Interop.Excel.Range)(newSheet.Cells[1, 1])).Value == null)
                {
                    startRowNewSheet = 1;
                }
                if (typeOfOutput)
                {
                    // Copy keeps formatting, including the fill colour.
                    worksheet.Range[worksheet.Cells[refR.Row + i - 1, refR.Column], worksheet.Cells[refR.Row + i - 1, refR.Column + refR.Columns.Count - 1]].Copy(newSheet.Cells[startRowNewSheet, 1]);
                }
                else
                {
                    object[,] dataHeader = new object[1, refR.Columns.Count];
                    // Value-only output: the row is read as a 1×N array and written in one call,
                    // dropping formatting.
                    dataHeader = (object[,])worksheet.Range[worksheet.Cells[refR.Row + i - 1, refR.Column], worksheet.Cells[refR.Row + i - 1, refR.Column + refR.Columns.Count - 1]].Value;
                    newSheet.Range[newSheet.Cells[startRowNewSheet, 1], newSheet.Cells[startRowNewSheet, refR.Columns.Count]].Value = dataHeader;
                }
            }
            // Final naming receives only the last sheet written in the loop.
            NameSheets(NameByStandart, worksheet, newSheet, IsCreateNewName, NameByNumbers);
        }
    }
}
