/*
 * Turns a cross-table on the active sheet into a flat table with one output row per data cell,
 * holding that cell's row labels, its column labels and its value side by side. The constructor
 * loads the header sizes and output choices from a shared settings object, and the OK button leads
 * to Normalize. Normalize checks the addresses, then picks one of eight output methods by three
 * switches: keep formatting, target cell or new sheet, and wider or taller source. It then writes
 * the choices back to the settings and closes. Each output method walks the data rows or data
 * columns, copies label and value blocks through the clipboard, transposes them where a horizontal
 * run must become vertical, and repeats labels with FillDown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ProXL.Base;
using ProXL.Controls;
using MS.ProgressBar;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using GroupBox = System.Windows.Forms.GroupBox;
using Label = System.Windows.Forms.Label;
using Point = System.Drawing.Point;

namespace ProXL.Modules.TableNormalize
{
    /// <summary>
    /// The output methods take no parameters; they read refFrom, refTo and both header counters
    /// straight from the controls, so those must stay filled until the chosen method returns.
    /// </summary>
    public class FrmNormalizeTable : FrmBase
    {
        /// <summary>
        /// Read once in the constructor to fill the controls and written back at the end of
        /// Normalize, so a later form built from the same instance starts with the last choices.
        /// </summary>
        private readonly TableNormalizeSettings _settings;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null unless set elsewhere; Dispose
        /// checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        private RefEdit refFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Count of leading source columns that hold row labels (C below); every source range
        /// offsets the data by it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numColumnsInHeader;
        /// <summary>
        /// Count of leading source rows that hold column labels (R below).
        /// </summary>
        private System.Windows.Forms.NumericUpDown numRowsInHeader;
        /// <summary>
        /// Checked selects the "with formatting" methods, which copy everything; unchecked pastes
        /// values only.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTypeOfOutput;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Checked writes the flat table from the cell in refTo on the active sheet; otherwise a
        /// new sheet is added for it.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbFromCell;
        private System.Windows.Forms.RadioButton rdbNewList;
        /// <summary>
        /// Top-left output cell; parsed only when rdbFromCell is checked.
        /// </summary>
        private RefEdit refTo;
        /// <summary>
        /// InitializeComponent must run first because it creates the controls, and the settings
        /// then overwrite its defaults. NumericUpDown.Value throws ArgumentOutOfRangeException
        /// outside Minimum..Maximum, left here at 0 to 100, so stored counts must stay in that
        /// range.
        /// </summary>
        public FrmNormalizeTable(TableNormalizeSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            numColumnsInHeader.Value = _settings.ColumnsInHeader;
            numRowsInHeader.Value = _settings.NumRowsInHeader;
            chkTypeOfOutput.Checked = _settings.TypeOfOutput;
            // Checking rdbFromCell clears rdbNewList since both sit in groupBox1; when FromCell is
            // false the designer's checked rdbNewList stays selected.
            rdbFromCell.Checked = _settings.FromCell;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            this.RunCommand(Normalize);
        }

        /// <summary>
        /// Each data row yields one output row per data column: row labels in columns 1..C, the
        /// column labels transposed into C+1..C+R, and the value in C+R+1. Example: a 4×5 source
        /// with one header row and one header column gives 3 passes of 4 rows, 12 rows in columns A
        /// to C.
        /// </summary>
        private void OutPutWithoutFormatingFromNewListByRows()
        {
            Range From;
            try
            {
                // Range[] throws for empty or unreadable address text, and the bare catch turns
                // any such failure into the warning.
                From = (XlApp.Range[refFrom.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Data rows times data columns is the number of output rows, checked against one less
            // than Excel's 1,048,576 rows per sheet. Example: 1001×1001 with one header row and
            // column gives 1,000,000 and passes.
            if (((From.Rows.Count - numRowsInHeader.Value) * (From.Columns.Count - numColumnsInHeader.Value)) > 1048575)
            {
                MessageBox.Show("Максимальное число строк в Excel 1 048 576, при таком запросе Excel не сможет вместить все данные", 
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // These are sheet coordinates; every copy below addresses the active sheet with them,
            // so the source is expected to lie on that sheet.
            int FromRow = From.Row;
            int FromColumn = From.Column;
            int Now = 1;
            // Taken before Worksheets.Add, which activates the added sheet; read afterwards,
            // ActiveSheet would be the empty output sheet.
            Worksheet NowList = Globals.ThisAddIn.Application.ActiveSheet as Worksheet;
            Worksheet NewList = ((Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing));
            Progress pr = new Progress("копирование данных", (From.Rows.Count - (int)numRowsInHeader.Value), 0, 1);

            for (int i = 1; i <= From.Rows.Count - numRowsInHeader.Value; i++)
            {
                pr.TaskStart("Строка " + i.ToString(), 1);
                // This row's label cells go as values to column 1 of the current output row; a
                // single row is enough because FillDown below repeats it.
                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, FromColumn], NowList.Cells[FromRow + (int)numRowsInHeader.Value + i - 1, FromColumn + (int)numColumnsInHeader.Value - 1]].Copy();
                (NewList.Cells[Now, 1] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone);

                // The column-label block is identical every pass; the fourth PasteSpecial argument
                // transposes it into one row per data column starting at column C+1.
                NowList.Range[NowList.Cells[FromRow, FromColumn + (int)numColumnsInHeader.Value], NowList.Cells[FromRow + (int)numRowsInHeader.Value - 1, From.Columns.Count + FromColumn - 1]].Copy();
                (NewList.Cells[Now, numColumnsInHeader.Value+1] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                // This row's values, transposed into one column at C+R+1, line up with the column
                // labels pasted just before.
                NowList.Range[NowList.Cells[FromRow + (int)numRowsInHeader.Value + i - 1, FromColumn + (int)numColumnsInHeader.Value],
                    NowList.Cells[FromRow + (int)numRowsInHeader.Value + i - 1, From.Columns.Count + FromColumn - 1]].Copy();
                (NewList.Cells[Now, numColumnsInHeader.Value + numRowsInHeader.Value + 1] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                // FillDown copies the top row of the range into the rows beneath, repeating the
                // row labels beside every column label of this pass; the bottom row comes from
                // UsedRange, which on the new sheet starts at row 1 and ends at the last
                // transposed paste.
                NewList.Range[NewList.Cells[Now, 1], NewList.Cells[NewList.UsedRange.Rows.Count, numColumnsInHeader.Value]].FillDown();

                // Example: with 4 data columns, UsedRange has 4 rows after the first pass, so the
                // second pass starts at row 5.
                Now = NewList.UsedRange.Rows.Count + 1;
            }
            pr.TaskEnd();
        }

        /// <summary>
        /// Each data column yields one output row per data row: that column's labels in columns
        /// 1..R, the row labels in R+1..R+C and the value in R+C+1, so the label order is the
        /// reverse of the by-rows layout. Example: a 5×4 source with one header row and one header
        /// column gives 3 passes of 4 rows.
        /// </summary>
        private void OutPutWithoutFormatingFromNewListByColumns()
        {
            Range From;
            try
            {
                From = (XlApp.Range[refFrom.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            int FromRow = From.Row;
            int FromColumn = From.Column;
            int Now = 1;

            if (((From.Rows.Count - numRowsInHeader.Value) * (From.Columns.Count - numColumnsInHeader.Value)) > 1048575)
            {
                MessageBox.Show("Максимальное число строк в Excel 1 048 576, при таком запросе Excel не сможет вместить все данные", 
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Worksheet NowList = Globals.ThisAddIn.Application.ActiveSheet as Worksheet;
            // As in the by-rows method, NowList was captured first, so it still names the source
            // sheet after this Add activates the new one.
            Worksheet NewList = (Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing));
            Progress pr = new Progress("Копирование данных", (From.Columns.Count - (int)numColumnsInHeader.Value), 0, 1);

            for (int i = 1; i <= From.Columns.Count - numColumnsInHeader.Value; i++)
            {
                pr.TaskStart("Столбец " + i.ToString(), 1);
                // This column's R label cells are transposed into a single row at column 1.
                NowList.Range[NowList.Cells[FromRow, FromColumn + (int)numColumnsInHeader.Value + i - 1], NowList.Cells[FromRow + (int)numRowsInHeader.Value - 1, FromColumn + (int)numColumnsInHeader.Value + i - 1]].Copy();
                (NewList.Cells[Now, 1] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                // The row-label block for all data rows is pasted untransposed from column R+1; it
                // already has one row per output row, so only the column labels need FillDown.
                NowList.Range[NowList.Cells[FromRow + (int)numRowsInHeader.Value, FromColumn], NowList.Cells[From.Rows.Count + FromRow - 1, FromColumn + (int)numColumnsInHeader.Value - 1]].Copy();
                (NewList.Cells[Now, numRowsInHeader.Value + 1] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone);

                // This column's values, one per data row, in the same row order as the row labels
                // beside them.
                NowList.Range[NowList.Cells[FromRow + (int)numRowsInHeader.Value, numColumnsInHeader.Value + i + FromColumn - 1], NowList.Cells[From.Rows.Count + FromRow - 1, numColumnsInHeader.Value + i + FromColumn - 1]].Copy();
                (NewList.Cells[Now, numColumnsInHeader.Value + numRowsInHeader.Value + 1] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone);

                // Repeats the column labels in columns 1..R down to the last row this pass filled.
                NewList.Range[NewList.Cells[Now, 1], NewList.Cells[NewList.UsedRange.Rows.Count, numRowsInHeader.Value]].FillDown();

                Now = NewList.UsedRange.Rows.Count + 1;
            }
            pr.TaskEnd();

        }

        /// <summary>
        /// Same layout as OutPutWithoutFormatingFromNewListByRows, but written on the active sheet
        /// from the cell in refTo. To is parsed before From, so with both empty the warning asks
        /// for the target cell.
        /// </summary>
        private void OutputWithoutFormatingFromCellByRows()
        {
            Range From, To;
            try
            {
                To = (XlApp.Range[refTo.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете ячейку, куда выводить данные", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                From = (XlApp.Range[refFrom.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (((From.Rows.Count - numRowsInHeader.Value) * (From.Columns.Count - numColumnsInHeader.Value)) > 1048575)
            {
                MessageBox.Show("Максимальное число строк в Excel 1 048 576, при таком запросе Excel не сможет вместить все данные", 
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Example: target C10 gives ToRow 9 and ToColumn 2, so the first row label lands in
            // row 10, column 3.
            int ToRow = To.Row - 1;
            int ToColumn = To.Column - 1;
            int FromRow = From.Row;
            int FromColumn = From.Column;


            int Now = 1;

            Worksheet NowList = Globals.ThisAddIn.Application.ActiveSheet as Worksheet;
            Progress pr = new Progress("копирование данных", (From.Rows.Count - (int)numRowsInHeader.Value), 0, 1);
            for (int i = 1; i <= From.Rows.Count - numRowsInHeader.Value; i++)
            {
                pr.TaskStart("Строка " + i.ToString(), 1);
                
                // Every target cell is counted from the chosen cell: ToRow and ToColumn are the
                // row and column before it, and Now and the columns start at 1.
                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, FromColumn], NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, FromColumn + numColumnsInHeader.Value - 1]].Copy();
                (NowList.Cells[Now + ToRow, (1 + ToColumn) ] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone);

                NowList.Range[NowList.Cells[FromRow, FromColumn + numColumnsInHeader.Value], NowList.Cells[FromRow + numRowsInHeader.Value - 1, From.Columns.Count + FromColumn - 1]].Copy();
                (NowList.Cells[Now + ToRow, numColumnsInHeader.Value + 1 + ToColumn] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, FromColumn + numColumnsInHeader.Value], NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, From.Columns.Count + FromColumn - 1]].Copy();
                (NowList.Cells[Now + ToRow, numColumnsInHeader.Value + numRowsInHeader.Value + 1 + ToColumn] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                // Covers exactly the rows this pass created, Now+ToRow through Now+ToRow+(data
                // columns)-1, in columns ToColumn+1..ToColumn+C. Example: target C10, 5 source
                // columns, one header column: rows 10 to 13, column 3 only.
                NowList.Range[NowList.Cells[Now + ToRow, 1 + ToColumn], NowList.Cells[Now + From.Columns.Count - (int)numColumnsInHeader.Value + ToRow - 1, numColumnsInHeader.Value + ToColumn]].FillDown();

                // Advances by the data-column count rather than by UsedRange, which on the active
                // sheet also spans the source table and any other content. Example continued: 1 +
                // 5 - 1 = 5, so the next pass starts at row 14.
                Now = Now + From.Columns.Count - (int)numColumnsInHeader.Value;
            }
            pr.TaskEnd();
        }

        /// <summary>
        /// Same layout as OutPutWithoutFormatingFromNewListByColumns, placed on the active sheet
        /// from the cell in refTo.
        /// </summary>
        private void OutputWithoutFormatingFromCellByColumns()
        {
            Range From, To;
            try
            {
                To = (XlApp.Range[refTo.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете ячейку, куда выводить данные", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                From=(XlApp.Range[refFrom.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (((From.Rows.Count - numRowsInHeader.Value) * (From.Columns.Count - numColumnsInHeader.Value)) > 1048575)
            {
                MessageBox.Show("Максимальное число строк в Excel 1 048 576, при таком запросе Excel не сможет вместить все данные", 
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int ToRow = To.Row - 1;
            int ToColumn = To.Column - 1;
            int FromRow = From.Row;
            int FromColumn = From.Column;


            int Now = 1;

            Worksheet NowList = Globals.ThisAddIn.Application.ActiveSheet as Worksheet;
            Progress pr = new Progress("копирование данных", From.Columns.Count - (int)numColumnsInHeader.Value, 0, 1);

            for (int i = 1; i <= From.Columns.Count - numColumnsInHeader.Value; i++)
            {
                pr.TaskStart("Столбец " + i.ToString(), 1);
                
                NowList.Range[NowList.Cells[FromRow, FromColumn+numColumnsInHeader.Value + i - 1], NowList.Cells[FromRow + numRowsInHeader.Value - 1, FromColumn + numColumnsInHeader.Value + i - 1]].Copy();
                (NowList.Cells[Now + ToRow, 1 + ToColumn] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value, FromColumn], NowList.Cells[From.Rows.Count + FromRow - 1, FromColumn + numColumnsInHeader.Value - 1]].Copy();
                (NowList.Cells[Now + ToRow, numRowsInHeader.Value + 1 + ToColumn] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone);

                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value, numColumnsInHeader.Value + i + FromColumn - 1], NowList.Cells[From.Rows.Count + FromRow - 1, numColumnsInHeader.Value + i + FromColumn - 1]].Copy();
                (NowList.Cells[Now + ToRow, numColumnsInHeader.Value + numRowsInHeader.Value + 1 + ToColumn] as Range).PasteSpecial(XlPasteType.xlPasteValues, XlPasteSpecialOperation.xlPasteSpecialOperationNone);

                // FillDown spans the data-row count of rows from Now+ToRow, over columns
                // ToColumn+1..ToColumn+R that hold this column's labels.
                NowList.Range[NowList.Cells[Now + ToRow, 1 + ToColumn], NowList.Cells[Now + From.Rows.Count - (int)numRowsInHeader.Value + ToRow - 1, numRowsInHeader.Value + ToColumn]].FillDown();

                // One pass adds as many output rows as there are data rows, and Now moves past
                // them.
                Now = Now + From.Rows.Count - (int)numRowsInHeader.Value;
            }
            pr.TaskEnd();
            
        }

        /// <summary>
        /// Same placement as OutputWithoutFormatingFromCellByRows, with formats copied too.
        /// Untransposed pieces use Copy(destination), which pastes everything in one call.
        /// Transposed pieces need Copy then PasteSpecial with xlPasteAll, because Copy(destination)
        /// offers no transpose.
        /// </summary>
        private void OutputWithFormatingFromCellByRows()
        {
            Range From, To;

            try
            {
                To = (XlApp.Range[refTo.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете ячейку, куда выводить данные", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                From = (XlApp.Range[refFrom.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (((From.Rows.Count - numRowsInHeader.Value) * (From.Columns.Count - numColumnsInHeader.Value)) > 1048575)
            {
                MessageBox.Show("Максимальное число строк в Excel 1 048 576, при таком запросе Excel не сможет вместить все данные", 
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int ToRow = To.Row - 1;
            int ToColumn = To.Column - 1;
            int FromRow = From.Row;
            int FromColumn = From.Column;


            int Now = 1;

            Worksheet NowList = Globals.ThisAddIn.Application.ActiveSheet as Worksheet;
            Progress pr = new Progress("копирование данных", (From.Rows.Count - (int)numRowsInHeader.Value), 0, 1);

            for (int i = 1; i <= From.Rows.Count - numRowsInHeader.Value; i++)
            {
                pr.TaskStart("Строка " + i.ToString(), 1);
                
                // The row labels stay horizontal, so a direct Copy to the first output cell keeps
                // their values and formats.
                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, FromColumn], NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, FromColumn + numColumnsInHeader.Value - 1]].Copy(NowList.Cells[Now + ToRow, (1 + ToColumn)]);

                NowList.Range[NowList.Cells[FromRow, FromColumn + numColumnsInHeader.Value], NowList.Cells[FromRow + numRowsInHeader.Value - 1, From.Columns.Count + FromColumn - 1]].Copy();
                (NowList.Cells[Now + ToRow, numColumnsInHeader.Value + 1 + ToColumn] as Range).PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, FromColumn + numColumnsInHeader.Value], NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, From.Columns.Count + FromColumn - 1]].Copy();
                (NowList.Cells[Now + ToRow, numColumnsInHeader.Value + numRowsInHeader.Value + 1 + ToColumn] as Range).PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                // FillDown copies formats as well as contents, so the repeated row labels keep the
                // look of the first row.
                NowList.Range[NowList.Cells[Now + ToRow, 1 + ToColumn], NowList.Cells[Now + From.Columns.Count - (int)numColumnsInHeader.Value + ToRow - 1, numColumnsInHeader.Value + ToColumn]].FillDown();
                Now = Now + From.Columns.Count - (int)numColumnsInHeader.Value;
            }
            pr.TaskEnd();
        }

        /// <summary>
        /// Only the column labels need transposing here, so they go through PasteSpecial; row
        /// labels and values keep their vertical shape and use Copy(destination).
        /// </summary>
        private void OutputWithFormatingFromCellByColumns()
        {
            Range From, To;

            try
            {
                To = (XlApp.Range[refTo.Text]);
            }
            catch
            {
                MessageBox.Show("выберете ячейку, куда выводить данные", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                From = (XlApp.Range[refFrom.Text]);
            }
            catch
            {
                MessageBox.Show("выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (((From.Rows.Count - numRowsInHeader.Value) * (From.Columns.Count - numColumnsInHeader.Value)) > 1048575)
            {
                MessageBox.Show("Максимальное число строк в Excel 1 048 576, при таком запросе Excel не сможет вместить все данные",
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int ToRow = To.Row - 1;
            int ToColumn = To.Column - 1;
            int FromRow = From.Row;
            int FromColumn = From.Column;


            int Now = 1;

            Worksheet NowList = Globals.ThisAddIn.Application.ActiveSheet as Worksheet;
            Progress pr = new Progress("копирование данных", (From.Columns.Count - (int)numColumnsInHeader.Value), 0, 1);

            for (int i = 1; i <= From.Columns.Count - numColumnsInHeader.Value; i++)
            {
                pr.TaskStart("Столбец " + i.ToString(), 1);
                
                NowList.Range[NowList.Cells[FromRow, FromColumn + numColumnsInHeader.Value + i - 1], NowList.Cells[FromRow + numRowsInHeader.Value - 1, FromColumn + numColumnsInHeader.Value + i - 1]].Copy();
                (NowList.Cells[Now + ToRow, 1 + ToColumn] as Range).PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                // The row-label block lands at column R+1 in one call, already one row per output
                // row.
                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value, FromColumn], NowList.Cells[From.Rows.Count + FromRow - 1, FromColumn + numColumnsInHeader.Value - 1]].Copy(NowList.Cells[Now + ToRow, numRowsInHeader.Value + 1 + ToColumn]);

                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value, numColumnsInHeader.Value + i + FromColumn - 1], NowList.Cells[From.Rows.Count + FromRow - 1, numColumnsInHeader.Value + i + FromColumn - 1]].Copy(NowList.Cells[Now + ToRow, numColumnsInHeader.Value + numRowsInHeader.Value + 1 + ToColumn]);

                // Repeats this column's labels, with their formats, down the rows of this pass.
                NowList.Range[NowList.Cells[Now + ToRow, 1 + ToColumn], NowList.Cells[Now + From.Rows.Count - (int)numRowsInHeader.Value + ToRow - 1, numRowsInHeader.Value + ToColumn]].FillDown();
                Now = Now + From.Rows.Count - (int)numRowsInHeader.Value;
            }
            pr.TaskEnd();           
        }

        /// <summary>
        /// Formatting-preserving counterpart of OutPutWithoutFormatingFromNewListByRows, with the
        /// same pass and Now arithmetic over a freshly added sheet.
        /// </summary>
        private void OutputWithFormatingFromNewListByRows()
        {
            Range From;
            try
            {
                From = (XlApp.Range[refFrom.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (((From.Rows.Count - numRowsInHeader.Value) * (From.Columns.Count - numColumnsInHeader.Value)) > 1048575)
            {
                MessageBox.Show("Максимальное число строк в Excel 1 048 576, при таком запросе Excel не сможет вместить все данные", 
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            int FromRow = From.Row;
            int FromColumn = From.Column;
            int Now = 1;


            


            Worksheet NowList = Globals.ThisAddIn.Application.ActiveSheet as Worksheet;
            Worksheet NewList = (Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing));
            Progress pr = new Progress("копирование данных", (From.Rows.Count - (int)numRowsInHeader.Value), 0, 1);

            for (int i = 1; i <= From.Rows.Count - numRowsInHeader.Value; i++)
            {
                pr.TaskStart("Строка " + i.ToString(), 1);
                
                // Copy accepts a destination cell on another sheet, here the first cell of the
                // current output row on NewList.
                NowList.Range[NowList.Cells[FromRow + numRowsInHeader.Value + i - 1, FromColumn], NowList.Cells[FromRow + (int)numRowsInHeader.Value + i - 1, FromColumn + (int)numColumnsInHeader.Value - 1]].Copy(NewList.Cells[Now, 1]);

                NowList.Range[NowList.Cells[FromRow, FromColumn + (int)numColumnsInHeader.Value], NowList.Cells[FromRow + (int)numRowsInHeader.Value - 1, From.Columns.Count + FromColumn - 1]].Copy();
                (NewList.Cells[Now, numColumnsInHeader.Value + 1] as Range).PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                NowList.Range[NowList.Cells[FromRow + (int)numRowsInHeader.Value + i - 1, FromColumn + (int)numColumnsInHeader.Value], NowList.Cells[FromRow + (int)numRowsInHeader.Value + i - 1, From.Columns.Count + FromColumn - 1]].Copy();
                (NewList.Cells[Now, numColumnsInHeader.Value + numRowsInHeader.Value + 1] as Range).PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                // Bottom row again comes from NewList.UsedRange, valid because nothing but this
                // method's output is on the new sheet.
                NewList.Range[NewList.Cells[Now, 1], NewList.Cells[NewList.UsedRange.Rows.Count, numColumnsInHeader.Value]].FillDown();
                
                Now = NewList.UsedRange.Rows.Count + 1;
            }
            pr.TaskEnd();
        }

        /// <summary>
        /// Formatting-preserving counterpart of OutPutWithoutFormatingFromNewListByColumns; the
        /// column labels are the one transposed piece.
        /// </summary>
        private void OutputWithFormatingFromNewListByColumns()
        {
            Range From;
            try
            {
                From = (XlApp.Range[refFrom.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int FromRow = From.Row;
            int FromColumn = From.Column;
            int Now = 1;


            if (((From.Rows.Count - numRowsInHeader.Value) * (From.Columns.Count - numColumnsInHeader.Value)) > 1048575)
            {
                MessageBox.Show("Максимальное число строк в Excel 1 048 576, при таком запросе Excel не сможет вместить все данные",
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }





            Worksheet NowList = Globals.ThisAddIn.Application.ActiveSheet as Worksheet;
            Worksheet NewList = (Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing));
            Progress pr = new Progress("копирование данных", (From.Columns.Count - (int)numColumnsInHeader.Value), 0, 1);

            for (int i = 1; i <= From.Columns.Count - numColumnsInHeader.Value; i++)
            {
                pr.TaskStart("Столбец " + i.ToString(), 1);
                
                NowList.Range[NowList.Cells[FromRow, FromColumn + (int)numColumnsInHeader.Value + i - 1], NowList.Cells[FromRow + (int)numRowsInHeader.Value - 1, FromColumn + (int)numColumnsInHeader.Value + i - 1]].Copy();
                (NewList.Cells[Now, 1] as Range).PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, true);

                // Untransposed row labels and values are copied straight to NewList with formats,
                // starting at columns R+1 and C+R+1.
                NowList.Range[NowList.Cells[FromRow + (int)numRowsInHeader.Value, FromColumn], NowList.Cells[From.Rows.Count + FromRow - 1, FromColumn + (int)numColumnsInHeader.Value - 1]].Copy(NewList.Cells[Now, numRowsInHeader.Value + 1]);

                NowList.Range[NowList.Cells[FromRow + (int)numRowsInHeader.Value, numColumnsInHeader.Value + i + FromColumn - 1], NowList.Cells[From.Rows.Count + FromRow - 1, numColumnsInHeader.Value + i + FromColumn - 1]].Copy(NewList.Cells[Now, numColumnsInHeader.Value + numRowsInHeader.Value + 1]);

                // Repeats the column labels in columns 1..R down to the new sheet's last used row.
                NewList.Range[NewList.Cells[Now, 1], NewList.Cells[NewList.UsedRange.Rows.Count, numRowsInHeader.Value]].FillDown();

                Now = NewList.UsedRange.Rows.Count + 1;
            }
            pr.TaskEnd();            
        }

        /// <summary>
        /// Closes without touching _settings; only a completed Normalize saves the choices.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The defaults set here are one header row and column, formatting kept and output to a new
        /// sheet; the constructor replaces them right after. refTo belongs to the form, not
        /// groupBox1, yet sits at y 232, level with rdbFromCell inside the group (185 + 47).
        /// AcceptButton and CancelButton bind Enter and Esc to the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new Button();
            btnCancel = new Button();
            refFrom = new RefEdit();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            numColumnsInHeader = new NumericUpDown();
            numRowsInHeader = new NumericUpDown();
            chkTypeOfOutput = new CheckBox();
            groupBox1 = new GroupBox();
            rdbFromCell = new RadioButton();
            rdbNewList = new RadioButton();
            refTo = new RefEdit();
            ((ISupportInitialize)(numColumnsInHeader)).BeginInit();
            ((ISupportInitialize)(numRowsInHeader)).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // btnOk
            //
            btnOk.DialogResult = DialogResult.Cancel;
            btnOk.Location = new Point(136, 278);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "ОК";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(Ok_Click);
            //
            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(217, 278);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Отмена";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(Cancel_Click);
            //
            // refFrom
            //
            refFrom.Location = new Point(15, 34);
            refFrom.Name = "refFrom";
            refFrom.Size = new Size(277, 20);
            refFrom.TabIndex = 2;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(12, 18);
            label1.Name = "label1";
            label1.Size = new Size(82, 13);
            label1.TabIndex = 3;
            label1.Text = "Кросс-таблица";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(12, 77);
            label2.Name = "label2";
            label2.Size = new Size(163, 13);
            label2.TabIndex = 4;
            label2.Text = "Количество строк в заголовке";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(12, 103);
            label3.Name = "label3";
            label3.Size = new Size(178, 13);
            label3.TabIndex = 5;
            label3.Text = "Количество столбцов-заголовков";
            //
            // numColumnsInHeader
            //
            numColumnsInHeader.Location = new Point(220, 101);
            numColumnsInHeader.Name = "numColumnsInHeader";
            numColumnsInHeader.Size = new Size(72, 20);
            numColumnsInHeader.TabIndex = 6;
            numColumnsInHeader.Value = 1;
            //
            // numRowsInHeader
            //
            numRowsInHeader.Location = new Point(220, 75);
            numRowsInHeader.Name = "numRowsInHeader";
            numRowsInHeader.Size = new Size(72, 20);
            numRowsInHeader.TabIndex = 7;
            numRowsInHeader.Value = 1;
            //
            // chkTypeOfOutput
            //
            chkTypeOfOutput.AutoSize = true;
            chkTypeOfOutput.Checked = true;
            chkTypeOfOutput.CheckState = CheckState.Checked;
            chkTypeOfOutput.Location = new Point(15, 133);
            chkTypeOfOutput.Name = "chkTypeOfOutput";
            chkTypeOfOutput.Size = new Size(201, 17);
            chkTypeOfOutput.TabIndex = 9;
            chkTypeOfOutput.Text = "Сохранить форматирование ячеек";
            chkTypeOfOutput.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            groupBox1.Controls.Add(rdbFromCell);
            groupBox1.Controls.Add(rdbNewList);
            groupBox1.Location = new Point(15, 185);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(277, 87);
            groupBox1.TabIndex = 10;
            groupBox1.TabStop = false;
            groupBox1.Text = "Куда сохранить плоскую таблицу";
            //
            // rdbFromCell
            //
            rdbFromCell.AutoSize = true;
            rdbFromCell.Location = new Point(10, 47);
            rdbFromCell.Name = "rdbFromCell";
            rdbFromCell.Size = new Size(68, 17);
            rdbFromCell.TabIndex = 1;
            rdbFromCell.Text = "в ячейку";
            rdbFromCell.UseVisualStyleBackColor = true;
            //
            // rdbNewList
            //
            rdbNewList.AutoSize = true;
            rdbNewList.Checked = true;
            rdbNewList.Location = new Point(10, 24);
            rdbNewList.Name = "rdbNewList";
            rdbNewList.Size = new Size(98, 17);
            rdbNewList.TabIndex = 0;
            rdbNewList.TabStop = true;
            rdbNewList.Text = "на новый лист";
            rdbNewList.UseVisualStyleBackColor = true;
            //
            // refTo
            //
            refTo.Location = new Point(99, 232);
            refTo.Name = "refTo";
            refTo.Size = new Size(193, 20);
            refTo.TabIndex = 3;
            //
            // FrmNormalizeTable
            //
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(311, 317);
            Controls.Add(refTo);
            Controls.Add(groupBox1);
            Controls.Add(chkTypeOfOutput);
            Controls.Add(numRowsInHeader);
            Controls.Add(numColumnsInHeader);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(refFrom);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "FrmNormalizeTable";
            Text = "Преобразовать в плоскую таблицу";
            ((ISupportInitialize)(numColumnsInHeader)).EndInit();
            ((ISupportInitialize)(numRowsInHeader)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Parses the source address and, for cell output, the target address, and stops with a
        /// warning on failure; the chosen output method parses both again itself.
        /// </summary>
        private void Normalize()
        {
            Range From;
            try
            {
                From = (XlApp.Range[refFrom.Text]);
            }
            catch
            {
                MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (rdbFromCell.Checked)
            {
                Range To;
                try
                {
                    To = (XlApp.Range[refTo.Text]);
                }
                catch
                {
                    MessageBox.Show("Выберете ячейку, куда выводить данные", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (chkTypeOfOutput.Checked)
            {
                if (rdbFromCell.Checked)
                {
                    // A wider source loops over rows, otherwise over columns, so the loop mostly
                    // runs along the shorter side. Example: 10 rows × 50 columns with one header
                    // row and column gives 9 passes instead of 49. Equal sizes go by columns.
                    if (From.Columns.Count > From.Rows.Count)
                    { OutputWithFormatingFromCellByRows(); }
                    else
                    { OutputWithFormatingFromCellByColumns(); }
                }
                else
                {
                    if (From.Columns.Count > From.Rows.Count)
                    { OutputWithFormatingFromNewListByRows(); }
                    else
                    { OutputWithFormatingFromNewListByColumns(); }
                }
            }
            else
            {
                if (rdbFromCell.Checked)
                {
                    if (From.Columns.Count > From.Rows.Count)
                    { OutputWithoutFormatingFromCellByRows(); }
                    else
                    { OutputWithoutFormatingFromCellByColumns(); }
                }
                else
                    if (From.Columns.Count > From.Rows.Count)
                {
                    OutPutWithoutFormatingFromNewListByRows();
                }
                else
                {
                    OutPutWithoutFormatingFromNewListByColumns();
                }
            }
           

            // Выводим настройки
            _settings.ColumnsInHeader = (int)numColumnsInHeader.Value;
            // Reached also when the chosen method stopped early with a warning, so the choices are
            // saved and the form closes in that case too.
            _settings.NumRowsInHeader = (int) numRowsInHeader.Value;
            _settings.FromCell = rdbFromCell.Checked;
            _settings.TypeOfOutput = chkTypeOfOutput.Checked;

            // Closing here follows the save, so the settings reflect the run that just finished.
            Close();
        }
    }
}
