/*
 * WCF service contract for the NDF management operations: projects, servers, project menus, user
 * groups, users and menu access rights. Most operations take one request type from the Request
 * namespace and return a response type from the Response namespace, and several return the shared
 * BaseResponse. Ping, GetUserGroups and GetSsoUsers take no arguments.
 */
using System.ServiceModel;
using NDF.Service.Contracts.Services.Request;
using NDF.Service.Contracts.Services.Response;

namespace NDF.Service.Contracts.Services
{
    /// <summary>
    /// The contract namespace becomes part of the SOAP message and WSDL names, so changing it
    /// breaks clients built against the current value.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/NDF/")]
    public interface INDFManagementService
    {
        [OperationContract]
        string Ping();

        [OperationContract]
        PublishResponse Publish(PublishRequest request);

        [OperationContract]
        GetProjectListResponse GetProjectList(GetProjectListRequest req);

        /// <summary>
        /// Takes an array of requests but returns a single GetProjectListResponse.
        /// </summary>
        [OperationContract]
        GetProjectListResponse GetProjectListWithMenu(GetProjectListRequest[] req);

        [OperationContract]
        GetProjectListResponse GetProjectListWithAuthorizeMenu(GetProjectListWithAuthorizeMenuRequest req);

        [OperationContract]
        GetServerListResponse GetServerList(GetServerListRequest req);

        [OperationContract]
        EnableProjectResponse EnableProject(EnableProjectRequest req);

        [OperationContract]
        DisableProjectResponse DisableProject(DisableProjectRequest req);

        [OperationContract]
        DeleteProjectResponse DeleteProject(DeleteProjectRequest req);

        [OperationContract]
        RegisterServerResponse RegisterServer(RegisterServerRequest req);

        [OperationContract]
        UnregisterServerResponse UnregisterServer(UnregisterServerRequest req);

        [OperationContract]
        SaveMenuListResponse SaveProjectMenus(SaveMenuListRequest req);

        [OperationContract]
        GetGroupListResponse GetUserGroups();

        [OperationContract]
        GetUserListResponse GetUsers(GetUserListRequest req);

        [OperationContract]
        BaseResponse SaveGroup(SaveGroupRequest req);

        [OperationContract]
        BaseResponse AddUserToGroup(AddUserToGroupRequest req);

        [OperationContract]
        BaseResponse AddGroupAccessRightForMenu(AddGroupRightForMenuRequest req);

        [OperationContract]
        GetGroupListResponse GetGroupListForMenu(GetGroupListForMenuRequest req);

        [OperationContract]
        GetSsoUsersResponse GetSsoUsers();

        [OperationContract]
        BaseResponse DeleteGroup(DeleteGroupRequest req);

        [OperationContract]
        BaseResponse RemoveUserFromGroup(RemoveUserFromGroupRequest req);

        /// <summary>
        /// Uses AddGroupRightForMenuRequest, the same request type that AddGroupAccessRightForMenu
        /// takes.
        /// </summary>
        [OperationContract]
        BaseResponse RemoveGroupAccessRightForMenu(AddGroupRightForMenuRequest req);
    }
}
