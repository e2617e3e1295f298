/*
 * Exposes an employee's position history under that employee's route, either as a paged list or as
 * a single entry keyed by orgHistoryId. Both actions follow the same order. They build the filter
 * query from the request and the route parameter names, reject a bad query with 400, return 404
 * when the employee does not exist, and only then read from the employee business layer.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.Employee;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Security;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Employee;
using Dorlevel.Framework.Utils.Extensions;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    /// <summary>
    /// Pozisyon Tarihçesi
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Profile)]
    [RoutePrefix("api/v1/employees/{employeeId:int}/position_history")]
    public class EmployeePositionHistoryController : BaseApiController
    {
        private readonly IEmployeeBusiness _business;

        public EmployeePositionHistoryController(IEmployeeBusiness business)
        {
            _business = business;
        }


        [Route("", Name = "GetEmployeePositionHistoryByEmployeeId")]
        [ResponseType(typeof(PagedResult<EmployeePositionHistoryDTO>))]
        public IHttpActionResult Get(int employeeId)
        {
            var query = FilterDtoQueryBuilder.Build(Request, "employeeId");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // This check comes after query validation, so a malformed query gets 400 even when the
            // employee is missing.
            if (!_business.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            // The parsed filter goes to the business layer for the lookup, and the same query then
            // pages the returned collection.
            var data = _business.GetPositionHistories(employeeId, query.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(query, data);

            return Ok(result);
        }

        [Route("{orgHistoryId:int}")]
        [ResponseType(typeof(EmployeePositionHistoryDTO))]
        public IHttpActionResult Get(int employeeId, int orgHistoryId)
        {
            var query = FilterDtoQueryBuilder.Build(Request, "employeeId", "orgHistoryId");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            if (!_business.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            var data = _business.GetPositionHistoryByOrgHistoryId(employeeId, orgHistoryId, query.GetExpandableFilter());

            // An unassigned result yields 404. When the query named specific fields, the response
            // is the result of InjectFrom with those fields; otherwise it is the full DTO.
            return data.NotAssigned()
                ? NotFound()
                : Ok(query.HasFields() ? data.InjectFrom(data, query.Filter.Fields) : data);
        }
    }
}
