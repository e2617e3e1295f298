/*
 * Defines a SharpSetup prerequisite that checks whether a chosen .NET Core Windows Hosting version
 * is installed. VersionRequired selects the translation keys used for the display name and the
 * status text. The dictionaries filled in the constructor supply each version's label and download
 * link. Status probes a fixed registry key under HKLM and reports either NotInstalled, with a
 * requirement message and the link, or PreconditionMet. Prepare writes the configuration and this
 * assembly into the archive directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;
using SharpSetup.Prerequisites.Base;

namespace DotNetCoreWindowsHosting
{
    [PrerequisiteId("dotnetCoreWindowsHosting", "DotnetCoreWindowsHosting")]
    [XmlRoot("prerequisiteObject", Namespace = "http://sharpsetup.eu/schemas/prerequisite/2011")]
    public class DotNetCoreWindowsHostingPrerequisite : PrerequisiteBase
    {
        [Category("Check")]
        [Description("Version of .Net Core Windows Hosting to check for.")]
        [TypeConverter(typeof(DescriptionAttributeEnumTypeConverter_DotnetCoreVersion))]
        public DotNetCoreWindowsHosting VersionRequired { get; set; }

        /// <summary>
        /// TranslatableStrings turns each label into an entry keyed "dotnetCoreWindowsHosting_"
        /// plus the enum name, for example "dotnetCoreWindowsHosting_Net208".
        /// </summary>
        private Dictionary<DotNetCoreWindowsHosting, String> _versionNames = new Dictionary<DotNetCoreWindowsHosting, string>();
        private Dictionary<DotNetCoreWindowsHosting, String> _downloadUrls = new Dictionary<DotNetCoreWindowsHosting, string>();
        /// <summary>
        /// Each enum value gets one entry in both dictionaries here, and a new value also needs its
        /// own case in Status.
        /// </summary>
        public DotNetCoreWindowsHostingPrerequisite()
        {
            _versionNames.Add(DotNetCoreWindowsHosting.Net208, "Microsoft .Net Core Windows Hosting 2.0.8");
            _downloadUrls.Add(DotNetCoreWindowsHosting.Net208, "https://aka.ms/dotnetcore-2-windowshosting");
        }

        public override void Prepare()
        {           
            // Saves the configuration as <Name>.sspf in the archive directory and copies the
            // executing assembly beside it under its own file name.
            Configuration.Xml.Save(Path.Combine(Configuration.Context.ArchiveDirectory, Configuration.Name + ".sspf"));
            File.Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(Configuration.Context.ArchiveDirectory, Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
        }


        [Browsable(false)]
        public override string Name
        {
            get
            {
                // The inner key comes from the enum name, so with the default strings Net208 gives
                // "Minimum required .Net Core Windows Hosting (Microsoft .Net Core Windows Hosting
                // 2.0.8)".
                return string.Format(Configuration.GetTranslationOrDefault("Min_DotnetCore_WindowsHosting"), Configuration.GetTranslationOrDefault("dotnetCoreWindowsHosting_" + VersionRequired));
            }
        }



        public override void Download()
        {
            
        }

        public override void Install()
        {
            
        }

        [Browsable(false)]
        public override IDictionary<string, string> TranslatableStrings
        {
            get
            {
                var retval = base.TranslatableStrings;


                retval["DotnetCoreWindowsHosting_AlreadyInstalled"] = "{0} is already installed on this computer.";
                retval["Min_DotnetCore_WindowsHosting"] = "Minimum required .Net Core Windows Hosting ({0})";
                retval["Min_Required_Version"] = "This program requires at least {0}.";
                // Registers one label per version, so the keys built in Name and Status resolve to
                // a translatable string.
                foreach (var ver in _versionNames)
                {
                    retval.Add("dotnetCoreWindowsHosting_" + ver.Key, ver.Value);
                }
                
                
                return retval;

            }
        }

        public override PrerequisiteStatus Status
        {
            get
            {

                // Opens the key under HKLM's WOW6432Node path, where a null result means the key
                // is absent. Only the key's existence is tested and none of its values are read.
                RegistryKey netCore208Hosting = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Updates\.NET Core\Microsoft .NET Core 2.0.8 - Windows Server Hosting");


                var retval = new PrerequisiteStatus();
                switch (VersionRequired)
                {
                    case DotNetCoreWindowsHosting.Net208:
                        if (netCore208Hosting == null)
                        {
                            retval.Type = PrerequisiteStatusType.NotInstalled;
                            // The description is the requirement message followed by the download
                            // link on its own line.
                            retval.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("dotnetCoreWindowsHosting_" + VersionRequired)) + Environment.NewLine + _downloadUrls[DotNetCoreWindowsHosting.Net208];
                        }
                        else
                        {
                            retval.Type = PrerequisiteStatusType.PreconditionMet;
                            retval.Description = string.Format(Configuration.GetTranslationOrDefault("DotnetCoreWindowsHosting_AlreadyInstalled"),"Microsoft.Net Core Windows Hosting 2.0.8");
                        }
                        break;
                }

                return retval;
            }
        }

        /// <summary>
        /// Closes the generic converter over this enum, and the TypeConverter attribute on
        /// VersionRequired names it.
        /// </summary>
        private class DescriptionAttributeEnumTypeConverter_DotnetCoreVersion : DescriptionAttributeEnumTypeConverter<DotNetCoreWindowsHosting>
        {
        }
    }
}
