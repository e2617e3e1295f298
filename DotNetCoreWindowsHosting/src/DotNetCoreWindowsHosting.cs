/*
 * Lists the .NET Core Windows Hosting versions a prerequisite check can require, each with a
 * display description.
 */
using System.ComponentModel;
using SharpSetup.Prerequisites.Base;

namespace DotNetCoreWindowsHosting
{
	public enum DotNetCoreWindowsHosting
	{
		[Description("Microsoft .Net Core Windows Hosting 2.0.8")]
		Net208 = 0
	}
}
