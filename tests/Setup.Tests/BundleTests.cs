/*
 * Checks the bootstrapper's UI assets and its bundle definition, reading both from the repository
 * and from the assemblies built beside the tests. The first test pulls every MahApps.Metro
 * dictionary URI out of the window source and requires each compiled page to exist in that
 * library's WPF resources, along with the bundle image in the BA assembly. The other two parse
 * Bundle.wxs: the MSI package must enable feature selection, and every library that a DLL payload
 * references must be a payload too.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Setup.Tests
{
    /// <summary>What the services bundle (041, on 030's bootstrapper) needs that only Windows runs: its resources and its package's feature data.</summary>
    public class BundleTests
    {
        /// <summary>
        /// WPF compiles XAML pages into the "&lt;assembly&gt;.g.resources" stream, keyed by
        /// lower-case relative paths ending in .baml.
        /// </summary>
        private static string[] WpfResources(string assembly)
        {
            var loaded = Assembly.Load(assembly);
            using (var reader = new ResourceReader(loaded.GetManifestResourceStream(assembly + ".g.resources")))
                return reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToArray();
        }

        [Fact]
        public void EveryDictionaryTheMetroWindowLoadsAndTheBundleImageAreBuiltIn()
        {
            var window = File.ReadAllText(Path.Combine(PrerequisiteTests.RepoRoot(), "Dorlevel.Common.Setup", "src", "NMetroWindow.cs"));
            // Each pack URI path becomes its resource key, lower-cased with .xaml turned into
            // .baml. The count of 11 pins how many dictionaries the window loads, so it changes
            // whenever the window does.
            var dictionaries = Regex.Matches(window, @"/MahApps\.Metro;component/([\w./]+)\.xaml").Cast<Match>().Select(m => m.Groups[1].Value.ToLowerInvariant() + ".baml").ToArray();
            Assert.Equal(11, dictionaries.Length);
            Assert.Empty(dictionaries.Except(WpfResources("MahApps.Metro")));
            Assert.Contains("resources/ndf.png", WpfResources("Dorlevel.Services.Setup.BA"));
        }

        [Fact]
        public void BurnHandsTheServicesPackagesFeaturesToTheBootstrapper()
        {
            var bundle = XDocument.Load(Path.Combine(PrerequisiteTests.RepoRoot(), "Dorlevel.Services.Setup.BA", "Bundle.wxs"));
            var package = bundle.Descendants(XName.Get("MsiPackage", "http://schemas.microsoft.com/wix/2006/wi")).Single();
            Assert.Equal("yes", (string)package.Attribute("EnableFeatureSelection"));
        }

        [Fact]
        public void TheBootstrapperUiPayloadsCarryEveryLibraryTheirAssembliesReference()
        {
            var bundle = XDocument.Load(Path.Combine(PrerequisiteTests.RepoRoot(), "Dorlevel.Services.Setup.BA", "Bundle.wxs"));
            // Only the file name after the last backslash of each SourceFile is kept.
            var dlls = bundle.Descendants(XName.Get("Payload", "http://schemas.microsoft.com/wix/2006/wi"))
                .Select(p => ((string)p.Attribute("SourceFile")).Split('\\').Last()).Where(f => f.EndsWith(".dll")).ToList();
            // The build copies beside these tests every referenced assembly that the .NET Framework doesn't hold; Burn's managed host brings BootstrapperCore.
            var here = Path.GetDirectoryName(typeof(BundleTests).Assembly.Location);
            // Framework assemblies are not copied here, so the File.Exists filter drops them. What
            // remains are libraries that Burn must carry as payloads.
            var missing = dlls.SelectMany(dll => Assembly.LoadFrom(Path.Combine(here, dll)).GetReferencedAssemblies())
                .Select(r => r.Name + ".dll").Where(f => f != "BootstrapperCore.dll" && File.Exists(Path.Combine(here, f)));
            // Except compares names with ordinal, case-sensitive string equality.
            Assert.Empty(missing.Except(dlls));
        }
    }
}
