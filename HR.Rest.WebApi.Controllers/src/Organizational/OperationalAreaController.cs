/*
 * Serves operational areas under api/v1/operational_areas in the same shape as the town
 * controller: validate the query or body, delegate to IOperationalAreaBusiness, and turn the
 * result into an HTTP status. The injected business object is the only state and every action uses
 * it. Single and paged reads accept filter options parsed from the request. Every write treats the
 * URL code as authoritative over the code in the body.
 */
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.Business.Interfaces.Organization;
using Dorlevel.HR.DTO.Organization;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Organizational
{
  [SsoLicenseAuthorize(SsoModule.GenelTanim)]
  [RoutePrefix("api/v1/operational_areas")]
  public class OperationalAreaController : BaseApiController
  {
    private readonly IOperationalAreaBusiness _business;

    public OperationalAreaController(IOperationalAreaBusiness business)
    {
      _business = business;
    }

    [Route("{code:int}", Name = "GetOperationalAreaByCode")]
    [ResponseType(typeof(OperationalAreaDTO))]
    public IHttpActionResult Get(int code)
    {
        var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, "code");
        if (filterDtoQuery.HasError())
            return Content(System.Net.HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

        // Only the expandable part of the parsed filter is passed to the lookup; a result that is
        // not assigned yields 404.
        var result = _business.GetById(code, filterDtoQuery.GetExpandableFilter());
        return !result.NotAssigned()
          ? Ok(filterDtoQuery.HasFields() ? result.InjectFrom(result, filterDtoQuery.Filter.Fields) : result)
          : (IHttpActionResult)NotFound();
    }

    [Route("")]
    [ResponseType(typeof(Core.Models.Common.PagedResult<OperationalAreaDTO>))]
    public IHttpActionResult Get()
    {
      var filterDtoQuery = FilterDtoQueryBuilder.Build(Request);
      if (filterDtoQuery.HasError())
        return Content(System.Net.HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

      var result = _business.GetPageOf(filterDtoQuery.Filter);
      // The page returned by the business layer is wrapped, together with the parsed query, into
      // the PagedResult declared for this route.
      var pagedResult = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, result);
      return Ok(pagedResult);
    }

    [Route("")]
    public IHttpActionResult Post(OperationalAreaDTO operationalArea)
    {
      var code = _business.CreateAndGetId(operationalArea);
      operationalArea.Code = code;
      return Created(Url.GetLink<OperationalAreaController>(a => a.Get(code)), operationalArea);
    }

    [Route("{code:int}")]
    public IHttpActionResult Put(int code, [FromBody]OperationalAreaDTO operationalArea)
    {
      if (operationalArea.Code != 0 && !code.Equals(operationalArea.Code))
        return BadRequest();

      var isExists = _business.IsExists(code);
      operationalArea.Code = code;
      // The returned code, not the route code, goes into the DTO and the Location link, because
      // the business layer may assign a different one on creation.
      var newCode = _business.CreateOrUpdateAndGetId(operationalArea);
      operationalArea.Code = newCode;
      return isExists ? (IHttpActionResult)Ok() : Created(Url.GetLink<OperationalAreaController>(a => a.Get(newCode)), operationalArea);
    }

    [Route("{code:int}")]
    public IHttpActionResult Patch(int code, [FromBody] OperationalAreaDTO operationalArea)
    {
      // As in Put, a body code of 0 is accepted as unspecified, and any other value must equal the
      // route code.
      if (operationalArea.Code != 0 && !code.Equals(operationalArea.Code))
        return BadRequest();
      // Unlike Put, Patch never creates: an unknown code gives 404 before PartialUpdate is called.
      if (!_business.IsExists(code))
        return NotFound();
      _business.PartialUpdate(code, operationalArea);
      return Ok();
    }

    [Route("{code:int}")]
    public IHttpActionResult Delete(int code)
    {
      // Delete answers 404 for an unknown code and 204 with no body once DeleteById returns.
      if (!_business.IsExists(code))
        return NotFound();
      _business.DeleteById(code);
      return StatusCode(System.Net.HttpStatusCode.NoContent);
    }
  }
}
