/*
 * Lets the user pick a folder and an interval, then starts a timer that at each tick saves a
 * timestamped copy of the workbook that was active when Ok was pressed. The timer and workbook are
 * static, so the backup keeps running after the form closes, and a new Ok replaces the previous
 * backup. The ribbon's cancel event or a failed save ends it, both through Stop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ProXL.Base;
using Excel = Microsoft.Office.Interop.Excel;

namespace ProXL.Modules.Backup
{
    /// <summary>
    /// Backs up the active workbook: at each interval a copy of it, named with the date and time,
    /// goes to the folder, until the ribbon's «Отмена резервного копирования».
    /// </summary>
    public partial class FrmBackup : FrmBase
    {
        /// <summary>
        /// One backup at a time, going on after the form is closed.
        /// </summary>
        private static Timer _timer;
        private static Excel.Workbook _workbook;

        public FrmBackup()
        {
            InitializeComponent();
            txtFolder.Text = Settings.Folder;
            // Clamped so that a stored value outside the control's range cannot make the Value
            // setter throw.
            numInterval.Value = Math.Min(Math.Max(Settings.Interval, numInterval.Minimum), numInterval.Maximum);
        }

        private static BackupSettings Settings => Globals.ThisAddIn.Settings.Data.Backup;

        private void SelectFolder(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                var folder = XlApp.FileDialog[Microsoft.Office.Core.MsoFileDialogType.msoFileDialogFolderPicker];
                folder.Title = @"Выберите папку для резервных копий";
                folder.InitialFileName = txtFolder.Text;
                // A nonzero result means a folder was chosen; SelectedItems is 1-based.
                if (folder.Show() != 0)
                {
                    txtFolder.Text = folder.SelectedItems.Item(1);
                }
            });
        }

        private void Cancel(object sender, EventArgs e)
        {
            Close();
        }

        private void Ok(object sender, EventArgs e)
        {
            RunCommand(() =>
            {
                if (!Directory.Exists(txtFolder.Text))
                {
                    MessageFormFillError("Папка для копий не найдена");
                    return;
                }
                if (numInterval.Value < 1)
                {
                    MessageFormFillError("Интервал должен быть не меньше 1 минуты");
                    return;
                }
                Settings.Folder = txtFolder.Text;
                Settings.Interval = (int)numInterval.Value;

                // Stopping first drops any running timer and its ribbon subscription, so only one
                // backup runs and Stop is never subscribed twice.
                Stop(null, EventArgs.Empty);
                _workbook = XlApp.ActiveWorkbook;
                // Minutes to milliseconds: 5 gives 300000, and the 1440 maximum gives 86400000,
                // which is within int range.
                _timer = new Timer { Interval = Settings.Interval * 60000 };
                _timer.Tick += (s, args) => SaveCopy();
                _timer.Start();
                Ribbon.OnCancel += Stop;
                Close();
            });
        }

        /// <summary>
        /// A copy of the workbook into the folder: its name, then the date and time.
        /// </summary>
        private static void SaveCopy()
        {
            string extension = Path.GetExtension(_workbook.Name);
            // Book.xlsm becomes Book, a space, the stamp and .xlsm; a name without an extension
            // gets .xlsx. Seconds in the stamp keep the names distinct from tick to tick.
            string name = Path.GetFileNameWithoutExtension(_workbook.Name) + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + (extension == "" ? ".xlsx" : extension);
            try
            {
                _workbook.SaveCopyAs(Path.Combine(Settings.Folder, name));
            }
            catch (Exception ex)
            {
                // A failed save ends the backup rather than repeating the same error at every
                // tick.
                Stop(null, EventArgs.Empty);
                MessageBox.Show(ex.Message, @"Резервное копирование остановлено", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static void Stop(object sender, EventArgs e)
        {
            Ribbon.OnCancel -= Stop;
            _timer?.Dispose();
            _timer = null;
        }
    }
}
