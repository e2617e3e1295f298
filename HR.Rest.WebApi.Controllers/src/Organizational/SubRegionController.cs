/*
 * REST endpoints under api/v1/sub_regions expose sub-region records by their string code, and each
 * action forwards to the injected ISubRegionBusiness. Read actions validate the query string
 * through FilterDtoQueryBuilder and answer 400 with its errors before touching data. Writes treat
 * the route code as the identity and reject a conflicting code in the body. Put, Patch and Delete
 * first ask IsExists, and that answer picks the response status or short-circuits with 404.
 */
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.Business.Interfaces.Organization;
using Dorlevel.HR.DTO.Organization;
using Dorlevel.HR.Lib;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Organizational
{
    /// <summary>
    /// SubRegion Controller
    /// </summary>
    [RoutePrefix("api/v1/sub_regions")]
    [SsoLicenseAuthorizeAttribute(SsoModule.Organization)]
    public class SubRegionController : BaseApiController
    {
        /// <summary>
        /// Only collaborator, assigned once in the constructor and shared by all actions.
        /// </summary>
        private readonly ISubRegionBusiness _business;

        /// <summary>
        /// SubRegion Controller Constructor
        /// </summary>
        public SubRegionController(ISubRegionBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Detail Retrieval of SubRegion
        /// </summary>
        [Route("{code}", Name = "GetSubRegionByCode")]
        [ResponseType(typeof(SubRegionDTO))]
        public IHttpActionResult Get(string code)
        {
            //Query'den gelen fields parametreli istekler ya da sadece bağlantı istekleri için
            //Field parametreleri ön kontrol (validation) edilerek response'da dönmesi gerekenler belirleniyor. (FilterDtoQuery)
            var query = FilterDtoQueryBuilder.Build(Request, "code");

            //Gelen Query string'lerin ön kontrolden geçiyor.
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // The code and the expandable filter derived from the validated query go to the
            // business layer together.
            var data = _business.GetById(code, query.GetExpandableFilter());
            // A result the NotAssigned check flags gives 404; with requested fields, InjectFrom
            // trims the DTO to them before the 200.
            return data.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(query.HasFields() ? data.InjectFrom(data, query.Filter.Fields) : data);
        }

        /// <summary>
        /// List of SubRegion
        /// </summary>
        [Route(""), ResponseType(typeof (PagedResult<SubRegionDTO>))]
        public IHttpActionResult Get()
        {
            // Built without a key name, since the list route has no code segment.
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            var dataset = _business.GetPageOf(query.Filter);
            // The dataset from GetPageOf is wrapped as the PagedResult declared for this route.
            return Ok(query.GetPagedResult(dataset));
        }

        /// <summary>
        /// Creating SubRegion
        /// </summary>
        [Route("")]
        public IHttpActionResult Post(SubRegionDTO subRegion)
        {
            var code = _business.CreateAndGetId(subRegion);

            // The Location link is built from the expression a => a.Get(code), resolving to the
            // GetSubRegionByCode route for the new code.
            return Created(Url.GetLink<SubRegionController>(a => a.Get(code)), subRegion);
        }

        /// <summary>
        /// Editing SubRegion
        /// </summary>
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] SubRegionDTO subRegion)
        {
            // A null or empty body code passes; a different one is 400, e.g. PUT sub_regions/X1
            // with body Code "Y2".
            if (!string.IsNullOrEmpty(subRegion.Code) && !code.Equals(subRegion.Code))
                return BadRequest();

            // Checked before the upsert, since after it the code would always exist and creation
            // could not be reported.
            var isExists = _business.IsExists(code);
            // The route code overwrites the body's, so an omitted body code is saved under the
            // route code.
            subRegion.Code = code;
            _business.CreateOrUpdateAndGetId(subRegion);

            // 200 with no body for an update, 201 with link and DTO for a new sub-region.
            return isExists ? Ok() : Created(Url.GetLink<SubRegionController>(a => a.Get(code)), subRegion);
        }

        /// <summary>
        /// Editing Part of SubRegion
        /// </summary>
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] SubRegionDTO subRegion)
        {
            if (!string.IsNullOrEmpty(subRegion.Code) && !code.Equals(subRegion.Code))
                return BadRequest();

            // Patch only edits; a missing code gives 404 and nothing is created.
            if (!_business.IsExists(code))
                return NotFound();

            // The whole DTO goes to PartialUpdate with the route code; choosing which properties
            // apply is left to the business layer.
            _business.PartialUpdate(code, subRegion);
            return Ok();
        }

        /// <summary>
        /// Deleting SubRegion
        /// </summary>
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // A second delete of the same code finds nothing and answers 404.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);
            // Success returns 204 with no body.
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
