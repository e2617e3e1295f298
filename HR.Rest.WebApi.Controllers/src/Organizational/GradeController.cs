/*
 * REST endpoints under api/v1/grades expose grade records by their string code, and each action
 * hands its work to the injected IGradeBusiness. Read actions build a FilterDtoQuery from the
 * request and answer 400 with its validation errors before any business call. Write actions take
 * the route code as the record's identity. Put, Patch and Delete first ask the business layer
 * whether the code exists, and that answer decides the status code or whether the call goes ahead.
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
    /// Grade Controller
    /// </summary>
    [RoutePrefix("api/v1/grades")]
    [SsoLicenseAuthorizeAttribute(SsoModule.Organization)]
    public class GradeController : BaseApiController
    {
        /// <summary>
        /// Sole collaborator, set once by the constructor; every action reads and writes grades
        /// only through it.
        /// </summary>
        private readonly IGradeBusiness _business;

        /// <summary>
        /// Grade Controller Constructor
        /// </summary>
        public GradeController(IGradeBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Detail Retrieval of Grade
        /// </summary>
        [Route("{code}", Name = "GetGradeByCode")]
        [ResponseType(typeof(GradeDTO))]
        public IHttpActionResult Get(string code)
        {
            //Query'den gelen fields parametreli istekler ya da sadece bağlantı istekleri için
            //Field parametreleri ön kontrol (validation) edilerek response'da dönmesi gerekenler belirleniyor. (FilterDtoQuery)
            var query = FilterDtoQueryBuilder.Build(Request, "code");

            //Gelen Query string'lerin ön kontrolden geçiyor.
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // The expandable filter from the validated query goes to the business layer with the
            // code.
            var data = _business.GetById(code, query.GetExpandableFilter());
            // A result the NotAssigned check flags becomes 404; otherwise, when fields were
            // requested, InjectFrom projects the DTO down to those fields before the 200.
            return data.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(query.HasFields() ? data.InjectFrom(data, query.Filter.Fields) : data);
        }

        /// <summary>
        /// List of Grade
        /// </summary>
        [Route(""), ResponseType(typeof (PagedResult<GradeDTO>))]
        public IHttpActionResult Get()
        {
            // No key name is passed here, unlike the single-item Get.
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            var dataset = _business.GetPageOf(query.Filter);
            // GetPagedResult wraps the page from GetPageOf into the PagedResult shape declared by
            // ResponseType.
            return Ok(query.GetPagedResult(dataset));
        }

        /// <summary>
        /// Creating Grade
        /// </summary>
        [Route("")]
        public IHttpActionResult Post(GradeDTO grade)
        {
            var code = _business.CreateAndGetId(grade);

            // Hyprlinkr builds the Location header from the expression a => a.Get(code), so it
            // points at the GetGradeByCode route with the new code.
            return Created(Url.GetLink<GradeController>(a => a.Get(code)), grade);
        }

        /// <summary>
        /// Editing Grade
        /// </summary>
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] GradeDTO grade)
        {
            // An empty body code is allowed; a differing one is rejected, e.g. PUT grades/A1 with
            // body Code "B2" gives 400.
            if (!string.IsNullOrEmpty(grade.Code) && !code.Equals(grade.Code))
                return BadRequest();

            // The route code wins, so a body without a code is saved under "A1".
            grade.Code = code;

            // Read before the upsert, because afterwards the code would always exist and the 201
            // branch could never be reached.
            var isExists = _business.IsExists(code);
            _business.CreateOrUpdateAndGetId(grade);

            // An existing grade answers 200 with no body; a newly created one answers 201 with its
            // link and the saved DTO.
            return isExists ? (IHttpActionResult)Ok() : Created(Url.GetLink<GradeController>(a => a.Get(code)), grade);
        }

        /// <summary>
        /// Editing Part of Grade
        /// </summary>
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] GradeDTO grade)
        {
            if (!string.IsNullOrEmpty(grade.Code) && !code.Equals(grade.Code))
                return BadRequest();

            // Unlike Put, Patch never creates; a missing code is 404.
            if (!_business.IsExists(code))
                return NotFound();

            // Only the route code and the DTO go to PartialUpdate; which DTO properties it applies
            // is decided by the business layer.
            _business.PartialUpdate(code, grade);
            return Ok();
        }

        /// <summary>
        /// Deleting Grade
        /// </summary>
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // The existence check makes a repeated delete answer 404 instead of calling
            // DeleteById.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
