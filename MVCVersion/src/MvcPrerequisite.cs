/*
 * Defines a SharpSetup prerequisite that checks whether ASP.NET MVC 3 or 4 is installed by reading
 * the registry under HKLM\Software\Microsoft. Status scans subkeys whose names start with "ASP.NET
 * MVC" and keeps a version number only for those with a Runtime subkey holding a non-empty
 * InstallPath. It reports success if any kept number is at least the required version. Otherwise
 * its description names the requirement and a download location. Name and Status look up
 * translation keys that TranslatableStrings registers, so the two must agree on key names. Prepare
 * copies the configuration and this assembly into the archive directory, while Download and
 * Install do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SharpSetup.Prerequisites.Base;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;
using System.Reflection;

namespace MVCVersion {
	public enum MvcVersion {
		[Description("ASP.NET MVC 3")]
		AspNetMvc3,
		[Description("ASP.NET MVC 4")]
		AspNetMvc4
	}
	[PrerequisiteId("aspnetmvc", "ASP.net MVC")]
	[XmlRoot("prerequisiteObject", Namespace = "http://sharpsetup.eu/schemas/prerequisite/2011")]
	public class MvcPrerequisite : PrerequisiteBase {
		/// <summary>
		/// The nested converter lets a property editor show and accept the Description texts
		/// instead of the raw enum member names.
		/// </summary>
		[Category("Check")]
		[Description("Version of ASP.net MVC to check for.")]
		[TypeConverter(typeof(MvcPrerequisite.DescriptionAttributeEnumTypeConverter_MvcVersion))]
		public MvcVersion	VersionRequired	{ get; set; }
        /// <summary>
        /// Each display name is registered as a translation under "aspnetmvc_" plus the enum member
        /// name, for example "aspnetmvc_AspNetMvc3".
        /// </summary>
        private Dictionary<MvcVersion, string>   _versionNames    = new Dictionary<MvcVersion, string>();
        private Dictionary<MvcVersion, string>   _downloadUrls    = new Dictionary<MvcVersion, string>();


        public MvcPrerequisite()
        {
            _versionNames.Add(MvcVersion.AspNetMvc3, "ASP.NET MVC 3");
            _versionNames.Add(MvcVersion.AspNetMvc4, "ASP.NET MVC 4");

            _downloadUrls.Add(MvcVersion.AspNetMvc3, @"http://download.microsoft.com/download/F/3/1/F31EF055-3C46-4E35-AB7B-3261A303A3B6/AspNetMVC3ToolsUpdateSetup.exe");
            _downloadUrls.Add(MvcVersion.AspNetMvc4, @"http://download.microsoft.com/download/2/F/6/2F63CCD8-9288-4CC8-B58C-81D109F8F5A3/AspNetMVC4Setup.exe");
        }

		public override void Prepare() {
			// The configuration is saved as "<Name>.sspf" next to a copy of the executing
			// assembly, so both end up in the archive directory.
			Configuration.Xml.Save(Path.Combine(Configuration.Context.ArchiveDirectory, Configuration.Name + ".sspf"));
			File.Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(Configuration.Context.ArchiveDirectory, Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
		}
		public override void Download() {
		}

		public override void Install() {
		}

		[Browsable(false)]
		public override string Name {
			get {
				// For AspNetMvc4 the inner key is "aspnetmvc_AspNetMvc4", which resolves to
				// "ASP.NET MVC 4" and fills the {0} slot of the outer format.
				return string.Format(Configuration.GetTranslationOrDefault("Min_ASPNETMVC_Version"),
					Configuration.GetTranslationOrDefault("aspnetmvc_" + VersionRequired)
				);
			}
		}
        [Browsable(false)]
        public override PrerequisiteStatus Status
        {
            
            get
            {
                var regKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft");
                // Names are sorted ordinally. Only the presence of a number matters later, not its
                // position.
                var verKeys = regKey.GetSubKeyNames().Where(t => t.StartsWith("ASP.NET MVC")).OrderBy(t => t).ToArray();

                // With no matching subkeys the array holds a single 0, so neither threshold is met
                // and the result is Unsuccessful.
                var versions = (verKeys.Length == 0) ? new int[1] : new int[verKeys.Length];

                if (verKeys.Length > 0)
                {
                    for (var i = 0; i < versions.Length; i++)
                    {
                        var rKey = regKey.OpenSubKey(string.Format(@"{0}\Runtime", verKeys[i]));
                        // Slots for subkeys without Runtime or InstallPath stay 0 and never
                        // satisfy a requirement.
                        if (rKey == null) continue;

                        var iPath = rKey.GetValue("InstallPath", string.Empty).ToString();
                        if (!string.IsNullOrEmpty(iPath))
                        {
                            var v = 0;
                            // "ASP.NET MVC 4" becomes "4" and parses to 4. A suffix that is not a
                            // whole number, such as "3.0", fails TryParse and leaves v at 0.
                            int.TryParse(verKeys[i].Replace("ASP.NET MVC", "").Trim(), out v);
                            versions[i]=v;
                        }
                    }
                }

                PrerequisiteStatus status=new PrerequisiteStatus();
                switch (VersionRequired)
                {
                    case MvcVersion.AspNetMvc3:
                        // Any installed version of 3 or higher counts, so a machine with only MVC
                        // 4 passes an MVC 3 requirement.
                        if (versions.Where(t => t >= 3).Count() == 0)
                        {
                            status.Type = PrerequisiteStatusType.Unsuccessful;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("aspnetmvc_" + VersionRequired)) + Environment.NewLine + _downloadUrls[MvcVersion.AspNetMvc3];
                        }
                        else
                        {
                            status.Type = PrerequisiteStatusType.Success;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("ASPNETMVC_AlreadyInstalled"), "ASP.NET MVC 3");
                        }
                        break;
                    case MvcVersion.AspNetMvc4:
                        if (versions.Where(t => t >= 4).Count() == 0)
                        {
                            status.Type = PrerequisiteStatusType.Unsuccessful;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("aspnetmvc_" + VersionRequired)) + Environment.NewLine + _downloadUrls[MvcVersion.AspNetMvc4];
                        }
                        else
                        {
                            status.Type = PrerequisiteStatusType.Success;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("ASPNETMVC_AlreadyInstalled"), "ASP.NET MVC 4");
                        }
                        break;
                }
                return status;
            }
        }
        [Browsable(false)]
        public override IDictionary<string, string> TranslatableStrings
        {
            get
            {
                IDictionary<string, string> strings = base.TranslatableStrings;

                strings["ASPNETMVC_AlreadyInstalled"] = "{0} is already installed on this computer.";
                strings["Min_ASPNETMVC_Version"] = "Minumun required ASP.NET MVC Version ({0})";
                strings["Min_Required_Version"] = "This program requires at least {0}.";

                // These keys match the "aspnetmvc_" + VersionRequired lookups in Name and Status.
                foreach (var x in _versionNames)
                    strings.Add("aspnetmvc_" + x.Key, x.Value);

                return strings;
            }
        }

        /// <summary>
        /// A closed, parameterless subclass is needed because the TypeConverter attribute must name
        /// a concrete type it can construct.
        /// </summary>
        private class DescriptionAttributeEnumTypeConverter_MvcVersion : DescriptionAttributeEnumTypeConverter<MvcVersion>
        {
            public DescriptionAttributeEnumTypeConverter_MvcVersion()
            {
            }
        }
	}
}
