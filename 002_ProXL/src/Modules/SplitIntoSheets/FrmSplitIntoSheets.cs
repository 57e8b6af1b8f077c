/*
 * Splits a table picked in a RefEdit on the active sheet into new worksheets, in one of four ways:
 * fixed-size row chunks, blocks separated by blank cells in the table's first column, the fill
 * colour of a chosen column, or the values of a chosen column. The OK handler reads the checked
 * naming, header and output options and passes them to ToSheets as flags. Each splitter reads the
 * range, the header row count and, where it needs one, its own spinner from the form's controls.
 * Each creates sheets through XlUtils.AddSheet, can copy the header rows to the top of each sheet,
 * and writes rows either with Excel's Copy (formats included) or as values only. The colour and
 * value splitters build a key-to-sheet dictionary in a first pass and append rows in a second;
 * every splitter ends by handing its source sheet and last sheet to NameSheets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ProXL.Controls;
using ProXL.Utils;
using ProXL.Base;
using Excel = Microsoft.Office.Interop.Excel;
using MsForms = System.Windows.Forms;

namespace ProXL.Modules.SplitIntoSheets
{
    public partial class FrmSplitIntoSheets : FrmBase
    {
        /// <summary>
        /// Source of the initial control states, copied into the controls by the constructor.
        /// </summary>
        private readonly SplitIntoSheetsSettings _settings;
        /// <summary>
        /// Workbook that was active when the form was built; the colour splitter checks this
        /// workbook's sheet names and adds its sheets here.
        /// </summary>
        private readonly Excel.Workbook _wb;
        private IContainer components;
        private Label label1;
        private Label label2;
        private NumericUpDown numericRowsInHeader;
        private RefEdit refRange;
        private GroupBox grpBoxDivisionPrinciple;
        private RadioButton rdbByRowsCount;
        private RadioButton rdbByTableBreaks;
        private RadioButton rdbByColumnColor;
        private RadioButton rdbByColumnValues;
        private Label label3;
        private NumericUpDown numericByRowsCount;
        private NumericUpDown numericByColumnColor;
        private NumericUpDown numericByColumnValues;
        private GroupBox grpBoxSheetsName;
        private RadioButton rdbNameByStandart;
        private RadioButton rdbNameByNumbers;
        private RadioButton rdbNameByCellValue;
        private CheckBox chkIsCreateNewNames;
        private CheckBox chkCopyHeader;
        private CheckBox chkTypeOfOutput;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Initialised before the constructor body runs, so the constructor can read the active
        /// workbook from it.
        /// </summary>
        private readonly Excel.Application _app = Globals.ThisAddIn.Application;

        /// <summary>
        /// The workbook's sheets before the split, which the naming options leave alone.
        /// </summary>
        private readonly List<Excel.Worksheet> _sheetsBefore = new List<Excel.Worksheet>();

        public FrmSplitIntoSheets(SplitIntoSheetsSettings settings)
        {
            // Creates the controls; the settings below are copied into them, so this call must
            // come first.
            InitializeComponent();

            _wb = _app.ActiveWorkbook;
            _settings = settings;
            numericRowsInHeader.Value = _settings.RowsInHeader;
            // Of the four division options, only the column-values radio button is set from the
            // settings here.
            rdbByColumnValues.Checked = _settings.ByColumnValues;
            rdbNameByCellValue.Checked = _settings.NameByCellValue;
            rdbNameByNumbers.Checked = _settings.NameByNumbers;
            rdbNameByStandart.Checked = _settings.NameByStandart;
            chkIsCreateNewNames.Checked = _settings.IsCreateNewName;
            chkTypeOfOutput.Checked = _settings.TypeOfOutPut;
            chkCopyHeader.Checked = _settings.IsCopyHeader;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // The checked states are read when the lambda runs and go to ToSheets as plain flags.
            RunCommand(() =>
                       	{
							ToSheets(rdbNameByCellValue.Checked, rdbNameByNumbers.Checked, 
								rdbNameByStandart.Checked, chkCopyHeader.Checked, chkIsCreateNewNames.Checked,
								chkTypeOfOutput.Checked);
                       	});
        }

        /// <summary>
        /// Cuts the data rows below the header into consecutive chunks of numericByRowsCount rows
        /// and puts each chunk on its own new sheet. With the header option the header rows go to
        /// A1 and the chunk starts right under them; without it the chunk starts at A1.
        /// </summary>
        private void SplitByRowsCount(bool NameByCellValue, bool NameByNumbers, 
			bool NameByStandart, bool IsCreateHeader, bool IsCreateNewName, bool typeOfOutput)
        {
            Excel.Worksheet sourceSheet = (Excel.Worksheet) Globals.ThisAddIn.Application.ActiveSheet;
            Excel.Worksheet newSheet = null;

            // The RefEdit text is resolved as an address; its Row, Column and size set every
            // coordinate used below.
            Excel.Range sourceRange = XlApp.Range[refRange.Text];
            int rowsInHeaderCount = (int) numericRowsInHeader.Value;
            // rowsInTableCount is the loop step; the spinner's minimum of 1 keeps the loop advancing.
            int rowsInTableCount = (int) numericByRowsCount.Value;
            int columnsInTableCount = sourceRange.Columns.Count;

            // k counts data rows already handled, relative to the first row below the header.
            // Example: a 10-row range at row 1 with 1 header row and chunks of 4 gives k = 0, 4, 8
            // and stops at 12, since 12 is not below 9; lastRow comes to 5, 9 and 10, so the
            // chunks are rows 2–5, 6–9 and 10.
            for (int k = 0; k < sourceRange.Rows.Count - rowsInHeaderCount; k += rowsInTableCount)
            {
                // The last part ends with the table's own last row.
                int lastRow = Math.Min(sourceRange.Row + rowsInHeaderCount + k + rowsInTableCount, sourceRange.Row + sourceRange.Rows.Count) - 1;
                // The name shows k plus the chunk size, a count of data rows rather than a sheet
                // row, so the chunks above are named 4, 8 and 12. With IsCreateNewName,
                // nameCounter is added in brackets and AddSheet gets false.
                if (IsCreateNewName)
                {
                    newSheet = XlUtils.AddSheet(@"Разбиение до строки " + (k + rowsInTableCount) + " (" +
                                                 nameCounter + ")", false);
                }
                else
                {
                    newSheet = XlUtils.AddSheet(@"Разбиение до строки " + (k + rowsInTableCount));
                }
                if (IsCreateHeader)
                {
                    // The header is the first rowsInHeaderCount rows of the range, copied with
                    // formats to A1 of every chunk sheet.
                    sourceSheet.Range[sourceSheet.Cells[sourceRange.Row, sourceRange.Column],
                                          sourceSheet.Cells[(sourceRange.Row + rowsInHeaderCount - 1),
                                                                (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy(
                                                                                                        newSheet.Cells[
                                                                                                            1,
                                                                                                            1]);
                    // true copies the chunk with formats straight to the destination; false goes
                    // through the clipboard and pastes values only.
                    if (typeOfOutput)
                    {
                        sourceSheet.Range[sourceSheet.Cells[sourceRange.Row + rowsInHeaderCount + k, sourceRange.Column],
                                              sourceSheet.Cells[
                                                  lastRow,
                                                  (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy(
                                                                                          newSheet.Cells[
                                                                                              rowsInHeaderCount + 1,
                                                                                              1]);
                    }
                    else
                    {
                        // Copy without a destination puts the chunk on the clipboard, and the
                        // PasteSpecial that follows writes only its values, starting under the
                        // header.
                        sourceSheet.Range[sourceSheet.Cells[sourceRange.Row + rowsInHeaderCount + k, sourceRange.Column],
                                              sourceSheet.Cells[
                                                  lastRow,
                                                  (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy();
                        (newSheet.Cells[rowsInHeaderCount + 1, 1] as Excel.Range).PasteSpecial(Excel.XlPasteType.xlPasteValues, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
                    }
                }
                else
                {
                    // Without the header option the chunk lands at A1, in the same two output
                    // modes.
                    if (typeOfOutput)
                    {
                        sourceSheet.Range[sourceSheet.Cells[sourceRange.Row + rowsInHeaderCount + k, sourceRange.Column],
                                              sourceSheet.Cells[
                                                  lastRow,
                                                  (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy(
                                                                                          newSheet.Cells[1, 1]);
                    }
                    else
                    {
                        sourceSheet.Range[sourceSheet.Cells[sourceRange.Row + rowsInHeaderCount + k, sourceRange.Column],
                                              sourceSheet.Cells[
                                                  lastRow,
                                                  (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy();
                        (newSheet.Cells[1, 1] as Excel.Range).PasteSpecial(Excel.XlPasteType.xlPasteValues, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
                    }
                }
            }

            // Only the last sheet created is passed on; with no data rows the loop never runs and
            // newSheet is still null here.
            NameSheets(NameByStandart, sourceSheet, newSheet, IsCreateNewName,
                       NameByNumbers);
        }

        /// <summary>
        /// Splits at blank cells in the range's first column: each run of filled cells becomes one
        /// sheet. The first block is handled before the loop because, with the header option, it is
        /// copied together with the header as one contiguous range.
        /// </summary>
        private void SplitByTableBreaks(bool NameByCellValue, bool NameByNumbers, bool NameByStandart, bool IsCreateHeader, bool IsCreateNewName, bool typeOfOutput)
        {
            // КОД РАЗБИЕНИЯ
            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Microsoft.Office.Interop.Excel.Worksheet newSheet = null;
            Microsoft.Office.Interop.Excel.Range range = XlApp.Range[refRange.Text];
            int j = (int)numericRowsInHeader.Value;
            // The scan starts at the first row below the j header rows of the table.
            int i = range.Row + j;
            // Moves i past the filled cells of the first block, so i ends on its first blank row;
            // this scan is not bounded by the range's row count.
            while (sheet.Cells[i, range.Column].Value != null)
            {
                i++;
            }
            // Unlike the sheets from the loop below, this first sheet is named after i, the
            // absolute sheet row of the blank that ends the block.
            if (IsCreateNewName)
                newSheet = ProXL.Utils.XlUtils.AddSheet(" Разбиение до строки " + i.ToString() + " (" + nameCounter.ToString() + ")", false);

            else
                newSheet = ProXL.Utils.XlUtils.AddSheet("Разбиение до строки " + i.ToString());
            if (IsCreateHeader)
            {
                // Header and first block are adjacent, rows range.Row to i − 1, so one copy covers
                // both.
                if (typeOfOutput)
                {
                    sheet.Range[sheet.Cells[range.Row, range.Column], sheet.Cells[i - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);

                }
                else
                {
                    // Values path: the block is read as a 2-D array and written to a target of i −
                    // range.Row rows, the same size, dropping formats.
                    object valueArr = sheet.Range[sheet.Cells[range.Row, range.Column], sheet.Cells[i - 1, range.Column + range.Columns.Count - 1]].Value;
                    newSheet.Range[newSheet.Cells[1, 1], newSheet.Cells[i - range.Row, range.Columns.Count]].Value = valueArr;
                }
            }
            else if (typeOfOutput)
            {
                // Without the header option only rows range.Row + j to i − 1 are taken.
                sheet.Range[sheet.Cells[range.Row + j, range.Column], sheet.Cells[i - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);
            }
            else
            {
                object valueArr = sheet.Range[sheet.Cells[range.Row + j, range.Column], sheet.Cells[i - 1, range.Column + range.Columns.Count - 1]].Value;
                // Target height i − range.Row − j equals the block's row count, so the array fits
                // exactly.
                newSheet.Range[newSheet.Cells[1, 1], newSheet.Cells[i - range.Row - j, range.Columns.Count]].Value = valueArr;
            }
            // i holds the row of the last break seen. The bound is one row past the range, so a
            // block that ends on the range's last row is closed by the row below it when that
            // row's first cell is blank. Example: rows 1–10 with 1 header row and blanks at 5 and
            // 9 give a first sheet of rows 1–4; then k = 9 closes rows 6–8 and k = 11 closes row
            // 10.
            for (int k = i + 1; k <= range.Row + range.Rows.Count; k++)
            {
                // Only the first column of the range decides a break; blank cells in other columns
                // do not.
                if (sheet.Cells[k, range.Column].Value == null)
                {
                    // A blank row right below another ends no block: the next starts below both.
                    if (k == i + 1)
                    {
                        i = k;
                        continue;
                    }
                    // Sheets from the loop are named after k, the blank row that ends the block.
                    if (IsCreateNewName)
                        newSheet = ProXL.Utils.XlUtils.AddSheet(" Разбиение до строки " + k.ToString() + " (" + nameCounter.ToString() + ")", false);

                    else
                        newSheet = ProXL.Utils.XlUtils.AddSheet("Разбиение до строки " + k.ToString());
                    if (IsCreateHeader)
                    {
                        // The header is copied again with formats to every new sheet, in both
                        // output modes, and the block is placed from row j + 1.
                        sheet.Range[sheet.Cells[range.Row, range.Column], sheet.Cells[range.Row + j - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);
                        if (typeOfOutput)
                        {
                            sheet.Range[sheet.Cells[i + 1, range.Column], sheet.Cells[k - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[j + 1, 1]);

                        }
                        else
                        {
                            object valueArr = sheet.Range[sheet.Cells[i + 1, range.Column], sheet.Cells[k - 1, range.Column + range.Columns.Count - 1]].Value;
                            // Target rows j + 1 to j + k − i − 1 give k − i − 1 rows, the height
                            // of block i + 1 to k − 1.
                            newSheet.Range[newSheet.Cells[j + 1, 1], newSheet.Cells[j + k - i - 1, range.Columns.Count]].Value = valueArr;
                        }

                    }
                    else if (typeOfOutput)
                    {
                        sheet.Range[sheet.Cells[i + 1, range.Column], sheet.Cells[k - 1, range.Column + range.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);
                    }
                    else
                    {
                        object valueArr = sheet.Range[sheet.Cells[i + 1, range.Column], sheet.Cells[k - 1, range.Column + range.Columns.Count - 1]].Value;
                        newSheet.Range[newSheet.Cells[1, 1], newSheet.Cells[k - i - 1, range.Columns.Count]].Value = valueArr;
                    }
                    // The break at k becomes the marker from which the next block starts.
                    i = k;
                }
            }
            // КОНЕЦ КОДА РАЗБИЕНИЯ
            NameSheets(NameByStandart, sheet, newSheet, IsCreateNewName, NameByNumbers);
        }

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
            // Rows are grouped by the fill colour of the cell in column numericByColumnColor of
            // the range, counted from 1, taken as Interior.Color turned into text.
            var worksheet = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Microsoft.Office.Interop.Excel.Worksheet newSheet = null;
            // Set back to true before each workbook scan; it stays true when no sheet already has
            // the colour's name.
            bool sheetHasNoSameColor = true;
            var refR = XlApp.Range[refRange.Text];
            //собираем уникальные цвета столбца
            int yHeader = (int)numericRowsInHeader.Value;
            // Each colour with the sheet made for it.
            var sheetsByColor = new Dictionary<string, Microsoft.Office.Interop.Excel.Worksheet>();
            // i is 1-based inside the range, so the sheet row is refR.Row + i − 1. This first pass
            // only creates one sheet per new colour and copies the header; rows are written in the
            // second pass.
            for (int i = yHeader + 1; i <= refR.Rows.Count; i++)
            {
                if (
                    !sheetsByColor.ContainsKey(
                        (worksheet.Cells[refR.Row + i - 1, numericByColumnColor.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString())
                    )
                {
                    // With IsCreateNewName, a clash with any sheet name in _wb gets "." plus
                    // nameCounter appended; otherwise the bare colour text goes straight to
                    // AddSheet.
                    if (IsCreateNewName)
                    {
                        sheetHasNoSameColor = true;
                        foreach (Microsoft.Office.Interop.Excel.Worksheet wsheet in _wb.Sheets)
                        {
                            if (wsheet.Name == (worksheet.Cells[refR.Row + i - 1, numericByColumnColor.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString())
                            {
                                newSheet = Utils.XlUtils.AddSheet(_wb, (worksheet.Cells[refR.Row + i - 1, numericByColumnColor.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString() + "." + nameCounter, false);
                                sheetHasNoSameColor = false;
                                break;
                            }
                        }
                        if (sheetHasNoSameColor)
                        {
                            newSheet = Utils.XlUtils.AddSheet(_wb, (worksheet.Cells[refR.Row + i - 1, numericByColumnColor.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString());
                        }
                    }
                    else
                    {
                        newSheet = Utils.XlUtils.AddSheet(_wb, (worksheet.Cells[refR.Row + i - 1, numericByColumnColor.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString());
                    }
                    // The dictionary key is the colour text, so rows with the same fill share one
                    // sheet whatever name that sheet ended up with.
                    sheetsByColor.Add((worksheet.Cells[refR.Row + i - 1, numericByColumnColor.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString(), newSheet);
                    // Header rows go to A1 of each new sheet with formats, before any data, so the
                    // second pass appends below them.
                    if (IsCreateHeader)
                    {
                        worksheet.Range[worksheet.Cells[refR.Row, refR.Column], worksheet.Cells[refR.Row + yHeader - 1, refR.Column + refR.Columns.Count - 1]].Copy(newSheet.Cells[1, 1]);
                    }
                }
            }
            // Second pass: every data row is appended to its colour's sheet in source order.
            for (int i = yHeader + 1; i <= refR.Rows.Count; i++)
            {
                string indexColor = (worksheet.Cells[refR.Row + i - 1, numericByColumnColor.Value + refR.Column - 1] as Microsoft.Office.Interop.Excel.Range).Interior.Color.ToString();
                newSheet = sheetsByColor[indexColor];
                //определяем последнюю строку в листе назначения
                int startRowNewSheet = newSheet.UsedRange.Rows.Count + 1;
                // An empty A1 means nothing has been written yet, so writing starts at row 1;
                // otherwise the row goes under the used range, e.g. below 5 used rows it lands on
                // row 6.
                if (((Microsoft.Office.Interop.Excel.Range)(newSheet.Cells[1, 1])).Value == null)
                {
                    startRowNewSheet = 1;
                }
                // true copies the row with formats; false writes its values only.
                if (typeOfOutput)
                {
                    worksheet.Range[worksheet.Cells[refR.Row + i - 1, refR.Column], worksheet.Cells[refR.Row + i - 1, refR.Column + refR.Columns.Count - 1]].Copy(newSheet.Cells[startRowNewSheet, 1]);
                }
                else
                {
                    // Value-only output: the row is read as a 1×N array (one value when the table
                    // is one column wide) and written in one call, dropping formatting.
                    object rowValues = worksheet.Range[worksheet.Cells[refR.Row + i - 1, refR.Column], worksheet.Cells[refR.Row + i - 1, refR.Column + refR.Columns.Count - 1]].Value;
                    newSheet.Range[newSheet.Cells[startRowNewSheet, 1], newSheet.Cells[startRowNewSheet, refR.Columns.Count]].Value = rowValues;
                }
            }
            // newSheet here is the sheet of the last data row, set in the second pass, or null
            // when the range has no data rows.
            NameSheets(NameByStandart, worksheet, newSheet, IsCreateNewName, NameByNumbers);
        }

        /// <summary>
        /// Splits rows by the value in column numericByColumnValues of the selection, counted from
        /// 1: one sheet per distinct value, in the same two-pass shape as the colour splitter. Rows
        /// whose key cell is empty are left out and reported once at the end.
        /// </summary>
        private void SplitByColumnValues(bool NameByCellValue,
            bool NameByNumbers, bool NameByStandart,
            bool IsCreateHeader, bool IsCreateNewName,
            bool typeOfOutput) {
            var startSheet = (Excel.Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            Excel.Worksheet newSh = null;
            // Cleared when any data row has an empty key cell; it decides whether the warning is
            // shown after naming.
            bool allKeysFilled = true;
            var selection = XlApp.Range[refRange.Text];
            int headerRows = (int)numericRowsInHeader.Value;
            // Each key with the sheet made for it.
            var sheetsByKey = new Dictionary<string, Excel.Worksheet>();

            for (int i = headerRows + 1; i <= selection.Rows.Count; i++)
            {
                // An empty key cell is skipped, since it gives neither a sheet name nor a
                // dictionary key.
                if (startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1].Value == null)
                {
                    allKeysFilled = false;
                    continue;
                }

                // Keys are Value.ToString(), so a number and the same digits entered as text land
                // on one sheet.
                if (!sheetsByKey.ContainsKey((startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString())) {
                    // IsCreateNewName always appends "." plus nameCounter and passes false to
                    // AddSheet; unlike the colour splitter it does not look for an existing sheet
                    // of that name first.
                    if (IsCreateNewName)
                    {
                        newSh = XlUtils.AddSheet((startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString() + "." + nameCounter, false);
                    }
                    else
                    {
                        newSh = XlUtils.AddSheet((startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString()); //добавление нового листа с названием столбца
                    }
                    sheetsByKey.Add((startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString(), newSh);

                    // Header rows go to A1 of each new sheet before the second pass appends data
                    // below them.
                    if (IsCreateHeader)
                    {
                        startSheet.Range[startSheet.Cells[selection.Row, selection.Column], startSheet.Cells[selection.Row + headerRows - 1, selection.Column + selection.Columns.Count - 1]].Copy(newSh.Cells[1, 1]); //добавление шапки на новый лист
                    }
                }
            }
            // Second pass appends each keyed row to its sheet in source order, skipping the same
            // empty keys.
            for (int i = headerRows + 1; i <= selection.Rows.Count; i++)
            {
                if (startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1].Value == null)
                {
                    continue;
                }
                string name = (startSheet.Cells[selection.Row + i - 1, numericByColumnValues.Value + selection.Column - 1] as Excel.Range).Value.ToString();

                newSh = sheetsByKey[name];

                // Rows go under the used range. An empty sheet still reports a used range of one
                // row, so without a header an empty A1 sends the first row to row 1 rather than
                // row 2.
                int start = newSh.UsedRange.Rows.Count + 1;
                if (!IsCreateHeader)
                {
                    if (newSh.Cells[1, 1].Value == null)
                    {
                        start = 1;
                    }
                }

                // true copies the row with formats; false writes its values only.
                if (typeOfOutput)
                {
                    startSheet.Range[startSheet.Cells[selection.Row + i - 1, selection.Column], startSheet.Cells[selection.Row + i - 1, selection.Column + selection.Columns.Count - 1]].Copy(newSh.Cells[start, 1]); //копирование строк с одинаковым названием на новый лист 
                }
                else
                {
                    // Values-only path copies the row as a 1 x width array (one value when the
                    // selection is one column wide), dropping formatting.
                    object rowValues = startSheet.Range[startSheet.Cells[selection.Row + i - 1, selection.Column], startSheet.Cells[selection.Row + i - 1, selection.Column + selection.Columns.Count - 1]].Value;
                    newSh.Range[newSh.Cells[start, 1], newSh.Cells[start, selection.Columns.Count]].Value = rowValues;
                }
            }

            // newSh is the sheet of the last keyed row, or null when no row had a key.
            NameSheets(NameByStandart, startSheet, newSh, IsCreateNewName, NameByNumbers);

            // The warning comes after the sheets are built and named, so the rows that had keys
            // stay split even when some were skipped.
            if (!allKeysFilled)
            {
                MsForms.MessageBox.Show("Были встречены пустые ячейки, не все строки распределены", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
