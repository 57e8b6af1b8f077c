using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ProXL.Tests
{
    /// <summary>
    /// What a user does on a form: shows it, fills its controls, clicks its buttons and menu items
    /// (answering the messages they show), selects rows of its grid.
    /// </summary>
    internal static class Ui
    {
        internal static T Show<T>(T form) where T : Form
        {
            form.Show();
            return form;
        }

        internal static void Set(Form form, string name, object value)
        {
            var control = form.Controls.Find(name, true)[0];
            switch (control)
            {
                case ComboBox combo:
                    combo.SelectedIndex = (int)value;
                    break;
                case CheckBox check:
                    check.Checked = (bool)value;
                    break;
                case RadioButton radio:
                    radio.Checked = (bool)value;
                    break;
                case NumericUpDown number:
                    number.Value = (int)value;
                    break;
                default:
                    control.Text = (string)value;
                    break;
            }
        }

        internal static List<string> Click(Form form, string button, DialogResult answer = DialogResult.OK, string input = null) =>
            Dialogs.Answer(() => ((Button)form.Controls.Find(button, true)[0]).PerformClick(), answer, input: input);

        internal static List<string> Menu(Form form, string item, DialogResult answer = DialogResult.OK, string input = null) =>
            Dialogs.Answer(() => Item(((MenuStrip)form.Controls.Find("menuStrip1", true)[0]).Items, item).PerformClick(), answer, input: input);

        private static ToolStripItem Item(ToolStripItemCollection items, string name) =>
            items.Cast<ToolStripItem>().Select(i => i.Name == name ? i : i is ToolStripMenuItem menu ? Item(menu.DropDownItems, name) : null).FirstOrDefault(i => i != null);

        /// <summary>
        /// The form that the last action opened.
        /// </summary>
        internal static T Opened<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        internal static DataGridView Grid(Form form, string name) => (DataGridView)form.Controls.Find(name, true)[0];

        /// <summary>
        /// Selects the rows of the grid whose ColName is one of the names, and no other.
        /// </summary>
        internal static void Select(DataGridView grid, params string[] names)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Selected = names.Contains(row.Cells["ColName"].Value);
            }
        }

        internal static object[] Column(DataGridView grid, string column) => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray();
    }
}
