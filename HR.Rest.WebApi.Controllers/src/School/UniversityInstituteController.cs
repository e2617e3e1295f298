/*
 * Provides create, read, full update, partial update and delete over HTTP for university
 * institutes, keyed by an integer code in the route. Both read actions first run the request
 * through FilterDtoQueryBuilder and answer 400 with its validation errors when it reports any.
 * Writes go straight to the injected business service. Put and Patch reject a body whose non-zero
 * code disagrees with the route. Put, Patch and Delete call IsExists to choose among 200, 201, 204
 * and 404.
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
using Dorlevel.HR.Business.Interfaces.School;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.School;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.School
{
    [SsoLicenseAuthorize(SsoModule.SchoolInternshipManagement)]
    [RoutePrefix("api/v1/university_institutes")]
    public class UniversityInstituteController : BaseApiController
    {
        private readonly IUniversityInstituteBusiness _business;

        public UniversityInstituteController(IUniversityInstituteBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Returns 404 when the business result is not assigned. When the query names fields, the
        /// result is passed through InjectFrom with those fields before it is returned.
        /// </summary>
        [Route("{code:int}", Name = "GetUniversityInstituteByCode")]
        [ResponseType(typeof(UniversityInstituteDTO))]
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

        [ResponseType(typeof(PagedResult<UniversityInstituteDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var query = FilterDtoQueryBuilder.Build(Request, new string[0]);
            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }
            var createdUniversityInstitutes = _business.GetPageOf(query.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(query, createdUniversityInstitutes));
        }

        [Route("")]
        public IHttpActionResult Post(UniversityInstituteDTO universityInstitute)
        {
            // The code assigned by the business layer is copied onto the DTO. This way the 201
            // body and the Location link both carry it; Hyprlinkr builds that link from the
            // Get(code) route.
            var code = _business.CreateAndGetId(universityInstitute);
            universityInstitute.Code = code;
            return Created(Url.GetLink<UniversityInstituteController>(a => a.Get(code)), universityInstitute);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] UniversityInstituteDTO universityInstitute)
        {
            // A body code of 0 counts as unset. For example, route 5 with body code 0 goes on as
            // code 5, while route 5 with body code 7 returns 400.
            if (universityInstitute.Code != 0 && !code.Equals(universityInstitute.Code))
            {
                return BadRequest();
            }
            universityInstitute.Code = code;
            // Existence is read before CreateOrUpdateAndGetId, so it reflects the state before the
            // write. True answers 200; false answers 201 with a link built from the returned code.
            var isExist = _business.IsExists(code);
            var newCode = _business.CreateOrUpdateAndGetId(universityInstitute);
            universityInstitute.Code = newCode;
            return isExist ? Ok() as IHttpActionResult : Created(Url.GetLink<UniversityInstituteController>(a => a.Get(newCode)), universityInstitute);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] UniversityInstituteDTO universityInstitute)
        {
            if (universityInstitute.Code != 0 && !code.Equals(universityInstitute.Code))
            {
                return BadRequest();
            }
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            _business.PartialUpdate(code, universityInstitute);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // A missing code gives 404. Otherwise the record is deleted and the response is 204
            // with no body.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
