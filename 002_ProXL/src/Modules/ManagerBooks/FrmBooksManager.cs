using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.ManagerBooks
{
    /// <summary>
    /// The open workbooks, with their folders and whether their changes are saved; the selected ones
    /// are activated, saved or closed.
    /// </summary>
    public partial class FrmBooksManager : Base.FrmBase
    {
        private readonly Excel.Application _xlApp;

        /// <summary>
        /// A row's number minus one is its workbook's index here.
        /// </summary>
        public List<Excel.Workbook> Workbooks { get; } = new List<Excel.Workbook>();

        public FrmBooksManager() : base("/manager_books")
        {
            InitializeComponent();
            _xlApp = Globals.ThisAddIn.Application;
            GetBookList();
        }

        private void GetBookList()
        {
            Workbooks.Clear();
            gridBooks.Rows.Clear();
            foreach (Excel.Workbook workbook in _xlApp.Workbooks)
            {
                Workbooks.Add(workbook);
                var row = gridBooks.Rows[gridBooks.Rows.Add()];
                row.Cells["ColNumber"].Value = Workbooks.Count;
                row.Cells["ColName"].Value = workbook.Name;
                row.Cells["ColFolder"].Value = workbook.Path;
                row.Cells["ColSaved"].Value = workbook.Saved ? "Да" : "Нет";
            }
        }

        /// <summary>
        /// The selected workbooks in the order of the list; with none selected the user is told so.
        /// </summary>
        private List<Excel.Workbook> GetSelectedWorkbooks()
        {
            var list = gridBooks.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => Workbooks[(int)r.Cells["ColNumber"].Value - 1]).ToList();
            if (list.Count == 0)
            {
                MessageBox.Show("Выберите книги", "Необходимо выбрать книги", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return list;
        }

        private void BtnActivate_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                var workbook = GetSelectedWorkbooks().FirstOrDefault();
                if (workbook == null)
                {
                    return;
                }
                workbook.Activate();
                Close();
            });
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                foreach (var workbook in GetSelectedWorkbooks())
                {
                    workbook.Save();
                }
                GetBookList();
            });
        }

        /// <summary>
        /// A workbook with changes not saved is closed after the user says whether to save them;
        /// «Отмена» stops the closing there.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                foreach (var workbook in GetSelectedWorkbooks())
                {
                    var answer = workbook.Saved ? DialogResult.No
                        : MessageBox.Show($"Сохранить изменения в книге «{workbook.Name}»?", "Закрытие книги", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (answer == DialogResult.Cancel)
                    {
                        break;
                    }
                    workbook.Close(answer == DialogResult.Yes);
                }
                GetBookList();
            });
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
