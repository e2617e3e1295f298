/*
 * Exposes an employee's approval workflow over HTTP: listing and reading approval instances,
 * approving or rejecting steps, reading and processing the object under approval, and fetching the
 * approval graph. Each action follows the same order: it builds a filter query from the request,
 * returns 400 if that query has errors, checks that the employee exists, and only then calls the
 * adapter. List actions always add an EmployeeId condition to the caller's criteria before paging
 * the adapter's result. Action and state codes map to ApprovalStatusEnum, where 1 means Approved
 * and any other value means Rejected.
 */
using Dorlevel.Framework.Core.DataAccess;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.HR.Business.Adapters.Approval;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Approval;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.Lib;
using Dorlevel.Framework.Utils.Extensions;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Newtonsoft.Json;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.DTO.Api.B2E;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Approval
{
    [SsoLicenseAuthorize(SsoModule.hr_b2e)]
    [RoutePrefix("api/v1/employees/{employeeId:int}/approvals")]
    public class ApprovalController : BaseApiController
    {
        /// <summary>
        /// Does all approval reads and state changes; the controller itself holds no approval
        /// state.
        /// </summary>
        private readonly IApprovalActionsAdapter _adapter;
        /// <summary>
        /// Used only for employee existence checks, which turn an unknown id into a 404 with a
        /// message.
        /// </summary>
        private readonly IEmployeeBusiness _employeeBusiness;

        public ApprovalController(IApprovalActionsAdapter adapter, IEmployeeBusiness employeeBusiness)
        {
            _adapter = adapter;
            _employeeBusiness = employeeBusiness;
        }

        [Route("{id:int}")]
        [ResponseType(typeof(ApprovalInsDetailDTO))]
        public IHttpActionResult Get(int employeeId, int id)
        {
            // The route parameter names are passed in with the request when the filter query is
            // built; field selection used below comes from this query.
            var query = FilterDtoQueryBuilder.Build(Request, "employeeId", "id");

            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            var data = _adapter.GetApprovalInsDetail(id);
            // The detail is returned only if the adapter found it and its EmployeeId matches the
            // route. For example, instance 7 of employee 5 requested under employee 9 gives a
            // plain 404. When fields were requested, only those are copied through InjectFrom.
            return (!data.NotAssigned() && data.EmployeeId == employeeId) 
                ? Ok(query.HasFields() ? data.InjectFrom(data, query.Filter.Fields) : data) 
                : NotFound();
        }

        [ResponseType(typeof(PagedResult<ApprovalInsListDTO>))]
        [Route("")]
        public IHttpActionResult Get(int employeeId)
        {
            var query = FilterDtoQueryBuilder.Build(Request, "employeeId");

            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            // With no caller criteria, the EmployeeId condition becomes the whole filter.
            // Otherwise it is joined to the caller's criteria through &= rather than replacing
            // them.
            if (query.Filter.Criteria.NotAssigned())
                query.Filter.Criteria = new NCriteria("EmployeeId", NCrType.Equal, employeeId);
            else
                query.Filter.Criteria &= new NCriteria("EmployeeId", NCrType.Equal, employeeId);

            var data = _adapter.GetInProgresses(query.Filter);
            // Wraps the adapter rows into a PagedResult using the paging options parsed into the
            // query.
            var result = FilterDtoQueryBuilder.GetPagedResult(query, data);

            return Ok(result);
        }

        [ResponseType(typeof(PagedResult<ApprovalInsListDTO>))]
        [Route("in_progress/{processType:int}")]
        public IHttpActionResult GetByOperationType(int employeeId, int processType)
        {
            var query = FilterDtoQueryBuilder.Build(Request, "employeeId");

            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            // The employee comes from the login token, not the route, so the employeeId segment
            // does not affect this result.
            var tokenEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            if (!_employeeBusiness.IsExists(tokenEmployeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{tokenEmployeeId} not found.");

            if (query.Filter.Criteria.NotAssigned())
                query.Filter.Criteria = new NCriteria("EmployeeId", NCrType.Equal, tokenEmployeeId);
            else
                query.Filter.Criteria &= new NCriteria("EmployeeId", NCrType.Equal, tokenEmployeeId);

            // processType goes to the adapter as a plain int alongside the filter.
            var data = _adapter.GetInProgressesByProcessType(query.Filter, processType);
            var result = FilterDtoQueryBuilder.GetPagedResult(query, data);

            return Ok(result);
        }
        [Route("multiple_operation_for_waiting_operations/{list}/{multipleAction}/{processType}")]
        public IHttpActionResult MultipleOperationForWaitingOperation(string list, int multipleAction, int processType)
        {
            // list and multipleAction are route strings and ints handed to the adapter unparsed;
            // the response is always 200 with no body.
            _adapter.MultipleOperation(list, multipleAction, processType);
            return StatusCode(HttpStatusCode.OK);
        }
        [Route("{id:int}/approve")]
        [HttpPatch]
        public IHttpActionResult Approve(int employeeId, int id)
        {
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            // Both existence checks run before Approve, so a missing employee or step gives a 404
            // with a message instead of reaching the adapter.
            if (!_adapter.IsStepExists(id))
                return Content(HttpStatusCode.NotFound, $"Approval step#{id} not found.");

            _adapter.Approve(id);

            return Ok();
        }

        [Route("{id:int}/reject")]
        [HttpPatch]
        public IHttpActionResult Reject(int employeeId, int id)
        {
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            if (!_adapter.IsStepExists(id))
                return Content(HttpStatusCode.NotFound, $"Approval step#{id} not found.");

            // Same guard sequence as Approve, ending in the adapter's Reject.
            _adapter.Reject(id);

            return Ok();
        }
        [Route("{processTypeId:int}/approval_status")]
        [ResponseType(typeof(string))]
        public IHttpActionResult GetApprovalStatus(int employeeId, int processTypeId)
        {
            // Returns the adapter's answer for this employee and process type without an existence
            // check or filter parsing.
            var hasApproval = _adapter.HasApprovalProcess(employeeId, processTypeId);
            return Ok(hasApproval);
        }

        [Route("{appInsStepId:int}/get_process_object")]
        [ResponseType(typeof(ApprovalInsDetailDTO))]
        [HttpGet]
        public IHttpActionResult GetProcessObject(int employeeId, int appInsStepId)
        {
            var query = FilterDtoQueryBuilder.Build(Request);

            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            var objJson = _adapter.GetApprovalProcessObject(appInsStepId);
            // The object is serialized to JSON text before going to Ok, so the response carries
            // that text as a string value rather than as a nested object.
            var stringJson = JsonConvert.SerializeObject(objJson);
            return Ok(stringJson);
        }

        [Route("{processType:int}/process_object")]
        [HttpPost]
        public IHttpActionResult ProcessObject(ApprovalInsDetailDTO approvalInsDetailDTO,int employeeId, int processType)
        {
            var query = FilterDtoQueryBuilder.Build(Request);

            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // Example: processType 1 becomes Approved; 0, 2 or any other value becomes Rejected.
            var processTypeEnum = processType == 1 ? ApprovalStatusEnum.Approved : ApprovalStatusEnum.Rejected;
            _adapter.ProcessObject(approvalInsDetailDTO, processTypeEnum);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("change_state/{appInsStepId:int}/{state:int}")]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult GetProcessObjectAndChangeState(int appInsStepId,int state)
        {
            var query = FilterDtoQueryBuilder.Build(Request);

            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            // Loads the process object server-side and sends it into the same ProcessObject path
            // as the POST above, so the client sends only the step id and a state code using the
            // same 1-or-other mapping.
            var approvalInsDetailDTO = _adapter.GetApprovalProcessObject(appInsStepId);
            var processTypeEnum = state == 1 ? ApprovalStatusEnum.Approved : ApprovalStatusEnum.Rejected;
            _adapter.ProcessObject(approvalInsDetailDTO, processTypeEnum);
            return StatusCode(HttpStatusCode.OK);
        }

        [ResponseType(typeof(B2EApprovalGraphDTO))]
        [Route("b2e_graph")]
        [HttpGet]
        public IHttpActionResult GetB2EApprovalGraph(ApprovalProcessTypeEnum approvalProcessType, int processObjectId)
        {
            // Both arguments are simple types outside the route template, so Web API binds them
            // from the query string.
            var data = _adapter.GetB2EApprovalGraph(approvalProcessType, processObjectId);
            return Ok(data);
        }
    }
}
