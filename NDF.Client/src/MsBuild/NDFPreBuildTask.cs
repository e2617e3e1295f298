/*
 * MSBuild task that checks an NDF web project and writes its package and page descriptors before
 * the build. Execute loads the project file into its own ProjectCollection and runs
 * ValidateProject, returning false when any error was logged. Otherwise it writes _NDF\package.xml
 * and then _NDF\page.xml, adds both as Content items, and saves the project file. The collection
 * is unloaded in finally on every path.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Build.Evaluation;
using NDF.Entity;
using NDF.Common.Settings;
using NDF.Service.Contracts.Types.Enums;
using NDF.Service.Contracts.DTO;
using NDF.Client.Build;
using System.Xml.Serialization;
using NDF.Client.Build.MsBuild;
using Microsoft.Build.Utilities;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Framework.Utils.NToolkit;
using NDF.Client.Build.Template;
using Microsoft.Build.Framework;


namespace NDF.Client.MsBuild
{
    /// <summary>
    /// MSbuild task that will be executed before 'PrepareForBuild' target
    /// </summary>
    public class NDFPreBuildTask : Task
    {
        /// <summary>
        /// The project being built ($(MSBuildProjectFullPath)); the task node itself sits in the
        /// imported NDF.Client.targets, so ProjectFileOfTaskNode would name that file.
        /// </summary>
        [Required]
        public string ProjectFile { get; set; }

        public override bool Execute()
        {
            var collection = new ProjectCollection();

            try
            {
                // Loaded with null global properties and tools version, so properties given to the
                // running build do not apply to this evaluation.
                Project actualProject = new Project(this.ProjectFile, null, null, collection);

                this.ValidateProject(actualProject);

                // The checks log errors rather than throw, so every missing item or property is
                // reported in one run before returning false.
                if (this.Log.HasLoggedErrors)
                {
                    return false;
                }

                CreatePackageFile(actualProject);
                CreatePagesFile(actualProject);

                // Writes the added Content and Folder items into the project file being built.
                actualProject.Save();

                return true;
            }
            finally
            {
                collection.UnloadAllProjects();
            }
        }


        private void ValidateProject(Project project)
        {
            // Compares the include text as written, in upper case. The app.config check expects a
            // backslash, so an include written as config/app.config does not count.
            if (project.GetItems("Content").Count(i => i.UnevaluatedInclude.ToUpperInvariant() == "WEB.CONFIG") == 0)
            {
                this.Log.LogError("Web.config dosyası bulunamadı");
            }

            if (project.GetItems("Content").Count(i => i.UnevaluatedInclude.ToUpperInvariant() == "GLOBAL.ASAX") == 0)
            {
                this.Log.LogError("Global.asax dosyası bulunamadı");
            }

            if (project.GetItems("Content").Count(i => i.UnevaluatedInclude.ToUpperInvariant() == "CONFIG\\APP.CONFIG") == 0)
            {
                this.Log.LogError("config\\app.config dosyası bulunamadı");
            }

            if (project.GetPropertyValue("NDFProject").NotAssigned() || project.GetPropertyValue("NDFProjectType").NotAssigned())
            {
                this.Log.LogError("NDF proje dosyası geçersiz. Proje özellikleri bulunamadı");
            }
        }


        private void CreatePagesFile(Project project)
        {
            AddNDFDirectory(project);
            var pages = MsBuildHelper.GetPageItems(project);
            var pagesFile = Path.Combine(Path.GetDirectoryName(project.FullPath), "_NDF", "page.xml");
            var pageList = new PageListDTO();
            pageList.Pages.AddRange(pages);
            File.WriteAllText(pagesFile, Dorlevel.Framework.Utils.NToolkit.Serializer.XmlSerialize(pageList));
            MsBuildHelper.AddItemToProject(project, Path.Combine("_NDF", "page.xml"), "Content");

        }


        private void CreatePackageFile(Project project)
        {
            AddNDFDirectory(project);

            var info = new ProjectInfo();
            info.Guid = project.GetPropertyValue("NDFProject");
            info.ProjectName = Path.GetFileNameWithoutExtension(project.FullPath);
            // NDFProjectType must name an NDFTemplateType member, and NDFEnable32bit must read
            // True or False in any case. An empty or other value makes parsing throw.
            info.TemplateType = (NDFTemplateType)Enum.Parse(typeof(NDFTemplateType), project.GetPropertyValue("NDFProjectType"));
            info.Enable32bit = Convert.ToBoolean(project.GetPropertyValue("NDFEnable32bit"));

            var packageFile = Path.Combine(Path.GetDirectoryName(project.FullPath), "_NDF", "package.xml");
            File.WriteAllText(packageFile, Dorlevel.Framework.Utils.NToolkit.Serializer.XmlSerialize(info));
            MsBuildHelper.AddItemToProject(project, Path.Combine("_NDF", "package.xml"), "Content");
        }


        /// <summary>
        /// The Folder item is added only when the directory is created. CreatePackageFile runs
        /// first, so CreatePagesFile normally finds the folder already there.
        /// </summary>
        private void AddNDFDirectory(Project project)
        {
            var ndfDir = Path.Combine(Path.GetDirectoryName(project.FullPath), "_NDF");

            if (!Directory.Exists(ndfDir))
            {
                Directory.CreateDirectory(ndfDir);
                MsBuildHelper.AddItemToProject(project, "_NDF", "Folder");
            }
        }
    }
}
