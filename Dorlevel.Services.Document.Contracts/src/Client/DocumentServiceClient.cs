/*
 * Wraps the remote document service contract in one typed method per operation, so callers get a
 * result object back for every request. Each public method hands a lambda to the inherited Call
 * helper. The success lambda stores the proxy's return value in a local, and the error lambda
 * stores a Fail result carrying the error's message; the local is then returned. The protected
 * overrides give the base class the configuration key, the net.tcp endpoint address and the status
 * texts it needs. The class keeps no fields of its own, so any connection state lives in the base
 * class.
 */
namespace Dorlevel.Services.Document.Contracts.Client
{
    using Dorlevel.Framework.Service.Client;
    using Dorlevel.Services.Document.Contracts.Entities;
    using Dorlevel.Framework.Service;
    using Dorlevel.Services.Document.Contracts.Interfaces;
    using Dorlevel.Services.Document.Contracts.ServiceRequests;
    using Dorlevel.Services.Document.Contracts.ServiceResults;
    using Dorlevel.Services.Document.Contracts.Settings;
    using System.ServiceModel;

    /// <summary>
    /// The class passes itself as the second type argument of the base, alongside the service
    /// contract interface, so the base can be typed to this concrete client.
    /// </summary>
    public class DocumentServiceClient : NWcfClientConnectBase<IDocumentService, DocumentServiceClient>
    {
        /// <summary>
        /// This key, the text in the endpoint-not-found message and the settings property read
        /// below all use the same name; changing one without the others leaves them out of step.
        /// </summary>
        protected override string GetClientConnAddrKey()
        {
            return "DocumentServiceAddr";
        }

        /// <summary>
        /// Only the scheme and colon are prefixed, so the configured value must carry everything
        /// after "net.tcp:", including the leading slashes that a well-formed net.tcp URI needs.
        /// </summary>
        protected override string GetEndPointAddress()
        {
            return "net.tcp:" + DocumentServiceAppSettings.DocumentServiceSettings().DocumentServiceAddr;
        }

        /// <summary>
        /// Says, in Turkish, that the document service endpoint under the key in {0} was not found
        /// in the configuration file; the key is filled in through string.Format.
        /// </summary>
        protected override string Msg_EndPointNotFoundException()
        {
            return string.Format("'{0}' anahtarlı doküman servisi bağlantı noktası bilgisi konfigurasyon dosyasında bulunamadı.",
                "DocumentServiceAddr");
        }

        /// <summary>
        /// This Turkish status text, and the two below, report the connection closing, closed and
        /// faulted states to the base class.
        /// </summary>
        protected override string Msg_ServiceClosing()
        {
            return "Doküman servis bağlantısı kapatılıyor...";
        }

        protected override string Msg_ServiceClosed()
        {
            return "Doküman servis bağlantısı kapatıldı.";
        }

        protected override string Msg_ServiceFaulted()
        {
            return "Doküman servis bağlantısında hata..";
        }

        /// <summary>
        /// Every method below follows this shape. The local starts as null and is set only inside
        /// one of the two callbacks, so if Call invokes neither, null is returned.
        /// </summary>
        public UserDocumentServiceResult Login(string userName, string password)
        {
           UserDocumentServiceResult result = null;

            // The first lambda runs against the proxy and keeps its result unchanged. The second
            // builds a Fail result holding only error.Message, so the caller gets the message text
            // but not the exception object.
            Call(proxy => result = proxy.Login(userName, password),
                error => result = new UserDocumentServiceResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }

        /// <summary>
        /// Calls the GetSsoUsers operation with the caller's SSO id; GetNewSsoUsers below returns
        /// the same result type but calls a separate remote operation.
        /// </summary>
        public SsoUserListServiceResult GetSsoUsers(int ssoUserId)
        {
            SsoUserListServiceResult result = null;

            Call(proxy => result = proxy.GetSsoUsers(ssoUserId),
                error => result = new SsoUserListServiceResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }

        public SsoUserListServiceResult GetNewSsoUsers(int ssoUserId)
        {
            SsoUserListServiceResult result = null;

            Call(proxy => result = proxy.GetNewSsoUsers(ssoUserId),
                error => result = new SsoUserListServiceResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }

        /// <summary>
        /// Returns UserListServiceResult, the same type GetGroupUsers returns, so one consumer can
        /// handle both lists.
        /// </summary>
        public UserListServiceResult GetUsers(int ssoUserId)
        {
            UserListServiceResult result = null;

            Call(proxy => result = proxy.GetUsers(ssoUserId),
                error => result = new UserListServiceResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }

        

        /// <summary>
        /// Write operations such as this one return the plain NServiceCallResult, which carries a
        /// status and a message rather than typed data.
        /// </summary>
        public NServiceCallResult AddUser(AddUserRequest req,int ssoUserId)
        {
            NServiceCallResult result = null;

            Call(proxy => result = proxy.AddUser(req, ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }

        public GroupListServiceResult GetGroups(int ssoUserId)
        {
            GroupListServiceResult result = null;

            Call(proxy => result = proxy.GetGroups(ssoUserId),
                error => result = new GroupListServiceResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }
        /// <summary>
        /// Both the group id and the caller's SSO id are forwarded unchanged.
        /// </summary>
        public UserListServiceResult GetGroupUsers(int groupId, int ssoUserId)
        {
            UserListServiceResult result = null;

            Call(proxy => result = proxy.GetGroupUsers(groupId, ssoUserId),
                error => result = new UserListServiceResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }

        public NServiceCallResult AddGroup(AddGroupRequest req, int ssoUserId)
        {
            NServiceCallResult result = null;

            Call(proxy => result = proxy.AddGroup(req, ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }
        /// <summary>
        /// Only the group id and the caller's id are sent; no request object is built.
        /// </summary>
        public NServiceCallResult RemoveGroup(int groupId, int ssoUserId)
        {
            NServiceCallResult result = null;

            Call(proxy => result = proxy.RemoveGroup(groupId,ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }
        public NServiceCallResult AddUserToGroup(AddUserToGroupRequest req, int ssoUserId)
        {
            NServiceCallResult result = null;

            Call(proxy => result = proxy.AddUserToGroup(req, ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }
        /// <summary>
        /// Reuses AddUserToGroupRequest as its argument, so adding and removing a membership take
        /// the same request shape.
        /// </summary>
        public NServiceCallResult RemoveUserFromGroup(AddUserToGroupRequest req, int ssoUserId)
        {
            NServiceCallResult result = null;

            Call(proxy => result = proxy.RemoveUserFromGroup(req,ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }
        /// <summary>
        /// Forwards the access-right request together with the caller's SSO id.
        /// </summary>
        public NServiceCallResult AddAccessRight(AddAccessRightRequest req, int ssoUserId)
        {
            NServiceCallResult result = null;

            Call(proxy => result = proxy.AddAccessRight(req, ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }
        /// <summary>
        /// Unlike most methods here, no SSO user id is passed; the request object is the only
        /// input.
        /// </summary>
        public GetUserAccessRightResult GetUserOrGroupAccesRight(GetAccessRightRequest req)
        {
            GetUserAccessRightResult result = null;
            Call(proxy => result = proxy.GetUserOrGroupAccesRight(req),
                error => result = new GetUserAccessRightResult(NServiceCallStatus.Fail, error.Message));

            return result;
        }



        #region workspaces
        
        /// <summary>
        /// One remote operation both creates and updates a workspace; the Workspace entity and the
        /// caller's id go through unchanged.
        /// </summary>
        public NServiceCallResult CreateOrUpdateWorkspace(Workspace ws, int SsoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.CreateOrUpdateWorkspace(ws, SsoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        public WorkspaceListServiceResult GetWorkSpaces(int SsoUserId)
        {
            WorkspaceListServiceResult result = null;
            Call(proxy => result = proxy.GetWorkSpaces(SsoUserId),
                error => result = new WorkspaceListServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// The permanentDelete flag is forwarded as given, and RestoreWorkspace below is the paired
        /// operation.
        /// </summary>
        public NServiceCallResult DeleteWorkspace(int workspaceId, int SsoUserId, bool permanentDelete)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.DeleteWorkspace(workspaceId, SsoUserId, permanentDelete),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        public NServiceCallResult RestoreWorkspace(int workspaceId, int SsoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.RestoreWorkspace(workspaceId, SsoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Moving uses a request object rather than separate ids, and the caller's id is passed
        /// alongside it.
        /// </summary>
        public NServiceCallResult MoveWorkspace(MoveWorkspaceRequest req, int ssoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.MoveWorkspace(req, ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }
        #endregion

        #region documents
        /// <summary>
        /// Creation returns only a status result, with no typed payload for the new document.
        /// </summary>
        public NServiceCallResult CreateNewDocument(CreateDocumentRequest docRequest, int SsoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.CreateNewDocument(docRequest, SsoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Document listings use a request object plus the caller's id; the check-out listing below
        /// returns the same list type.
        /// </summary>
        public DocumentListServiceResult GetDocuments(GetDocumentListRequest req, int ssoUserId)
        {
            DocumentListServiceResult result = null;
            Call(proxy => result = proxy.GetDocuments(req, ssoUserId),
                error => result = new DocumentListServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }
        public DocumentListServiceResult GetCheckOutDocuments(GetCheckOutDocumentListRequest req, int ssoUserId)
        {
            DocumentListServiceResult result = null;
            Call(proxy => result = proxy.GetCheckOutDocuments(req, ssoUserId),
                error => result = new DocumentListServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }
        /// <summary>
        /// Change sets are looked up by document id alone; no user id is sent.
        /// </summary>
        public ChangeSetDocumentServiceResult GetDocumentChangeSets(int documentId)
        {
            ChangeSetDocumentServiceResult result = null;
            Call(proxy => result = proxy.GetDocumentChangeSets(documentId),
                error => result = new ChangeSetDocumentServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Content is addressed by change set id, which is a long, while document ids in this class
        /// are int.
        /// </summary>
        public RepostoryDocumentServiceResult GetDocumentContent(long changesetId)
        {
            RepostoryDocumentServiceResult result = null;
            Call(proxy => result = proxy.GetDocumentContent(changesetId),
                error => result = new RepostoryDocumentServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Check-out, undo check-out and check-in each map one-to-one to remote operations; whether
        /// their order is enforced is decided by the service, not here.
        /// </summary>
        public NServiceCallResult CheckOutDocument(int documentId, int SsoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.CheckOutDocument(documentId, SsoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        public NServiceCallResult UndoCheckOutDocument(int documentId, int SsoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.UndoCheckOutDocument(documentId, SsoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Check-in takes a full request object, while check-out and undo take only the document
        /// id.
        /// </summary>
        public NServiceCallResult CheckInDocument(CheckInDocumentRequest docRequest, int SsoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.CheckInDocument(docRequest, SsoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Like GetDocumentChangeSets, this takes only a document id and sends no user id.
        /// </summary>
        public ChangeSetDocumentServiceResult GetLatestChangeSet(int documentId)
        {
            ChangeSetDocumentServiceResult result = null;
            Call(proxy => result = proxy.GetLatestChangeSet(documentId),
                error => result = new ChangeSetDocumentServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Unlike GetDocumentContent, this takes a document id and the caller's id rather than a
        /// change set id.
        /// </summary>
        public RepostoryDocumentServiceResult GetLatestDocumentContent(int documentId, int ssoUserId)
        {
            RepostoryDocumentServiceResult result = null;
            Call(proxy => result = proxy.GetLatestDocumentContent(documentId,ssoUserId),
                error => result = new RepostoryDocumentServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// The search request is the only argument sent.
        /// </summary>
        public SearchDocumentServiceResult FindDocuments(SearchDocumentRequest searchRequest)
        {
            SearchDocumentServiceResult result = null;
            Call(proxy => result = proxy.FindDocuments(searchRequest),
                error => result = new SearchDocumentServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// The public name differs from the proxy operation it calls, ConvertScannerImageToPDF;
        /// renaming either side needs care.
        /// </summary>
        public OcrDocumentServiceResult ConvertScanFileToPDF(OcrDocumentRequest docRequest, int SsoUserId)
        {
            OcrDocumentServiceResult result = null;
            Call(proxy => result = proxy.ConvertScannerImageToPDF(docRequest, SsoUserId),
                error => result = new OcrDocumentServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Shelving returns a plain status result; the unshelve and delete calls below identify a
        /// shelve set by a long id.
        /// </summary>
        public NServiceCallResult ShelveDocument(ShelveDocumentRequest docRequest, int SsoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.ShelveDocument(docRequest, SsoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Unshelving returns its own typed result rather than a bare status.
        /// </summary>
        public UnShelveDocumentServiceResult UnShelveDocument(long shelvesetId, int SsoUserId)
        {
            UnShelveDocumentServiceResult result = null;
            Call(proxy => result = proxy.UnShelveDocument(shelvesetId, SsoUserId),
                error => result = new UnShelveDocumentServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        public NServiceCallResult DeleteShelveset(long shelvesetId, int SsoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.DeleteShelveset(shelvesetId, SsoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// As with workspaces, the permanentDelete flag is forwarded unchanged, and RestoreDocument
        /// is the paired operation.
        /// </summary>
        public NServiceCallResult DeleteDocument(int documentId, int ssoUserId, bool permanentDelete)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.DeleteDocument(documentId, ssoUserId, permanentDelete),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        public NServiceCallResult RestoreDocument(int documentId, int ssoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.RestoreDocument(documentId, ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Lists shelve sets by the caller's SSO id only.
        /// </summary>
        public ShelveSetDocumentServiceResult GetMyShelves(int SsoUserId)
        {
            ShelveSetDocumentServiceResult result = null;
            Call(proxy => result = proxy.GetMyShelves(SsoUserId),
                error => result = new ShelveSetDocumentServiceResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Reading, adding and deleting custom columns each take a request object plus the caller's
        /// id.
        /// </summary>
        public GetCustomColumnsResult GetCustomColumns(GetCustomColumnsRequest customColumnRequest, int ssoUserId)
        {
            GetCustomColumnsResult result = null;
            Call(proxy => result = proxy.GetCustomColumns(customColumnRequest,ssoUserId),
                error => result = new GetCustomColumnsResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        public NServiceCallResult AddCustomColumns(AddCustomColumnRequest customColumnRequest, int ssoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.AddCustomColumns(customColumnRequest, ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        public NServiceCallResult DeleteCustomColumn(DeleteCustomColumnRequest req, int ssoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.DeleteCustomColumn(req, ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        /// <summary>
        /// Dropdown lists are fetched by the caller's id alone, and AddDropDown below sends a
        /// request object to add one.
        /// </summary>
        public GetDropdownListResult GetDropDownList(int ssoUserId)
        {
            GetDropdownListResult result = null;
            Call(proxy => result = proxy.GetDropDownList(ssoUserId),
                error => result = new GetDropdownListResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        public NServiceCallResult AddDropDown(AddDropDownListRequest dropdownRequest, int ssoUserId)
        {
            NServiceCallResult result = null;
            Call(proxy => result = proxy.AddDropDown(dropdownRequest, ssoUserId),
                error => result = new NServiceCallResult(NServiceCallStatus.Fail, error.Message));
            return result;
        }

        #endregion
    }
}
