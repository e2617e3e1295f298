using System.Net;
using System.Web.Http;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using HR.Rest.Core.Base;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Exceptions;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Organization;
using Ploeh.Hyprlinkr;
using System.Collections.Generic;
using HR.Rest.Core.Security;

namespace HR.Rest.WebApi.Controllers.v1.Common
{

    /// <summary>
    ///     A RESTful CRUD service around a <see cref="Quality"/>
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.EmployeeModule)]
    [RoutePrefix("api/v1/qualities")]
    public class QualityController : BaseApiController
    {
        /// <summary>
        /// Every endpoint delegates to this business object, so the class holds no per-request
        /// state and each request works against it alone.
        /// </summary>
        private readonly IQualityBusiness _business;

        public QualityController(IQualityBusiness business)
        {
            _business = business;
        }
        /// <summary>
        ///     Returns the <see cref="QualityDTO" /> if exists  
        /// </summary>
        /// <param name="code">Id that uniquely identifies the <see cref="Quality" /> in the collection</param>
        [Route("{code:int}", Name = "GetQualityByCode")]
        [ResponseType(typeof(QualityDTO))]
        public IHttpActionResult Get(int code)
        {
            // The "code" key is excluded from the querystring filter because it comes from the
            // route segment, not from the querystring.
            var dbQuery = FilterDtoQueryBuilder.Build(Request, new[] { "code" });
            if (dbQuery.HasError())
                return Content(HttpStatusCode.BadRequest, dbQuery.ValidationErrors);
            // A querystring that does not parse is rejected with 400 before the business layer is
            // ever queried.
            var result = _business.GetById(code, dbQuery.GetExpandableFilter());
            // When a fields list is given, only those fields are copied into the result; otherwise
            // the whole DTO is returned. An unassigned result maps to 404.
            return !result.NotAssigned() ? Ok(dbQuery.HasFields() ? Injector.InjectFrom<QualityDTO>(result, result, dbQuery.Filter.Fields) : result) : (IHttpActionResult)NotFound();
        }
        /// <summary>
        ///     Returns every <see cref="QualityDTO>" /> that matches the querystring
        /// </summary>
        [ResponseType(typeof(PagedResult<QualityDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            // No querystring keys are excluded here, so every one of them is read as a filter or
            // paging option.
            var dbQuery = FilterDtoQueryBuilder.Build(Request, new string[0]);
            if (dbQuery.HasError())
                return Content(HttpStatusCode.BadRequest, dbQuery.ValidationErrors);
            var result = _business.GetPageOf(dbQuery.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(dbQuery, result));
        }
        /// <summary>
        ///     Creates a new <see cref="QualityDTO" /> instance.
        /// </summary>
        /// <param name="quality">The quality to add.</param>
        [Route("")]
        public IHttpActionResult Post(QualityDTO quality)
        {
            // The code in the posted body is ignored for the response. The code the business layer
            // assigns is written back, so both the body and the Location link carry it.
            var code = _business.CreateAndGetId(quality);
            quality.Code = code;
            return Created(Url.GetLink<QualityController>(a => a.Get(code)), quality);
        }

        /// <summary>
        ///     Updates an existing <see cref="QualityDTO" /> instance with the same id.
        /// </summary>
        /// <param name="code">Id that uniquely identifies the <see cref="Quality" /> in the collection</param>
        /// <param name="quality">The quality to update.</param>
        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] QualityDTO quality)
        {
            // A body code of 0 counts as "not given" and takes the route code. Any other value
            // must match the route, or the request gets 400.
            if (quality.Code != 0 && !code.Equals(quality.Code))
            {
                return BadRequest();
            }

            // Existence is checked before the write, because after the upsert the record always
            // exists. This result alone picks 200 or 201.
            quality.Code = code;
            var exists = _business.IsExists(code);
            var newCode = _business.CreateOrUpdateAndGetId(quality);
            quality.Code = newCode;
            // The Location link uses the code returned by the upsert, not the route code.
            return exists ? (IHttpActionResult)Ok() : Created(Url.GetLink<QualityController>(a => a.Get(newCode)), quality);
        }

        /// <summary>
        ///     Updates an existing <see cref="QualityDTO" /> partially 
        /// </summary>
        /// <param name="code">Id that uniquely identifies the <see cref="Quality" /> in the collection</param>
        /// <param name="quality">The Quality to update.</param>
        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] QualityDTO quality)
        {
            // This follows the same rule as Put: 0 means no code was sent in the body.
            if (quality.Code != 0 && !code.Equals(quality.Code))
            {
                return BadRequest();
            }

            // Unlike Put, Patch never creates a record, so a missing code gives 404.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }

            _business.PartialUpdate(code, quality);
            return Ok();
        }
        /// <summary>
        ///     Deletes a <see cref="QualityDTO" /> instance.
        /// </summary>
        /// <param name="code">Id that uniquely identifies the <see cref="Quality" /> in the collection</param>
        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // A missing record gives 404 rather than a silent 204.
            if (!_business.IsExists(code))
                return NotFound();
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }

        /// <summary>
        /// Returns the <see cref="SelectListItemDto"/> of <see cref="QualityCondition"/>
        /// </summary>
        /// <returns>All <see cref="SelectListItemDto"/> of <see cref="QualityCondition"/></returns>
        [Route("condition_list")]
        [ResponseType(typeof(List<SelectListItemDto>))]
        [HttpGet]
        public IHttpActionResult GetQualityConditionList()
        {
            var list = _business.GetQualityConditionList();
            return Ok(list);
        }

        /// <summary>
        /// Returns the <see cref="SelectListItemDto"/> of <see cref="QualitySubcondition"/>
        /// </summary>
        /// <returns>All <see cref="SelectListItemDto"/> of <see cref="QualitySubcondition"/></returns>
        [Route("subcondition_list")]
        [ResponseType(typeof(List<SelectListItemDto>))]
        [HttpGet]
        public IHttpActionResult GetQualitySubconditionList(string qualityCode)
        {
            // The qualityCode value is bound from the querystring and passed through as is,
            // including when it is absent.
            var list = _business.GetQualitySubconditionList(qualityCode);
            return Ok(list);
        }
    }
}
