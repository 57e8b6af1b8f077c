using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using ProXL.Base;
using ProXL.Controls;
using Exception = System.Exception;
using MessageBox = System.Windows.Forms.MessageBox;
using Type = System.Type;
using Label = System.Windows.Forms.Label;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using GroupBox = System.Windows.Forms.GroupBox;
using Point = System.Drawing.Point;

namespace ProXL.Modules.SplitIntoSheets {
    public partial class FrmSplitIntoSheets : FrmBase {
        private static int nameCounter = 1;

        private void NameSheets(bool NameByStandart, Worksheet sh, Worksheet shPaste, bool IsCreateNewName,
          bool NameByNumbers) {
            if (NameByStandart) {
                foreach(Worksheet worksheet in _wb.Sheets) {
                    if (_sheetsBefore.Contains(worksheet)) continue;
                    shPaste = (Worksheet)Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets.Add();
                    var name = shPaste.Name;
                    shPaste.Delete();
                    if (IsCreateNewName)
                        worksheet.Name = name + " (" + nameCounter.ToString() + ")";
                    else
                        worksheet.Name = name;
                }
                return;
            }
            if (NameByNumbers) {
                int counter = 1;
                foreach(Worksheet worksheet in _wb.Sheets) {
                    if (_sheetsBefore.Contains(worksheet)) continue;
                    if (IsCreateNewName)
                        worksheet.Name = counter.ToString() + " (" + nameCounter.ToString() + ")";
                    else
                        worksheet.Name = counter.ToString();
                    counter++;
                }
            }
        }

        private void Cancel_Click(object sender, System.EventArgs e) {
            Close();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ToSheets(bool nameByCellValue, bool nameByNumbers, bool nameByStandart, bool copyHeader, bool isCreateNewNames, bool typeOfOutput) {
            try {
                Range range = XlApp.Range[refRange.Text];
            }
            catch {
                MessageBox.Show("Выберете диапозон исходных данных", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (chkCopyHeader.Checked && numericRowsInHeader.Value == 0) {
                MessageBox.Show("Введите количестов строк в заголовке", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!rdbByColumnValues.Checked && !rdbByColumnColor.Checked && !rdbByRowsCount.Checked && !rdbByTableBreaks.Checked) {
                MessageBox.Show("Выберете условие, по которому разбивается таблица", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!rdbNameByCellValue.Checked && !rdbNameByNumbers.Checked && !rdbNameByStandart.Checked) {
                MessageBox.Show("Выберете условие, по которому именуются листы", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _sheetsBefore.Clear();
            foreach (Worksheet worksheet in _wb.Sheets) {
                _sheetsBefore.Add(worksheet);
            }
            if (rdbByColumnValues.Checked) {
                SplitByColumnValues(rdbNameByCellValue.Checked, rdbNameByNumbers.Checked, rdbNameByStandart.Checked,
                  chkCopyHeader.Checked, !chkIsCreateNewNames.Checked, chkTypeOfOutput.Checked);
            }
            if (rdbByColumnColor.Checked) {
                SplitByColumnColor(rdbNameByCellValue.Checked, rdbNameByNumbers.Checked, rdbNameByStandart.Checked,
                  chkCopyHeader.Checked, !chkIsCreateNewNames.Checked, chkTypeOfOutput.Checked);
            }
            if (rdbByTableBreaks.Checked) {
                SplitByTableBreaks(rdbNameByCellValue.Checked, rdbNameByNumbers.Checked, rdbNameByStandart.Checked,
                  chkCopyHeader.Checked, !chkIsCreateNewNames.Checked, chkTypeOfOutput.Checked);
            }
            if (rdbByRowsCount.Checked) {
                SplitByRowsCount(rdbNameByCellValue.Checked, rdbNameByNumbers.Checked, rdbNameByStandart.Checked,
                  chkCopyHeader.Checked, !chkIsCreateNewNames.Checked, chkTypeOfOutput.Checked);
            }
            nameCounter++;

            _settings.RowsInHeader = (int)numericRowsInHeader.Value;
            _settings.ByColumnValues = rdbByColumnValues.Checked;
            _settings.NameByCellValue = rdbNameByCellValue.Checked;
            _settings.NameByNumbers = rdbNameByNumbers.Checked;
            _settings.NameByStandart = rdbNameByStandart.Checked;
            _settings.IsCreateNewName = chkIsCreateNewNames.Checked;
            _settings.TypeOfOutPut = chkTypeOfOutput.Checked;
            _settings.IsCopyHeader = chkCopyHeader.Checked;
            Close();
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            label1 = new Label();
            label2 = new Label();
            numericRowsInHeader = new NumericUpDown();
            refRange = new RefEdit();
            grpBoxDivisionPrinciple = new GroupBox();
            numericByRowsCount = new NumericUpDown();
            numericByColumnColor = new NumericUpDown();
            numericByColumnValues = new NumericUpDown();
            label3 = new Label();
            rdbByRowsCount = new RadioButton();
            rdbByTableBreaks = new RadioButton();
            rdbByColumnColor = new RadioButton();
            rdbByColumnValues = new RadioButton();
            grpBoxSheetsName = new GroupBox();
            rdbNameByStandart = new RadioButton();
            rdbNameByNumbers = new RadioButton();
            rdbNameByCellValue = new RadioButton();
            chkIsCreateNewNames = new CheckBox();
            chkCopyHeader = new CheckBox();
            chkTypeOfOutput = new CheckBox();
            btnOK = new Button();
            btnCancel = new Button();
            ((ISupportInitialize)(numericRowsInHeader)).BeginInit();
            grpBoxDivisionPrinciple.SuspendLayout();
            ((ISupportInitialize)(numericByRowsCount)).BeginInit();
            ((ISupportInitialize)(numericByColumnColor)).BeginInit();
            ((ISupportInitialize)(numericByColumnValues)).BeginInit();
            grpBoxSheetsName.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 17);
            label1.Name = "label1";
            label1.Size = new Size(104, 13);
            label1.TabIndex = 0;
            label1.Text = "Диапазон таблицы";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 50);
            label2.Name = "label2";
            label2.Size = new Size(142, 13);
            label2.TabIndex = 1;
            label2.Text = "Количество строк в шапке";
            // 
            // numericRowsInHeader
            // 
            numericRowsInHeader.Location = new Point(190, 48);
            numericRowsInHeader.Name = "numericRowsInHeader";
            numericRowsInHeader.Size = new Size(49, 20);
            numericRowsInHeader.TabIndex = 2;
            numericRowsInHeader.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // refRange
            // 
            refRange.Location = new Point(145, 14);
            refRange.Name = "refRange";
            refRange.Size = new Size(235, 20);
            refRange.TabIndex = 3;
            // 
            // grpBoxDivisionPrinciple
            // 
            grpBoxDivisionPrinciple.Controls.Add(numericByRowsCount);
            grpBoxDivisionPrinciple.Controls.Add(numericByColumnColor);
            grpBoxDivisionPrinciple.Controls.Add(numericByColumnValues);
            grpBoxDivisionPrinciple.Controls.Add(label3);
            grpBoxDivisionPrinciple.Controls.Add(rdbByRowsCount);
            grpBoxDivisionPrinciple.Controls.Add(rdbByTableBreaks);
            grpBoxDivisionPrinciple.Controls.Add(rdbByColumnColor);
            grpBoxDivisionPrinciple.Controls.Add(rdbByColumnValues);
            grpBoxDivisionPrinciple.Location = new Point(12, 83);
            grpBoxDivisionPrinciple.Name = "grpBoxDivisionPrinciple";
            grpBoxDivisionPrinciple.Size = new Size(368, 137);
            grpBoxDivisionPrinciple.TabIndex = 4;
            grpBoxDivisionPrinciple.TabStop = false;
            grpBoxDivisionPrinciple.Text = "Выберите условие, по которому разбивается таблица";
            // 
            // numericByRowsCount
            // 
            numericByRowsCount.Location = new Point(209, 103);
            numericByRowsCount.Minimum = 1;
            numericByRowsCount.Name = "numericByRowsCount";
            numericByRowsCount.Size = new Size(49, 20);
            numericByRowsCount.TabIndex = 7;
            numericByRowsCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericByColumnColor
            // 
            numericByColumnColor.Location = new Point(209, 54);
            numericByColumnColor.Name = "numericByColumnColor";
            numericByColumnColor.Size = new Size(50, 20);
            numericByColumnColor.TabIndex = 6;
            numericByColumnColor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericByColumnValues
            // 
            numericByColumnValues.Location = new Point(209, 28);
            numericByColumnValues.Name = "numericByColumnValues";
            numericByColumnValues.Size = new Size(50, 20);
            numericByColumnValues.TabIndex = 5;
            numericByColumnValues.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(264, 107);
            label3.Name = "label3";
            label3.Size = new Size(36, 13);
            label3.TabIndex = 4;
            label3.Text = "строк";
            // 
            // rdbByRowsCount
            // 
            rdbByRowsCount.AutoSize = true;
            rdbByRowsCount.Location = new Point(15, 103);
            rdbByRowsCount.Name = "rdbByRowsCount";
            rdbByRowsCount.Size = new Size(85, 17);
            rdbByRowsCount.TabIndex = 3;
            rdbByRowsCount.TabStop = true;
            rdbByRowsCount.Text = "частями по ";
            rdbByRowsCount.UseVisualStyleBackColor = true;
            // 
            // rdbByTableBreaks
            // 
            rdbByTableBreaks.AutoSize = true;
            rdbByTableBreaks.Location = new Point(15, 80);
            rdbByTableBreaks.Name = "rdbByTableBreaks";
            rdbByTableBreaks.Size = new Size(162, 17);
            rdbByTableBreaks.TabIndex = 2;
            rdbByTableBreaks.TabStop = true;
            rdbByTableBreaks.Text = "при наличии пустой строки";
            rdbByTableBreaks.UseVisualStyleBackColor = true;
            // 
            // rdbByColumnColor
            // 
            rdbByColumnColor.AutoSize = true;
            rdbByColumnColor.Location = new Point(15, 54);
            rdbByColumnColor.Name = "rdbByColumnColor";
            rdbByColumnColor.Size = new Size(180, 17);
            rdbByColumnColor.TabIndex = 1;
            rdbByColumnColor.TabStop = true;
            rdbByColumnColor.Text = "по цвету заливки в столбце №";
            rdbByColumnColor.UseVisualStyleBackColor = true;
            // 
            // rdbByColumnValues
            // 
            rdbByColumnValues.AutoSize = true;
            rdbByColumnValues.Checked = true;
            rdbByColumnValues.Location = new Point(15, 28);
            rdbByColumnValues.Name = "rdbByColumnValues";
            rdbByColumnValues.Size = new Size(156, 17);
            rdbByColumnValues.TabIndex = 0;
            rdbByColumnValues.TabStop = true;
            rdbByColumnValues.Text = "по значению в столбце №";
            rdbByColumnValues.UseVisualStyleBackColor = true;
            // 
            // grpBoxSheetsName
            // 
            grpBoxSheetsName.Controls.Add(rdbNameByStandart);
            grpBoxSheetsName.Controls.Add(rdbNameByNumbers);
            grpBoxSheetsName.Controls.Add(rdbNameByCellValue);
            grpBoxSheetsName.Location = new Point(15, 230);
            grpBoxSheetsName.Name = "grpBoxSheetsName";
            grpBoxSheetsName.Size = new Size(367, 104);
            grpBoxSheetsName.TabIndex = 8;
            grpBoxSheetsName.TabStop = false;
            grpBoxSheetsName.Text = "Имена добавляемых листов";
            // 
            // rdbNameByStandart
            // 
            rdbNameByStandart.AutoSize = true;
            rdbNameByStandart.Location = new Point(6, 71);
            rdbNameByStandart.Name = "rdbNameByStandart";
            rdbNameByStandart.Size = new Size(193, 17);
            rdbNameByStandart.TabIndex = 2;
            rdbNameByStandart.TabStop = true;
            rdbNameByStandart.Text = "стандартные имена листов Excel";
            rdbNameByStandart.UseVisualStyleBackColor = true;
            // 
            // rdbNameByNumbers
            // 
            rdbNameByNumbers.AutoSize = true;
            rdbNameByNumbers.Location = new Point(6, 48);
            rdbNameByNumbers.Name = "rdbNameByNumbers";
            rdbNameByNumbers.Size = new Size(223, 17);
            rdbNameByNumbers.TabIndex = 1;
            rdbNameByNumbers.TabStop = true;
            rdbNameByNumbers.Text = "нумеровать последовательно числами";
            rdbNameByNumbers.UseVisualStyleBackColor = true;
            // 
            // rdbNameByCellValue
            // 
            rdbNameByCellValue.AutoSize = true;
            rdbNameByCellValue.Checked = true;
            rdbNameByCellValue.Location = new Point(6, 25);
            rdbNameByCellValue.Name = "rdbNameByCellValue";
            rdbNameByCellValue.Size = new Size(259, 17);
            rdbNameByCellValue.TabIndex = 0;
            rdbNameByCellValue.TabStop = true;
            rdbNameByCellValue.Text = "значение из столбца, по которому разбиваем";
            rdbNameByCellValue.UseVisualStyleBackColor = true;
            // 
            // chkIsCreateNewNames
            // 
            chkIsCreateNewNames.AutoSize = true;
            chkIsCreateNewNames.Location = new Point(21, 344);
            chkIsCreateNewNames.Name = "chkIsCreateNewNames";
            chkIsCreateNewNames.Size = new Size(305, 17);
            chkIsCreateNewNames.TabIndex = 9;
            chkIsCreateNewNames.Text = "Заменить существующие листы с такими же именами";
            chkIsCreateNewNames.UseVisualStyleBackColor = true;
            // 
            // chkCopyHeader
            // 
            chkCopyHeader.AutoSize = true;
            chkCopyHeader.Checked = true;
            chkCopyHeader.CheckState = CheckState.Checked;
            chkCopyHeader.Location = new Point(21, 368);
            chkCopyHeader.Name = "chkCopyHeader";
            chkCopyHeader.Size = new Size(211, 17);
            chkCopyHeader.TabIndex = 10;
            chkCopyHeader.Text = "Дублировать шапку в каждом листе";
            chkCopyHeader.UseVisualStyleBackColor = true;
            // 
            // chkTypeOfOutput
            // 
            chkTypeOfOutput.AutoSize = true;
            chkTypeOfOutput.Location = new Point(21, 392);
            chkTypeOfOutput.Name = "chkTypeOfOutput";
            chkTypeOfOutput.Size = new Size(169, 17);
            chkTypeOfOutput.TabIndex = 11;
            chkTypeOfOutput.Text = "Сохранить форматирование";
            chkTypeOfOutput.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(221, 423);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(78, 24);
            btnOK.TabIndex = 12;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += OK_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(305, 423);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 24);
            btnCancel.TabIndex = 13;
            btnCancel.Text = "Отмена";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += Cancel_Click;
            // 
            // FrmSplitIntoSheets
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(394, 465);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(chkTypeOfOutput);
            Controls.Add(chkCopyHeader);
            Controls.Add(chkIsCreateNewNames);
            Controls.Add(grpBoxSheetsName);
            Controls.Add(grpBoxDivisionPrinciple);
            Controls.Add(refRange);
            Controls.Add(numericRowsInHeader);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "FrmSplitIntoSheets";
            Text = "Разбивка таблицы по листам";
            ((ISupportInitialize)(numericRowsInHeader)).EndInit();
            grpBoxDivisionPrinciple.ResumeLayout(false);
            grpBoxDivisionPrinciple.PerformLayout();
            ((ISupportInitialize)(numericByRowsCount)).EndInit();
            ((ISupportInitialize)(numericByColumnColor)).EndInit();
            ((ISupportInitialize)(numericByColumnValues)).EndInit();
            grpBoxSheetsName.ResumeLayout(false);
            grpBoxSheetsName.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
