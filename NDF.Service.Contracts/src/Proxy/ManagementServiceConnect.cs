/*
 * Client-side facade that forwards each management operation to a proxy of type T through the
 * inherited Call method. Each method passes Call two callbacks. The first stores the proxy's own
 * response. The second builds a response of the same type with ResultCode Error and the
 * exception's message. Both callbacks write one captured local, so the method returns whichever
 * callback ran last, or null if Call runs neither.
 */
using NDF.Service.Contracts.Services;
using NDF.Service.Contracts.DTO;
using NDF.Service.Contracts.Services.Request;
using NDF.Service.Contracts.Services.Response;

namespace NDF.Service.Contracts.Proxy
{
    /// <summary>
    /// T needs a public parameterless constructor; no method in this class creates a T itself.
    /// </summary>
    public abstract class ManagementServiceConnect<T> : ManagementServiceConnectBase<T> where T : new()
    {
        public PublishResponse Publish(PublishRequest request)
        {
            // Written by whichever callback Call invokes; null if Call invokes neither.
            PublishResponse response = null;

            Call(proxy => {
                response = proxy.Publish(request);
            },
            error => {
                // Only the code and message are set; ErrorMessages and WarningMessages stay null,
                // so callers should test ResultCode rather than those arrays.
                response = new PublishResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        /// <summary>
        /// Same pattern as Publish; only the proxy call and the response type differ.
        /// </summary>
        public SaveMenuListResponse SaveProjectMenus(SaveMenuListRequest req)
        {
            SaveMenuListResponse response = null;

            Call(proxy =>
            {
                response = proxy.SaveProjectMenus(req);
            },
            error =>
            {
                response = new SaveMenuListResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        /// <summary>
        /// Takes no request, and the proxy call has no arguments either.
        /// </summary>
        public GetGroupListResponse GetUserGroups()
        {
            GetGroupListResponse response = null;

            Call(proxy =>
            {
                response = proxy.GetUserGroups();
            },
            error =>
            {
                response = new GetGroupListResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        /// <summary>
        /// The request goes to the proxy unchanged; no argument is checked here.
        /// </summary>
        public GetUserListResponse GetUsers(GetUserListRequest req)
        {
            GetUserListResponse response = null;

            Call(proxy =>
            {
                response = proxy.GetUsers(req);
            },
            error =>
            {
                response = new GetUserListResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        /// <summary>
        /// The constructor of GetSsoUsersResponse gives this error response an empty SsoUsers list,
        /// unlike the other list responses.
        /// </summary>
        public GetSsoUsersResponse GetSsoUsers()
        {
            GetSsoUsersResponse response = null;

            Call(proxy =>
            {
                response = proxy.GetSsoUsers();
            },
            error =>
            {
                response = new GetSsoUsersResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        /// <summary>
        /// Group writes return the plain BaseResponse, so success or failure is carried only in its
        /// code and messages.
        /// </summary>
        public BaseResponse SaveGroup(SaveGroupRequest req)
        {
            BaseResponse response = null;

            Call(proxy =>
            {
                response = proxy.SaveGroup(req);
            },
            error =>
            {
                response = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        /// <summary>
        /// Exposed under a plural name but forwards to the proxy's AddUserToGroup.
        /// </summary>
        public BaseResponse AddUsersToGroup(AddUserToGroupRequest req)
        {
            BaseResponse response = null;

            Call(proxy =>
            {
                response = proxy.AddUserToGroup(req);
            },
            error =>
            {
                response = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        public BaseResponse DeleteGroup(DeleteGroupRequest req)
        {
            BaseResponse response = null;

            Call(proxy =>
            {
                response = proxy.DeleteGroup(req);
            },
            error =>
            {
                response = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        public BaseResponse RemoveUserFromGroup(RemoveUserFromGroupRequest req)
        {
            BaseResponse response = null;

            Call(proxy =>
            {
                response = proxy.RemoveUserFromGroup(req);
            },
            error =>
            {
                response = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        public BaseResponse AddGroupAccessRightForMenu(AddGroupRightForMenuRequest req)
        {
            BaseResponse response = null;

            Call(proxy =>
            {
                response = proxy.AddGroupAccessRightForMenu(req);
            },
            error =>
            {
                response = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        /// <summary>
        /// Uses the same request type as AddGroupAccessRightForMenu; only the proxy operation
        /// differs.
        /// </summary>
        public BaseResponse RemoveGroupAccessRightForMenu(AddGroupRightForMenuRequest req)
        {
            BaseResponse response = null;

            Call(proxy =>
            {
                response = proxy.RemoveGroupAccessRightForMenu(req);
            },
            error =>
            {
                response = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }

        /// <summary>
        /// On the error path Projects is left null, not an empty array.
        /// </summary>
        public GetProjectListResponse GetProjectListWithAuthorizeMenu(GetProjectListWithAuthorizeMenuRequest req)
        {
            GetProjectListResponse response = null;

            Call(proxy =>
            {
                response = proxy.GetProjectListWithAuthorizeMenu(req);
            },
            error =>
            {
                response = new GetProjectListResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
            });

            return response;
        }
    }
}
