namespace ProXL.Modules.ManagerSheets
{
    partial class FrmSheetsManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSheetsManager));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContentBook = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsListAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsListSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsHide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsSuperHide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsSort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsSortAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsSortDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsSortColor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsLabelShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsProtection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsEmptyDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSheetsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFormulasDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImagesDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.gridSheets = new System.Windows.Forms.DataGridView();
            this.ColumnWorksheet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColVisible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColProtect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDataCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSearchString = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lboxSelect = new System.Windows.Forms.ListBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSheets)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreate,
            this.tsmiEdit,
            this.tsmiDelete});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(827, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiCreate
            // 
            this.tsmiCreate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiContentBook,
            this.tsmiSheetsCreate,
            this.tsmiSheetsList,
            this.tsmiSheetsCopy,
            this.tsmiSheetsSave,
            this.tsmiSheetsMerge});
            this.tsmiCreate.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCreate.Image")));
            this.tsmiCreate.Name = "tsmiCreate";
            this.tsmiCreate.Size = new System.Drawing.Size(78, 20);
            this.tsmiCreate.Text = "Создать";
            // 
            // tsmiContentBook
            // 
            this.tsmiContentBook.Image = ((System.Drawing.Image)(resources.GetObject("tsmiContentBook.Image")));
            this.tsmiContentBook.Name = "tsmiContentBook";
            this.tsmiContentBook.Size = new System.Drawing.Size(306, 22);
            this.tsmiContentBook.Text = "Добавить оглавление";
            this.tsmiContentBook.Click += new System.EventHandler(this.TsmiContentBook_Click);
            // 
            // tsmiSheetsCreate
            // 
            this.tsmiSheetsCreate.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsCreate.Image")));
            this.tsmiSheetsCreate.Name = "tsmiSheetsCreate";
            this.tsmiSheetsCreate.Size = new System.Drawing.Size(306, 22);
            this.tsmiSheetsCreate.Text = "Создать листы";
            this.tsmiSheetsCreate.Click += new System.EventHandler(this.TsmiSheetsCreate_Click);
            // 
            // tsmiSheetsList
            // 
            this.tsmiSheetsList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSheetsListAll,
            this.tsmiSheetsListSelected});
            this.tsmiSheetsList.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsList.Image")));
            this.tsmiSheetsList.Name = "tsmiSheetsList";
            this.tsmiSheetsList.Size = new System.Drawing.Size(306, 22);
            this.tsmiSheetsList.Text = "Вывести список листов в текущую ячейку";
            // 
            // tsmiSheetsListAll
            // 
            this.tsmiSheetsListAll.Name = "tsmiSheetsListAll";
            this.tsmiSheetsListAll.Size = new System.Drawing.Size(180, 22);
            this.tsmiSheetsListAll.Text = "Все листы";
            this.tsmiSheetsListAll.Click += new System.EventHandler(this.TsmiSheetsListAll_Click);
            // 
            // tsmiSheetsListSelected
            // 
            this.tsmiSheetsListSelected.Name = "tsmiSheetsListSelected";
            this.tsmiSheetsListSelected.Size = new System.Drawing.Size(180, 22);
            this.tsmiSheetsListSelected.Text = "Только выбранные";
            this.tsmiSheetsListSelected.Click += new System.EventHandler(this.TsmiSheetsListSelected_Click);
            // 
            // tsmiSheetsCopy
            // 
            this.tsmiSheetsCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsCopy.Image")));
            this.tsmiSheetsCopy.Name = "tsmiSheetsCopy";
            this.tsmiSheetsCopy.Size = new System.Drawing.Size(306, 22);
            this.tsmiSheetsCopy.Text = "Копировать выбранные листы";
            this.tsmiSheetsCopy.Click += new System.EventHandler(this.TsmiSheetsCopy_Click);
            // 
            // tsmiSheetsSave
            // 
            this.tsmiSheetsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsSave.Image")));
            this.tsmiSheetsSave.Name = "tsmiSheetsSave";
            this.tsmiSheetsSave.Size = new System.Drawing.Size(306, 22);
            this.tsmiSheetsSave.Text = "Сохранить листы как отдельные файлы";
            this.tsmiSheetsSave.Click += new System.EventHandler(this.TsmiSheetsSave_Click);
            // 
            // tsmiSheetsMerge
            // 
            this.tsmiSheetsMerge.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsMerge.Image")));
            this.tsmiSheetsMerge.Name = "tsmiSheetsMerge";
            this.tsmiSheetsMerge.Size = new System.Drawing.Size(306, 22);
            this.tsmiSheetsMerge.Text = "Объединить выбранные листы";
            this.tsmiSheetsMerge.Click += new System.EventHandler(this.TsmiSheetsMerge_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSheetsVisible,
            this.tsmiSheetsSort,
            this.tsmiSheetsLabelShowHide,
            this.tsmiSheetsProtection,
            this.tsmiSheetsRename});
            this.tsmiEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsmiEdit.Image")));
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(115, 20);
            this.tsmiEdit.Text = "Редактировать";
            // 
            // tsmiSheetsVisible
            // 
            this.tsmiSheetsVisible.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSheetsShow,
            this.tsmiSheetsHide,
            this.tsmiSheetsSuperHide});
            this.tsmiSheetsVisible.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsVisible.Image")));
            this.tsmiSheetsVisible.Name = "tsmiSheetsVisible";
            this.tsmiSheetsVisible.Size = new System.Drawing.Size(254, 22);
            this.tsmiSheetsVisible.Text = "Изменить видимость листов";
            // 
            // tsmiSheetsShow
            // 
            this.tsmiSheetsShow.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsShow.Image")));
            this.tsmiSheetsShow.Name = "tsmiSheetsShow";
            this.tsmiSheetsShow.Size = new System.Drawing.Size(124, 22);
            this.tsmiSheetsShow.Text = "Показать";
            this.tsmiSheetsShow.Click += new System.EventHandler(this.TsmiSheetsShow_Click);
            // 
            // tsmiSheetsHide
            // 
            this.tsmiSheetsHide.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsHide.Image")));
            this.tsmiSheetsHide.Name = "tsmiSheetsHide";
            this.tsmiSheetsHide.Size = new System.Drawing.Size(124, 22);
            this.tsmiSheetsHide.Text = "Скрыть";
            this.tsmiSheetsHide.Click += new System.EventHandler(this.TsmiSheetsHide_Click);
            // 
            // tsmiSheetsSuperHide
            // 
            this.tsmiSheetsSuperHide.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsSuperHide.Image")));
            this.tsmiSheetsSuperHide.Name = "tsmiSheetsSuperHide";
            this.tsmiSheetsSuperHide.Size = new System.Drawing.Size(124, 22);
            this.tsmiSheetsSuperHide.Text = "Спрятать";
            this.tsmiSheetsSuperHide.Click += new System.EventHandler(this.TsmiSheetsSuperHide_Click);
            // 
            // tsmiSheetsSort
            // 
            this.tsmiSheetsSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSheetsSortAsc,
            this.tsmiSheetsSortDesc,
            this.tsmiSheetsSortColor});
            this.tsmiSheetsSort.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsSort.Image")));
            this.tsmiSheetsSort.Name = "tsmiSheetsSort";
            this.tsmiSheetsSort.Size = new System.Drawing.Size(254, 22);
            this.tsmiSheetsSort.Text = "Сортировать листы";
            // 
            // tsmiSheetsSortAsc
            // 
            this.tsmiSheetsSortAsc.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsSortAsc.Image")));
            this.tsmiSheetsSortAsc.Name = "tsmiSheetsSortAsc";
            this.tsmiSheetsSortAsc.Size = new System.Drawing.Size(167, 22);
            this.tsmiSheetsSortAsc.Text = "По возрастанию";
            this.tsmiSheetsSortAsc.Click += new System.EventHandler(this.TsmiSheetsSortAsc_Click);
            // 
            // tsmiSheetsSortDesc
            // 
            this.tsmiSheetsSortDesc.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsSortDesc.Image")));
            this.tsmiSheetsSortDesc.Name = "tsmiSheetsSortDesc";
            this.tsmiSheetsSortDesc.Size = new System.Drawing.Size(167, 22);
            this.tsmiSheetsSortDesc.Text = "По убыванию";
            this.tsmiSheetsSortDesc.Click += new System.EventHandler(this.TsmiSheetsSortDesc_Click);
            // 
            // tsmiSheetsSortColor
            // 
            this.tsmiSheetsSortColor.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsSortColor.Image")));
            this.tsmiSheetsSortColor.Name = "tsmiSheetsSortColor";
            this.tsmiSheetsSortColor.Size = new System.Drawing.Size(167, 22);
            this.tsmiSheetsSortColor.Text = "По цвету ярлыка";
            this.tsmiSheetsSortColor.Click += new System.EventHandler(this.TsmiSheetsSortColor_Click);
            // 
            // tsmiSheetsLabelShowHide
            // 
            this.tsmiSheetsLabelShowHide.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsLabelShowHide.Image")));
            this.tsmiSheetsLabelShowHide.Name = "tsmiSheetsLabelShowHide";
            this.tsmiSheetsLabelShowHide.Size = new System.Drawing.Size(254, 22);
            this.tsmiSheetsLabelShowHide.Text = "Показать/скрыть ярлыки листов";
            this.tsmiSheetsLabelShowHide.Click += new System.EventHandler(this.TsmiSheetsLabelShowHide_Click);
            // 
            // tsmiSheetsProtection
            // 
            this.tsmiSheetsProtection.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsProtection.Image")));
            this.tsmiSheetsProtection.Name = "tsmiSheetsProtection";
            this.tsmiSheetsProtection.Size = new System.Drawing.Size(254, 22);
            this.tsmiSheetsProtection.Text = "Защита выбранных листов";
            this.tsmiSheetsProtection.Click += new System.EventHandler(this.TsmiSheetsProtection_Click);
            // 
            // tsmiSheetsRename
            // 
            this.tsmiSheetsRename.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsRename.Image")));
            this.tsmiSheetsRename.Name = "tsmiSheetsRename";
            this.tsmiSheetsRename.Size = new System.Drawing.Size(254, 22);
            this.tsmiSheetsRename.Text = "Переименовать листы";
            this.tsmiSheetsRename.Click += new System.EventHandler(this.TsmiSheetsRename_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSheetsEmptyDelete,
            this.tsmiSheetsDelete,
            this.tsmiFormulasDelete,
            this.tsmiImagesDelete});
            this.tsmiDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsmiDelete.Image")));
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(79, 20);
            this.tsmiDelete.Text = "Удалить";
            // 
            // tsmiSheetsEmptyDelete
            // 
            this.tsmiSheetsEmptyDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsEmptyDelete.Image")));
            this.tsmiSheetsEmptyDelete.Name = "tsmiSheetsEmptyDelete";
            this.tsmiSheetsEmptyDelete.Size = new System.Drawing.Size(222, 22);
            this.tsmiSheetsEmptyDelete.Text = "Удалить пустые листы";
            this.tsmiSheetsEmptyDelete.Click += new System.EventHandler(this.TsmiSheetsEmptyDelete_Click);
            // 
            // tsmiSheetsDelete
            // 
            this.tsmiSheetsDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsmiSheetsDelete.Image")));
            this.tsmiSheetsDelete.Name = "tsmiSheetsDelete";
            this.tsmiSheetsDelete.Size = new System.Drawing.Size(222, 22);
            this.tsmiSheetsDelete.Text = "Удалить выбранные листы";
            this.tsmiSheetsDelete.Click += new System.EventHandler(this.TsmiSheetsDelete_Click);
            // 
            // tsmiFormulasDelete
            // 
            this.tsmiFormulasDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsmiFormulasDelete.Image")));
            this.tsmiFormulasDelete.Name = "tsmiFormulasDelete";
            this.tsmiFormulasDelete.Size = new System.Drawing.Size(222, 22);
            this.tsmiFormulasDelete.Text = "Удалить формулы";
            this.tsmiFormulasDelete.Click += new System.EventHandler(this.TsmiFormulasDelete_Click);
            // 
            // tsmiImagesDelete
            // 
            this.tsmiImagesDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsmiImagesDelete.Image")));
            this.tsmiImagesDelete.Name = "tsmiImagesDelete";
            this.tsmiImagesDelete.Size = new System.Drawing.Size(222, 22);
            this.tsmiImagesDelete.Text = "Удалить картинки";
            this.tsmiImagesDelete.Click += new System.EventHandler(this.TsmiImagesDelete_Click);
            // 
            // gridSheets
            // 
            this.gridSheets.AllowUserToAddRows = false;
            this.gridSheets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSheets.BackgroundColor = System.Drawing.Color.White;
            this.gridSheets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSheets.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnWorksheet,
            this.ColNumber,
            this.ColName,
            this.ColVisible,
            this.ColProtect,
            this.ColDataCount});
            this.gridSheets.Location = new System.Drawing.Point(4, 63);
            this.gridSheets.Name = "gridSheets";
            this.gridSheets.ReadOnly = true;
            this.gridSheets.RowHeadersVisible = false;
            this.gridSheets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSheets.Size = new System.Drawing.Size(685, 536);
            this.gridSheets.TabIndex = 1;
            // 
            // ColumnWorksheet
            // 
            this.ColumnWorksheet.HeaderText = "ColumnWorksheet";
            this.ColumnWorksheet.Name = "ColumnWorksheet";
            this.ColumnWorksheet.ReadOnly = true;
            this.ColumnWorksheet.Visible = false;
            // 
            // ColNumber
            // 
            this.ColNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNumber.FillWeight = 27.47252F;
            this.ColNumber.HeaderText = "№";
            this.ColNumber.Name = "ColNumber";
            this.ColNumber.ReadOnly = true;
            this.ColNumber.Width = 43;
            // 
            // ColName
            // 
            this.ColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColName.FillWeight = 349.5977F;
            this.ColName.HeaderText = "Название";
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            // 
            // ColVisible
            // 
            this.ColVisible.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColVisible.FillWeight = 41.22235F;
            this.ColVisible.HeaderText = "Видимость";
            this.ColVisible.Name = "ColVisible";
            this.ColVisible.ReadOnly = true;
            this.ColVisible.Width = 88;
            // 
            // ColProtect
            // 
            this.ColProtect.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColProtect.FillWeight = 47.19448F;
            this.ColProtect.HeaderText = "Защита";
            this.ColProtect.Name = "ColProtect";
            this.ColProtect.ReadOnly = true;
            this.ColProtect.Width = 71;
            // 
            // ColDataCount
            // 
            this.ColDataCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColDataCount.FillWeight = 34.5129F;
            this.ColDataCount.HeaderText = "Данные";
            this.ColDataCount.Name = "ColDataCount";
            this.ColDataCount.ReadOnly = true;
            this.ColDataCount.Width = 73;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Поиск";
            // 
            // tbSearchString
            // 
            this.tbSearchString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearchString.Location = new System.Drawing.Point(57, 37);
            this.tbSearchString.Name = "tbSearchString";
            this.tbSearchString.Size = new System.Drawing.Size(758, 20);
            this.tbSearchString.TabIndex = 3;
            this.tbSearchString.TextChanged += new System.EventHandler(this.TbSearchString_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label2.Location = new System.Drawing.Point(695, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.TabIndex = 8;
            this.label2.Text = "Фильтр";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lboxSelect
            // 
            this.lboxSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lboxSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lboxSelect.FormattingEnabled = true;
            this.lboxSelect.Items.AddRange(new object[] {
            "По выбору",
            "Все",
            "Ничего",
            "Видимые",
            "Скрытые",
            "Супер скрытые"});
            this.lboxSelect.Location = new System.Drawing.Point(695, 88);
            this.lboxSelect.Name = "lboxSelect";
            this.lboxSelect.Size = new System.Drawing.Size(120, 509);
            this.lboxSelect.TabIndex = 7;
            this.lboxSelect.SelectedIndexChanged += new System.EventHandler(this.LBoxSelect_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1362, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmSheetsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(827, 603);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lboxSelect);
            this.Controls.Add(this.tbSearchString);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridSheets);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btnCancel);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(700, 420);
            this.Name = "FrmSheetsManager";
            this.Text = "Менеджер листов";
            this.Load += new System.EventHandler(this.FormSheetsManager_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSheets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreate;
        private System.Windows.Forms.ToolStripMenuItem tsmiContentBook;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsCreate;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsList;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsVisible;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsEmptyDelete;
        private System.Windows.Forms.DataGridView gridSheets;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSearchString;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsMerge;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsShow;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsHide;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsSuperHide;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsSort;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsSortAsc;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsSortDesc;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsSortColor;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsLabelShowHide;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsProtection;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsRename;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiFormulasDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiImagesDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsListAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiSheetsListSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWorksheet;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColProtect;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDataCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lboxSelect;
        private System.Windows.Forms.Button btnCancel;
    }
}
