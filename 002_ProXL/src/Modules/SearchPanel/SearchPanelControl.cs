using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.SearchPanel
{
    /// <summary>
    /// The search pane: the cells of the active workbook that hold a text, listed; a click goes to
    /// one; they can be filled with a colour and given their fill back again.
    /// </summary>
    public partial class SearchPanelControl : UserControl
    {
        private readonly List<Excel.Range> _found = new List<Excel.Range>();

        /// <summary>
        /// The fills the highlighted cells had before, which «Снять» gives back.
        /// </summary>
        private readonly List<(Excel.Range Cell, dynamic Pattern, dynamic Color)> _fills = new List<(Excel.Range, dynamic, dynamic)>();

        public SearchPanelControl()
        {
            InitializeComponent();
            chkMatchCase.Checked = Settings.MatchCase;
            chkWholeCell.Checked = Settings.WholeCell;
        }

        private static SearchPanelSettings Settings => Globals.ThisAddIn.Settings.Data.SearchPanel;

        private void Find(object sender, EventArgs e)
        {
            if (txtFind.Text == "")
            {
                MessageBox.Show("Введите текст для поиска", "Поиск и подсветка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Settings.MatchCase = chkMatchCase.Checked;
            Settings.WholeCell = chkWholeCell.Checked;
            Globals.ThisAddIn.Settings.Save();

            _found.Clear();
            lvFound.Items.Clear();
            foreach (Excel.Worksheet sheet in Globals.ThisAddIn.Application.ActiveWorkbook.Worksheets)
            {
                Excel.Range cell = Next(sheet, Type.Missing);
                if (cell == null)
                {
                    continue;
                }
                string first = cell.Address[false, false];
                do
                {
                    _found.Add(cell);
                    lvFound.Items.Add(new ListViewItem(new string[] { sheet.Name, cell.Address[false, false], Convert.ToString(cell.Text) }));
                    cell = Next(sheet, cell);
                }
                while (cell.Address[false, false] != first);
            }
        }

        /// <summary>
        /// The next cell of the sheet after the one given that holds the text; Excel's search goes
        /// round to the first one after the last.
        /// </summary>
        private Excel.Range Next(Excel.Worksheet sheet, object after) =>
            sheet.Cells.Find(txtFind.Text, after, Excel.XlFindLookIn.xlValues, chkWholeCell.Checked ? Excel.XlLookAt.xlWhole : Excel.XlLookAt.xlPart,
                Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlNext, chkMatchCase.Checked);

        private void GoTo(object sender, EventArgs e)
        {
            if (lvFound.SelectedIndices.Count == 0)
            {
                return;
            }
            Excel.Range cell = _found[lvFound.SelectedIndices[0]];
            cell.Worksheet.Activate();
            cell.Select();
        }

        private void Highlight(object sender, EventArgs e)
        {
            foreach (Excel.Range cell in _found)
            {
                _fills.Add((cell, cell.Interior.Pattern, cell.Interior.Color));
                cell.Interior.Color = ColorTranslator.ToOle(Color.Yellow);
            }
        }

        private void Clear(object sender, EventArgs e)
        {
            // A cell highlighted twice gets its first fill.
            Utils.XlUtils.RestoreFills(_fills);
        }
    }
}
