/*
 * Exercises the search task pane and the timed backup by pressing the ribbon buttons that start
 * them. The pane test builds two sheets, searches with each option, jumps to a hit, fills the hits
 * and clears the fill again. The backup test walks FrmBackup through its refusals, then fires its
 * timer by hand and checks the copies and the ribbon's cancel. Both read the add-in's settings to
 * see the chosen options saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.Office.Interop.Excel;
using ProXL.Modules.Backup;
using Xunit;
using static ProXL.Tests.Ui;

namespace ProXL.Tests
{
    /// <summary>
    /// The search pane and the backup, as the ribbon starts them.
    /// </summary>
    public class PanesAndBackupTests
    {
        /// <summary>
        /// Each test gets its own Excel host and ribbon, since xUnit creates a new instance per
        /// test.
        /// </summary>
        private readonly ApplicationClass _excel = Host.Start();
        private readonly Ribbon _ribbon = new Ribbon();

        /// <summary>
        /// Interior.Color comes back as an object; it is cast to double so fills can be compared as
        /// numbers.
        /// </summary>
        private double Fill(Worksheet sheet, string address) => (double)sheet.Range[address].Interior.Color;

        [Fact]
        public void TheSearchPaneFindsGoesToHighlightsAndClears()
        {
            var first = _excel.Sheet();
            first.Range["A1:B3"].Value = new object[,] { { "apple", "pear" }, { "Apple pie", null }, { "APPLE", "яблоко" } };
            // A1 gets a fill of its own beforehand, so the test can check that clearing puts it
            // back instead of removing it.
            first.Range["A1"].Interior.Color = 16777164;
            var second = (Worksheet)_excel.ActiveWorkbook.Worksheets.Add(After: first);
            second.Name = "Склад";
            second.Range["C4"].Value = "apple";
            first.Activate();
            _ribbon.btnSearchPanel.PerformClick();
            _ribbon.btnSearchPanel.PerformClick();
            // After two presses there must still be exactly one pane, and it must be visible.
            var pane = Globals.ThisAddIn.CustomTaskPanes.Single();
            Assert.True(pane.Visible);
            var window = Show(new Form());
            // Hosting the pane's control on a form lets its child controls be found by name and
            // pressed.
            window.Controls.Add(pane.Control);
            Control Find(string name) => pane.Control.Controls.Find(name, true)[0];
            void Press(string button) => ((Button)Find(button)).PerformClick();
            var list = (ListView)Find("lvFound");
            string[] Found() => list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();

            // Searching with an empty box only shows a prompt to enter text.
            Assert.Equal(new[] { "Введите текст для поиска" }, Dialogs.Answer(() => Press("btnFind")));
            Find("txtFind").Text = "apple";
            ((CheckBox)Find("chkWholeCell")).Checked = true;
            Press("btnFind");
            // Whole cell, any case: "Apple pie" is out, the three exact matches are in, and the
            // hit on Склад comes after those on the first sheet.
            Assert.Equal(new[] { "Лист1 A3 APPLE", "Лист1 A1 apple", "Склад C4 apple" }, Found());
            ((CheckBox)Find("chkWholeCell")).Checked = false;
            ((CheckBox)Find("chkMatchCase")).Checked = true;
            Press("btnFind");
            // Case-sensitive but partial: APPLE and "Apple pie" drop out because of their letter
            // case.
            Assert.Equal(new[] { "Лист1 A1 apple", "Склад C4 apple" }, Found());
            // The checkbox state is written into the add-in's settings.
            Assert.True(Globals.ThisAddIn.Settings.Data.SearchPanel.MatchCase);

            list.Items[1].Selected = true;
            // Control.OnClick is protected, so it is invoked through reflection to act as a click
            // on the list.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
            Assert.Equal("Склад", ((Worksheet)_excel.ActiveSheet).Name);
            Assert.Equal("$C$4", _excel.ActiveCell.get_Address());

            Press("btnHighlight");
            // Highlight fills the current hits with 65535, Excel's number for yellow, replacing
            // A1's own fill; A3, not among the latest hits, keeps 16777215, white.
            Assert.Equal(new[] { 65535d, 65535d, 16777215d }, new[] { Fill(first, "A1"), Fill(second, "C4"), Fill(first, "A3") });
            Press("btnClear");
            Assert.Equal(16777164d, Fill(first, "A1"));
            // Clear puts back A1's earlier fill and leaves C4, which had none, with no pattern.
            Assert.Equal(XlPattern.xlPatternNone, second.Range["C4"].Interior.Pattern);
            window.Close();
        }

        [Fact]
        public void ABackupCopiesTheWorkbookAtEachTickUntilTheRibbonCancelsIt()
        {
            // A fresh folder name per run; the folder itself is created only after the refusal of
            // a missing folder has been checked.
            string folder = Path.Combine(Path.GetTempPath(), "proxl-backup-" + Guid.NewGuid().ToString("N"));
            var form = Show(new FrmBackup());
            Set(form, "txtFolder", folder);
            Set(form, "numInterval", 1);
            // A folder that does not exist is refused with a message.
            Assert.Equal(new[] { "Папка для копий не найдена" }, Click(form, "btnOk"));
            Directory.CreateDirectory(folder);
            Set(form, "numInterval", 0);
            // An interval of 0 is refused even once the folder exists.
            Assert.Equal(new[] { "Интервал должен быть не меньше 1 минуты" }, Click(form, "btnOk"));
            Set(form, "numInterval", 1);
            string own = Path.Combine(folder + "-own", "Касса.xlsx");
            Directory.CreateDirectory(folder + "-own");
            // Saving first gives the workbook a file of its own, whose name the copies take.
            _excel.ActiveWorkbook.SaveAs(own);
            // This edit comes after the save, so the copy made later must show it.
            _excel.Sheet().Range["A1"].Value = "копия";
            Click(form, "btnOk");

            // The timer is a static field, so it outlives the form and the ribbon can stop it.
            var timer = (Timer)typeof(FrmBackup).GetField("_timer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(timer.Enabled);
            // An interval of 1 minute gives 60000 milliseconds.
            Assert.Equal(60000, timer.Interval);
            // Timer.OnTick is protected; invoking it runs one tick at once instead of waiting a
            // minute.
            void Tick() => typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
            Tick();
            string copy = Directory.GetFiles(folder).Single();
            // A copy is named after the workbook plus a yyyy-MM-dd HH-mm-ss stamp.
            Assert.Matches(@"Касса \d{4}-\d\d-\d\d \d\d-\d\d-\d\d\.xlsx$", copy);
            Assert.Equal("копия", new XLWorkbook(copy).Worksheet(1).Cell("A1").GetString());
            Assert.Equal(folder, Globals.ThisAddIn.Settings.Data.Backup.Folder);

            // The copy deleted, Save still writes the workbook's own file, and the next tick a copy.
            File.Delete(copy);
            _excel.Sheet().Range["A1"].Value = "своя";
            _excel.ActiveWorkbook.Save();
            Assert.Equal("своя", new XLWorkbook(own).Worksheet(1).Cell("A1").GetString());
            Tick();
            // The tick after the save again makes exactly one copy.
            Assert.Single(Directory.GetFiles(folder));

            _ribbon.btnBackupCancel.PerformClick();
            // The ribbon's cancel button disables the same static timer.
            Assert.False(timer.Enabled);
        }
    }
}
