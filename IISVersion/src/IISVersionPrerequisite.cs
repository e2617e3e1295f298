/*
 * Checks a machine's installed IIS major version against a configurable minimum as an installer
 * prerequisite. Status reads the version from the registry and compares it with
 * MinVersionRequired. Name and Status build their text from translation keys, and
 * TranslatableStrings supplies the default text for those keys. The version-name keys are "iis_"
 * plus the enum value name, and the constructor fills the map they come from. Prepare archives the
 * configuration and this assembly, while Download and Install do nothing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.ComponentModel;
using System.Xml.Serialization;
using SharpSetup.Prerequisites.Base;
using System.IO;
using System.Reflection;

namespace IISVersion
{
	public enum IISVersion
	{
		[Description("IIS 6")]
		IIS6,

		[Description("IIS 7")]
		IIS7,
	}

	[Serializable]
	[PrerequisiteId("iisversion", "IIS version")]
	[XmlRoot("prerequisiteObject", Namespace = "http://sharpsetup.eu/schemas/prerequisite/2011")]
	public class IISVersionPrerequisite : PrerequisiteBase
	{
		public override void Prepare()
		{
			// Writes the configuration XML as "<Name>.sspf" into the archive directory, and the
			// next line copies the assembly containing this class beside it.
			base.Configuration.Xml.Save(Path.Combine(base.Configuration.Context.ArchiveDirectory, base.Configuration.Name + ".sspf"));
			File.Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(base.Configuration.Context.ArchiveDirectory, Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
		}

		/// <summary>
		/// Each entry becomes a default translation under "iis_" plus the enum name, such as
		/// "iis_IIS7", the key Name and Status look up.
		/// </summary>
		private Dictionary<IISVersion, string> _versionNames = new Dictionary<IISVersion, string>();

		private IISVersion _minVesionRequired;

		public IISVersionPrerequisite()
		{
			_versionNames.Add(IISVersion.IIS6, "IIS 6");
			_versionNames.Add(IISVersion.IIS7, "IIS 7");
		}

		public override void Download()
		{
		}

		public override void Install()
		{
		}

		[Browsable(false)]
		public override string Name
		{
			get
			{
				// With MinVersionRequired set to IIS7, the key is "iis_IIS7", which defaults to
				// "IIS 7" and fills the {0} slot of the "Min_IIS_Version" template.
				return string.Format(Configuration.GetTranslationOrDefault("Min_IIS_Version"), Configuration.GetTranslationOrDefault("iis_" + MinVersionRequired));
			}
		}

		[Browsable(false)]
		public override PrerequisiteStatus Status
		{
			get
			{
				PrerequisiteStatus status = new PrerequisiteStatus();

				// A missing key or value gives 0, because Convert.ToInt32 turns null into 0, so an
				// absent IIS reads as version 0.
				int iisIsAlreadyInstalled = Convert.ToInt32(Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\InetStp", "MajorVersion", 0));

				// Starts as Ok, and the switch replaces the type and text only when the installed
				// version is below the minimum.
				status.Type = PrerequisiteStatusType.Ok;
				status.Description = string.Format(Configuration.GetTranslationOrDefault("IIS_AlreadyInstalled"), "IIS " + iisIsAlreadyInstalled);

				switch (MinVersionRequired)
				{
					case IISVersion.IIS6:
						bool installedWithRequiredVersion = iisIsAlreadyInstalled >= 6;
						if (!installedWithRequiredVersion)
						{
							status.Type = PrerequisiteStatusType.PreprequisiteNotInstalled;
							status.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("iis_" + MinVersionRequired));
						}
						break;
					case IISVersion.IIS7:
						// For example, MajorVersion 6 with an IIS7 minimum gives 6 >= 7, which is
						// false, so the status becomes not installed.
						bool installedWithRequiredVersionIIS7 = iisIsAlreadyInstalled >= 7;
						if (!installedWithRequiredVersionIIS7)
						{
							status.Type = PrerequisiteStatusType.PreprequisiteNotInstalled;
							status.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("iis_" + MinVersionRequired));
						}
						break;
				}

				return status;
			}
		}

		[Description("Minimum Version of IIS to check for."), Category("Check")]
		[TypeConverter(typeof(DescriptionAttributeEnumTypeConverterIISVersion))]
		public IISVersion MinVersionRequired
		{
			get
			{
				return _minVesionRequired;
			}
			set
			{
				_minVesionRequired = value;
			}
		}

		[Browsable(false)]
		public override IDictionary<string, string> TranslatableStrings
		{
			get
			{
				var toReturn = base.TranslatableStrings;
				// Uses the indexer, so these three keys overwrite any values that came from the
				// base dictionary.
				toReturn["IIS_AlreadyInstalled"] = "{0} is already installed on this computer.";
				toReturn["Min_IIS_Version"] = "Minumun required IIS Version ({0})";
				toReturn["Min_Required_Version"] = "This program requires at least {0}.";

				foreach (var pair in _versionNames)
				{
					toReturn.Add("iis_" + pair.Key, pair.Value);
				}

				return toReturn;
			}
		}

		/// <summary>
		/// Binds the generic description converter to IISVersion so it can be named in the
		/// TypeConverter attribute on MinVersionRequired.
		/// </summary>
		private class DescriptionAttributeEnumTypeConverterIISVersion : DescriptionAttributeEnumTypeConverter<IISVersion>
		{
			public DescriptionAttributeEnumTypeConverterIISVersion()
			{
			}
		}
	}
}
