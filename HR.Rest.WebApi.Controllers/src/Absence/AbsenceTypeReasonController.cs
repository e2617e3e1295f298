/*
 * Manages reasons that belong to an absence type, nested under
 * api/v1/absence_types/{absenceTypeId}/reasons. Every action first asks IAbsenceTypeBusiness
 * whether the parent type exists, and returns 404 with a message naming it if not, before calling
 * IAbsenceTypeReasonBusiness. Listing adds an AbsenceTypeId criterion to the client's filter, so a
 * page holds only that type's reasons. Writes require the body's AbsenceTypeId to match the route.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Absence;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Absentee;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Absence
{
    [SsoLicenseAuthorize(module: SsoModule.CURRENT_ACCOUNTING_AND_HR_MANAGEMENT)]
    [RoutePrefix("api/v1/absence_types/{absenceTypeId:int}/reasons")]
    public class AbsenceTypeReasonController : BaseApiController
    {
        private readonly IAbsenceTypeReasonBusiness _business;
        /// <summary>
        /// Used only for the parent existence checks; all reason data goes through _business.
        /// </summary>
        private readonly IAbsenceTypeBusiness _typeBusiness;
        public AbsenceTypeReasonController(IAbsenceTypeReasonBusiness business, IAbsenceTypeBusiness typeBusiness)
        {
            _business = business;
            _typeBusiness = typeBusiness;
        }

        /// <summary>
        /// Verilen kod üzerinden Absence Type Reason kaydını getirir.
        /// </summary>
        /// <param name="absenceTypeId"></param>
        /// <param name="absenceTypeReasonId">Absence Type Reason id</param>
        /// <returns>Eğer kod doğru ise AbsenceTypeReasonDTO, yanlış ise BadRequest, boş ise NotFound response döner.</returns>
        [Route("{absenceTypeReasonId:int}", Name = "GetAbsenceTypeReasonByCode")]
        [ResponseType(typeof(AbsenceTypeReasonDTO))]
        public IHttpActionResult Get(int absenceTypeId, int absenceTypeReasonId)
        {
            // Both route parameter names are given to the builder; any validation error ends the
            // call with 400 before any lookup.
            var query = FilterDtoQueryBuilder.Build(Request, nameof(absenceTypeId), nameof(absenceTypeReasonId));
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // Query errors are reported before the parent check, so a bad query on a missing type
            // gives 400, not 404.
            if (!_typeBusiness.IsExists(absenceTypeId))
            {
                return Content(HttpStatusCode.NotFound, $"Absence Type#{absenceTypeId} not found.");
            }

            // The reason is fetched by its own id; the check above only confirms that the type in
            // the route exists. Field selection and the 404 case work as in the absence type
            // controller.
            var result = _business.GetById(absenceTypeReasonId, query.GetExpandableFilter());
            return result.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(query.HasFields() ? result.InjectFrom(result, query.Filter.Fields) : result);
        }

        /// <summary>
        /// Absence Type Reason sayfalama yapar.
        /// </summary>
        /// <param name="absenceTypeId"></param>
        /// <returns>Absence Type liste döner.</returns>
        [ResponseType(typeof(PagedResult<AbsenceTypeReasonDTO>))]
        [Route]
        public IHttpActionResult Get(int absenceTypeId)
        {
            var query = FilterDtoQueryBuilder.Build(Request, nameof(absenceTypeId));
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            if (!_typeBusiness.IsExists(absenceTypeId))
            {
                return Content(HttpStatusCode.NotFound, $"Absence Type#{absenceTypeId} not found.");
            }

            // The client's criteria are kept and narrowed to this type. With no criteria, the type
            // condition becomes the whole filter. With an existing one, say Name equal to X, the
            // result is that condition AND AbsenceTypeId equal to the route id, so the client
            // cannot widen the page to other types.
            if (query.Filter.Criteria.NotAssigned())
            {
                query.Filter.Criteria = new NCriteria(nameof(AbsenceTypeReasonDTO.AbsenceTypeId), NCrType.EqualTo, absenceTypeId, false);
            }
            else
            {
                query.Filter.Criteria &= new NCriteria(nameof(AbsenceTypeReasonDTO.AbsenceTypeId), NCrType.EqualTo, absenceTypeId, false);
            }

            // The criteria are fixed before paging, so page counts cover only this type's reasons.
            var result = _business.GetPageOf(query.Filter);
            var pagedResult = result.GetPagedResult(query);

            return Ok(pagedResult);
        }

        /// <summary>
        /// Absence Type Reason kaydını yapar.
        /// </summary>
        /// <param name="absenceTypeId"></param>
        /// <param name="absenceTypeReason">AbsenceTypeReasonDTO model</param>
        /// <returns></returns>
        [Route]
        public IHttpActionResult Post(int absenceTypeId, AbsenceTypeReasonDTO absenceTypeReason)
        {
            // Unlike the reason id on Put, a body AbsenceTypeId of 0 is not treated as unset; it
            // must equal the route id or the call gets 400. This check comes before the parent
            // lookup.
            if (!absenceTypeId.Equals(absenceTypeReason.AbsenceTypeId))
                return BadRequest();

            if (!_typeBusiness.IsExists(absenceTypeId))
            {
                return Content(HttpStatusCode.NotFound, $"Absence Type#{absenceTypeId} not found.");
            }

            // The id returned by the business layer is written into the body so the 201 response
            // shows the stored id.
            var absenceTypeReasonId = _business.CreateAndGetId(absenceTypeReason);

            absenceTypeReason.AbsenceTypeReasonId = absenceTypeReasonId;

            // The Location link targets the single-reason route under the same parent type.
            return Created(Url.GetLink<AbsenceTypeReasonController>(a => a.Get(absenceTypeId, absenceTypeReasonId)), absenceTypeReason);
        }

        /// <summary>
        /// Absence Type Reason kayıt results verileri günceller.
        /// </summary>
        /// <param name="absenceTypeId"></param>
        /// <param name="absenceTypeReasonId"></param>
        /// <param name="absenceTypeReason">AbsenceTypeReasonDTO model</param>
        /// <returns></returns>
        [Route("{absenceTypeReasonId:int}")]
        public IHttpActionResult Put(int absenceTypeId, int absenceTypeReasonId, [FromBody] AbsenceTypeReasonDTO absenceTypeReason)
        {
            // Body checks run in order: the type id must match exactly, then a non-zero reason id
            // must match the route, as in the absence type Put. Both give 400 before any lookup.
            if (!absenceTypeId.Equals(absenceTypeReason.AbsenceTypeId))
            {
                return BadRequest();
            }
            if (absenceTypeReason.AbsenceTypeReasonId != 0 && !absenceTypeReasonId.Equals(absenceTypeReason.AbsenceTypeReasonId))
            {
                return BadRequest();
            }

            if (!_typeBusiness.IsExists(absenceTypeId))
            {
                return Content(HttpStatusCode.NotFound, $"Absence Type#{absenceTypeId} not found.");
            }

            // Existence is asked for the pair of type id and reason id. Only when the pair is
            // found is the body id forced to the route id so the call updates; otherwise the body
            // goes to CreateOrUpdateAndGetId as sent, and the response is 201 with a link built
            // from the returned id.
            var oldCode = _business.IsExistsByAbsenceType(absenceTypeId, absenceTypeReasonId);
            if (oldCode)
            {
                absenceTypeReason.AbsenceTypeReasonId = absenceTypeReasonId;
            }
            var newCode = _business.CreateOrUpdateAndGetId(absenceTypeReason);

            absenceTypeReason.AbsenceTypeReasonId = newCode;

            // An update answers 200 with no body; a creation answers 201 with the DTO and a link
            // under the same parent.
            return !oldCode ? Created(Url.GetLink<AbsenceTypeReasonController>(a => a.Get(absenceTypeId, newCode)), absenceTypeReason) : (IHttpActionResult)Ok();
        }

        /// <summary>
        /// Absence Type Reason kayıt results verileri siler.
        /// </summary>
        /// <param name="absenceTypeId"></param>
        /// <param name="absenceTypeReasonId"></param>
        /// <returns></returns>
        [Route("{absenceTypeReasonId:int}")]
        public IHttpActionResult Delete(int absenceTypeId, int absenceTypeReasonId)
        {
            // Two checks run in order: a missing type gives 404 with a message, and a reason not
            // found for that type gives a bare 404. Only then is the reason removed, by its own
            // id.
            if (!_typeBusiness.IsExists(absenceTypeId))
            {
                return Content(HttpStatusCode.NotFound, $"Absence Type#{absenceTypeId} not found.");
            }
            if (!_business.IsExistsByAbsenceType(absenceTypeId, absenceTypeReasonId))
            {
                return NotFound();
            }

            _business.DeleteById(absenceTypeReasonId);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
