/*
 * Serves list, fetch, create, upsert, partial update and delete actions for high school sections
 * under api/v1/high_school_sections, behind the SsoLicenseAuthorize check for the Okul module.
 * Each action hands storage to IHighSchoolSectionBusiness and only turns query errors, code
 * mismatches and existence checks into HTTP status codes. Write actions copy the code the business
 * layer returns back into the DTO before echoing it.
 */
#region Using Directives

using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.School;
using Dorlevel.HR.DTO.School;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

#endregion Using Directives

namespace HR.Rest.WebApi.Controllers.v1.School
{
    [SsoLicenseAuthorize(SsoModule.Okul)]
    [RoutePrefix("api/v1/high_school_sections")]
    public class HighSchoolSectionController : BaseApiController
    {
        private readonly IHighSchoolSectionBusiness _business;

        public HighSchoolSectionController(IHighSchoolSectionBusiness business)
        {
            this._business = business;
        }

        [Route("{code:int}", Name = "GetHighSchoolSectionByCode")]
        [ResponseType(typeof(HighSchoolSectionDTO))]
        public IHttpActionResult Get(int code)
        {
            // The route code is passed to GetById separately. Any validation errors the builder
            // collects from the request end the call with 400 before the business layer is
            // reached.
            FilterDtoQuery filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "code");
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            HighSchoolSectionDTO object_ = _business.GetById(code, filterDtoQuery.GetExpandableFilter());

            // A DTO for which NotAssigned holds becomes 404. Otherwise, if the query names fields,
            // the DTO goes through InjectFrom with those fields and is sent as dynamic; if not, it
            // is returned whole.
            return object_.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(filterDtoQuery.HasFields()
                    ? (dynamic)object_.InjectFrom((object)object_, filterDtoQuery.Filter.Fields)
                    : object_);
        }

        [ResponseType(typeof(PagedResult<HighSchoolSectionDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            FilterDtoQuery filterDtoQuery = FilterDtoQueryBuilder.Build(Request);
            if (filterDtoQuery.HasError())
            {
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);
            }

            var item = _business.GetPageOf(filterDtoQuery.Filter);

            var page = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, item);
            return Ok(page);
        }

        [Route("")]
        public IHttpActionResult Post(HighSchoolSectionDTO highSchoolSection)
        {
            int code = _business.CreateAndGetId(highSchoolSection);

            // The generated code is copied into the DTO so that the 201 body and the Location link
            // built from Get(code) carry the same value.
            highSchoolSection.Code = code;

            return Created(Url.GetLink<HighSchoolSectionController>(a => a.Get(code)), highSchoolSection);

        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] HighSchoolSectionDTO highSchoolSection)
        {
            // A body Code of 0 counts as absent and is filled from the route. Any other value must
            // match the route, e.g. route 5 with body Code 7 gives 400.
            if (highSchoolSection.Code != 0 && !code.Equals(highSchoolSection.Code))
                return BadRequest();

            highSchoolSection.Code = code;

            // Existence is read before the save. After the save the record would exist in both
            // cases, and Put could no longer tell a create from an update.
            var exists = _business.IsExists(code);

            int newCode = _business.CreateOrUpdateAndGetId(highSchoolSection);

            highSchoolSection.Code = newCode;

            return exists ? (IHttpActionResult)Ok() : Created(Url.GetLink<HighSchoolSectionController>(a => a.Get(newCode)), highSchoolSection);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] HighSchoolSectionDTO highSchoolSection)
        {
            if (highSchoolSection.Code != 0 && !code.Equals(highSchoolSection.Code))
                return BadRequest();

            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, highSchoolSection);

            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
