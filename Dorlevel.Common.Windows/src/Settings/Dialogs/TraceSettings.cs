using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Data;

using System.Net.Sockets;
using Dorlevel.Common;
using Dorlevel.Framework.Common;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Events;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Crypto;
namespace Dorlevel.Common.Windows.Settings.Dialogs
{
    public partial class TraceSettingsDialog : Form
	{

		#region Members


        /// <summary>
        ///     Gets the TraceSettings.
        /// </summary>
        /// <value>
        ///     The TraceSettings.
        /// </value>
        public NTraceSettings TraceSettings { get; private set; }

		#endregion Members

		#region Constructors

		/// <summary>
		///     Initializes a new instance of the <see cref="TraceSettingsDialog"/> class.
		/// </summary>
		/// <param name="settings">The TraceSettings.</param>
		public TraceSettingsDialog(NTraceSettings settings)
		{
			InitializeComponent();
			TraceSettings = settings;


			// This matches the designer state, where the size and count inputs start disabled.
			// CheckedChanged fires only when the value actually changes.
			chkEnableFile.Checked = false;
            // After binding, Items holds the TraceLevel objects themselves, which the Cast below
            // relies on.
            cmbTraceLevel.DataSource = GetTraceLevels();
            cmbTraceLevel.ValueMember = "NTraceLevel";
            cmbTraceLevel.DisplayMember = "DisplayName";

            // Error is preselected so that a level is chosen even when settings is null. First
            // cannot fail, because GetTraceLevels adds an entry for every enum value, Error
            // included.
            var level = 
              cmbTraceLevel.Items
                           .Cast<TraceLevel>()
                           .First(t => t.NTraceLevel == NTraceLevel.Error);

            cmbTraceLevel.SelectedItem = level;


			if (settings == null)
				return;

            // This replaces the Error default with the stored level, matched on the property named
            // in ValueMember.
            cmbTraceLevel.SelectedValue = settings.TraceLevel;
			maxFileCount.Text = settings.FileMaxCount.ToString();
			maxFileSize.Text = settings.FileMaxSize.ToString();
			// Setting this to true raises CheckedChanged, which enables the size and count inputs.
			chkEnableFile.Checked = settings.EnableFileLog;
			chkEnableConsole.Checked = settings.EnableConsoleLog;
		}


		#endregion Constructors

		#region Methods


		/// <summary>
		///     Handles the CheckedChanged event of the chkEnableFile control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void ChkEnableFileCheckedChanged(object sender, EventArgs e)
		{
			maxFileCount.Enabled = chkEnableFile.Checked;
			maxFileSize.Enabled = chkEnableFile.Checked;
		}


		/// <summary>
		///     Handles the Click event of the btnOk control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void BtnOkClick(object sender, EventArgs e)
        {
			if (TraceSettings == null)
			{
				DialogResult = DialogResult.OK;
				return;
			}
			TraceSettings.EnableConsoleLog = chkEnableConsole.Checked;
			TraceSettings.EnableFileLog = chkEnableFile.Checked;
			// The count ranges from 1 to the NumericUpDown default maximum of 100, and the size
			// from 1 to 1000 Kb. Both are saved even when file logging is off.
			TraceSettings.FileMaxCount = Convert.ToInt32(maxFileCount.Value);
			TraceSettings.FileMaxSize = Convert.ToInt32(maxFileSize.Value);
			// SelectedValue is the selected item's NTraceLevel, boxed, so this cast unboxes it.
			TraceSettings.TraceLevel = (NTraceLevel)cmbTraceLevel.SelectedValue;
								
			DialogResult = DialogResult.OK;
		}


		/// <summary>
		///     Handles the Click event of the btnCancel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void BtnCancelClick(object sender, EventArgs e)
        {
			DialogResult = DialogResult.Cancel;
        }

		/// <summary>
		///     Handles the Load event of the TraceSettingsDialog control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void TraceSettingsDialog_Load(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Builds one item per NTraceLevel value, labelling the five known levels and falling back
        /// to the enum name for any other.
        /// </summary>
        private List<TraceLevel> GetTraceLevels()
        {
            var traceLevels = new List<TraceLevel>(); 
            var items = (Enum.GetValues(typeof(NTraceLevel)) as NTraceLevel[])?.Distinct().ToArray();
            if (items!=null)
            {
                foreach (var t in items)
                {
                    switch (t)
                    {
                        case NTraceLevel.Critical:
                            traceLevels.Add(new TraceLevel() { DisplayName = "Kritik Hata-Fatal", NTraceLevel = NTraceLevel.Critical });
                            break;
                        case NTraceLevel.Error:
                            traceLevels.Add(new TraceLevel() { DisplayName = "Hata-Error", NTraceLevel = NTraceLevel.Error });
                            break;
                        case NTraceLevel.Warning:
                            traceLevels.Add(new TraceLevel() { DisplayName = "Uyarı-Warning", NTraceLevel = NTraceLevel.Warning });
                            break;
                        case NTraceLevel.Information:
                            traceLevels.Add(new TraceLevel() { DisplayName = "Bilgi-Info", NTraceLevel = NTraceLevel.Information });
                            break;
                        case NTraceLevel.Verbose:
                            traceLevels.Add(new TraceLevel() { DisplayName = "Detaylı-Verbose", NTraceLevel = NTraceLevel.Verbose });
                            break;
                        default:
                            traceLevels.Add(new TraceLevel() { DisplayName = t.ToString(), NTraceLevel = t });
                            break;
                    }
                }
            }
            return traceLevels;
        }
	
		#endregion Methods
    }
    /// <summary>
    /// Binding item for the level combo box. Its property names must match the ValueMember and
    /// DisplayMember strings.
    /// </summary>
    public class TraceLevel {
        public NTraceLevel NTraceLevel { get; set; }
        public string DisplayName { get; set; }
    }
}
