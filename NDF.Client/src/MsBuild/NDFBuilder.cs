/*
 * Builds one project file in-process through MSBuild and relays its log output through
 * BuildMessageReceived. The Build overloads turn configuration and platform enum values into a
 * dictionary of global properties and end in InternalBuild, which loads the project into a fresh
 * ProjectCollection with those properties, attaches an NDFBuildLogger, builds and unloads.
 * BuildAndPublish first writes an embedded publish profile to disk and points the build at it,
 * then deletes that file afterwards.
 */
using Microsoft.Build.Evaluation;
using NDF.Client.Build.MsBuild;
using NDF.Client.Build.VS;
using NDF.Common.Registry;
using NDF.Common.Utilities;
using Dorlevel.Framework.Utils.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security;

namespace NDF.Client.MsBuild
{
    public sealed class NDFBuilder
    {
        /// <summary>
        /// Default global properties set once by the constructor: Release, AnyCPU, DeployOnBuild
        /// and the publish profile location from NDFRegistry.Client.
        /// </summary>
        private Dictionary<string, string> _buildGlobalParameters;
        private string _projectFile;

        public event BuildMessageReceivedHandler BuildMessageReceived;

        public NDFBuilder(string projectFile)
        {
            _projectFile = projectFile;
            FillParameters();
        }

        private void FillParameters()
        {
            _buildGlobalParameters = new Dictionary<string, string>();
            _buildGlobalParameters.Add(MsBuildParameterNames.Configuration, "Release");
            _buildGlobalParameters.Add(MsBuildParameterNames.Platform, "AnyCPU");
            _buildGlobalParameters.Add("DeployOnBuild", "true");
            _buildGlobalParameters.Add("PublishProfile", NDFRegistry.Client.GetPublishProfilesLocation());
        }

        /// <summary>
        /// Enum names become property values, e.g. Release and AnyCPU give Configuration=Release
        /// and Platform=AnyCPU.
        /// </summary>
        public bool Build(MsBuildConfigurationType config, MsBuildPlatformType platform)
        {
            return Build(new Dictionary<string, string>
            {
                { MsBuildParameterNames.Configuration, config.ToString() },
                { MsBuildParameterNames.Platform, platform.ToString() }
            });
        }

        /// <summary>
        /// OutputPath as a global property overrides the value set inside the project file.
        /// </summary>
        public bool Build(MsBuildConfigurationType config, MsBuildPlatformType platform, string outputPath)
        {
            return Build(new Dictionary<string, string>
            {
                { MsBuildParameterNames.Configuration, config.ToString() },
                { MsBuildParameterNames.Platform, platform.ToString() },
                { MsBuildParameterNames.OUTPUT_PATH,outputPath}
            });
        }

        public bool Build(MsBuildConfigurationType config)
        {
            return Build(config, MsBuildPlatformType.AnyCPU);
        }

        public bool Build()
        {
            return Build(MsBuildConfigurationType.Release, MsBuildPlatformType.AnyCPU);
        }

        public bool Build(IDictionary<string, string> buildParamaters)
        {
            return InternalBuild(buildParamaters);
        }

        public bool BuildAndPublish(MsBuildConfigurationType config, MsBuildPlatformType platform, out string publishLocation)
        {
            return BuildAndPublish(new Dictionary<string, string>
            {
                { MsBuildParameterNames.Configuration, config.ToString() },
                { MsBuildParameterNames.Platform, platform.ToString() }
            }
            , out publishLocation);
        }

        public bool BuildAndPublish(MsBuildConfigurationType config, out string publishLocation)
        {
            return BuildAndPublish(config, MsBuildPlatformType.AnyCPU, out publishLocation);
        }

        public bool BuildAndPublish(out string publishLocation)
        {
            return BuildAndPublish(MsBuildConfigurationType.Release, MsBuildPlatformType.AnyCPU, out publishLocation);
        }

        /// <summary>
        /// Writes into the caller's dictionary, overwriting DeployOnBuild, PublishProfile and
        /// VisualStudioVersion, so it must be writable and still holds those keys after return.
        /// publishLocation stays null unless the build succeeds.
        /// </summary>
        public bool BuildAndPublish(IDictionary<string, string> buildParamaters, out string publishLocation)
        {
            publishLocation = null;
            // The profile is written as DefaultPublishProfile.xml in the current directory and
            // deleted in the finally block whether the build succeeds, fails or throws.
            var profileLocation = Path.Combine(NDFUtils.FileSystem.GetCurrentDirectory(), "DefaultPublishProfile.xml");
            try
            {
                // GetManifestResourceStream returns null when no resource has this name, which
                // makes the StreamReader constructor throw.
                var stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("NDF.Client.Build.Resources.DefaultPublishProfile.xml");
                using (StreamReader sr = new StreamReader(stream))
                {
                    File.WriteAllText(profileLocation, sr.ReadToEnd());
                }
                buildParamaters["DeployOnBuild"] = "true";
                buildParamaters["PublishProfile"] = profileLocation;
                buildParamaters["VisualStudioVersion"] = "11.0";
                if (InternalBuild(buildParamaters))
                {
                    // On success the reported location is a Publish folder beside the project
                    // file.
                    publishLocation = Path.Combine(Path.GetDirectoryName(_projectFile), "Publish");
                    return true;
                }
            }
            finally
            {
                if (File.Exists(profileLocation))
                    File.Delete(profileLocation);
            }
            return false;
        }
        private bool InternalBuild(IDictionary<string, string> parameters)
        {
            ProjectCollection projectCollection = new ProjectCollection();
            try
            {

                // A new ProjectCollection per build keeps global properties and loaded projects
                // from carrying over between builds; a null tools version uses the default.
                Microsoft.Build.Evaluation.Project project = new Microsoft.Build.Evaluation.Project(_projectFile, parameters, null, projectCollection);
                NDFBuildLogger logger = new NDFBuildLogger();
                logger.BuildMessageReceieved += logger_BuildMessageReceieved;
                // Registered before Build, because project.Build() with no loggers passed uses the
                // ones registered on its collection.
                projectCollection.RegisterLogger(logger);
                return project.Build();
            }
            finally
            {
                // Unregistering shuts the logger down and drops the collection's hold on it and on
                // this builder's handler.
                projectCollection.UnloadAllProjects();
                projectCollection.UnregisterAllLoggers();
            }
        }

        private void logger_BuildMessageReceieved(object sender, NDFBuildEventArgs e)
        {
            // Forwards each logger message with its original sender, guarded by the Assigned()
            // check on the event.
            if (BuildMessageReceived.Assigned())
            {
                BuildMessageReceived(sender, e);
            }
        }
    }
}
