/*
 * Takes the document service client through each family of operations: login, users and groups,
 * access rights, workspace trees, check-out, shelvesets, deletion, versions, custom columns and
 * search. All tests share the service started by ServicesFixture in the "services" collection.
 * Each test therefore works in workspaces with random name suffixes and finds its objects again by
 * name. Calls take the acting user's id as their last argument. Ok and Failed check the status and
 * message that the client returns in place of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorlevel.Framework.Service;
using Dorlevel.Services.Document.Contracts.Client;
using Dorlevel.Services.Document.Contracts.DTOs;
using Dorlevel.Services.Document.Contracts.Entities;
using Dorlevel.Services.Document.Contracts.Enums;
using Dorlevel.Services.Document.Contracts.ServiceRequests;
using Xunit;

namespace Services.Tests
{
    /// <summary>015's client against the document service stand-in: each operation family, failures as the client wraps them.</summary>
    [Collection("services")]
    public class DocumentClientTests
    {
        /// <summary>
        /// These ids serve both as the acting user and as SSO user ids inside requests.
        /// </summary>
        private const int Admin = 1, User = 2, Other = 3;
        private readonly DocumentServiceClient _client = DocumentServiceClient.Instance();

        /// <summary>
        /// The fixture parameter makes xunit start the shared services before the first test. The
        /// body needs nothing from it.
        /// </summary>
        public DocumentClientTests(ServicesFixture services)
        {
        }

        private static void Ok(NServiceCallResult result)
        {
            // The service message is shown when the status is not Succeed.
            Assert.True(result.Status == NServiceCallStatus.Succeed, result.Message);
        }

        private static void Failed(NServiceCallResult result, string message)
        {
            Assert.Equal(NServiceCallStatus.Fail, result.Status);
            // Contains is used, so the expected text may be any part of the message.
            Assert.Contains(message, result.Message);
        }

        private Workspace NewWorkspace(string prefix, int? masterId = null)
        {
            // Eight hex characters from a new GUID keep names unique across tests that share the
            // service.
            var name = prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
            Ok(_client.CreateOrUpdateWorkspace(new Workspace { Name = name, MasterId = masterId }, Admin));
            // The new workspace is looked up in the flattened tree because a child appears only in
            // its master's SubFolders.
            return All(_client.GetWorkSpaces(Admin).Workspaces).Single(w => w.Name == name);
        }

        private static IEnumerable<Workspace> All(IEnumerable<Workspace> tree)
        {
            // Depth-first: each workspace comes before its sub folders, for example Root and then
            // Child.
            return tree.SelectMany(w => new[] { w }.Concat(All(w.SubFolders)));
        }

        private Documents NewDocument(Workspace ws, string name, string content, VersionMaskTypes? mask = null, string tag = null, List<CustomColumnValue> values = null)
        {
            Ok(_client.CreateNewDocument(new CreateDocumentRequest
            {
                WorkspaceId = ws.Id.Value, Name = name, FileName = name + ".txt", Tag = tag, VersionMaskType = mask,
                Content = Encoding.UTF8.GetBytes(content), CustomColumnValues = values
            }, Admin));
            // The list is read with custom column values so the returned document carries them.
            // Names must be unique within the workspace for Single to work.
            return _client.GetDocuments(new GetDocumentListRequest { WorkspaceId = ws.Id, SelectCustomColumnValues = true }, Admin).DocumentList.Single(d => d.Name == name);
        }

        [Fact]
        public void UsersAndGroups()
        {
            var login = _client.Login("user", "user");
            Ok(login);
            Assert.Equal(User, login.User.Id);
            // A wrong password gives a Fail status and does not throw.
            Assert.Equal(NServiceCallStatus.Fail, _client.Login("user", "wrong").Status);
            Ok(_client.Login("admin", "admin"));

            Ok(_client.AddUser(new AddUserRequest { SsoUserId = User }, Admin));
            // Adding the same SSO user again fails, as does an SSO id with no SSO user behind it.
            Failed(_client.AddUser(new AddUserRequest { SsoUserId = User }, Admin), "zaten ekli");
            Failed(_client.AddUser(new AddUserRequest { SsoUserId = 99 }, Admin), "bulunamadı");
            Assert.Equal("Deneme", _client.GetUsers(Admin).UserList.Single(u => u.SsoId == User).DisplayName);
            // GetNewSsoUsers lists SSO users not yet added here. Admin acts on every call but was
            // never added, while User was just added.
            var newUsers = _client.GetNewSsoUsers(Admin).SsoUserList.Select(u => u.Id).ToList();
            Assert.Contains(Admin, newUsers);
            Assert.DoesNotContain(User, newUsers);

            Ok(_client.AddGroup(new AddGroupRequest { Name = "Editors", DisplayName = "Editörler" }, Admin));
            // Group names are compared without regard to case, so "editors" clashes with
            // "Editors".
            Failed(_client.AddGroup(new AddGroupRequest { Name = "editors" }, Admin), "zaten var");
            var group = _client.GetGroups(Admin).GroupList.Single(g => g.Name == "Editors").Id.Value;
            Ok(_client.AddUserToGroup(new AddUserToGroupRequest { GroupId = group, UserId = User }, Admin));
            // Group members are reported by SsoId, which matches the UserId given when the member
            // was added.
            Assert.Equal(User, _client.GetGroups(Admin).GroupList.Single(g => g.Id == group).UserList.Single().SsoId);
            Ok(_client.RemoveUserFromGroup(new AddUserToGroupRequest { GroupId = group, UserId = User }, Admin));
            Assert.Empty(_client.GetGroupUsers(group, Admin).UserList);
            Ok(_client.RemoveGroup(group, Admin));
            Failed(_client.RemoveGroup(group, Admin), "bulunamadı");
        }

        [Fact]
        public void AccessRights_OfTheDocument_ElseOfItsWorkspace_ThroughGroups()
        {
            var ws = NewWorkspace("Rights");
            var doc = NewDocument(ws, "Guarded", "text");
            // The result is not checked because Other may already have been added by another test.
            _client.AddUser(new AddUserRequest { SsoUserId = Other }, Admin);
            Ok(_client.AddGroup(new AddGroupRequest { Name = "Readers" + ws.Id }, Admin));
            var group = _client.GetGroups(Admin).GroupList.Single(g => g.Name == "Readers" + ws.Id).Id.Value;
            Ok(_client.AddUserToGroup(new AddUserToGroupRequest { GroupId = group, UserId = Other }, Admin));

            // With no access right set for Other yet, check-out and undo both succeed.
            Ok(_client.CheckOutDocument(doc.Id.Value, Other));
            Ok(_client.UndoCheckOutDocument(doc.Id.Value, Other));

            // A view-only right granted to the group on the workspace reaches the document through
            // Other's group membership.
            Ok(_client.AddAccessRight(new AddAccessRightRequest { GroupId = group, WorkspaceId = ws.Id, PermissionViewDocument = true }, Admin));
            var rights = _client.GetUserOrGroupAccesRight(new GetAccessRightRequest { SsoUserId = Other, DocumentId = doc.Id }).AccessRightResult;
            Assert.True(rights.PermissionView);
            Assert.False(rights.PermissionUpdate);
            // The expected message names Other's SSO id, 3.
            Failed(_client.CheckOutDocument(doc.Id.Value, Other), "3 Sso id'li kullanıcının doküman Güncelleme yetkisi olmadığı için");
            Failed(_client.CreateNewDocument(new CreateDocumentRequest { WorkspaceId = ws.Id.Value, Name = "x" }, Other), "Ekleme");
            // The workspace right limits only Other, so Admin can still check out.
            Ok(_client.CheckOutDocument(doc.Id.Value, Admin));
            Ok(_client.UndoCheckOutDocument(doc.Id.Value, Admin));

            // A right on the document itself for Other, with update, takes over from the workspace
            // right, so check-out now succeeds.
            Ok(_client.AddAccessRight(new AddAccessRightRequest { SsoUserId = Other, DocumentId = doc.Id, PermissionViewDocument = true, PermissionUpdateDocument = true }, Admin));
            Ok(_client.CheckOutDocument(doc.Id.Value, Other));
            // A right aimed at a user and a group at once is refused.
            Failed(_client.AddAccessRight(new AddAccessRightRequest { SsoUserId = Other, GroupId = group, WorkspaceId = ws.Id }, Admin), "bir kullanıcıya ya da bir gruba");
        }

        [Fact]
        public void Workspaces_Tree_Move_DeleteAndRestore()
        {
            var root = NewWorkspace("Root");
            var child = NewWorkspace("Child", root.Id);
            // Path joins the names of the master and the child, each after a slash.
            Assert.Equal("/" + root.Name + "/" + child.Name, child.Path);
            Assert.Equal(child.Id, _client.GetWorkSpaces(Admin).Workspaces.Single(w => w.Id == root.Id).SubFolders.Single().Id);

            // Moving a workspace under its own child is refused.
            Failed(_client.MoveWorkspace(new MoveWorkspaceRequest { WorkspaceId = root.Id, MasterWorkspaceId = child.Id }, Admin), "kendi altına");
            // A move with no master id, only an order, places the child at the top level, as the
            // next assert shows.
            Ok(_client.MoveWorkspace(new MoveWorkspaceRequest { WorkspaceId = child.Id, OrderId = 5 }, Admin));
            Assert.Contains(_client.GetWorkSpaces(Admin).Workspaces, w => w.Id == child.Id);

            // false deletes in a way that can be restored: the workspace leaves the tree and comes
            // back on restore.
            Ok(_client.DeleteWorkspace(child.Id.Value, Admin, false));
            Assert.DoesNotContain(All(_client.GetWorkSpaces(Admin).Workspaces), w => w.Id == child.Id);
            Ok(_client.RestoreWorkspace(child.Id.Value, Admin));
            Assert.Contains(All(_client.GetWorkSpaces(Admin).Workspaces), w => w.Id == child.Id);
            // true deletes for good, so the restore that follows fails.
            Ok(_client.DeleteWorkspace(child.Id.Value, Admin, true));
            Failed(_client.RestoreWorkspace(child.Id.Value, Admin), "bulunamadı");
        }

        [Fact]
        public void Documents_CheckOut_Delete_Paging_AndShelvesets()
        {
            var ws = NewWorkspace("Docs");
            var doc = NewDocument(ws, "Report", "v1");
            NewDocument(ws, "Second", "x");
            NewDocument(ws, "Third", "y");
            Assert.Equal(".txt", doc.FileExtension);
            // With three documents and PageSize 2, page 2 holds only the third, so pages count
            // from 1.
            Assert.Equal(new[] { "Third" }, _client.GetDocuments(new GetDocumentListRequest { WorkspaceId = ws.Id, Page = 2, PageSize = 2 }, Admin).DocumentList.Select(d => d.Name));

            Ok(_client.CheckOutDocument(doc.Id.Value, User));
            // While User has the document checked out, Admin can neither check it out nor undo the
            // check-out.
            Failed(_client.CheckOutDocument(doc.Id.Value, Admin), "düzenleme modunda");
            Failed(_client.UndoCheckOutDocument(doc.Id.Value, Admin), "düzenleme modunda değil");
            Assert.Equal(doc.Id, _client.GetCheckOutDocuments(new GetCheckOutDocumentListRequest { WorkspaceId = ws.Id, CheckOutSsoUserId = User }, Admin).DocumentList.Single().Id);
            Ok(_client.UndoCheckOutDocument(doc.Id.Value, User));
            Assert.Empty(_client.GetCheckOutDocuments(new GetCheckOutDocumentListRequest { WorkspaceId = ws.Id }, Admin).DocumentList);

            // A shelveset stores draft content for the document without checking it in.
            Ok(_client.ShelveDocument(new ShelveDocumentRequest { DocumentId = doc.Id, FileName = "draft.txt", Description = "draft", Content = Encoding.UTF8.GetBytes("half") }, User));
            var shelveset = _client.GetMyShelves(User).ShelveSets.Single(s => s.DocumentId == doc.Id);
            // Shelvesets are listed only to their owner.
            Assert.Empty(_client.GetMyShelves(Other).ShelveSets);
            Assert.Equal("half", Encoding.UTF8.GetString(_client.UnShelveDocument(shelveset.Id.Value, User).ShelveContent.DocumentContent));
            // Other cannot delete User's shelveset, and the service reports it as not found.
            Failed(_client.DeleteShelveset(shelveset.Id.Value, Other), "bulunamadı");
            Ok(_client.DeleteShelveset(shelveset.Id.Value, User));
            Assert.DoesNotContain(_client.GetMyShelves(User).ShelveSets, s => s.Id == shelveset.Id);

            // Deleting with false hides the document, so the list drops from 3 to 2. Restore
            // brings it back with its content.
            Ok(_client.DeleteDocument(doc.Id.Value, Admin, false));
            Assert.Equal(2, _client.GetDocuments(new GetDocumentListRequest { WorkspaceId = ws.Id }, Admin).DocumentList.Length);
            Ok(_client.RestoreDocument(doc.Id.Value, Admin));
            Assert.Equal("v1", Encoding.UTF8.GetString(_client.GetLatestDocumentContent(doc.Id.Value, Admin).DocumentContent.DocumentContent));
            Ok(_client.DeleteDocument(doc.Id.Value, Admin, true));
            // After a permanent delete, the failure message holds the document id.
            Failed(_client.GetDocumentChangeSets(doc.Id.Value), doc.Id + " nolu döküman bulunamadı");
            // A one-byte image is not a usable scan, so the call fails.
            Assert.Equal(NServiceCallStatus.Fail, _client.ConvertScanFileToPDF(new OcrDocumentRequest { ScannerImage = new byte[1] }, Admin).Status);
        }

        [Fact]
        public void CheckIn_VersionIsTheGivenPartsUpToTheFirstMissingOne()
        {
            var ws = NewWorkspace("Versions");
            var doc = NewDocument(ws, "Plan", "first", VersionMaskTypes.MajorMinorBuild);
            // The MajorMinorBuild mask gives the first version three parts, "1.0.0".
            Assert.Equal("1.0.0", _client.GetLatestChangeSet(doc.Id.Value).ChangeSets.Single().Version);
            // Check-in requires a check-out first.
            Failed(_client.CheckInDocument(new CheckInDocumentRequest { DocumentId = doc.Id, MajorVersion = 2 }, Admin), "düzenleme modunda değil");

            Ok(_client.CheckOutDocument(doc.Id.Value, Admin));
            // Build is not given, so the version stops after Minor: 2, 5 and 7 give "2.5", and
            // Revision is dropped.
            Ok(_client.CheckInDocument(new CheckInDocumentRequest { DocumentId = doc.Id, MajorVersion = 2, MinorVersion = 5, RevisionVersion = 7, Content = Encoding.UTF8.GetBytes("second") }, Admin));
            Ok(_client.CheckOutDocument(doc.Id.Value, Admin));
            Ok(_client.CheckInDocument(new CheckInDocumentRequest { DocumentId = doc.Id, MajorVersion = 3, MinorVersion = 0, BuildVersion = 1, RevisionVersion = 2, Content = Encoding.UTF8.GetBytes("third") }, Admin));

            var changeSets = _client.GetDocumentChangeSets(doc.Id.Value).ChangeSets;
            Assert.Equal(new[] { "1.0.0", "2.5", "3.0.1.2" }, changeSets.Select(c => c.Version));
            // Each change set keeps its own content.
            Assert.Equal(new[] { "first", "second", "third" }, changeSets.Select(c => Encoding.UTF8.GetString(_client.GetDocumentContent(c.Id.Value).DocumentContent.DocumentContent)));
            var latest = _client.GetLatestChangeSet(doc.Id.Value).ChangeSets.Single();
            Assert.Equal(3, latest.MajorVersion);
            Assert.Equal(2, latest.RevisionVersion);
            // After check-in, the document's state is CheckIn again.
            Assert.Equal(DocumentRepostoryStates.CheckIn, _client.GetDocuments(new GetDocumentListRequest { WorkspaceId = ws.Id }, Admin).DocumentList.Single().StateId);
        }

        [Fact]
        public void CustomColumns_DefinitionsAndDocumentValues_AreReadBackAsWritten()
        {
            var ws = NewWorkspace("Columns");
            Ok(_client.AddDropDown(new AddDropDownListRequest
            {
                DropDownDescription = new Dropdown { Name = "Status" + ws.Id },
                DropDownItems = new List<DropdownItem> { new DropdownItem { Value = 1, DisplayName = "Open" }, new DropdownItem { Value = 2, DisplayName = "Closed" } }
            }, Admin));
            var dropdown = _client.GetDropDownList(Admin).DropdownList.Single(d => d.Name == "Status" + ws.Id);
            // Item OrderIds are assigned 1 and 2 in the order the items were given.
            Assert.Equal(new int?[] { 1, 2 }, dropdown.DropDownItems.Select(i => i.OrderId));

            var afternoon = new DateTime(2024, 3, 5, 14, 7, 30);
            var count = new CustomColumn { WorkspaceId = ws.Id, Name = "Count", ColumnType = CustomColumnTypes.Integer, MinValueInteger = 1, MaxValueInteger = 99 };
            var due = new CustomColumn { WorkspaceId = ws.Id, Name = "Due", ColumnType = CustomColumnTypes.Datetime, DefaultValueDateTime = afternoon };
            var status = new CustomColumn { WorkspaceId = ws.Id, Name = "State", ColumnType = CustomColumnTypes.DropDown, DropDownId = dropdown.Id };
            Ok(_client.AddCustomColumns(new AddCustomColumnRequest { CustomColumnList = new List<CustomColumn> { count, due, status } }, Admin));
            // A column with no ColumnType is refused.
            Failed(_client.AddCustomColumns(new AddCustomColumnRequest { CustomColumnList = new List<CustomColumn> { new CustomColumn { Name = "NoType" } } }, Admin), "tipi");

            var columns = _client.GetCustomColumns(new GetCustomColumnsRequest { WorkspaceId = ws.Id.Value }, Admin).CustomColumnList;
            Assert.Equal(afternoon, columns.Single(c => c.Name == "Due").DefaultValueDateTime);
            // DefaultValueString writes the date as day.month.year with a two-digit day and month,
            // followed by the 24-hour time.
            Assert.Equal("05.03.2024 14:07:30", columns.Single(c => c.Name == "Due").DefaultValueString);
            Assert.Equal(99, columns.Single(c => c.Name == "Count").MaxValueInteger);
            // The dropdown column comes back with its dropdown and items filled in.
            Assert.Equal("Closed", columns.Single(c => c.Name == "State").DropDown.DropDownItems.Single(i => i.Value == 2).DisplayName);

            // CreateCustomColumnValueInstance returns a value already tied to its column's id, so
            // only the value field is set here.
            var countValue = columns.Single(c => c.Name == "Count").CreateCustomColumnValueInstance();
            countValue.ValueInteger = 42;
            var dueValue = columns.Single(c => c.Name == "Due").CreateCustomColumnValueInstance();
            dueValue.ValueDateTime = afternoon;
            var stateValue = columns.Single(c => c.Name == "State").CreateCustomColumnValueInstance();
            stateValue.ValueDropDown = 2;
            var values = NewDocument(ws, "Tracked", "text", values: new List<CustomColumnValue> { countValue, dueValue, stateValue }).CustomColumnValues;
            Assert.Equal(42, values.Single(v => v.CustomColumnId == countValue.CustomColumnId).ValueInteger);
            Assert.Equal(afternoon, values.Single(v => v.CustomColumnId == dueValue.CustomColumnId).ValueDateTime);
            Assert.Equal(2, values.Single(v => v.CustomColumnId == stateValue.CustomColumnId).ValueDropDown);

            // Deleting a column also removes its values from documents.
            Ok(_client.DeleteCustomColumn(new DeleteCustomColumnRequest { CustomColumnId = countValue.CustomColumnId.Value }, Admin));
            var left = _client.GetDocuments(new GetDocumentListRequest { WorkspaceId = ws.Id, SelectCustomColumnValues = true }, Admin).DocumentList.Single().CustomColumnValues;
            Assert.DoesNotContain(left, v => v.CustomColumnId == countValue.CustomColumnId);
        }

        [Fact]
        public void FindDocuments_CriteriaTree_SearchString_Workspaces_AndOldVersions()
        {
            var ws = NewWorkspace("Search");
            var elsewhere = NewWorkspace("Elsewhere");
            var invoice = NewDocument(ws, "Invoice 2024", "total amount due", tag: "finance");
            NewDocument(ws, "Contract", "amount agreed", tag: "legal");
            NewDocument(elsewhere, "Contract copy", "amount agreed", tag: "legal");
            // find searches only ws and returns sorted "Name Version" strings, so the copy in
            // elsewhere never appears and results compare in a fixed order. Documents created
            // without a mask have version "1".
            Func<DocumentSearchCriteria, string, bool, string[]> find = (criteria, text, old) => _client.FindDocuments(new SearchDocumentRequest
            {
                SearchWorkspaceIds = new[] { ws.Id.Value }, SearchCriteria = criteria, SearchString = text, UseOldDocuments = old
            }).FindList.Select(f => f.Name + " " + f.Version).OrderBy(n => n).ToArray();

            // & is and, ~ is not. Content containing "amount" in any case matches both documents,
            // and the tag test drops the invoice, whose tag starts with "fin".
            Assert.Equal(new[] { "Contract 1" }, find(new DocumentSearchCriteria(CriteriaFields.Content, CriteriaTypes.Include, "AMOUNT")
                                                       & ~new DocumentSearchCriteria(CriteriaFields.Tag, CriteriaTypes.StartWith, "fin"), null, false));
            // | is or: the invoice matches on its name regardless of case, and the contract
            // matches on its tag ending in "gal".
            Assert.Equal(new[] { "Contract 1", "Invoice 2024 1" }, find(new DocumentSearchCriteria(CriteriaFields.Name, CriteriaTypes.StartWith, "inv")
                                                                         | new DocumentSearchCriteria(CriteriaFields.Tag, CriteriaTypes.EndWith, "gal"), null, false));
            // NotInclude on FileName keeps only documents whose file name lacks "contract".
            Assert.Equal(new[] { "Invoice 2024 1" }, find(new DocumentSearchCriteria(CriteriaFields.FileName, CriteriaTypes.NotInclude, "contract"), null, false));
            // With no criteria tree, the search string alone matches the contract, whose content
            // holds "agreed".
            Assert.Equal(new[] { "Contract 1" }, find(null, "agreed", false));

            Ok(_client.CheckOutDocument(invoice.Id.Value, Admin));
            // Checking in version 2 with the content "paid" turns version 1 into an old version.
            Ok(_client.CheckInDocument(new CheckInDocumentRequest { DocumentId = invoice.Id, MajorVersion = 2, Content = Encoding.UTF8.GetBytes("paid") }, Admin));
            var total = new DocumentSearchCriteria(CriteriaFields.Content, CriteriaTypes.Include, "total");
            // "total" is found only in version 1, so it matches only when UseOldDocuments is true.
            Assert.Empty(find(total, null, false));
            Assert.Equal(new[] { "Invoice 2024 1" }, find(total, null, true));
            // Version criteria test the version string. Old versions are included, yet only
            // version 2 starts with "2".
            Assert.Equal(new[] { "Invoice 2024 2" }, find(new DocumentSearchCriteria(CriteriaFields.Version, CriteriaTypes.StartWith, "2"), null, true));
        }
    }
}
