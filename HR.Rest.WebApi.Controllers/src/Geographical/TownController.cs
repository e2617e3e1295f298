/*
 * Exposes towns under api/v1/towns as a thin layer over ITownBusiness. Each action checks the
 * request, calls the business object and maps the outcome onto an HTTP status. Reads parse filter
 * options with FilterDtoQueryBuilder and answer 400 on validation errors before the business layer
 * is reached. Writes copy the URL code into the DTO so the stored record and the Location link
 * agree.
 */
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.Business.Interfaces.Geographical;
using Dorlevel.HR.DTO.Common.GeographicalDefinitions;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Geographical;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Geographical
{
  [SsoLicenseAuthorize(SsoModule.GenelTanim)]
  [RoutePrefix("api/v1/towns")]
  public class TownController : BaseApiController
  {
    private readonly ITownBusiness _business;

    public TownController(ITownBusiness business)
    {
      _business = business;
    }

    [Route("{code:int}", Name = "GetTownByCode")]
    [ResponseType(typeof(TownDTO))]
    public IHttpActionResult Get(int code)
    {
      var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "code");
      if (filterDtoQuery.HasError())
        return Content(System.Net.HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

      var result = _business.GetById(code, filterDtoQuery.GetExpandableFilter());
      // A found town is returned whole, or cut down to the requested fields when the query names
      // any; otherwise the answer is 404.
      return !result.NotAssigned()
        ? Ok(filterDtoQuery.HasFields() ? result.InjectFrom(result, filterDtoQuery.Filter.Fields) : result)
        : (IHttpActionResult)NotFound();
    }

    [Route("")]
    [ResponseType(typeof(Core.Models.Common.PagedResult<TownDTO>))]
    public IHttpActionResult Get()
    {
      var filterDtoQuery = FilterDtoQueryBuilder.Build(Request);
      if (filterDtoQuery.HasError())
        return Content(System.Net.HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

      var result = _business.GetPageOf(filterDtoQuery.Filter);
      var pagedResult = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, result);
      return Ok(pagedResult);
    }

    [Route("")]
    public IHttpActionResult Post(TownDTO town)
    {
      var code = _business.CreateAndGetId(town);
      town.Code = code;
      // Hyprlinkr builds the Location URI from the Get(int) route, using the code the business
      // layer assigned rather than any code the client sent.
      return Created(Url.GetLink<TownController>(a => a.Get(code)), town);
    }

    [Route("{code:int}")]
    public IHttpActionResult Put(int code, [FromBody]TownDTO town)
    {
      // A body code of 0 counts as unspecified: PUT /towns/5 with Code 7 gives 400, while Code 0
      // or 5 goes on with 5.
      if (town.Code != 0 && !code.Equals(town.Code))
        return BadRequest();

      // Existence is read before the write so the answer can tell an update (200, no body) from a
      // creation (201 with Location); checking after the write would always find the town.
      var isExists = _business.IsExists(code);
      town.Code = code;
      var newCode = _business.CreateOrUpdateAndGetId(town);
      town.Code = newCode;
      return isExists ? (IHttpActionResult)Ok() : Created(Url.GetLink<TownController>(a => a.Get(newCode)), town);
    }

    [Route("{code:int}")]
    public IHttpActionResult Patch(int code, [FromBody] TownDTO town)
    {
      if (town.Code != 0 && !code.Equals(town.Code))
        return BadRequest();
      if (!_business.IsExists(code))
        return NotFound();
      _business.PartialUpdate(code, town);
      return Ok();
    }

    [Route("{code:int}")]
    public IHttpActionResult Delete(int code)
    {
      if (!_business.IsExists(code))
        return NotFound();
      _business.DeleteById(code);
      return StatusCode(System.Net.HttpStatusCode.NoContent);
    }
  }
}
