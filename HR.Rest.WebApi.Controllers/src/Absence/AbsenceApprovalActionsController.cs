/*
 * Exposes the logged-in employee's pending absence approvals over HTTP and lets them be approved
 * or rejected. Every action goes through the injected IAbsenceApprovalActionsAdapter. The list
 * action reads the query string, asks the adapter for in-progress items up to a date and pages
 * them. The approve and reject actions first reload the stored step with GetDetail and compare it
 * with the request body, and only then hand the body to the adapter.
 */
using Dorlevel.Framework.Utils.Extensions;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.DTO.Approval;
using ObreVio.Objects.Domain.Approval;
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Absence
{
    /// <summary>
    /// Every action sits under this prefix and carries the SsoLicenseAuthorize check for
    /// SsoModule.Absence.
    /// </summary>
    [RoutePrefix("api/v1/approvals/absences")]
    [SsoLicenseAuthorize(SsoModule.Absence)]
    public class AbsenceApprovalActionsController : BaseApiController
    {
        /// <summary>
        /// Supplied through the constructor and never reassigned, so one adapter instance serves
        /// every request this controller handles.
        /// </summary>
        private readonly IAbsenceApprovalActionsAdapter _actionAdapter;

        public AbsenceApprovalActionsController(IAbsenceApprovalActionsAdapter actionAdapter)
        {
            _actionAdapter = actionAdapter;
        }

        /// <summary>
        /// İzne Ayrılma Onayları Listesi
        /// </summary>
        /// <param name="to">Bitiş Tarihi</param>
        [Route("in_progresses")]
        [ResponseType(typeof(Core.Models.Common.PagedResult<ApprovalInsListDTO>))]
        public IHttpActionResult Get([FromUri]DateTime? to = null)
        {
            // The whole query string is parsed together with the "to" name. Any validation errors
            // it reports go back as a 400 body before the adapter is called.
            QueryParameter queryParameter = QueryStringHelper.ParseQueryString(Request, "to");
            if (queryParameter.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryParameter.ValidationErrors);
            }
            var loginInfo = AuthInfo.LoginInfo;
            // When the client sends no "to", the cut-off is the server's current time. The items
            // are looked up for the employee behind the current login, not for an id the client
            // sends.
            var approvalList = _actionAdapter.GetInProgress(loginInfo.EmployeeId, to ?? DateTime.Now, false);
            // GetPagedResult applies the parsed query parameters to the list the adapter returned.
            Core.Models.Common.PagedResult<ApprovalInsListDTO> pagedList = QueryStringHelper.GetPagedResult(queryParameter, approvalList);

            return Ok(pagedList);
        }

        /// <summary>
        /// Onay Detayı
        /// </summary>
        /// <param name="id"> ApprovalInsSteps tablosunun AISTEPID leri</param>
        [Route("in_progresses/{id:int}")]
        [ResponseType(typeof(ApprovalInsDetailDTO))]
        public IHttpActionResult Get(int id)
        {
            var detail = _actionAdapter.GetDetail(id);
            if (detail.NotAssigned()) return NotFound();
            return Ok(detail);
        }

        /// <summary>
        /// Onayla
        /// </summary>
        [Route("in_progresses/{id:int}/approve")]
        [HttpPut]
        public IHttpActionResult PutApprove(int id, ApprovalInsDetailDTO detail)
        {
            // There are three guards in order: the route id must be positive and equal the body
            // Id, the step must exist, and its stored ProcessObjectId must match the body's. For
            // example, PUT in_progresses/15/approve with body Id 15 and ProcessObjectId 7 against
            // a stored value of 9 gets InvalidResponse().
            if (id <= 0 || id != detail.Id) return InvalidResponse();
            var current = _actionAdapter.GetDetail(id);
            if (current.NotAssigned()) return NotFound();
            if (current.ProcessObjectId != detail.ProcessObjectId) return InvalidResponse();
            // The adapter receives the client's detail object, not the reloaded current one.
            _actionAdapter.Approve(detail);
            return Ok();
        }

        /// <summary>
        /// Reddet
        /// </summary>
        [Route("in_progresses/{id:int}/reject")]
        [HttpPut]
        public IHttpActionResult PutReject(int id, ApprovalInsDetailDTO detail)
        {
            // Uses the same three checks as PutApprove, so a reject can only go to an existing
            // step whose ProcessObjectId matches.
            if (id <= 0 || id != detail.Id) return InvalidResponse();
            var current = _actionAdapter.GetDetail(id);
            if (current.NotAssigned()) return NotFound();
            if (current.ProcessObjectId != detail.ProcessObjectId) return InvalidResponse();
            _actionAdapter.Reject(detail);
            return Ok();
        }
    }
}
