namespace Dorlevel.Common.Windows.Settings.Dialogs
{
    partial class DocumentSettingsDialog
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
            this.components = new System.ComponentModel.Container();
            this.lblMaxFileSize = new System.Windows.Forms.Label();
            this.maxFileSize = new System.Windows.Forms.NumericUpDown();
            this.lblTraceLevel = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblMaxSizeKbs = new System.Windows.Forms.Label();
            this.fileTypeList = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.maxFileSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMaxFileSize
            // 
            this.lblMaxFileSize.AutoSize = true;
            this.lblMaxFileSize.Location = new System.Drawing.Point(17, 9);
            this.lblMaxFileSize.Name = "lblMaxFileSize";
            this.lblMaxFileSize.Size = new System.Drawing.Size(105, 13);
            this.lblMaxFileSize.TabIndex = 26;
            this.lblMaxFileSize.Text = "Maks. Dosya Boyutu";
            // 
            // maxFileSize
            // 
            this.maxFileSize.Location = new System.Drawing.Point(134, 7);
            this.maxFileSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.maxFileSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.maxFileSize.Name = "maxFileSize";
            this.maxFileSize.Size = new System.Drawing.Size(56, 20);
            this.maxFileSize.TabIndex = 24;
            this.maxFileSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblTraceLevel
            // 
            this.lblTraceLevel.AutoSize = true;
            this.lblTraceLevel.Location = new System.Drawing.Point(12, 34);
            this.lblTraceLevel.Name = "lblTraceLevel";
            this.lblTraceLevel.Size = new System.Drawing.Size(131, 13);
            this.lblTraceLevel.TabIndex = 16;
            this.lblTraceLevel.Text = "Desteklenen Dosya Tipleri";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(159, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(43, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "İptal";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.Location = new System.Drawing.Point(108, 160);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(45, 23);
            this.btnOk.TabIndex = 32;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 2000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // lblMaxSizeKbs
            // 
            this.lblMaxSizeKbs.AutoSize = true;
            this.lblMaxSizeKbs.Location = new System.Drawing.Point(196, 9);
            this.lblMaxSizeKbs.Name = "lblMaxSizeKbs";
            this.lblMaxSizeKbs.Size = new System.Drawing.Size(29, 13);
            this.lblMaxSizeKbs.TabIndex = 33;
            this.lblMaxSizeKbs.Text = "(MB)";
            // 
            // fileTypeList
            // 
            this.fileTypeList.FormattingEnabled = true;
            this.fileTypeList.Location = new System.Drawing.Point(12, 50);
            this.fileTypeList.Name = "fileTypeList";
            this.fileTypeList.Size = new System.Drawing.Size(210, 94);
            this.fileTypeList.TabIndex = 34;
            // 
            // DocumentSettingsDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(250, 191);
            this.Controls.Add(this.fileTypeList);
            this.Controls.Add(this.lblMaxSizeKbs);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMaxFileSize);
            this.Controls.Add(this.maxFileSize);
            this.Controls.Add(this.lblTraceLevel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentSettingsDialog";
            this.ShowIcon = false;
            this.Text = "Döküman Ayarları";
            this.Load += new System.EventHandler(this.TraceSettingsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.maxFileSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblMaxFileSize;
        private System.Windows.Forms.NumericUpDown maxFileSize;
        private System.Windows.Forms.Label lblTraceLevel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblMaxSizeKbs;
        private System.Windows.Forms.CheckedListBox fileTypeList;
        #endregion
    }
}
