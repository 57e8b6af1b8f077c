using System.Drawing;
using System.Windows.Forms;

namespace ProXL.Modules.ManagerNames
{
    partial class FrmNamesManager
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridView gridNames;
        private DataGridViewTextBoxColumn ColNumber;
        private DataGridViewTextBoxColumn ColName;
        private DataGridViewTextBoxColumn ColValue;
        private DataGridViewTextBoxColumn ColRange;
        private DataGridViewTextBoxColumn ColVisibility;
        private DataGridViewTextBoxColumn ColNote;
        private Label label1;
        private ListBox lboxSelect;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem удалитьToolStripMenuItem;
        private ToolStripMenuItem btnDeleteSelected;
        private ToolStripMenuItem btnDeleteHidden;
        private ToolStripMenuItem btnDeleteAll;
        private Button btnCancel;
        private TextBox tbSearchString;
        private Label label2;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNamesManager));
            this.gridNames = new System.Windows.Forms.DataGridView();
            this.ColNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColVisibility = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.lboxSelect = new System.Windows.Forms.ListBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeleteHidden = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tbSearchString = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridNames)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridNames
            // 
            this.gridNames.AllowUserToAddRows = false;
            this.gridNames.AllowUserToResizeRows = false;
            this.gridNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridNames.BackgroundColor = System.Drawing.Color.White;
            this.gridNames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNames.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColNumber,
            this.ColName,
            this.ColValue,
            this.ColRange,
            this.ColVisibility,
            this.ColNote});
            this.gridNames.Location = new System.Drawing.Point(12, 55);
            this.gridNames.Name = "gridNames";
            this.gridNames.RowHeadersVisible = false;
            this.gridNames.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridNames.Size = new System.Drawing.Size(619, 394);
            this.gridNames.TabIndex = 10;
            // 
            // ColNumber
            // 
            this.ColNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNumber.FillWeight = 27.47252F;
            this.ColNumber.HeaderText = "№";
            this.ColNumber.Name = "ColNumber";
            this.ColNumber.Width = 43;
            // 
            // ColName
            // 
            this.ColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColName.FillWeight = 349.5977F;
            this.ColName.HeaderText = "Название";
            this.ColName.Name = "ColName";
            // 
            // ColValue
            // 
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColValue.FillWeight = 41.22235F;
            this.ColValue.HeaderText = "Значение";
            this.ColValue.Name = "ColValue";
            this.ColValue.Width = 80;
            // 
            // ColRange
            // 
            this.ColRange.HeaderText = "Диапазон";
            this.ColRange.Name = "ColRange";
            this.ColRange.ReadOnly = true;
            // 
            // ColVisibility
            // 
            this.ColVisibility.HeaderText = "Видимость";
            this.ColVisibility.Name = "ColVisibility";
            this.ColVisibility.ReadOnly = true;
            this.ColVisibility.Width = 80;
            // 
            // ColNote
            // 
            this.ColNote.HeaderText = "Примечание";
            this.ColNote.Name = "ColNote";
            this.ColNote.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.label1.Location = new System.Drawing.Point(640, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "Фильтр";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lboxSelect
            // 
            this.lboxSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lboxSelect.FormattingEnabled = true;
            this.lboxSelect.Items.AddRange(new object[] {
            "По выбору",
            "Все",
            "Ничего",
            "Видимые",
            "Скрытые"});
            this.lboxSelect.Location = new System.Drawing.Point(640, 55);
            this.lboxSelect.Name = "lboxSelect";
            this.lboxSelect.Size = new System.Drawing.Size(120, 394);
            this.lboxSelect.TabIndex = 8;
            this.lboxSelect.SelectedIndexChanged += new System.EventHandler(this.LBoxSelect_SelectedIndexChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.удалитьToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(772, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // удалитьToolStripMenuItem
            // 
            this.удалитьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeleteSelected,
            this.btnDeleteHidden,
            this.btnDeleteAll});
            this.удалитьToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("удалитьToolStripMenuItem.Image")));
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.удалитьToolStripMenuItem.Text = "Удалить";
            // 
            // btnDeleteSelected
            // 
            this.btnDeleteSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSelected.Image")));
            this.btnDeleteSelected.Name = "btnDeleteSelected";
            this.btnDeleteSelected.Size = new System.Drawing.Size(144, 22);
            this.btnDeleteSelected.Text = "Выбранные";
            this.btnDeleteSelected.Click += new System.EventHandler(this.BtnDeleteSelected_Click);
            // 
            // btnDeleteHidden
            // 
            this.btnDeleteHidden.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteHidden.Image")));
            this.btnDeleteHidden.Name = "btnDeleteHidden";
            this.btnDeleteHidden.Size = new System.Drawing.Size(144, 22);
            this.btnDeleteHidden.Text = "Все скрытые";
            this.btnDeleteHidden.Click += new System.EventHandler(this.BtnDeleteHidden_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAll.Image")));
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(144, 22);
            this.btnDeleteAll.Text = "Все";
            this.btnDeleteAll.Click += new System.EventHandler(this.BtnDeleteAll_Click);
            // 
            // tbSearchString
            // 
            this.tbSearchString.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSearchString.Location = new System.Drawing.Point(57, 30);
            this.tbSearchString.Name = "tbSearchString";
            this.tbSearchString.Size = new System.Drawing.Size(574, 20);
            this.tbSearchString.TabIndex = 13;
            this.tbSearchString.TextChanged += new System.EventHandler(this.TbSearchString_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Поиск";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1126, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmNamesManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(772, 461);
            this.Controls.Add(this.tbSearchString);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gridNames);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lboxSelect);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btnCancel);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmNamesManager";
            this.Text = "Менеджер имён";
            ((System.ComponentModel.ISupportInitialize)(this.gridNames)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
