/*
 * Offers the same create, read, full update, partial update and delete HTTP surface for university
 * sections, addressed by an integer code in the route. Both GET actions parse the request with
 * FilterDtoQueryBuilder and stop with 400 and its validation errors on failure. Then they ask the
 * business service for one record or a page. Write actions hand the DTO to the business service.
 * They use IsExists to pick the status: 200 or 201 for Put, 404 for a missing record on Patch and
 * Delete.
 */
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

namespace HR.Rest.WebApi.Controllers.v1.School
{
    [SsoLicenseAuthorize(SsoModule.SchoolInternshipManagement)]
    [RoutePrefix("api/v1/university_sections")]
    public class UniversitySectionController : BaseApiController
    {
        private readonly IUniversitySectionBusiness _business;

        public UniversitySectionController(IUniversitySectionBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// An unassigned business result becomes 404. If the query lists fields, InjectFrom is
        /// applied with them before the DTO is returned.
        /// </summary>
        [Route("{code:int}", Name = "GetUniversitySectionByCode")]
        [ResponseType(typeof(UniversitySectionDTO))]
        public IHttpActionResult Get(int code)
        {
            var query = FilterDtoQueryBuilder.Build(Request, new[] { "code" });
            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }

            var result = _business.GetById(code, query.GetExpandableFilter());

            return result.NotAssigned() ?
                (IHttpActionResult)NotFound() :
                Ok(query.HasFields() ? result.InjectFrom(result, query.Filter.Fields) : result);
        }

        [ResponseType(typeof(PagedResult<UniversitySectionDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var query = FilterDtoQueryBuilder.Build(Request, new string[0]);
            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }
            var createdUniversitySections = _business.GetPageOf(query.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(query, createdUniversitySections));
        }

        [Route("")]
        public IHttpActionResult Post(UniversitySectionDTO universitySection)
        {
            // The new code is written back onto the DTO, so the 201 body and its Hyprlinkr-built
            // Location link to Get(code) both show it.
            var code = _business.CreateAndGetId(universitySection);
            universitySection.Code = code;
            return Created(Url.GetLink<UniversitySectionController>(a => a.Get(code)), universitySection);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] UniversitySectionDTO universitySection)
        {
            // A body code of 0 is treated as not given. For example, route 3 with body code 0
            // proceeds as 3, and route 3 with body code 4 returns 400.
            if (universitySection.Code != 0 && !code.Equals(universitySection.Code))
            {
                return BadRequest();
            }
            // Existence is checked on the route code before the write, so it shows whether the
            // record was there beforehand. True yields 200; false yields 201 pointing at the code
            // CreateOrUpdateAndGetId returns.
            var isExist = _business.IsExists(code);
            universitySection.Code = code;
            var newCode = _business.CreateOrUpdateAndGetId(universitySection);
            universitySection.Code = newCode;
            return isExist ? Ok() as IHttpActionResult : Created(Url.GetLink<UniversitySectionController>(a => a.Get(newCode)), universitySection);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] UniversitySectionDTO universitySection)
        {
            if (universitySection.Code != 0 && !code.Equals(universitySection.Code))
            {
                return BadRequest();
            }
            // Partial update is only attempted on an existing code; otherwise the action returns
            // 404.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            _business.PartialUpdate(code, universitySection);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // Deleting an unknown code returns 404; a successful delete returns 204.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
