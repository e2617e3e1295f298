/*
 * Exposes HTTP endpoints for absence types under api/v1/absence_types, gated by an SSO license
 * check on the accounting-and-HR module. Each action checks its input, hands all storage work to
 * the injected IAbsenceTypeBusiness and maps the answer to a status code. Mismatched ids or a bad
 * query give 400, a lookup that finds nothing gives 404, creation gives 201 with a link to the new
 * record, update gives 200 and delete gives 204. Read actions honour the filter, expand and field
 * selection parsed from the query string.
 */
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Absence;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Absentee;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Absence
{
    [SsoLicenseAuthorize(module: SsoModule.CURRENT_ACCOUNTING_AND_HR_MANAGEMENT)]
    [RoutePrefix("api/v1/absence_types")]
    public class AbsenceTypeController : BaseApiController
    {
        /// <summary>
        /// Single business dependency supplied by the constructor; every action reads and writes
        /// through it.
        /// </summary>
        private readonly IAbsenceTypeBusiness _business;
        public AbsenceTypeController(IAbsenceTypeBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Verilen kod üzerinden Absence Type kaydını getirir.
        /// </summary>
        /// <param name="absenceTypeId">Absence Type id</param>
        /// <returns>Eğer kod doğru ise AbsenceTypeDTO, yanlış ise BadRequest, boş ise NotFound response döner.</returns>
        [Route("{absenceTypeId:int}", Name = "GetAbsenceTypeByCode")]
        [ResponseType(typeof(AbsenceTypeDTO))]
        public IHttpActionResult Get(int absenceTypeId)
        {
            // Builds the filter and field query from the request, given the route parameter's
            // name. Any validation error ends the call with 400 carrying those errors before the
            // business layer is touched.
            var query = FilterDtoQueryBuilder.Build(Request, nameof(absenceTypeId));
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);


            var result = _business.GetById(absenceTypeId, query.GetExpandableFilter());

            // When the lookup yields nothing (NotAssigned), the result is 404. When the query
            // names fields, the DTO is passed through InjectFrom with those fields; otherwise the
            // whole DTO is returned.
            return result.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(query.HasFields() ? result.InjectFrom(result, query.Filter.Fields) : result);
        }

        /// <summary>
        /// Absence Type sayfalama yapar.
        /// </summary>
        /// <returns>Absence Type liste döner.</returns>
        [ResponseType(typeof(PagedResult<AbsenceTypeDTO>))]
        [Route]
        public IHttpActionResult Get()
        {
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // Paging and filtering are done by the business layer from the parsed filter;
            // GetPagedResult then shapes that page for the response using the same query.
            var result = _business.GetPageOf(query.Filter);

            return Ok(result.GetPagedResult(query));
        }

        /// <summary>
        /// Absence Type listesini getirir.
        /// </summary>
        /// <returns></returns>
        [ResponseType(typeof(List<AbsenceTypeDTO>))]
        [Route("absence_type_list")]
        [HttpGet]
        public IHttpActionResult GetAbsenceTypeList()
        {
            // Returns the plain list with no query parsing, so filter and field parameters are
            // ignored here.
            var query = _business.GetAbsenceTypeList();

            return Ok(query);
        }

        /// <summary>
        /// Absence Type kaydını yapar.
        /// </summary>
        /// <param name="absenceType">AbsenceTypeDTO model</param>
        /// <returns></returns>
        [Route]
        public IHttpActionResult Post(AbsenceTypeDTO absenceType)
        {
            // The incoming DTO's own AbsenceTypeId is not checked; the id returned by the business
            // layer is written back so the response body shows the stored id.
            var absenceTypeId = _business.CreateAndGetId(absenceType);

            absenceType.AbsenceTypeId = absenceTypeId;

            // The Location link is built from an expression on Get(int), so it points at the
            // single-record route for the new id.
            return Created(Url.GetLink<AbsenceTypeController>(a => a.Get(absenceTypeId)), absenceType);
        }

        /// <summary>
        /// Absence Type kayıt results verileri günceller.
        /// </summary>
        /// <param name="absenceTypeId">Absence Type id</param>
        /// <param name="absenceType">AbsenceTypeDTO model</param>
        /// <returns></returns>
        [Route("{absenceTypeId:int}")]
        public IHttpActionResult Put(int absenceTypeId, [FromBody] AbsenceTypeDTO absenceType)
        {
            // A body id of 0 counts as unset and is accepted; any other value must equal the route
            // id. For example, PUT /5 with body id 7 gives 400, while body id 0 or 5 goes on.
            if (absenceType.AbsenceTypeId != 0 && !absenceTypeId.Equals(absenceType.AbsenceTypeId))
            {
                return BadRequest();
            }

            // This is an upsert. If the record exists, the body id is forced to the route id so
            // the update targets it. Otherwise the body id is left as sent, and the id returned by
            // CreateOrUpdateAndGetId decides where the 201 link points.
            var oldCode = _business.IsExists(absenceTypeId);
            if (oldCode)
                absenceType.AbsenceTypeId = absenceTypeId;
            var newCode = _business.CreateOrUpdateAndGetId(absenceType);

            absenceType.AbsenceTypeId = newCode;

            // An existing record gives 200 with no body; a new one gives 201 with the DTO and its
            // link.
            return !oldCode ? Created(Url.GetLink<AbsenceTypeController>(a => a.Get(newCode)), absenceType) : (IHttpActionResult)Ok();
        }

        /// <summary>
        /// Absence Type kayıt results verileri siler.
        /// </summary>
        /// <param name="absenceTypeId">Absence Type id</param>
        /// <returns></returns>
        [Route("{absenceTypeId:int}")]
        public IHttpActionResult Delete(int absenceTypeId)
        {
            // The existence check comes first so that a missing id gives 404 instead of reaching
            // DeleteById.
            var oldCode = _business.IsExists(absenceTypeId);

            if (!oldCode)
            {
                return NotFound();
            }

            _business.DeleteById(absenceTypeId);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
