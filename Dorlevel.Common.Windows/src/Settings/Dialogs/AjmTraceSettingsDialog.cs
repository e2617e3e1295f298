/*
 * Shows a modal form that edits an NAjmTraceSettings object in place. The constructor binds the
 * trace levels from GetTraceLevels to the combo box and copies the settings into the controls. The
 * OK handler copies the controls back into that same object. The file-log checkbox enables or
 * disables the two file boxes. Cancel and Escape close the form without writing anything.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.Framework.AJM.Settings;
using Dorlevel.Framework.Diagnostics.Tracing;

#endregion

namespace Dorlevel.Common.Windows.Settings.Dialogs
{
    public class AjmTraceSettingsDialog : Form
    {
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
        private System.Windows.Forms.Label lblDbLog;
        private System.Windows.Forms.CheckBox chkEnableDb;
        /// <summary>
        /// Shared with the caller and may be null, in which case nothing is read from or written to
        /// it.
        /// </summary>
        private NAjmTraceSettings _traceSettings;

        /// <summary>
        /// Set only by the constructor; BtnOkClick checks it to decide whether to write anything
        /// back.
        /// </summary>
        public NAjmTraceSettings TraceSettings
        {
            get { return _traceSettings; }
            private set { _traceSettings = value; }
        }
        private Label lblMaxSizeKbs;
		private System.ComponentModel.IContainer components = null;

        public AjmTraceSettingsDialog(NAjmTraceSettings settings)
		{
			InitializeComponent();

            this.TraceSettings = settings;

			// Both file-size controls start disabled in the designer; this line, and the later
			// Checked assignment, keep them in step with the checkbox through its CheckedChanged
			// event.
			chkEnableFile.Checked = false;

            // Binding comes before the Error preselection below because that step reads the bound
            // Items. Error is always found, since it is a member of the enum GetTraceLevels
            // enumerates.
            cmbTraceLevel.DataSource = GetTraceLevels();
			cmbTraceLevel.ValueMember = "NTraceLevel";
			cmbTraceLevel.DisplayMember = "DisplayName";

			// Diger seviyeler tanımlanıncaya kadar Error Level sabit olarak atanır
            var selected = cmbTraceLevel.Items.Cast<TraceLevel>().First(t => t.NTraceLevel == NTraceLevel.Error);
            cmbTraceLevel.SelectedItem = selected;

			// With null settings, pressing OK only closes the dialog.
			if (settings == null)
				return;

			// Replaces the Error default with the stored level, matched through ValueMember.
			cmbTraceLevel.SelectedValue = settings.TraceLevel;
			// Setting Text instead of Value lets a stored value outside the control limits, such
			// as a size over 1000, be corrected by the control when it validates.
			maxFileCount.Text = settings.FileMaxCount.ToString();
			maxFileSize.Text = settings.FileMaxSize.ToString();
			chkEnableFile.Checked = settings.EnableFileLog;
			chkEnableConsole.Checked = settings.EnableConsoleLog;
            chkEnableDb.Checked = settings.EnableDbLog;
		}

		/// <summary>
		/// Runs on user clicks and when the constructor assigns Checked, so the count and size
		/// boxes are editable only while file logging is on.
		/// </summary>
		private void ChkEnableFileCheckedChanged(object sender, EventArgs e)
		{
			maxFileCount.Enabled = chkEnableFile.Checked;
			maxFileSize.Enabled = chkEnableFile.Checked;
		}

		private void BtnOkClick(object sender, EventArgs e)
		{
			if (TraceSettings == null)
			{
				DialogResult = DialogResult.OK;
				return;
			}
			// The values are written straight into the settings object the caller passed in, so
			// the caller sees them at once.
			TraceSettings.EnableConsoleLog = chkEnableConsole.Checked;
			TraceSettings.EnableFileLog = chkEnableFile.Checked;
			// The casts lose nothing because the boxes show no decimal places and are bounded: the
			// count is at least 1 with the control's default maximum of 100, and the size runs
			// from 1 to 1000, in Kb per its label.
			TraceSettings.FileMaxCount = (int) maxFileCount.Value;
			TraceSettings.FileMaxSize = (int) maxFileSize.Value;
			// SelectedValue is the NTraceLevel because ValueMember names that property.
			TraceSettings.TraceLevel = (NTraceLevel) cmbTraceLevel.SelectedValue;

            TraceSettings.EnableDbLog = chkEnableDb.Checked;
			
			// Setting DialogResult closes the modal dialog; btnOk has no DialogResult of its own.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The designer also gives btnCancel a Cancel DialogResult, and the form's CancelButton
		/// makes Escape click it.
		/// </summary>
		private void BtnCancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Builds the combo box data source, with one entry per distinct enum value in the order
		/// Enum.GetValues returns them.
		/// </summary>
		private List<TraceLevel> GetTraceLevels()
		{
			var traceLevels = new List<TraceLevel>();

			// Known levels get Turkish-English display names; any other enum member shows its own
			// name, so every level stays selectable.
			var arr = (Enum.GetValues(typeof(NTraceLevel)) as NTraceLevel[])?.Distinct().ToArray();
			// GetValues on an enum type returns an array of that type, so this branch only guards
			// the as cast.
			if (arr == null) return traceLevels;

			foreach (NTraceLevel level in arr)
			{
				switch (level)
				{
					case NTraceLevel.Fatal:
						traceLevels.Add(new TraceLevel { DisplayName = "Kritik Hata-Fatal", NTraceLevel = NTraceLevel.Fatal });
						break;
					case NTraceLevel.Error:
						traceLevels.Add(new TraceLevel { DisplayName = "Hata-Error", NTraceLevel = NTraceLevel.Error });
						break;
					case NTraceLevel.Warning:
						traceLevels.Add(new TraceLevel { DisplayName = "Uyarı-Warning", NTraceLevel = NTraceLevel.Warning });
						break;
					case NTraceLevel.Info:
						traceLevels.Add(new TraceLevel { DisplayName = "Bilgi-Info", NTraceLevel = NTraceLevel.Info });
						break;
					case NTraceLevel.Verbose:
						traceLevels.Add(new TraceLevel { DisplayName = "Detaylı-Verbose", NTraceLevel = NTraceLevel.Verbose });
						break;
					default:
						traceLevels.Add(new TraceLevel { DisplayName = level.ToString(), NTraceLevel = level });
						break;
				}
			}

			return traceLevels;
		}
        /// <summary>
        /// components holds only the tooltip, which was created with the container; the base call
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Forms Designer generated code

		/// <summary>
		/// BeginInit and EndInit on the numeric boxes defer range checks until Minimum, Maximum and
		/// Value are all set. AcceptButton sends Enter to BtnOkClick.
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
			this.lblDbLog = new System.Windows.Forms.Label();
			this.chkEnableDb = new System.Windows.Forms.CheckBox();
			this.lblMaxSizeKbs = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.maxFileCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxFileSize)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMaxFileCount
			// 
			this.lblMaxFileCount.AutoSize = true;
			this.lblMaxFileCount.Location = new System.Drawing.Point(39, 127);
			this.lblMaxFileCount.Name = "lblMaxFileCount";
			this.lblMaxFileCount.Size = new System.Drawing.Size(99, 13);
			this.lblMaxFileCount.TabIndex = 27;
			this.lblMaxFileCount.Text = "Maks. Dosya Sayısı";
			// 
			// lblMaxFileSize
			// 
			this.lblMaxFileSize.AutoSize = true;
			this.lblMaxFileSize.Location = new System.Drawing.Point(39, 101);
			this.lblMaxFileSize.Name = "lblMaxFileSize";
			this.lblMaxFileSize.Size = new System.Drawing.Size(105, 13);
			this.lblMaxFileSize.TabIndex = 26;
			this.lblMaxFileSize.Text = "Maks. Dosya Boyutu";
			// 
			// maxFileCount
			// 
			this.maxFileCount.Enabled = false;
			this.maxFileCount.Location = new System.Drawing.Point(150, 125);
			this.maxFileCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.maxFileCount.Name = "maxFileCount";
			this.maxFileCount.Size = new System.Drawing.Size(51, 20);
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
			this.maxFileSize.Location = new System.Drawing.Point(150, 99);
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
			this.maxFileSize.Size = new System.Drawing.Size(51, 20);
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
			this.lblFileLog.Location = new System.Drawing.Point(12, 74);
			this.lblFileLog.Name = "lblFileLog";
			this.lblFileLog.Size = new System.Drawing.Size(88, 13);
			this.lblFileLog.TabIndex = 21;
			this.lblFileLog.Text = "Dosyadan İzleme";
			// 
			// lblConsoleLog
			// 
			this.lblConsoleLog.AutoSize = true;
			this.lblConsoleLog.Location = new System.Drawing.Point(12, 54);
			this.lblConsoleLog.Name = "lblConsoleLog";
			this.lblConsoleLog.Size = new System.Drawing.Size(90, 13);
			this.lblConsoleLog.TabIndex = 20;
			this.lblConsoleLog.Text = "Konsoldan İzleme";
			// 
			// chkEnableFile
			// 
			this.chkEnableFile.AutoSize = true;
			this.chkEnableFile.Location = new System.Drawing.Point(129, 73);
			this.chkEnableFile.Name = "chkEnableFile";
			this.chkEnableFile.Size = new System.Drawing.Size(15, 14);
			this.chkEnableFile.TabIndex = 19;
			this.chkEnableFile.UseVisualStyleBackColor = true;
			this.chkEnableFile.CheckedChanged += new System.EventHandler(this.ChkEnableFileCheckedChanged);
			// 
			// chkEnableConsole
			// 
			this.chkEnableConsole.AutoSize = true;
			this.chkEnableConsole.Location = new System.Drawing.Point(129, 53);
			this.chkEnableConsole.Name = "chkEnableConsole";
			this.chkEnableConsole.Size = new System.Drawing.Size(15, 14);
			this.chkEnableConsole.TabIndex = 18;
			this.chkEnableConsole.UseVisualStyleBackColor = true;
			// 
			// cmbTraceLevel
			// 
			this.cmbTraceLevel.FormattingEnabled = true;
			this.cmbTraceLevel.Location = new System.Drawing.Point(129, 6);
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
			this.btnCancel.Location = new System.Drawing.Point(207, 150);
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
			this.btnOk.Location = new System.Drawing.Point(156, 150);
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
			// lblDbLog
			// 
			this.lblDbLog.AutoSize = true;
			this.lblDbLog.Location = new System.Drawing.Point(12, 33);
			this.lblDbLog.Name = "lblDbLog";
			this.lblDbLog.Size = new System.Drawing.Size(111, 13);
			this.lblDbLog.TabIndex = 37;
			this.lblDbLog.Text = "Veritabanından İzleme";
			// 
			// chkEnableDb
			// 
			this.chkEnableDb.AutoSize = true;
			this.chkEnableDb.Location = new System.Drawing.Point(129, 33);
			this.chkEnableDb.Name = "chkEnableDb";
			this.chkEnableDb.Size = new System.Drawing.Size(15, 14);
			this.chkEnableDb.TabIndex = 36;
			this.chkEnableDb.UseVisualStyleBackColor = true;
			// 
			// lblMaxSizeKbs
			// 
			this.lblMaxSizeKbs.AutoSize = true;
			this.lblMaxSizeKbs.Location = new System.Drawing.Point(207, 101);
			this.lblMaxSizeKbs.Name = "lblMaxSizeKbs";
			this.lblMaxSizeKbs.Size = new System.Drawing.Size(26, 13);
			this.lblMaxSizeKbs.TabIndex = 38;
			this.lblMaxSizeKbs.Text = "(Kb)";
			// 
			// AjmTraceSettingsDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(255, 183);
			this.Controls.Add(this.lblMaxSizeKbs);
			this.Controls.Add(this.lblDbLog);
			this.Controls.Add(this.chkEnableDb);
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
			this.Name = "AjmTraceSettingsDialog";
			this.ShowIcon = false;
			this.Text = "İzleme Ayarları";
			((System.ComponentModel.ISupportInitialize)(this.maxFileCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxFileSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    }
}
