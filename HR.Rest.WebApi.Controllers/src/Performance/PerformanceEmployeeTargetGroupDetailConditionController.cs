/*
 * Exposes over HTTP the Performance conditions attached to employee target group details. Each
 * action forwards its route, query or body values to one method of the injected condition business
 * service and wraps the outcome in a 200 response. Reads return a list, a flag, a select list or a
 * score, while Validate, SaveOrUpdate and Delete return an empty 200. The controller keeps no
 * state of its own beyond the injected service.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Performance;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.DTO.Performance;
using Dorlevel.HR.Entity.Enums.Performance;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Performance;

[SsoLicenseAuthorize(SsoModule.Performance)]
[RoutePrefix("api/v1/performance_employee_target_group_detail_condition")]
public class PerformanceEmployeeTargetGroupDetailConditionController : BaseApiController
{
    private readonly IPerformanceEmployeeTargetGroupDetailConditionBusiness _conditionBusiness;

    public PerformanceEmployeeTargetGroupDetailConditionController(IPerformanceEmployeeTargetGroupDetailConditionBusiness conditionBusiness)
    {
        _conditionBusiness = conditionBusiness;
    }

    [Route("get_by_employee_target_group_det_id/{employeeTargetGroupDetId:int}")]
    [ResponseType(typeof(List<PerformanceEmployeeTargetGroupDetailConditionDTO>))]
    [HttpGet]
    public IHttpActionResult GetListByEmployeeTargetGroupDetId(int employeeTargetGroupDetId)
    {
        var response = _conditionBusiness.GetListByTargetGroupDetailId(employeeTargetGroupDetId);

        return Ok(response);
    }

    [Route("validate/{employeeTargetGroupId:int}")]
    [SkipReadOnlyAuthorize]
    [HttpPost]
    public IHttpActionResult Validate(int employeeTargetGroupId,
        [FromBody] List<PerformanceEmployeeTargetGroupDetailConditionDTO> conditions)
    {
        _conditionBusiness.Validate(employeeTargetGroupId, conditions);

        return Ok();
    }

    [Route("is_realization_condition_enabled")]
    [ResponseType(typeof(bool))]
    [HttpGet]
    public IHttpActionResult IsRealizationConditionEnabled(TargetGroupObjectTypeEnum objectType,
        TargetGroupCondEnum? condition = null)
    {
        var response = _conditionBusiness.IsRealizationConditionEnabled(objectType, condition);

        return Ok(response);
    }

    [ResponseType(typeof(List<SelectListItemDto>))]
    [Route("get_operator_select_list")]
    [HttpGet]
    public IHttpActionResult GetOperatorSelectList()
    {
        var conditions = _conditionBusiness.GetOperatorSelectList();

        return Ok(conditions);
    }

    [Route("save_or_update_list")]
    [HttpPost]
    public IHttpActionResult SaveOrUpdate(List<PerformanceEmployeeTargetGroupDetailConditionDTO> conditionList)
    {
        _conditionBusiness.SaveOrUpdate(conditionList);

        return Ok();
    }

    /// <summary>
    /// The id comes from the route and goes straight to the business delete. The action answers
    /// with an empty 200 and does not check first whether the condition exists.
    /// </summary>
    [Route("{id:int}")]
    [HttpDelete]
    public IHttpActionResult Delete(int id)
    {
        _conditionBusiness.Delete(id);

        return Ok();
    }

    [Route("get_evaluation_score_by_realization_value")]
    [ResponseType(typeof(double))]
    [HttpGet]
    public IHttpActionResult GetEvaluationScoreByRealizationValue(int employeeTargetGroupDetId, double realizationValue)
    {
        var evaluationScore =
            _conditionBusiness.GetEvaluationScoreByRealizationValue(employeeTargetGroupDetId, realizationValue);
        return Ok(evaluationScore);
    }
}
