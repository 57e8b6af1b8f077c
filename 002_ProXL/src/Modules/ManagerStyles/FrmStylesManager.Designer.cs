namespace ProXL.Modules.ManagerStyles
{
    partial class FrmStylesManager
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStylesManager));
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            btnDeleteSelected = new System.Windows.Forms.ToolStripMenuItem();
            btnDeleteCustom = new System.Windows.Forms.ToolStripMenuItem();
            btnDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            gridStyles = new System.Windows.Forms.DataGridView();
            ColNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColBuiltin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label1 = new System.Windows.Forms.Label();
            lboxSelect = new System.Windows.Forms.ListBox();
            tbSearchString = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridStyles).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { удалитьToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(718, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // удалитьToolStripMenuItem
            // 
            удалитьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { btnDeleteSelected, btnDeleteCustom, btnDeleteAll });
            удалитьToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("удалитьToolStripMenuItem.Image");
            удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            удалитьToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            удалитьToolStripMenuItem.Text = "Удалить";
            // 
            // btnDeleteSelected
            // 
            btnDeleteSelected.Image = (System.Drawing.Image)resources.GetObject("btnDeleteSelected.Image");
            btnDeleteSelected.Name = "btnDeleteSelected";
            btnDeleteSelected.Size = new System.Drawing.Size(196, 22);
            btnDeleteSelected.Text = "Выбранные";
            btnDeleteSelected.Click += BtnDeleteSelected_Click;
            // 
            // btnDeleteCustom
            // 
            btnDeleteCustom.BackColor = System.Drawing.SystemColors.Control;
            btnDeleteCustom.Image = (System.Drawing.Image)resources.GetObject("btnDeleteCustom.Image");
            btnDeleteCustom.Name = "btnDeleteCustom";
            btnDeleteCustom.Size = new System.Drawing.Size(196, 22);
            btnDeleteCustom.Text = "Все пользовательские";
            btnDeleteCustom.Click += BtnDeleteCustom_Click;
            // 
            // btnDeleteAll
            // 
            btnDeleteAll.Image = (System.Drawing.Image)resources.GetObject("btnDeleteAll.Image");
            btnDeleteAll.Name = "btnDeleteAll";
            btnDeleteAll.Size = new System.Drawing.Size(196, 22);
            btnDeleteAll.Text = "Все";
            btnDeleteAll.Click += BtnDeleteAll_Click;
            // 
            // gridStyles
            // 
            gridStyles.AllowUserToAddRows = false;
            gridStyles.AllowUserToResizeRows = false;
            gridStyles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridStyles.BackgroundColor = System.Drawing.Color.White;
            gridStyles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridStyles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColNumber, ColName, ColBuiltin });
            gridStyles.Location = new System.Drawing.Point(12, 52);
            gridStyles.Name = "gridStyles";
            gridStyles.RowHeadersVisible = false;
            gridStyles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridStyles.Size = new System.Drawing.Size(570, 397);
            gridStyles.TabIndex = 7;
            // 
            // ColNumber
            // 
            ColNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            ColNumber.FillWeight = 27.47252F;
            ColNumber.HeaderText = "№";
            ColNumber.Name = "ColNumber";
            ColNumber.Width = 43;
            // 
            // ColName
            // 
            ColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ColName.FillWeight = 349.5977F;
            ColName.HeaderText = "Название";
            ColName.Name = "ColName";
            // 
            // ColBuiltin
            // 
            ColBuiltin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            ColBuiltin.FillWeight = 41.22235F;
            ColBuiltin.HeaderText = "Встроенный";
            ColBuiltin.Name = "ColBuiltin";
            ColBuiltin.Width = 94;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            label1.Location = new System.Drawing.Point(588, 29);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(120, 20);
            label1.TabIndex = 6;
            label1.Text = "Фильтр";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lboxSelect
            // 
            lboxSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lboxSelect.FormattingEnabled = true;
            lboxSelect.Items.AddRange(new object[] { "По выбору", "Все", "Ничего", "Встроенные", "Пользовательские" });
            lboxSelect.Location = new System.Drawing.Point(588, 54);
            lboxSelect.Name = "lboxSelect";
            lboxSelect.Size = new System.Drawing.Size(120, 394);
            lboxSelect.TabIndex = 5;
            lboxSelect.SelectedIndexChanged += LBoxSelect_SelectedIndexChanged;
            // 
            // tbSearchString
            // 
            tbSearchString.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            tbSearchString.Location = new System.Drawing.Point(58, 27);
            tbSearchString.Name = "tbSearchString";
            tbSearchString.Size = new System.Drawing.Size(524, 20);
            tbSearchString.TabIndex = 9;
            tbSearchString.TextChanged += TbSearchString_TextChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(13, 30);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(39, 13);
            label2.TabIndex = 8;
            label2.Text = "Поиск";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(933, 0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 13;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // FrmStylesManager
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(718, 461);
            Controls.Add(tbSearchString);
            Controls.Add(label2);
            Controls.Add(gridStyles);
            Controls.Add(label1);
            Controls.Add(lboxSelect);
            Controls.Add(menuStrip1);
            Controls.Add(btnCancel);
            MainMenuStrip = menuStrip1;
            Name = "FrmStylesManager";
            Text = "Менеджер стилей";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridStyles).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnDeleteSelected;
        private System.Windows.Forms.ToolStripMenuItem btnDeleteCustom;
        private System.Windows.Forms.ToolStripMenuItem btnDeleteAll;
        private System.Windows.Forms.DataGridView gridStyles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lboxSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBuiltin;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbSearchString;
        private System.Windows.Forms.Label label2;
    }
}
