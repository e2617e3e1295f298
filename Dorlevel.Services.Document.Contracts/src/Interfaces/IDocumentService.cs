/*
 * Defines the WCF service contract through which clients reach user and group management, access
 * rights, workspaces, versioned documents with check-out, check-in and shelving, scanner-image
 * conversion to PDF, and custom columns with dropdown lists. Most operations take the caller's
 * ssoUserId as a separate argument next to the request. They return either a plain
 * NServiceCallResult or a typed result that carries data. The interface holds no state; an
 * implementing class hosted by WCF gives it behaviour, and clients built from it depend on every
 * operation name and signature staying as declared.
 */
using Dorlevel.Framework.Service;
using Dorlevel.Services.Document.Contracts.Entities;
using Dorlevel.Services.Document.Contracts.ServiceRequests;
using Dorlevel.Services.Document.Contracts.ServiceResults;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.Interfaces
{
    /// <summary>
    /// ServiceContract makes WCF publish this interface, and only members marked OperationContract
    /// become callable, so a method added without that attribute stays invisible to clients.
    /// </summary>
    [ServiceContract]
    public interface IDocumentService
    {
        #region Kullanıcı Grup Yetkilendirme
        [OperationContract]
        UserDocumentServiceResult Login(string userName, string password);

        [OperationContract]
        SsoUserListServiceResult GetSsoUsers(int ssoUserId);

        [OperationContract]
        SsoUserListServiceResult GetNewSsoUsers(int ssoUserId);

        [OperationContract]
        UserListServiceResult GetUsers(int ssoUserId);

        [OperationContract]
        NServiceCallResult AddUser(AddUserRequest req, int ssoUserId);

        [OperationContract]
        GroupListServiceResult GetGroups(int ssoUserId);

        [OperationContract]
        UserListServiceResult GetGroupUsers(int groupId, int ssoUserId);

        [OperationContract]
        NServiceCallResult AddGroup(AddGroupRequest req, int ssoUserId);

        [OperationContract]
        NServiceCallResult RemoveGroup(int groupId, int ssoUserId);

        [OperationContract]
        NServiceCallResult AddUserToGroup(AddUserToGroupRequest req, int ssoUserId);

        /// <summary>
        /// Removal takes the same AddUserToGroupRequest type as AddUserToGroup, so one request
        /// shape serves both adding and removing a membership.
        /// </summary>
        [OperationContract]
        NServiceCallResult RemoveUserFromGroup(AddUserToGroupRequest req, int ssoUserId);
        #endregion

        #region Yetkilendirme
        [OperationContract]
        NServiceCallResult AddAccessRight(AddAccessRightRequest req, int ssoUserId);

        /// <summary>
        /// Unlike most operations here, this one takes no ssoUserId; the request is its only
        /// argument.
        /// </summary>
        [OperationContract]
        GetUserAccessRightResult GetUserOrGroupAccesRight(GetAccessRightRequest req);
        #endregion

        #region Çalışma Alanları
        [OperationContract]
        NServiceCallResult CreateOrUpdateWorkspace(Workspace ws, int SsoUserId);

        /// <summary>
        /// The parameter here is named userId rather than ssoUserId as in the neighbouring
        /// workspace operations.
        /// </summary>
        [OperationContract]
        WorkspaceListServiceResult GetWorkSpaces(int userId);

        /// <summary>
        /// DeleteWorkspace and DeleteDocument both carry a permanentDelete flag, and each has a
        /// matching Restore operation that takes the id and the caller's ssoUserId.
        /// </summary>
        [OperationContract]
        NServiceCallResult DeleteWorkspace(int workspaceId, int SsoUserId, bool permanentDelete);

        [OperationContract]
        NServiceCallResult RestoreWorkspace(int workspaceId, int SsoUserId);

        [OperationContract]
        NServiceCallResult MoveWorkspace(MoveWorkspaceRequest req, int ssoUserId);
        #endregion

        #region Döküman

        [OperationContract]
        NServiceCallResult CreateNewDocument(CreateDocumentRequest docRequest, int SsoUserId);

        [OperationContract]
        DocumentListServiceResult GetDocuments(GetDocumentListRequest req, int ssoUserId);

        [OperationContract]
        DocumentListServiceResult GetCheckOutDocuments(GetCheckOutDocumentListRequest req, int ssoUserId);

        [OperationContract]
        ChangeSetDocumentServiceResult GetDocumentChangeSets(int documentId);

        /// <summary>
        /// Takes a long changeset id, whereas GetLatestDocumentContent takes an int document id
        /// plus the caller's ssoUserId.
        /// </summary>
        [OperationContract]
        RepostoryDocumentServiceResult GetDocumentContent(long changesetId);

        /// <summary>
        /// Check-out, undo check-out and check-in are three separate calls, and the contract itself
        /// places no order on them.
        /// </summary>
        [OperationContract]
        NServiceCallResult CheckOutDocument(int documentId, int SsoUserId);

        [OperationContract]
        NServiceCallResult UndoCheckOutDocument(int documentId, int SsoUserId);

        [OperationContract]
        NServiceCallResult CheckInDocument(CheckInDocumentRequest docRequest, int SsoUserId);

        [OperationContract]
        NServiceCallResult DeleteDocument(int documentId, int ssoUserId, bool permanentDelete);

        [OperationContract]
        NServiceCallResult RestoreDocument(int documentId, int ssoUserId);

        [OperationContract]
        ChangeSetDocumentServiceResult GetLatestChangeSet(int documentId);

        [OperationContract]
        RepostoryDocumentServiceResult GetLatestDocumentContent(int documentId, int SsoUserId);

        [OperationContract]
        SearchDocumentServiceResult FindDocuments(SearchDocumentRequest searchRequest);

        [OperationContract]
        OcrDocumentServiceResult ConvertScannerImageToPDF(OcrDocumentRequest ocrRequest, int SsoUserId);

        [OperationContract]
        NServiceCallResult ShelveDocument(ShelveDocumentRequest docRequest, int SsoUserId);

        /// <summary>
        /// Shelvesets are addressed by long ids; unshelving returns a typed
        /// UnShelveDocumentServiceResult, while DeleteShelveset returns only an NServiceCallResult.
        /// </summary>
        [OperationContract]
        UnShelveDocumentServiceResult UnShelveDocument(long shelvesetId, int SsoUserId);

        [OperationContract]
        NServiceCallResult DeleteShelveset(long shelvesetId, int SsoUserId);

        [OperationContract]
        ShelveSetDocumentServiceResult GetMyShelves(int SsoUserId);
        #endregion

        #region Özel Kolonlar
        [OperationContract]
        GetCustomColumnsResult GetCustomColumns(GetCustomColumnsRequest customColumnRequest, int ssoUserId);

        [OperationContract]
        NServiceCallResult AddCustomColumns(AddCustomColumnRequest customColumnRequest, int ssoUserId);

        [OperationContract]
        NServiceCallResult DeleteCustomColumn(DeleteCustomColumnRequest req, int ssoUserId);

        [OperationContract]
        GetDropdownListResult GetDropDownList(int ssoUserId);

        [OperationContract]
        NServiceCallResult AddDropDown(AddDropDownListRequest dropdownRequest, int ssoUserId);
        #endregion
    }
}
