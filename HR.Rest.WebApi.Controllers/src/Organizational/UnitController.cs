/*
 * Serves organizational units, keyed by a string code, as a REST resource under api/v1/units for
 * callers licensed for the HR_Temel module. Reads go through FilterDtoQueryBuilder for validation,
 * field selection and paging, and all data work goes to the injected IUnitBusiness. The write
 * actions look up the code before acting, which lets them choose between 201, 200, 404 and 204
 * responses.
 */
#region

using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using HR.Rest.Validator.General;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Organization;
using Dorlevel.HR.DTO.Organization;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Organization;
using Ploeh.Hyprlinkr;

#endregion

namespace HR.Rest.WebApi.Controllers.v1.Organizational
{
    [SsoLicenseAuthorize(SsoModule.HR_Temel)]
    [RoutePrefix("api/v1/units")]
    public class UnitController : BaseApiController
    {
        #region Properties

        private readonly IUnitBusiness _business;

        #endregion

        #region Constructors

        public UnitController(IUnitBusiness business)
        {
            _business = business;
        }

        #endregion

        #region Http Methods

        /// <summary>
        /// The route has no type constraint, so any path segment under units is taken as a code.
        /// </summary>
        [Route("{code}", Name = "GetUnitByCode")]
        [ResponseType(typeof(OrgUnitDTO))]
        public IHttpActionResult Get(string code)
        {
            // A validation error in the request filter ends the call with 400 and the list of
            // errors.
            var filter = FilterDtoQueryBuilder.Build(Request, "code");
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);
            var result = _business.GetById(code, filter.GetExpandableFilter());
            return result.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(filter.HasFields() ? result.InjectFrom(result, filter.Filter.Fields) : result);
        }

        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<OrgUnitDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);
            var pagedResult = _business.GetPageOf(filter.Filter);
            return
                Ok(FilterDtoQueryBuilder.GetPagedResult(filter, pagedResult));
        }

        [Route("")]
        public IHttpActionResult Post(OrgUnitDTO unit)
        {
            var code = _business.CreateAndGetId(unit);

            // The code from CreateAndGetId builds the Location link through the named Get route,
            // and the posted DTO is sent back as the body.
            return Created(Url.GetLink<UnitController>(a => a.Get(code)), unit);
        }

        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] OrgUnitDTO unit)
        {
            // A null or empty body code counts as unset; otherwise it must equal the URL code
            // under case-sensitive comparison, so URL "A1" with body "a1" gives 400.
            if (!string.IsNullOrEmpty(unit.Code) && !code.Equals(unit.Code))
                return BadRequest();

            // Existence is read before the write, since afterwards a new unit (201) could not be
            // told apart from an updated one (200).
            var isExists = _business.IsExists(code);

            // The returned id is not used; the Location link is built from the URL code.
            _business.CreateOrUpdateAndGetId(unit);

            if (!isExists)
                return Created(Url.GetLink<UnitController>(a => a.Get(code)), unit);

            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] OrgUnitDTO unit)
        {
            if (!string.IsNullOrEmpty(unit.Code) && !code.Equals(unit.Code))
                return BadRequest();

            // Patch only updates existing units and answers 404 for an unknown code.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, unit);

            return Ok();
        }

        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // Delete answers 404 for an unknown code and 204 with no body after removal.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }

        #endregion
    }
}
