/*
 * Gives a PropertyGrid a modal editor for NTraceSettings. GetEditStyle requests the ellipsis
 * button, and EditValue then builds a settings object from whatever the grid holds. When the host
 * offers an IWindowsFormsEditorService, EditValue shows TraceSettingsDialog centred on its parent
 * over that object. The object is returned afterwards, so the grid stores the settings instance
 * rather than the raw input.
 */
#region Using Directives
using System;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

using Dorlevel.Framework.Settings;
using Dorlevel.Framework.Utils.NToolkit;
using Dorlevel.Common.Windows.Settings.Dialogs;

#endregion

namespace Dorlevel.Common.Windows.Editors
{
	/// <summary>
	/// <see cref="NTraceSettings"/> değerlerinin gösterilmesi için dialog editörü.
	/// </summary>
	public class TraceSettingsEditor : UITypeEditor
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
		/// <see cref="NTraceSettings"/> 'in gösterildiği dialogu açar.
		/// </summary>
        [SuppressMessage("Microsoft.Security", "CA2130:SecurityCriticalDataShouldBeMarkedCriticalSafeCritical")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.Forms.DialogResult.System.Int32.#ToString()")]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			NTraceSettings settings;
            // There are three input shapes: null creates default settings, an NTraceSettings is
            // used directly, and any other value is converted with ToString() and deserialized
            // from JSON text.
            if (value == null)
				settings = new NTraceSettings();
            else if (value is NTraceSettings)
                settings = value as NTraceSettings;
			else
				settings = Serializer.JSON.Deserialize<NTraceSettings>(value.ToString(), false);

			IWindowsFormsEditorService service = null;
			if (provider != null)
				service = provider.GetService(typeof(IWindowsFormsEditorService)) as
					IWindowsFormsEditorService;

			// A null provider, or one that lacks the editor service, skips the dialog, and the
			// settings built above are returned.
			if (service != null)
			{
				// AyarDialog'u acar
                using (var frm = new TraceSettingsDialog(settings) { StartPosition = FormStartPosition.CenterParent })
				{
					// Both OK and cancel fall through to return the same settings instance that
					// the dialog received.
					if (frm.ShowDialog() == DialogResult.OK)
					{
					}
				}
			}
			return settings;
		}
	}
}
