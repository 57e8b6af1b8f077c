using System;
using System.ComponentModel;
using System.Windows.Forms;
using ProXL.Controls;
using ProXL.Utils;
using ProXL.Base;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.SplitIntoSheets
{
    public partial class FrmSplitIntoSheets : FrmBase
    {
        private readonly SplitIntoSheetsSettings _settings;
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
        private readonly Excel.Application _app = Globals.ThisAddIn.Application;

        public FrmSplitIntoSheets(SplitIntoSheetsSettings settings)
        {
            InitializeComponent();

            // The workbook is captured once, when the dialog is built. Switching workbooks while
            // the dialog is open does not change _wb.
            _wb = _app.ActiveWorkbook;
            _settings = settings;
            // Setting NumericUpDown.Value outside the control's Minimum..Maximum throws
            // ArgumentOutOfRangeException, so the stored settings must fit the control limits set
            // in InitializeComponent.
            numericRowsInHeader.Value = _settings.RowsInHeader;
            rdbByColumnValues.Checked = _settings.ByColumnValues;
            rdbNameByCellValue.Checked = _settings.NameByCellValue;
            chkIsCreateNewNames.Checked = _settings.IsCreateNewName;
            chkTypeOfOutput.Checked = _settings.TypeOfOutPut;
            chkCopyHeader.Checked = _settings.IsCopyHeader;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
                       	{
							ToSheets(rdbNameByCellValue.Checked, rdbNameByNumbers.Checked, 
								rdbNameByStandart.Checked, chkCopyHeader.Checked, chkIsCreateNewNames.Checked,
								chkTypeOfOutput.Checked);
                       	});
        }

        private void SplitByRowsCount(bool NameByCellValue, bool NameByNumbers, 
			bool NameByStandart, bool IsCreateHeader, bool IsCreateNewName, bool typeOfOutput)
        {
            Excel.Worksheet sourceSheet = (Excel.Worksheet) Globals.ThisAddIn.Application.ActiveSheet;
            Excel.Worksheet newSheet = new Excel.Worksheet();

            // The range is resolved from the RefEdit text each time the split runs, so it reflects
            // what the user typed or picked at OK time.
            Excel.Range sourceRange = XlApp[refRange.Text];
            int rowsInHeaderCount = (int) numericRowsInHeader.Value;
            // rowsInTableCount is the loop step, so the loop would never advance if this were 0.
            int rowsInTableCount = (int) numericByRowsCount.Value;
            int columnsInTableCount = sourceRange.Columns.Count;

            // k counts data rows from the first row below the header. With 1 header row, 10 rows
            // per sheet and the range starting at row 2, the chunks are sheet rows 3–12, then
            // 13–22, and so on.
            for (int k = 0; k < sourceRange.Rows.Count; k += rowsInTableCount)
            {
                if (IsCreateNewName)
                {
                    // The number in the sheet name is k + rowsInTableCount, the chunk's last data
                    // row counted within the table, not the worksheet row number. For example, k =
                    // 0 and 10 rows per sheet give "… 10".
                    newSheet = XlUtils.AddSheet(@"Разбиение до строки " + (k + rowsInTableCount) + " (" +
                                                 nameCounter + ")");
                }
                else
                {
                    newSheet = XlUtils.AddSheet(@"Разбиение до строки " + (k + rowsInTableCount));
                }
                if (IsCreateHeader)
                {
                    // The same header block, the first rowsInHeaderCount rows of the range, is
                    // copied to A1 of every new sheet.
                    sourceSheet.Range[sourceSheet.Cells[sourceRange.Row, sourceRange.Column],
                                          sourceSheet.Cells[(sourceRange.Row + rowsInHeaderCount - 1),
                                                                (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy(
                                                                                                        newSheet.Cells[
                                                                                                            1,
                                                                                                            1]);
                    // typeOfOutput true copies straight to the destination, which keeps formulas
                    // and formats. False pastes values only.
                    if (typeOfOutput)
                    {
                        // The data block is offset by rowsInHeaderCount in both the source and the
                        // target, so on the new sheet it starts right under the copied header.
                        sourceSheet.Range[sourceSheet.Cells[sourceRange.Row + rowsInHeaderCount + k, sourceRange.Column],
                                              sourceSheet.Cells[
                                                  ((int) (sourceRange.Row + rowsInHeaderCount + k + numericByRowsCount.Value) - 1),
                                                  (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy(
                                                                                          newSheet.Cells[
                                                                                              rowsInHeaderCount + 1,
                                                                                              1]);
                    }
                    else
                    {
                        // Copy() with no destination puts the block on the clipboard, so that
                        // PasteSpecial with xlPasteValues can write only the computed values.
                        sourceSheet.Range[sourceSheet.Cells[sourceRange.Row + rowsInHeaderCount + k, sourceRange.Column],
                                              sourceSheet.Cells[
                                                  ((int) (sourceRange.Row + rowsInHeaderCount + k + numericByRowsCount.Value) - 1),
                                                  (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy();
                        (newSheet.Cells[rowsInHeaderCount + 1, 1] as Excel.Range).PasteSpecial(Excel.XlPasteType.xlPasteValues, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
                    }
                }
                else
                {
                    // Without header copying, each chunk starts at A1 of its new sheet, but the
                    // source offset still skips the header rows.
                    if (typeOfOutput)
                    {
                        sourceSheet.Range[sourceSheet.Cells[sourceRange.Row + rowsInHeaderCount + k, sourceRange.Column],
                                              sourceSheet.Cells[
                                                  ((int) (sourceRange.Row + rowsInHeaderCount + k + numericByRowsCount.Value) - 1),
                                                  (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy(
                                                                                          newSheet.Cells[1, 1]);
                    }
                    else
                    {
                        sourceSheet.Range[sourceSheet.Cells[sourceRange.Row + rowsInHeaderCount + k, sourceRange.Column],
                                              sourceSheet.Cells[
                                                  ((int) (sourceRange.Row + rowsInHeaderCount + k + numericByRowsCount.Value) - 1),
                                                  (sourceRange.Column + sourceRange.Columns.Count - 1)]].Copy();
                        (newSheet.Cells[1, 1] as Excel.Range).PasteSpecial(Excel.XlPasteType.xlPasteValues, Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
                    }
                }
            }

            // Naming runs once after the loop, and newSheet at that point refers to the last sheet
            // created.
            NameSheets(NameByStandart, sourceSheet, newSheet, IsCreateNewName,
                       NameByNumbers);
        }
    }
}
