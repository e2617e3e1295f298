/*
 * Exposes convicted categories over HTTP under api/v1/convicted_categories, with every action
 * handing its work to the injected IConvictedCategoryBusiness and turning the answer into a status
 * code. Both GET actions first parse the query string through FilterDtoQueryBuilder and stop with
 * 400 on validation errors; the list action returns a paged result, and the single-item action can
 * reduce the DTO to requested fields. Records are keyed by the integer code: POST and PUT copy the
 * code returned by the business layer back onto the DTO, and PUT, PATCH and DELETE test existence
 * first to choose between 200, 201 and 404.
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
    /// The authorization attribute sits on the class, so it applies to every action below.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Ik)]
    [RoutePrefix("api/v1/convicted_categories")]
    public class ConvictedCategoryController : BaseApiController
    {
        private readonly IConvictedCategoryBusiness _business;

        /// <summary>
        /// The business dependency arrives only through this constructor; no action replaces it.
        /// </summary>
        public ConvictedCategoryController(IConvictedCategoryBusiness business)
        {
            _business = business;
        }

        /// <response code="200">Ok</response>
		/// <response code="400">QueryString Error</response>
        /// <response code="404">Not Found</response>
        /// <response code="400">Bad Request</response>
        [Route("{code:int}", Name = "GetConvictedCategoryByCode")]
        [ResponseType(typeof (ConvictedCategoryDTO))]
        public IHttpActionResult Get(int code)
        {
            // The second argument is "code", the same name as the route parameter; builder errors
            // are checked before any business call is made.
            var filterQuery = FilterDtoQueryBuilder.Build(Request, "code");
            if (filterQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterQuery.ValidationErrors);

            // Bussiness call
            var dto = _business.GetById(code, filterQuery.GetExpandableFilter());
            // A not-assigned DTO becomes 404; when the query named fields, InjectFrom is called
            // with them, otherwise the full DTO is returned with 200.
            return dto.NotAssigned()
                ? (IHttpActionResult) NotFound()
                : Ok(filterQuery.HasFields() ? dto.InjectFrom(dto, filterQuery.Filter.Fields) : dto);
        }

        /// <response code="200">Ok</response>
		/// <response code="400">QueryString Error</response>
        [ResponseType(typeof (PagedResult<ConvictedCategoryDTO>))]
        [Route]
        public IHttpActionResult Get()
        {
            var filterQuery = FilterDtoQueryBuilder.Build(Request);
            if (filterQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterQuery.ValidationErrors);

            // Bussiness call            
            var result = _business.GetPageOf(filterQuery.Filter);

            // The page from the business layer is wrapped by the same filter query object before
            // being returned with 200.
            return Ok(filterQuery.GetPagedResult(result));
        }

        /// <response code="201">Created</response>
        /// <response code="400">Bad Request</response>
        [Route]
        public IHttpActionResult Post(ConvictedCategoryDTO convictedCategory)
        {
            // Create a convicted category
            var code = _business.CreateAndGetId(convictedCategory);

            // The body's Code is overwritten with the created id, so the 201 body and its Location
            // link, built from the Get(code) route through Hyprlinkr, name the same record.
            convictedCategory.Code = code;
            return Created(Url.GetLink<ConvictedCategoryController>(a => a.Get(code)), convictedCategory);
        }

        /// <response code="200">OK</response>
        /// <response code="201">Created</response>
        /// <response code="400">Bad Request</response>
        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] ConvictedCategoryDTO convictedCategory)
        {
            // A body code of 0 counts as absent and passes; any other value must equal the route
            // code, e.g. route 5 with body 7 gives 400, while body 0 or 5 goes on.
            if (convictedCategory.Code != 0 &&
                !code.Equals(convictedCategory.Code))
                return BadRequest();

            // Existence is read before the write, since the write would change the answer; when
            // true, the route code is forced onto the body so that record is updated, when false
            // the response will be 201.
            var wasToAdded = _business.IsExists(code);
            if (wasToAdded)
                convictedCategory.Code = code;

            // Update
            var newCode = _business.CreateOrUpdateAndGetId(convictedCategory);
            convictedCategory.Code = newCode;

            // An update answers 200 with no body; a create answers 201 with a link built from
            // newCode, the value returned by the business layer rather than the route code.
            return wasToAdded
                ? (IHttpActionResult) Ok()
                : Created(Url.GetLink<ConvictedCategoryController>(a => a.Get(newCode)), convictedCategory);
        }

        /// <response code="200">OK</response>
        /// <response code="400">Bad Request</response>
        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] ConvictedCategoryDTO convictedCategory)
        {
            // Same consistency rule as PUT: 0 in the body passes, any other value must equal the
            // route code.
            if (convictedCategory.Code != 0 &&
                !code.Equals(convictedCategory.Code))
                return BadRequest();

            // If don't exist, return HttpStatusCode.NotFound 
            if (!_business.IsExists(code))
                return NotFound();

            // Update
            _business.PartialUpdate(code, convictedCategory);
            // Unlike PUT, a missing record gives 404 instead of being created, and the route code,
            // not the body, names the record to change.
            return Ok();
        }

        /// <response code="204">No Content</response>
        /// <response code="404">Not Found</response>
        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // If the convicted category is not found...
            if (!_business.IsExists(code))
                return NotFound();

            // Reached only after the existence check, so an unknown code answers 404 and never
            // gets here.
            _business.DeleteById(code);

            // HttpStatusCode.No Content
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
