/*
 * Saves each worksheet passed in as its own file in a folder the user picks, as an Excel workbook,
 * a PDF, or both. For every sheet, characters not allowed in file names are stripped from its
 * name. Excel then copies the sheet into a new workbook that becomes active, and that copy
 * optionally has its external links broken, is saved or exported, and is then closed. The Excel
 * save reuses the extension and file format of the workbook that was active when the form was
 * created. SelectFolder fills the path box from an Office folder picker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ProXL.Modules.SheetsSave
{
    public partial class FrmSheetsSave : Base.FrmBase
    {
        #region ПОЛЯ ДЛЯ РАБОТЫ

        /// <summary>
        /// Sheets to save, supplied by the caller; the form never changes this list.
        /// </summary>
        private readonly List<Microsoft.Office.Interop.Excel.Worksheet> Worksheets;
        /// <summary>
        /// Read once when the form is built, before any copy exists, so it stays the source
        /// workbook while each copy becomes the active one.
        /// </summary>
        private readonly Microsoft.Office.Interop.Excel.Workbook Workbook = Globals.ThisAddIn.Application.ActiveWorkbook;

        #endregion ПОЛЯ ДЛЯ РАБОТЫ

        public FrmSheetsSave(List<Microsoft.Office.Interop.Excel.Worksheet> worksheets)
        {
            InitializeComponent();
            Worksheets = worksheets;
        }

        /// <summary>
        /// Отмена всех действий
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Closes without saving anything.
            Close();
        }

        /// <summary>
        /// Установка папки для сохранения
        /// </summary>
        private void SelectFolder_Click(object sender, EventArgs e)
        {
            RunCommand(SelectFolder);
        }

        /// <summary>
        /// Основное событие для сохранения файлов
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
                {
                    string SaveFolder = txtSaveFolder.Text;
                    // Checked once before the loop; nothing is copied if the folder is missing or
                    // the box is empty.
                    if (!Directory.Exists(SaveFolder))
                    {
                        MessageBox.Show(@"Указанной директироо не существует", @"Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    foreach (Microsoft.Office.Interop.Excel.Worksheet item in Worksheets)
                    {
                        // переименовываем лист для сохранения
                        string NewSheetName = item.Name;
                        // Strips characters that Windows file names do not allow; a sheet named
                        // "Q1/Q2*" becomes "Q1Q2". Two sheets that reduce to the same text get the
                        // same file path.
                        NewSheetName = NewSheetName.Replace(@"\", "");
                        NewSheetName = NewSheetName.Replace(@"|", "");
                        NewSheetName = NewSheetName.Replace(@"/", "");
                        NewSheetName = NewSheetName.Replace(@"*", "");
                        NewSheetName = NewSheetName.Replace(@"?", "");
                        NewSheetName = NewSheetName.Replace(@"<", "");
                        NewSheetName = NewSheetName.Replace(@">", "");
                        NewSheetName = NewSheetName.Replace(@"[", "");
                        NewSheetName = NewSheetName.Replace(@"]", "");
                        NewSheetName = NewSheetName.Replace(@";", "");
                        NewSheetName = NewSheetName.Replace(@":", "");
                        NewSheetName = NewSheetName.Replace("\"", "");

                        var FileNameToSave = Path.Combine(SaveFolder, NewSheetName);

                        // The copy runs on a visible sheet, and the original visibility is put
                        // back afterwards on both success and failure.
                        var visible = item.Visible;
                        item.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;
                        try
                        {
                            // Copy without arguments puts the sheet into a new workbook, which
                            // Excel makes active; the code below reaches it through
                            // ActiveWorkbook.
                            item.Copy();
                        }
                        catch (Exception ex)
                        {
                            item.Visible = visible;
                            // For this error code the user is told to ungroup sheets and the whole
                            // save stops, leaving later sheets unsaved; any other error is
                            // rethrown.
                            if (ex.HResult == Convert.ToInt32("0x800A03EC", 16))
                            {
                                MessageBox.Show(ex.Message+
                                                    "\nПопробуйте предварительно свять выделение с группы листов и повторить попытку",
                                    "Excel не может скопировать лист", MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                                return;
                            }
                            throw;
                        }
                        item.Visible = visible;

                        var xl = Globals.ThisAddIn.Application;
                        var workbook = xl.ActiveWorkbook;

                        // Очищаем связи с другими документами
                        if (chboxBreakLinks.Checked)
                        {
                            // Links are broken before both saves, so the files written hold the
                            // values.
                            dynamic wb_links = workbook.LinkSources();

                            // LinkSources gives null when the copy has no links, and then nothing
                            // is broken.
                            if (wb_links != null)
                                foreach (dynamic i in wb_links)
                                    workbook.BreakLink(i, Microsoft.Office.Interop.Excel.XlLinkType.xlLinkTypeExcelLinks);
                        }

                        if (chboxExcel.Checked)
                        {
                            // The extension comes from the source file: for Book.xlsm and sheet
                            // Data, the copy is saved as Data.xlsm in the chosen folder.
                            var fileWorkbook = new FileInfo(Workbook.FullName);
                            workbook.SaveAs(Filename: FileNameToSave + fileWorkbook.Extension,
                                FileFormat: Workbook.FileFormat,
                                AccessMode: Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange
                            );
                        }

                        if (chboxPDF.Checked)
                        {
                            // Uses the same base name as the workbook file with .pdf appended, so
                            // both outputs sit side by side.
                            workbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                                FileNameToSave + ".pdf",
                                Microsoft.Office.Interop.Excel.XlFixedFormatQuality.xlQualityStandard);
                        }

                        // The temporary workbook is closed without saving it again or asking.
                        workbook.Close(false);
                    }
                }
            );
        }

        /// <summary>
        /// Opens Excel's folder picker at the active workbook's folder and copies the chosen path
        /// into the text box.
        /// </summary>
        void SelectFolder()
        {
            var objFolder = Globals.ThisAddIn.Application.FileDialog[Microsoft.Office.Core.MsoFileDialogType.msoFileDialogFolderPicker];
            objFolder.Title = @"Выберите папку в которую сохранять файлы";
            objFolder.ButtonName = @"Выбрать папку";
            objFolder.InitialFileName = Globals.ThisAddIn.Application.ActiveWorkbook.Path;

            // Show returns 0 when the user cancels, leaving the current path untouched;
            // SelectedItems is 1-based, so Item(1) is the chosen folder.
            if (objFolder.Show() == 0) return;
            txtSaveFolder.Text = objFolder.SelectedItems.Item(1);
        }
    }
}
