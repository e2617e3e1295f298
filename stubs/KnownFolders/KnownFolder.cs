// Stand-in for Syroot.Windows.IO.KnownFolders: the user's Downloads folder (created when missing).
using System;
using System.IO;

namespace Syroot.Windows.IO
{
    public enum KnownFolderType { Downloads }

    public class KnownFolder
    {
        public KnownFolder(KnownFolderType type) { Type = type; }

        public KnownFolderType Type { get; }

        public string Path
        {
            get
            {
                // This is always UserProfile/Downloads. Syroot asks Windows for the folder
                // instead.
                var path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
