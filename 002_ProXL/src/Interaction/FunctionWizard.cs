namespace ProXL.Interaction
{
    using System.Windows.Forms;

    /// <summary>
    /// One of the add-in's worksheet functions into the active cell, with Excel's function wizard
    /// open for its arguments.
    /// </summary>
    internal class FunctionWizard
    {
        public void ShowWizard(string functionName)
        {
            var cell = Globals.ThisAddIn.Application.ActiveCell;
            if (cell == null)
            {
                MessageBox.Show(@"Необходимо выбрать ячейку", @"ProXL", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cell.Formula = "=" + functionName + "()";
            cell.FunctionWizard();
        }
    }
}
