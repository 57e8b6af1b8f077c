/*
 * Lists the styles of the active Excel workbook in a grid and deletes them on request: the
 * selected rows, all user-defined styles, or every style. GetStyleList keeps Styles, SavedRows and
 * the grid rows in step, so a row's ColNumber minus one is the index of its style in Styles. The
 * search box swaps saved row objects in and out of the grid, and the filter list only changes
 * which rows are selected. Every delete ends by calling GetStyleList, which rebuilds all three
 * from the workbook.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.ManagerStyles
{
    public partial class FrmStylesManager :Base.FrmBase
    {
        /// <summary>
        /// Excel instance whose ActiveWorkbook is read again on every rebuild.
        /// </summary>
        private readonly Excel.Application _xlApp;
        /// <summary>
        /// Styles in workbook order; each one's position equals its grid row's ColNumber minus one,
        /// which the delete handlers rely on.
        /// </summary>
        public List<Excel.Style> Styles { get; private set; }

        public FrmStylesManager():base("/manager_styles")
        {
            InitializeComponent();
            _xlApp = Globals.ThisAddIn.Application;
            Styles = new List<Excel.Style>();
            GetStyleList();
        }

        /// <summary>
        /// Every row built by the last rebuild, kept so the search filter can put rows back after
        /// clearing the grid; the rows keep their ColNumber, so a filtered view still maps to the
        /// right style.
        /// </summary>
        private List<DataGridViewRow> SavedRows { get; } = new List<DataGridViewRow>();

        private void GetStyleList()
        {
            // All three collections are emptied together so row numbers from an earlier state
            // cannot point into the new list.
            Styles.Clear();
            SavedRows.Clear();

            gridStyles.Rows.Clear();

            foreach (var item in _xlApp.ActiveWorkbook.Styles)
            {
                var style = item as Excel.Style;
                // Items that are not Style objects get no row and no list entry, so numbering
                // stays without gaps.
                if (style == null) continue;

                Styles.Add(style);
                var row_index = gridStyles.Rows.Add();
                var row = gridStyles.Rows[row_index];
                // Numbered before any filter applies: the first style gets 1 and the third gets 3.
                row.Cells["ColNumber"].Value = row_index + 1;
                row.Cells["ColName"].Value = style.Name;
                row.Cells["ColBuiltin"].Value = style.BuiltIn?"Встроенный":"Пользовательский";
                SavedRows.Add(row);
            }
        }

        private void BtnDeleteSelected_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
                {
                    for (var i = 0; i < gridStyles.Rows.Count; i++)
                        if (gridStyles.Rows[i].Selected)
                        {
                            // Only rows now in the grid are scanned, so rows hidden by a search
                            // are left alone; a selected row numbered 5 deletes Styles[4].
                            Styles[(int) gridStyles.Rows[i].Cells["ColNumber"].Value - 1].Delete();//Учитываем смещение
                        }

                    // Rebuilds from the workbook, which puts all rows back in the grid even while
                    // the search box still holds text.
                    GetStyleList();
                }
            );
        }

        private void BtnDeleteCustom_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
                {
                    for (var i = 0; i < gridStyles.Rows.Count; i++)
                        if (gridStyles.Rows[i].Cells["ColBuiltin"].Value.ToString().Equals("Пользовательский"))
                        {
                            // Same mapping as for selected rows; user-defined rows hidden by the
                            // search box are not deleted.
                            Styles[(int) gridStyles.Rows[i].Cells["ColNumber"].Value - 1].Delete();//Учитываем смещение
                        }

                    GetStyleList();
                }
            );
        }

        private void BtnDeleteAll_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
                {
                    // Every style of the workbook, the rows a search hides too.
                    for (var i = 0; i < Styles.Count; i++)
                        try
                        {
                            // A style that refuses deletion is skipped so the remaining ones are
                            // still tried.
                            Styles[i].Delete();
                        }
                        catch (Exception)
                        {
                            // ignored
                        }

                    GetStyleList();
                    // Any style still present after the rebuild could not be deleted; the message
                    // tells the user how to remove them by hand.
                    if (Styles.Count > 0)
                        MessageBox.Show(
                            "Остались стили, которые невозможно удалить программно\n" +
                            "Если очень нужно это сделать - действуем следующим образом:\n" +
                            "1. Закрываем файл. Делаем резервную копию на  всякий случай.\n" +
                            "2. Открываем файл архиватором (открыть как...).\n" +
                            "3. Переходим к папке xl.\n" +
                            "4. Удаляем файл styles.xml.",
                            @"Удаление стилей", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            );
        }

        private void LBoxSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            RunCommand(() =>
                {
                    // Selection is cleared first, so index 0 or -1, which match no case, leave
                    // nothing selected.
                    for (var j = 0; j < gridStyles.Rows.Count; j++)
                        gridStyles.Rows[j].Selected = false;

                    for (var i = 0; i < gridStyles.Rows.Count; i++)
                        switch (lboxSelect.SelectedIndex)
                        {
                            case 1:
                                gridStyles.Rows[i].Selected = true;
                                break;
                            case 2:
                                gridStyles.Rows[i].Selected = false;
                                break;
                            case 3:
                                // Compares against the label text written by GetStyleList, so both
                                // strings must match it exactly.
                                if (gridStyles.Rows[i].Cells["ColBuiltin"].Value.ToString() == "Встроенный")
                                    gridStyles.Rows[i].Selected = true;
                                break;
                            case 4:
                                if (gridStyles.Rows[i].Cells["ColBuiltin"].Value.ToString() == "Пользовательский")
                                    gridStyles.Rows[i].Selected = true;
                                break;
                        }
                }
            );
        }

        private void TbSearchString_TextChanged(object sender, EventArgs e)
        {
            RunCommand(() =>
                {
                    var str = ((TextBox) sender).Text;

                    // The grid is emptied and refilled from SavedRows, so rows that fail the
                    // filter are detached rather than hidden.
                    gridStyles.Rows.Clear();

                    if (!string.IsNullOrEmpty(str))
                    {
                        // Cells[1] is the name column; Contains here is case-sensitive.
                        foreach (DataGridViewRow row in SavedRows)
                            if (row.Cells[1].Value != null && row.Cells[1].Value.ToString().Contains(str))
                                gridStyles.Rows.Add(row);
                    }
                    else
                    {
                        // An empty search shows all saved rows again in their original order.
                        gridStyles.Rows.AddRange(SavedRows.ToArray());
                    }
                }
            );
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Esc reaches this too, since the button is the form's CancelButton.
            Close();
        }
    }
}
