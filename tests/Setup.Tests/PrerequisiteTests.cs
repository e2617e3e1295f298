/*
 * Checks each installer prerequisite against a component that is absent, one that is older and one
 * that is present. Registry state is set through TestRegistry, and the .NET Core check is given a
 * fake dotnet script on PATH. Status is read again after each change on the same check object, so
 * every read recomputes the result. A last test checks that Prepare writes a settings file and
 * copies the check's assembly into an archive folder.
 */
using System;
using System.IO;
using System.Linq;
using DotNetCoreVersion;
using DotNetCoreWindowsHosting;
using DotNetVersion;
using Hr;
using IISVersion;
using MVCVersion;
using ReportViewer;
using SharpSetup.Prerequisites.Base;
using Xunit;

namespace Setup.Tests
{
    /// <summary>Each check against an absent, an older and a present component.</summary>
    public class PrerequisiteTests
    {
        /// <summary>
        /// Binds the prerequisite to a configuration named after its type, with an empty context.
        /// The configuration object is not kept, and the prerequisite is returned so that one
        /// expression both builds and configures a check.
        /// </summary>
        private static T Configure<T>(T prerequisite) where T : PrerequisiteBase
        {
            new PrerequisiteConfiguration(typeof(T).Name, prerequisite, new PrerequisiteContext());
            return prerequisite;
        }

        [Fact]
        public void DotNet45_NeedsRelease377811UnderTheV4FullKey()
        {
            const string key = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
            var check = Configure(new DotnetPrerequisite { VersionRequired = DotnetVersion.Net45 });
            TestRegistry.Clear(key);
            var absent = check.Status;
            Assert.Equal(PrerequisiteStatusType.Required, absent.Type);
            Assert.Equal("This program requires at least Microsoft .Net Framework 4.5." + Environment.NewLine + "http://go.microsoft.com/fwlink/?LinkId=223704", absent.Description);

            // Release 377810 is one below what the 4.5 check needs: it still fails for 4.5 but
            // passes a 4.0 check.
            TestRegistry.Set(key, "Install", 1);
            TestRegistry.Set(key, "Release", 377810);
            Assert.Equal(PrerequisiteStatusType.Required, check.Status.Type);
            Assert.Equal(PrerequisiteStatusType.Installed, Configure(new DotnetPrerequisite { VersionRequired = DotnetVersion.Net40 }).Status.Type);

            // At 377811 the same check object reports installed without being rebuilt.
            TestRegistry.Set(key, "Release", 377811);
            var present = check.Status;
            Assert.Equal(PrerequisiteStatusType.Installed, present.Type);
            Assert.Equal("Microsoft .Net Framework 4.5 is already installed on this computer.", present.Description);
            Assert.Equal("Minumun required Microsoft .Net Framework Version (Microsoft .Net Framework 4.5)", check.Name);
            TestRegistry.Clear(key);
        }

        [Fact]
        public void Mvc4_PassesOnlyWithAnInstalledVersionOf4OrMore()
        {
            const string mvc3 = @"Software\Microsoft\ASP.NET MVC 3", mvc4 = @"Software\Microsoft\ASP.NET MVC 4";
            var check = Configure(new MvcPrerequisite { VersionRequired = MvcVersion.AspNetMvc4 });
            TestRegistry.Clear(mvc3, mvc4);
            // Creates the parent key with nothing under it, so the check finds no version keys.
            TestRegistry.Set(@"Software\Microsoft", null, null);
            Assert.Equal(PrerequisiteStatusType.Unsuccessful, check.Status.Type);

            // MVC 3 with an install path fails a version 4 requirement, and the failure text ends
            // with the version 4 setup file name. The same state passes a version 3 requirement.
            TestRegistry.Set(mvc3 + @"\Runtime", "InstallPath", @"C:\mvc3");
            TestRegistry.KeepCase(mvc3);
            var older = check.Status;
            Assert.Equal(PrerequisiteStatusType.Unsuccessful, older.Type);
            Assert.EndsWith("AspNetMVC4Setup.exe", older.Description);
            Assert.Equal(PrerequisiteStatusType.Success, Configure(new MvcPrerequisite { VersionRequired = MvcVersion.AspNetMvc3 }).Status.Type);

            // A version key whose runtime has no install path is not installed.
            TestRegistry.Set(mvc4 + @"\Runtime", "InstallPath", "");
            TestRegistry.KeepCase(mvc4);
            Assert.Equal(PrerequisiteStatusType.Unsuccessful, check.Status.Type);
            TestRegistry.Set(mvc4 + @"\Runtime", "InstallPath", @"C:\mvc4");
            Assert.Equal("ASP.NET MVC 4 is already installed on this computer.", check.Status.Description);
            TestRegistry.Clear(mvc3, mvc4);
        }

        [Fact]
        public void DotNetCore_RunsDotnetVersionThroughCmdAndNeeds2_1_503()
        {
            // A temporary folder that will hold the fake dotnet script.
            var fake = Path.Combine(Path.GetTempPath(), "setup-tests-dotnet");
            Directory.CreateDirectory(fake);
            var path = Environment.GetEnvironmentVariable("PATH");
            // The stubs folder under the repository root holds the cmd that the check runs
            // through.
            var cmd = Path.Combine(RepoRoot(), "stubs", "cmd");
            var check = Configure(new DotNetCorePrerequisite { VersionRequired = DotNetCoreVersion.DotNetCoreVersion.Net215 });
            try
            {
                // No dotnet on the path: nothing is printed and the check fails.
                Environment.SetEnvironmentVariable("PATH", cmd);
                var absent = check.Status;
                Assert.Equal(PrerequisiteStatusType.Error, absent.Type);
                Assert.StartsWith("This program requires at least Microsoft .Net Core 2.1.503." + Environment.NewLine + "https://dotnet.microsoft.com/download/thank-you/dotnet-sdk-2.1.503-windows-x", absent.Description);

                // PATH entries are joined with a colon, the Unix separator, so both the cmd stub
                // and the fake dotnet can be found.
                Environment.SetEnvironmentVariable("PATH", cmd + ":" + fake);
                // 2.1.502 is one patch short of the required 2.1.503.
                FakeDotnet(fake, "2.1.502");
                Assert.Equal(PrerequisiteStatusType.Error, check.Status.Type);
                FakeDotnet(fake, "2.1.503");
                var present = check.Status;
                Assert.Equal(PrerequisiteStatusType.Ready, present.Type);
                Assert.Equal("Microsoft .Net Core 2.1.503 is already installed on this computer.", present.Description);
            }
            finally
            {
                // Restored in finally so that later tests see the original PATH even after a
                // failed assertion.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void ReportViewer_PassesOnlyForTheExactVersion()
        {
            const string key = @"Software\Microsoft\ReportViewer", redist = @"Software\Microsoft\Microsoft SQL Server 2012 Redist";
            var check = Configure(new ReportViewerPrerequisite { VersionRequired = ReportViwerVersion.ReportViewer10 });
            TestRegistry.Clear(key, redist);
            var absent = check.Status;
            Assert.Equal(PrerequisiteStatusType.CheckFailed, absent.Type);
            Assert.Equal("This program requires at least Microsoft Report Viewer Redistributable 2010." + Environment.NewLine + "http://download.microsoft.com/download/E/A/1/EA1BF9E8-D164-4354-8959-F96843DD8F46/ReportViewer.exe", absent.Description);

            // Version 9.0 fails a 2010 requirement.
            TestRegistry.Set(key + @"\v9.0", "Install", 1);
            Assert.Equal(PrerequisiteStatusType.CheckFailed, check.Status.Type);
            // A newer runtime does not satisfy an older requirement either.
            TestRegistry.Set(redist + @"\Microsoft Report Viewer 2012 Runtime", null, null);
            Assert.Equal(PrerequisiteStatusType.CheckFailed, check.Status.Type);
            // The 2012 runtime key does satisfy a ReportViewer11 requirement.
            Assert.Equal(PrerequisiteStatusType.CheckSuccess, Configure(new ReportViewerPrerequisite { VersionRequired = ReportViwerVersion.ReportViewer11 }).Status.Type);

            // The exact 10.0 key finally satisfies the check.
            TestRegistry.Set(key + @"\v10.0", "Install", 1);
            Assert.Equal("Microsoft Report Viewer Redistributable 2010 is already installed on this computer.", check.Status.Description);
            TestRegistry.Clear(key, redist);
        }

        [Fact]
        public void Hr_PassesForTheRequiredOrANewerVersionWithAProgramFolder()
        {
            const string key = @"Software\Dorlevel";
            var check = Configure(new HrPrerequisite { VersionRequired = HrVersion.Hr80 });
            TestRegistry.Clear(key);
            var absent = check.Status;
            Assert.Equal(PrerequisiteStatusType.Required, absent.Type);
            Assert.Equal("This program requires at least Dorlevel Personel 8.0.", absent.Description);
            // The message names the required version even when nothing is installed.
            Assert.Equal("This program requires at least Dorlevel Personel 5.0.", Configure(new HrPrerequisite { VersionRequired = HrVersion.Hr50 }).Status.Description);

            // 7.0 has a folder but is older than 8.0, and 9.0 has an empty folder, so neither
            // counts and the check still fails.
            TestRegistry.Set(key + @"\7.0\Personel", "ProgramDizini", @"C:\HR7");
            TestRegistry.Set(key + @"\9.0\Personel", "ProgramDizini", "");
            Assert.Equal(PrerequisiteStatusType.Required, check.Status.Type);

            TestRegistry.Set(key + @"\9.0\Personel", "ProgramDizini", @"C:\HR9");
            var present = check.Status;
            Assert.Equal(PrerequisiteStatusType.Installed, present.Type);
            // The description names the version found, 9.0, not the required 8.0.
            Assert.Equal("Dorlevel Personel 9.0 is already installed on this computer.", present.Description);
            TestRegistry.Clear(key);
        }

        [Fact]
        public void DotNetCoreHosting_LooksForThe2_0_8KeyUnderWow6432Node()
        {
            const string updates = @"SOFTWARE\WOW6432Node\Microsoft\Updates\.NET Core";
            var check = Configure(new DotNetCoreWindowsHostingPrerequisite());
            TestRegistry.Clear(updates);
            var absent = check.Status;
            Assert.Equal(PrerequisiteStatusType.NotInstalled, absent.Type);
            Assert.Equal("This program requires at least Microsoft .Net Core Windows Hosting 2.0.8." + Environment.NewLine + "https://aka.ms/dotnetcore-2-windowshosting", absent.Description);

            // Only key names matter here, since the key holds no values. A 2.0.7 hosting key
            // leaves the check not installed.
            TestRegistry.Set(updates + @"\Microsoft .NET Core 2.0.7 - Windows Server Hosting", null, null);
            Assert.Equal(PrerequisiteStatusType.NotInstalled, check.Status.Type);

            // The key named for 2.0.8 meets the check.
            TestRegistry.Set(updates + @"\Microsoft .NET Core 2.0.8 - Windows Server Hosting", null, null);
            Assert.Equal(PrerequisiteStatusType.PreconditionMet, check.Status.Type);
            TestRegistry.Clear(updates);
        }

        [Fact]
        public void Iis7_NeedsMajorVersion7OrMore()
        {
            const string key = @"Software\Microsoft\InetStp";
            var check = Configure(new IISVersionPrerequisite { MinVersionRequired = IISVersion.IISVersion.IIS7 });
            TestRegistry.Clear(key);
            var absent = check.Status;
            Assert.Equal(PrerequisiteStatusType.PreprequisiteNotInstalled, absent.Type);
            Assert.Equal("This program requires at least IIS 7.", absent.Description);

            // MajorVersion 6 fails the IIS 7 check but passes an IIS 6 one.
            TestRegistry.Set(key, "MajorVersion", 6);
            Assert.Equal(PrerequisiteStatusType.PreprequisiteNotInstalled, check.Status.Type);
            Assert.Equal(PrerequisiteStatusType.Ok, Configure(new IISVersionPrerequisite { MinVersionRequired = IISVersion.IISVersion.IIS6 }).Status.Type);

            TestRegistry.Set(key, "MajorVersion", 10);
            var present = check.Status;
            Assert.Equal(PrerequisiteStatusType.Ok, present.Type);
            // The description reports the major version found, 10.
            Assert.Equal("IIS 10 is already installed on this computer.", present.Description);
            TestRegistry.Clear(key);
        }

        [Fact]
        public void Prepare_PutsTheSettingsAndTheAssemblyIntoTheArchive()
        {
            // Recreated empty so that the first Prepare finds no file from an earlier run.
            var archive = Path.Combine(Path.GetTempPath(), "setup-tests-archive");
            if (Directory.Exists(archive))
                Directory.Delete(archive, true);
            Directory.CreateDirectory(archive);
            var check = new HrPrerequisite { VersionRequired = HrVersion.Hr90 };
            // The configuration name "hr" becomes the settings file name hr.sspf.
            new PrerequisiteConfiguration("hr", check, new PrerequisiteContext { ArchiveDirectory = archive });

            check.Prepare();

            Assert.Contains("<VersionRequired>Hr90</VersionRequired>", File.ReadAllText(Path.Combine(archive, "hr.sspf")));
            Assert.True(File.Exists(Path.Combine(archive, "Hr.dll")));
            // The assembly is copied without overwrite, so a second Prepare into the same archive fails.
            Assert.Throws<IOException>(() => check.Prepare());
        }

        /// <summary>
        /// Writes an executable shell script named dotnet that prints the given version. It waits
        /// for chmod so the file is executable before the check runs it.
        /// </summary>
        private static void FakeDotnet(string folder, string version)
        {
            var file = Path.Combine(folder, "dotnet");
            File.WriteAllText(file, "#!/bin/sh\necho " + version + "\n");
            System.Diagnostics.Process.Start("/bin/chmod", "+x " + file).WaitForExit();
        }

        /// <summary>
        /// Walks up from the test assembly's folder until a folder holds the solution file. If none
        /// does, GetDirectoryName reaches null above the root and Path.Combine throws.
        /// </summary>
        internal static string RepoRoot()
        {
            var dir = Path.GetDirectoryName(typeof(PrerequisiteTests).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "Enterprise.slnx")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}
