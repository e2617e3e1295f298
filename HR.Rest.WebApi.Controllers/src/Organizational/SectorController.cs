/*
 * Serves sectors, keyed by an integer code, as a REST resource under api/v1/sectors for callers
 * licensed for the HR_Temel module. The two Get actions validate the request through
 * FilterDtoQueryBuilder before reading, and all data work goes to the injected ISectorBusiness, so
 * the controller only turns outcomes into status codes. The write actions check whether a code
 * exists first, which lets them choose between 201, 200, 404 and 204.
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
using Ploeh.Hyprlinkr;

#endregion

namespace HR.Rest.WebApi.Controllers.v1.Organizational
{
    [SsoLicenseAuthorize(SsoModule.HR_Temel)]
    [RoutePrefix("api/v1/sectors")]
    public class SectorController : BaseApiController
    {
        #region Properties

        private readonly ISectorBusiness _business;

        #endregion

        #region Constructors

        public SectorController(ISectorBusiness business)
        {
            _business = business;
        }

        #endregion

        #region Http Methods

        [Route("{code:int}", Name = "GetSectorByCode")]
        [ResponseType(typeof(SectorDTO))]
        public IHttpActionResult Get(int code)
        {
            // The filter is built from the request with "code" named, and any validation error
            // ends the call with 400 and the error list.
            var filter = FilterDtoQueryBuilder.Build(Request, "code");
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);
            var result = _business.GetById(code, filter.GetExpandableFilter());
            // A result that is not assigned gives 404. When the filter lists fields, InjectFrom is
            // applied with those field names before the result is returned.
            return result.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(filter.HasFields() ? result.InjectFrom(result, filter.Filter.Fields) : result);
        }

        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<SectorDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);
            // The parsed filter goes to GetPageOf, and GetPagedResult wraps the returned page
            // together with the filter into the PagedResult response.
            var pagedResult = _business.GetPageOf(filter.Filter);
            return
                Ok(FilterDtoQueryBuilder.GetPagedResult(filter, pagedResult));
        }

        [Route("")]
        public IHttpActionResult Post(SectorDTO sector)
        {
            // The code made by the business layer is written back into the DTO, so both the 201
            // body and the Location link built from the named Get route carry it.
            var code = _business.CreateAndGetId(sector);

            sector.Code = code;

            return Created(Url.GetLink<SectorController>(a => a.Get(code)), sector);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] SectorDTO sector)
        {
            // A body code of 0 counts as unset; otherwise it must match the URL, e.g. URL 5 with
            // body 7 gives 400, while body 0 or 5 passes.
            if (sector.Code != 0 && !code.Equals(sector.Code))
                return BadRequest();

            // Existence is read before CreateOrUpdateAndGetId runs, because afterwards it could no
            // longer tell a new sector (201) from an updated one (200).
            var isExists = _business.IsExists(code);

            var sectorCode = _business.CreateOrUpdateAndGetId(sector);

            sector.Code = sectorCode;

            if (!isExists)
                return Created(Url.GetLink<SectorController>(a => a.Get(code)), sector);

            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] SectorDTO sector)
        {
            if (sector.Code != 0 && !code.Equals(sector.Code))
                return BadRequest();

            // Patch never creates a sector, so an unknown code gives 404.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, sector);

            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }

        #endregion
    }
}
