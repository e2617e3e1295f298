#region Using Directives
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;

using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

#endregion

namespace  Dorlevel.Common.Windows.Editors
{
	/// <summary>
	/// Dosya seçme işlemleri için PropertyGridView ve UITypeEditor attribute'ü ile
	/// PropertyGrid çerçevesinde tasarım zamanında kullanıma sunar.
	/// <para>
	/// [EditorAttribute(
	///   typeof(FileSelectionEditor), 
	///   typeof(System.Drawing.Design.UITypeEditor))]
	/// </para>
	/// </summary>
	/// <code>
	/// [EditorAttribute(
	///   typeof(FileSelectionEditor), 
	///   typeof(System.Drawing.Design.UITypeEditor))]
	/// </code>
	public class FileSelectionEditor : UITypeEditor
	{
		/// <summary>
		/// PropertyGrid içerisinde buton göstermekle ile ilgili işlemler için kulanılır.
		/// Değer - <see cref="UITypeEditorEditStyle.Modal"/> olmak zorundadır.
		/// </summary>
		/// <returns>UITypeEditorEditStyle.Modal</returns>
		/// <code>UITypeEditorEditStyle.Modal döndürür.</code>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
		/// <summary>
		/// Dosya seçme dialogunu açarak seçilen dosya bilgisini döndürür.
		/// </summary>
		/// <returns>Cancel butonundan çıkılınca propertyvalue döner.
		/// <para>OK butonundan çıkılınca seçilen dosya bilgisi geri döner.</para>
		/// </returns>
		/// <code>
		/// Cancel butonundan çıkılınca propertyvalue döner.
		/// OK butonundan çıkılınca seçilen dosya bilgisi döner.
		/// </code>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// The service is only looked up to confirm the call comes from a host editor; the
			// dialog itself is shown without it, so a null provider just returns the value
			// unchanged.
			IWindowsFormsEditorService service = null;
			if (provider != null)
				service = provider.GetService(typeof(IWindowsFormsEditorService)) as
					IWindowsFormsEditorService;

			// Gelen çağrı IWindowsFormsEditorService kabilindense dialog açılır.
			string path = (string)value;
			if (service != null)
			{
			    // RestoreDirectory puts the process working directory back after the dialog
			    // closes, so browsing does not change relative paths elsewhere.
			    var dlg = new OpenFileDialog {RestoreDirectory = true, FileName = path};
			    if (dlg.ShowDialog() == DialogResult.OK)
					path = dlg.FileName;
			}

			// On Cancel, or with no editor service, the incoming value comes back as it was.
			return path;
		}
	}
}
