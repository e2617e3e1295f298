/*
 * Decides whether a required minimum version of an HR program is present, for use as a setup
 * prerequisite. Status reads the local machine registry under a vendor key and collects each
 * version subkey whose Personel child has a non-empty ProgramDizini value. It then compares those
 * subkeys with VersionRequired, where a higher listed version also satisfies a lower requirement.
 * Name, the status descriptions and TranslatableStrings share translation keys: three message
 * formats plus one "hr_" key per HrVersion, built from _versionNames. Prepare writes the
 * configuration and this assembly into the archive directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SharpSetup.Prerequisites.Base;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.IO;
using System.Reflection;

namespace Hr
{
    /// <summary>
    /// The XmlRoot attribute fixes the root element name and namespace used when instances are
    /// serialized with XmlSerializer.
    /// </summary>
    [XmlRoot("prerequisiteObject", Namespace = "http://sharpsetup.eu/schemas/prerequisite/2011")]
    [PrerequisiteId("hr", "Dorlevel Personel Kurulumu")]
    public class HrPrerequisite : PrerequisiteBase
    {
        /// <summary>
        /// Display names keyed by version. TranslatableStrings turns each entry into an "hr_" plus
        /// enum-name default, such as "hr_Hr80", which Name and Status look up through
        /// VersionRequired.ToString().
        /// </summary>
        private Dictionary<HrVersion, string> _versionNames = new Dictionary<HrVersion, string>();

        /// <summary>
        /// The property has no initializer, so a new instance requires Hr50, the enum's zero value,
        /// until the setter runs.
        /// </summary>
        [TypeConverter(typeof(DescriptionAttributeEnumTypeConverter_MvcVersion))]
        [Category("Check")]
        [Description("Version of Dorlevel Personel to check for.")]
        public HrVersion VersionRequired { get; set; }

        public HrPrerequisite()
            : base()
        {
            // The four entries mirror the Description texts on HrVersion. A new enum member needs
            // an entry here, or TranslatableStrings supplies no "hr_" text for it.
            _versionNames.Add(HrVersion.Hr50, "Dorlevel Personel 5.0");
            _versionNames.Add(HrVersion.Hr70, "Dorlevel Personel 7.0");
            _versionNames.Add(HrVersion.Hr80, "Dorlevel Personel 8.0");
            _versionNames.Add(HrVersion.Hr90, "Dorlevel Personel 9.0");
        }

        public override void Prepare()
        {
            // Both files land in the archive directory: the configuration as its Name plus
            // ".sspf", then the assembly under its own file name.
            Configuration.Xml.Save(Path.Combine(Configuration.Context.ArchiveDirectory, Configuration.Name + ".sspf"));
            // File.Copy is called without the overwrite flag, so it throws an IOException if the
            // archive directory already holds a file with the assembly's name.
            System.IO.File.Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(Configuration.Context.ArchiveDirectory, Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
        }

        public override void Download()
        {
        }

        public override void Install()
        {
        }


        /// <summary>
        /// Fills the Min_Hr_Version format with the translated version name. For example,
        /// VersionRequired Hr90 looks up "hr_Hr90".
        /// </summary>
        [Browsable(false)]
        public override string Name { get { return string.Format(Configuration.GetTranslationOrDefault("Min_Hr_Version"), Configuration.GetTranslationOrDefault("hr_" + VersionRequired.ToString())); } }

        [Browsable(false)]
        public override PrerequisiteStatus Status  
        {
            get
            {
                var dorlevelKeys = Registry.LocalMachine.OpenSubKey(@"Software\Dorlevel");
                // With no Software\Dorlevel key, a single empty string stands in, so the version
                // checks below all find nothing and the status is Required.
                var dorlevelVersions = dorlevelKeys == null ? new string[] { string.Empty } : dorlevelKeys.GetSubKeyNames();
                // versionsFound is index-aligned with dorlevelVersions. Slots for subkeys without a
                // usable Personel entry stay null, and an empty subkey list yields one empty
                // string.
                string[] versionsFound = dorlevelVersions.Length == 0
                                ? new string[] { string.Empty }
                               : new string[dorlevelVersions.Length];

                if (dorlevelKeys != null)
                {
                    for (var i = 0; i < dorlevelVersions.Length; i++)
                    {
                        // OpenSubKey returns null if the named subkey no longer exists, and that
                        // slot of versionsFound then stays null.
                        var dorlevelVersion = dorlevelKeys.OpenSubKey(dorlevelVersions[i]);
                        if (dorlevelVersion != null)
                        {
                            // The child name is matched without regard to case before it is
                            // opened.
                            var dorlevelHrKey = dorlevelVersion.GetSubKeyNames().Where(t => t.Equals("Personel", StringComparison.InvariantCultureIgnoreCase));
                            if (dorlevelHrKey.Count() != 0)
                            {
                                var dorlevelHrKeyValue = dorlevelVersion.OpenSubKey("Personel");
                                if (dorlevelHrKeyValue != null)
                                {
                                    // GetValue falls back to an empty string when ProgramDizini is
                                    // absent, so only a present, non-empty value marks this
                                    // version as found.
                                    var dorlevelHrKeyValueProgramKey = (dorlevelHrKeyValue.GetValue("ProgramDizini", string.Empty)).ToString();
                                    if (!string.IsNullOrEmpty(dorlevelHrKeyValueProgramKey))
                                    {
                                        // The subkey name itself is recorded, and the checks below
                                        // match it exactly. Only names spelled "5.0", "7.0", "8.0"
                                        // or "9.0" count.
                                        versionsFound[i] = dorlevelVersions[i];
                                    }
                                }
                            }
                        }
                    }
                }

                var status = new PrerequisiteStatus();

                // Each case accepts the required version or any higher one. For example,
                // VersionRequired Hr70 with only "8.0" found gives Installed naming 8.0, while
                // with only "5.0" found it gives Required.
                switch (VersionRequired)
                {
                    case HrVersion.Hr50:
                        if (!versionsFound.Contains("5.0") && !versionsFound.Contains("7.0") && !versionsFound.Contains("8.0") && !versionsFound.Contains("9.0"))
                        {
                            status.Type = PrerequisiteStatusType.Required;
                            // The Required message names the requested minimum through its "hr_"
                            // key, not any version that was found.
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("hr_" + VersionRequired.ToString()));
                        }
                        else
                        {
                            status.Type = PrerequisiteStatusType.Installed;
                            // The message names the highest version found. If both "7.0" and "9.0"
                            // are present, it reports Dorlevel Personel 9.0.
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Hr_AlreadyInstalled"), string.Format("Dorlevel Personel {0}", versionsFound.Contains("9.0") ? "9.0" : versionsFound.Contains("8.0") ? "8.0" : versionsFound.Contains("7.0") ? "7.0" : "5.0"));
                        }
                        break;
                    case HrVersion.Hr70:
                        if (!versionsFound.Contains("7.0") && !versionsFound.Contains("8.0") && !versionsFound.Contains("9.0"))
                        {
                            status.Type = PrerequisiteStatusType.Required;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("hr_" + VersionRequired.ToString()));
                        }
                        else
                        {
                            status.Type = PrerequisiteStatusType.Installed;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Hr_AlreadyInstalled"), string.Format("Dorlevel Personel {0}", versionsFound.Contains("9.0") ? "9.0" : versionsFound.Contains("8.0") ? "8.0" : "7.0"));
                        }
                        break;
                    case HrVersion.Hr80:
                        if (!versionsFound.Contains("8.0") && !versionsFound.Contains("9.0"))
                        {
                            status.Type = PrerequisiteStatusType.Required;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("hr_" + VersionRequired.ToString()));
                        }
                        else
                        {
                            status.Type = PrerequisiteStatusType.Installed;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Hr_AlreadyInstalled"), string.Format("Dorlevel Personel {0}", versionsFound.Contains("9.0") ? "9.0" : "8.0"));
                        }
                        break;
                    case HrVersion.Hr90:
                        // Hr90 has no higher version to fall back on, so only an exact "9.0"
                        // subkey satisfies it.
                        if (!versionsFound.Contains("9.0"))
                        {
                            status.Type = PrerequisiteStatusType.Required;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("hr_" + VersionRequired.ToString()));
                        }
                        else
                        {
                            status.Type = PrerequisiteStatusType.Installed;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Hr_AlreadyInstalled"), string.Format("Dorlevel Personel {0}", "9.0"));
                        }
                        break;
                }
                // A VersionRequired outside the four cases returns the status as newly
                // constructed.
                return status;

            }


        }


        [Browsable(false)]
        public override IDictionary<string, string> TranslatableStrings
        {
            get
            {
                // Starts from the base dictionary and adds this prerequisite's default texts to
                // it.
                var strings = base.TranslatableStrings;

                // The indexer overwrites any existing entry for these three keys.
                strings["Hr_AlreadyInstalled"] = "{0} is already installed on this computer.";
                strings["Min_Hr_Version"] = "Minumun required Dorlevel Personel Version ({0})";
                strings["Min_Required_Version"] = "This program requires at least {0}.";

                foreach (var item in _versionNames)
                {
                    // Unlike the indexer, Add throws ArgumentException if the dictionary already
                    // holds that "hr_" key. The keys come out as "hr_Hr50" through "hr_Hr90".
                    strings.Add("hr_" + item.Key, item.Value);
                }

                return strings;
            }
        }

        /// <summary>
        /// Closes the generic converter over HrVersion. VersionRequired names this type in its
        /// TypeConverter attribute, so component-model editors use it for that property.
        /// </summary>
        private class DescriptionAttributeEnumTypeConverter_MvcVersion : DescriptionAttributeEnumTypeConverter<HrVersion>
        {
            public DescriptionAttributeEnumTypeConverter_MvcVersion()
            {
            }
        }
    }

    /// <summary>
    /// Members run in ascending version order, and Status's switch encodes that each later member
    /// satisfies the earlier ones. A new member needs its own case there and must be added to the
    /// checks of the lower cases.
    /// </summary>
    public enum HrVersion
    {
        [Description("Dorlevel Personel 5.0")]
        Hr50,
        [Description("Dorlevel Personel 7.0")]
        Hr70,
        [Description("Dorlevel Personel 8.0")]
        Hr80,
        [Description("Dorlevel Personel 9.0")]
        Hr90,
    }
}
