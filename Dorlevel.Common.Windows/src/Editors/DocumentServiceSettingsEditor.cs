/*
 * Lets a PropertyGrid edit an NDocumentSettings value through a modal dialog. GetEditStyle asks
 * the grid for the ellipsis button. EditValue turns the incoming value into a settings object,
 * opens DocumentSettingsDialog on it when the host supplies an IWindowsFormsEditorService, and
 * hands that same object back. Incoming values may be null, an NDocumentSettings, or text that is
 * deserialized as JSON.
 */
#region Using Directives
using System;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;

using System.Windows.Forms;
using System.Windows.Forms.Design;

using Dorlevel.Common.Windows.Settings.Dialogs;
using System.ComponentModel;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Utils.NToolkit;

#endregion

namespace Dorlevel.Common.Windows.Editors
{
	/// <summary>
	/// <see cref="NDocumentSettings"/> değerlerinin gösterilmesi için dialog editörü.
	/// </summary>
	public class DocumentServiceSettingsEditor : UITypeEditor
	{
		/// <summary>
		/// PropertyGrid içerisinde buton göstermekle ile ilgili işlemler için kulanılır.
		/// Değer - <see cref="UITypeEditorEditStyle.Modal"/> olmak zorundadır.
		/// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Ептр Style View üzerinde görülür
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// <see cref="NDocumentSettings"/> 'in gösterildiği dialogu açar.
		/// </summary>
        [SuppressMessage("Microsoft.Security", "CA2130:SecurityCriticalDataShouldBeMarkedCriticalSafeCritical")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.Forms.DialogResult.System.Int32.#ToString()")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			NDocumentSettings settings;

		    // Null gives fresh default settings, and an existing NDocumentSettings instance is
		    // passed on as is. Anything else is read through ToString() as JSON, e.g. a string
		    // holding serialized settings.
		    if (value == null)
				settings = new NDocumentSettings();
            else if (value is NDocumentSettings)
                settings = value as NDocumentSettings;
			else
				settings = Serializer.JSON.Deserialize<NDocumentSettings>(value.ToString(), false);

			IWindowsFormsEditorService service = null;
			if (provider != null)
				service = provider.GetService(typeof(IWindowsFormsEditorService)) as
					IWindowsFormsEditorService;

			// Without the editor service, e.g. when provider is null, no dialog opens and the
			// converted settings are returned as they are.
			if (service != null)
			{
				// AyarDialog'u acar
                using (var frm = new DocumentSettingsDialog(settings) { StartPosition = FormStartPosition.CenterParent })
				{
					// The dialog result does not choose the return value: the instance given to
					// the dialog is returned after OK and after cancel alike.
					if (frm.ShowDialog() == DialogResult.OK)
					{
					}
				}
			}
			return settings;
		}
	}
}
