/*
 * Defines a setup prerequisite that checks whether a required .NET Framework 4.x level is present,
 * by reading the v4 Full setup key under HKEY_LOCAL_MACHINE. VersionRequired is chosen in a
 * designer through a converter that shows the enum descriptions. It picks which registry value
 * Status reads, and which translation key and download link appear in the messages. Name and
 * Status build their text from Configuration translations, whose English defaults, including one
 * entry per version, come from TranslatableStrings. Prepare places the configuration and this
 * assembly in the archive directory.
 */
#pragma warning disable 1591

namespace DotNetVersion
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using SharpSetup.Prerequisites.Base;
    using System.IO;
    using System.Reflection;
    using Microsoft.Win32;

    /// <summary>
    /// The member names matter: they are concatenated into translation keys such as "dotnet_Net45",
    /// so renaming one changes the key.
    /// </summary>
    public enum DotnetVersion
    {
        [Description("Microsoft .Net Framework 4.0 Full Profile")]
        Net40,
        [Description("Microsoft .Net Framework 4.5")]
        Net45
    }

    [PrerequisiteIdAttribute("dotnetVersion", "Dotnet")]

    [XmlRoot("prerequisiteObject", Namespace = "http://sharpsetup.eu/schemas/prerequisite/2011")]
    public class DotnetPrerequisite : PrerequisiteBase
    {
        /// <summary>
        /// The converter lets a property grid show and accept the Description texts instead of the
        /// raw enum names.
        /// </summary>
        [TypeConverter(typeof(DescriptionAttributeEnumTypeConverter_DotnetVersion))]
        [Category("Check")]
        [Description("Version of .Net Framework Version to check for.")]
        public DotnetVersion VersionRequired { get; set; }
        /// <summary>
        /// Each entry becomes a translation default under the key "dotnet_" plus the enum name,
        /// which Name and Status look up.
        /// </summary>
        private Dictionary<DotnetVersion, string> _versionNames = new Dictionary<DotnetVersion, string>();
        /// <summary>
        /// The link for the chosen version is appended on its own line to the Required status
        /// description.
        /// </summary>
        private Dictionary<DotnetVersion, string> _downloadUrls = new Dictionary<DotnetVersion, string>();

        public DotnetPrerequisite()
        {
            _versionNames.Add(DotnetVersion.Net40, "Microsoft .Net Framework 4.0");
            _versionNames.Add(DotnetVersion.Net45, "Microsoft .Net Framework 4.5");
            _downloadUrls.Add(DotnetVersion.Net40, "http://go.microsoft.com/fwlink/?LinkId=247729");
            _downloadUrls.Add(DotnetVersion.Net45, "http://go.microsoft.com/fwlink/?LinkId=223704");
        }
 
        public override void Prepare()
        {
            // Saves the configuration XML with an .sspf extension beside a copy of this assembly;
            // File.Copy throws if a file of that name already exists there.
            Configuration.Xml.Save(Path.Combine(Configuration.Context.ArchiveDirectory, Configuration.Name + ".sspf"));
            File.Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(Configuration.Context.ArchiveDirectory, Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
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
                // For Net45, "dotnet_Net45" is translated first and its text fills the {0} slot of
                // the Min_Dotnet_Version format.
                return String.Format(Configuration.GetTranslationOrDefault("Min_Dotnet_Version"), Configuration.GetTranslationOrDefault("dotnet_" + VersionRequired));
            }
        }

        [Browsable(false)]
        public override PrerequisiteStatus Status 
        { 
            get
            {
                int installedVersion = 0;
                // Returns null when the key is absent; neither case then reads a value, so
                // installedVersion stays 0 and the result is Required.
                RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
                var result = new PrerequisiteStatus();

                switch (VersionRequired)
                {
                    case DotnetVersion.Net40:
                         // The default "0" covers a missing Install value, and a failed parse also
                         // leaves 0, so any nonzero number counts as installed.
                         if (ndpKey != null)
                             Int32.TryParse(ndpKey.GetValue("Install", "0").ToString(), out installedVersion);
                        if (installedVersion == 0)
                        {
                            result.Type = PrerequisiteStatusType.Required;
                            result.Description = String.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("dotnet_" + VersionRequired)) + Environment.NewLine + _downloadUrls[DotnetVersion.Net40];
                        }
                        else
                        {
                            result.Type = PrerequisiteStatusType.Installed;
                            result.Description = String.Format(Configuration.GetTranslationOrDefault("Dotnet_AlreadyInstalled"), "Microsoft .Net Framework 4.0 Full Profile");
                        }
                        break;
                    case DotnetVersion.Net45:
                         if (ndpKey != null)
                             Int32.TryParse(ndpKey.GetValue("Release", "0").ToString(), out installedVersion);
                        // Release must reach 377811: a Release of 378389 reports Installed, while
                        // a missing or unparsable value gives 0 and reports Required.
                        if (installedVersion < 377811)
                        {
                            result.Type = PrerequisiteStatusType.Required;
                            result.Description = String.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("dotnet_" + VersionRequired)) + Environment.NewLine + _downloadUrls[DotnetVersion.Net45];
                        }
                        else
                        {
                            result.Type = PrerequisiteStatusType.Installed;
                            result.Description = String.Format(Configuration.GetTranslationOrDefault("Dotnet_AlreadyInstalled"), "Microsoft .Net Framework 4.5");
                        }
                        break;

                }

                return result;
            }
        }

        [Browsable(false)]
        public override IDictionary<string, string> TranslatableStrings
        {
            get
            {
                // The version names are added to whatever the base implementation returns,
                // alongside the three message formats set below.
                var t = base.TranslatableStrings;

                t["Dotnet_AlreadyInstalled"] = "{0} is already installed on this computer.";
                t["Min_Dotnet_Version"] = "Minumun required Microsoft .Net Framework Version ({0})";
                t["Min_Required_Version"] = "This program requires at least {0}.";
                
                // Adds one key per version, for example "dotnet_Net40" mapped to "Microsoft .Net
                // Framework 4.0".
                foreach (var s in _versionNames)
                    t.Add("dotnet_" + s.Key, s.Value);

                return t;
            }
        }

        /// <summary>
        /// Closes the generic converter over DotnetVersion, giving the TypeConverter attribute on
        /// VersionRequired a concrete type with a parameterless constructor.
        /// </summary>
        private class DescriptionAttributeEnumTypeConverter_DotnetVersion : DescriptionAttributeEnumTypeConverter<DotnetVersion>
        {
            public DescriptionAttributeEnumTypeConverter_DotnetVersion()
            {
            }
        }
    }
}
