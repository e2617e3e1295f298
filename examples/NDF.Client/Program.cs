using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Build.Locator;
using NDF.Client.Build.MsBuild;
using NDF.Client.Build.Template;
using NDF.Client.Build.VS;
using NDF.Client.MsBuild;
using NDF.Common.Settings;
using NDF.Service.Contracts.Types.Enums;

namespace NDF.Client.Build.Example
{
    /// <summary>
    /// Installs the template in Template/ (zipped into the templates folder), creates the project
    /// "Shop" from it under the folder given (default: ./ndf-example), adds a page with its code file,
    /// writes the database settings to config\app.config, writes a solution, then builds and publishes
    /// the project; the pre-build task writes _NDF\package.xml and page.xml on the way.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The SDK's MSBuild has to be registered before any MSBuild type is touched.
            MSBuildLocator.RegisterDefaults();
            return Run(Path.GetFullPath(args.Length > 0 ? args[0] : "ndf-example"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int Run(string root)
        {
            var here = AppContext.BaseDirectory;
            var templates = Path.Combine(root, "templates");
            Directory.CreateDirectory(templates);
            var zip = Path.Combine(templates, "NDFWeb.zip");
            File.Delete(zip);
            ZipFile.CreateFromDirectory(Path.Combine(here, "Template"), zip);
            Environment.SetEnvironmentVariable("NDF_ProjectTemplatesLocation", templates);
            Environment.SetEnvironmentVariable("NDFClientTargets", Path.Combine(here, "NDF.Client.targets"));
            Directory.SetCurrentDirectory(root);

            VsTemplates.Initialize();
            foreach (var t in VsTemplates.GetAllTemplates())
                Console.WriteLine("template: {0} ({1}, {2}/{3}, {4})", t.TemplateName, t.TemplateType, t.ProductType, t.SubProductType, t.Language);

            var projectDir = Path.Combine(root, "Shop");
            VsTemplateHelper.CreateProjectFromTemplate(NDFTemplateType.B2E, TemplateLanguage.CSharp, projectDir, "Shop");
            var projectFile = Path.Combine(projectDir, "Shop.csproj");
            Console.WriteLine("created: {0}", projectFile);

            using (var solution = new NDFMsBuildSolution())
            {
                var project = new NDFMsBuildProject(projectFile);
                solution.AddProject(project);
                project.AddItem("Content", "Pages/Orders.aspx", "<%@ Page Language=\"C#\" %><html><body>Orders</body></html>",
                    new[] { new NDFProjectSubItem { Item = "Pages/Orders.aspx.cs", ItemType = "Compile", SubType = MsBuildSubItemType.ASPX_CODE_BEHIND } },
                    new[] { "namespace Shop.Pages { public partial class Orders { } }" });
                project.SetSettings(new NDFDbSettings { ConnectionString = "Data Source=shop.db" });
                solution.Serialize(Path.Combine(root, "Shop.sln"));
            }
            Console.WriteLine("pages: {0}", string.Join(", ", MsBuildHelper.GetPageItems(projectFile)));
            Console.WriteLine("app.config ConnectionString: {0}", new AppConfigFile(Path.Combine(projectDir, "config", "app.config")).GetValue("ConnectionString"));

            // A project is restored before it is built (the builder runs the default targets only).
            Process.Start(new ProcessStartInfo("dotnet", "restore \"" + projectFile + "\"") { UseShellExecute = false })!.WaitForExit();

            var builder = new NDFBuilder(projectFile);
            builder.BuildMessageReceived += (s, e) => { if (e.MessageType != NDFBuildMessageType.Message) Console.WriteLine("  {0}", e.Message); };
            string publishLocation;
            var ok = builder.BuildAndPublish(MsBuildConfigurationType.Release, out publishLocation);
            Console.WriteLine("build and publish: {0} -> {1}", ok, publishLocation);
            if (ok)
                foreach (var f in Directory.GetFiles(publishLocation, "*", SearchOption.AllDirectories).OrderBy(f => f))
                    Console.WriteLine("  {0}", Path.GetRelativePath(publishLocation, f));
            Console.WriteLine("package.xml:{0}{1}", Environment.NewLine, File.ReadAllText(Path.Combine(projectDir, "_NDF", "package.xml")));
            return ok ? 0 : 1;
        }
    }
}
