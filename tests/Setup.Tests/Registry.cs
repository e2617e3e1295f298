using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

// The checks share one registry (MONO_REGISTRY_PATH) and the setup variables: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Setup.Tests
{
    /// <summary>Fills Mono's registry emulation (the folder MONO_REGISTRY_PATH names) for the checks.</summary>
    internal static class TestRegistry
    {
        public static void Set(string path, string name, object value)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(path))
            {
                if (name != null)
                    key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Mono stores key names in lower case; Windows keeps their case, which a check that lists
        /// subkeys by name (012) relies on, so the key's name is kept beside it as well.
        /// </summary>
        public static void KeepCase(string path)
        {
            var slash = path.LastIndexOf('\\');
            var parent = path.Substring(0, slash).Replace('\\', '/').ToLowerInvariant();
            Directory.CreateDirectory(Path.Combine(Root, "LocalMachine", parent, path.Substring(slash + 1)));
        }

        public static void Clear(params string[] paths)
        {
            foreach (var path in paths)
                Registry.LocalMachine.DeleteSubKeyTree(path, false);
            foreach (var path in paths)
            {
                var slash = path.LastIndexOf('\\');
                var dir = Path.Combine(Root, "LocalMachine", path.Substring(0, slash).Replace('\\', '/').ToLowerInvariant(), path.Substring(slash + 1));
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        private static string Root
        {
            get
            {
                return Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")
                       ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "registry");
            }
        }
    }
}
