using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Build.Evaluation;
using System.IO;
using Dorlevel.Framework.Settings;
using NDF.Common.Settings;
using NDF.Entity;
using Dorlevel.Framework.ComponentModel;
using Dorlevel.Framework.Utils.Extensions;
using NDF.Client.Build.VS;
using NDF.Client.Build.Utilities;
using NDF.Client.Build.Template;
using NDF.Client.MsBuild;
using Dorlevel.Framework.Utils.NToolkit;


namespace NDF.Client.Build.MsBuild
{
    /// <summary>
    /// Wraps one MSBuild project loaded in its own ProjectCollection; Dispose has to be called to
    /// unload it.
    /// </summary>
    public class NDFMsBuildProject : IDisposable
    {
        private ProjectCollection _projectCollection;
        private Project _project;


        /// <summary>
        /// Returns the current NDF.Client.Build.MsBuild.NDFMsBuilder.NDFMsBuildProject object's nme
        /// </summary>
        public string ProjectName
        {
            get { return Path.GetFileNameWithoutExtension(this.ProjectFile); }
        }


        /// <summary>
        /// Returns the current NDF.Client.Build.MsBuild.NDFMsBuilder.NDFMsBuildProject object's project file path
        /// </summary>
        public string ProjectFile { get; private set; }


        /// <summary>
        /// Returns the current NDF.Client.Build.MsBuild.NDFMsBuilder.NDFMsBuildProject object's root directory's path
        /// </summary>
        public string ProjectDirectory
        {
            get { return Path.GetDirectoryName(this.ProjectFile); }
        }


        /// <summary>
        /// Read from the evaluated project, so it is empty when the project file has no ProjectGuid
        /// property.
        /// </summary>
        public string ProjectGuid
        {
            get
            {
                return _project.GetPropertyValue("ProjectGuid");
            }
        }


        /// <summary>
        /// Returns 'True' if the project has unsaved changes, otherwise 'False'
        /// </summary>
        public bool IsDirty { get; private set; }


        /// <summary>
        /// Gets the project language
        /// </summary>
        public TemplateLanguage Language { get; private set; }


        internal Project MsBuildProject
        {
            get { return _project; }
        }


        /// <summary>
        /// Creates a new NDF.Client.Build.MsBuild.NDFMsBuilder.NDFMsBuildProject object using the specified 
        /// project file. This method can be used to load pre-created visual studio project files or to load
        /// project files created with 'CreateProjectFromTemplate' method. The only requirement is, the specified
        /// project file must contain custom project properties 'NDFProject' and 'NDFProjectType'.
        /// </summary>
        /// <param name="projectFile"></param>
        public NDFMsBuildProject(string projectFile)
        {
            this.ProjectFile = projectFile;
            _projectCollection = new ProjectCollection();
            _project = new Project(projectFile, null, null, _projectCollection);

            // Any extension other than .vbproj, including .csproj and unknown ones, is treated as
            // C#.
            if (Path.GetExtension(this.ProjectFile).ToLower() == ".vbproj")
            {
                this.Language = TemplateLanguage.VisualBasic;
            }
            else
            {
                this.Language = TemplateLanguage.CSharp;
            }
        }


        /// <summary>
        /// This overload writes a null content string, which creates an empty file at the item
        /// path.
        /// </summary>
        public void AddItem(string itemType, string item)
        {
            if (Path.IsPathRooted(item))
            {
                throw new Exception("Path is not relative");
            }

            this.AddItem(itemType, item, (string)null);
        }


        /// <summary>
        /// Adds a new item to the project
        /// </summary>
        /// <param name="item">the item path string to be added</param>
        /// <param name="itemType">the type of the item to be added, e.g., 'Content', 'Compile', etc.</param>
        /// <param name="content">string containing the content of the item that will be written to the file</param>
        public void AddItem(string itemType, string item, string content)
        {
            this.AddItem(itemType, item, content, null, null);
        }


        /// <summary>
        /// Adds a new item to the project, with sub items e.g., "aspx with its designer file and cs file"
        /// </summary>
        /// <param name="itemType">the type of the item to be added, e.g., 'Content', 'Compile', etc.</param>
        /// <param name="item">the item path string to be added</param>
        /// <param name="subItems">the items to be added along with the above item</param>
        /// <param name="subContents">string contenets of the sub items</param>
        public void AddItem(string itemType, string item, string content, NDFProjectSubItem[] subItems, string[] subContents)
        {
            if (Path.IsPathRooted(item))
            {
                throw new Exception(string.Format("Path is not relative : '{0}'", item));
            }

            // Missing parent folders are created first, because File.WriteAllText does not create
            // directories.
            AddSubFolders(this.ProjectDirectory, item);

            var targetFile = Path.Combine(this.ProjectDirectory, item);
            // An existing file at the target path is overwritten.
            File.WriteAllText(targetFile, content);

            // subContents is indexed in parallel with subItems, so it must have at least as many
            // entries.
            if (subItems.Assigned())
            {
                for (int i = 0; i < subItems.Length; i++)
                {
                    if (Path.IsPathRooted(subItems[i].Item))
                    {
                        throw new Exception(string.Format("Path is not relative : '{0}'", item));
                    }

                    AddSubFolders(this.ProjectDirectory, subItems[i].Item);

                    var targetFile1 = Path.Combine(this.ProjectDirectory, subItems[i].Item);
                    File.WriteAllText(targetFile1, subContents[i]);
                }
            }

            // Project items are added only after every file has been written; if a write throws,
            // the files written so far stay on disk and no item is added.
            this.AddItem(itemType, item, subItems);
        }


        public void AddItem(string itemType, string item, NDFProjectSubItem[] subItems)
        {
            // Marked dirty before the add, so CreateBuilder refuses to run until Save is called.
            this.IsDirty = true;
            MsBuildHelper.AddItemToProject(_project, item, itemType);

            if (subItems.Assigned())
            {
                // DependentUpon holds only the file name, so each sub-item is nested under its
                // parent within the same folder.
                var fileName = Path.GetFileName(item);

                List<KeyValuePair<string, string>> Metadata = new List<KeyValuePair<string, string>>();

                foreach (var subItem in subItems)
                {
                    // The same list is reused for each sub-item and cleared every time, so no
                    // metadata carries over from one to the next.
                    Metadata.Clear();
                    Metadata.Add(new KeyValuePair<string, string>("DependentUpon", fileName));

                    if (subItem.SubType.Assigned())
                    {
                        Metadata.Add(new KeyValuePair<string, string>("SubType", subItem.SubType));
                    }

                    MsBuildHelper.AddItemToProject(_project, subItem.Item, subItem.ItemType, Metadata);
                }
            }
        }


        /// <summary>
        /// Like the string overloads, this one sets IsDirty.
        /// </summary>
        public void AddItem(string itemType, string item, byte[] contentBytes)
        {
            if (Path.IsPathRooted(item))
            {
                throw new Exception(string.Format("Path is not relative : '{0}'", item));
            }

            AddSubFolders(this.ProjectDirectory, item);

            var targetFile = Path.Combine(this.ProjectDirectory, item);
            File.WriteAllBytes(targetFile, contentBytes);
            this.IsDirty = true;
            MsBuildHelper.AddItemToProject(_project, item, itemType);
        }


        /// <summary>
        /// Deletes the specified item from the project
        /// </summary>
        /// <param name="itemName">string containing the name of the item to be removed. can be a path to an item, if so, path is relative to the project</param>
        public void RemoveItem(string itemName)
        {

            // Slashes are normalised to backslashes and letter case is ignored before comparing.
            // SingleOrDefault throws if two items share the same include.
            var item = _project.Items.Where(i => i.UnevaluatedInclude.ToUpperInvariant() == itemName.Replace("/", "\\").ToUpperInvariant()).SingleOrDefault();

            if (item.Assigned())
            {
                _project.RemoveItem(item);
                this.IsDirty = true;
                // The file is deleted using the path exactly as given; if no matching item exists,
                // nothing is deleted.
                var file = Path.Combine(this.ProjectDirectory, itemName);

                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }


        public void RemoveItems(string[] items)
        {
            foreach (var item in items)
            {
                RemoveItem(item);
            }
        }
        


        /// <summary>
        /// Sets the application settings of the underlying visual studio project. To do this, target project must have a config folder with an app.config file
        /// </summary>
        /// <param name="settings"></param>
        public void SetSettings(NDFDbSettings settings)
        {
            // The item is added and an empty file is written before the serializer fills in the
            // settings at that path.
            var itemName = @"config\app.config";
            this.AddItem("Content", itemName);

            var serializer = new NAppConfigSettingSerializer(settings.GetType(), Path.Combine(this.ProjectDirectory, itemName));
            serializer.Serialize(settings);
        }


        public void Save()
        {
            _project.Save();
            this.IsDirty = false;
        }


        /// <summary>
        /// The builder reads the project file from disk, so unsaved in-memory edits would not be
        /// seen.
        /// </summary>
        public NDFBuilder CreateBuilder()
        {
            if (this.IsDirty)
            {
                throw new Exception("Project has unsaved changes. First, save the project");
            }

            return new NDFBuilder(this.ProjectFile);
        }


        #region Reference methods

        public void AddReference(string assemblyFilePath, bool specificVersion)
        {
            MsBuildHelper.AddReference(this, assemblyFilePath, specificVersion);
        }


        public void AddReference(string assemblyFilePath)
        {
            this.AddReference(assemblyFilePath, false);
        }


        public void AddProjectReference(string projectPath)
        {
            // The referenced project is loaded only for the duration of the call and unloaded
            // afterwards.
            using (NDFMsBuildProject project = new NDFMsBuildProject(projectPath))
            {
                this.AddProjectReference(project);
            }
        }


        public void AddProjectReference(NDFMsBuildProject project)
        {
            MsBuildHelper.AddProjectReference(this, project);
        }

        #endregion


        #region Other methods

        private void CheckNDFFolders(string projectFile)
        {
            var projFileDir = Path.GetDirectoryName(projectFile);

            if (!Directory.Exists(Path.Combine(projFileDir, "Projects")))
            {
                throw new Exception("Can not find 'Projects' folder");
            }

            if (!Directory.Exists(Path.Combine(projFileDir, "Projects", Path.GetFileNameWithoutExtension(projectFile))))
            {
                throw new Exception(string.Format("Can not find 'Projects\\{0}' folder", Path.GetFileNameWithoutExtension(projectFile)));
            }
        }


        /// <summary>
        /// Creates every directory segment of itemPath except the last, which is the file name. For
        /// example, "a\b\c.aspx" creates "a" and then "a\b".
        /// </summary>
        private void AddSubFolders(string rootPath, string itemPath)
        {
            var paths = itemPath.Split(new[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries);

            if (paths.Length > 1)
            {
                var cPath = rootPath;

                for (int i = 0; i < paths.Length - 1; i++)
                {
                    cPath = Path.Combine(cPath, paths[i]);

                    if (!Directory.Exists(cPath))
                    {
                        Directory.CreateDirectory(cPath);
                    }
                }
            }
        }

        #endregion


        #region IDisposable Implementation
        public void Dispose()
        {
            // Loggers are unregistered before projects are unloaded, and both act only on this
            // instance's own collection.
            _projectCollection.UnregisterAllLoggers();
            _projectCollection.UnloadAllProjects();
        }
        #endregion
    }
}
