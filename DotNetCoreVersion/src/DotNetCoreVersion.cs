/*
 * Implements a SharpSetup prerequisite that passes when the installed dotnet command reports a
 * version at least as high as the one chosen in VersionRequired. The constructor fills two maps
 * keyed by that enum: display names, which TranslatableStrings exposes as translation keys for
 * Name and Status to look up, and download links, which Status appends to its error text. Prepare
 * saves the configuration as an .sspf file and copies this assembly into the archive directory.
 * Status does the actual check, while Download and Install do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using SharpSetup.Prerequisites.Base;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace DotNetCoreVersion
{
    /// <summary>
    /// Represents a prerequisite object.
    /// </summary>
    [PrerequisiteId("dotnetCoreVersion", "DotnetCore"), XmlRoot("prerequisiteObject", Namespace = "http://sharpsetup.eu/schemas/prerequisite/2011")]
    public class DotNetCorePrerequisite : PrerequisiteBase {
        /// <summary>
        /// Display name per version. Each entry becomes a "dotnetCore_" plus enum-name translation
        /// key, such as "dotnetCore_Net215".
        /// </summary>
        private readonly Dictionary<DotNetCoreVersion, string> _versionNames = new Dictionary<DotNetCoreVersion, string>();
        /// <summary>
        /// Download link per version, shown under the error message when the installed version is
        /// too old. The constructor picks the x64 or x86 link from the OS bitness.
        /// </summary>
        private readonly Dictionary<DotNetCoreVersion, string> _downloadUrls = new Dictionary<DotNetCoreVersion, string>();

        /// <summary>
        /// Dotnet Core version to check for
        /// </summary>
        
        [Description("Version of .Net Core Version to check for."), Category("Check")]
		
		[TypeConverter(typeof(DescriptionAttributeEnumTypeConverter_DotnetCoreVersion))]
        public DotNetCoreVersion VersionRequired { get; set; }
        public DotNetCorePrerequisite() {
            _versionNames.Add(DotNetCoreVersion.Net215, "Microsoft .Net Core 2.1.503");
            _downloadUrls.Add(DotNetCoreVersion.Net215, "https://dotnet.microsoft.com/download/thank-you/dotnet-sdk-2.1.503-windows-x" + (Environment.Is64BitOperatingSystem ? "64" : "86") + "-installer");
        }

        /// <summary>
        /// File.Copy is called without overwrite, so it throws if a file of the same name is
        /// already in the archive directory.
        /// </summary>
        public override void Prepare() {
            //save configuration file
            Configuration.Xml.Save(Path.Combine(Configuration.Context.ArchiveDirectory, Configuration.Name + ".sspf"));

            //copy this assembly to the archive directory
            File.Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(Configuration.Context.ArchiveDirectory, Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
        }

        [Browsable(false)]
        public override string Name {
            // The template's {0} is filled with another translation, the display name found under
            // "dotnetCore_" plus the enum name.
            get { return string.Format(Configuration.GetTranslationOrDefault("Min_DotnetCore_Version"), Configuration.GetTranslationOrDefault("dotnetCore_" + VersionRequired)); }
        }

        public override void Download() {

        }

        public override void Install() {

        }

        [Browsable(false)]
        public override IDictionary<string, string> TranslatableStrings {
            get {
                // The three fixed keys are set through the indexer, so they replace any base
                // entries with the same name.
                var dict = base.TranslatableStrings;
                dict["DotnetCore_AlreadyInstalled"] = "{0} is already installed on this computer.";
                dict["Min_DotnetCore_Version"] = "Minumun required .Net Core Version ({0})";
                dict["Min_Required_Version"] = "This program requires at least {0}.";
                foreach (var version in _versionNames) {
                    dict.Add("dotnetCore_" + version.Key, version.Value);
                }

                return dict;
            }
        }
        public override PrerequisiteStatus Status {
            get {
                // Runs "dotnet --version" through cmd.exe with stdout redirected, and reads only
                // the first line it prints.
                Process ps = new Process();
                ps.StartInfo.UseShellExecute = false;
                ps.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                ps.StartInfo.RedirectStandardOutput = true;
                ps.StartInfo.FileName = "cmd.exe";
                ps.StartInfo.Arguments = "/C dotnet --version";
                ps.StartInfo.Verb = "runas";
                ps.Start();
                string output = ps.StandardOutput.ReadLine();
                Version versionInstalled = new Version();
                // If there is no output (null) or the text is not a plain version, the constructor
                // throws and the installed version becomes 0.0.0. For example, "3.0.100-preview"
                // fails to parse, which then counts as too old.
                try { versionInstalled = new Version(output); }
                catch (Exception) { versionInstalled = new Version(0, 0, 0); }
                ps.WaitForExit();
                var status = new PrerequisiteStatus();
                switch (VersionRequired) {
                    case DotNetCoreVersion.Net215:
                        // The fields are compared in order: major, then minor, then build. For
                        // example, "2.1.502" is an Error, while "2.2.100" and "3.0.100" are Ready.
                        if (versionInstalled < new Version(2, 1, 503)) {
                            status.Type = PrerequisiteStatusType.Error;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("dotnetCore_" + VersionRequired)) + Environment.NewLine + _downloadUrls[DotNetCoreVersion.Net215];
                        }
                        else {
                            status.Type = PrerequisiteStatusType.Ready;
                            status.Description = string.Format(Configuration.GetTranslationOrDefault("DotnetCore_AlreadyInstalled"), "Microsoft .Net Core 2.1.503");
                        }
                        break;
                }
                return status;
            }
        }

        /// <summary>
        /// A closed subclass of the generic converter, so that the TypeConverter attribute can name
        /// a concrete type.
        /// </summary>
        private class DescriptionAttributeEnumTypeConverter_DotnetCoreVersion : DescriptionAttributeEnumTypeConverter<DotNetCoreVersion> {
        }
    }

    /// <summary>
    /// The Description text is what the enum converter shows in place of the member name.
    /// </summary>
    public enum DotNetCoreVersion {
        [Description("Microsoft .Net Core 2.1.503")]
        Net215
    }
}
