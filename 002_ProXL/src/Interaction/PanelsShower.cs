namespace ProXL.Interaction
{
    using ProXL.Modules.Calendar;
    using ProXL.Modules.SearchPanel;
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;

    /// <summary>
    /// The add-in's task panes: each is made on its first call and shown again on the next ones.
    /// </summary>
    internal static class PanelsShower
    {
        public static void SearchShower() => Show("Поиск и подсветка", () => new SearchPanelControl());

        /// <summary>
        /// The WPF calendar, in a Windows Forms control as task panes take them.
        /// </summary>
        public static void CalendarShower() => Show("Календарь", () =>
        {
            var control = new UserControl();
            control.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = new CalendarControl() });
            return control;
        });

        private static void Show(string title, Func<UserControl> create)
        {
            var panes = Globals.ThisAddIn.CustomTaskPanes;
            var pane = panes.FirstOrDefault(p => p.Title == title) ?? panes.Add(create(), title);
            pane.Visible = true;
        }
    }
}
