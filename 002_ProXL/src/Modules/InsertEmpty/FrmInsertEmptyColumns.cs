/*
 * Dialog for an Excel add-in that inserts blocks of blank whole columns into a worksheet using one
 * of four rules chosen in a combo box. Changing the combo box stores the rule in _type and shows
 * only the input panels that rule needs. OK picks the target range (the sheet's used range or the
 * current selection), then CheckAndMessageError parses the text boxes into _columnStart,
 * _countColumn and _rowIndex, and the matching insert method runs through XlUtils.DoFast. Each
 * insert method scans columns left to right and calls InsertColumns. After an insert it steps past
 * the new blank columns and moves its end column right by _countColumn, because the insert shifts
 * the rest of the range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using ProXL.Base;
using ProXL.Utils;
using System.Security.Policy;

namespace ProXL.Modules.InsertEmpty
{
    public class FrmInsertEmptyColumns : FrmBase
    {
        #region Private Fields

        /// <summary>
        /// Set by ChangeCondition straight from the combo box index, and read by OK and
        /// CheckAndMessageError to choose validation and the insert method.
        /// </summary>
        private TypesInsert _type;
        /// <summary>
        /// Only its first column and column count are used, to find the last column a scan may
        /// reach.
        /// </summary>
        private Excel.Range _range;
        private readonly Excel.Application _application;
        private Excel.Worksheet _worksheet;
        /// <summary>
        /// Parsed from txtCount and always at least 1 once validation passes. Every insert adds
        /// this many columns.
        /// </summary>
        private int _countColumn;
        private int _columnStart;
        /// <summary>
        /// Parsed only for the two row-based rules. For the other rules it keeps whatever value it
        /// had before.
        /// </summary>
        private int _rowIndex;

        private IContainer components;
        private RadioButton rbtnActiveSheet;
        private RadioButton rbtnSelectedRange;
        private Label label1;
        private TextBox txtColumnStart;
        private Button btnSelectColumnStart;
        private Label label2;
        private ComboBox cboCondition;
        private Panel panelTop;
        private Panel panelRow;
        private TextBox txtRow;
        private Button btnSelectRow;
        private Label label3;
        private Panel panelValue;
        private TextBox txtValue;
        private Label lblValueFildName;
        private Panel panelCount;
        private Button btnCancel;
        private Button btnOk;
        private TextBox txtCount;
        private Label label4;
        private Panel panelBottom;

        #endregion

        #region Private Enums

        /// <summary>
        /// The numeric values must match the order of the combo box items, because ChangeCondition
        /// casts SelectedIndex straight to this enum.
        /// </summary>
        private enum TypesInsert
        {
            NColumns = 0,
            AfterN = 1,
            ByRowChanged = 2,
            ByValueInRow = 3
        }

        #endregion

        #region Public Constructors

        public FrmInsertEmptyColumns() : base("/insert_colums")
        {
            this.InitializeComponent();
            _application = Globals.ThisAddIn.Application;
            // Setting the index raises SelectedIndexChanged, which is already wired in
            // InitializeComponent. ChangeCondition therefore runs once here, sets _type and lays
            // out the panels before the form is shown.
            cboCondition.SelectedIndex = (int)TypesInsert.AfterN;
        }

        #endregion

        #region Private Methods

        private void Cancel(object sender, EventArgs e) => this.Close();

        private void ChangeCondition(object sender, EventArgs e) => 
            RunCommand(() =>
            {
                if (cboCondition.SelectedIndex == -1)
                    return;
                _type = (TypesInsert)cboCondition.SelectedIndex;
                switch (_type)
                {
                    case TypesInsert.NColumns:
                        panelRow.Visible = false;
                        panelValue.Visible = false;
                        break;
                    
                    case TypesInsert.AfterN:
                        panelRow.Visible = false;
                        panelValue.Visible = true;
                        lblValueFildName.Text = "Вставлять через:";

                        break;
                    
                    case TypesInsert.ByRowChanged:
                        panelRow.Visible = true;
                        panelValue.Visible = false;
                        break;
                    
                    case TypesInsert.ByValueInRow:
                        panelRow.Visible = true;
                        panelValue.Visible = true;
                        lblValueFildName.Text = "Значение:";
                        break;
                }
                // The panels are docked to the top, so hidden ones take no space. Resizing from
                // the bottom panel's edge plus a margin shrinks or grows the form to fit.
                this.Height = panelBottom.Top + panelBottom.Height + 40;
            });

        private void SelectColumnStart(object sender, EventArgs e) => 
            RunCommand(() =>
            {
                // With Type 8 the input box returns a Range when the user picks cells and a
                // non-Range value on cancel. Cancel then fails the pattern match and leaves the
                // text unchanged. Only the leftmost column of the picked range is kept.
                if (_application.InputBox(
                    @"Укажите ячейку или диапазон, в котором первой будет желаемый столбец",
                    "Выбор столбца",
                    Type: 8) is Excel.Range range)
                    txtColumnStart.Text = range.Column.ToString();
            });

        private void SelectRow(object sender, EventArgs e) => 
            RunCommand(() =>
            {
                if (_application.InputBox(
                    @"Выберите любую ячейку строки",
                    "Выбор строки",
                    Type: 8) is Excel.Range range)
                    this.txtRow.Text = range.Row.ToString();
            });

        private void OK(object sender, EventArgs e) =>
            RunCommand(() =>
            {
                // ActiveSheet can be a chart sheet, which is not a Worksheet.
                if (!(_application.ActiveSheet is Excel.Worksheet activeSheet))
                {
                    this.MessageFormFillError("Выбранный диапазон не является листом Excel");
                    return;
                }

                if (rbtnActiveSheet.Checked)
                    _range = activeSheet.UsedRange;
                else
                {
                    if (XlUtils.TypeName(_application.Selection) != XlUtils.SelectionType.Range)
                    {
                        this.MessageFormFillError("Выберите диапазон ячеек");
                        return;
                    }
                    _range = _application.Selection as Excel.Range;
                }

                // Inserts go on the sheet that owns the chosen range, which for a selection need
                // not be looked up separately.
                _worksheet = _range.Worksheet;

                if (!CheckAndMessageError())
                    return;

                switch (_type)
                {
                    case TypesInsert.NColumns:
                        XlUtils.DoFast(InsertNColumns);
                        break;
                    
                    case TypesInsert.AfterN:
                        XlUtils.DoFast(InserAfterN);
                        break;
                    
                    case TypesInsert.ByRowChanged:
                        XlUtils.DoFast(InsertByRowChanged);
                        break;
                    
                    case TypesInsert.ByValueInRow:
                        XlUtils.DoFast(InsertByRowValue);
                        break;
                }
            });

        private bool CheckAndMessageError()
        {
            
            if (!int.TryParse(this.txtColumnStart.Text, out _columnStart))
            {
                this.MessageFormFillError("Укажите начальный столбец для вставки");
                return false;
            }

            if (this.cboCondition.SelectedIndex == -1)
            {
                this.MessageFormFillError("Выберите вариант вставки столбцов");
                return false;
            }

            if (!int.TryParse(txtCount.Text, out _countColumn) || _countColumn < 1)
            {
                MessageFormFillError("Укажите корректное количество столбцов для вставки");
                return false;
            }
            // The step for AfterN is only checked here and not stored; InserAfterN parses txtValue
            // again. The search value for ByValueInRow is not checked, so an empty value matches
            // cells whose displayed text is empty.
            switch (_type)
            {
                case TypesInsert.AfterN:
                    if (!int.TryParse(txtValue.Text, out int step) || step <= 0)
                    {
                        this.MessageFormFillError(
                            "Укажите корректное значение столбцов, после которых вставлять пустые столбцы");
                        return false;
                    }
                    break;
                
                case TypesInsert.ByRowChanged:
                    if (!int.TryParse(txtRow.Text, out _rowIndex))
                    {
                        MessageFormFillError("Укажите корректную строку, по которой отслеживать изменения");
                        return false;
                    }

                    break;
                case TypesInsert.ByValueInRow:
                    if (!int.TryParse(txtRow.Text, out _rowIndex))
                    {
                        MessageFormFillError("Укажите корректную строку, в которой искать значение");
                        return false;
                    }

                    break;
            }

            return true;
        }
        
        private void InsertNColumns()
        {
            try
            {
                InsertColumns(_columnStart);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void InserAfterN()
        {
            // Example: range in columns 1–10, start 1, step 3, count 1. lastColumn is 10 and
            // nextColumn is 4. Inserts happen at 4, then 8 (last 11), then 12 (last 12). Next
            // becomes 16 against last 13 and the loop stops, leaving one blank after every three
            // original columns.
            int moduleN = int.Parse(txtValue.Text);
            int lastColumn = _range.Column + _range.Columns.Count - 1;
            int nextColumn = _columnStart + moduleN;
            try
            {
                while (nextColumn <= lastColumn)
                {
                    InsertColumns(nextColumn);
                    // Skips the moduleN data columns plus the blank columns just inserted.
                    nextColumn += moduleN + _countColumn;
                    // The inserted columns push the range's right edge over by _countColumn.
                    lastColumn += _countColumn;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void InsertByRowChanged()
        {
            
            int lastColumn = _range.Column + _range.Columns.Count - 1;
            int nextColumn = _columnStart+1;
            // The start column's cell is the baseline. The scan begins one column later, so no
            // blank is ever inserted before the start column.
            var value = ((Excel.Range) _worksheet.Cells[_rowIndex, this._columnStart]).Value;
            
            try
            {
                while (nextColumn <= lastColumn)
                {
                    var newValue = ((Excel.Range) _worksheet.Cells[_rowIndex, nextColumn]).Value;
                    // Empty cells are skipped and do not reset the baseline. Equals compares the
                    // raw cell values, so a number and text that look the same count as different.
                    if (newValue != null && !newValue.Equals(value))
                    {
                        value = newValue;
                        InsertColumns(nextColumn);
                        // The changed cell now sits at nextColumn + _countColumn. This jumps to
                        // the column after it, and that cell is compared against the new baseline.
                        nextColumn += _countColumn + 1;
                        lastColumn += _countColumn;
                    }
                    else
                       nextColumn++;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void InsertByRowValue()
        {

            int lastColumn = _range.Column + _range.Columns.Count - 1;
            int nextColumn = _columnStart + 1;
            // Matched against each cell's displayed Text, so number formatting affects matches.
            // The comparison is exact and case-sensitive.
            var value = txtValue.Text;
            
            while (nextColumn <= lastColumn)
            {
                var cell = _worksheet.Cells[_rowIndex, nextColumn] as Excel.Range;
                if (cell.Text == value)
                {
                    // A blank block goes before every matching cell, but never before the start
                    // column, because the scan begins one column after it.
                    InsertColumns(nextColumn);
                    nextColumn += _countColumn + 1;
                    lastColumn += _countColumn;
                }
                else
                    nextColumn++;
            }
        }

        /// <summary>
        /// Inserts _countColumn whole columns so that the first new one lands at the sheet column
        /// given, shifting everything from that column onward to the right.
        /// </summary>
        private void InsertColumns(int column)
        {
            (_worksheet.Range[_worksheet.Cells[1, column],
                _worksheet.Cells[1, column + _countColumn - 1]] as Excel.Range).EntireColumn.Insert(
                Excel.XlInsertShiftDirection.xlShiftToRight);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Panels docked to the top are added to the form in reverse order, so
        /// panelTop, added last, ends up topmost. It also wires the click and SelectedIndexChanged
        /// handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtnActiveSheet = new RadioButton();
            this.rbtnSelectedRange = new RadioButton();
            this.label1 = new Label();
            this.txtColumnStart = new TextBox();
            this.btnSelectColumnStart = new Button();
            this.label2 = new Label();
            this.cboCondition = new ComboBox();
            this.panelTop = new Panel();
            this.panelRow = new Panel();
            this.txtRow = new TextBox();
            this.btnSelectRow = new Button();
            this.label3 = new Label();
            this.panelValue = new Panel();
            this.txtValue = new TextBox();
            this.lblValueFildName = new Label();
            this.panelCount = new Panel();
            this.txtCount = new TextBox();
            this.label4 = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.panelBottom = new Panel();
            this.panelTop.SuspendLayout();
            this.panelRow.SuspendLayout();
            this.panelValue.SuspendLayout();
            this.panelCount.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtnActiveSheet
            // 
            this.rbtnActiveSheet.AutoSize = true;
            this.rbtnActiveSheet.Checked = true;
            this.rbtnActiveSheet.Location = new Point(12, 12);
            this.rbtnActiveSheet.Name = "rbtnActiveSheet";
            this.rbtnActiveSheet.Size = new Size(104, 17);
            this.rbtnActiveSheet.TabIndex = 0;
            this.rbtnActiveSheet.TabStop = true;
            this.rbtnActiveSheet.Text = "В текущий лист";
            this.rbtnActiveSheet.UseVisualStyleBackColor = true;
            // 
            // rbtnSelectedRange
            // 
            this.rbtnSelectedRange.AutoSize = true;
            this.rbtnSelectedRange.Location = new Point(126, 12);
            this.rbtnSelectedRange.Name = "rbtnSelectedRange";
            this.rbtnSelectedRange.Size = new Size(150, 17);
            this.rbtnSelectedRange.TabIndex = 1;
            this.rbtnSelectedRange.Text = "В выделенный диапазон";
            this.rbtnSelectedRange.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new Size(105, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Начать со столбца:";
            // 
            // txtColumnStart
            // 
            this.txtColumnStart.Location = new Point(212, 31);
            this.txtColumnStart.Name = "txtColumnStart";
            this.txtColumnStart.Size = new Size(77, 20);
            this.txtColumnStart.TabIndex = 3;
            this.txtColumnStart.Text = "1";
            // 
            // btnSelectColumnStart
            // 
            this.btnSelectColumnStart.Image = ProXL.Properties.Resources.up_14;
            this.btnSelectColumnStart.Location = new Point(295, 29);
            this.btnSelectColumnStart.Name = "btnSelectColumnStart";
            this.btnSelectColumnStart.Size = new Size(33, 23);
            this.btnSelectColumnStart.TabIndex = 4;
            this.btnSelectColumnStart.UseVisualStyleBackColor = true;
            this.btnSelectColumnStart.Click += new EventHandler(this.SelectColumnStart);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Условие";
            // 
            // cboCondition
            // 
            this.cboCondition.FormattingEnabled = true;
            this.cboCondition.Items.AddRange(new object[] {
                "Вставить N пустых столбцов",
                "Вставлять через каждые N столбцов",
                "Вставлять при изменении значения в строке",
                "Вставлять по значению в строке"});
            this.cboCondition.Location = new Point(69, 69);
            this.cboCondition.Name = "cboCondition";
            this.cboCondition.Size = new Size(259, 21);
            this.cboCondition.TabIndex = 6;
            this.cboCondition.SelectedIndexChanged += new EventHandler(this.ChangeCondition);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.rbtnActiveSheet);
            this.panelTop.Controls.Add(this.rbtnSelectedRange);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.cboCondition);
            this.panelTop.Controls.Add(this.txtColumnStart);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.btnSelectColumnStart);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(340, 100);
            this.panelTop.TabIndex = 9;
            // 
            // panelRow
            // 
            this.panelRow.Controls.Add(this.txtRow);
            this.panelRow.Controls.Add(this.btnSelectRow);
            this.panelRow.Controls.Add(this.label3);
            this.panelRow.Dock = DockStyle.Top;
            this.panelRow.Location = new Point(0, 100);
            this.panelRow.Name = "panelRow";
            this.panelRow.Size = new Size(340, 28);
            this.panelRow.TabIndex = 10;
            // 
            // txtRow
            // 
            this.txtRow.Location = new Point(212, 3);
            this.txtRow.Name = "txtRow";
            this.txtRow.Size = new Size(77, 20);
            this.txtRow.TabIndex = 10;
            // 
            // btnSelectRow
            // 
            this.btnSelectRow.Image = ProXL.Properties.Resources.up_14;
            this.btnSelectRow.Location = new Point(295, 2);
            this.btnSelectRow.Name = "btnSelectRow";
            this.btnSelectRow.Size = new Size(33, 23);
            this.btnSelectRow.TabIndex = 9;
            this.btnSelectRow.UseVisualStyleBackColor = true;
            this.btnSelectRow.Click += new EventHandler(this.SelectRow);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(143, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(43, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Строка";
            // 
            // panelValue
            // 
            this.panelValue.Controls.Add(this.txtValue);
            this.panelValue.Controls.Add(this.lblValueFildName);
            this.panelValue.Dock = DockStyle.Top;
            this.panelValue.Location = new Point(0, 128);
            this.panelValue.Name = "panelValue";
            this.panelValue.Size = new Size(340, 28);
            this.panelValue.TabIndex = 11;
            // 
            // txtValue
            // 
            this.txtValue.Location = new Point(212, 3);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(116, 20);
            this.txtValue.TabIndex = 10;
            // 
            // lblValueFildName
            // 
            this.lblValueFildName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblValueFildName.Location = new Point(14, 6);
            this.lblValueFildName.Name = "lblValueFildName";
            this.lblValueFildName.Size = new Size(180, 13);
            this.lblValueFildName.TabIndex = 8;
            this.lblValueFildName.Text = "Значение";
            this.lblValueFildName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panelCount
            // 
            this.panelCount.Controls.Add(this.txtCount);
            this.panelCount.Controls.Add(this.label4);
            this.panelCount.Dock = DockStyle.Top;
            this.panelCount.Location = new Point(0, 156);
            this.panelCount.Name = "panelCount";
            this.panelCount.Size = new Size(340, 32);
            this.panelCount.TabIndex = 12;
            // 
            // txtCount
            // 
            this.txtCount.Location = new Point(212, 3);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new Size(116, 20);
            this.txtCount.TabIndex = 11;
            this.txtCount.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(29, 6);
            this.label4.Name = "label4";
            this.label4.Size = new Size(181, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Количество столбцов для вставки";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(253, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.Cancel);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(172, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OK);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.btnOk);
            this.panelBottom.Dock = DockStyle.Top;
            this.panelBottom.Location = new Point(0, 188);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(340, 41);
            this.panelBottom.TabIndex = 13;
            // 
            // FrmInsertEmptyColumns
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 231);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelCount);
            this.Controls.Add(this.panelValue);
            this.Controls.Add(this.panelRow);
            this.Controls.Add(this.panelTop);
            this.DoubleBuffered = true;
            this.Name = "FrmInsertEmptyColumns";
            this.Text = "Вставка пустых столбцов";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelRow.ResumeLayout(false);
            this.panelRow.PerformLayout();
            this.panelValue.ResumeLayout(false);
            this.panelValue.PerformLayout();
            this.panelCount.ResumeLayout(false);
            this.panelCount.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
