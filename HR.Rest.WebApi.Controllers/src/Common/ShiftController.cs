/*
 * Exposes create, read, update and delete for shifts over HTTP under api/v1/shifts, keyed by an
 * integer code, and hands all work to the injected IShiftBusiness. Both read actions first parse
 * the request query with FilterDtoQueryBuilder and return 400 with its validation errors before
 * calling the business layer. Write actions call IsExists before acting, so a missing code gives
 * 404 for patch and delete, while put goes on to create a new shift.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.Business.Interfaces.Common;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.Lib;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    [SsoLicenseAuthorize(SsoModule.Hr)]
    [RoutePrefix("api/v1/shifts")]
    public class ShiftController : BaseApiController
    {
        /// <summary>
        /// This is the only state the controller keeps; the constructor sets it once and every
        /// action reads it.
        /// </summary>
        private readonly IShiftBusiness _business;

        public ShiftController(IShiftBusiness business)
        {
            _business = business;
        }

        [Route("{code:int}", Name = "GetShiftByCode")]
        [ResponseType(typeof(ShiftDTO))]
        public IHttpActionResult Get(int code)
        {
            var query = FilterDtoQueryBuilder.Build(Request, "code");
            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }
            var shift = _business.GetById(code, query.GetExpandableFilter());
            // A result that fails the NotAssigned check becomes 404; otherwise, when the query
            // names fields, the InjectFrom output for those fields is returned in place of the
            // whole shift.
            return shift.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(query.HasFields() ? shift.InjectFrom<ShiftDTO>(shift, query.Filter.Fields) : shift);
        }

        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<ShiftDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }
            var pagedList = _business.GetPageOf(query.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(query, pagedList));
        }

        [Route("")]
        public IHttpActionResult Post(ShiftDTO shift)
        {
            var code = _business.CreateAndGetId(shift);
            shift.Code = code;
            // The code returned by CreateAndGetId is written back so the 201 body carries the
            // stored key, and the Location link is built from the Get(code) action expression.
            return Created(Url.GetLink<ShiftController>(a => a.Get(code)), shift);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] ShiftDTO shift)
        {
            // A body code of 0 counts as unset and is accepted; route 5 with body 7 gives 400,
            // while route 5 with body 5 passes.
            if (shift.Code != 0 && !code.Equals(shift.Code))
            {
                return BadRequest();
            }

            var isExist = _business.IsExists(code);
            // The route code is copied into the body only when it already exists, so the business
            // layer updates that shift; otherwise the key it returns is used, which need not equal
            // the route code, and the 201 link points at that key.
            if (isExist)
                shift.Code = code;
            var newCode = _business.CreateOrUpdateAndGetId(shift);
            shift.Code = newCode;
            return !isExist ? Created(Url.GetLink<ShiftController>(a => a.Get(newCode)), shift) : (IHttpActionResult)Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] ShiftDTO shift)
        {
            if (shift.Code != 0 && !code.Equals(shift.Code))
            {
                return BadRequest();
            }

            if (!_business.IsExists(code))
            {
                return NotFound();
            }

            _business.PartialUpdate(code, shift);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            if (!_business.IsExists(code))
            {
                return NotFound();
            }

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
