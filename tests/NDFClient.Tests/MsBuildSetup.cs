using System;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Build.Locator;

namespace NDFClient.Tests
{
    internal static class MsBuildSetup
    {
        /// <summary>The SDK's MSBuild is registered before any test touches an MSBuild type.</summary>
        [ModuleInitializer]
        internal static void Register()
        {
            if (!MSBuildLocator.IsRegistered) MSBuildLocator.RegisterDefaults();
        }

        /// <summary>A new empty folder under the temp folder.</summary>
        public static string NewDir(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ndfclient-tests", name + "-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// An NDF project that MSBuild builds without a restore: its own Build target after PrepareForBuild,
        /// the NDF targets imported. With valid false it has none of the parts the pre-build task wants.
        /// </summary>
        public static string PlainProject(string dir, bool valid)
        {
            var project = Path.Combine(dir, "Plain.csproj");
            File.WriteAllText(project, "<Project>\n" +
                (valid ? "  <PropertyGroup><NDFProject>4f1c7c1e-1111-4a4a-9d9d-000000000001</NDFProject><NDFProjectType>HR</NDFProjectType><NDFEnable32bit>true</NDFEnable32bit></PropertyGroup>\n" +
                         "  <ItemGroup><Content Include=\"Web.config\" /><Content Include=\"Global.asax\" /><Content Include=\"config\\app.config\" /><Content Include=\"Default.aspx\" /><Content Include=\"Help.html\" /></ItemGroup>\n" : "") +
                "  <Target Name=\"PrepareForBuild\" />\n  <Target Name=\"Build\" DependsOnTargets=\"PrepareForBuild\" />\n" +
                "  <Import Project=\"" + Path.Combine(AppContext.BaseDirectory, "NDF.Client.targets") + "\" />\n</Project>\n");
            return project;
        }
    }
}
