/*
 * Unpacks a zip archive into a folder with System.IO.Compression. It creates the folder and every
 * needed subfolder and overwrites existing files.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Dorlevel.Framework.Utils.NToolkit
{
    /// <summary>Zip archive helpers.</summary>
    public static class Zip
    {
        /// <summary>Extracts every entry of zipFile under folder, overwriting files; password-protected archives are not read.</summary>
        public static void UnzipFolder(string zipFile, string folder, string password)
        {
            if (!string.IsNullOrEmpty(password)) throw new NotSupportedException("Password-protected zip archives are not supported.");
            Directory.CreateDirectory(folder);
            var root = Path.GetFullPath(folder);
            using (var archive = ZipFile.OpenRead(zipFile))
            {
                foreach (var entry in archive.Entries)
                {
                    // Backslashes become slashes, and GetFullPath resolves any dot-dot segments to
                    // an absolute path.
                    var target = Path.GetFullPath(Path.Combine(root, entry.FullName.Replace('\\', '/')));
                    // Entries that resolve outside root are skipped. With root C:\out, entry
                    // ../x.txt becomes C:\x.txt and fails the ordinal prefix test.
                    if (!target.StartsWith(root, StringComparison.Ordinal)) continue;
                    // Names ending in a separator are directory entries; they are created but not
                    // extracted.
                    if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\")) { Directory.CreateDirectory(target); continue; }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }
}
