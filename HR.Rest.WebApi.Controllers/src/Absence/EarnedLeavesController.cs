/*
 * Serves earned-leave records through IEarnedLeaveBusinessAdapter under api/v1/earned_leaves. The
 * list action always queries for the signed-in employee taken from AuthInfo, fills in missing type
 * and date parameters with defaults, and pages the adapter's result itself. The id-based actions
 * read, insert, update and delete records directly through the adapter.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.DTO.Absentee;

namespace HR.Rest.WebApi.Controllers.v1.Absence
{
    [SsoLicenseAuthorize(module: SsoModule.CURRENT_ACCOUNTING_AND_HR_MANAGEMENT)]
    [RoutePrefix("api/v1/earned_leaves")]
    public class EarnedLeavesController : BaseApiController
    {
        private readonly IEarnedLeaveBusinessAdapter _businessAdapter;

        public EarnedLeavesController(IEarnedLeaveBusinessAdapter businessAdapter)
        {
            _businessAdapter = businessAdapter;
        }

        /// <summary>
        /// Personelin belirli bir tarih aralığındaki birikmiş izin saatlerini getirir.
        /// </summary>
        /// <param name="absenceTypeId">Personelin Absence Type Id'si</param>
        /// <param name="from">Gelmediği gün</param>
        /// <param name="to">Gelmediği gün</param>
        /// <returns></returns>
        [ResponseType(typeof(PagedResult<EarnedLeaveDTO>))]
        [Route]
        public IHttpActionResult Get([FromUri] int? absenceTypeId = null, [FromUri] DateTime? from = null, [FromUri] DateTime? to = null)
        {
            // The three query parameter names are given to the parser; a parse error ends the call
            // with 400 before the adapter is called.
            var query = QueryStringHelper.ParseQueryString(Request, nameof(absenceTypeId), nameof(from), nameof(to));
            if (query.HasError()) return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // The employee always comes from the login, never from the request, so the list is
            // always the caller's own.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // Missing parameters get defaults: the type becomes 0 and the range becomes the twelve
            // months ending now. A request with no parameters therefore asks for type 0 from one
            // year ago up to this moment.
            var leaves = _businessAdapter.GetLeaves(employeeId, absenceTypeId ?? default(int), from ?? DateTime.Now.AddYears(-1), to ?? DateTime.Now);

            // Paging is applied by the parsed query to the leaves returned, not passed into the
            // adapter.
            var pagedResult = query.GetPagedResult(leaves);

            return Ok(pagedResult);
        }

        /// <summary>
        /// Personelin kullandığı izin saatlerinin kaydını göresel olarak getirir.
        /// </summary>
        /// <param name="id">İzin saatleri id'si</param>
        /// <returns></returns>
        [Route("{id:int}")]
        [ResponseType(typeof(EarnedLeaveDTO))]
        public IHttpActionResult Get(int id)
        {
            var leave = _businessAdapter.GetById(id);
            // An id that yields nothing (NotAssigned) gives 404; otherwise the whole DTO is
            // returned without field selection.
            return leave.NotAssigned() ? NotFound() : (IHttpActionResult)Ok(leave);
        }

        /// <summary>
        /// Personelin kullandığı izin saatlerini göreli olarak kaydeder.
        /// </summary>
        /// <param name="leave"></param>
        /// <returns></returns>
        [Route]
        public IHttpActionResult Post(EarnedLeaveDTO leave)
        {
            // The response is a bare 201 with no body or Location link, so the client does not
            // learn the new record's id from it.
            _businessAdapter.Insert(leave);
            return StatusCode(HttpStatusCode.Created);
        }

        /// <summary>
        /// Personelin kullandığı izin saatlerinin kaydını göreli olarak günceller.
        /// </summary>
        /// <param name="id">İzin saatleri id'si</param>
        /// <param name="leave">EarnedLeaveDTO</param>
        /// <returns></returns>
        [Route("{id:int}")]
        public IHttpActionResult Put(int id, [FromBody]EarnedLeaveDTO leave)
        {
            // The route id must be positive and exactly equal to the body's EarnedLeaveId; unlike
            // the absence type Put, a body id of 0 is rejected here. The record must then exist,
            // or the call gets 404, because Put never creates.
            if (id <= 0 || id != leave.EarnedLeaveId)
                return InvalidResponse();
            if (_businessAdapter.GetById(id).NotAssigned())
                return NotFound();

            _businessAdapter.Update(leave);
            return Ok();
        }

        /// <summary>
        /// Personelin kullandığı izin saatlerinin kaydını göreli olarak siler.
        /// </summary>
        /// <param name="id">İzin saatleri id'si</param>
        /// <returns></returns>
        [Route("{id:int}")]
        public IHttpActionResult Delete(int id)
        {
            // No existence check runs first, so the response is 204 whenever the adapter's Delete
            // returns without throwing.
            _businessAdapter.Delete(id);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
