/*
 * Dialog that inserts blank rows into the active Excel sheet, either once at a start row or
 * repeatedly by a chosen rule. The combo box's selected index becomes a TypesInsert value that
 * decides which input panels are shown. OK picks the target range, then CheckAndMessageError
 * parses the text boxes into the shared fields, and only then does one insertion routine run
 * through DoFast. Each routine walks sheet rows downward and calls InsertRows, moving its cursor
 * and end row forward by the inserted count so that rows shifted down are still visited.
 */
using Microsoft.Office.Interop.Excel;

using ProXL.Base;

using System;
using System.Windows.Forms;

using static ProXL.Utils.XlUtils;


namespace ProXL.Modules.InsertEmpty
{
    public partial class FrmInsertEmptyRows : FrmBase
    {
        public FrmInsertEmptyRows():base("/insert_rows")
        {
            InitializeComponent();

            _application = Globals.ThisAddIn.Application;

            // Runs after InitializeComponent has wired SelectedIndexChanged, so changing the index
            // from -1 fires ChangeCondition and the dialog opens in the "every N rows" layout.
            cboCondition.SelectedIndex = 1;
        }

        #region События
        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void ChangeCondition(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (cboCondition.SelectedIndex == -1)
                    return;

                // The cast depends on the combo items being in the same order as the TypesInsert
                // members.
                _type = (TypesInsert)cboCondition.SelectedIndex;

                switch (_type)
                {
                    case TypesInsert.NRows:
                        panelColumn.Visible = false;
                        panelValue.Visible = false;

                        break;

                    case TypesInsert.AfterN:
                        panelColumn.Visible = false;
                        panelValue.Visible = true;

                        lblValueFildName.Text = "Вставлять через:";
                        break;

                    case TypesInsert.ByColumnChanged:
                        panelColumn.Visible = true;
                        panelValue.Visible = false;
                        break;

                    case TypesInsert.ByValueInColumn:
                        panelColumn.Visible = true;
                        panelValue.Visible = true;

                        lblValueFildName.Text = "Значение:";
                        break;
                }

                // The panels are docked to the top, so hiding one moves panelBottom up; the form
                // height then follows the bottom panel's lower edge plus 40.
                Height = panelBottom.Top + panelBottom.Height + 40;
            });
        }

        private void SelectRowStart(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                // Type 8 makes Excel's InputBox return a cell reference as a Range; on cancel it
                // returns something that is not a Range, so the pattern fails and the text box is
                // left as it was.
                if (!(_application.InputBox(
                    "Укажите ячейку или диапазон, в котором первой будет желаемая строка",
                    "Выбор строки",
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    8) is Range range))
                    return;

                // Only the first row of a multi-row pick is used.
                txtRowStart.Text = range.Row.ToString();
            });
        }

        private void SelectColumn(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (!(_application.InputBox(
                    "Выберите любую ячейку столбца",
                    "Выбор столбца",
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    Type.Missing,
                    8) is Range range))
                    return;

                // Stored as a 1-based sheet column number, as Worksheet.Cells expects.
                txtColumn.Text = range.Column.ToString();
            });
        }

        private void OK(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (!(_application.ActiveSheet is Worksheet ws))
                {
                    MessageFormFillError("Выбранный диапазон не является листом Excel");
                    return;
                }

                if (rbtnActiveSheet.Checked)
                {
                    // UsedRange can start below row 1; the routines compute their end row from
                    // this range.
                    _range = ws.UsedRange;
                }
                else
                {
                    if (TypeName(_application.Selection) != SelectionType.Range)
                    {
                        MessageFormFillError("Выберите диапазон ячеек");
                        return;
                    }

                    _range = _application.Selection as Range;
                }

                // Must be set before the insertion routines run, because InsertRows and the column
                // reads go through _worksheet.
                _worksheet = _range.Worksheet;

                // Fills _rowStart, _countRow and _columnIndex, which every insertion routine
                // reads.
                if (!CheckAndMessageError())
                    return;

                switch (_type)
                {
                    case TypesInsert.NRows:
                        DoFast(InsertNRows);
                        break;

                    case TypesInsert.AfterN:
                        DoFast(InserAfterN);
                        break;

                    case TypesInsert.ByColumnChanged:
                        DoFast(InsertByColumnChanged);
                        break;

                    case TypesInsert.ByValueInColumn:
                        DoFast(InsertByColumnValue);
                        break;
                }
            });
        }
        #endregion

        #region Действия
        private bool CheckAndMessageError()
        {
            if (!int.TryParse(txtRowStart.Text, out _rowStart))
            {
                MessageFormFillError("Укажите начальную строку для вставки");
                return false;
            }

            if (cboCondition.SelectedIndex == -1)
            {
                MessageFormFillError("Выберите вариант вставки строк");
                return false;
            }

            if (!int.TryParse(txtCount.Text, out _countRow) || _countRow <= 0)
            {
                MessageFormFillError("Укажите корректное количество строк для вставки");
                return false;
            }

            switch (_type)
            {
                case TypesInsert.AfterN:
                    // The step is only validated here; InserAfterN parses txtValue again, and this
                    // check is what keeps that parse from throwing.
                    if (!int.TryParse(txtValue.Text, out var step) || step <= 0)
                    {
                        MessageFormFillError("Укажите корректное значение строк, после которых вставлять пустые строки");
                        return false;
                    }

                    break;

                case TypesInsert.ByColumnChanged:
                    if (!int.TryParse(txtColumn.Text, out _columnIndex))
                    {
                        MessageFormFillError("Укажите корректный столбец, по которому отслеживать изменения");
                        return false;
                    }

                    break;

                case TypesInsert.ByValueInColumn:
                    if (!int.TryParse(txtColumn.Text, out _columnIndex))
                    {
                        MessageFormFillError("Укажите корректный столбец, в котором искать значение");
                        return false;
                    }

                    break;
            }

            return true;
        }

        private void InsertNRows()
        {
            // Inserts once at the start row, whatever range was chosen.
            try { InsertRows(_rowStart); }
            catch (Exception e) { MessageBox.Show(e.Message); }
        }

        private void InserAfterN()
        {
            int n = int.Parse(txtValue.Text);
            // The last sheet row of _range.
            int lastRow = _range.Row + _range.Rows.Count - 1;

            int start = _rowStart + n;

            try
            {
                while (start <= lastRow)
                {
                    InsertRows(start);

                    // Skips the n data rows plus the blank rows just added. For _rowStart = 1, n =
                    // 3, _countRow = 1 and rows 1–10, blanks go in at row 4 and then row 8, and
                    // lastRow grows to 11 and then 12.
                    start += n + _countRow;
                    lastRow += _countRow;
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
        }

        private void InsertByColumnChanged()
        {
            int lastRow = _range.Row + _range.Rows.Count - 1;
            // The start row is the baseline value and is never itself tested.
            int start = _rowStart + 1;

            var value = _worksheet.Cells[_rowStart, _columnIndex].Value;

            try
            {
                while (start <= lastRow)
                {
                    var cell = (Range)_worksheet.Cells[start, _columnIndex];

                    // Blank cells are passed over and do not reset the value being compared.
                    // Equals compares the raw values, so the number 1 and the text "1" count as
                    // different.
                    if (cell.Value != null && !cell.Value.Equals(value))
                    {
                        value = cell.Value;

                        InsertRows(start);

                        // Steps past the blank rows and the changed row, which now sits _countRow
                        // rows lower. If row 3 changes and _countRow = 2, rows 3 and 4 become
                        // blank, the changed value moves to row 5, and the scan goes on at row 6.
                        start += _countRow + 1;
                        lastRow += _countRow;
                    }
                    else
                        start++;
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
        }

        private void InsertByColumnValue()
        {
            int lastRow = _range.Row + _range.Rows.Count - 1;
            int start = _rowStart + 1;

            string val = txtValue.Text;

            while (start <= lastRow)
            {
                var cell = (Range)_worksheet.Cells[start, _columnIndex];

                // Compares the cell's displayed text, so number formatting affects whether a cell
                // matches; each matching row gets the blank rows inserted above it.
                if(cell.Text == val)
                {
                    InsertRows(start);

                    start += _countRow + 1;
                    lastRow += _countRow;
                }
                else
                    start++;
            }
        }

        /// <summary>
        /// Inserts _countRow whole rows starting at the sheet row given, so that row and everything
        /// below it move down by _countRow; for row = 5 and _countRow = 2, rows 5 and 6 become empty and
        /// the old row 5 becomes row 7.
        /// </summary>
        private void InsertRows(int row)
        {
            ((Range)_worksheet
                .Range[_worksheet.Cells[row, 1], _worksheet.Cells[row + _countRow - 1, 1]]
                .EntireRow)
                .Insert(XlInsertShiftDirection.xlShiftDown);
        }
        #endregion

        #region Поля
        /// <summary>
        /// Member order must match the order of the cboCondition items.
        /// </summary>
        enum TypesInsert
        {
            NRows,
            AfterN,
            ByColumnChanged,
            ByValueInColumn
        }

        TypesInsert _type;

        /// <summary>
        /// The target range chosen in OK; its last row bounds each scan before any insertions.
        /// </summary>
        Range _range;

        readonly Microsoft.Office.Interop.Excel.Application _application;

        Worksheet _worksheet;

        /// <summary>
        /// Number of blank rows inserted at each insertion point; always at least 1 after
        /// validation.
        /// </summary>
        int _countRow;
        int _rowStart;
        int _columnIndex;
        #endregion
    }
}
