// Part of the Excel stand-in (Microsoft.Office.Interop.Excel): the small dialog behind
// Application.InputBox and the folder picker of Application.FileDialog (the folder's path typed or
// pasted into a box), and WorksheetFunction (over the first cell of a range).
namespace Microsoft.Office.Interop.Excel
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Core = Microsoft.Office.Core;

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

    /// <summary>
    /// Application.FileDialog[msoFileDialogFolderPicker]: the Office type the project declares.
    /// </summary>
    internal class FolderPicker : Core.FileDialog
    {
        private readonly SelectedFolders _selected = new SelectedFolders();

        public string Title { get; set; } = "Обзор";

        public string ButtonName { get; set; }

        public string InitialFileName { get; set; }

        public Core.FileDialogSelectedItems SelectedItems => _selected;

        public string Item => _selected.FirstOrDefault();

        /// <summary>
        /// -1 when a folder was chosen, 0 when cancelled.
        /// </summary>
        public int Show()
        {
            using (var form = new InputBoxForm(Title, "Microsoft Excel", InitialFileName))
            {
                _selected.Clear();
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return 0;
                }
                _selected.Add(form.Value);
                return -1;
            }
        }

        internal class SelectedFolders : List<string>, Core.FileDialogSelectedItems
        {
            public string Item(int Index) => this[Index - 1];
        }
    }

    public interface WorksheetFunction
    {
        double CountA(params object[] Args);
        bool IsError(object Arg1);
        bool IsLogical(object Arg1);
        bool IsText(object Arg1);
        bool IsNumber(object Arg1);
    }

    public class WorksheetFunctionClass : WorksheetFunction
    {
        /// <summary>
        /// The cells that are not empty in the ranges given, and the other values given.
        /// </summary>
        public double CountA(params object[] Args) =>
            Args.Sum(a => a is RangeClass range ? range.XLRanges.Sum(r => r.CellsUsed().Count()) : XlIndexer.IsMissing(a) ? 0 : 1);

        public bool IsError(object Arg1) => TypeOf(Arg1) == ClosedXML.Excel.XLDataType.Error;

        public bool IsLogical(object Arg1) => TypeOf(Arg1) == ClosedXML.Excel.XLDataType.Boolean;

        public bool IsText(object Arg1) => TypeOf(Arg1) == ClosedXML.Excel.XLDataType.Text;

        /// <summary>
        /// Dates and times are numbers, as in Excel.
        /// </summary>
        public bool IsNumber(object Arg1) => TypeOf(Arg1) is var type && (type == ClosedXML.Excel.XLDataType.Number || type == ClosedXML.Excel.XLDataType.DateTime || type == ClosedXML.Excel.XLDataType.TimeSpan);

        /// <summary>
        /// The type of a range's first cell's value.
        /// </summary>
        private static ClosedXML.Excel.XLDataType? TypeOf(object value) => value is RangeClass range ? RangeClass.ValueOf(range.FirstCell).Type : (ClosedXML.Excel.XLDataType?)null;
    }
}
