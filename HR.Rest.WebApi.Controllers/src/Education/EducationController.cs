/*
 * Serves the self-service education module under api/v1/education: employees list and file
 * education requests, cancel participation, and read plans and definitions, while the myteam
 * routes list and file requests for a team. Most actions take the acting employee id from
 * AuthInfo.LoginInfo rather than from the request. List actions share one pattern: they build a
 * filter from the query string, answer 400 with the validation errors if it fails, pass the filter
 * and employee id to the business object, then wrap the rows with
 * FilterDtoQueryBuilder.GetPagedResult. Plan lookups and plan-request cancellation call the static
 * EducationPlanBiz and EducationPlanRequestBiz instead of the injected business object.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Extensions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Education;
using Dorlevel.HR.Business.Interfaces.Api.Education;
using Dorlevel.HR.DTO.Api.Education;
using Dorlevel.HR.DTO.Education;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Entity.Enums.Performance;
using Dorlevel.HR.Lib.Helpers.OrganizationMan;
using Dorlevel.HR.Resource;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Enums.Performance;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Education
{
    [SsoLicenseAuthorize(SsoModule.B2eEducationManagement)]
    [RoutePrefix("api/v1/education")]
    public class EducationController : BaseApiController
    {
        private readonly IEducationBusiness _educationBusiness;
        private readonly IApiSsoLicense _apiSsoLicense;

        public EducationController(IEducationBusiness educationBusiness, IApiSsoLicense apiSsoLicense)
        {
            _educationBusiness = educationBusiness;
            _apiSsoLicense = apiSsoLicense;
        }

        /// <summary>
        /// No verb attribute is present, so Web API answers GET here because the action name starts
        /// with Get. The same convention makes DeleteEducationRequest a DELETE, and unprefixed
        /// names such as RequestEducation a POST.
        /// </summary>
        [Route("me/education_requests")]
        [ResponseType(typeof(PagedResult<EducationRequestGridDTO>))]
        public IHttpActionResult Get()
        {
            // Paging, sorting and filter criteria come from the query string, and validation
            // errors return 400 before any data is read.
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // İşlem kendi kaydı için yapılıyor
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // The employee id scopes the list to the caller's own requests, so the same query
            // string gives each user different rows.
            var dtos = _educationBusiness.GetEducationRequestList(employeeId, query.Filter);
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, dtos);

            return Ok(pagedResult);
        }

        [Route("education_request/{code}")]
        [ResponseType(typeof(B2EEducationRequestDTO))]
        public IHttpActionResult GetEducationRequest(string code)
        {
            var dto = _educationBusiness.GetEducationRequestByCode(code);

            // NotAssigned turns a missing code into a 404 instead of a 200 with an empty body.
            if (dto.NotAssigned())
                return NotFound();

            return Ok(dto);
        }

        [Route("delete_education_request/{code}")]
        public IHttpActionResult DeleteEducationRequest(string code)
        {
            // A call that returns normally gives 200; any failure can only come back as an
            // exception thrown by the business layer.
            _educationBusiness.DeleteEducationRequest(code);

            return StatusCode(HttpStatusCode.OK);
        }

        /// <summary>
        /// The body binds into B2EEducationNotJoinDTO as a complex type, while the employee id
        /// passed alongside it always comes from the login.
        /// </summary>
        [Route("me/cancel_education_request_participation")]
        public IHttpActionResult CancelMyEducationRequestParticipation(B2EEducationNotJoinDTO notJoin)
        {
            //  İşlem kendi kaydı için yapılıyor
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            _educationBusiness.CancelEducationRequestParticipation(employeeId, notJoin);

            return StatusCode(HttpStatusCode.OK);
        }

        [Route("me/cancel_education_plan_participation")]
        public IHttpActionResult CancelMyEducationPlanParticipation(B2EEducationNotJoinDTO notJoin)
        {
            //  İşlem kendi kaydı için yapılıyor
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // This follows the same flow as the request cancellation above, but works on plan
            // participation.
            _educationBusiness.CancelEducationPlanParticipation(employeeId, notJoin);

            return StatusCode(HttpStatusCode.OK);
        }

        [Route("me/request_education")]
        public IHttpActionResult RequestEducation(B2EEducationRequestDTO request)
        {
            // İşlem kendi kaydı için yapılıyor
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // A caller with no organizational assignment gets an exception with a translated
            // message before any request field is changed. RequestForEducationPlan answers 400 for
            // the same condition instead.
            if (!OrganizationManHelper.HasPersonOrganizationalAssignment(employeeId))
            {
                throw new Exception(NLanguageResource.Translate(LangEmployee.EmployeeHasNotOrganizationManRecordAndOrganizationalAssigment));
            }

            // A missing or zero DemandantEmployeeId falls back to the caller: sending 0 stores the
            // caller's id, while sending 57 keeps 57.
            if (!request.DemandantEmployeeId.HasValue || request.DemandantEmployeeId == 0)
                request.DemandantEmployeeId = employeeId;

            // Unlike the demandant, RequestEmployeeId is always overwritten with the caller's id.
            request.RequestEmployeeId = employeeId;
            request.HrConfirmation = 0; // SadeceIkTalebi = 0
            // RequestDate is stamped with the server's local clock, so any date the client sent is
            // discarded.
            request.RequestDate = DateTime.Now;
            // Only TypeId 1 keeps an EducationCode. For any other type the code is cleared before
            // saving, so a TypeId 2 request that carries a code is stored with null.
            if (request.TypeId != 1)
                request.EducationCode = null;

            _educationBusiness.RequestEducation(request);

            return StatusCode(HttpStatusCode.Created);
        }

        [Route("update_education_request")]
        public IHttpActionResult UpdateEducationRequest(B2EEducationRequestDTO request)
        {
            // This applies the TypeId rule from RequestEducation, but TypeId 1 also gets EntityId
            // -1 and NoAutoEntityId set. No employee or date fields are overwritten here, so the
            // rest of the body reaches UpdateEducationRequest as sent.
            if (request.TypeId == 1)
            {
                request.EntityId = -1;
                request.NoAutoEntityId = true;
            }
            else
                request.EducationCode = null;

            _educationBusiness.UpdateEducationRequest(request);

            return StatusCode(HttpStatusCode.OK);
        }

        [Route("myteam/education_requests")]
        [ResponseType(typeof(PagedResult<EducationRequestGridDTO>))]
        public IHttpActionResult GetMyTeam()
        {
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // Here the caller's id is passed as the owner of the team list rather than as a
            // requester.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            var dtos = _educationBusiness.GetMyTeamEducationRequestList(employeeId, query.Filter);
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, dtos);

            return Ok(pagedResult);
        }

        [Route("myteam/request_education")]
        public IHttpActionResult RequestEducationForMyTeam(B2EEducationRequestDTO request, string employeeList)
        {
            // employeeList is a simple string, so it binds from the query string while request
            // binds from the body. The string reaches the business layer unparsed, and the
            // caller's login id is not used in this action.
            _educationBusiness.RequestEducationForMyTeam(request, employeeList);
            return StatusCode(HttpStatusCode.Created);
        }

        [Route("me/attended_education")]
        [ResponseType(typeof(PagedResult<EmployeeEducationDTO>))]
        public IHttpActionResult GetMyAttended([FromUri] bool? isISG = null)
        {
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // İşlem kendi kaydı için yapılıyor
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // isISG is null when it is absent from the query, and GetValueOrDefault turns that
            // into false, so only an explicit isISG=true selects true.
            var dtos = _educationBusiness.GetMyAttendedEducationList(employeeId, query.Filter, isISG.GetValueOrDefault());
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, dtos);

            return Ok(pagedResult);
        }

        [Route("me/education_plans")]
        [ResponseType(typeof(PagedResult<EducationPlanEmployeeDTO>))]
        public IHttpActionResult GetMyEducationPlans()
        {
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // İşlem kendi kaydı için yapılıyor
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            var dtos = _educationBusiness.GetMyEducationPlanList(employeeId, query.Filter);
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, dtos);

            return Ok(pagedResult);
        }

        [Route("me/educator_plans")]
        [ResponseType(typeof(PagedResult<EducatorPlanGridDTO>))]
        public IHttpActionResult GetMyEducatorPlans()
        {
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // İşlem kendi kaydı için yapılıyor
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            var dtos = _educationBusiness.GetMyEducatorPlanList(employeeId, query.Filter);
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, dtos);

            return Ok(pagedResult);
        }


        [Route("education_plans")]
        [ResponseType(typeof(PagedResult<EduPlanRequestDTO>))]
        public IHttpActionResult GetEducationPlans()
        {
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // İşlem kendi kaydı için yapılıyor
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // This route has no me prefix, but the list is still scoped by the caller's employee
            // id.
            var dtos = _educationBusiness.GetEducationPlanList(employeeId, query.Filter);
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, dtos);

            return Ok(pagedResult);
        }

        [Route("me/education_plan/{code:int}")]
        [ResponseType(typeof(EducationPlanDTO))]
        public IHttpActionResult GetEducationPlan(int code)
        {
            // The int route constraint lets only numeric codes reach this action, and the number
            // is turned back into a string for EducationPlanBiz, so education_plan/42 looks up
            // "42".
            var dto = EducationPlanBiz.GetEducationPlanDto(code.ToString());

            if (dto.NotAssigned())
                return NotFound();

            return Ok(dto);
        }

        [Route("education_plan_request/{planId:int}/{requestId:int}")]
        [ResponseType(typeof(EduPlanRequestDTO))]
        public IHttpActionResult GetEducationPlanRequest(int planId, int requestId)
        {
            // The two ids are looked up independently: planId fetches the plan and requestId
            // fetches the request, and both are placed in one EduPlanRequestDTO.
            var dto = new EduPlanRequestDTO();
            dto.EducationPlan = EducationPlanBiz.GetEducationPlanDto(planId.ToString());
            dto.Request = EducationPlanRequestBiz.GetRequestDto(requestId);

            return Ok(dto);
        }

        [Route("request_for_plan")]
        public IHttpActionResult RequestForEducationPlan(EduPlanRequestDTO request)
        {
            //  İşlem kendi kaydı için yapılıyor
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // This is the same organizational-assignment check as RequestEducation, but it answers
            // 400 with the translated message.
            if (!OrganizationManHelper.HasPersonOrganizationalAssignment(employeeId))
            {
                return BadRequest(NLanguageResource.Translate(LangEmployee.EmployeeHasNotOrganizationManRecordAndOrganizationalAssigment));
            }

            // EmployeeCode is overwritten with the caller's id, so any employee code in the body
            // is discarded before saving.
            request.Request.EmployeeCode = employeeId;
            _educationBusiness.RequestForEducationPlan(employeeId, request);

            return StatusCode(HttpStatusCode.Created);
        }

        [Route("cancel_request_for_plan/{id:int}")]
        public IHttpActionResult CancelRequestForEducationPlan(int id)
        {
            // The id comes from the int-constrained route and goes straight to the static
            // EducationPlanRequestBiz; a normal return gives 200.
            EducationPlanRequestBiz.CancelRequest(id);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("education_definition_list")]
        [HttpGet]
        [ResponseType(typeof(List<EducationDefinitionDTO>))]
        public IHttpActionResult GetEducationDefinitionList()
        {
            var requestableEducationDefinitions = _educationBusiness.GetEducationDefinitionList("");
            return Ok(requestableEducationDefinitions);
        }

        [Route("requestable_education_definition_list")]
        [HttpGet]
        [ResponseType(typeof(List<EducationDefinitionDTO>))]
        public IHttpActionResult GetRequestableEducationDefinitionList()
        {
            var requestableEducationDefinitions = _educationBusiness.GetRequestableEducationDefinitionList();
            return Ok(requestableEducationDefinitions);
        }

        [Route("condition_list")]
        [HttpGet]
        [ResponseType(typeof(List<SelectListItemDto>))]
        public IHttpActionResult GetEducationConditionList(string educationDefinitionCode)
        {
            // educationDefinitionCode binds from the query string, and the returned items are sent
            // back unchanged.
            var times = _educationBusiness.GetEducationConditionList(educationDefinitionCode);
            return Ok(times);
        }

        [Route("subcondition_list")]
        [HttpGet]
        [ResponseType(typeof(List<SelectListItemDto>))]
        public IHttpActionResult GetEducationSubconditionList(string educationDefinitionCode, TargetGroupCondEnum? condition)
        {
            // condition is a nullable enum bound from the query string, so leaving it out passes
            // null to the business layer.
            var times = _educationBusiness.GetEducationSubconditionList(educationDefinitionCode, condition);
            return Ok(times);
        }
    }
}
