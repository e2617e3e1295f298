// Stand-in for the product's NDF management service (not in the repo): the operations of INDFManagementService.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dorlevel.Framework.SsoService.SsoClient;
using NDF.Service.Contracts.DTO;
using NDF.Service.Contracts.Services;
using NDF.Service.Contracts.Services.Request;
using NDF.Service.Contracts.Services.Response;
using NDF.Service.Contracts.Types.Enums;
using SsoResultCodes = Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes;

namespace NDF.ManagementService
{
    /// <summary>
    /// Every operation answers with a response; a failure is ResultCode Error with its message.
    /// Publish takes a zip package of a published NDF project (its _NDF\package.xml and _NDF\page.xml,
    /// as the NDF pre-build task writes them, and the site files), unpacks it into the deploy folder
    /// and registers the project with its pages. There is no IIS here: deleting a project's IIS
    /// applications only gives a warning.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class NdfManagementServiceImpl : INDFManagementService
    {
        private const string ProjectColumns = "SELECT Id, ProjectName, DisplayName, ProjectCode, ProjectType, IsActive FROM Projects";
        private readonly NdfStore _store;

        public NdfManagementServiceImpl(NdfStore store)
        {
            _store = store;
        }

        public string Ping()
        {
            return Environment.MachineName;
        }

        #region Projects

        public PublishResponse Publish(PublishRequest request)
        {
            try
            {
                var package = new MemoryStream();
                request.Package.CopyTo(package);
                using (var zip = new ZipArchive(package, ZipArchiveMode.Read))
                {
                    var packageEntry = zip.Entries.FirstOrDefault(e => EntryName(e).EndsWith(CommonConstants.NDF_DIRECTORY + "/" + CommonConstants.PACKAGE_FILE, StringComparison.OrdinalIgnoreCase));
                    if (packageEntry == null)
                        return new PublishResponse { ResultCode = ResultCodes.Error, ResultMessage = "Paket dosyası (" + CommonConstants.PACKAGE_FILE + ") bulunamadı" };
                    var root = EntryName(packageEntry).Substring(0, EntryName(packageEntry).Length - (CommonConstants.NDF_DIRECTORY + "/" + CommonConstants.PACKAGE_FILE).Length);

                    // Read as text: the task writes UTF-8 files that declare utf-16.
                    XDocument info;
                    using (var s = new StreamReader(packageEntry.Open())) info = XDocument.Parse(s.ReadToEnd());
                    var name = Value(info, "ProjectName");
                    NDFTemplateType type;
                    if (string.IsNullOrEmpty(name) || !Enum.TryParse(Value(info, "TemplateType"), out type))
                        return new PublishResponse { ResultCode = ResultCodes.Error, ResultMessage = "Paket dosyası geçersiz: proje adı ya da tipi yok" };

                    var pages = new List<string>();
                    var pagesEntry = zip.GetEntry(packageEntry.FullName.Substring(0, packageEntry.FullName.Length - CommonConstants.PACKAGE_FILE.Length) + CommonConstants.PAGES_FILE);
                    if (pagesEntry != null)
                        using (var s = new StreamReader(pagesEntry.Open())) pages = ((PageListDTO)new XmlSerializer(typeof(PageListDTO)).Deserialize(new StringReader(s.ReadToEnd()))).Pages;

                    var target = Path.Combine(_store.DeployFolder, name);
                    if (Directory.Exists(target)) Directory.Delete(target, true);
                    foreach (var entry in zip.Entries.Where(e => EntryName(e).StartsWith(root) && !EntryName(e).EndsWith("/")))
                    {
                        var file = Path.Combine(target, EntryName(entry).Substring(root.Length));
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        entry.ExtractToFile(file, true);
                    }

                    var id = ProjectId(name);
                    if (id == null)
                        id = _store.Insert("INSERT INTO Projects (ProjectName, DisplayName, ProjectCode, ProjectType, IsActive, Enable32bit) VALUES (@p0, @p0, @p1, @p2, 1, @p3)",
                            name, Value(info, "Guid"), (int)type, Value(info, "Enable32bit") == "true" ? 1 : 0);
                    else
                        _store.Execute("UPDATE Projects SET ProjectCode = @p1, ProjectType = @p2, Enable32bit = @p3, IsActive = 1 WHERE Id = @p0",
                            id, Value(info, "Guid"), (int)type, Value(info, "Enable32bit") == "true" ? 1 : 0);
                    _store.Execute("DELETE FROM ProjectPages WHERE ProjectId = @p0", id);
                    foreach (var page in pages) _store.Execute("INSERT INTO ProjectPages (ProjectId, Page) VALUES (@p0, @p1)", id, page);

                    return new PublishResponse { ResultCode = ResultCodes.Success, ResultMessage = name };
                }
            }
            catch (Exception ex)
            {
                return new PublishResponse { ResultCode = ResultCodes.Error, ResultMessage = ex.Message };
            }
        }

        public GetProjectListResponse GetProjectList(GetProjectListRequest req)
        {
            return Run<GetProjectListResponse>(r => r.Projects = Projects(req.TemplateType, false, false).ToArray());
        }

        public GetProjectListResponse GetProjectListWithMenu(GetProjectListRequest[] req)
        {
            return Run<GetProjectListResponse>(r => r.Projects = (req ?? new GetProjectListRequest[0])
                .SelectMany(q => Projects(q.TemplateType, true, false))
                .GroupBy(p => p.Id).Select(g => g.First()).ToArray());
        }

        /// <summary>
        /// The active projects with the menu items that the SSO user's groups hold a right on (a
        /// folder with a right shows all it holds; other folders show their visible items). An admin
        /// of the SSO service sees every item.
        /// </summary>
        public GetProjectListResponse GetProjectListWithAuthorizeMenu(GetProjectListWithAuthorizeMenuRequest req)
        {
            return Run<GetProjectListResponse>(r =>
            {
                var sso = NdfSsoClient.Instance().GetSsoUser(req.SsoUserId);
                if (sso.ResultCode != SsoResultCodes.Success) throw new Exception(sso.ResultMessage);
                var projects = Projects(req.TemplateType, true, true);
                if (!sso.SsoUserDTO.IsAdmin)
                {
                    var rights = new HashSet<int>(_store.Query("SELECT DISTINCT r.MenuId FROM MenuRights r JOIN GroupUsers gu ON gu.GroupId = r.GroupId " +
                        "JOIN Users u ON u.Id = gu.UserId WHERE u.SsoUserId = @p0", x => Int(x, 0), req.SsoUserId));
                    foreach (var p in projects) p.Menu = Authorized(p.Menu, rights);
                }
                r.Projects = projects.ToArray();
            });
        }

        public EnableProjectResponse EnableProject(EnableProjectRequest req)
        {
            return Run<EnableProjectResponse>(r => SetActive(req.ProjectName, true));
        }

        public DisableProjectResponse DisableProject(DisableProjectRequest req)
        {
            return Run<DisableProjectResponse>(r => SetActive(req.ProjectName, false));
        }

        public DeleteProjectResponse DeleteProject(DeleteProjectRequest req)
        {
            return Run<DeleteProjectResponse>(r =>
            {
                var id = ProjectId(req.ProjectName);
                if (id == null) throw new Exception("Proje bulunamadı: " + req.ProjectName);
                _store.Execute("DELETE FROM MenuRights WHERE MenuId IN (SELECT Id FROM Menus WHERE ProjectId = @p0)", id);
                _store.Execute("DELETE FROM Menus WHERE ProjectId = @p0", id);
                _store.Execute("DELETE FROM ProjectPages WHERE ProjectId = @p0", id);
                _store.Execute("DELETE FROM Projects WHERE Id = @p0", id);
                var folder = Path.Combine(_store.DeployFolder, req.ProjectName);
                if (req.DeleteFiles && Directory.Exists(folder)) Directory.Delete(folder, true);
                if (req.DeleteIISApplications) r.WarningMessages = new[] { "IIS uygulamaları bu sunucuda yok" };
            });
        }

        /// <summary>
        /// Saves each project's menu tree: items with an id of the project are updated, items without
        /// one are added, and the project's items left out are deleted with their rights.
        /// </summary>
        public SaveMenuListResponse SaveProjectMenus(SaveMenuListRequest req)
        {
            return Run<SaveMenuListResponse>(r =>
            {
                foreach (var project in req.Projects ?? new ProjectDTO[0])
                {
                    var id = project.Id > 0 && _store.Scalar("SELECT Id FROM Projects WHERE Id = @p0", project.Id) != null ? project.Id : ProjectId(project.ProjectName);
                    if (id == null) throw new Exception("Proje bulunamadı: " + project.ProjectName);
                    var existing = new HashSet<int>(_store.Query("SELECT Id FROM Menus WHERE ProjectId = @p0", x => Int(x, 0), id));
                    var kept = new HashSet<int>();
                    SaveMenus(id.Value, null, project.Menu, existing, kept);
                    foreach (var gone in existing.Where(m => !kept.Contains(m)))
                    {
                        _store.Execute("DELETE FROM MenuRights WHERE MenuId = @p0", gone);
                        _store.Execute("DELETE FROM Menus WHERE Id = @p0", gone);
                    }
                }
            });
        }

        #endregion

        #region Servers

        public GetServerListResponse GetServerList(GetServerListRequest req)
        {
            return Run<GetServerListResponse>(r => r.Servers = _store.Query("SELECT HostName, IISVersion, Is32Bit FROM Servers ORDER BY HostName",
                x => new ServerDTO { HostName = x.GetString(0), IISVersion = Int(x, 1), Is32Bit = Int(x, 2) == 1 }).ToArray());
        }

        public RegisterServerResponse RegisterServer(RegisterServerRequest req)
        {
            return Run<RegisterServerResponse>(r =>
            {
                if (req.Server == null || string.IsNullOrEmpty(req.Server.HostName)) throw new Exception("Sunucu adı boş");
                _store.Execute("INSERT OR REPLACE INTO Servers (HostName, IISVersion, Is32Bit) VALUES (@p0, @p1, @p2)",
                    req.Server.HostName, req.Server.IISVersion, req.Server.Is32Bit ? 1 : 0);
            });
        }

        public UnregisterServerResponse UnregisterServer(UnregisterServerRequest req)
        {
            return Run<UnregisterServerResponse>(r =>
            {
                if (_store.Execute("DELETE FROM Servers WHERE HostName = @p0", req.HostName) == 0)
                    throw new Exception("Sunucu kayıtlı değil: " + req.HostName);
            });
        }

        #endregion

        #region Groups, users and menu rights

        public GetGroupListResponse GetUserGroups()
        {
            return Run<GetGroupListResponse>(r => r.Groups = Groups("SELECT Id, Name, Description FROM UserGroups ORDER BY Id"));
        }

        public GetUserListResponse GetUsers(GetUserListRequest req)
        {
            return Run<GetUserListResponse>(r => r.Users = req.GroupId.HasValue
                ? Users("SELECT u.Id, u.SsoUserId, u.Name, u.Description FROM Users u JOIN GroupUsers gu ON gu.UserId = u.Id WHERE gu.GroupId = @p0 ORDER BY u.Id", req.GroupId)
                : Users("SELECT Id, SsoUserId, Name, Description FROM Users ORDER BY Id"));
        }

        /// <summary>A group without an id is added, one with an id renamed.</summary>
        public BaseResponse SaveGroup(SaveGroupRequest req)
        {
            return Run<BaseResponse>(r =>
            {
                if (req.Group == null || string.IsNullOrEmpty(req.Group.Name)) throw new Exception("Grup adı boş");
                if (!req.Group.Id.HasValue)
                    _store.Insert("INSERT INTO UserGroups (Name, Description) VALUES (@p0, @p1)", req.Group.Name, req.Group.Description);
                else if (_store.Execute("UPDATE UserGroups SET Name = @p1, Description = @p2 WHERE Id = @p0", req.Group.Id, req.Group.Name, req.Group.Description) == 0)
                    throw new Exception("Grup bulunamadı: " + req.Group.Id);
            });
        }

        public BaseResponse DeleteGroup(DeleteGroupRequest req)
        {
            return Run<BaseResponse>(r =>
            {
                if (_store.Execute("DELETE FROM UserGroups WHERE Id = @p0", req.GroupId) == 0) throw new Exception("Grup bulunamadı: " + req.GroupId);
                _store.Execute("DELETE FROM GroupUsers WHERE GroupId = @p0", req.GroupId);
                _store.Execute("DELETE FROM MenuRights WHERE GroupId = @p0", req.GroupId);
            });
        }

        /// <summary>Each user is taken by id, else by SSO user id; an SSO user not yet known is added.</summary>
        public BaseResponse AddUserToGroup(AddUserToGroupRequest req)
        {
            return Run<BaseResponse>(r =>
            {
                RequireGroup(req.GroupId);
                foreach (var user in req.Users ?? new UserDTO[0])
                {
                    var id = user.Id.HasValue ? _store.Scalar("SELECT Id FROM Users WHERE Id = @p0", user.Id) : null;
                    if (id == null && user.SsoUserId.HasValue) id = _store.Scalar("SELECT Id FROM Users WHERE SsoUserId = @p0", user.SsoUserId);
                    if (id == null && !user.SsoUserId.HasValue) throw new Exception("Kullanıcı bulunamadı: " + user.Id);
                    if (id == null) id = _store.Insert("INSERT INTO Users (SsoUserId, Name, Description) VALUES (@p0, @p1, @p2)", user.SsoUserId, user.Name, user.Description);
                    _store.Execute("INSERT OR IGNORE INTO GroupUsers (GroupId, UserId) VALUES (@p0, @p1)", req.GroupId, id);
                }
            });
        }

        public BaseResponse RemoveUserFromGroup(RemoveUserFromGroupRequest req)
        {
            return Run<BaseResponse>(r =>
            {
                if (_store.Execute("DELETE FROM GroupUsers WHERE GroupId = @p0 AND UserId = @p1", req.GroupId, req.UserId) == 0)
                    throw new Exception("Kullanıcı grupta değil");
            });
        }

        public BaseResponse AddGroupAccessRightForMenu(AddGroupRightForMenuRequest req)
        {
            return Run<BaseResponse>(r =>
            {
                RequireGroup(req.GroupId);
                if (_store.Scalar("SELECT Id FROM Menus WHERE Id = @p0", req.MenuId) == null) throw new Exception("Menü bulunamadı: " + req.MenuId);
                _store.Execute("INSERT OR IGNORE INTO MenuRights (MenuId, GroupId) VALUES (@p0, @p1)", req.MenuId, req.GroupId);
            });
        }

        public BaseResponse RemoveGroupAccessRightForMenu(AddGroupRightForMenuRequest req)
        {
            return Run<BaseResponse>(r =>
            {
                if (_store.Execute("DELETE FROM MenuRights WHERE MenuId = @p0 AND GroupId = @p1", req.MenuId, req.GroupId) == 0)
                    throw new Exception("Grubun bu menüde yetkisi yok");
            });
        }

        public GetGroupListResponse GetGroupListForMenu(GetGroupListForMenuRequest req)
        {
            return Run<GetGroupListResponse>(r => r.Groups = Groups(
                "SELECT g.Id, g.Name, g.Description FROM UserGroups g JOIN MenuRights m ON m.GroupId = g.Id WHERE m.MenuId = @p0 ORDER BY g.Id", req.MenuId));
        }

        /// <summary>
        /// The SSO service's users, asked one by one by id from 1 until the first id it does not
        /// know (its contract has no user list).
        /// </summary>
        public GetSsoUsersResponse GetSsoUsers()
        {
            return Run<GetSsoUsersResponse>(r =>
            {
                for (var id = 1; ; id++)
                {
                    var user = NdfSsoClient.Instance().GetSsoUser(id);
                    if (user.ResultCode == SsoResultCodes.UserNotFound) break;
                    if (user.ResultCode != SsoResultCodes.Success) throw new Exception(user.ResultMessage);
                    r.SsoUsers.Add(new SsoNDFUserDTO { Id = user.SsoUserDTO.Id, UserName = user.SsoUserDTO.Username, NameSurname = user.SsoUserDTO.NameSurname, IsAdmin = user.SsoUserDTO.IsAdmin });
                }
            });
        }

        #endregion

        #region Helpers

        private static T Run<T>(Action<T> operation) where T : BaseResponse, new()
        {
            var response = new T { ResultCode = ResultCodes.Success };
            try
            {
                operation(response);
            }
            catch (Exception ex)
            {
                response = new T { ResultCode = ResultCodes.Error, ResultMessage = ex.Message, ErrorMessages = new[] { ex.Message } };
            }
            return response;
        }

        private static int Int(IDataRecord r, int i)
        {
            return Convert.ToInt32(r.GetValue(i));
        }

        private static string Text(IDataRecord r, int i)
        {
            return r.IsDBNull(i) ? null : r.GetValue(i).ToString();
        }

        private static string EntryName(ZipArchiveEntry entry)
        {
            return entry.FullName.Replace('\\', '/');
        }

        private static string Value(XDocument doc, string element)
        {
            var e = doc.Root.Elements().FirstOrDefault(x => x.Name.LocalName == element);
            return e == null ? null : e.Value.Trim();
        }

        private int? ProjectId(string projectName)
        {
            var id = _store.Scalar("SELECT Id FROM Projects WHERE ProjectName = @p0", projectName);
            return id == null ? (int?)null : Convert.ToInt32(id);
        }

        private void SetActive(string projectName, bool active)
        {
            if (_store.Execute("UPDATE Projects SET IsActive = @p1 WHERE ProjectName = @p0", projectName, active ? 1 : 0) == 0)
                throw new Exception("Proje bulunamadı: " + projectName);
        }

        private void RequireGroup(int groupId)
        {
            if (_store.Scalar("SELECT Id FROM UserGroups WHERE Id = @p0", groupId) == null) throw new Exception("Grup bulunamadı: " + groupId);
        }

        private List<ProjectDTO> Projects(NDFTemplateType? type, bool withMenu, bool activeOnly)
        {
            var sql = ProjectColumns + " WHERE (@p0 IS NULL OR ProjectType = @p0)" + (activeOnly ? " AND IsActive = 1" : "") + " ORDER BY Id";
            var projects = _store.Query(sql, x => new ProjectDTO
            {
                Id = Int(x, 0), ProjectName = Text(x, 1), DisplayName = Text(x, 2), ProjectCode = Text(x, 3),
                ProjectType = (NDFTemplateType)Int(x, 4), IsActive = Int(x, 5) == 1
            }, type.HasValue ? (object)(int)type.Value : null);
            foreach (var p in projects)
            {
                p.Pages = _store.Query("SELECT Page FROM ProjectPages WHERE ProjectId = @p0", x => x.GetString(0), p.Id);
                if (withMenu) p.Menu = Menus(p.Id);
            }
            return projects;
        }

        private List<MenuItemDTO> Menus(int projectId)
        {
            var rows = _store.Query("SELECT Id, ParentId, IsFolder, DisplayName, Description, Ord, Url, Root FROM Menus WHERE ProjectId = @p0 ORDER BY Ord, Id",
                x => new
                {
                    ParentId = x.IsDBNull(1) ? (int?)null : Int(x, 1),
                    Item = Int(x, 2) == 1
                        ? (MenuItemDTO)new MenuFolderDTO { SubItems = new List<MenuItemDTO>() }
                        : new MenuPageDTO { RawUrl = Text(x, 6), Root = Text(x, 7) },
                    Id = Int(x, 0), Name = Text(x, 3), Description = Text(x, 4), Order = x.IsDBNull(5) ? (byte?)null : (byte)Int(x, 5)
                }, projectId);
            foreach (var row in rows)
            {
                row.Item.Id = row.Id;
                row.Item.DisplayName = row.Name;
                row.Item.Description = row.Description;
                row.Item.Order = row.Order;
            }
            var byId = rows.ToDictionary(x => x.Id, x => x.Item);
            foreach (var row in rows.Where(x => x.ParentId.HasValue && byId.ContainsKey(x.ParentId.Value)))
                ((MenuFolderDTO)byId[row.ParentId.Value]).SubItems.Add(row.Item);
            return rows.Where(x => !x.ParentId.HasValue || !byId.ContainsKey(x.ParentId.Value)).Select(x => x.Item).ToList();
        }

        private void SaveMenus(int projectId, int? parentId, IEnumerable<MenuItemDTO> items, HashSet<int> existing, HashSet<int> kept)
        {
            foreach (var item in items ?? new MenuItemDTO[0])
            {
                var folder = item as MenuFolderDTO;
                var page = item as MenuPageDTO;
                object[] values = { projectId, parentId, folder != null ? 1 : 0, item.DisplayName, item.Description, (int?)item.Order,
                    page == null ? null : page.RawUrl, page == null ? null : page.Root };
                if (item.Id.HasValue && existing.Contains(item.Id.Value))
                    _store.Execute("UPDATE Menus SET ProjectId = @p0, ParentId = @p1, IsFolder = @p2, DisplayName = @p3, Description = @p4, Ord = @p5, Url = @p6, Root = @p7 WHERE Id = @p8",
                        values.Concat(new object[] { item.Id.Value }).ToArray());
                else
                    item.Id = _store.Insert("INSERT INTO Menus (ProjectId, ParentId, IsFolder, DisplayName, Description, Ord, Url, Root) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", values);
                kept.Add(item.Id.Value);
                if (folder != null) SaveMenus(projectId, item.Id, folder.SubItems, existing, kept);
            }
        }

        private static List<MenuItemDTO> Authorized(List<MenuItemDTO> items, HashSet<int> rights)
        {
            var visible = new List<MenuItemDTO>();
            foreach (var item in items ?? new List<MenuItemDTO>())
            {
                if (item.Id.HasValue && rights.Contains(item.Id.Value))
                {
                    visible.Add(item);
                    continue;
                }
                var folder = item as MenuFolderDTO;
                if (folder == null) continue;
                folder.SubItems = Authorized(folder.SubItems, rights);
                if (folder.SubItems.Count > 0) visible.Add(folder);
            }
            return visible;
        }

        private List<GroupDTO> Groups(string sql, params object[] args)
        {
            var groups = _store.Query(sql, x => new GroupDTO { Id = Int(x, 0), Name = Text(x, 1), Description = Text(x, 2) }, args);
            foreach (var g in groups)
                g.Users = Users("SELECT u.Id, u.SsoUserId, u.Name, u.Description FROM Users u JOIN GroupUsers gu ON gu.UserId = u.Id WHERE gu.GroupId = @p0 ORDER BY u.Id", g.Id);
            return groups;
        }

        private List<UserDTO> Users(string sql, params object[] args)
        {
            return _store.Query(sql, x => new UserDTO
            {
                Id = Int(x, 0), SsoUserId = x.IsDBNull(1) ? (int?)null : Int(x, 1), Name = Text(x, 2), Description = Text(x, 3)
            }, args);
        }

        #endregion
    }

    /// <summary>The SSO client at the address the host was given (else the SsoServiceAddr setting).</summary>
    public class NdfSsoClient : SsoClient<NdfSsoClient>
    {
        public static string Address;

        protected override string GetEndPointAddress()
        {
            return Address ?? base.GetEndPointAddress();
        }
    }
}
