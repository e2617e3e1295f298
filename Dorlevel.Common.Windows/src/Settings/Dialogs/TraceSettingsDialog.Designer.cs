using System;
using System.Windows.Forms;

using Dorlevel.Framework.Diagnostics.Tracing;

namespace Dorlevel.Common.Windows.Settings.Dialogs
{
    public partial class TraceSettingsDialog
    {
        #region Components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Dispose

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

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMaxFileCount = new System.Windows.Forms.Label();
            this.lblMaxFileSize = new System.Windows.Forms.Label();
            this.maxFileCount = new System.Windows.Forms.NumericUpDown();
            this.maxFileSize = new System.Windows.Forms.NumericUpDown();
            this.lblFileLog = new System.Windows.Forms.Label();
            this.lblConsoleLog = new System.Windows.Forms.Label();
            this.chkEnableFile = new System.Windows.Forms.CheckBox();
            this.chkEnableConsole = new System.Windows.Forms.CheckBox();
            this.cmbTraceLevel = new System.Windows.Forms.ComboBox();
            this.lblTraceLevel = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblMaxSizeKbs = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.maxFileCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxFileSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMaxFileCount
            // 
            this.lblMaxFileCount.AutoSize = true;
            this.lblMaxFileCount.Location = new System.Drawing.Point(31, 109);
            this.lblMaxFileCount.Name = "lblMaxFileCount";
            this.lblMaxFileCount.Size = new System.Drawing.Size(99, 13);
            this.lblMaxFileCount.TabIndex = 27;
            this.lblMaxFileCount.Text = "Maks. Dosya Sayısı";
            // 
            // lblMaxFileSize
            // 
            this.lblMaxFileSize.AutoSize = true;
            this.lblMaxFileSize.Location = new System.Drawing.Point(31, 83);
            this.lblMaxFileSize.Name = "lblMaxFileSize";
            this.lblMaxFileSize.Size = new System.Drawing.Size(105, 13);
            this.lblMaxFileSize.TabIndex = 26;
            this.lblMaxFileSize.Text = "Maks. Dosya Boyutu";
            // 
            // maxFileCount
            // 
            this.maxFileCount.Enabled = false;
            this.maxFileCount.Location = new System.Drawing.Point(148, 107);
            this.maxFileCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.maxFileCount.Name = "maxFileCount";
            this.maxFileCount.Size = new System.Drawing.Size(56, 20);
            this.maxFileCount.TabIndex = 25;
            this.maxFileCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // maxFileSize
            // 
            this.maxFileSize.Enabled = false;
            this.maxFileSize.Location = new System.Drawing.Point(148, 81);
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
            // lblFileLog
            // 
            this.lblFileLog.AutoSize = true;
            this.lblFileLog.Location = new System.Drawing.Point(14, 57);
            this.lblFileLog.Name = "lblFileLog";
            this.lblFileLog.Size = new System.Drawing.Size(88, 13);
            this.lblFileLog.TabIndex = 21;
            this.lblFileLog.Text = "Dosyadan İzleme";
            // 
            // lblConsoleLog
            // 
            this.lblConsoleLog.AutoSize = true;
            this.lblConsoleLog.Location = new System.Drawing.Point(14, 37);
            this.lblConsoleLog.Name = "lblConsoleLog";
            this.lblConsoleLog.Size = new System.Drawing.Size(90, 13);
            this.lblConsoleLog.TabIndex = 20;
            this.lblConsoleLog.Text = "Konsoldan İzleme";
            // 
            // chkEnableFile
            // 
            this.chkEnableFile.AutoSize = true;
            this.chkEnableFile.Location = new System.Drawing.Point(121, 56);
            this.chkEnableFile.Name = "chkEnableFile";
            this.chkEnableFile.Size = new System.Drawing.Size(15, 14);
            this.chkEnableFile.TabIndex = 19;
            this.chkEnableFile.UseVisualStyleBackColor = true;
            this.chkEnableFile.CheckedChanged += new System.EventHandler(this.ChkEnableFileCheckedChanged);
            // 
            // chkEnableConsole
            // 
            this.chkEnableConsole.AutoSize = true;
            this.chkEnableConsole.Location = new System.Drawing.Point(121, 36);
            this.chkEnableConsole.Name = "chkEnableConsole";
            this.chkEnableConsole.Size = new System.Drawing.Size(15, 14);
            this.chkEnableConsole.TabIndex = 18;
            this.chkEnableConsole.UseVisualStyleBackColor = true;
            // 
            // cmbTraceLevel
            // 
            this.cmbTraceLevel.FormattingEnabled = true;
            this.cmbTraceLevel.Location = new System.Drawing.Point(121, 6);
            this.cmbTraceLevel.Name = "cmbTraceLevel";
            this.cmbTraceLevel.Size = new System.Drawing.Size(121, 21);
            this.cmbTraceLevel.TabIndex = 17;
            // 
            // lblTraceLevel
            // 
            this.lblTraceLevel.AutoSize = true;
            this.lblTraceLevel.Location = new System.Drawing.Point(12, 9);
            this.lblTraceLevel.Name = "lblTraceLevel";
            this.lblTraceLevel.Size = new System.Drawing.Size(70, 13);
            this.lblTraceLevel.TabIndex = 16;
            this.lblTraceLevel.Text = "İzleme Detayı";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(199, 139);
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
            this.btnOk.Location = new System.Drawing.Point(148, 139);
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
            this.lblMaxSizeKbs.Location = new System.Drawing.Point(210, 83);
            this.lblMaxSizeKbs.Name = "lblMaxSizeKbs";
            this.lblMaxSizeKbs.Size = new System.Drawing.Size(26, 13);
            this.lblMaxSizeKbs.TabIndex = 33;
            this.lblMaxSizeKbs.Text = "(Kb)";
            // 
            // TraceSettingsDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(251, 170);
            this.Controls.Add(this.lblMaxSizeKbs);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMaxFileCount);
            this.Controls.Add(this.lblMaxFileSize);
            this.Controls.Add(this.maxFileCount);
            this.Controls.Add(this.maxFileSize);
            this.Controls.Add(this.lblFileLog);
            this.Controls.Add(this.lblConsoleLog);
            this.Controls.Add(this.chkEnableFile);
            this.Controls.Add(this.chkEnableConsole);
            this.Controls.Add(this.cmbTraceLevel);
            this.Controls.Add(this.lblTraceLevel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TraceSettingsDialog";
            this.ShowIcon = false;
            this.Text = "İzleme Ayarları";
            this.Load += new System.EventHandler(this.TraceSettingsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.maxFileCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxFileSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblMaxFileCount;
        private System.Windows.Forms.Label lblMaxFileSize;
        private System.Windows.Forms.NumericUpDown maxFileCount;
        private System.Windows.Forms.NumericUpDown maxFileSize;
        private System.Windows.Forms.Label lblFileLog;
        private System.Windows.Forms.Label lblConsoleLog;
        private System.Windows.Forms.CheckBox chkEnableFile;
        private System.Windows.Forms.CheckBox chkEnableConsole;
        private System.Windows.Forms.ComboBox cmbTraceLevel;
        private System.Windows.Forms.Label lblTraceLevel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblMaxSizeKbs;

        #endregion
    }
}
