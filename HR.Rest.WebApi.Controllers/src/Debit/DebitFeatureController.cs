/*
 * Maps HTTP verbs on api/v1/debit_features to IDebitFeatureBusiness, keyed by an integer code,
 * behind an SsoLicenseAuthorize check. Reads parse query-string filters with FilterDtoQueryBuilder
 * and answer 400 with its validation errors when parsing fails. Writes take the route code as
 * authoritative over the body.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Debit;
using Dorlevel.HR.DTO.Debit;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Debit;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Debit {
  [SsoLicenseAuthorize(SsoModule.DebitSystemIntegration)]
  [RoutePrefix("api/v1/debit_features")]
  public class DebitFeatureController : BaseApiController {
    private readonly IDebitFeatureBusiness _business;

    public DebitFeatureController(IDebitFeatureBusiness business) {
      _business = business;
    }

    [ResponseType(typeof(DebitFeatureDTO))]
    [Route("{code:int}", Name = "GetDebitFeatureByCode")]
    public IHttpActionResult Get(int code) {
      var filterResult = FilterDtoQueryBuilder.Build(Request, "code");
      if(filterResult.HasError())
        return Content(HttpStatusCode.BadRequest, filterResult.ValidationErrors);

      var debitFeature = _business.GetById(code, filterResult.GetExpandableFilter());
      // A missing record gives 404; when the query lists fields, the result is reduced to those
      // fields with InjectFrom, otherwise the whole object is returned.
      return debitFeature.NotAssigned() ? NotFound() : filterResult.HasFields() ? Ok(debitFeature.InjectFrom<DebitFeatureDTO>(debitFeature, filterResult.Filter.Fields)) : Ok(debitFeature);
    }

    [ResponseType(typeof(PagedResult<DebitFeatureDTO>))]
    [Route("")]
    public IHttpActionResult Get() {
      var filterResult = FilterDtoQueryBuilder.Build(Request);
      if(filterResult.HasError())
        return Content(HttpStatusCode.BadRequest, filterResult.ValidationErrors);

      var pagedResult = _business.GetPageOf(filterResult.Filter);
      // The business page is wrapped by GetPagedResult together with the parsed filter to form the
      // response.
      var retPagedResult = FilterDtoQueryBuilder.GetPagedResult(filterResult, pagedResult);

      return Ok(retPagedResult);
    }

    [Route("")]
    public IHttpActionResult Post(DebitFeatureDTO debitFeature) {
      // The business layer assigns the code; writing it back into the DTO makes both the 201 body
      // and the Location link carry it.
      var code = _business.CreateAndGetId(debitFeature);
      debitFeature.Code = code;

      return Created(Url.GetLink<DebitFeatureController>(x => x.Get(code)), debitFeature);
    }

    [Route("{code:int}")]
    public IHttpActionResult Put(int code, [FromBody] DebitFeatureDTO debitFeature) {
      // A body code of 0 passes and is then overwritten with the route code; e.g. route 5 with
      // body 0 or 5 proceeds, body 7 gives 400.
      if(debitFeature.Code != 0 && !code.Equals(debitFeature.Code))
        return BadRequest();

      // Existence is captured before the write so the response can tell a creation (201 with a
      // link to the returned code) from an update (200).
      var isExists = _business.IsExists(code);
      debitFeature.Code = code;
      var newCode = _business.CreateOrUpdateAndGetId(debitFeature);
      debitFeature.Code = newCode;

      return !isExists ? Created(Url.GetLink<DebitFeatureController>(x => x.Get(newCode)), debitFeature) : (IHttpActionResult)Ok();
    }

    [Route("{code:int}")]
    public IHttpActionResult Patch(int code, [FromBody] DebitFeatureDTO debitFeature) {
      if(debitFeature.Code != 0 && !code.Equals(debitFeature.Code))
        return BadRequest();

      // Patch never creates: an unknown code gives 404 before PartialUpdate runs.
      if(!_business.IsExists(code))
        return NotFound();

      _business.PartialUpdate(code, debitFeature);
      return Ok();
    }

    [Route("{code:int}")]
    public IHttpActionResult Delete(int code) {
      if(!_business.IsExists(code))
        return NotFound();

      _business.DeleteById(code);

      // A successful delete returns 204 with no body.
      return StatusCode(HttpStatusCode.NoContent);
    }
  }
}
