using System;
using System.IO;
using Dorlevel.Common.Products.Enums;
using NDF.Service.Contracts.Types;
using NDF.Service.Contracts.Types.Enums;

namespace NDF.Common.Utilities
{
    /// <summary>File system and template helpers of the NDF client.</summary>
    public static class NDFUtils
    {
        public static class FileSystem
        {
            public static string GetCurrentDirectory()
            {
                return Directory.GetCurrentDirectory();
            }

            /// <summary>True for an existing file, false for a directory (or nothing).</summary>
            public static bool IsFile(string path)
            {
                return File.Exists(path) && !Directory.Exists(path);
            }
        }

        /// <summary>path relative to the directory basePath, e.g. "C:\a\lib\x.dll" from "C:\a\web" gives "..\lib\x.dll".</summary>
        public static string GetRelativePath(string path, string basePath)
        {
            return Path.GetRelativePath(basePath, path);
        }

        /// <summary>Copies sourceDir's files into destDir (created if missing), with its subdirectories when copySubDirs.</summary>
        public static void DirectoryCopy(string sourceDir, string destDir, bool copySubDirs)
        {
            var source = new DirectoryInfo(sourceDir);
            if (!source.Exists)
                throw new DirectoryNotFoundException(sourceDir);

            Directory.CreateDirectory(destDir);
            foreach (var file in source.GetFiles())
                file.CopyTo(Path.Combine(destDir, file.Name), true);

            if (copySubDirs)
            {
                foreach (var dir in source.GetDirectories())
                    DirectoryCopy(dir.FullName, Path.Combine(destDir, dir.Name), true);
            }
        }

        /// <summary>The product of a template type as its DorlevelProductType attribute gives it; no sub product is SubProductType 99.</summary>
        public static void ConvertTemplateTypeToMainProduct(NDFTemplateType templateType, out MainProductType mainProduct, out SubProductType subProduct)
        {
            SubProductType? sub;
            DorlevelProductTypeConverter.GetProductType(templateType, out mainProduct, out sub);
            subProduct = sub ?? (SubProductType)99;
        }
    }

    public static class FileSystem
    {
        /// <summary>Deletes a directory; recursive takes its contents, clearReadOnly clears read-only attributes first.</summary>
        public static void DeleteDirectory(string path, bool recursive, bool clearReadOnly)
        {
            if (clearReadOnly)
            {
                foreach (var file in Directory.GetFiles(path, "*", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                    File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(path, recursive);
        }
    }
}
