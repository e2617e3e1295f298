/*
 * Lets a property grid pick a folder path through the standard folder browser, which opens on the
 * current value.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using Microsoft.Data.ConnectionUI;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Dorlevel.Common.Windows.Editors
{
    public class FolderSelectionEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService svc = null;
            if (provider != null)
            {
                svc = provider.GetService(typeof(IWindowsFormsEditorService))
                                      as IWindowsFormsEditorService;
            }

            // The value must be a string or null; any other type makes the cast throw.
            string selectedFolder = (string)value;

            // Without an editor service no dialog opens, and the current path is returned
            // unchanged.
            if (svc != null)
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.SelectedPath = selectedFolder;

                // Cancelling keeps the path the dialog started from.
                if(dialog.ShowDialog() == DialogResult.OK)
                {                    
                    selectedFolder = dialog.SelectedPath;
                }                                    
            }

            return selectedFolder;
        }
    }
}
