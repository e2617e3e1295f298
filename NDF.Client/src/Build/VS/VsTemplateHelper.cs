/*
 * Reads and instantiates zipped Visual Studio project templates. Each public operation first
 * extracts the archive with ExtractTemplateFile into Temp\<archive name> under the current working
 * directory. It then works on that copy and deletes the folder in a finally block, whether or not
 * the work succeeded. ParseTemplateInfo reads the .vstemplate for name and language and the
 * project file for NDFProjectType. CreateProjectFromTemplate copies the extraction to a target
 * folder, replaces template tokens and renames the project file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Build.Evaluation;
using NDF.Client.Build.MsBuild;
using Dorlevel.Common.Products.Enums;
using Dorlevel.Framework.Utils.Extensions;
using NDF.Service.Contracts.Types.Enums;
using Dorlevel.Framework.Utils.NToolkit;
using NDF.Common.Utilities;
using NDF.Client.Build.Template;


namespace NDF.Client.Build.VS
{
    public static class VsTemplateHelper
    {
        /// <summary>
        /// Needs exactly one .vstemplate at the archive root, a C# or Visual Basic ProjectType, and
        /// a matching project file with NDFProjectType; otherwise it throws, and the extraction is
        /// still deleted.
        /// </summary>
        internal static void ParseTemplateInfo(string templateFile, out string templateName, out TemplateLanguage language, out MainProductType productType, out SubProductType subProductType, out NDFTemplateType templateType, out string[] items)
        {
            var extractLocation = ExtractTemplateFile(templateFile);

            try
            {
                string[] projTemplateFiles = Directory.GetFiles(extractLocation, "*.vstemplate");

                // Zero files and several files both count as invalid; only the top level of the
                // extraction is searched.
                if (projTemplateFiles.Length != 1)
                {
                    throw new Exception("Şablon dosyasının içeriği geçersiz");
                }

                XPathDocument doc = new XPathDocument(projTemplateFiles[0]);
                XPathNavigator nav = doc.CreateNavigator();

                XmlNamespaceManager mgr = new XmlNamespaceManager(nav.NameTable);
                mgr.AddNamespace("ns", "http://schemas.microsoft.com/developer/vstemplate/2005");

                XPathNavigator node = nav.SelectSingleNode("//ns:VSTemplate/ns:TemplateData/ns:ProjectType", mgr);

                // Compared in upper case, so 'CSharp' and 'csharp' both give CSHARP. The
                // template's Name element, read next, must also exist.
                var cLanguage = node.Value.ToUpperInvariant();

                node = nav.SelectSingleNode("//ns:VSTemplate/ns:TemplateData/ns:Name", mgr);
                templateName = node.Value;

                if (cLanguage == "CSHARP")
                {
                    language = TemplateLanguage.CSharp;
                }
                else if (cLanguage == "VISUALBASIC")
                {
                    language = TemplateLanguage.VisualBasic;
                }
                else
                {
                    throw new Exception("Şablon dosyası için kullanılan dil geçersizdir. Sadece C Sharp ve Visual Basic programlama dilleri desteklenmektedir");
                }


                string projectFile = null;

                // to detect content items
                if (language == TemplateLanguage.CSharp)
                {
                    // Uses the first root-level project file of the detected language; at least
                    // one must exist, or indexing the empty result throws.
                    projectFile = Directory.GetFiles(extractLocation, "*.csproj")[0];
                }
                else 
                {
                    projectFile = Directory.GetFiles(extractLocation, "*.vbproj")[0];
                }

                // The template type also fixes the main and sub product type, which VsTemplates
                // matches on in its product-based lookup.
                templateType = GetTemplateTypeOfProject(projectFile);
                NDFUtils.ConvertTemplateTypeToMainProduct(templateType, out productType, out subProductType);
                items = MsBuildHelper.GetUnevaluatedContentItems(projectFile);
            }
            finally
            {
                // Runs on success and on failure, so the next extraction of an archive with the
                // same file name starts with no folder left behind.
                if (Directory.Exists(extractLocation))
                {
                    FileSystem.DeleteDirectory(extractLocation, true, true);
                }
            }
        }


        /// <summary>
        /// Reads the project XML directly instead of evaluating it with MSBuild, so conditions and
        /// imports are ignored. The first NDFProjectType under a top-level PropertyGroup decides.
        /// Enum.Parse is case-sensitive, also accepts a numeric string, and throws on an unknown
        /// name.
        /// </summary>
        internal static NDFTemplateType GetTemplateTypeOfProject(string projectFile)
        {
            XPathDocument doc = new XPathDocument(projectFile);
            XPathNavigator nav = doc.CreateNavigator();

            XmlNamespaceManager mgr = new XmlNamespaceManager(nav.NameTable);
            mgr.AddNamespace("ns", "http://schemas.microsoft.com/developer/msbuild/2003");

            var node = nav.SelectSingleNode("//ns:Project/ns:PropertyGroup/ns:NDFProjectType", mgr);

            return (NDFTemplateType)Enum.Parse(typeof(NDFTemplateType), node.Value);
        }


        /// <summary>
        /// Prefers a .csproj and falls back to a .vbproj, searching only the archive root. It
        /// throws when neither exists and uses the first match when there are several.
        /// </summary>
        internal static string[] GetUnevaluatedItemListFromTemplate(string templateFile)
        {
            var extractLocation = ExtractTemplateFile(templateFile);

            try
            {
                var projectFile = Directory.GetFiles(extractLocation, "*.csproj");

                if (projectFile.Length == 0)
                {
                    projectFile = Directory.GetFiles(extractLocation, "*.vbproj");

                    if (projectFile.Length == 0)
                    {
                        throw new Exception("Şablon içeriği geçersiz. Proje dosyası bulunamadı");
                    }
                }

                return MsBuildHelper.GetUnevaluatedContentItems(projectFile[0]);
            }
            finally
            {
                if (Directory.Exists(extractLocation))
                {
                    FileSystem.DeleteDirectory(extractLocation, true, true);
                }
            }
        }


        /// <summary>
        /// Creates a NDF project file from the specified constants
        /// </summary>
        /// <param name="templateType">the NDFProjectType to be used as a template</param>
        /// <param name="language">the language to be used in the source code files</param>
        /// <param name="projectLocation">the full path of the target location</param>
        /// <param name="projectName">the project name that will be used to create project file</param>
        public static void CreateProjectFromTemplate(NDFTemplateType templateType, TemplateLanguage language, string projectLocation, string projectName)
        {
            // VsTemplates must be loaded through Initialize or ReloadAllTemplates before this
            // lookup, and its SingleOrDefault throws if two templates share the type and language.
            // The new project file ends up at projectLocation\projectName plus the template's
            // project extension.
            var template = VsTemplates.GetTemplate(templateType, language);

            if (template.NotAssigned())
            {
                throw new Exception("Uygun şablon dosyası bulunamadı");
            }

            CreateProjectFromTemplate(template.FileName, projectLocation, projectName, Guid.NewGuid());
        }


        /// <summary>
        /// Creates a NDF project file from the specified constants
        /// </summary>
        /// <param name="productType">the main product type to be used as a template</param>
        /// <param name="subProductType">the sub product type to be used as a template</param>
        /// <param name="language">the language to be used in the source code files</param>
        /// <param name="projectLocation">the full path of the target location</param>
        /// <param name="projectName">the project name that will be used to create project file</param>
        public static void CreateProjectFromTemplate(MainProductType productType, SubProductType subProductType, TemplateLanguage language, string projectLocation, string projectName)
        {
            var template = VsTemplates.GetTemplate(productType, subProductType, language);

            // Exactly one loaded template may match the product pair and language; none gives this
            // exception, several make the lookup throw.
            if (template.NotAssigned())
            {
                throw new Exception("Uygun şablon dosyası bulunamadı");
            }

            CreateProjectFromTemplate(template.FileName, projectLocation, projectName, Guid.NewGuid());
        }


        /// <summary>
        /// Creates a NDF project file from a project template file
        /// </summary>
        /// <param name="templateFile">the full path of the source project template file to be used as a template</param>
        /// <param name="projectLocation">the full path of the target location</param>
        /// <param name="projectName">the project name that will be used to create project file</param>
        public static string CreateProjectFromTemplate(string templateFile, string projectLocation, string projectName, Guid? projectGuid)
        {
            // The steps run in order: empty the target, copy the extraction in, drop template
            // metadata, replace tokens in file contents, rename folders, and finally rename the
            // project file, whose new path is returned.
            var extractLocation = ExtractTemplateFile(templateFile);

            try
            {
                // Any existing folder at projectLocation is deleted with everything in it, so the
                // result holds only template files.
                if (Directory.Exists(projectLocation))
                {
                    FileSystem.DeleteDirectory(projectLocation, true, true);
                }

                NDFUtils.DirectoryCopy(extractLocation, projectLocation, true);

                Directory.GetFiles(projectLocation, "*.vstemplate").ToList().ForEach(f => { System.IO.File.Delete(f); });
                // File.Delete does not throw when the icon is absent, as long as the folder
                // exists; only root-level .vstemplate files are removed.
                File.Delete(Path.Combine(projectLocation, "__TemplateIcon.ico"));

                // İçerilerde bulunan "$saveprojectname$" ve "$guidX$" bilgileri güncelleniyor
                var files = Directory.GetFiles(projectLocation, "*.*", SearchOption.AllDirectories);

                // For projectName 'Sales', 'namespace $safeprojectname$.Web' becomes 'namespace
                // Sales.Web'; $guid1$ becomes the Guid in hyphenated D form without braces.
                foreach (var f in files)
                {
                    string content;

                    try
                    {
                        // Strict UTF-8 decoding throws on invalid byte sequences, and that is what
                        // tells binary files apart from text here.
                        content = File.ReadAllText(f, new UTF8Encoding(false, true));
                    }
                    catch (DecoderFallbackException)
                    {
                        // Not text (an icon, image or assembly): it stays as copied, byte for byte.
                        continue;
                    }

                    // Only $guid1$ is replaced; other $guidN$ tokens stay unchanged.
                    content = content.Replace("$safeprojectname$", projectName);
                    content = content.Replace("$projectname$", projectName);
                    content = content.Replace("$guid1$", (projectGuid ?? Guid.NewGuid()).ToString("D"));

                    // File.WriteAllText writes UTF-8 without a byte order mark, so a text file
                    // that began with one is rewritten without it.
                    File.WriteAllText(f, content);
                }

                var directories = Directory.GetDirectories(projectLocation, "*", SearchOption.AllDirectories);

                foreach (var d in directories)
                {
                    // Matches on the full path and replaces the whole last segment. For
                    // projectName 'Sales', a folder named '$projectname$' becomes 'Sales'.
                    if (d.Contains("$projectname$"))
                    {
                        Directory.Move(d, Path.Combine(Directory.GetParent(d).FullName, projectName));
                    }
                }

                // proje dosyası isminin doğru olması sağlanır
                var file = Directory.GetFiles(projectLocation, "*.csproj");

                // Only the target's root is searched, with .csproj preferred over .vbproj.
                if (file.Length == 0)
                {
                    file = Directory.GetFiles(projectLocation, "*.vbproj");

                    if (file.Length == 0)
                    {
                        throw new Exception("Şablon içeriği geçersiz");
                    }
                }

                // Keeps the folder and the extension: Template.csproj becomes Sales.csproj beside
                // it for projectName 'Sales'.
                var newProjectFile = Path.Combine(Path.GetDirectoryName(file[0]), projectName + Path.GetExtension(file[0]));

                File.Move(file[0], newProjectFile);

                return newProjectFile;
            }
            finally
            {
                if (Directory.Exists(extractLocation))
                {
                    FileSystem.DeleteDirectory(extractLocation, true, true);
                }
            }
        }


        /// <summary>
        /// Each RemoveItem matches case-insensitively, deletes the file from disk, marks the
        /// project dirty and skips names not in the project. The project must be saved before
        /// CreateBuilder will accept it.
        /// </summary>
        public static void CleanDefaultTemplateItems(NDFMsBuildProject project)
        {
            project.RemoveItem("NDFPage.aspx");
            project.RemoveItem("NDFPage.aspx.designer.cs");
            project.RemoveItem("NDFPage.aspx.cs");
        }


        /// <summary>
        /// Throws if the archive is missing. 'Temp' is relative, so it resolves against the current
        /// working directory, and Web.zip extracts to Temp\Web.
        /// </summary>
        private static string ExtractTemplateFile(string templateFile)
        {
            if (!File.Exists(templateFile))
            {
                throw new Exception(string.Format("Proje şablon dosyası bulunamadı:'{0}'", templateFile));
            }

            if (!Directory.Exists("Temp"))
            {
                Directory.CreateDirectory("Temp");
            }

            var tempFolderName = Path.GetFileNameWithoutExtension(templateFile);
            var extractLocation = Path.Combine("Temp", tempFolderName);
            Dorlevel.Framework.Utils.NToolkit.Zip.UnzipFolder(templateFile, extractLocation, null);

            return extractLocation;
        }
    }
}
