/*
 * Lists every worksheet of the workbook that was active when the form was built in a grid, lets
 * the user narrow the grid by name or select rows by visibility, and runs sheet commands on the
 * selected rows. LoadSheets fills the Worksheets list, the SavedRows cache and the grid in step,
 * so a row's 1-based number in ColNumber is its index plus one in Worksheets. Commands that change
 * the workbook call LoadSheets again to rebuild all three. Commands that open another form or
 * write into cells close this form first. Every handler runs its work through RunCommand from the
 * base form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ProXL.Modules.Commands;
using ProXL.Modules.SheetsCopy;
using ProXL.Utils;

namespace ProXL.Modules.ManagerSheets
{
    using Microsoft.Office.Interop.Excel;
    using ProXL.Base;
    using ProXL.Modules.SheetsCreate;
    using ProXL.Modules.SheetsMerge;
    using ProXL.Modules.SheetsProtection;
    using ProXL.Modules.SheetsRename;
    using ProXL.Modules.SheetsSave;

    public partial class FrmSheetsManager : FrmBase
    {
        private readonly Application _xlApp;
        /// <summary>
        /// The workbook active at construction; most commands act on it even if another workbook
        /// becomes active later.
        /// </summary>
        private readonly Workbook _workbook;
        /// <summary>
        /// Holds only Worksheet objects, in workbook order; the item at index i belongs to the row
        /// numbered i + 1.
        /// </summary>
        public List<Worksheet> Worksheets { get; private set; }
        /// <summary>
        /// Every row built by LoadSheets, kept so the search filter can clear the grid and add
        /// matching rows back.
        /// </summary>
        private List<DataGridViewRow> SavedRows { get; } = new List<DataGridViewRow>();

       
        public FrmSheetsManager()
            : base("/manager_sheets")
        {
            // The grid columns must exist before LoadSheets writes cells by column name, so this
            // call comes first.
            InitializeComponent();
            _xlApp = Globals.ThisAddIn.Application;
            _workbook = _xlApp.ActiveWorkbook;
            Worksheets = new List<Worksheet>();
            LoadSheets();
        }

        private void FormSheetsManager_Load(object sender, System.EventArgs e)
        {
           
        }

        private void LoadSheets()
        {
            // All three collections are cleared together so that row numbers and list indexes stay
            // aligned after a reload.
            Worksheets.Clear();
            SavedRows.Clear();
            gridSheets.Rows.Clear();
            foreach (var sheet in _workbook.Sheets)
            {
                // Chart sheets fail this test and get no row or number. For Sheet1, Chart1, Sheet2
                // the numbers are 1 and 2, and Sheet2 sits at Worksheets[1].
                if (sheet is Worksheet ws)
                {
                    Worksheets.Add(ws);
                    var rowIndex = gridSheets.Rows.Add();
                    var row = gridSheets.Rows[rowIndex];
                    // The grid was cleared above, so rowIndex equals the index this sheet just got
                    // in Worksheets.
                    row.Cells["ColNumber"].Value = rowIndex + 1;
                    row.Cells["ColName"].Value = ws.Name;
                    // These exact Russian strings are compared again in
                    // LBoxSelect_SelectedIndexChanged, so both places must change together.
                    switch (ws.Visible)
                    {
                        case XlSheetVisibility.xlSheetVisible:
                            row.Cells["ColVisible"].Value = "Видимый";
                            break;
                        case XlSheetVisibility.xlSheetHidden:
                            row.Cells["ColVisible"].Value = "Скрытый";
                            break;
                        case XlSheetVisibility.xlSheetVeryHidden:
                            row.Cells["ColVisible"].Value = "Супер скрытый";
                            break;
                    }
                    row.Cells["ColProtect"].Value = ws.ProtectContents ? "Есть" : "Нет";
                    // UsedRange of an empty sheet is still one cell, so a count of 1 is checked by
                    // reading that cell: 1 if it holds a value, 0 if not. Larger ranges report
                    // their cell count, not the number of filled cells; a used range A1:B3 shows
                    // 6.
                    if ((int)ws.UsedRange.CountLarge == 1)
                    {
                        foreach (var cell in ws.UsedRange)
                        {
                            row.Cells["ColDataCount"].Value = ((cell as Range)?.Value2 != null) ? 1 : 0;
                            break;
                        }
                    }
                    else
                        row.Cells["ColDataCount"].Value = ws.UsedRange.CountLarge;

                    SavedRows.Add(row);
                }
            }
        }
        #region Buttons

        /// <summary>
        /// Uses the application's current active workbook rather than _workbook.
        /// </summary>
        private void TsmiContentBook_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                WorkbookCommands.CreateContentWorkbook(Globals.ThisAddIn.Application.ActiveWorkbook);
                Close();
            });
        }

        private void TsmiSheetsCreate_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                // This form closes before the create form is shown, and the new form gets no sheet
                // list.
                Close();
                var frm = new FrmSheetsCreate();
                frm.Show(new WinHwnd());
            });
        }

        private void TsmiSheetsListAll_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                // Names come from Worksheets in workbook order, hidden sheets included, not from
                // the filtered grid.
                var names = new object[Worksheets.Count];
                for (var i = 0; i < names.Length; i++)
                {
                    names[i] = Worksheets[i].Name;
                }
                Close();
                InsertList(names);
            });
        }

        private void TsmiSheetsListSelected_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                // With no selection nothing happens and the form stays open.
                if (gridSheets.SelectedRows == null || gridSheets.SelectedRows.Count == 0)
                    return;

                var names = new object[gridSheets.SelectedRows.Count];
                for (var i = 0; i < names.Length; i++)
                {
                    // Names follow the order of SelectedRows, which can differ from the order rows
                    // are shown in.
                    names[i] = gridSheets.SelectedRows[i].Cells["ColName"].Value;
                }
                // The form closes before writing, and InsertList writes starting at the
                // application's active cell.
                Close();
                InsertList(names);
            });
        }

        private void TsmiSheetsEmptyDelete_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                var r = MessageBox.Show("Все пустые листы будут удалены из книги." +
                        "\nОперацию нельзя отменить." +
                        "\nХотите продолжить?",
                       "Подтвердите действие",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r != DialogResult.Yes)
                    return;
                // After deletion LoadSheets rebuilds the grid, which renumbers the remaining
                // sheets.
                WorkbookCommands.SheetsEmptyDelete(_workbook);
                LoadSheets();
            });
        }

        private void TsmiSheetsDelete_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                var worksheets = GetSelectedWorksheets();
                // An empty selection returns silently, unlike the forms opened through
                // ShowFormIfUserSelectSheets.
                if (worksheets.Count == 0)
                    return;
                WorkbookCommands.SheetsDelete(worksheets);
                LoadSheets();
            });
        }

        private void TsmiFormulasDelete_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                // The selection is read before Close. An empty selection still closes the form and
                // then changes nothing.
                var worksheets = GetSelectedWorksheets();
                Close();
                foreach (var worksheet in worksheets)
                    WorksheetCommands.DeleteFormulas(worksheet);
            });
        }

        private void TsmiImagesDelete_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                var worksheets = GetSelectedWorksheets();
                Close();
                WorkbookCommands.ImagesDelete(worksheets);
            });
        }

        private void TsmiSheetsShow_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                // Visibility changes take effect in the workbook, then LoadSheets refreshes the
                // visibility column.
                WorkbookCommands.ChangeSheetVisibility(GetSelectedWorksheets(), XlSheetVisibility.xlSheetVisible);
                LoadSheets();
            });
        }

        private void TsmiSheetsHide_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                WorkbookCommands.ChangeSheetVisibility(GetSelectedWorksheets(), XlSheetVisibility.xlSheetHidden);
                LoadSheets();
            });
        }

        private void TsmiSheetsSuperHide_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                WorkbookCommands.ChangeSheetVisibility(GetSelectedWorksheets(), XlSheetVisibility.xlSheetVeryHidden);
                LoadSheets();
            });
        }

        private void TsmiSheetsSortAsc_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                WorkbookCommands.SortWorksheetsAsc(_workbook);
                LoadSheets();
            });
        }

        private void TsmiSheetsSortDesc_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                WorkbookCommands.SortWorksheetsDesc(_workbook);
                LoadSheets();
            });
        }
        private void TsmiSheetsSortColor_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                WorkbookCommands.SortWorksheetsByColor(_workbook);
                LoadSheets();
            });
        }

        private void TsmiSheetsLabelShowHide_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                // Acts on the application itself, not on _workbook; the form stays open and the
                // grid is not reloaded.
                ExcelCommands.SheetsLabelShowHide(Globals.ThisAddIn.Application);
            });
        }

        private void TsmiSheetsProtection_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                var selectWorksheets = GetSelectedWorksheets();
                // The protection form is built before the selection check, so it is created even
                // when it is not shown.
                ShowFormIfUserSelectSheets(new FrmSheetsProtection(selectWorksheets), selectWorksheets);
            });
        }

        private void TsmiSheetsRename_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                var selectWorksheets = GetSelectedWorksheets();
                ShowFormIfUserSelectSheets(new FrmSheetsRename(selectWorksheets), selectWorksheets);
            });
        }

        private void TsmiSheetsCopy_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                var selectWorksheets = GetSelectedWorksheets();

                ShowFormIfUserSelectSheets(new FrmSheetsCopy(selectWorksheets), selectWorksheets);
            });
        }

        private void TsmiSheetsSave_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                var selectWorksheets = GetSelectedWorksheets();
                ShowFormIfUserSelectSheets(new FrmSheetsSave(selectWorksheets), selectWorksheets);
            });
        }

        private void TsmiSheetsMerge_Click(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                var selectWorksheets = GetSelectedWorksheets();
                ShowFormIfUserSelectSheets(new FrmSheetsMerge(selectWorksheets), selectWorksheets);
            });
        }

        /// <summary>
        /// Maps each selected row back through its ColNumber value minus one. Filtered rows keep
        /// their original numbers, so a row showing 3 still maps to Worksheets[2] while the search
        /// is active.
        /// </summary>
        private List<Worksheet> GetSelectedWorksheets()
        {
            var list = new List<Worksheet>();
            foreach (DataGridViewRow row in gridSheets.SelectedRows)
            {
                var worksheet = Worksheets[((int)row.Cells["ColNumber"].Value) - 1];
                if (worksheet != null)
                    list.Add(worksheet);
            }
            return list;
        }

        /// <summary>
        /// With no sheets selected, an error box is shown and this form stays open; otherwise this
        /// form closes and the other form opens.
        /// </summary>
        private void ShowFormIfUserSelectSheets(Form form, List<Worksheet> worksheets)
        {
            if (worksheets.Count == 0)
            {
                MessageBox.Show("Выберите листы", "Необходимо выбрать листы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Close();
            form.Show(new WinHwnd());
        }


        /// <summary>
        /// Clears every selection first, then selects rows by the chosen list index. Index 0 and
        /// index 2 match no selecting case, so both leave nothing selected. Indexes 3 to 5 compare
        /// against the visibility texts written by LoadSheets. Only rows currently in the grid are
        /// touched, so rows hidden by the search box are never selected.
        /// </summary>
        private void LBoxSelect_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                for (var j = 0; j < gridSheets.Rows.Count; j++)
                    gridSheets.Rows[j].Selected = false;

                for (var i = 0; i < gridSheets.Rows.Count; i++)
                {
                    // Rows without a visibility text are skipped, which also avoids calling
                    // ToString on null below.
                    if (gridSheets.Rows[i].Cells["ColVisible"].Value != null)
                    {
                        switch (lboxSelect.SelectedIndex)
                        {
                            case 1:
                               
                                    gridSheets.Rows[i].Selected = true;
                                
                                break;
                            case 2:
                               
                                    gridSheets.Rows[i].Selected = false;
                                
                                break;
                            case 3:
                                
                                if (gridSheets.Rows[i].Cells["ColVisible"].Value.ToString() == "Видимый")
                                    gridSheets.Rows[i].Selected = true;
                                
                                break;
                            case 4:
                               
                                if (gridSheets.Rows[i].Cells["ColVisible"].Value.ToString() == "Скрытый")
                                    gridSheets.Rows[i].Selected = true;
                                
                                break;
                            case 5:
                                
                                if (gridSheets.Rows[i].Cells["ColVisible"].Value.ToString() == "Супер скрытый")
                                    gridSheets.Rows[i].Selected = true;
                                
                                break;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Rebuilds the grid from SavedRows on each keystroke. Because rows keep their ColNumber
        /// values, selection mapping stays correct while a filter is applied.
        /// </summary>
        private void TbSearchString_TextChanged(object sender, System.EventArgs e)
        {
            RunCommand(() =>
            {
                var searchString = ((System.Windows.Forms.TextBox)sender).Text;
                gridSheets.Rows.Clear();
                if (!string.IsNullOrEmpty(searchString))
                {
                    foreach (var savedRow in SavedRows)
                    {
                        // Cells[2] is ColName, the third column after the hidden ColumnWorksheet
                        // and ColNumber. Contains is case-sensitive, so "sheet" does not match
                        // "Sheet1".
                        if (savedRow.Cells[2].Value != null && savedRow.Cells[2].Value.ToString().Contains(searchString))
                        {
                            gridSheets.Rows.Add(savedRow);
                        }
                    }
                }
                else
                    gridSheets.Rows.AddRange(SavedRows.ToArray());
            });
        }
        /// <summary>
        /// Writes each value one row below the previous, in the same column, starting at the given
        /// cell or the active cell. With active cell B2 and three names, values go to B2, B3 and
        /// B4, overwriting what is there.
        /// </summary>
        public void InsertList(object[] data, Range cell = null)
        {
            if (cell == null)
                cell = Globals.ThisAddIn.Application.ActiveCell;
            var i = 0;
            foreach (var s in data)
            {
                cell.Offset[i].Value = s;
                i++;
            }
        }

        /// <summary>
        /// Also triggered by Esc, because btnCancel is the form's CancelButton.
        /// </summary>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion
      
    }
}
