/*
 * A WPF calendar user control that writes each newly selected date into the active Excel cell.
 */
using System.Windows.Controls;

namespace ProXL.Modules.Calendar
{
    /// <summary>
    /// Interaction logic for CalendarControl.xaml
    /// </summary>
    public partial class CalendarControl : UserControl
    {
        public CalendarControl()
        {
            InitializeComponent();
        }

        private void Calendar_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs on every selection change, so each pick overwrites whichever cell is active at
            // that moment.
            Globals.ThisAddIn.Application.ActiveCell.Value = this.Calendar.SelectedDate;
        }
    }
}
