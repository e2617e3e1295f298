/*
 * Writes a Visual Studio solution file for an NDFMsBuildSolution, building the whole text in
 * memory and saving it in one write. Each project gets a Project/EndProject entry whose type
 * constant is chosen by its language. The Global section declares the two Any CPU configurations
 * at solution level and maps every project to each of them with ActiveCfg and Build.0 lines. Guid
 * normalises each project GUID into the same braced upper-case form, so the entries in both
 * sections match.
 */
using System.IO;
using System.Linq;
using System.Text;
using NDF.Client.Build.MsBuild;
using NDF.Client.Build.Template;

namespace NDF.Client.Build.VS
{
    public static class VsSolutionHelper
    {
        private const string CSHARP_PROJECT_TYPE = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
        private const string VB_PROJECT_TYPE = "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}";
        /// <summary>
        /// Each entry serves both as a solution configuration and as the per-project configuration
        /// it is mapped onto.
        /// </summary>
        private static readonly string[] Configurations = { "Debug|Any CPU", "Release|Any CPU" };

        /// <summary>
        /// Writes a Visual Studio solution file holding the solution's projects (path relative to the
        /// solution, project GUID, Debug and Release for Any CPU).
        /// </summary>
        public static void SerializeSolution(NDFMsBuildSolution solution, string solutionFile)
        {
            // The path is made absolute first, so a bare file name still yields a directory for
            // the relative project paths.
            var solutionDir = Path.GetDirectoryName(Path.GetFullPath(solutionFile));
            var sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine("Microsoft Visual Studio Solution File, Format Version 12.00");
            sb.AppendLine("# Visual Studio 2012");

            foreach (var project in solution.Projects)
            {
                // Any language other than VisualBasic gets the C# type constant.
                var type = project.Language == TemplateLanguage.VisualBasic ? VB_PROJECT_TYPE : CSHARP_PROJECT_TYPE;
                // Slashes are turned into backslashes, so "src/App/App.csproj" is written as
                // "src\App\App.csproj".
                var path = Path.GetRelativePath(solutionDir, project.ProjectFile).Replace('/', '\\');
                sb.AppendFormat("Project(\"{0}\") = \"{1}\", \"{2}\", \"{3}\"", type, project.ProjectName, path, Guid(project)).AppendLine();
                sb.AppendLine("EndProject");
            }

            sb.AppendLine("Global");
            sb.AppendLine("\tGlobalSection(SolutionConfigurationPlatforms) = preSolution");
            foreach (var c in Configurations)
                sb.AppendFormat("\t\t{0} = {0}", c).AppendLine();
            sb.AppendLine("\tEndGlobalSection");
            sb.AppendLine("\tGlobalSection(ProjectConfigurationPlatforms) = postSolution");
            foreach (var project in solution.Projects)
            {
                foreach (var c in Configurations)
                {
                    sb.AppendFormat("\t\t{0}.{1}.ActiveCfg = {1}", Guid(project), c).AppendLine();
                    sb.AppendFormat("\t\t{0}.{1}.Build.0 = {1}", Guid(project), c).AppendLine();
                }
            }
            sb.AppendLine("\tEndGlobalSection");
            sb.AppendLine("EndGlobal");

            // Any existing file at solutionFile is overwritten.
            File.WriteAllText(solutionFile, sb.ToString(), Encoding.UTF8);
        }

        private static string Guid(NDFMsBuildProject project)
        {
            // The "B" format adds braces and upper-casing follows. A GUID that does not parse
            // makes Guid.Parse throw a FormatException, and then no file is written.
            return System.Guid.Parse(project.ProjectGuid).ToString("B").ToUpperInvariant();
        }
    }
}
