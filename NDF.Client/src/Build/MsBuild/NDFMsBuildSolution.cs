using System;
using System.Collections.Generic;
using System.Linq;
using NDF.Client.Build.VS;
using System.IO;
using Dorlevel.Framework.Utils.Extensions;


namespace NDF.Client.Build.MsBuild
{
    /// <summary>
    /// Represents a NDF 'msbuild' Solution.
    /// </summary>
    public sealed class NDFMsBuildSolution : IDisposable
    {
        /// <summary>
        /// Projects are keyed by their ProjectGuid property value, so two project files with the
        /// same GUID cannot both be held.
        /// </summary>
        private Dictionary<string, NDFMsBuildProject> _projects;

        /// <summary>
        /// Returns an array of project in the current instance of NDFMsBuildSolution class
        /// </summary>
        public NDFMsBuildProject[] Projects
        {
            get { return _projects.Values.ToArray(); }
        }


        /// <summary>
        /// Representd a constructor to instantiate a new NDFMsBuildSolution object that represents an visual studio solution file
        /// </summary>
        public NDFMsBuildSolution()
        {
            _projects = new Dictionary<string, NDFMsBuildProject>();
        }


        /// <summary>
        /// Saves an NDFMsBuildSolution object to the specified solution file
        /// </summary>
        /// <param name="solutionFullName">the full path of the target solution file</param>
        public void Serialize(string solutionFullName)
        {
            // Every project is saved before the solution file is written, so the solution never
            // points at project state that has not reached disk.
            foreach (var item in _projects.Values)
            {
                item.Save();
            }

            VsSolutionHelper.SerializeSolution(this, solutionFullName);
        }


        /// <summary>
        /// Adds a new Visual Studio project to a NDF.Client.Build.MsBuild.NDFMsBuilder.NDFMsBuildSolution object
        /// </summary>
        /// <param name="projectFullName">the full path of the target project file</param>
        public void AddProject(string projectFullName)
        {
            // The file check runs first because loading a missing file through MSBuild would fail
            // with a less direct error.
            if (!File.Exists(projectFullName))
                throw new Exception(string.Format("Proje dosyası bulunamadı: {0}", projectFullName));

            this.AddProject(new NDFMsBuildProject(projectFullName));
        }


        /// <summary>
        /// Adds an NDF.Client.Build.MsBuild.NDFMsBuilder.NDFMsBuildProject object to the a NDF.Client.Build.MsBuild.NDFMsBuilder.NDFMsBuildSolution project
        /// </summary>
        /// <param name="project"></param>
        public void AddProject(NDFMsBuildProject project)
        {
            // The key comparison is ordinal and case-sensitive, so GUID strings that differ only
            // in letter case count as different projects.
            if (_projects.ContainsKey(project.ProjectGuid))
                throw new Exception(string.Format("'{0}' tanımlayıcı değerine sahip proje zaten eklenmiştir", project.ProjectGuid));

            _projects.Add(project.ProjectGuid, project);
        }


        /// <summary>
        /// Disposing unloads each project's own ProjectCollection; the dictionary itself is left
        /// filled.
        /// </summary>
        public void Dispose()
        {
            if (_projects.Assigned())
            {
                foreach (var item in _projects.Values)
                {
                    item.Dispose();
                }
            }
        }
    }
}
