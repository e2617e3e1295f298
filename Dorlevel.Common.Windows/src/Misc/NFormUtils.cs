/*
 * Reports design mode by checking whether the current process is named devenv.
 */
#region Using Directives
using System.Diagnostics;
#endregion

namespace Dorlevel.Common.Windows.Misc
{
	public sealed class NFormUtils 
	{
		public static bool IsDesignMode()
		{
			return Process.GetCurrentProcess().ProcessName == "devenv";
		}
	}
}
