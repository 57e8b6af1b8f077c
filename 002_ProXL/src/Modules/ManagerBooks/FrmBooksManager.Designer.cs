namespace ProXL.Modules.ManagerBooks
{
    partial class FrmBooksManager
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
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            btnActivate = new System.Windows.Forms.ToolStripMenuItem();
            btnSave = new System.Windows.Forms.ToolStripMenuItem();
            btnClose = new System.Windows.Forms.ToolStripMenuItem();
            gridBooks = new System.Windows.Forms.DataGridView();
            ColNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnCancel = new System.Windows.Forms.Button();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridBooks).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnActivate, btnSave, btnClose });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(718, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // btnActivate
            // 
            btnActivate.Name = "btnActivate";
            btnActivate.Size = new System.Drawing.Size(95, 20);
            btnActivate.Text = "Перейти к книге";
            btnActivate.Click += BtnActivate_Click;
            // 
            // btnSave
            // 
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(78, 20);
            btnSave.Text = "Сохранить";
            btnSave.Click += BtnSave_Click;
            // 
            // btnClose
            // 
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(66, 20);
            btnClose.Text = "Закрыть";
            btnClose.Click += BtnClose_Click;
            // 
            // gridBooks
            // 
            gridBooks.AllowUserToAddRows = false;
            gridBooks.AllowUserToDeleteRows = false;
            gridBooks.AllowUserToResizeRows = false;
            gridBooks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridBooks.BackgroundColor = System.Drawing.Color.White;
            gridBooks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridBooks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColNumber, ColName, ColFolder, ColSaved });
            gridBooks.Location = new System.Drawing.Point(12, 27);
            gridBooks.Name = "gridBooks";
            gridBooks.ReadOnly = true;
            gridBooks.RowHeadersVisible = false;
            gridBooks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridBooks.Size = new System.Drawing.Size(694, 322);
            gridBooks.TabIndex = 1;
            // 
            // ColNumber
            // 
            ColNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            ColNumber.HeaderText = "№";
            ColNumber.Name = "ColNumber";
            // 
            // ColName
            // 
            ColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ColName.HeaderText = "Название";
            ColName.Name = "ColName";
            // 
            // ColFolder
            // 
            ColFolder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ColFolder.HeaderText = "Папка";
            ColFolder.Name = "ColFolder";
            // 
            // ColSaved
            // 
            ColSaved.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            ColSaved.HeaderText = "Сохранена";
            ColSaved.Name = "ColSaved";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(933, 0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // FrmBooksManager
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(718, 361);
            Controls.Add(gridBooks);
            Controls.Add(menuStrip1);
            Controls.Add(btnCancel);
            MainMenuStrip = menuStrip1;
            Name = "FrmBooksManager";
            Text = "Менеджер книг";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridBooks).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem btnActivate;
        private System.Windows.Forms.ToolStripMenuItem btnSave;
        private System.Windows.Forms.ToolStripMenuItem btnClose;
        private System.Windows.Forms.DataGridView gridBooks;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSaved;
        private System.Windows.Forms.Button btnCancel;
    }
}
