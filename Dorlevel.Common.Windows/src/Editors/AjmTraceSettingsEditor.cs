/*
 * Opens a modal dialog from a property grid to edit trace settings. The incoming value can be
 * null, which gives a new default settings object, a settings object, or JSON text that is
 * deserialized. That object is handed to the dialog, and the same object is returned whichever
 * button closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Dorlevel.Common.Windows.Settings.Dialogs;
using Dorlevel.Framework.AJM.Settings;
using Dorlevel.Framework.Utils.NToolkit.Serializer;

namespace Dorlevel.Common.Windows.Editors
{
    public class AjmTraceSettingsEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            NAjmTraceSettings settings;

            if (value == null)
                settings = new NAjmTraceSettings();
            else if (value is NAjmTraceSettings)
                settings = value as NAjmTraceSettings;
            else
            {
                settings = JSON.Deserialize<NAjmTraceSettings>(value.ToString(), false);
            }

            // Without an editor service, as when there is no property grid, no dialog is shown and
            // the resolved settings object is returned as it is.
            IWindowsFormsEditorService svc = null;
            if (provider != null)
            {
                svc = provider.GetService(typeof(IWindowsFormsEditorService))
                                      as IWindowsFormsEditorService;
            }
            if (svc != null)
            {
                AjmTraceSettingsDialog dlg = new AjmTraceSettingsDialog(settings) { StartPosition = FormStartPosition.CenterParent };
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                }
            }

            // The caller receives the settings object itself, not JSON text, even when the value
            // came in as text.
            value = settings;
            

            return value;
        }
    }
}
