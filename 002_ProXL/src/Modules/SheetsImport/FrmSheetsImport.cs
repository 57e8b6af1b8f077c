/*
 * Gathers Excel file paths into a list box, from a file dialog or from all workbook files in a
 * folder, then copies chosen worksheets from each file into the active workbook and renames each
 * copy from a pattern. The add handlers call RemoveDupes so each path appears once, and the import
 * button runs doImportSheets, which reads the filter radio buttons, visibility check boxes and
 * pattern box again for every sheet. RenameSheet fills the pattern, and CheckName rejects names
 * Excel would refuse before a copy is renamed. Every handler except cancel runs its work through
 * RunCommand from the base form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using ProXL.Base;
using Excel = Microsoft.Office.Interop.Excel;
using ProXL.Utils;

namespace ProXL.Modules.SheetsImport {
  public class FrmSheetsImport : FrmBase {
    private IContainer components;
    private ListBox listBoxFiles;
    private Button btnImport;
    private Button btnCancel;
    private CheckBox cBoxVisible;
    private CheckBox cBoxHide;
    private CheckBox cBoxVeryHide;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem добавитьФайлыToolStripMenuItem;
    private ToolStripMenuItem удалитьВыбранныеToolStripMenuItem;
    private ToolStripMenuItem выбратьФайлыToolStripMenuItem;
    private ToolStripMenuItem выбратьПапкуToolStripMenuItem;
    private ToolStripMenuItem выделенныеToolStripMenuItem;
    private ToolStripMenuItem всеToolStripMenuItem;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox TBox_CellValue;
    private System.Windows.Forms.TextBox TBox_CellId;
    private System.Windows.Forms.TextBox TBox_UpperBound;
    private System.Windows.Forms.TextBox TBox_LowerBound;
    private System.Windows.Forms.TextBox TBox_SheetName;
    private System.Windows.Forms.RadioButton RBtn_SheetsByValue;
    private System.Windows.Forms.RadioButton RBtn_SheetsByNumber;
    private System.Windows.Forms.RadioButton RBtn_SheetsByName;
    private System.Windows.Forms.RadioButton RBtn_AllSheets;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox TBox_Pattern;
    private System.Windows.Forms.Label label4;



    public FrmSheetsImport() : base("/import_sheets") {
      this.InitializeComponent();
    }

    private void BtnAddFolder_Click(object sender, EventArgs e) {
      RunCommand(() => {
        using(FolderBrowserDialog fbd = new FolderBrowserDialog()) {
          if(fbd.ShowDialog()==DialogResult.OK) {
            if(!string.IsNullOrWhiteSpace(fbd.SelectedPath)) {
              // Directory.GetFiles without a search pattern lists only the folder's top level, so
              // subfolders are not scanned.
              foreach(var item in Directory.GetFiles(fbd.SelectedPath)) {
                // EndsWith is case-sensitive here, so "Book.XLSX" and "Book.xlsm" are skipped, and
                // names holding "~$" (Office owner files) are left out.
                if((item.EndsWith(".xlsx") | item.EndsWith(".xls"))&!item.Contains("~$"))
                  listBoxFiles.Items.Add(item);
              }
            }
          }
        }
        this.RemoveDupes();
      });
    }



    private void BtnAddFiles_Click(object sender, EventArgs e) {
      RunCommand(() => {
        OpenFileDialog open_file = new OpenFileDialog {
          Multiselect = true,
          DefaultExt = "*.xls;*.xlsx",
          Filter = "Microsoft Excel (*.xls*)|*.xls*",
          Title = "Выберите документ(ы) Excel"
        };

        // Cancelling the dialog shows a notice and leaves the list untouched.
        if(open_file.ShowDialog()!=DialogResult.OK) {
          MessageBox.Show("Вы не выбрали файл для открытия", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }

        foreach(string item in open_file.FileNames)
          listBoxFiles.Items.Add(item);
        RemoveDupes();
      });
    }

    private void BtnDeleteFiles_Click(object sender, EventArgs e) {
      RunCommand(() => {

        var selected = this.listBoxFiles.SelectedItems;

        // SelectedIndex is -1 only when no row is selected.
        if(this.listBoxFiles.SelectedIndex!=-1) {
          // SelectedItems is live and shrinks with each removal, so walking from last to first
          // keeps every index valid.
          for(int i = selected.Count-1; i>=0; i--) {
            this.listBoxFiles.Items.Remove(selected[i]);
          }
        } else {
          MessageBox.Show("Выберите хоть одину строку для удаления из списка");
        }
      });
    }

    private void BtnClearFiles_Click(object sender, EventArgs e) {
      RunCommand(() => {
        this.listBoxFiles.Items.Clear();
      });

    }

    private void BtnImport_Click(object sender, EventArgs e) {
      RunCommand(doImportSheets);
    }

    private bool CheckName(string newName) {
      // These are Excel's limits for sheet names: none of : / \ ? * [ ] and at most 31 characters.
      if(newName.Contains(':')|newName.Contains('/')|newName.Contains('\\')|newName.Contains('?')|newName.Contains('*')|newName.Contains('[')|newName.Contains(']')|newName.Length>31) {
        return false;
      } else {
        return true;
      }
    }

    private void BtnCancel_Click(object sender, EventArgs e) {
      this.Close();
    }

    private void RemoveDupes() {
      // Distinct keeps the first occurrence in list order and compares paths exactly, so the same
      // path typed in a different case stays twice.
      var list = listBoxFiles.Items.Cast<string>().Distinct().ToList();
      listBoxFiles.Items.Clear();
      list.ForEach(file => listBoxFiles.Items.Add(file));
    }

    private void TBox_LowerBound_KeyPress(object sender, KeyPressEventArgs e) {
      RunCommand(() => {
        // Only digits and control keys such as Backspace reach the box, so the bounds hold whole
        // numbers or nothing.
        if(!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) {
          e.Handled = true;
        }
      });
    }

    private void TBox_UpperBound_KeyPress(object sender, KeyPressEventArgs e) {
      RunCommand(() => {
        if(!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) {
          e.Handled = true;
        }
      });
    }

    private string RenameSheet(string pattern, string sourceSheet, string sourceFile, string cellValue, int? num = null) {
      // Matches a bracketed cell token of one to three word characters and up to ten digits, for
      // example "[B12]".
      const string cellPattern = @"(\[\w{1,3}\d{1,10}\])";

      if(pattern.Contains("[Номер]")) {
        // A null num turns into empty text; doImportSheets always passes the sheet's position.
        pattern = pattern.Replace("[Номер]", num.ToString());
      }
      if(pattern.Contains("[Лист]")) {
        pattern = pattern.Replace("[Лист]", sourceSheet);
      }
      if(pattern.Contains("[Файл]")) {
        pattern = pattern.Replace("[Файл]", sourceFile);
      }

      // Every cell token gets the same cellValue: with A1 holding "x", "[Лист] [A1] [B2]" on sheet
      // "Data" becomes "Data x x".
      if(Regex.IsMatch(pattern, cellPattern)) {
        pattern = Regex.Replace(pattern, cellPattern, m => cellValue);
      }

      // Trimming drops spaces left at either end when a placeholder filled in as empty.
      pattern = pattern.Trim();

      return pattern;
    }

    #region Designer
    protected override void Dispose(bool disposing) {
      if(disposing&&(this.components!=null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Besides layout, this wires the menu items to the add, delete and clear handlers and makes
    /// Enter run the import and Esc cancel.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSheetsImport));
      this.listBoxFiles = new System.Windows.Forms.ListBox();
      this.btnImport = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.cBoxVisible = new System.Windows.Forms.CheckBox();
      this.cBoxHide = new System.Windows.Forms.CheckBox();
      this.cBoxVeryHide = new System.Windows.Forms.CheckBox();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.добавитьФайлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.выбратьФайлыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.выбратьПапкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.удалитьВыбранныеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.выделенныеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.всеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.TBox_CellValue = new System.Windows.Forms.TextBox();
      this.TBox_CellId = new System.Windows.Forms.TextBox();
      this.TBox_UpperBound = new System.Windows.Forms.TextBox();
      this.TBox_LowerBound = new System.Windows.Forms.TextBox();
      this.TBox_SheetName = new System.Windows.Forms.TextBox();
      this.RBtn_SheetsByValue = new System.Windows.Forms.RadioButton();
      this.RBtn_SheetsByNumber = new System.Windows.Forms.RadioButton();
      this.RBtn_SheetsByName = new System.Windows.Forms.RadioButton();
      this.RBtn_AllSheets = new System.Windows.Forms.RadioButton();
      this.label3 = new System.Windows.Forms.Label();
      this.TBox_Pattern = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.menuStrip1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // listBoxFiles
      // 
      this.listBoxFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.listBoxFiles.FormattingEnabled = true;
      this.listBoxFiles.Location = new System.Drawing.Point(12, 27);
      this.listBoxFiles.Name = "listBoxFiles";
      this.listBoxFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
      this.listBoxFiles.Size = new System.Drawing.Size(475, 134);
      this.listBoxFiles.TabIndex = 4;
      // 
      // btnImport
      // 
      this.btnImport.Location = new System.Drawing.Point(333, 442);
      this.btnImport.Name = "btnImport";
      this.btnImport.Size = new System.Drawing.Size(75, 23);
      this.btnImport.TabIndex = 5;
      this.btnImport.Text = "ОК";
      this.btnImport.UseVisualStyleBackColor = true;
      this.btnImport.Click += new System.EventHandler(this.BtnImport_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(414, 442);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "Отмена";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
      // 
      // cBoxVisible
      // 
      this.cBoxVisible.AutoSize = true;
      this.cBoxVisible.Checked = true;
      this.cBoxVisible.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cBoxVisible.Location = new System.Drawing.Point(12, 19);
      this.cBoxVisible.Name = "cBoxVisible";
      this.cBoxVisible.Size = new System.Drawing.Size(73, 17);
      this.cBoxVisible.TabIndex = 7;
      this.cBoxVisible.Text = "Видимые";
      this.cBoxVisible.UseVisualStyleBackColor = true;
      // 
      // cBoxHide
      // 
      this.cBoxHide.AutoSize = true;
      this.cBoxHide.Location = new System.Drawing.Point(120, 19);
      this.cBoxHide.Name = "cBoxHide";
      this.cBoxHide.Size = new System.Drawing.Size(72, 17);
      this.cBoxHide.TabIndex = 8;
      this.cBoxHide.Text = "Скрытые";
      this.cBoxHide.UseVisualStyleBackColor = true;
      // 
      // cBoxVeryHide
      // 
      this.cBoxVeryHide.AutoSize = true;
      this.cBoxVeryHide.Location = new System.Drawing.Point(244, 19);
      this.cBoxVeryHide.Name = "cBoxVeryHide";
      this.cBoxVeryHide.Size = new System.Drawing.Size(224, 17);
      this.cBoxVeryHide.TabIndex = 9;
      this.cBoxVeryHide.Text = "Супер скрытые (с помощью макросов)";
      this.cBoxVeryHide.UseVisualStyleBackColor = true;
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.добавитьФайлыToolStripMenuItem,
            this.удалитьВыбранныеToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(501, 24);
      this.menuStrip1.TabIndex = 11;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // добавитьФайлыToolStripMenuItem
      // 
      this.добавитьФайлыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выбратьФайлыToolStripMenuItem,
            this.выбратьПапкуToolStripMenuItem});
      this.добавитьФайлыToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("добавитьФайлыToolStripMenuItem.Image")));
      this.добавитьФайлыToolStripMenuItem.Name = "добавитьФайлыToolStripMenuItem";
      this.добавитьФайлыToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
      this.добавитьФайлыToolStripMenuItem.Text = "Добавить";
      // 
      // выбратьФайлыToolStripMenuItem
      // 
      this.выбратьФайлыToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("выбратьФайлыToolStripMenuItem.Image")));
      this.выбратьФайлыToolStripMenuItem.Name = "выбратьФайлыToolStripMenuItem";
      this.выбратьФайлыToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
      this.выбратьФайлыToolStripMenuItem.Text = "Выбрать файлы";
      this.выбратьФайлыToolStripMenuItem.Click += new System.EventHandler(this.BtnAddFiles_Click);
      // 
      // выбратьПапкуToolStripMenuItem
      // 
      this.выбратьПапкуToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("выбратьПапкуToolStripMenuItem.Image")));
      this.выбратьПапкуToolStripMenuItem.Name = "выбратьПапкуToolStripMenuItem";
      this.выбратьПапкуToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
      this.выбратьПапкуToolStripMenuItem.Text = "Файлы из папки";
      this.выбратьПапкуToolStripMenuItem.Click += new System.EventHandler(this.BtnAddFolder_Click);
      // 
      // удалитьВыбранныеToolStripMenuItem
      // 
      this.удалитьВыбранныеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выделенныеToolStripMenuItem,
            this.всеToolStripMenuItem});
      this.удалитьВыбранныеToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("удалитьВыбранныеToolStripMenuItem.Image")));
      this.удалитьВыбранныеToolStripMenuItem.Name = "удалитьВыбранныеToolStripMenuItem";
      this.удалитьВыбранныеToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
      this.удалитьВыбранныеToolStripMenuItem.Text = "Очистить";
      // 
      // выделенныеToolStripMenuItem
      // 
      this.выделенныеToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("выделенныеToolStripMenuItem.Image")));
      this.выделенныеToolStripMenuItem.Name = "выделенныеToolStripMenuItem";
      this.выделенныеToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
      this.выделенныеToolStripMenuItem.Text = "Выделенные";
      this.выделенныеToolStripMenuItem.Click += new System.EventHandler(this.BtnDeleteFiles_Click);
      // 
      // всеToolStripMenuItem
      // 
      this.всеToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("всеToolStripMenuItem.Image")));
      this.всеToolStripMenuItem.Name = "всеToolStripMenuItem";
      this.всеToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
      this.всеToolStripMenuItem.Text = "Все";
      this.всеToolStripMenuItem.Click += new System.EventHandler(this.BtnClearFiles_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.TBox_CellValue);
      this.groupBox1.Controls.Add(this.TBox_CellId);
      this.groupBox1.Controls.Add(this.TBox_UpperBound);
      this.groupBox1.Controls.Add(this.TBox_LowerBound);
      this.groupBox1.Controls.Add(this.TBox_SheetName);
      this.groupBox1.Controls.Add(this.RBtn_SheetsByValue);
      this.groupBox1.Controls.Add(this.cBoxVeryHide);
      this.groupBox1.Controls.Add(this.RBtn_SheetsByNumber);
      this.groupBox1.Controls.Add(this.cBoxVisible);
      this.groupBox1.Controls.Add(this.RBtn_SheetsByName);
      this.groupBox1.Controls.Add(this.cBoxHide);
      this.groupBox1.Controls.Add(this.RBtn_AllSheets);
      this.groupBox1.Location = new System.Drawing.Point(13, 178);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(474, 148);
      this.groupBox1.TabIndex = 12;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Какие листы необходимо перенести?";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(246, 119);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(37, 13);
      this.label2.TabIndex = 23;
      this.label2.Text = "равно";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(232, 93);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(10, 13);
      this.label1.TabIndex = 22;
      this.label1.Text = "-";
      // 
      // TBox_CellValue
      // 
      this.TBox_CellValue.Location = new System.Drawing.Point(289, 116);
      this.TBox_CellValue.Name = "TBox_CellValue";
      this.TBox_CellValue.Size = new System.Drawing.Size(132, 20);
      this.TBox_CellValue.TabIndex = 21;
      // 
      // TBox_CellId
      // 
      this.TBox_CellId.Location = new System.Drawing.Point(190, 116);
      this.TBox_CellId.Name = "TBox_CellId";
      this.TBox_CellId.Size = new System.Drawing.Size(50, 20);
      this.TBox_CellId.TabIndex = 20;
      this.TBox_CellId.Text = "A1";
      // 
      // TBox_UpperBound
      // 
      this.TBox_UpperBound.Location = new System.Drawing.Point(248, 90);
      this.TBox_UpperBound.Name = "TBox_UpperBound";
      this.TBox_UpperBound.Size = new System.Drawing.Size(36, 20);
      this.TBox_UpperBound.TabIndex = 19;
      this.TBox_UpperBound.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBox_UpperBound_KeyPress);
      // 
      // TBox_LowerBound
      // 
      this.TBox_LowerBound.Location = new System.Drawing.Point(190, 90);
      this.TBox_LowerBound.Name = "TBox_LowerBound";
      this.TBox_LowerBound.Size = new System.Drawing.Size(36, 20);
      this.TBox_LowerBound.TabIndex = 18;
      this.TBox_LowerBound.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBox_LowerBound_KeyPress);
      // 
      // TBox_SheetName
      // 
      this.TBox_SheetName.Location = new System.Drawing.Point(190, 64);
      this.TBox_SheetName.Name = "TBox_SheetName";
      this.TBox_SheetName.Size = new System.Drawing.Size(278, 20);
      this.TBox_SheetName.TabIndex = 17;
      // 
      // RBtn_SheetsByValue
      // 
      this.RBtn_SheetsByValue.AutoSize = true;
      this.RBtn_SheetsByValue.Location = new System.Drawing.Point(12, 117);
      this.RBtn_SheetsByValue.Name = "RBtn_SheetsByValue";
      this.RBtn_SheetsByValue.Size = new System.Drawing.Size(178, 17);
      this.RBtn_SheetsByValue.TabIndex = 16;
      this.RBtn_SheetsByValue.Text = "Листы, где значения в ячейке";
      this.RBtn_SheetsByValue.UseVisualStyleBackColor = true;
      // 
      // RBtn_SheetsByNumber
      // 
      this.RBtn_SheetsByNumber.AutoSize = true;
      this.RBtn_SheetsByNumber.Location = new System.Drawing.Point(12, 91);
      this.RBtn_SheetsByNumber.Name = "RBtn_SheetsByNumber";
      this.RBtn_SheetsByNumber.Size = new System.Drawing.Size(125, 17);
      this.RBtn_SheetsByNumber.TabIndex = 15;
      this.RBtn_SheetsByNumber.Text = "Листы с номерами:";
      this.RBtn_SheetsByNumber.UseVisualStyleBackColor = true;
      // 
      // RBtn_SheetsByName
      // 
      this.RBtn_SheetsByName.AutoSize = true;
      this.RBtn_SheetsByName.Location = new System.Drawing.Point(12, 65);
      this.RBtn_SheetsByName.Name = "RBtn_SheetsByName";
      this.RBtn_SheetsByName.Size = new System.Drawing.Size(172, 17);
      this.RBtn_SheetsByName.TabIndex = 14;
      this.RBtn_SheetsByName.Text = "Название которых содержит";
      this.RBtn_SheetsByName.UseVisualStyleBackColor = true;
      // 
      // RBtn_AllSheets
      // 
      this.RBtn_AllSheets.AutoSize = true;
      this.RBtn_AllSheets.Checked = true;
      this.RBtn_AllSheets.Location = new System.Drawing.Point(12, 42);
      this.RBtn_AllSheets.Name = "RBtn_AllSheets";
      this.RBtn_AllSheets.Size = new System.Drawing.Size(78, 17);
      this.RBtn_AllSheets.TabIndex = 13;
      this.RBtn_AllSheets.TabStop = true;
      this.RBtn_AllSheets.Text = "Все листы";
      this.RBtn_AllSheets.UseVisualStyleBackColor = true;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(12, 339);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(262, 13);
      this.label3.TabIndex = 13;
      this.label3.Text = "Присвоить собранным листам имена по шаблону:";
      // 
      // TBox_Pattern
      // 
      this.TBox_Pattern.Location = new System.Drawing.Point(12, 355);
      this.TBox_Pattern.Name = "TBox_Pattern";
      this.TBox_Pattern.Size = new System.Drawing.Size(475, 20);
      this.TBox_Pattern.TabIndex = 14;
      this.TBox_Pattern.Text = "[Лист]";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(13, 382);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(446, 39);
      this.label4.TabIndex = 15;
      this.label4.Text = resources.GetString("label4.Text");
      // 
      // FormSheetsImport
      // 
      this.AcceptButton = this.btnImport;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(501, 477);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.TBox_Pattern);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnImport);
      this.Controls.Add(this.listBoxFiles);
      this.Controls.Add(this.menuStrip1);
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "FormSheetsImport";
      this.Text = "Перенос листов из указанных книг в текущую";
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private void doImportSheets() {
      Excel.Application app = Globals.ThisAddIn.Application;
      Excel.Workbook workbook = null;
      // Captured before any workbook is added, because Workbooks.Add makes the new workbook active
      // and the copies must land in the one the user started from.
      Excel.Workbook CurrentWorkBook = app.ActiveWorkbook;

      // Adds a blank workbook before any file is opened; it is closed at the end.
      Excel.Workbook blank = app.Workbooks.Add();

      foreach(string item in listBoxFiles.Items) {
        try {
          // Null until this file's workbook is made, so when this call throws the catch closes no
          // workbook, not the previous file's again.
          workbook = null;
          workbook = app.Workbooks.Add(item);
          // The workbook made from the file is named after it with a number; [Файл] is the
          // file's own name.
          string sourceFile = Path.GetFileName(item);

          // Worksheets is 1-based, and i is the sheet's position among worksheets, the number the
          // bounds and [Номер] refer to.
          for(int i = 1; i<=workbook.Worksheets.Count; i++) {
            Excel.Worksheet sheet = (Excel.Worksheet)workbook.Worksheets[i];
            string sourceSheet = sheet.Name;

            // With bounds 2 and 4, sheets 2, 3 and 4 pass; an empty bound makes Convert.ToInt32
            // throw, which the catch reports before moving to the next file. The name test is a
            // case-sensitive substring match.
            if((RBtn_SheetsByName.Checked&&!sheet.Name.Contains(TBox_SheetName.Text))|| (RBtn_SheetsByNumber.Checked&&(Convert.ToInt32(TBox_LowerBound.Text)>i || Convert.ToInt32(TBox_UpperBound.Text)<i))) {
              continue;
            }

            if(RBtn_SheetsByValue.Checked) {
              if(XlUtils.IsRange(TBox_CellId.Text)) {
                var range = sheet.Range[TBox_CellId.Text];
                string cellValue = Convert.ToString(range.Value);
                // The cell's text must equal the entered value exactly, case included.
                if(cellValue == TBox_CellValue.Text) {

                } else {
                  continue;
                }
              } else {
                MessageBox.Show("Неверный формат адреса ячейки");
                // Break leaves only this file's sheet loop; the workbook is still closed and the
                // next file repeats the same message.
                break;
              }
            }

            bool copied = false;
            // A sheet has one visibility state, and the visible test runs before the two that
            // unhide, so each sheet is copied at most once.
            if(cBoxVisible.Checked && sheet.Visible==Excel.XlSheetVisibility.xlSheetVisible) {
              // Each copy goes after the current last sheet, which is how the copy is found again
              // by position below.
              sheet.Copy(System.Type.Missing, CurrentWorkBook.Worksheets[CurrentWorkBook.Worksheets.Count]);
              copied = true;
            }
            if(cBoxHide.Checked && sheet.Visible==Excel.XlSheetVisibility.xlSheetHidden) {
              // The source sheet is unhidden so its copy is visible; the source closes without
              // saving, so the file is not changed.
              sheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;
              sheet.Copy(System.Type.Missing, CurrentWorkBook.Worksheets[CurrentWorkBook.Worksheets.Count]);
              copied = true;
            }
            if(cBoxVeryHide.Checked && sheet.Visible==Excel.XlSheetVisibility.xlSheetVeryHidden) {
              sheet.Visible = Excel.XlSheetVisibility.xlSheetVisible;
              sheet.Copy(System.Type.Missing, CurrentWorkBook.Worksheets[CurrentWorkBook.Worksheets.Count]);
              copied = true;
            }
            if(!copied) {
              continue;
            }

            Excel.Worksheet copiedSheet = CurrentWorkBook.Worksheets[CurrentWorkBook.Worksheets.Count];
            string pattern = TBox_Pattern.Text;

            if(!string.IsNullOrEmpty(pattern)) {
              const string cellPattern = @"(\[\w{1,3}\d{1,10}\])";
              string cellValue = "";

              if(Regex.IsMatch(pattern, cellPattern)) {
                // Only the first cell token is read, from the source sheet; "[B12]" is trimmed to
                // "B12".
                string reference = Regex.Match(pattern, cellPattern).Value;
                reference = reference.Trim(new char[] { '[', ']'});

                // An address that is not a valid range leaves cellValue empty, so the token is
                // replaced with nothing.
                if(XlUtils.IsRange(reference)) {
                  var range = sheet.Range[reference];
                  cellValue = Convert.ToString(range.Value);
                }
              }


              string sheetName = RenameSheet(pattern, sourceSheet, sourceFile, cellValue, i);

              if(!CheckName(sheetName)) {
                // The copy is taken out again, and the throw skips the rest of that file.
                XlUtils.DoNoAlerts(copiedSheet.Delete);
                throw new Exception("Имя листа не удовлетворяет требованиям Excel");
              } else if(!Modules.Functions.WorkbookFunctions.SheetExists(CurrentWorkBook, sheetName)) {
                // A name another sheet has already leaves the copy the name Excel gave it.
                copiedSheet.Name = sheetName;
              }
            }
          }

          // Closing without saving throws away the unhiding done above.
          workbook.Close(false, System.Type.Missing, System.Type.Missing);
        } catch(Exception ex) {
          workbook?.Close(false, System.Type.Missing, System.Type.Missing);
          MessageBox.Show(ex.Message);
        }
      };
      // The form closes once the list is done, whether or not some files failed.
      blank.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
      this.Close();
    }
  }
}
