namespace ProXL.Modules.SheetsSave
{
    partial class FrmSheetsSave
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSheetsSave));
            label1 = new System.Windows.Forms.Label();
            txtSaveFolder = new System.Windows.Forms.TextBox();
            btnSelectFolder = new System.Windows.Forms.Button();
            chboxBreakLinks = new System.Windows.Forms.CheckBox();
            chboxExcel = new System.Windows.Forms.CheckBox();
            chboxPDF = new System.Windows.Forms.CheckBox();
            label3 = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(172, 13);
            label1.TabIndex = 0;
            label1.Text = "Выберите папку для сохранения";
            // 
            // txtSaveFolder
            // 
            txtSaveFolder.Location = new System.Drawing.Point(12, 25);
            txtSaveFolder.Name = "txtSaveFolder";
            txtSaveFolder.Size = new System.Drawing.Size(447, 20);
            txtSaveFolder.TabIndex = 1;
            // 
            // btnSelectFolder
            // 
            btnSelectFolder.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnSelectFolder.BackgroundImage");
            btnSelectFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnSelectFolder.FlatAppearance.BorderSize = 0;
            btnSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSelectFolder.Location = new System.Drawing.Point(465, 24);
            btnSelectFolder.Name = "btnSelectFolder";
            btnSelectFolder.Size = new System.Drawing.Size(26, 20);
            btnSelectFolder.TabIndex = 5;
            btnSelectFolder.UseVisualStyleBackColor = true;
            btnSelectFolder.Click += SelectFolder_Click;
            // 
            // chboxBreakLinks
            // 
            chboxBreakLinks.AutoSize = true;
            chboxBreakLinks.Location = new System.Drawing.Point(12, 53);
            chboxBreakLinks.Name = "chboxBreakLinks";
            chboxBreakLinks.Size = new System.Drawing.Size(213, 17);
            chboxBreakLinks.TabIndex = 8;
            chboxBreakLinks.Text = "Разорвать связи с текущим файлом";
            chboxBreakLinks.UseVisualStyleBackColor = true;
            // 
            // chboxExcel
            // 
            chboxExcel.AutoSize = true;
            chboxExcel.Location = new System.Drawing.Point(138, 86);
            chboxExcel.Name = "chboxExcel";
            chboxExcel.Size = new System.Drawing.Size(52, 17);
            chboxExcel.TabIndex = 9;
            chboxExcel.Text = "Excel";
            chboxExcel.UseVisualStyleBackColor = true;
            // 
            // chboxPDF
            // 
            chboxPDF.AutoSize = true;
            chboxPDF.Location = new System.Drawing.Point(205, 86);
            chboxPDF.Name = "chboxPDF";
            chboxPDF.Size = new System.Drawing.Size(47, 17);
            chboxPDF.TabIndex = 12;
            chboxPDF.Text = "PDF";
            chboxPDF.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 87);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(111, 13);
            label3.TabIndex = 13;
            label3.Text = "Формат сохранения";
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(335, 92);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 14;
            btnOk.Text = "Ок";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += Ok_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(416, 93);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 15;
            btnCancel.Text = "Отмена";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += Cancel_Click;
            // 
            // FrmSheetsSave
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(497, 125);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(label3);
            Controls.Add(chboxPDF);
            Controls.Add(chboxExcel);
            Controls.Add(chboxBreakLinks);
            Controls.Add(btnSelectFolder);
            Controls.Add(txtSaveFolder);
            Controls.Add(label1);
            Name = "FormSheetsSave";
            Text = "Сохранение выбранных листов";
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSaveFolder;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.CheckBox chboxBreakLinks;
        private System.Windows.Forms.CheckBox chboxExcel;
        private System.Windows.Forms.CheckBox chboxPDF;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
