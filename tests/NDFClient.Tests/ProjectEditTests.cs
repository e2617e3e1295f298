/*
 * Checks the client's MSBuild helpers against small .csproj files written to new folders. The
 * checks cover reading items as a folder tree and as page or typed lists, adding and removing
 * items through NDFMsBuildProject, adding references, writing app.config settings and serializing
 * a solution. Project writes the project file and Touch writes the files it names, so a test can
 * declare items with or without a file on disk. Results are read back through a separate
 * ProjectCollection, which each test unloads at the end. The assembly attribute turns off parallel
 * runs in this test assembly, where TemplateBuildTests sets process-wide environment variables.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Build.Evaluation;
using NDF.Client.Build.MsBuild;
using NDF.Client.Build.VS;
using NDF.Common.Settings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NDFClient.Tests
{
    /// <summary>Reading and editing projects: items, pages, references, app.config settings, solutions.</summary>
    public class ProjectEditTests
    {
        private static string Project(string dir, string name, string items)
        {
            var file = Path.Combine(dir, name + ".csproj");
            // The file has only a ProjectGuid in braces and one ItemGroup. items is inserted as
            // given, so each caller's string carries its own indentation and newlines.
            File.WriteAllText(file, "<Project>\n  <PropertyGroup><ProjectGuid>{" + Guid.NewGuid() + "}</ProjectGuid></PropertyGroup>\n  <ItemGroup>\n" + items + "  </ItemGroup>\n</Project>\n");
            return file;
        }

        private static void Touch(string dir, params string[] files)
        {
            foreach (var f in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, f)));
                // Each file's text is its own relative path, which is enough where a test only
                // needs the file to exist.
                File.WriteAllText(Path.Combine(dir, f), f);
            }
        }

        [Fact]
        public void Items_are_read_as_a_tree_of_folders_and_files_and_pages_by_their_extension()
        {
            var dir = MsBuildSetup.NewDir("items");
            Touch(dir, "Code/Orders/Order.cs", "Code/Util.cs", "Pages/List.aspx", "Help.html", "Properties/AssemblyInfo.cs");
            var file = Project(dir, "Items", "    <Compile Include=\"Code/Orders/Order.cs\" />\n    <Compile Include=\"Code/Util.cs\" />\n    <Compile Include=\"Properties/AssemblyInfo.cs\" />\n" +
                "    <Content Include=\"Pages/List.aspx\" />\n    <Content Include=\"Help.html\" />\n    <Content Include=\"Missing.aspx\" />\n    <None Include=\"readme.txt\" />\n");

            // The tree is expected to hold only the Compile and Content items whose files exist.
            // It leaves out Properties, the None item and Missing.aspx, lists folders before files
            // at each level, and uses forward slashes in FullName.
            var roots = MsBuildHelper.GetItems(new VsProject(file));

            Assert.Equal(new[] { "Code", "Pages", "Help.html" }, roots.Select(i => i.FullName));
            var code = roots[0];
            Assert.IsType<VsFolder>(code);
            Assert.Equal(new[] { "Code/Orders", "Code/Util.cs" }, code.Items.Select(i => i.FullName));
            Assert.IsType<VsFile>(code.Items[0].Items.Single());
            // GetPageItems reads the file itself and picks .aspx and .html items by extension, so
            // Missing.aspx is listed although it has no file. GetItems with "Compile" keeps the
            // declared order.
            Assert.Equal(new[] { "Pages/List.aspx", "Help.html", "Missing.aspx" }, MsBuildHelper.GetPageItems(file));
            Assert.Equal(new[] { "Code/Orders/Order.cs", "Code/Util.cs", "Properties/AssemblyInfo.cs" }, MsBuildHelper.GetItems(file, "Compile"));
            // A project file that does not exist makes GetItems throw.
            Assert.Throws<Exception>(() => MsBuildHelper.GetItems(new VsProject(Path.Combine(dir, "none.csproj"))));
        }

        [Fact]
        public void An_item_is_added_with_its_files_and_sub_items_once_and_removed_with_its_file()
        {
            var dir = MsBuildSetup.NewDir("add");
            var file = Project(dir, "Add", "");
            using (var project = new NDFMsBuildProject(file))
            {
                // The sub item is a code-behind file that is written with its own content and tied
                // to the page.
                project.AddItem("Content", "Pages/New.aspx", "<html/>",
                    new[] { new NDFProjectSubItem { Item = "Pages/New.aspx.cs", ItemType = "Compile", SubType = MsBuildSubItemType.ASPX_CODE_BEHIND } }, new[] { "class New { }" });
                Assert.True(project.IsDirty);
                // CreateBuilder throws while the project has unsaved changes.
                Assert.Throws<Exception>(() => project.CreateBuilder());
                // This is the same page in another case and with backslashes. The Single on
                // Content items after saving shows that no second item is added.
                project.AddItem("Content", @"PAGES\new.aspx", (string)null, null, null);
                // A rooted path is refused with an exception.
                Assert.Throws<Exception>(() => project.AddItem("Content", Path.Combine(dir, "x.aspx")));
                project.Save();
                Assert.NotNull(project.CreateBuilder());
            }

            Assert.Equal("<html/>", File.ReadAllText(Path.Combine(dir, "Pages", "New.aspx")));
            Assert.Equal("class New { }", File.ReadAllText(Path.Combine(dir, "Pages", "New.aspx.cs")));
            // A new ProjectCollection reads what Save wrote to disk, not what the
            // NDFMsBuildProject held in memory.
            var collection = new ProjectCollection();
            var loaded = new Project(file, null, null, collection);
            Assert.Single(loaded.GetItems("Content"));
            var code = loaded.GetItems("Compile").Single();
            // The include is stored with a backslash, DependentUpon holds only the page's file
            // name, and the sub type is written as ASPXCodeBehind.
            Assert.Equal(@"Pages\New.aspx.cs", code.UnevaluatedInclude);
            Assert.Equal("New.aspx", code.GetMetadataValue("DependentUpon"));
            Assert.Equal("ASPXCodeBehind", code.GetMetadataValue("SubType"));
            collection.UnloadAllProjects();

            using (var project = new NDFMsBuildProject(file))
            {
                // RemoveItem also deletes the page's file. The code-behind entry is then removed
                // by absolute path through MsBuildHelper.
                project.RemoveItem("Pages/New.aspx");
                project.Save();
            }
            MsBuildHelper.RemoveItemFromProject(file, Path.Combine(dir, "Pages", "New.aspx.cs"));
            Assert.False(File.Exists(Path.Combine(dir, "Pages", "New.aspx")));
            // A null item type lists items of every type, so an empty result means nothing is left
            // in the project.
            Assert.Empty(MsBuildHelper.GetItems(file, null));
        }

        [Fact]
        public void A_binary_item_keeps_the_builder_until_the_project_is_saved()
        {
            var file = Project(MsBuildSetup.NewDir("binary"), "Binary", "");
            using (var project = new NDFMsBuildProject(file))
            {
                // Byte content counts as an unsaved change, as text does. The project is then
                // disposed without Save.
                project.AddItem("Content", "logo.png", new byte[] { 1, 2 });
                Assert.Throws<Exception>(() => project.CreateBuilder());
            }
        }

        [Fact]
        public void A_removal_keeps_the_builder_until_the_project_is_saved()
        {
            var file = Project(MsBuildSetup.NewDir("removal"), "Removal", "    <Content Include=\"old.aspx\" />\n");
            using (var project = new NDFMsBuildProject(file))
            {
                project.RemoveItem("old.aspx");
                Assert.Throws<Exception>(() => project.CreateBuilder());
            }
        }

        [Fact]
        public void An_item_with_a_space_in_its_path_is_removed()
        {
            var dir = MsBuildSetup.NewDir("space");
            var file = Project(dir, "Space", "    <Content Include=\"My Page.aspx\" />\n");
            // The absolute path with a space has to match the plain include "My Page.aspx".
            MsBuildHelper.RemoveItemFromProject(file, Path.Combine(dir, "My Page.aspx"));
            Assert.Empty(MsBuildHelper.GetItems(file, null));
        }

        [Fact]
        public void Content_items_are_read_again_from_the_same_file()
        {
            var file = Project(MsBuildSetup.NewDir("content"), "Content", "    <Content Include=\"a.aspx\" />\n");
            Assert.Equal(new[] { "a.aspx" }, MsBuildHelper.GetUnevaluatedContentItems(file));
            // A second read of the same file must give the same list as the first.
            Assert.Equal(new[] { "a.aspx" }, MsBuildHelper.GetUnevaluatedContentItems(file));
        }

        [Fact]
        public void Assembly_and_project_references_are_added_once_relative_to_the_project()
        {
            var dir = MsBuildSetup.NewDir("refs");
            var web = Project(Directory.CreateDirectory(Path.Combine(dir, "Web")).FullName, "Web", "");
            var lib = Project(Directory.CreateDirectory(Path.Combine(dir, "Lib")).FullName, "Lib", "");
            var assembly = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "bin")).FullName, "NDF.Common.dll");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "NDF.Common.dll"), assembly);

            MsBuildHelper.AddReference(web, assembly, true);
            // The second call, with specificVersion false, adds nothing: the single reference from
            // the first call keeps SpecificVersion True.
            MsBuildHelper.AddReference(web, assembly, false);
            MsBuildHelper.AddProjectReference(web, lib);
            // Adding the same project reference twice also leaves a single item.
            MsBuildHelper.AddProjectReference(web, lib);

            var collection = new ProjectCollection();
            var project = new Project(web, null, null, collection);
            var reference = project.GetItems("Reference").Single();
            // The include is the full assembly name read from the copied dll. HintPath is relative
            // to Web's folder, here ..\bin\NDF.Common.dll.
            Assert.StartsWith("NDF.Common, Version=", reference.UnevaluatedInclude);
            Assert.Equal(Path.Combine("..", "bin", "NDF.Common.dll"), reference.GetMetadataValue("HintPath"));
            Assert.Equal("True", reference.GetMetadataValue("SpecificVersion"));
            var projectReference = project.GetItems("ProjectReference").Single();
            Assert.Equal(Path.Combine("..", "Lib", "Lib.csproj"), projectReference.UnevaluatedInclude);
            // Project metadata carries Lib's ProjectGuid as written in its file, braces included.
            // Name is the project file name without its extension.
            Assert.Equal(new Project(lib, null, null, collection).GetPropertyValue("ProjectGuid"), projectReference.GetMetadataValue("Project"));
            Assert.Equal("Lib", projectReference.GetMetadataValue("Name"));
            collection.UnloadAllProjects();
        }

        [Fact]
        public void Settings_are_written_to_the_app_config_and_read_back_by_key()
        {
            var dir = MsBuildSetup.NewDir("settings");
            var file = Project(dir, "Settings", "");
            using (var project = new NDFMsBuildProject(file))
            {
                // SetSettings writes to config/app.config under the project folder and adds that
                // file to the project as a Content item.
                project.SetSettings(new NDFDbSettings { ConnectionString = "Data Source=shop.db" });
                project.Save();
            }

            var config = new AppConfigFile(Path.Combine(dir, "config", "app.config"));
            Assert.Equal("Data Source=shop.db", config.GetValue("ConnectionString"));
            // A key that is not present reads as null.
            Assert.Null(config.GetValue("Missing"));
            Assert.Equal(new[] { @"config\app.config" }, MsBuildHelper.GetItems(file, "Content"));

            var quoted = Path.Combine(dir, "quoted.config");
            // One key holds both quote kinds, written as &quot; and ', and another holds an
            // apostrophe. GetValue has to find each by its plain text.
            File.WriteAllText(quoted, "<configuration><appSettings><add key=\"a&quot;b'c\" value=\"both\" /><add key=\"it's\" value=\"single\" /></appSettings></configuration>");
            Assert.Equal("both", new AppConfigFile(quoted).GetValue("a\"b'c"));
            Assert.Equal("single", new AppConfigFile(quoted).GetValue("it's"));
        }

        [Fact]
        public void A_solution_is_written_with_each_project_once()
        {
            var dir = MsBuildSetup.NewDir("sln");
            var web = Project(Directory.CreateDirectory(Path.Combine(dir, "Web")).FullName, "Web", "");
            var lib = Project(Directory.CreateDirectory(Path.Combine(dir, "Lib")).FullName, "Lib", "");
            using (var solution = new NDFMsBuildSolution())
            {
                solution.AddProject(web);
                solution.AddProject(lib);
                // Adding a project that is already in the solution throws.
                Assert.Throws<Exception>(() => solution.AddProject(lib));
                solution.Serialize(Path.Combine(dir, "All.sln"));
                var text = File.ReadAllText(Path.Combine(dir, "All.sln"));
                foreach (var p in solution.Projects)
                {
                    // The expected GUID is the project's GUID in braces and upper case, as the
                    // .sln text is checked for it.
                    var guid = Guid.Parse(p.ProjectGuid).ToString("B").ToUpperInvariant();
                    // Each project line holds the name twice and the path relative to All.sln,
                    // Name\Name.csproj, because the solution sits in the parent folder of Web and
                    // Lib.
                    Assert.Contains("\"" + p.ProjectName + "\", \"" + p.ProjectName + "\\" + p.ProjectName + ".csproj\", \"" + guid + "\"", text);
                    // Each project also gets a Release|Any CPU build line.
                    Assert.Contains(guid + ".Release|Any CPU.Build.0 = Release|Any CPU", text);
                }
            }
        }
    }
}
