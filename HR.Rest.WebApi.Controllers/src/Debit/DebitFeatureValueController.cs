/*
 * Serves the values nested under one debit feature at api/v1/debit_features/{featureCode}/values,
 * storing them through IDebitFeatureValueBusiness and using IDebitFeatureBusiness only to confirm
 * that the parent feature exists. Every action answers 404 with a text message when the parent
 * feature code is unknown, checked after request validation, so a malformed filter or mismatched
 * body fails with 400 first. Put, Patch and Delete check that the value belongs to the feature
 * with IsExistsByFeature.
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
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Debit {
  [SsoLicenseAuthorize(SsoModule.DebitSystemIntegration)]
  [RoutePrefix("api/v1/debit_features/{featureCode:int}/values")]
  public class DebitFeatureValueController : BaseApiController {
    private readonly IDebitFeatureValueBusiness _business;
    private readonly IDebitFeatureBusiness _featureBusiness;

    public DebitFeatureValueController(IDebitFeatureValueBusiness business, IDebitFeatureBusiness featureBusiness) {
      _business = business;
      _featureBusiness = featureBusiness;
    }

    [ResponseType(typeof(DebitFeatureValueDTO))]
    [Route("{code:int}", Name = "GetDebitFeatureValueByCode")]
    public IHttpActionResult Get(int featureCode, int code) {
      var filterResult = FilterDtoQueryBuilder.Build(Request, "featureCode", "code");
      if(filterResult.HasError())
        return Content(HttpStatusCode.BadRequest, filterResult.ValidationErrors);

      if(!_featureBusiness.IsExists(featureCode))
        return Content(HttpStatusCode.NotFound, $"Debit Feature#{featureCode} not found.");

      // The lookup uses only the value code; the feature code served solely for the parent
      // existence check above.
      var retFeatureValue = _business.GetById(code, filterResult.GetExpandableFilter());
      return retFeatureValue.NotAssigned() ? NotFound() : filterResult.HasFields() ? Ok(retFeatureValue.InjectFrom<DebitFeatureValueDTO>(retFeatureValue, filterResult.Filter.Fields)) : Ok(retFeatureValue);
    }

    [ResponseType(typeof(PagedResult<DebitFeatureValueDTO>))]
    [Route("")]
    public IHttpActionResult Get(int featureCode) {
      var filterResult = FilterDtoQueryBuilder.Build(Request, "featureCode");
      if(filterResult.HasError())
        return Content(HttpStatusCode.BadRequest, filterResult.ValidationErrors);

      if(!_featureBusiness.IsExists(featureCode))
        return Content(HttpStatusCode.NotFound, $"Debit Feature#{featureCode} not found.");

      // The listing is scoped to the parent by a FeatureCode equality criterion: it becomes the
      // whole criteria when the query supplied none, and is combined with the client's criteria
      // via &= otherwise.
      if(filterResult.Filter.Criteria.NotAssigned())
        filterResult.Filter.Criteria = new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria("FeatureCode", Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Eq, featureCode, false);
      else
        filterResult.Filter.Criteria &= new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria("FeatureCode", Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Eq, featureCode, false);

      var pagedResult = _business.GetPageOf(filterResult.Filter);
      var retPagedResult = FilterDtoQueryBuilder.GetPagedResult(filterResult, pagedResult);

      return Ok(retPagedResult);
    }

    [Route("")]
    public IHttpActionResult Post(int featureCode, DebitFeatureValueDTO debitFeatureValue) {
      // The body's FeatureCode must equal the route's; unlike the Code checks below, 0 gets no
      // exemption here.
      if(!featureCode.Equals(debitFeatureValue.FeatureCode))
        return BadRequest();

      if(!_featureBusiness.IsExists(featureCode))
        return Content(HttpStatusCode.NotFound, $"Debit Feature#{featureCode} not found.");

      var code = _business.CreateAndGetId(debitFeatureValue);
      debitFeatureValue.Code = code;

      return Created(Url.GetLink<DebitFeatureValueController>(x => x.Get(featureCode, code)), debitFeatureValue);
    }

    [Route("{code:int}")]
    public IHttpActionResult Put(int featureCode, int code, [FromBody] DebitFeatureValueDTO debitFeatureValue) {
      if(!featureCode.Equals(debitFeatureValue.FeatureCode))
        return BadRequest();

      // As in Post, the body must match the route; a body Code of 0 is allowed, e.g. route 9 with
      // body 0 or 9 proceeds.
      if(debitFeatureValue.Code != 0 && !code.Equals(debitFeatureValue.Code))
        return BadRequest();

      if(!_featureBusiness.IsExists(featureCode))
        return Content(HttpStatusCode.NotFound, $"Debit Feature#{featureCode} not found.");

      // Only when the value exists under this feature is the route code copied into the DTO;
      // otherwise the DTO keeps its body code (0 or equal to the route, per the check above) and
      // the code returned by CreateOrUpdateAndGetId is what the 201 link points to, e.g. route 9
      // and body 0 unknown under the feature yield a link to whatever new code comes back.
      var isExists = _business.IsExistsByFeature(featureCode, code);
      if(isExists)
        debitFeatureValue.Code = code;
      var newCode = _business.CreateOrUpdateAndGetId(debitFeatureValue);
      debitFeatureValue.Code = newCode;

      return !isExists ? Created(Url.GetLink<DebitFeatureValueController>(x => x.Get(featureCode, newCode)), debitFeatureValue) : (IHttpActionResult)Ok();
    }

    [Route("{code:int}")]
    public IHttpActionResult Patch(int featureCode, int code, [FromBody] DebitFeatureValueDTO debitFeatureValue) {
      if(!featureCode.Equals(debitFeatureValue.FeatureCode))
        return BadRequest();

      if(debitFeatureValue.Code != 0 && !code.Equals(debitFeatureValue.Code))
        return BadRequest();

      if(!_featureBusiness.IsExists(featureCode))
        return Content(HttpStatusCode.NotFound, $"Debit Feature#{featureCode} not found.");

      // Patch never creates, and a value code that exists but under another feature gives 404
      // here, before PartialUpdate runs with the route code.
      if(!_business.IsExistsByFeature(featureCode, code))
        return NotFound();

      _business.PartialUpdate(code, debitFeatureValue);
      return Ok();
    }

    [Route("{code:int}")]
    public IHttpActionResult Delete(int featureCode, int code) {
      if(!_featureBusiness.IsExists(featureCode))
        return Content(HttpStatusCode.NotFound, $"Debit Feature#{featureCode} not found.");

      // Membership under the feature is confirmed first, so DeleteById, which takes only the value
      // code, is reached only for a value of this feature; success returns 204.
      if(!_business.IsExistsByFeature(featureCode, code))
        return NotFound();

      _business.DeleteById(code);

      return StatusCode(HttpStatusCode.NoContent);
    }
  }
}
