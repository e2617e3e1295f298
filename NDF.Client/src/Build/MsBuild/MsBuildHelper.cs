/*
 * Reads and edits MSBuild project files through the Microsoft.Build.Evaluation API. Each method
 * that takes a path loads the project into its own new ProjectCollection and unloads it in a
 * finally block, so nothing stays cached between calls, and the editing ones call Save first.
 * Overloads that take an already loaded Project or NDFMsBuildProject only change it in memory and
 * leave saving to the caller. GetItems(VsProject) turns the flat item list into a tree of VsFolder
 * and VsFile nodes, and the add methods skip entries the project already holds.
 */
using Microsoft.Build.Evaluation;
using NDF.Client.Build.VS;
using NDF.Common.Utilities;
using Dorlevel.Framework.Utils.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.XPath;

namespace NDF.Client.Build.MsBuild
{
    public class MsBuildHelper
    {
        /// <summary>
        /// Throws when the project file is missing. Only top-level nodes are returned; deeper ones
        /// hang under them through AddChild, while the local items list holds every node created so
        /// later paths can find them.
        /// </summary>
        public static VsItem[] GetItems(VsProject project)
        {
            if (!File.Exists(project.FullName))
                throw new Exception(string.Format("Proje dosyası bulunamadı : {0}", project.FullName));
            ProjectCollection projects = new ProjectCollection();
            Microsoft.Build.Evaluation.Project evaluationProject = new Microsoft.Build.Evaluation.Project(project.FullName, null, null, projects);
            List<VsItem> items = new List<VsItem>();
            List<VsItem> rootItems = new List<VsItem>();
            try
            {
                // Keeps Compile, EmbeddedResource, Content and Folder items, minus those whose
                // directory is exactly Properties, such as Properties\AssemblyInfo.cs; a file in
                // Properties\Sub still passes. EvaluatedInclude is used, so wildcards are already
                // expanded.
                IEnumerable<string> projectItems = evaluationProject.Items
                    .Where(r => (r.ItemType == "Compile" || r.ItemType == "EmbeddedResource" || r.ItemType == "Content" || r.ItemType == "Folder")
                        && Path.GetDirectoryName(r.EvaluatedInclude) != "Properties")
                    .Select(r => r.EvaluatedInclude);
                foreach (string item in projectItems)
                {
                    string path = Path.Combine(Path.GetDirectoryName(project.FullName), item);
                    // Items naming neither an existing file nor an existing directory beside the
                    // project file are dropped silently.
                    if (!File.Exists(path) && !Directory.Exists(path)) continue;
                    bool isDosya = NDFUtils.FileSystem.IsFile(path);
                    // RemoveEmptyEntries drops the empty piece a trailing separator leaves, so a
                    // Folder item Images\ gives one element.
                    string[] elements = item.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
                    VsItem prevItem = null;
                    // Each prefix of the path becomes a node. For Views\Home\Index.aspx the loop
                    // visits Views, Views\Home and Views\Home\Index.aspx: the first goes into
                    // rootItems, the second becomes its child, and the last becomes a VsFile under
                    // that. A later Views\Home\About.aspx finds the first two nodes already in
                    // items and adds only its file.
                    for (int i = 0; i < elements.Length; ++i)
                    {
                        string curPath = String.Join(Path.DirectorySeparatorChar.ToString(), elements, 0, i + 1);
                        // Matches an earlier node by FullName, ignoring case and trailing
                        // separators; SingleOrDefault yields null when none matches and throws if
                        // two do.
                        VsItem myItem = items.Where(f => f.FullName.ToUpperInvariant().TrimEnd(Path.DirectorySeparatorChar) == curPath.ToUpperInvariant().TrimEnd(Path.DirectorySeparatorChar)).SingleOrDefault();
                        if (myItem.NotAssigned())
                        {
                            // Only the last segment of a path for which isDosya holds becomes a
                            // VsFile; every other prefix, and the full path of a directory,
                            // becomes a VsFolder.
                            if (isDosya && i == elements.Length - 1)
                                myItem = new VsFile(project, curPath);
                            else
                                myItem = new VsFolder(project, curPath);
                            items.Add(myItem);
                            if (prevItem.Assigned())
                                prevItem.AddChild(myItem);
                            else
                                rootItems.Add(myItem);
                        }
                        // Set even when the node already existed, so the next segment attaches to
                        // the right parent.
                        prevItem = myItem;
                    }
                }
            }
            finally
            {
                projects.UnloadAllProjects();
            }
            return rootItems.ToArray();
        }

        /// <summary>
        /// Returns the EvaluatedInclude values of the given type, or of every item when itemType is
        /// not assigned.
        /// </summary>
        public static string[] GetItems(string projectPath, string itemType)
        {
            ProjectCollection projects = new ProjectCollection();
            Microsoft.Build.Evaluation.Project project = new Microsoft.Build.Evaluation.Project(projectPath, null, null, projects);
            try
            {
                return project.Items
                    .Where(item => item.ItemType == itemType || itemType.NotAssigned())
                    .Select(item => item.EvaluatedInclude)
                    .ToArray();
            }
            finally
            {
                projects.UnloadAllProjects();
                projects.UnregisterAllLoggers();
            }
        }
        public static void AddItemToProject(string projectPath, string item, string itemType, IEnumerable<KeyValuePair<string, string>> metadata)
        {
            ProjectCollection projects = new ProjectCollection();
            try
            {
                // A rooted item is made relative to the project file, e.g. project
                // C:\Src\App\App.csproj and item C:\Src\App\Content\a b.css give Content\a b.css;
                // a relative item is kept as given.
                if (Path.IsPathRooted(item))
                {
                    // Uri gives forward slashes and escapes characters such as spaces as %20; both
                    // are converted back here.
                    item = Uri.UnescapeDataString(new Uri(projectPath).MakeRelativeUri(new Uri(item)).ToString()).Replace("/", @"\");
                }
                Microsoft.Build.Evaluation.Project project = new Microsoft.Build.Evaluation.Project(projectPath, null, null, projects);
                MsBuildHelper.AddItemToProject(project, item, itemType, metadata);
                // Save runs even when the item was already present and nothing changed.
                project.Save();
            }
            finally
            {
                projects.UnloadAllProjects();
            }
        }
        /// <summary>
        /// Adds the item without metadata.
        /// </summary>
        public static void AddItemToProject(Microsoft.Build.Evaluation.Project project, string item, string itemType)
        {
            MsBuildHelper.AddItemToProject(project, item, itemType, null);
        }
        public static void AddItemToProject(Microsoft.Build.Evaluation.Project project, string item, string itemType, IEnumerable<KeyValuePair<string, string>> metadata)
        {
            // Compares the raw include text case-insensitively, so content\site.css matches an
            // existing Content\Site.css; a file held only through a wildcard include is not
            // matched.
            var itemExists = project.Items.Where(pi => pi.UnevaluatedInclude.ToUpperInvariant() == item.ToUpperInvariant()).Count() > 0;
            if (!itemExists)
                project.AddItem(itemType, item.Replace('/', '\\'), metadata);
        }
        public static void RemoveItemFromProject(Microsoft.Build.Evaluation.Project project, string item)
        {
            // ToList copies the matches first, since removing items while enumerating
            // project.Items would change the collection being iterated. Every matching entry goes,
            // whatever its item type.
            project.Items.Where(pi => pi.UnevaluatedInclude.ToUpperInvariant() == item.ToUpperInvariant())
                .ToList()
                .ForEach(pi => { project.RemoveItem(pi); });
        }
        public static void RemoveItemFromProject(string projectFile, string item)
        {
            ProjectCollection projects = new ProjectCollection();
            try
            {
                // The item is always converted through Uri here, so it must be an absolute path;
                // new Uri throws UriFormatException for a relative one.
                item = Uri.UnescapeDataString(new Uri(projectFile).MakeRelativeUri(new Uri(item)).ToString()).Replace("/", @"\");
                Microsoft.Build.Evaluation.Project project = new Microsoft.Build.Evaluation.Project(projectFile, null, null, projects);
                MsBuildHelper.RemoveItemFromProject(project, item);
                project.Save();
            }
            finally
            {
                projects.UnloadAllProjects();
            }
        }

        public static string[] GetPageItems(string projectPath)
        {
            ProjectCollection projects = new ProjectCollection();
            try
            {
                Microsoft.Build.Evaluation.Project project = new Microsoft.Build.Evaluation.Project(projectPath, null, null, projects);
                return GetPageItems(project);
            }
            finally
            {
                projects.UnloadAllProjects();
            }
        }

        public static ProjectItem[] GetPageProjectItems(string projectPath)
        {
            ProjectCollection projects = new ProjectCollection();
            try
            {
                Microsoft.Build.Evaluation.Project project = new Microsoft.Build.Evaluation.Project(projectPath, null, null, projects);
                return GetPageProjectItems(project);
            }
            finally
            {
                projects.UnloadAllProjects();
            }
        }

        public static string[] GetPageItems(Microsoft.Build.Evaluation.Project project)
        {
            // EndsWith is case-sensitive, so Default.ASPX is not listed.
            return project.Items
                .Where(pi => pi.UnevaluatedInclude.EndsWith(".aspx") || pi.UnevaluatedInclude.EndsWith(".html") || pi.UnevaluatedInclude.EndsWith(".htm"))
                .Select(pi => pi.UnevaluatedInclude)
                .ToArray();
        }
        public static ProjectItem[] GetPageProjectItems(Microsoft.Build.Evaluation.Project project)
        {
            return project.Items
                .Where(pi => pi.UnevaluatedInclude.EndsWith(".aspx") || pi.UnevaluatedInclude.EndsWith(".html") || pi.UnevaluatedInclude.EndsWith(".htm")).ToList()
                .Select(pi => pi)
                .ToArray();
        }
        /// <summary>
        /// This project is loaded into the local collection, so the finally block unloads it.
        /// </summary>
        public static string[] GetUnevaluatedContentItems(string projectFile)
        {
            ProjectCollection projects = new ProjectCollection();
            try
            {
                var project = new Microsoft.Build.Evaluation.Project(projectFile, null, null, projects);
                // UnevaluatedInclude keeps wildcards and property references as written, so
                // Scripts\*.js stays one entry.
                return project.Items.Where(item => item.ItemType == "Content").Select(item => item.UnevaluatedInclude).ToArray();
            }
            finally
            {
                projects.UnregisterAllLoggers();
                projects.UnloadAllProjects();
            }
        }

        public static void AddReference(string projectPath, string referenceAssemblyPath, bool specificVersion)
        {
            using (NDFMsBuildProject project = new NDFMsBuildProject(projectPath))
            {
                AddReference(project, referenceAssemblyPath, specificVersion);
                project.Save();
            }
        }
        public static void AddReference(NDFMsBuildProject project, string referenceAssemblyPath, bool specificVersion)
        {
            if (HasReference(project.MsBuildProject, referenceAssemblyPath))
                return;
            var assemblyName = System.Reflection.AssemblyName.GetAssemblyName(referenceAssemblyPath);
            string referenceRelativePath = NDFUtils.GetRelativePath(referenceAssemblyPath, project.ProjectDirectory);
            project.MsBuildProject.AddItem("Reference", assemblyName.ToString(), new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("HintPath", referenceRelativePath),
                new KeyValuePair<string, string>("SpecificVersion", specificVersion.ToString())
            });
        }

        public static void AddProjectReference(string projectPath, string referenceProjectPath)
        {
            // Both projects are disposed by the using blocks; only the referencing one is saved.
            using (NDFMsBuildProject project = new NDFMsBuildProject(projectPath))
            using (NDFMsBuildProject referenceProject = new NDFMsBuildProject(referenceProjectPath))
            {
                AddProjectReference(project, referenceProject);
                project.Save();
            }
        }
        public static void AddProjectReference(NDFMsBuildProject project, NDFMsBuildProject referenceProject)
        {
            // Dedupes by project GUID, not by path; Guid.Parse throws FormatException when
            // ProjectGuid is not a GUID. The Include is the reference's project file path relative
            // to the referencing project's directory.
            if (HasProjectReference(project.MsBuildProject, Guid.Parse(referenceProject.ProjectGuid)))
                return;
            string referenceRelativePath = NDFUtils.GetRelativePath(referenceProject.ProjectFile, project.ProjectDirectory);
            project.MsBuildProject.AddItem("ProjectReference", referenceRelativePath, new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Project", referenceProject.ProjectGuid),
                new KeyValuePair<string, string>("Name", referenceProject.ProjectName)
            });
        }

        public static bool HasReference(Microsoft.Build.Evaluation.Project project, string referencePath)
        {
            var referenceName = System.Reflection.AssemblyName.GetAssemblyName(referencePath);
            foreach (var reference in project.GetItems("Reference"))
            {
                var an = new System.Reflection.AssemblyName(reference.UnevaluatedInclude);
                if (an.Name == referenceName.Name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Every Project metadata value is parsed, so braces and letter case in the stored GUID do
        /// not matter; a value that is not a GUID throws FormatException.
        /// </summary>
        public static bool HasProjectReference(Microsoft.Build.Evaluation.Project project, Guid referenceGuid)
        {
            foreach (var reference in project.GetItems("ProjectReference"))
            {
                var an = reference.Metadata.Where(m => m.Name == "Project" && Guid.Parse(m.UnevaluatedValue) == referenceGuid).Count();
                if (an > 0)
                    return true;
            }
            return false;
        }
    }
}
