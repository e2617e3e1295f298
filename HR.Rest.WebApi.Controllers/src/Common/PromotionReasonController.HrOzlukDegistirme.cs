/*
 * Serves create, read, update and delete endpoints for promotion reason records keyed by a string
 * code, on a flat route with no parent resource. Reads use FilterDtoQueryBuilder for field
 * selection, expansion and paging, and writes go straight to IPromotionReasonBusiness. Put and
 * Patch check only that a code given in the body matches the route code; no range validation is
 * done.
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
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// Degistirme Nedeni Kaydi
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.HrOzlukDegistirme)]
    [RoutePrefix("api/v1/promotion_reasons")]
    public class PromotionReasonController : BaseApiController
    {
        readonly IPromotionReasonBusiness _business;

        public PromotionReasonController(IPromotionReasonBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Kodu verilen Degistirme Nedeni kaydini doner.
        /// </summary>
        [Route("{code}", Name = "GetPromotionReasonByCode")]
        [ResponseType(typeof(PromotionReasonDTO))]
        public IHttpActionResult Get(string code)
        {
            var query = FilterDtoQueryBuilder.Build(Request, "code");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // A missing record gives 404; requested fields are projected into a
            // PromotionReasonDTO, otherwise the full record is returned.
            var data = _business.GetById(code, query.GetExpandableFilter());
            var result = data.NotAssigned()
                             ? NotFound()
                             : Ok(query.HasFields() ? data.InjectFrom<PromotionReasonDTO>(data, query.Filter.Fields) : data);
            return result;
        }

        [Route("")]
        [ResponseType(typeof(PagedResult<PromotionReasonDTO>))]
        public IHttpActionResult Get()
        {
            // The list has no route-based condition: client criteria pass unchanged into
            // GetPageOf, and the rows are wrapped in a PagedResult.
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            var data = _business.GetPageOf(query.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(query, data);
            return Ok(result);
        }

        /// <summary>
        /// Yeni Degistirme Nedeni kaydi ekler.
        /// </summary>
        [Route("")]
        public IHttpActionResult Post(PromotionReasonDTO promotionReason)
        {
            // The generated code is used only for the Location link; the body is sent back as it
            // was received.
            var code = _business.CreateAndGetId(promotionReason);
            return Created(Url.GetLink<PromotionReasonController>(a => a.Get(code)), promotionReason);
        }

        /// <summary>
        /// Kodu verilen Degistirme Nedeni kaydini gunceller.
        /// </summary>
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] PromotionReasonDTO promotionReason)
        {
            // A null or empty body Code is allowed; a non-empty one must equal the route code
            // under string.Equals, which compares ordinally and is case-sensitive, so "ab" and
            // "AB" differ.
            if (!string.IsNullOrEmpty(promotionReason.Code) && !code.Equals(promotionReason.Code))
            {
                return BadRequest();
            }

            // Existence is read before saving, so the status can be chosen afterwards: 200 for an
            // existing code and 201 for a new one. The returned id is ignored, and the Location
            // link is built from the route code.
            var existing = _business.IsExists(code);

            _business.CreateOrUpdateAndGetId(promotionReason);

            if (existing)
            {
                return Ok();
            }

            return Created(Url.GetLink<PromotionReasonController>(a => a.Get(code)), promotionReason);
        }

        /// <summary>
        /// Kodu verilen Degistirme Nedeni kaydini kismi olarak gunceller.
        /// </summary>
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] PromotionReasonDTO promotionReason)
        {
            if (!string.IsNullOrEmpty(promotionReason.Code) && !code.Equals(promotionReason.Code))
            {
                return BadRequest();
            }
            // Patch never creates; an unknown code gives 404 before PartialUpdate runs.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            _business.PartialUpdate(code, promotionReason);
            return Ok();
        }

        /// <summary>
        /// Kodu verilen Degistirme Nedeni kaydini siler.
        /// </summary>
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // An unknown code gives 404; a successful delete gives 204 with no body.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
