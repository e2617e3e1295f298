// Stand-in for the product's document service (not in the repo): the operations of 015's IDocumentService,
// doing the work on its store. Errors go back as faults with their message, which the client turns into failed results.
// Access rights: where a document has rights rows they decide, else its workspace's rows; with none, the
// target is open; SSO administrators may do everything. There is no OCR engine: ConvertScannerImageToPDF fails.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.SsoService.SsoClient;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Services.Document.Contracts.DTOs;
using Dorlevel.Services.Document.Contracts.Entities;
using Dorlevel.Services.Document.Contracts.Enums;
using Dorlevel.Services.Document.Contracts.Interfaces;
using Dorlevel.Services.Document.Contracts.ServiceRequests;
using Dorlevel.Services.Document.Contracts.ServiceResults;

namespace Dorlevel.Services.Document.Service
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DocumentServiceImpl : IDocumentService
    {
        private const string NoPermission = "{0} Sso id'li kullanıcının doküman {1} yetkisi olmadığı için, bu işlem yapılamaz";
        private readonly DocumentStore _store;

        public DocumentServiceImpl(DocumentStore store)
        {
            _store = store;
        }

        private static NServiceCallResult Ok(string message = "")
        {
            return new NServiceCallResult(NServiceCallStatus.Succeed, message);
        }

        /// <summary>An error for the caller; the host's error behaviour sends its message in the fault.</summary>
        private static InvalidOperationException Fail(string format, params object[] args)
        {
            return new InvalidOperationException(string.Format(format, args));
        }

        private static T Copy<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        private static SsoUserDTO SsoUser(int ssoUserId)
        {
            var response = NWcfClientConnectBase<ISsoServiceImpl, SsoClient>.Instance().GetSsoUser(ssoUserId);
            return response.ResultCode == ResultCodes.Success ? response.SsoUserDTO : null;
        }

        #region users and groups
        public UserDocumentServiceResult Login(string userName, string password)
        {
            var response = NWcfClientConnectBase<ISsoServiceImpl, SsoClient>.Instance().VerifyUser(userName, password);
            if (response.ResultCode != ResultCodes.Success || response.SsoUserDTO == null) throw Fail(response.ResultMessage ?? "Kullanıcı doğrulanamadı.");
            var sso = response.SsoUserDTO;
            _store.Write(d => d.SsoUsers[sso.Id] = sso.NameSurname);
            return new UserDocumentServiceResult(new UserDTO { Id = sso.Id, Name = sso.NameSurname, IsAdmin = sso.IsAdmin });
        }

        public SsoUserListServiceResult GetSsoUsers(int ssoUserId)
        {
            return new SsoUserListServiceResult(_store.Read(d => d.SsoUsers.OrderBy(u => u.Key).Select(u => new UserDTO { Id = u.Key, Name = u.Value }).ToList()));
        }

        public SsoUserListServiceResult GetNewSsoUsers(int ssoUserId)
        {
            return new SsoUserListServiceResult(_store.Read(d => d.SsoUsers.Where(u => d.Users.All(x => x.SsoId != u.Key))
                .OrderBy(u => u.Key).Select(u => new UserDTO { Id = u.Key, Name = u.Value }).ToList()));
        }

        public UserListServiceResult GetUsers(int ssoUserId)
        {
            return new UserListServiceResult(_store.Read(d => d.Users.OrderBy(u => u.SsoId).ToList()));
        }

        public NServiceCallResult AddUser(AddUserRequest req, int ssoUserId)
        {
            var sso = SsoUser(req.SsoUserId);
            if (sso == null) throw Fail("{0} Sso id'li kullanıcı bulunamadı.", req.SsoUserId);
            _store.Write(d =>
            {
                if (d.Users.Any(u => u.SsoId == req.SsoUserId)) throw Fail("{0} Sso id'li kullanıcı zaten ekli.", req.SsoUserId);
                d.SsoUsers[sso.Id] = sso.NameSurname;
                d.Users.Add(new User { SsoId = req.SsoUserId, DisplayName = string.IsNullOrEmpty(req.DisplayName) ? sso.NameSurname : req.DisplayName });
            });
            return Ok();
        }

        public GroupListServiceResult GetGroups(int ssoUserId)
        {
            return new GroupListServiceResult(_store.Read(d => d.Groups.OrderBy(g => g.Id).Select(g =>
            {
                var group = Copy(g);
                group.UserList = Members(d, g.Id.Value);
                return group;
            }).ToList()));
        }

        private static List<User> Members(DocumentStoreData d, int groupId)
        {
            return d.UserGroups.Where(m => m.GroupId == groupId).Select(m => d.Users.First(u => u.SsoId == m.UserId)).ToList();
        }

        public UserListServiceResult GetGroupUsers(int groupId, int ssoUserId)
        {
            return new UserListServiceResult(_store.Read(d => Members(d, groupId)));
        }

        public NServiceCallResult AddGroup(AddGroupRequest req, int ssoUserId)
        {
            if (string.IsNullOrWhiteSpace(req.Name)) throw Fail("Grup adı boş olamaz.");
            _store.Write(d =>
            {
                if (d.Groups.Any(g => string.Equals(g.Name, req.Name, StringComparison.OrdinalIgnoreCase))) throw Fail("'{0}' grubu zaten var.", req.Name);
                d.Groups.Add(new Group { Id = (int)DocumentStore.NextId(d, "Group"), Name = req.Name, DisplayName = req.DisplayName, CreateUserId = ssoUserId, CreateDate = DateTime.Now });
            });
            return Ok();
        }

        public NServiceCallResult RemoveGroup(int groupId, int ssoUserId)
        {
            _store.Write(d =>
            {
                if (d.Groups.RemoveAll(g => g.Id == groupId) == 0) throw Fail("{0} nolu grup bulunamadı.", groupId);
                d.UserGroups.RemoveAll(m => m.GroupId == groupId);
                d.AccessRights.RemoveAll(r => r.GroupId == groupId);
            });
            return Ok();
        }

        public NServiceCallResult AddUserToGroup(AddUserToGroupRequest req, int ssoUserId)
        {
            _store.Write(d =>
            {
                if (d.Groups.All(g => g.Id != req.GroupId)) throw Fail("{0} nolu grup bulunamadı.", req.GroupId);
                if (d.Users.All(u => u.SsoId != req.UserId)) throw Fail("{0} Sso id'li kullanıcı bulunamadı.", req.UserId);
                if (!d.UserGroups.Any(m => m.GroupId == req.GroupId && m.UserId == req.UserId))
                    d.UserGroups.Add(new UserGroup { GroupId = req.GroupId, UserId = req.UserId });
            });
            return Ok();
        }

        public NServiceCallResult RemoveUserFromGroup(AddUserToGroupRequest req, int ssoUserId)
        {
            _store.Write(d =>
            {
                if (d.UserGroups.RemoveAll(m => m.GroupId == req.GroupId && m.UserId == req.UserId) == 0)
                    throw Fail("{0} Sso id'li kullanıcı {1} nolu grupta değil.", req.UserId, req.GroupId);
            });
            return Ok();
        }
        #endregion

        #region access rights
        public NServiceCallResult AddAccessRight(AddAccessRightRequest req, int ssoUserId)
        {
            if (req.SsoUserId.HasValue == req.GroupId.HasValue) throw Fail("Yetki bir kullanıcıya ya da bir gruba verilir.");
            if (req.WorkspaceId.HasValue == req.DocumentId.HasValue) throw Fail("Yetki bir çalışma alanına ya da bir dokümana verilir.");
            _store.Write(d =>
            {
                d.AccessRights.RemoveAll(r => r.UserId == req.SsoUserId && r.GroupId == req.GroupId && r.WorkspaceId == req.WorkspaceId && r.DocumentId == req.DocumentId);
                d.AccessRights.Add(new UserAccessRight
                {
                    Id = (int)DocumentStore.NextId(d, "AccessRight"),
                    UserId = req.SsoUserId, GroupId = req.GroupId, WorkspaceId = req.WorkspaceId, DocumentId = req.DocumentId,
                    PermissionView = req.PermissionViewDocument, PermissionCreate = req.PermissionCreateDocument,
                    PermissionUpdate = req.PermissionUpdateDocument, PermissionDelete = req.PermissionDeleteDocument
                });
            });
            return Ok();
        }

        /// <summary>A group's rights, or a user's own and through the groups, on the document (else its workspace) or the workspace.</summary>
        public GetUserAccessRightResult GetUserOrGroupAccesRight(GetAccessRightRequest req)
        {
            return new GetUserAccessRightResult(_store.Read(d =>
            {
                var rows = Rights(d, req.WorkspaceId, req.DocumentId).Where(r => req.SsoUserId.HasValue ? Holds(d, r, req.SsoUserId.Value) : r.GroupId == req.GroupId).ToList();
                return new ViewDocumentWorkspaceAccess
                {
                    Id = rows.Select(r => r.Id).FirstOrDefault(), UserId = req.SsoUserId, GroupId = req.GroupId,
                    WorkspaceId = req.WorkspaceId, DocumentId = req.DocumentId,
                    PermissionView = rows.Any(r => r.PermissionView == true), PermissionCreate = rows.Any(r => r.PermissionCreate == true),
                    PermissionUpdate = rows.Any(r => r.PermissionUpdate == true), PermissionDelete = rows.Any(r => r.PermissionDelete == true)
                };
            }));
        }

        private static List<UserAccessRight> Rights(DocumentStoreData d, int? workspaceId, int? documentId)
        {
            var rows = documentId.HasValue ? d.AccessRights.Where(r => r.DocumentId == documentId).ToList() : new List<UserAccessRight>();
            if (rows.Count == 0)
            {
                var workspace = workspaceId ?? d.Documents.Where(x => x.Id == documentId).Select(x => x.WorkspaceId).FirstOrDefault();
                rows = d.AccessRights.Where(r => r.DocumentId == null && r.WorkspaceId == workspace).ToList();
            }
            return rows;
        }

        private static bool Holds(DocumentStoreData d, UserAccessRight right, int ssoUserId)
        {
            return right.UserId == ssoUserId || (right.GroupId.HasValue && d.UserGroups.Any(m => m.GroupId == right.GroupId && m.UserId == ssoUserId));
        }

        private static void Demand(DocumentStoreData d, int ssoUserId, int? workspaceId, int? documentId, Func<UserAccessRight, bool?> flag, string action)
        {
            var rows = Rights(d, workspaceId, documentId);
            if (rows.Count == 0 || rows.Any(r => Holds(d, r, ssoUserId) && flag(r) == true)) return;
            var sso = SsoUser(ssoUserId);
            if (sso == null || !sso.IsAdmin) throw Fail(NoPermission, ssoUserId, action);
        }
        #endregion

        #region workspaces
        public NServiceCallResult CreateOrUpdateWorkspace(Workspace ws, int SsoUserId)
        {
            if (string.IsNullOrWhiteSpace(ws.Name)) throw Fail("Çalışma alanı adı boş olamaz.");
            _store.Write(d =>
            {
                if (ws.MasterId.HasValue && d.Workspaces.All(w => w.Id != ws.MasterId)) throw Fail("{0} nolu çalışma alanı bulunamadı.", ws.MasterId);
                var stored = ws.Id.HasValue ? d.Workspaces.FirstOrDefault(w => w.Id == ws.Id) : null;
                if (ws.Id.HasValue && stored == null) throw Fail("{0} nolu çalışma alanı bulunamadı.", ws.Id);
                if (stored == null)
                {
                    stored = new Workspace { Id = (int)DocumentStore.NextId(d, "Workspace"), CreateUserId = SsoUserId, CreateDate = DateTime.Now, IsActive = true };
                    d.Workspaces.Add(stored);
                }
                stored.Name = ws.Name;
                stored.DisplayName = ws.DisplayName;
                stored.Description = ws.Description;
                stored.OrderIndex = ws.OrderIndex;
                stored.MasterId = ws.MasterId;
                stored.DescriptionRequired = ws.DescriptionRequired;
            });
            return Ok();
        }

        /// <summary>The active workspaces as a tree (roots first, by order), each with its path.</summary>
        public WorkspaceListServiceResult GetWorkSpaces(int userId)
        {
            return new WorkspaceListServiceResult(_store.Read(d => Tree(d, null, "")));
        }

        private static List<Workspace> Tree(DocumentStoreData d, int? masterId, string path)
        {
            return d.Workspaces.Where(w => w.MasterId == masterId && w.IsActive == true).OrderBy(w => w.OrderIndex ?? 0).ThenBy(w => w.Id).Select(w =>
            {
                var node = Copy(w);
                node.Path = path + "/" + w.Name;
                node.SubFolders = Tree(d, w.Id, node.Path);
                return node;
            }).ToList();
        }

        private static Workspace FindWorkspace(DocumentStoreData d, int workspaceId)
        {
            var ws = d.Workspaces.FirstOrDefault(w => w.Id == workspaceId);
            if (ws == null) throw Fail("{0} nolu çalışma alanı bulunamadı.", workspaceId);
            return ws;
        }

        private static List<int> WithSubWorkspaces(DocumentStoreData d, int workspaceId)
        {
            var ids = new List<int> { workspaceId };
            for (var i = 0; i < ids.Count; i++) ids.AddRange(d.Workspaces.Where(w => w.MasterId == ids[i]).Select(w => w.Id.Value));
            return ids;
        }

        public NServiceCallResult DeleteWorkspace(int workspaceId, int SsoUserId, bool permanentDelete)
        {
            _store.Write(d =>
            {
                var ws = FindWorkspace(d, workspaceId);
                if (!permanentDelete)
                {
                    ws.IsActive = false;
                    return;
                }
                var ids = WithSubWorkspaces(d, workspaceId);
                foreach (var doc in d.Documents.Where(x => ids.Contains(x.WorkspaceId.Value)).ToList()) RemoveDocument(d, doc);
                d.Workspaces.RemoveAll(w => ids.Contains(w.Id.Value));
                d.AccessRights.RemoveAll(r => r.WorkspaceId.HasValue && ids.Contains(r.WorkspaceId.Value));
                d.CustomColumns.RemoveAll(c => c.WorkspaceId.HasValue && ids.Contains(c.WorkspaceId.Value));
            });
            return Ok();
        }

        public NServiceCallResult RestoreWorkspace(int workspaceId, int SsoUserId)
        {
            _store.Write(d => FindWorkspace(d, workspaceId).IsActive = true);
            return Ok();
        }

        public NServiceCallResult MoveWorkspace(MoveWorkspaceRequest req, int ssoUserId)
        {
            _store.Write(d =>
            {
                var ws = FindWorkspace(d, req.WorkspaceId ?? 0);
                if (req.MasterWorkspaceId.HasValue)
                {
                    FindWorkspace(d, req.MasterWorkspaceId.Value);
                    if (WithSubWorkspaces(d, ws.Id.Value).Contains(req.MasterWorkspaceId.Value)) throw Fail("Çalışma alanı kendi altına taşınamaz.");
                }
                ws.MasterId = req.MasterWorkspaceId;
                ws.OrderIndex = req.OrderId;
            });
            return Ok();
        }
        #endregion

        #region documents
        private static Documents FindDocument(DocumentStoreData d, int documentId)
        {
            var doc = d.Documents.FirstOrDefault(x => x.Id == documentId);
            if (doc == null) throw Fail("{0} nolu döküman bulunamadı", documentId);
            return doc;
        }

        private static DocumentChangeSet AddChangeSet(DocumentStoreData d, int documentId, string version, string description, byte[] content, int ssoUserId)
        {
            var changeSet = new DocumentChangeSet
            {
                Id = DocumentStore.NextId(d, "ChangeSet"), DocumentId = documentId, Version = version,
                Description = description, UserId = ssoUserId, CreateDate = DateTime.Now
            };
            d.ChangeSets.Add(changeSet);
            d.Contents.Add(new DocumentRepostory { ChangesetId = changeSet.Id, DocumentContent = content ?? new byte[0] });
            return changeSet;
        }

        public NServiceCallResult CreateNewDocument(CreateDocumentRequest docRequest, int SsoUserId)
        {
            if (string.IsNullOrWhiteSpace(docRequest.Name)) throw Fail("Döküman adı boş olamaz.");
            _store.Write(d =>
            {
                var ws = FindWorkspace(d, docRequest.WorkspaceId);
                if (ws.DescriptionRequired == true && string.IsNullOrWhiteSpace(docRequest.Description)) throw Fail("'{0}' çalışma alanında açıklama zorunludur.", ws.Name);
                Demand(d, SsoUserId, ws.Id, null, r => r.PermissionCreate, "Ekleme");
                foreach (var value in docRequest.CustomColumnValues ?? new List<CustomColumnValue>())
                    if (d.CustomColumns.All(c => c.Id != value.CustomColumnId)) throw Fail("{0} nolu özel kolon bulunamadı.", value.CustomColumnId);

                var mask = docRequest.VersionMaskType ?? VersionMaskTypes.Major;
                var doc = new Documents
                {
                    Id = (int)DocumentStore.NextId(d, "Document"), Name = docRequest.Name, DisplayName = docRequest.DisplayName,
                    Description = docRequest.Description, FileName = docRequest.FileName, FileExtension = Path.GetExtension(docRequest.FileName ?? ""),
                    Tag = docRequest.Tag, StateId = DocumentRepostoryStates.CheckIn, IsActive = true, CreateUserId = SsoUserId,
                    CreateDate = DateTime.Now, WorkspaceId = ws.Id, VersionMaskType = mask
                };
                d.Documents.Add(doc);
                AddChangeSet(d, doc.Id.Value, mask.GetInitialVersion(), docRequest.Description, docRequest.Content, SsoUserId);
                foreach (var value in docRequest.CustomColumnValues ?? new List<CustomColumnValue>())
                {
                    value.ColumnType = d.CustomColumns.First(c => c.Id == value.CustomColumnId).ColumnType;
                    value.DocumentId = doc.Id;
                    value.CreateUserId = SsoUserId;
                    value.CreateDate = DateTime.Now;
                    d.CustomColumnValues.Add(value);
                }
            });
            return Ok();
        }

        private static List<Documents> Page(DocumentStoreData d, IEnumerable<Documents> docs, GetDocumentListRequest req)
        {
            var list = docs.OrderBy(x => x.Id).AsEnumerable();
            if (req.PageSize > 0) list = list.Skip((Math.Max(req.Page, 1) - 1) * req.PageSize).Take(req.PageSize);
            return list.Select(x =>
            {
                var doc = Copy(x);
                if (req.SelectCustomColumnValues) doc.CustomColumnValues = d.CustomColumnValues.Where(v => v.DocumentId == x.Id).ToList();
                return doc;
            }).ToList();
        }

        /// <summary>The active documents of the workspace (of all workspaces without one) that the user may view, a page of PageSize (1-based Page; 0 gives all).</summary>
        public DocumentListServiceResult GetDocuments(GetDocumentListRequest req, int ssoUserId)
        {
            return new DocumentListServiceResult(_store.Read(d => Page(d, d.Documents.Where(x => x.IsActive == true
                && (!req.WorkspaceId.HasValue || x.WorkspaceId == req.WorkspaceId) && CanView(d, ssoUserId, x)), req)));
        }

        private static bool CanView(DocumentStoreData d, int ssoUserId, Documents doc)
        {
            var rows = Rights(d, doc.WorkspaceId, doc.Id);
            return rows.Count == 0 || rows.Any(r => Holds(d, r, ssoUserId) && r.PermissionView == true) || (SsoUser(ssoUserId)?.IsAdmin ?? false);
        }

        public DocumentListServiceResult GetCheckOutDocuments(GetCheckOutDocumentListRequest req, int ssoUserId)
        {
            return new DocumentListServiceResult(_store.Read(d => Page(d, d.Documents.Where(x => x.StateId == DocumentRepostoryStates.CheckOut
                && (!req.WorkspaceId.HasValue || x.WorkspaceId == req.WorkspaceId)
                && (!req.CheckOutSsoUserId.HasValue || d.CheckOuts[x.Id.Value] == req.CheckOutSsoUserId)), req)));
        }

        public ChangeSetDocumentServiceResult GetDocumentChangeSets(int documentId)
        {
            return new ChangeSetDocumentServiceResult(_store.Read(d =>
            {
                FindDocument(d, documentId);
                return d.ChangeSets.Where(c => c.DocumentId == documentId).OrderBy(c => c.Id).ToList();
            }));
        }

        public RepostoryDocumentServiceResult GetDocumentContent(long changesetId)
        {
            return new RepostoryDocumentServiceResult(_store.Read(d =>
            {
                var content = d.Contents.FirstOrDefault(c => c.ChangesetId == changesetId);
                if (content == null) throw Fail("{0} nolu değişiklik bulunamadı.", changesetId);
                return content;
            }));
        }

        public NServiceCallResult CheckOutDocument(int documentId, int SsoUserId)
        {
            _store.Write(d =>
            {
                var doc = FindDocument(d, documentId);
                Demand(d, SsoUserId, doc.WorkspaceId, doc.Id, r => r.PermissionUpdate, "Güncelleme");
                if (doc.StateId == DocumentRepostoryStates.CheckOut) throw Fail("{0} nolu döküman düzenleme modunda", documentId);
                doc.StateId = DocumentRepostoryStates.CheckOut;
                doc.UpdateUserId = SsoUserId;
                doc.UpdateDate = DateTime.Now;
                d.CheckOuts[documentId] = SsoUserId;
            });
            return Ok();
        }

        private static Documents CheckedOutBy(DocumentStoreData d, int documentId, int ssoUserId)
        {
            var doc = FindDocument(d, documentId);
            int user;
            if (doc.StateId != DocumentRepostoryStates.CheckOut || !d.CheckOuts.TryGetValue(documentId, out user) || user != ssoUserId)
                throw Fail("{0} nolu döküman {1} Sso id'li kullanıcıda düzenleme modunda değil.", documentId, ssoUserId);
            return doc;
        }

        public NServiceCallResult UndoCheckOutDocument(int documentId, int SsoUserId)
        {
            _store.Write(d =>
            {
                CheckedOutBy(d, documentId, SsoUserId).StateId = DocumentRepostoryStates.CheckIn;
                d.CheckOuts.Remove(documentId);
            });
            return Ok();
        }

        /// <summary>A new change set with the request's version and content; the document is checked in again.</summary>
        public NServiceCallResult CheckInDocument(CheckInDocumentRequest docRequest, int SsoUserId)
        {
            _store.Write(d =>
            {
                var doc = CheckedOutBy(d, docRequest.DocumentId ?? 0, SsoUserId);
                AddChangeSet(d, doc.Id.Value, docRequest.ToStringVersion(), docRequest.Description, docRequest.Content, SsoUserId);
                doc.StateId = DocumentRepostoryStates.CheckIn;
                doc.UpdateUserId = SsoUserId;
                doc.UpdateDate = DateTime.Now;
                d.CheckOuts.Remove(doc.Id.Value);
            });
            return Ok();
        }

        private static void RemoveDocument(DocumentStoreData d, Documents doc)
        {
            var changeSets = d.ChangeSets.Where(c => c.DocumentId == doc.Id).Select(c => c.Id).ToList();
            d.Contents.RemoveAll(c => changeSets.Contains(c.ChangesetId));
            d.ChangeSets.RemoveAll(c => c.DocumentId == doc.Id);
            d.CustomColumnValues.RemoveAll(v => v.DocumentId == doc.Id);
            d.AccessRights.RemoveAll(r => r.DocumentId == doc.Id);
            d.Shelvesets.RemoveAll(s => s.DocumentId == doc.Id);
            d.CheckOuts.Remove(doc.Id.Value);
            d.Documents.Remove(doc);
            var log = DeletedDocumentLog.CreateLog(doc);
            log.Id = (int)DocumentStore.NextId(d, "DeletedDocument");
            d.DeletedDocuments.Add(log);
        }

        public NServiceCallResult DeleteDocument(int documentId, int ssoUserId, bool permanentDelete)
        {
            _store.Write(d =>
            {
                var doc = FindDocument(d, documentId);
                Demand(d, ssoUserId, doc.WorkspaceId, doc.Id, r => r.PermissionDelete, "Silme");
                if (doc.StateId == DocumentRepostoryStates.CheckOut) throw Fail("{0} nolu döküman düzenleme modunda", documentId);
                if (permanentDelete) RemoveDocument(d, doc);
                else doc.IsActive = false;
            });
            return Ok();
        }

        public NServiceCallResult RestoreDocument(int documentId, int ssoUserId)
        {
            _store.Write(d => FindDocument(d, documentId).IsActive = true);
            return Ok();
        }

        private static DocumentChangeSet Latest(DocumentStoreData d, int documentId)
        {
            FindDocument(d, documentId);
            return d.ChangeSets.Where(c => c.DocumentId == documentId).OrderBy(c => c.Id).Last();
        }

        public ChangeSetDocumentServiceResult GetLatestChangeSet(int documentId)
        {
            return new ChangeSetDocumentServiceResult(_store.Read(d => Latest(d, documentId)));
        }

        public RepostoryDocumentServiceResult GetLatestDocumentContent(int documentId, int SsoUserId)
        {
            return new RepostoryDocumentServiceResult(_store.Read(d =>
            {
                var doc = FindDocument(d, documentId);
                if (!CanView(d, SsoUserId, doc)) throw Fail(NoPermission, SsoUserId, "Görüntüleme");
                var changeSet = Latest(d, documentId);
                return d.Contents.First(c => c.ChangesetId == changeSet.Id);
            }));
        }

        /// <summary>
        /// The change sets (the latest of each document, all with UseOldDocuments) of the active documents of the
        /// workspaces given (all without) whose fields hold SearchString and match SearchCriteria. Content is
        /// searched as UTF-8 text.
        /// </summary>
        public SearchDocumentServiceResult FindDocuments(SearchDocumentRequest searchRequest)
        {
            return new SearchDocumentServiceResult(_store.Read(d =>
            {
                var workspaces = searchRequest.SearchWorkspaceIds;
                var found = new List<DocumentSearchContent>();
                foreach (var doc in d.Documents.Where(x => x.IsActive == true && (workspaces == null || workspaces.Length == 0 || workspaces.Contains(x.WorkspaceId.Value))))
                {
                    var changeSets = d.ChangeSets.Where(c => c.DocumentId == doc.Id).OrderBy(c => c.Id).ToList();
                    foreach (var changeSet in searchRequest.UseOldDocuments ? changeSets : changeSets.Skip(changeSets.Count - 1))
                    {
                        var text = Encoding.UTF8.GetString(d.Contents.First(c => c.ChangesetId == changeSet.Id).DocumentContent);
                        Func<CriteriaFields, string> field = f =>
                        {
                            switch (f)
                            {
                                case CriteriaFields.Name: return doc.Name;
                                case CriteriaFields.FileName: return doc.FileName;
                                case CriteriaFields.DisplayName: return doc.DisplayName;
                                case CriteriaFields.Descrition: return doc.Description;
                                case CriteriaFields.Tag: return doc.Tag;
                                case CriteriaFields.Version: return changeSet.Version;
                                default: return text;
                            }
                        };
                        var any = string.IsNullOrEmpty(searchRequest.SearchString) || Enum.GetValues(typeof(CriteriaFields)).Cast<CriteriaFields>()
                            .Any(f => (field(f) ?? "").IndexOf(searchRequest.SearchString, StringComparison.OrdinalIgnoreCase) >= 0);
                        if (!any || (searchRequest.SearchCriteria != null && !Match(searchRequest.SearchCriteria, field))) continue;
                        found.Add(new DocumentSearchContent
                        {
                            Id = changeSet.Id.Value, DocumentId = doc.Id.Value, WorkspaceId = doc.WorkspaceId.Value, Name = doc.Name,
                            DisplayName = doc.DisplayName, DocumentDescription = doc.Description, Description = changeSet.Description,
                            FileName = doc.FileName, FileExtension = doc.FileExtension, Tag = doc.Tag, Version = changeSet.Version
                        });
                    }
                }
                return found;
            }));
        }

        private static bool Match(DocumentSearchCriteria criteria, Func<CriteriaFields, string> field)
        {
            switch (criteria.CriteriaType)
            {
                case CriteriaTypes.And: return Match((DocumentSearchCriteria)criteria.LeftObject, field) && Match((DocumentSearchCriteria)criteria.RightObject, field);
                case CriteriaTypes.Or: return Match((DocumentSearchCriteria)criteria.LeftObject, field) || Match((DocumentSearchCriteria)criteria.RightObject, field);
                case CriteriaTypes.Not: return !Match((DocumentSearchCriteria)criteria.LeftObject, field);
            }
            var text = field((CriteriaFields)criteria.LeftObject) ?? "";
            var value = (string)criteria.RightObject ?? "";
            switch (criteria.CriteriaType)
            {
                case CriteriaTypes.StartWith: return text.StartsWith(value, StringComparison.OrdinalIgnoreCase);
                case CriteriaTypes.EndWith: return text.EndsWith(value, StringComparison.OrdinalIgnoreCase);
                case CriteriaTypes.NotInclude: return text.IndexOf(value, StringComparison.OrdinalIgnoreCase) < 0;
                default: return text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        public OcrDocumentServiceResult ConvertScannerImageToPDF(OcrDocumentRequest ocrRequest, int SsoUserId)
        {
            throw Fail("Bu ortamda OCR motoru yok; taranmış görüntü PDF'e çevrilemez.");
        }

        public NServiceCallResult ShelveDocument(ShelveDocumentRequest docRequest, int SsoUserId)
        {
            _store.Write(d =>
            {
                if (docRequest.DocumentId.HasValue) FindDocument(d, docRequest.DocumentId.Value);
                d.Shelvesets.Add(new DocumentShelveset
                {
                    Id = DocumentStore.NextId(d, "Shelveset"), DocumentId = docRequest.DocumentId, Description = docRequest.Description,
                    FileName = docRequest.FileName, FileExtension = Path.GetExtension(docRequest.FileName ?? ""), UserId = SsoUserId,
                    CreateDate = DateTime.Now, DocumentContent = docRequest.Content
                });
            });
            return Ok();
        }

        private static DocumentShelveset MyShelveset(DocumentStoreData d, long shelvesetId, int ssoUserId)
        {
            var shelveset = d.Shelvesets.FirstOrDefault(s => s.Id == shelvesetId && s.UserId == ssoUserId);
            if (shelveset == null) throw Fail("{0} nolu rafa kaldırma {1} Sso id'li kullanıcıda bulunamadı.", shelvesetId, ssoUserId);
            return shelveset;
        }

        public UnShelveDocumentServiceResult UnShelveDocument(long shelvesetId, int SsoUserId)
        {
            return new UnShelveDocumentServiceResult(_store.Read(d => MyShelveset(d, shelvesetId, SsoUserId)));
        }

        public NServiceCallResult DeleteShelveset(long shelvesetId, int SsoUserId)
        {
            _store.Write(d => d.Shelvesets.Remove(MyShelveset(d, shelvesetId, SsoUserId)));
            return Ok();
        }

        public ShelveSetDocumentServiceResult GetMyShelves(int SsoUserId)
        {
            return new ShelveSetDocumentServiceResult(_store.Read(d => d.Shelvesets.Where(s => s.UserId == SsoUserId).OrderBy(s => s.Id).ToList()));
        }
        #endregion

        #region custom columns
        /// <summary>The workspace's columns and those for every workspace (no WorkspaceId), dropdown columns with their list.</summary>
        public GetCustomColumnsResult GetCustomColumns(GetCustomColumnsRequest customColumnRequest, int ssoUserId)
        {
            return new GetCustomColumnsResult(_store.Read(d => d.CustomColumns
                .Where(c => c.WorkspaceId == null || c.WorkspaceId == customColumnRequest.WorkspaceId).OrderBy(c => c.Id).Select(c =>
                {
                    var column = Copy(c);
                    column.DropDown = d.Dropdowns.FirstOrDefault(x => x.Id == c.DropDownId);
                    return column;
                }).ToList()));
        }

        /// <summary>Adds the columns without an id and replaces those with one.</summary>
        public NServiceCallResult AddCustomColumns(AddCustomColumnRequest customColumnRequest, int ssoUserId)
        {
            _store.Write(d =>
            {
                var columns = customColumnRequest.CustomColumnList ?? new List<CustomColumn>();
                foreach (var column in columns)
                {
                    if (string.IsNullOrWhiteSpace(column.Name) || column.ColumnType == null) throw Fail("Özel kolonun adı ve tipi olmalıdır.");
                    if (column.Id.HasValue && d.CustomColumns.All(c => c.Id != column.Id)) throw Fail("{0} nolu özel kolon bulunamadı.", column.Id);
                    if (column.DropDownId.HasValue && d.Dropdowns.All(x => x.Id != column.DropDownId)) throw Fail("{0} nolu liste bulunamadı.", column.DropDownId);
                }
                foreach (var column in columns)
                {
                    if (column.Id.HasValue) d.CustomColumns.RemoveAll(c => c.Id == column.Id);
                    else column.Id = (int)DocumentStore.NextId(d, "CustomColumn");
                    column.DropDown = null;
                    d.CustomColumns.Add(column);
                }
            });
            return Ok();
        }

        public NServiceCallResult DeleteCustomColumn(DeleteCustomColumnRequest req, int ssoUserId)
        {
            _store.Write(d =>
            {
                if (d.CustomColumns.RemoveAll(c => c.Id == req.CustomColumnId) == 0) throw Fail("{0} nolu özel kolon bulunamadı.", req.CustomColumnId);
                d.CustomColumnValues.RemoveAll(v => v.CustomColumnId == req.CustomColumnId);
            });
            return Ok();
        }

        public GetDropdownListResult GetDropDownList(int ssoUserId)
        {
            return new GetDropdownListResult(_store.Read(d => d.Dropdowns.OrderBy(x => x.Id).ToList()));
        }

        public NServiceCallResult AddDropDown(AddDropDownListRequest dropdownRequest, int ssoUserId)
        {
            var dropdown = dropdownRequest.DropDownDescription;
            if (dropdown == null || string.IsNullOrWhiteSpace(dropdown.Name)) throw Fail("Listenin adı olmalıdır.");
            _store.Write(d =>
            {
                dropdown.Id = (int)DocumentStore.NextId(d, "Dropdown");
                dropdown.CreateUserId = ssoUserId;
                dropdown.CreateDate = DateTime.Now;
                dropdown.DropDownItems = (dropdownRequest.DropDownItems ?? new List<DropdownItem>()).Select((item, i) =>
                {
                    item.Id = (int)DocumentStore.NextId(d, "DropdownItem");
                    item.DropdownId = dropdown.Id;
                    item.OrderId = item.OrderId ?? i + 1;
                    item.CreateUserId = ssoUserId;
                    item.CreateDate = DateTime.Now;
                    return item;
                }).ToList();
                d.Dropdowns.Add(dropdown);
            });
            return Ok();
        }
        #endregion
    }
}
