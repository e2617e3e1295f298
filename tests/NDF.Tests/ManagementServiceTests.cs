/*
 * Every test talks to one running management service held by the shared NdfFixture. Being in the
 * "ndf" collection, the tests never run in parallel but do share one service and its data. Each
 * test therefore uses its own project, group or host names so that what earlier tests leave behind
 * doesn't collide. The service reports failures as ResultCodes.Error with a message, not as
 * exceptions, which is why most checks compare ResultCode. Publish and Project are the helpers the
 * project tests build on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using NDF.Service.Contracts.DTO;
using NDF.Service.Contracts.Proxy;
using NDF.Service.Contracts.Services.Request;
using NDF.Service.Contracts.Types.Enums;
using Xunit;

namespace NDF.Tests
{
    /// <summary>Each operation family of the management service through the 026 client.</summary>
    [Collection("ndf")]
    public class ManagementServiceTests
    {
        /// <summary>
        /// Gives the tests the client, the deploy folder, Call for reaching other service
        /// operations, and the package builder.
        /// </summary>
        private readonly NdfFixture _ndf;

        public ManagementServiceTests(NdfFixture ndf)
        {
            _ndf = ndf;
        }

        private ProjectDTO Project(string name)
        {
            // Null means no project has this name, which several tests assert after a refusal or a
            // delete.
            return _ndf.Client.GetProjectListWithMenu(new GetProjectListRequest()).Projects.SingleOrDefault(p => p.ProjectName == name);
        }

        private ProjectDTO Publish(string name, string type, params string[] pages)
        {
            // Fails with the service's own message if publishing doesn't succeed, then re-reads
            // the project so callers get the stored id, pages and type.
            var response = _ndf.Client.Publish(new PublishRequest { Package = NdfFixture.Package(name, type, pages) });
            Assert.True(response.ResultCode == ResultCodes.Success, response.ResultMessage);
            return Project(name);
        }

        [Fact]
        public void Ping_answers_and_a_service_that_is_not_there_gives_an_error_response()
        {
            Assert.Equal(ResultCodes.Success, _ndf.Client.TestCall().ResultCode);
            // The second call shows the same client still answers after a call.
            Assert.Equal(ResultCodes.Success, _ndf.Client.TestCall().ResultCode);

            // DownClient points at a port where nothing listens. The test expects the connection
            // failure to come back as an Error response with a message, not as an exception.
            var down = new DownClient().TestCall();
            Assert.Equal(ResultCodes.Error, down.ResultCode);
            Assert.False(string.IsNullOrEmpty(down.ResultMessage));
        }

        [Fact]
        public void Publish_registers_the_package_project_with_its_pages_and_files()
        {
            var project = Publish("PubShop", "B2E", "Default.aspx", "Orders/List.aspx");

            Assert.Equal(NDFTemplateType.B2E, project.ProjectType);
            Assert.True(project.IsActive);
            Assert.Equal(new[] { "Default.aspx", "Orders/List.aspx" }, project.Pages);
            // Pages land under the deploy folder in a directory named after the project, keeping
            // their sub-folders, and the package file is kept under _NDF.
            Assert.True(File.Exists(Path.Combine(_ndf.DeployFolder, "PubShop", "Orders", "List.aspx")));
            Assert.True(File.Exists(Path.Combine(_ndf.DeployFolder, "PubShop", "_NDF", "package.xml")));

            // Publishing again replaces the pages, the project stays one.
            Assert.Equal(project.Id, Publish("PubShop", "B2E", "Default.aspx").Id);
            // After republishing, the page list holds only the new package's pages.
            Assert.Equal(new[] { "Default.aspx" }, Project("PubShop").Pages);
        }

        [Fact]
        public void Publish_refuses_a_package_without_its_package_file()
        {
            // Passing null as the type builds a package without its package file. The refusal
            // names the missing file, and no project is registered.
            var response = _ndf.Client.Publish(new PublishRequest { Package = NdfFixture.Package("NoInfo", null, "a.aspx") });

            Assert.Equal(ResultCodes.Error, response.ResultCode);
            Assert.Contains("package.xml", response.ResultMessage);
            Assert.Null(Project("NoInfo"));
        }

        [Fact]
        public void Projects_are_listed_by_template_type_enabled_disabled_and_deleted()
        {
            Publish("LifeHr", "HR", "a.aspx");
            Publish("LifeCrm", "CRM", "b.aspx");

            // The template-type filter keeps the HR project and leaves out the CRM one.
            var hr = _ndf.Call(s => s.GetProjectList(new GetProjectListRequest { TemplateType = NDFTemplateType.HR })).Projects;
            Assert.Contains(hr, p => p.ProjectName == "LifeHr");
            Assert.DoesNotContain(hr, p => p.ProjectName == "LifeCrm");

            Assert.Equal(ResultCodes.Success, _ndf.Call(s => s.DisableProject(new DisableProjectRequest { ProjectName = "LifeHr" })).ResultCode);
            // A disabled project is still listed, but inactive, and it drops out of the authorised
            // menu list for SSO user 1.
            Assert.False(Project("LifeHr").IsActive);
            Assert.DoesNotContain(_ndf.Client.GetProjectListWithAuthorizeMenu(new GetProjectListWithAuthorizeMenuRequest { SsoUserId = 1 }).Projects, p => p.ProjectName == "LifeHr");
            Assert.Equal(ResultCodes.Success, _ndf.Call(s => s.EnableProject(new EnableProjectRequest { ProjectName = "LifeHr" })).ResultCode);
            Assert.True(Project("LifeHr").IsActive);

            // DeleteFiles removes only that project's folder; the other project's files stay.
            var deleted = _ndf.Call(s => s.DeleteProject(new DeleteProjectRequest { ProjectName = "LifeHr", DeleteFiles = true }));
            Assert.Equal(ResultCodes.Success, deleted.ResultCode);
            Assert.Null(Project("LifeHr"));
            Assert.False(Directory.Exists(Path.Combine(_ndf.DeployFolder, "LifeHr")));
            Assert.True(Directory.Exists(Path.Combine(_ndf.DeployFolder, "LifeCrm")));

            // Deleting or enabling a project that no longer exists reports Error.
            Assert.Equal(ResultCodes.Error, _ndf.Call(s => s.DeleteProject(new DeleteProjectRequest { ProjectName = "LifeHr" })).ResultCode);
            Assert.Equal(ResultCodes.Error, _ndf.Call(s => s.EnableProject(new EnableProjectRequest { ProjectName = "LifeHr" })).ResultCode);
        }

        [Fact]
        public void Servers_are_registered_listed_and_unregistered()
        {
            // Servers are keyed by host name, and the IIS version and 32-bit flag round-trip
            // unchanged.
            var register = _ndf.Call(s => s.RegisterServer(new RegisterServerRequest { Server = new ServerDTO { HostName = "web01", IISVersion = 10, Is32Bit = true } }));
            Assert.Equal(ResultCodes.Success, register.ResultCode);
            var server = _ndf.Call(s => s.GetServerList(new GetServerListRequest())).Servers.Single(x => x.HostName == "web01");
            Assert.Equal(10, server.IISVersion);
            Assert.True(server.Is32Bit);

            Assert.Equal(ResultCodes.Success, _ndf.Call(s => s.UnregisterServer(new UnregisterServerRequest { HostName = "web01" })).ResultCode);
            Assert.DoesNotContain(_ndf.Call(s => s.GetServerList(new GetServerListRequest())).Servers, x => x.HostName == "web01");
            // Unregistering works by host name, and a second unregister of the same host reports
            // Error.
            Assert.Equal(ResultCodes.Error, _ndf.Call(s => s.UnregisterServer(new UnregisterServerRequest { HostName = "web01" })).ResultCode);
        }

        [Fact]
        public void Saved_menus_come_back_as_a_tree_and_a_second_save_keeps_ids_and_drops_what_is_left_out()
        {
            var project = Publish("MenuShop", "B2B", "a.aspx", "b.aspx");
            project.Menu = new List<MenuItemDTO>
            {
                new MenuFolderDTO { DisplayName = "Sales", Order = 1, SubItems = new List<MenuItemDTO>
                {
                    new MenuPageDTO { DisplayName = "A", RawUrl = "a.aspx", Order = 1 },
                    new MenuPageDTO { DisplayName = "B", RawUrl = "b.aspx", Order = 2 }
                } }
            };
            // SaveProjectMenus takes whole projects and stores their Menu trees. On reading back,
            // folders and pages come as their own DTO types, hence the casts.
            Assert.Equal(ResultCodes.Success, _ndf.Client.SaveProjectMenus(new SaveMenuListRequest { Projects = new[] { project } }).ResultCode);

            var folder = (MenuFolderDTO)Project("MenuShop").Menu.Single();
            Assert.Equal("Sales", folder.DisplayName);
            Assert.Equal(new[] { "a.aspx", "b.aspx" }, folder.SubItems.Cast<MenuPageDTO>().Select(p => p.RawUrl));
            // Keeps page A so its id can be compared after the second save.
            var a = folder.SubItems[0];

            folder.SubItems.RemoveAt(1);
            a.DisplayName = "A2";
            project.Menu = new List<MenuItemDTO> { folder };
            // The second save reuses the read-back folder and page with their ids, drops page B,
            // and renames A.
            _ndf.Client.SaveProjectMenus(new SaveMenuListRequest { Projects = new[] { project } });

            var again = (MenuFolderDTO)Project("MenuShop").Menu.Single();
            // The folder and page A keep their ids and A's new name is stored, while B, left out
            // of the tree, is removed.
            Assert.Equal(folder.Id, again.Id);
            Assert.Equal(new[] { "A2" }, again.SubItems.Select(p => p.DisplayName));
            Assert.Equal(a.Id, again.SubItems[0].Id);

            // Saving menus for a project that is not registered reports Error.
            Assert.Equal(ResultCodes.Error, _ndf.Client.SaveProjectMenus(new SaveMenuListRequest { Projects = new[] { new ProjectDTO { ProjectName = "Nowhere" } } }).ResultCode);
        }

        [Fact]
        public void Groups_are_saved_filled_with_sso_users_emptied_and_deleted()
        {
            // Saving a group without an Id creates it. Saving again with its Id updates the same
            // group, here adding a description.
            Assert.Equal(ResultCodes.Success, _ndf.Client.SaveGroup(new SaveGroupRequest { Group = new GroupDTO { Name = "Accounting" } }).ResultCode);
            var group = _ndf.Client.GetUserGroups().Groups.Single(g => g.Name == "Accounting");
            _ndf.Client.SaveGroup(new SaveGroupRequest { Group = new GroupDTO { Id = group.Id, Name = "Accounting", Description = "money" } });

            // Users are added by SSO id, and each gets its own Id in the group, separate from
            // SsoUserId. The test expects them listed as 2 then 3.
            var add = _ndf.Client.AddUsersToGroup(new AddUserToGroupRequest { GroupId = group.Id.Value, Users = new[] { new UserDTO { SsoUserId = 2, Name = "Deneme" }, new UserDTO { SsoUserId = 3, Name = "Other" } } });
            Assert.Equal(ResultCodes.Success, add.ResultCode);
            var users = _ndf.Client.GetUsers(new GetUserListRequest { GroupId = group.Id }).Users;
            Assert.Equal(new int?[] { 2, 3 }, users.Select(u => u.SsoUserId));
            Assert.Equal("money", _ndf.Client.GetUserGroups().Groups.Single(g => g.Id == group.Id).Description);

            // Removal is by the group user's Id, not by SsoUserId. Removing the same one again
            // reports Error.
            Assert.Equal(ResultCodes.Success, _ndf.Client.RemoveUserFromGroup(new RemoveUserFromGroupRequest { GroupId = group.Id.Value, UserId = users[0].Id.Value }).ResultCode);
            Assert.Equal(new int?[] { 3 }, _ndf.Client.GetUsers(new GetUserListRequest { GroupId = group.Id }).Users.Select(u => u.SsoUserId));
            Assert.Equal(ResultCodes.Error, _ndf.Client.RemoveUserFromGroup(new RemoveUserFromGroupRequest { GroupId = group.Id.Value, UserId = users[0].Id.Value }).ResultCode);

            Assert.Equal(ResultCodes.Success, _ndf.Client.DeleteGroup(new DeleteGroupRequest { GroupId = group.Id.Value }).ResultCode);
            Assert.DoesNotContain(_ndf.Client.GetUserGroups().Groups, g => g.Id == group.Id);
            // After the group is deleted, adding users to it reports Error, even with an empty
            // user list.
            Assert.Equal(ResultCodes.Error, _ndf.Client.AddUsersToGroup(new AddUserToGroupRequest { GroupId = group.Id.Value, Users = new UserDTO[0] }).ResultCode);
        }

        [Fact]
        public void A_user_sees_the_menu_items_his_groups_hold_rights_on_and_an_admin_sees_all()
        {
            var project = Publish("RightsShop", "Recruit", "a.aspx", "b.aspx");
            project.Menu = new List<MenuItemDTO>
            {
                new MenuFolderDTO { DisplayName = "F", SubItems = new List<MenuItemDTO> { new MenuPageDTO { DisplayName = "A", RawUrl = "a.aspx" }, new MenuPageDTO { DisplayName = "B", RawUrl = "b.aspx" } } },
                new MenuPageDTO { DisplayName = "Top", RawUrl = "top.aspx" }
            };
            _ndf.Client.SaveProjectMenus(new SaveMenuListRequest { Projects = new[] { project } });
            // Rights attach to saved menu ids, so page B's id is read back after the save.
            var b = ((MenuFolderDTO)Project("RightsShop").Menu[0]).SubItems[1];

            _ndf.Client.SaveGroup(new SaveGroupRequest { Group = new GroupDTO { Name = "Readers" } });
            var group = _ndf.Client.GetUserGroups().Groups.Single(g => g.Name == "Readers");
            _ndf.Client.AddUsersToGroup(new AddUserToGroupRequest { GroupId = group.Id.Value, Users = new[] { new UserDTO { SsoUserId = 2 } } });
            // The group's right is granted on page B alone, and the menu lists Readers as its only
            // group.
            Assert.Equal(ResultCodes.Success, _ndf.Client.AddGroupAccessRightForMenu(new AddGroupRightForMenuRequest { GroupId = group.Id.Value, MenuId = b.Id.Value }).ResultCode);
            Assert.Equal(new[] { "Readers" }, _ndf.Client.GetGroupListForMenu(new GetGroupListForMenuRequest { MenuId = b.Id.Value }).Groups.Select(g => g.Name));

            // Returns the RightsShop menu under the Recruit template as the given SSO user is
            // allowed to see it.
            Func<int, List<MenuItemDTO>> menuOf = user => _ndf.Client.GetProjectListWithAuthorizeMenu(new GetProjectListWithAuthorizeMenuRequest { SsoUserId = user, TemplateType = NDFTemplateType.Recruit })
                .Projects.Single(p => p.ProjectName == "RightsShop").Menu;
            // User 2 holds a right on B only, through Readers, and sees folder F with just B in
            // it. The folder is kept as B's parent, while A and the top-level page are hidden.
            var mine = menuOf(2);
            Assert.Equal("F", mine.Single().DisplayName);
            Assert.Equal(new[] { "B" }, ((MenuFolderDTO)mine.Single()).SubItems.Select(i => i.DisplayName));
            // User 3 is in no group and sees nothing, user 1 sees both top-level items, and
            // unknown SSO id 99 gets an Error response.
            Assert.Empty(menuOf(3));
            Assert.Equal(2, menuOf(1).Count);
            Assert.Equal(ResultCodes.Error, _ndf.Client.GetProjectListWithAuthorizeMenu(new GetProjectListWithAuthorizeMenuRequest { SsoUserId = 99 }).ResultCode);

            // Revoking the right empties user 2's menu and the menu's group list. Granting a right
            // on a menu id that doesn't exist reports Error.
            Assert.Equal(ResultCodes.Success, _ndf.Client.RemoveGroupAccessRightForMenu(new AddGroupRightForMenuRequest { GroupId = group.Id.Value, MenuId = b.Id.Value }).ResultCode);
            Assert.Empty(menuOf(2));
            Assert.Empty(_ndf.Client.GetGroupListForMenu(new GetGroupListForMenuRequest { MenuId = b.Id.Value }).Groups);
            Assert.Equal(ResultCodes.Error, _ndf.Client.AddGroupAccessRightForMenu(new AddGroupRightForMenuRequest { GroupId = group.Id.Value, MenuId = 99999 }).ResultCode);
        }

        [Fact]
        public void Sso_users_come_from_the_sso_service()
        {
            // SSO users come back in the SSO service's order, with admin first and IsAdmin set,
            // and user second.
            var users = _ndf.Client.GetSsoUsers().SsoUsers;

            Assert.Equal(new[] { "admin", "user", "other" }, users.Select(u => u.UserName));
            Assert.True(users[0].IsAdmin);
            Assert.False(users[1].IsAdmin);
            Assert.Equal("Deneme", users[1].NameSurname);
        }

        /// <summary>The client at a port where nothing listens.</summary>
        private class DownClient : ManagementServiceConnectBase<DownClient>
        {
            /// <summary>
            /// Only the endpoint is overridden, so DownClient keeps the base client's calls but
            /// every call fails to connect.
            /// </summary>
            protected override string GetEndPointAddress()
            {
                return "net.tcp://127.0.0.1:" + NdfFixture.FreePort() + "/NDFManagementService";
            }
        }
    }
}
