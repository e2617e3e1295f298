/*
 * Serves university faculties over HTTP under api/v1/university_faculties, with the same shape as
 * the other School controllers: query-string filters are parsed and validated before lookups, and
 * writes go through IUniversityFacultyBusiness. Post and Put derive their 201 Location headers
 * from the single-item Get route, so that action's route and parameters must stay compatible with
 * them.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.School;
using Dorlevel.HR.DTO.School;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.School
{
    [SsoLicenseAuthorize(SsoModule.uygulamaSon39)]
    [RoutePrefix("api/v1/university_faculties")]
    public class UniversityFacultyController : BaseApiController
    {
        /// <summary>
        /// Injected through the constructor and used by every action; the controller keeps no other
        /// state.
        /// </summary>
        private readonly IUniversityFacultyBusiness _business;

        public UniversityFacultyController(IUniversityFacultyBusiness business)
        {
            _business = business;
        }

        [Route("{code:int}", Name = "GetUniversityFacultyByCode")]
        [ResponseType(typeof(UniversityFacultyDTO))]
        public IHttpActionResult Get(int code)
        {
            // A query string that fails validation stops the request with 400 before any lookup.
            FilterDtoQuery filterQuery =
                FilterDtoQueryBuilder.Build(Request, "code");

            if (filterQuery.HasError())
                return
                    Content(HttpStatusCode.BadRequest,
                        filterQuery.ValidationErrors);

            var universityFaculty = _business.GetById(code, filterQuery.GetExpandableFilter());

            // Field selection is applied only when the query lists fields; an unassigned result
            // maps to 404.
            return !universityFaculty.NotAssigned()
                ? Ok(filterQuery.HasFields()
                    ? universityFaculty.InjectFrom(universityFaculty, filterQuery.Filter.Fields)
                    : universityFaculty)
                : NotFound();
        }

        [ResponseType(typeof(Core.Models.Common.PagedResult<UniversityFacultyDTO>))]
        [Route]
        public IHttpActionResult Get()
        {
            FilterDtoQuery filterQuery = FilterDtoQueryBuilder.Build(Request);

            if (filterQuery.HasError())
                return
                    Content(HttpStatusCode.BadRequest,
                        filterQuery.ValidationErrors);

            // Filtering and paging are decided by the business layer from the parsed filter.
            var universityFaculties = _business.GetPageOf(filterQuery.Filter);

            return Ok(FilterDtoQueryBuilder.GetPagedResult(filterQuery, universityFaculties));
        }

        [Route]
        public IHttpActionResult Post(UniversityFacultyDTO universityFaculty)
        {
            // Any code sent in the body is overwritten by the generated one before the 201
            // response.
            int code = _business.CreateAndGetId(universityFaculty);

            universityFaculty.Code = code;

            // The Location link is built by Hyprlinkr from a lambda naming Get(code).
            return Created(Url.GetLink<UniversityFacultyController>(a => a.Get(code)), universityFaculty);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code,
            [FromBody] UniversityFacultyDTO universityFaculty)
        {
            // A nonzero body code must equal the route code, for example route 3 with body code 4
            // returns 400.
            if (universityFaculty.Code != 0 && !code.Equals(universityFaculty.Code))
                return BadRequest();

            // Captured before the upsert so the response can tell update (200) from creation
            // (201).
            var exists = _business.IsExists(code);
            universityFaculty.Code = code;

            // The returned code is echoed in the body and the Location link, since it may differ
            // from the route code.
            var newCode = _business.CreateOrUpdateAndGetId(universityFaculty);

            universityFaculty.Code = newCode;

            return exists ? (IHttpActionResult) Ok() : Created(Url.GetLink<UniversityFacultyController>(a => a.Get(newCode)),
                universityFaculty);
        }


        [Route("{code:int}")]
        public IHttpActionResult Patch(int code,
            [FromBody] UniversityFacultyDTO universityFaculty)
        {
            if (universityFaculty.Code != 0 && !code.Equals(universityFaculty.Code))
                return BadRequest();

            // A missing faculty gives 404 rather than being created.
            if (!_business.IsExists(code))
                return NotFound();

            // PartialUpdate receives the route code and the body; which fields it applies is up to
            // the business layer.
            _business.PartialUpdate(code, universityFaculty);

            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // A missing code returns 404 before DeleteById is called, and a completed delete
            // returns 204.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
