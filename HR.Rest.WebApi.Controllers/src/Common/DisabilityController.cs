/*
 * Serves disabilities over HTTP under api/v1/disabilities, passing each request to the injected
 * IDisabilityBusiness and mapping its result to a status code. Reads parse the query string with
 * FilterDtoQueryBuilder and answer 400 on validation errors before touching the business layer;
 * the list read returns a paged result and the single read can pass requested fields to
 * InjectFrom. Writes identify records by the integer code: POST and PUT write the code returned by
 * the business layer onto the DTO, and PUT, PATCH and DELETE check existence first to pick 200,
 * 201 or 404.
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
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// Placed on the class, this authorization check covers all actions of the controller.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Ik)]
    [RoutePrefix("api/v1/disabilities")]
    public class DisabilityController : BaseApiController
    {
        private readonly IDisabilityBusiness _business;

        /// <summary>
        /// The business object is supplied by constructor injection and kept for the controller's
        /// lifetime.
        /// </summary>
        public DisabilityController(IDisabilityBusiness business)
        {
            _business = business;
        }

        /// <response code="200">Ok</response>
		/// <response code="400">QueryString Error</response>
        /// <response code="404">Not Found</response>
        /// <response code="400">Bad Request</response>
        [Route("{code:int}", Name = "GetDisabilityByCode")]
        [ResponseType(typeof (DisabilityDTO))]
        public IHttpActionResult Get(int code)
        {
            // "code" matches the route parameter name; validation errors end the request with 400
            // and the collected messages.
            var filterQuery = FilterDtoQueryBuilder.Build(Request, "code");
            if (filterQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterQuery.ValidationErrors);

            // Bussiness call
            var dto = _business.GetById(code, filterQuery.GetExpandableFilter());
            // NotAssigned selects 404; otherwise the DTO is returned with 200, run through
            // InjectFrom only when fields were requested.
            return dto.NotAssigned()
                ? (IHttpActionResult) NotFound()
                : Ok(filterQuery.HasFields() ? dto.InjectFrom(dto, filterQuery.Filter.Fields) : dto);
        }

        /// <response code="200">Ok</response>
		/// <response code="400">QueryString Error</response>
        [ResponseType(typeof (PagedResult<DisabilityDTO>))]
        [Route]
        public IHttpActionResult Get()
        {
            var filterQuery = FilterDtoQueryBuilder.Build(Request);
            if (filterQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterQuery.ValidationErrors);

            // Bussiness call            
            var result = _business.GetPageOf(filterQuery.Filter);

            // The business page is wrapped by the filter query object that was built from this
            // request.
            return Ok(filterQuery.GetPagedResult(result));
        }

        /// <response code="201">Created</response>
        /// <response code="400">Bad Request</response>
        [Route]
        public IHttpActionResult Post(DisabilityDTO disability)
        {
            // Create a disability
            var code = _business.CreateAndGetId(disability);

            // Copying the created id onto the body keeps the 201 content and its Location link,
            // generated from Get(code) by Hyprlinkr, in agreement.
            disability.Code = code;
            return Created(Url.GetLink<DisabilityController>(a => a.Get(code)), disability);
        }

        /// <response code="200">OK</response>
        /// <response code="201">Created</response>
        /// <response code="400">Bad Request</response>
        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] DisabilityDTO disability)
        {
            // Body code 0 is accepted as unset; a non-zero value differing from the route, say
            // route 3 with body 4, is rejected with 400.
            if (disability.Code != 0 &&
                !code.Equals(disability.Code))
                return BadRequest();

            // Checked before writing so the response can tell an update from a create; an existing
            // record gets the route code assigned so CreateOrUpdateAndGetId updates it.
            var wasToAdded = _business.IsExists(code);
            if (wasToAdded)
                disability.Code = code;

            // Update
            var newCode = _business.CreateOrUpdateAndGetId(disability);
            disability.Code = newCode;

            // Existing records answer 200 without content; new ones answer 201 linking to newCode,
            // which comes from the business layer.
            return wasToAdded
                ? (IHttpActionResult) Ok()
                : Created(Url.GetLink<DisabilityController>(a => a.Get(newCode)), disability);
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] DisabilityDTO disability)
        {
            // Same rule as PUT: a non-zero body code must equal the route code.
            if (disability.Code != 0 &&
                !code.Equals(disability.Code))
                return BadRequest();

            // If don't exist, return HttpStatusCode.NotFound 
            if (!_business.IsExists(code))
                return NotFound();

            // Update
            _business.PartialUpdate(code, disability);
            // Only existing records are patched, by route code; a missing one ended with 404
            // above.
            return Ok();
        }

        /// <response code="204">No Content</response>
        /// <response code="404">Not Found</response>
        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // If the disability is not found...
            if (!_business.IsExists(code))
                return NotFound();

            // The preceding existence check means an unknown code returns 404 and is never passed
            // to DeleteById.
            _business.DeleteById(code);

            // HttpStatusCode.No Content
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
