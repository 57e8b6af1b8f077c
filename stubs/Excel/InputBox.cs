// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): the small dialog behind
// Application.InputBox, and WorksheetFunction.
namespace Microsoft.Office.Interop.Excel
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    internal class InputBoxForm : Form
    {
        private readonly TextBox _value = new TextBox { Name = "txtValue", Location = new Point(12, 50), Width = 300 };

        internal InputBoxForm(string prompt, string title, string value)
        {
            Text = title;
            ClientSize = new Size(324, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            _value.Text = value;
            var ok = new Button { Name = "btnOk", Text = "ОК", DialogResult = DialogResult.OK, Location = new Point(156, 82) };
            var cancel = new Button { Name = "btnCancel", Text = "Отмена", DialogResult = DialogResult.Cancel, Location = new Point(237, 82) };
            Controls.Add(new Label { Text = prompt, Location = new Point(12, 9), Size = new Size(300, 38) });
            Controls.AddRange(new Control[] { _value, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        internal string Value => _value.Text;
    }

    public interface WorksheetFunction
    {
        double CountA(params object[] Args);
    }

    public class WorksheetFunctionClass : WorksheetFunction
    {
        /// <summary>
        /// The cells that are not empty in the ranges given, and the other values given.
        /// </summary>
        public double CountA(params object[] Args) =>
            Args.Sum(a => a is RangeClass range ? range.XLRanges.Sum(r => r.CellsUsed().Count()) : XlIndexer.IsMissing(a) ? 0 : 1);
    }
}
