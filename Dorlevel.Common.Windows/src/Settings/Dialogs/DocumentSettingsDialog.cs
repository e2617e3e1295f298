using System;
using System.Linq;
using System.Windows.Forms;


using System.Net.Sockets;
using Dorlevel.Common;
using Dorlevel.Common.Windows.Misc;
using Dorlevel.Framework.Common;
using Dorlevel.Framework.Events;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Crypto;
namespace Dorlevel.Common.Windows.Settings.Dialogs
{
    public partial class DocumentSettingsDialog : Form
	{
		#region Members


        /// <summary>
        ///     Gets the document settings.
        /// </summary>
        /// <value>
        ///     The document settings.
        /// </value>
        public NDocumentSettings _DocumentSettings { get; private set; }

		#endregion Members

		#region Constructors

		/// <summary>
		///     Initializes a new instance of the <see cref="DocumentSettingsDialog"/> class.
		/// </summary>
		/// <param name="settings">The document settings.</param>
		public DocumentSettingsDialog(NDocumentSettings settings)
		{
			InitializeComponent();
			_DocumentSettings = settings;


			// When settings is null, the size keeps its designer default of 10 and the type list
			// stays empty, because the list is filled only below.
			if (settings == null)
				return;

			
			maxFileSize.Text = settings.FileMaxSize.ToString();
            GetDocumentTypes();
		}

		#endregion Constructors

		#region Methods
		
		/// <summary>
		///     Handles the Click event of the btnOk control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void BtnOkClick(object sender, EventArgs e)
        {
            if (_DocumentSettings == null)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // The designer bounds Value to 1 through 1000 (MB), so the conversion to int stays in
            // range.
            _DocumentSettings.FileMaxSize = Convert.ToInt32(maxFileSize.Value);
            var fileTypes = "";
            // Builds a comma-separated list of the checked types' integer values in list order.
            // For example, checking values 1 and 3 gives "1,3". With nothing checked the result is
            // an empty string.
            foreach (DocumentTypes t in fileTypeList.CheckedItems)
            {
                if (fileTypes.CompareTo("") == 0)
                {
                    fileTypes += Convert.ToString((int)t.NDocumentTypes);
                }
                else
                {
                    fileTypes += ("," + Convert.ToString((int)t.NDocumentTypes));
                }
            }
            _DocumentSettings.FileType = fileTypes;
            DialogResult = DialogResult.OK;
		}

        private void GetDocumentTypes()
        {
            string[] selectedValues = null;
            // A null or empty FileType leaves every type unchecked.
            if (_DocumentSettings.FileType != null && _DocumentSettings.FileType.Length > 0)
            {
                selectedValues = _DocumentSettings.FileType.Split(',');
            }
            var traceLevels = Enum.GetValues(typeof(NDocumentTypes)) as NDocumentTypes[];
            if (traceLevels != null)
            {
                foreach (var t in traceLevels)
                {
                    var flag = false;
                    // Matching compares exact strings of the integer value, so the stored list
                    // must use the same unspaced "1,3" form that BtnOkClick writes.
                    if (selectedValues != null && selectedValues.Contains(Convert.ToString((int)t)))
                    {
                        flag = true;
                    }
                    fileTypeList.Items.Add(new DocumentTypes() { DisplayName = t.ToString(), NDocumentTypes = t }, flag);
                }
            }
           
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
		///     Handles the Load event of the dialog.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void TraceSettingsDialog_Load(object sender, EventArgs e)
		{

		}

		#endregion Methods
    }
}
