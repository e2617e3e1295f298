/*
 * Exercises the prerequisite checks in two phases that share one temporary archive folder. The
 * build phase gives each configured check a PrerequisiteConfiguration and calls Prepare. The run
 * phase loads every assembly in the folder and matches each settings file to a type by its
 * PrerequisiteId. It then deserializes the check and, after configuring it again, reads its
 * Status.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using DotNetCoreVersion;
using DotNetCoreWindowsHosting;
using DotNetVersion;
using Hr;
using IISVersion;
using MVCVersion;
using ReportViewer;
using SharpSetup.Prerequisites.Base;

namespace PrerequisiteHostExample
{
    /// <summary>
    /// Does SharpSetup's prerequisite host's part: building the setup, each configured check is prepared into
    /// the archive (its settings as &lt;id&gt;.sspf and its assembly); running it, each check is loaded from the
    /// archive (the class its PrerequisiteId names, with the settings read back) and asked its name and status.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Creates a new folder per run, named with a 32-digit hex Guid, so files from earlier
            // runs never mix in.
            var archive = Path.Combine(Path.GetTempPath(), "prerequisites-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(archive);
            var checks = new PrerequisiteBase[]
            {
                new DotnetPrerequisite { VersionRequired = DotnetVersion.Net45 },
                new MvcPrerequisite { VersionRequired = MvcVersion.AspNetMvc4 },
                new DotNetCorePrerequisite { VersionRequired = DotNetCoreVersion.DotNetCoreVersion.Net215 },
                new ReportViewerPrerequisite { VersionRequired = ReportViwerVersion.ReportViewer10 },
                new HrPrerequisite { VersionRequired = HrVersion.Hr90 },
                new DotNetCoreWindowsHostingPrerequisite { VersionRequired = DotNetCoreWindowsHosting.DotNetCoreWindowsHosting.Net208 },
                new IISVersionPrerequisite { MinVersionRequired = IISVersion.IISVersion.IIS7 }
            };
            foreach (var check in checks)
            {
                // The configuration object is not kept, so whatever it does to the check happens
                // in its constructor, before Prepare.
                new PrerequisiteConfiguration(Id(check.GetType()), check, new PrerequisiteContext { ArchiveDirectory = archive });
                check.Prepare();
            }

            var types = Directory.GetFiles(archive, "*.dll").Select(Assembly.LoadFrom).SelectMany(a => a.GetTypes()).ToList();
            // Ordinal ordering makes the output order the same on every machine and culture.
            foreach (var sspf in Directory.GetFiles(archive, "*.sspf").OrderBy(f => f, StringComparer.Ordinal))
            {
                var id = Path.GetFileNameWithoutExtension(sspf);
                // Single throws if no loaded type, or more than one, carries the file's id. Types
                // without the attribute get null and never match.
                var type = types.Single(t => Id(t) == id);
                PrerequisiteBase check;
                using (var file = File.OpenRead(sspf))
                    check = (PrerequisiteBase)new XmlSerializer(type).Deserialize(file);
                // The deserialized check is configured again, as in the build phase, before its
                // Status is read.
                new PrerequisiteConfiguration(id, check, new PrerequisiteContext { ArchiveDirectory = archive });
                var status = check.Status;
                // Any status type other than Installed is printed as Required.
                Console.WriteLine("{0}: {1}", check.Name, status.Type == PrerequisiteStatusType.Installed ? "Installed" : "Required");
                // Indents every description line by four spaces, so "a" and "b" on two lines print
                // as "    a" and "    b".
                Console.WriteLine("    " + status.Description.Replace(Environment.NewLine, Environment.NewLine + "    "));
            }
        }

        private static string Id(Type type)
        {
            var attribute = (PrerequisiteIdAttribute)Attribute.GetCustomAttribute(type, typeof(PrerequisiteIdAttribute));
            // Returns null when the type has no PrerequisiteIdAttribute.
            return attribute == null ? null : attribute.Id;
        }
    }
}
