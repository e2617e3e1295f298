/*
 * Tests the template catalog, project creation from a zipped template, building and publishing
 * through NDFBuilder, and the pre-build task that writes the _NDF package files. Install zips the
 * example template into a fresh folder, points the client at that folder and its targets file
 * through environment variables, and initializes VsTemplates; the folder is kept in Templates.
 * Later tests create projects from NDFWeb.zip, either by path or through the catalog, then build
 * them and read back the files and messages the build produced.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Serialization;
using Dorlevel.Common.Products.Enums;
using Microsoft.Build.Evaluation;
using NDF.Client.Build.Template;
using NDF.Client.Build.VS;
using NDF.Client.MsBuild;
using NDF.Entity;
using NDF.Service.Contracts.DTO;
using NDF.Service.Contracts.Types.Enums;
using Xunit;

namespace NDFClient.Tests
{
    /// <summary>Templates (install, list, create a project), build and publish, and the pre-build task.</summary>
    public class TemplateBuildTests
    {
        /// <summary>
        /// A static initializer, so the zip is made and the environment variables are set at most
        /// once per test run, not once per test.
        /// </summary>
        private static readonly string Templates = Install();

        /// <summary>The example's template (Template/) zipped into a templates folder that the client is pointed at.</summary>
        private static string Install()
        {
            var templates = MsBuildSetup.NewDir("templates");
            // The zip's name is what the creation test passes by path; its project file is
            // expected to be renamed away from NDFWeb.csproj.
            ZipFile.CreateFromDirectory(Path.Combine(AppContext.BaseDirectory, "Template"), Path.Combine(templates, "NDFWeb.zip"));
            Environment.SetEnvironmentVariable("NDF_ProjectTemplatesLocation", templates);
            Environment.SetEnvironmentVariable("NDFClientTargets", Path.Combine(AppContext.BaseDirectory, "NDF.Client.targets"));
            VsTemplates.Initialize();
            return templates;
        }

        [Fact]
        public void Installed_templates_are_listed_and_found_by_template_type_or_product()
        {
            // Single also asserts that the templates folder holds exactly one template, which is
            // why the binary test builds its own zip elsewhere.
            var template = VsTemplates.GetAllTemplates().Single();

            Assert.Equal("NDF B2E Web", template.TemplateName);
            Assert.Equal(NDFTemplateType.B2E, template.TemplateType);
            Assert.Equal(MainProductType.HRM, template.ProductType);
            Assert.Equal(SubProductType.HRM_PDKS, template.SubProductType);
            Assert.Equal(TemplateLanguage.CSharp, template.Language);
            Assert.Contains("Web.config", template.ProjectItems);
            Assert.Same(template, VsTemplates.GetTemplate(NDFTemplateType.B2E, TemplateLanguage.CSharp));
            Assert.Same(template, VsTemplates.GetTemplate(MainProductType.HRM, SubProductType.HRM_PDKS, TemplateLanguage.CSharp));
            // Lookups must return null, not a near match: a different template type, or the main
            // product without the template's sub product, finds nothing.
            Assert.Null(VsTemplates.GetTemplate(NDFTemplateType.HR, TemplateLanguage.CSharp));
            Assert.Null(VsTemplates.GetTemplate(MainProductType.HRM, TemplateLanguage.CSharp));
        }

        [Fact]
        public void A_project_from_a_template_has_its_tokens_replaced_and_its_file_renamed()
        {
            var dir = Path.Combine(MsBuildSetup.NewDir("create"), "Shop");
            Directory.CreateDirectory(dir);
            // A leftover file in the target folder; the assertion below that it is gone shows that
            // creation empties the folder first.
            File.WriteAllText(Path.Combine(dir, "old.txt"), "left from before");
            var guid = Guid.NewGuid();

            var file = VsTemplateHelper.CreateProjectFromTemplate(Path.Combine(Templates, "NDFWeb.zip"), dir, "Shop", guid);

            Assert.Equal(Path.Combine(dir, "Shop.csproj"), file);
            var text = File.ReadAllText(file);
            Assert.Contains("<RootNamespace>Shop</RootNamespace>", text);
            // The GUID appears in two forms: in braces in ProjectGuid and bare in NDFProject.
            Assert.Contains("<ProjectGuid>{" + guid + "}</ProjectGuid>", text);
            Assert.Contains("<NDFProject>" + guid + "</NDFProject>", text);
            Assert.Contains("namespace Shop", File.ReadAllText(Path.Combine(dir, "NDFPage.aspx.cs")));
            Assert.Empty(Directory.GetFiles(dir, "*.vstemplate"));
            Assert.False(File.Exists(Path.Combine(dir, "old.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "NDFWeb.csproj")));
            // Asserts that no extraction folder for the template is left under the program's Temp
            // folder.
            Assert.False(Directory.Exists(Path.Combine(AppContext.BaseDirectory, "Temp", "NDFWeb")));
        }

        [Fact]
        public void A_project_from_a_template_keeps_its_binary_files_byte_for_byte()
        {
            // A separate folder, so this extra zip stays out of the installed templates folder
            // that the listing test expects to hold one entry.
            var zip = Path.Combine(MsBuildSetup.NewDir("binary"), "NDFWebWithImage.zip");
            ZipFile.CreateFromDirectory(Path.Combine(AppContext.BaseDirectory, "Template"), zip);
            var image = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0xFF, 0xC3, 0x28, 0x80 };
            // Update mode adds logo.png to the copied zip, and the entry's bytes are written when
            // the stream and the archive are disposed.
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Update))
            using (var stream = archive.CreateEntry("logo.png").Open())
                stream.Write(image, 0, image.Length);
            var dir = Path.Combine(MsBuildSetup.NewDir("binary"), "Shop");

            VsTemplateHelper.CreateProjectFromTemplate(zip, dir, "Shop", Guid.NewGuid());

            // The file must match byte for byte, while text files in the same run still get their
            // tokens replaced.
            Assert.Equal(image, File.ReadAllBytes(Path.Combine(dir, "logo.png")));
            Assert.Contains("namespace Shop", File.ReadAllText(Path.Combine(dir, "NDFPage.aspx.cs")));
        }

        [Fact]
        public void A_project_from_a_template_builds_and_publishes_with_its_package_files()
        {
            var dir = Path.Combine(MsBuildSetup.NewDir("publish"), "Shop");
            // This overload picks the template from the installed catalog by type and language,
            // not from a zip path.
            VsTemplateHelper.CreateProjectFromTemplate(NDFTemplateType.B2E, TemplateLanguage.CSharp, dir, "Shop");
            var file = Path.Combine(dir, "Shop.csproj");
            // The project is restored first, because the builder is only asked to build and
            // publish.
            Process.Start(new ProcessStartInfo("dotnet", "restore \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();

            var builder = new NDFBuilder(file);
            var messages = new List<NDFBuildEventArgs>();
            builder.BuildMessageReceived += (s, e) => messages.Add(e);
            string publishLocation;
            // The collected build messages become the failure text, so a failed build shows its
            // output.
            Assert.True(builder.BuildAndPublish(MsBuildConfigurationType.Release, out publishLocation), string.Join("\n", messages.Select(m => m.Message)));

            Assert.Equal(Path.Combine(dir, "Publish"), publishLocation);
            foreach (var published in new[] { "Shop.dll", "Web.config", "NDFPage.aspx", Path.Combine("_NDF", "package.xml"), Path.Combine("_NDF", "page.xml") })
                Assert.True(File.Exists(Path.Combine(publishLocation, published)), published);
            Assert.NotEmpty(messages);
            Assert.DoesNotContain(messages, m => m.MessageType == NDFBuildMessageType.Error);

            // Invalid C# forces a compile error on a second build with the same builder; messages
            // are cleared so that only this build's messages are checked.
            File.WriteAllText(Path.Combine(dir, "NDFPage.aspx.cs"), "namespace Shop { public partial class NDFPage { int } }");
            messages.Clear();
            Assert.False(builder.Build(MsBuildConfigurationType.Release));
            var error = messages.First(m => m.MessageType == NDFBuildMessageType.Error);
            // The error gives the file and project by name only, and its Message keeps the
            // compiler's "(line,col): error CS" form.
            Assert.Equal("NDFPage.aspx.cs", error.File);
            Assert.Equal("Shop.csproj", error.Project);
            Assert.Contains("): error CS", error.Message);
        }

        [Fact]
        public void The_pre_build_task_writes_the_package_and_page_files_of_a_valid_project()
        {
            var dir = MsBuildSetup.NewDir("task");
            var file = MsBuildSetup.PlainProject(dir, true);

            // Build without a configuration argument; PlainProject's own empty Build target runs
            // the pre-build task imported from the NDF targets.
            Assert.True(new NDFBuilder(file).Build());

            // package.xml takes its values from NDFProject, the project file's name,
            // NDFProjectType and NDFEnable32bit.
            var info = (ProjectInfo)new XmlSerializer(typeof(ProjectInfo)).Deserialize(new StringReader(File.ReadAllText(Path.Combine(dir, "_NDF", "package.xml"))));
            Assert.Equal("4f1c7c1e-1111-4a4a-9d9d-000000000001", info.Guid);
            Assert.Equal("Plain", info.ProjectName);
            Assert.Equal(NDFTemplateType.HR, info.TemplateType);
            Assert.True(info.Enable32bit);
            var pages = (PageListDTO)new XmlSerializer(typeof(PageListDTO)).Deserialize(new StringReader(File.ReadAllText(Path.Combine(dir, "_NDF", "page.xml"))));
            // Of the Content items, only Default.aspx and Help.html are listed as pages;
            // Web.config, Global.asax and config\app.config are left out.
            Assert.Equal(new[] { "Default.aspx", "Help.html" }, pages.Pages);

            var collection = new ProjectCollection();
            // Reloading the project from disk shows that the task also wrote the two _NDF files
            // and one _NDF folder item into the project file.
            var project = new Project(file, null, null, collection);
            Assert.Contains(@"_NDF\package.xml", project.GetItems("Content").Select(i => i.UnevaluatedInclude));
            Assert.Contains(@"_NDF\page.xml", project.GetItems("Content").Select(i => i.UnevaluatedInclude));
            Assert.Single(project.GetItems("Folder"), i => i.UnevaluatedInclude == "_NDF");
            // Unloading lets the collection release the project it loaded.
            collection.UnloadAllProjects();
        }

        [Fact]
        public void The_pre_build_task_fails_the_build_of_a_project_without_its_parts_and_names_each()
        {
            var dir = MsBuildSetup.NewDir("invalid");
            var builder = new NDFBuilder(MsBuildSetup.PlainProject(dir, false));
            var errors = new List<string>();
            builder.BuildMessageReceived += (s, e) => { if (e.MessageType == NDFBuildMessageType.Error) errors.Add(e.Description); };

            Assert.False(builder.Build());

            // One error for each missing content file in this order, then one for the missing NDF
            // properties, compared as an ordered list.
            Assert.Equal(new[] { "Web.config dosyası bulunamadı", "Global.asax dosyası bulunamadı", "config\\app.config dosyası bulunamadı",
                "NDF proje dosyası geçersiz. Proje özellikleri bulunamadı" }, errors);
            // When validation fails, the task writes no _NDF folder.
            Assert.False(Directory.Exists(Path.Combine(dir, "_NDF")));
        }
    }
}
