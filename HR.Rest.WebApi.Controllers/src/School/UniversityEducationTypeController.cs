/*
 * Exposes CRUD and paging over HTTP for university education types, delegating every read and
 * write to the injected business object. Reads first parse the request's query string into a
 * FilterDtoQuery and answer 400 with its validation errors before touching the business layer.
 * Writes that create a record answer 201 with a link built from the single-item Get route, so that
 * action's signature and route must stay in step with Post and Put.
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
    /// <summary>
    /// Every action sits behind this SsoLicenseAuthorize attribute with the given module value and
    /// under the api/v1/university_education_types prefix.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.uygulamaSon39)]
    [RoutePrefix("api/v1/university_education_types")]
    public class UniversityEducationTypeController : BaseApiController
    {
        /// <summary>
        /// The only state the controller holds; each action goes through it for existence checks,
        /// lookups and writes.
        /// </summary>
        private readonly IUniversityEducationTypeBusiness _business;

        public UniversityEducationTypeController(IUniversityEducationTypeBusiness business)
        {
            _business = business;
        }

        [Route("{code:int}", Name = "GetUniversityEducationTypeByCode")]
        [ResponseType(typeof(UniversityEducationTypeDTO))]
        public IHttpActionResult Get(int code)
        {
            // The builder gets the request together with the route parameter name "code".
            FilterDtoQuery filterQuery =
                FilterDtoQueryBuilder.Build(Request, "code");

            if (filterQuery.HasError())
                return
                    Content(HttpStatusCode.BadRequest,
                        filterQuery.ValidationErrors);

            // The expandable part of the parsed filter is handed to the business lookup along with
            // the code.
            var universityEducationType = _business.GetById(code, filterQuery.GetExpandableFilter());

            // A NotAssigned result becomes 404; otherwise, if the query named fields, InjectFrom
            // is applied with those fields before returning 200.
            return !universityEducationType.NotAssigned()
                ? Ok(filterQuery.HasFields()
                    ? universityEducationType.InjectFrom(universityEducationType, filterQuery.Filter.Fields)
                    : universityEducationType)
                : NotFound();
        }

        [ResponseType(typeof(Core.Models.Common.PagedResult<UniversityEducationTypeDTO>))]
        [Route]
        public IHttpActionResult Get()
        {
            FilterDtoQuery filterQuery = FilterDtoQueryBuilder.Build(Request);

            if (filterQuery.HasError())
                return
                    Content(HttpStatusCode.BadRequest,
                        filterQuery.ValidationErrors);

            // The whole parsed filter, not just its expandable part, drives which page is fetched.
            var universityEducationTypes = _business.GetPageOf(filterQuery.Filter);

            // GetPagedResult combines the query and the fetched page into the PagedResult body
            // declared above.
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filterQuery, universityEducationTypes));
        }

        [Route]
        public IHttpActionResult Post(UniversityEducationTypeDTO universityEducationType)
        {
            int code = _business.CreateAndGetId(universityEducationType);

            // The generated code replaces whatever code the body carried, so the echoed object
            // matches the stored one.
            universityEducationType.Code = code;

            return Created(Url.GetLink<UniversityEducationTypeController>(a => a.Get(code)), universityEducationType);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code,
            [FromBody] UniversityEducationTypeDTO universityEducationType)
        {
            // A body code of 0 counts as unset: route 5 with body code 0 or 5 proceeds, while
            // route 5 with body code 7 returns 400.
            if (universityEducationType.Code != 0 && !code.Equals(universityEducationType.Code))
                return BadRequest();

            // Existence is read before the upsert; checked afterwards it would always be true and
            // a new record would never get 201.
            var exists = _business.IsExists(code);
            universityEducationType.Code = code;

            var newCode = _business.CreateOrUpdateAndGetId(universityEducationType);

            universityEducationType.Code = newCode;

            // An existing record yields an empty 200, a new one yields 201 with its location and
            // the saved object.
            return exists ? (IHttpActionResult) Ok() : Created(Url.GetLink<UniversityEducationTypeController>(a => a.Get(newCode)),
                universityEducationType);
        }


        [Route("{code:int}")]
        public IHttpActionResult Patch(int code,
            [FromBody] UniversityEducationTypeDTO universityEducationType)
        {
            if (universityEducationType.Code != 0 && !code.Equals(universityEducationType.Code))
                return BadRequest();

            // Unlike Put, Patch never creates: a missing code returns 404.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, universityEducationType);

            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            if (!_business.IsExists(code))
                return NotFound();

            // Deletion only runs after the existence check, and success returns 204 with no body.
            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
