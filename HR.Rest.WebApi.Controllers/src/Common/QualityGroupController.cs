/*
 * Exposes quality groups as a REST resource under api/v1/quality_groups, with every action
 * delegating to the injected IQualityGroupBusiness. Reads parse query options with
 * FilterDtoQueryBuilder and stop with 400 and its validation errors. Writes compare the route code
 * with the body code and call IsExists first, so the reply can be 200, 201, 204 or 404.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using HR.Rest.WebApi.Extensions;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Organization;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.Framework.Utils.Extensions;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    [SsoLicenseAuthorize(SsoModule.Employee)]
    [RoutePrefix("api/v1/quality_groups")]
    public class QualityGroupController : BaseApiController
    {
        private readonly IQualityGroupBusiness _business;
        public QualityGroupController(IQualityGroupBusiness business)
        {
            _business = business;
        }

        [Route("{code}", Name = "GetQualityGroupByCode")]
        [ResponseType(typeof(QualityGroupDTO))]
        public IHttpActionResult Get(string code)
        {
            var filter = FilterDtoQueryBuilder.Build(Request, "code");
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetById(code, filter.GetExpandableFilter());
            // If fields were requested, the reply is the object Injector builds from the DTO for
            // just those fields. Otherwise the full DTO is returned.
            return result.NotAssigned() ? NotFound() : 
                Ok(filter.HasFields() ? Injector.InjectFrom(result, result, filter.Filter.Fields) : result );
        }
        
        [Route("")]
        [ResponseType(typeof(PagedResult<QualityGroupDTO>))]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetPageOf(filter.Filter);
            // The page from the business layer is wrapped, together with the filter, into the
            // PagedResult declared by ResponseType.
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, result));
        }

        [Route("")]
        public IHttpActionResult Post(QualityGroupDTO qualityGroup)
        {
            var code = _business.CreateAndGetId(qualityGroup);
            // The Location link points at the single-item Get for the code returned by
            // CreateAndGetId.
            return Created(Url.GetLink<QualityGroupController>(a => a.Get(code)), qualityGroup);
        }

        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] QualityGroupDTO qualityGroup)
        {
            // Put requires the body code to equal the route code exactly. The DTO is passed on
            // unchanged, so the code it carries is the one written.
            if (code != qualityGroup.Code)
                return BadRequest();

            // This check must come before the write, since it decides between 200 for an existing
            // group and 201 with a Location link for a new one.
            var exist = _business.IsExists(code);      

            _business.CreateOrUpdateAndGetId(qualityGroup);

            return exist ? (IHttpActionResult)Ok() : Created(Url.GetLink<QualityGroupController>(a => a.Get(code)), qualityGroup);
        }

        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] QualityGroupDTO qualityGroup)
        {
            // A null or empty body code is allowed on Patch. Any other value must match the route.
            if (!string.IsNullOrEmpty(qualityGroup.Code) && code != qualityGroup.Code)
                return BadRequest();

            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, qualityGroup);
            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // A missing code answers 404 instead of going on to the 204 delete reply.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }

    }
}
