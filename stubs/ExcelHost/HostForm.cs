// The host's window (stand-in for Excel's): the add-in's ribbon as menus, the active sheet as a grid
// (with the cells' fill and font colours) whose selection is Excel's Selection and whose edits write
// cells (a formula of the add-in's functions worked out by Functions), a name box, sheet tabs, File
// open/save and the add-in's task panes docked at the right.
namespace ExcelHost
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Tools;
    using Microsoft.Office.Tools.Ribbon;
    using Form = System.Windows.Forms.Form;

    internal class HostForm : Form, IServiceProvider
    {
        private readonly ApplicationClass _excel;
        private readonly MenuStrip _menu = new MenuStrip();
        private readonly ToolStripMenuItem _windowMenu = new ToolStripMenuItem("Окно");
        private readonly TextBox _nameBox = new TextBox { Dock = DockStyle.Left, Width = 160 };
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            VirtualMode = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            SelectionMode = DataGridViewSelectionMode.CellSelect,
            RowHeadersWidth = 60,
        };
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Bottom, Height = 24 };
        private readonly Panel _panes = new Panel { Dock = DockStyle.Right, Width = 0 };
        /// <summary>
        /// Changes made by the add-in are picked up by polling every 400 ms, so the view can lag
        /// behind a command, unlike Excel, which redraws as cells change.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 400 };
        private readonly ThisAddInHandle _addIn;
        private readonly Functions _functions;
        private WorksheetClass _shown;
        private string _tabNames = "";
        private string _selection = "";
        private XlReferenceStyle _style;
        private (int Row, int Column)? _editing;
        private bool _syncing;

        internal HostForm(ApplicationClass excel)
        {
            _excel = excel;
            Text = "ProXL";
            Width = 1100;
            Height = 700;

            var file = new ToolStripMenuItem("Файл");
            file.DropDownItems.Add("Открыть...", null, (s, e) => OpenFile());
            file.DropDownItems.Add("Сохранить", null, (s, e) => Save(false));
            file.DropDownItems.Add("Сохранить как...", null, (s, e) => Save(true));
            file.DropDownItems.Add("Выход", null, (s, e) => Close());
            _menu.Items.Add(file);
            _menu.Items.Add(_windowMenu);
            _windowMenu.DropDownOpening += (s, e) => ListWorkbooks();

            var bar = new Panel { Dock = DockStyle.Top, Height = _nameBox.PreferredHeight };
            bar.Controls.Add(_nameBox);
            _nameBox.KeyDown += NameBox_KeyDown;

            Controls.Add(_grid);
            Controls.Add(_panes);
            Controls.Add(_tabs);
            Controls.Add(bar);
            Controls.Add(_menu);
            MainMenuStrip = _menu;

            _grid.CellValueNeeded += Grid_CellValueNeeded;
            _grid.CellValuePushed += Grid_CellValuePushed;
            _grid.CellFormatting += Grid_CellFormatting;
            _grid.CellBeginEdit += (s, e) => _editing = (e.RowIndex + 1, e.ColumnIndex + 1);
            _grid.CellEndEdit += (s, e) => _editing = null;
            _grid.SelectionChanged += Grid_SelectionChanged;
            _grid.KeyDown += Grid_KeyDown;
            _tabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
            _timer.Tick += (s, e) => RefreshView();

            CreateHandle();
            _excel.Hwnd = (int)Handle;
            _addIn = new ThisAddInHandle(this);
            _functions = new Functions(_addIn.Automation);
            _excel.Enter = Enter;
            foreach (var ribbon in _addIn.Ribbons)
            {
                AddRibbon(ribbon);
            }
            RefreshView();
            _timer.Start();
        }

        object IServiceProvider.GetService(Type serviceType) => serviceType == typeof(Microsoft.Office.Interop.Excel.Application) ? _excel : null;

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Stop();
            _addIn.Stop();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// The add-in, created and started the way VSTO does.
        /// </summary>
        private class ThisAddInHandle
        {
            private readonly AddInBase _addIn;

            internal ThisAddInHandle(IServiceProvider services)
            {
                _addIn = new ProXL.ThisAddIn(new Microsoft.Office.Tools.Excel.ApplicationFactory(), services);
                _addIn.Start();
                Ribbons = _addIn.GetRibbons().OfType<RibbonBase>().ToList();
            }

            internal List<RibbonBase> Ribbons { get; }

            internal object Automation => _addIn.GetAutomationObject();

            internal IEnumerable<CustomTaskPane> Panes => _addIn.CustomTaskPanes.Where(p => p.Visible);

            internal void Stop() => _addIn.Stop();
        }

        private void AddRibbon(RibbonBase ribbon)
        {
            foreach (var tab in ribbon.Tabs)
            {
                var tabItem = new ToolStripMenuItem(tab.Label);
                foreach (var group in tab.Groups)
                {
                    var groupItem = new ToolStripMenuItem(group.Label);
                    AddControls(groupItem, group.Items);
                    tabItem.DropDownItems.Add(groupItem);
                }
                _menu.Items.Insert(_menu.Items.Count - 1, tabItem);
            }
            ribbon.PerformLoad();
        }

        private void AddControls(ToolStripMenuItem parent, IEnumerable<RibbonControl> controls)
        {
            foreach (var control in controls)
            {
                if (control is RibbonSeparator)
                {
                    parent.DropDownItems.Add(new ToolStripSeparator());
                    continue;
                }
                // Only buttons, split buttons and menus act here. Any other ribbon control becomes
                // a menu item with no click handler, and images, sizes and key tips are not shown,
                // unlike Excel's ribbon.
                var item = new ToolStripMenuItem(control.Label) { Enabled = control.Enabled, ToolTipText = control.ScreenTip };
                if (control is RibbonButton button)
                {
                    item.Click += (s, e) => RunSafely(button.PerformClick);
                }
                if (control is RibbonSplitButton split)
                {
                    var itself = new ToolStripMenuItem(split.Label);
                    itself.Click += (s, e) => RunSafely(split.PerformClick);
                    item.DropDownItems.Add(itself);
                    AddControls(item, split.Items);
                }
                if (control is RibbonMenu menu)
                {
                    AddControls(item, menu.Items);
                }
                parent.DropDownItems.Add(item);
            }
        }

        private WorksheetClass Sheet => _excel.ActiveSheet as WorksheetClass;

        /// <summary>
        /// Follows what the add-in changed: the workbook, sheets, cells, hidden rows, selection, panes.
        /// </summary>
        private void RefreshView()
        {
            var workbook = _excel.ActiveWorkbook;
            Text = workbook == null ? "ProXL" : workbook.Name + " - ProXL";
            var sheets = workbook == null ? new List<WorksheetClass>() : workbook.Worksheets.Cast<WorksheetClass>().Where(s => s.Visible == XlSheetVisibility.xlSheetVisible).ToList();
            _tabs.Visible = workbook != null && _excel.ActiveWindow.DisplayWorkbookTabs;
            string names = string.Join("\n", sheets.Select(s => s.Name));
            _syncing = true;
            if (names != _tabNames)
            {
                _tabNames = names;
                _tabs.TabPages.Clear();
                foreach (var sheet in sheets)
                {
                    _tabs.TabPages.Add(sheet.Name);
                }
            }
            if (Sheet != null && _tabs.SelectedIndex != sheets.IndexOf(Sheet))
            {
                _tabs.SelectedIndex = sheets.IndexOf(Sheet);
            }
            _syncing = false;

            if (Sheet != _shown)
            {
                _shown = Sheet;
                _selection = "";
            }
            if (_shown == null)
            {
                _grid.RowCount = 0;
                return;
            }

            var used = (RangeClass)_shown.UsedRange;
            // The grid covers only the used range plus a margin, at least 100 rows and 26 columns,
            // not Excel's 1048576 by 16384 cells. Cells further out cannot be shown or clicked.
            int rows = Math.Max(100, used.Row + used.Rows.Count + 20);
            int columns = Math.Max(26, used.Column + used.Columns.Count + 5);
            if (_grid.ColumnCount != columns || _style != _excel.ReferenceStyle)
            {
                _style = _excel.ReferenceStyle;
                _grid.ColumnCount = columns;
                for (int c = 0; c < columns; c++)
                {
                    _grid.Columns[c].HeaderText = _style == XlReferenceStyle.xlR1C1 ? (c + 1).ToString() : ((RangeClass)_shown.Cells[1, c + 1]).get_Address(false, false).TrimEnd('1');
                    _grid.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            if (_grid.RowCount != rows)
            {
                _grid.RowCount = rows;
                for (int r = 0; r < rows; r++)
                {
                    _grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
                }
            }
            for (int r = 0; r < rows; r++)
            {
                bool visible = !_shown.XL.Row(r + 1).IsHidden;
                // A hidden row holding the grid's current cell stays visible here, because
                // DataGridView refuses to hide the current cell's row. Excel hides it.
                if (_grid.Rows[r].Visible != visible && !(_grid.CurrentCell?.RowIndex == r && !visible))
                {
                    _grid.Rows[r].Visible = visible;
                }
            }
            for (int c = 0; c < columns; c++)
            {
                bool visible = !_shown.XL.Column(c + 1).IsHidden;
                if (_grid.Columns[c].Visible != visible && !(_grid.CurrentCell?.ColumnIndex == c && !visible))
                {
                    _grid.Columns[c].Visible = visible;
                }
            }

            string selection = ((RangeClass)_shown.Selection).get_Address(false, false);
            if (selection != _selection)
            {
                ShowSelection((RangeClass)_shown.Selection);
            }
            if (!_grid.IsCurrentCellInEditMode)
            {
                _grid.Invalidate();
            }
            ShowPanes();
        }

        private void ShowPanes()
        {
            var panes = _addIn.Panes.ToList();
            var shown = _panes.Controls.OfType<GroupBox>().Select(g => g.Controls[0]).ToList();
            if (panes.Select(p => (Control)p.Control).SequenceEqual(shown))
            {
                return;
            }
            // All visible panes go into one panel at the right, as wide as the widest, and each
            // pane's DockPosition is ignored. Excel docks each pane on its own.
            _panes.Controls.Clear();
            foreach (var pane in panes)
            {
                var box = new GroupBox { Text = pane.Title, Dock = DockStyle.Fill };
                pane.Control.Dock = DockStyle.Fill;
                box.Controls.Add(pane.Control);
                _panes.Controls.Add(box);
            }
            _panes.Width = panes.Count == 0 ? 0 : panes.Max(p => p.Width);
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var cell = (RangeClass)_shown?.Cells[e.RowIndex + 1, e.ColumnIndex + 1];
            e.Value = cell == null ? null : _editing == (e.RowIndex + 1, e.ColumnIndex + 1) ? _functions.FormulaAt(_shown, cell.Row, cell.Column) ?? cell.Formula : cell.Text;
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var style = _shown?.XL.Cell(e.RowIndex + 1, e.ColumnIndex + 1).Style;
            // Only fill and font colours are drawn. Fonts, borders, alignment and the other
            // formatting Excel shows are not.
            if (style?.Fill.PatternType != ClosedXML.Excel.XLFillPatternValues.None && style?.Fill.BackgroundColor.ColorType == ClosedXML.Excel.XLColorType.Color)
            {
                e.CellStyle.BackColor = style.Fill.BackgroundColor.Color;
            }
            if (style?.Font.FontColor.ColorType == ClosedXML.Excel.XLColorType.Color)
            {
                e.CellStyle.ForeColor = style.Font.FontColor.Color;
            }
        }

        /// <summary>
        /// A formula of the add-in's functions is the add-in's to work out; every edit works them
        /// out again.
        /// </summary>
        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            RunSafely(() => Enter((RangeClass)_shown.Cells[e.RowIndex + 1, e.ColumnIndex + 1], Convert.ToString(e.Value)));
        }

        /// <summary>
        /// What was typed into a cell, or entered by Excel's function wizard.
        /// </summary>
        private void Enter(RangeClass cell, string text)
        {
            if (!_functions.Enter(cell, text))
            {
                cell.Formula = text;
            }
            _functions.Recalculate();
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && _shown != null)
            {
                ((RangeClass)_shown.Selection).Value = null;
                _functions.Drop((RangeClass)_shown.Selection);
                _grid.Invalidate();
            }
        }

        /// <summary>
        /// The grid's selected cells become Excel's Selection, block by block.
        /// </summary>
        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (_syncing || _shown == null || _grid.SelectedCells.Count == 0)
            {
                return;
            }
            var cells = new HashSet<(int Row, int Column)>(_grid.SelectedCells.Cast<DataGridViewCell>().Select(c => (c.RowIndex + 1, c.ColumnIndex + 1)));
            var blocks = new List<string>();
            var current = _grid.CurrentCell;
            foreach (var start in cells.OrderBy(c => c.Row).ThenBy(c => c.Column).ToList())
            {
                if (!cells.Contains(start))
                {
                    continue;
                }
                int right = start.Column;
                while (cells.Contains((start.Row, right + 1)))
                {
                    right++;
                }
                int bottom = start.Row;
                while (Enumerable.Range(start.Column, right - start.Column + 1).All(c => cells.Contains((bottom + 1, c))))
                {
                    bottom++;
                }
                for (int r = start.Row; r <= bottom; r++)
                {
                    for (int c = start.Column; c <= right; c++)
                    {
                        cells.Remove((r, c));
                    }
                }
                var block = (RangeClass)_shown.get_Range(_shown.Cells[start.Row, start.Column], _shown.Cells[bottom, right]);
                blocks.Add(block.get_Address(false, false));
            }
            RunSafely(() =>
            {
                ((RangeClass)_shown.get_Range(string.Join(",", blocks))).Select();
                if (current != null)
                {
                    _shown.ActiveCell = (RangeClass)_shown.Cells[current.RowIndex + 1, current.ColumnIndex + 1];
                }
            });
            _selection = ((RangeClass)_shown.Selection).get_Address(false, false);
            _nameBox.Text = _selection;
        }

        /// <summary>
        /// Excel's Selection shown in the grid, as far as the grid reaches, its active cell the
        /// grid's current cell (where typing goes).
        /// </summary>
        private void ShowSelection(RangeClass selection)
        {
            _selection = selection.get_Address(false, false);
            _nameBox.Text = _selection;
            _syncing = true;
            bool Shown(RangeClass cell) => cell.Row <= _grid.RowCount && cell.Column <= _grid.ColumnCount && _grid.Rows[cell.Row - 1].Visible && _grid.Columns[cell.Column - 1].Visible;
            if (Shown(_shown.ActiveCell))
            {
                _grid.CurrentCell = _grid[_shown.ActiveCell.Column - 1, _shown.ActiveCell.Row - 1];
            }
            _grid.ClearSelection();
            // Blocks are clipped to the grid, so a selection reaching past it, such as a whole
            // column, shows only the cells inside the grid, while Excel highlights all of it.
            foreach (RangeClass cell in selection.Blocks.Select(a => (RangeClass)_shown.get_Range(
                _shown.Cells[a.R1, a.C1], _shown.Cells[Math.Min(a.R2, _grid.RowCount), Math.Min(a.C2, _grid.ColumnCount)])).SelectMany(r => r.Cast<RangeClass>()))
            {
                if (Shown(cell))
                {
                    _grid[cell.Column - 1, cell.Row - 1].Selected = true;
                }
            }
            _syncing = false;
        }

        /// <summary>
        /// An address typed in the name box selects it, as in Excel.
        /// </summary>
        private void NameBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || _shown == null)
            {
                return;
            }
            e.SuppressKeyPress = true;
            RunSafely(() => ((RangeClass)_shown.get_Range(_nameBox.Text)).Select());
            RefreshView();
        }

        private void Tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_syncing && _tabs.SelectedIndex >= 0)
            {
                ((WorksheetClass)_excel.ActiveWorkbook.Worksheets[_tabs.SelectedTab.Text]).Activate();
                RefreshView();
            }
        }

        private void ListWorkbooks()
        {
            _windowMenu.DropDownItems.Clear();
            foreach (WorkbookClass workbook in _excel.Workbooks)
            {
                var item = new ToolStripMenuItem(workbook.Name) { Checked = workbook == _excel.ActiveWorkbook };
                item.Click += (s, e) =>
                {
                    ((WorksheetClass)workbook.ActiveSheet).Activate();
                    RefreshView();
                };
                _windowMenu.DropDownItems.Add(item);
            }
        }

        private void OpenFile()
        {
            using (var dialog = new OpenFileDialog { Filter = "Книги Excel (*.xlsx)|*.xlsx|Все файлы|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    RunSafely(() => _excel.Workbooks.Open(dialog.FileName));
                    RefreshView();
                }
            }
        }

        /// <summary>
        /// A workbook never saved is saved under a name the user picks.
        /// </summary>
        private void Save(bool asNew)
        {
            var workbook = _excel.ActiveWorkbook;
            if (workbook == null)
            {
                return;
            }
            if (!asNew && Path.IsPathRooted(workbook.FullName))
            {
                RunSafely(workbook.Save);
                return;
            }
            // Only the .xlsx type is offered, while Excel's Save As dialog also lists other
            // formats such as .xlsm.
            using (var dialog = new SaveFileDialog { Filter = "Книги Excel (*.xlsx)|*.xlsx", FileName = workbook.Name })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    RunSafely(() => workbook.SaveAs(dialog.FileName));
                }
            }
        }

        private void RunSafely(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Excel");
            }
        }
    }
}
