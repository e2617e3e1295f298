using System.Collections.Generic;
using System.Linq;
using NDF.Service.Contracts.DTO;
using NDF.Service.Contracts.Proxy;
using NDF.Service.Contracts.Services.Request;

namespace Dorlevel.HR.Web.Extensions
{
    /// <summary>The NDF projects, from the NDF management service (address setting "NdfManagementServiceAddr").</summary>
    public static class NDFHelper
    {
        /// <summary>A failed call (Error response) or no projects give an empty list.</summary>
        public static List<ProjectDTO> GetNDFProjects()
        {
            var response = ManagementServiceClient.Instance().GetProjectListWithMenu(new GetProjectListRequest());
            return response.ResultCode == ResultCodes.Success && response.Projects != null
                ? response.Projects.ToList()
                : new List<ProjectDTO>();
        }
    }
}
