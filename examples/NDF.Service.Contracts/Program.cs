/*
 * Drives the NDF management service step by step from a console program. It publishes a zip
 * package built in memory, finds the project by name in the project list, gives it a menu built
 * from its own page list and saves that menu. The saved menu is then read back to get the Ids the
 * service assigned, and those Ids tie a new group, its SSO member and one page together. The last
 * query asks for the menu as that user is allowed to see it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using NDF.Service.Contracts.DTO;
using NDF.Service.Contracts.Proxy;
using NDF.Service.Contracts.Services.Request;

namespace NDF.Client.Example
{
    /// <summary>
    /// Pings the NDF management service, publishes a small package (_NDF\package.xml and page.xml),
    /// gives the project a menu, makes a group with the SSO user "user" that may open the page, and
    /// prints that user's menu.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            var client = ManagementServiceClient.Instance();
            // Only the result code is printed, since no message is passed.
            Print("ping", client.TestCall().ResultCode, null);

            var publish = client.Publish(new PublishRequest { Package = Package("ExampleShop", "B2E", "Default.aspx", "Orders.aspx") });
            Print("publish", publish.ResultCode, publish.ResultMessage);

            // Single throws unless exactly one project is named ExampleShop.
            var project = client.GetProjectListWithMenu(new GetProjectListRequest()).Projects.Single(p => p.ProjectName == "ExampleShop");
            Console.WriteLine("project {0} ({1}), pages: {2}", project.ProjectName, project.ProjectType, string.Join(", ", project.Pages));

            // One folder holds a page item for each published page, named by the file name without
            // its extension, so "Orders.aspx" shows as "Orders". These items carry no Id yet.
            project.Menu = new List<MenuItemDTO>
            {
                new MenuFolderDTO { DisplayName = "Sales", SubItems = project.Pages.Select(p => (MenuItemDTO)new MenuPageDTO { DisplayName = Path.GetFileNameWithoutExtension(p), RawUrl = p }).ToList() }
            };
            Print("save menus", client.SaveProjectMenus(new SaveMenuListRequest { Projects = new[] { project } }).ResultCode, null);

            var ssoUsers = client.GetSsoUsers();
            // The names are joined with ", " and the result message follows directly, with no
            // separator between them.
            Print("sso users", ssoUsers.ResultCode, string.Join(", ", ssoUsers.SsoUsers.Select(u => u.UserName)) + ssoUsers.ResultMessage);
            var ssoUser = ssoUsers.SsoUsers.SingleOrDefault(u => u.UserName == "user");
            // Without an SSO user named "user" the example stops with exit code 1. SingleOrDefault
            // throws if there are several.
            if (ssoUser == null) return 1;
            // The ticks suffix gives each run's group a new name.
            client.SaveGroup(new SaveGroupRequest { Group = new GroupDTO { Name = "Sales " + DateTime.Now.Ticks } });
            // The new group is taken to be the last one in the list. The save call's result is not
            // read.
            var group = client.GetUserGroups().Groups.Last();
            client.AddUsersToGroup(new AddUserToGroupRequest { GroupId = group.Id.Value, Users = new[] { new UserDTO { SsoUserId = ssoUser.Id, Name = ssoUser.NameSurname } } });

            // The menu is read back because only the saved copy holds Ids. The page is looked up
            // in the first item, which the cast expects to be the folder built above.
            var menu = client.GetProjectListWithMenu(new GetProjectListRequest()).Projects.Single(p => p.ProjectName == "ExampleShop").Menu;
            var orders = ((MenuFolderDTO)menu[0]).SubItems.OfType<MenuPageDTO>().Single(p => p.RawUrl == "Orders.aspx");
            client.AddGroupAccessRightForMenu(new AddGroupRightForMenuRequest { GroupId = group.Id.Value, MenuId = orders.Id.Value });
            Console.WriteLine("groups of {0}: {1}", orders.DisplayName, string.Join(", ", client.GetGroupListForMenu(new GetGroupListForMenuRequest { MenuId = orders.Id.Value }).Groups.Select(g => g.Name)));

            // Fetches the menu for this SSO user's Id. Its pages are printed with URLs built from
            // a "user" parameter set to that Id.
            var mine = client.GetProjectListWithAuthorizeMenu(new GetProjectListWithAuthorizeMenuRequest { SsoUserId = ssoUser.Id }).Projects.Single(p => p.ProjectName == "ExampleShop");
            foreach (var folder in mine.Menu.OfType<MenuFolderDTO>())
                foreach (var page in folder.SubItems.OfType<MenuPageDTO>())
                    Console.WriteLine("menu of {0}: {1} / {2} -> {3}", ssoUser.UserName, folder.DisplayName, page.DisplayName,
                        page.Url(new Dictionary<string, string> { { "user", ssoUser.Id.ToString() } }));
            return 0;
        }

        private static void Print(string what, ResultCodes code, string message)
        {
            // The message is added in parentheses only when it is not null or empty, as in
            // "publish: <code> (<message>)".
            Console.WriteLine("{0}: {1}{2}", what, code, string.IsNullOrEmpty(message) ? "" : " (" + message + ")");
        }

        /// <summary>A package as a published NDF project holds it: the site files and _NDF\package.xml, page.xml.</summary>
        private static Stream Package(string name, string templateType, params string[] pages)
        {
            var stream = new MemoryStream();
            // leaveOpen is true, so disposing the archive writes the zip's directory but keeps the
            // MemoryStream usable.
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                // A fresh Guid is written on every call. The name and template type are inserted
                // as given.
                Write(zip, "_NDF/package.xml", "<ProjectInfo><Guid>" + Guid.NewGuid() + "</Guid><ProjectName>" + name + "</ProjectName><TemplateType>" + templateType +
                    "</TemplateType><Enable32bit>false</Enable32bit></ProjectInfo>");
                // page.xml lists each page in its own pages element, in the order the pages were
                // passed.
                Write(zip, "_NDF/page.xml", "<lookupList xmlns=\"http://www.dorlevel.com.tr/NDF/\">" + string.Concat(pages.Select(p => "<pages>" + p + "</pages>")) + "</lookupList>");
                // Every page also gets a small HTML file under its own name at the root of the
                // zip.
                foreach (var page in pages) Write(zip, page, "<html><body>" + page + "</body></html>");
            }
            // Rewinds the stream so the service reads the package from its first byte.
            stream.Position = 0;
            return stream;
        }

        private static void Write(ZipArchive zip, string entry, string text)
        {
            // Disposing the writer flushes it and closes the entry's stream. StreamWriter writes
            // UTF-8 by default.
            using (var writer = new StreamWriter(zip.CreateEntry(entry).Open())) writer.Write(text);
        }
    }
}
