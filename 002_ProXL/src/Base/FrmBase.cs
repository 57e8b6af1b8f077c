using System;
using System.Threading.Tasks;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using MsForms = System.Windows.Forms;

using ProXL.Utils;

namespace ProXL.Base
{
    /// <summary>
    /// Base form for Excel tools; the workbook and sheet fields are static, so every form deriving
    /// from it shares the same four references.
    /// </summary>
    public class FrmBase : Form
    {
        protected static Excel.Workbook wb;
        protected static Excel.Worksheet sh;
        protected static Excel.Workbook _wb;
        protected static Excel.Worksheet _sh;

        /// <summary>
        /// The form's page on the help site, shown by the help button.
        /// </summary>
        private readonly string _helpPage;

        public FrmBase()
        {
        }

        public FrmBase(string helpPage) : this()
        {
            _helpPage = helpPage;
        }

        /// <summary>
        /// The Excel application the add-in runs in.
        /// </summary>
        protected Excel.Application XlApp => Globals.ThisAddIn.Application;

        /// <summary>
        /// Runs a step of the form; an exception is shown to the user and reported, as CommandsRunner
        /// does, and the form stays open.
        /// </summary>
        protected void RunCommand(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        protected async Task RunCommandAsync(Func<Task> action)
        {
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void ShowError(Exception ex)
        {
            MsForms.MessageBox.Show(ex.Message, @"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Globals.ThisAddIn.Program.SendErrorReport(ex);
        }

        /// <summary>
        /// The colour picker of a swatch: the swatch takes the colour chosen, unless the user cancels.
        /// </summary>
        protected void PickColor(Label swatch)
        {
            using (var dialog = new ColorDialog { Color = swatch.BackColor })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    swatch.BackColor = dialog.Color;
                }
            }
        }

        /// <summary>
        /// Tells the user that a field of the form is empty or wrong.
        /// </summary>
        protected void MessageFormFillError(string message)
        {
            MsForms.MessageBox.Show(message, @"Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Writes a formula into sh at row x, column y; any failure shows an out-of-range message
        /// and closes the form.
        /// </summary>
        protected void setCell(int x, int y, string formulaValue) //set Cell to formulaValue
        {
            try
            {
                ((Excel.Range)sh.Cells[x, y]).Formula = formulaValue;
            }
            catch
            {
                MsForms.MessageBox.Show("Выделена выходящая за границы листа область. Повторите действие", "Ошибка");
                this.Close();
            }
            return;
        }

        /// <summary>
        /// Same as the formula overload but assigns a numeric value, with the same show-and-close
        /// handling on failure.
        /// </summary>
        protected void setCell(int x, int y, double value) //set Cell to value
        {
            try
            {
                ((Excel.Range)sh.Cells[x, y]).Value = value;
            }
            catch
            {
                MsForms.MessageBox.Show("Выделена выходящая за границы листа область. Повторите действие", "Ошибка");
                this.Close();
            }
            return;
        }

        /// <summary>
        /// Returns null after the error message when the cell cannot be fetched, so callers must
        /// check before use.
        /// </summary>
        protected Excel.Range getCell(int x, int y) //get Cell[x, y]
        {
            Excel.Range result = null;
            try
            {
                result = (Excel.Range)sh.Cells[x,y];
            }
            catch{
                MsForms.MessageBox.Show("Выделена выходящая за границы листа область. Повторите действие", "Ошибка");
                this.Close();
            }
            return result;
        }
    }
}
