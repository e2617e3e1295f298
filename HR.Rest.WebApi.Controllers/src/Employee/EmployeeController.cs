/*
 * Serves the employee resource under api/v1/employees as a thin layer over the injected
 * IEmployeeBusiness. Most actions build a filter from the request with FilterDtoQueryBuilder,
 * answer 400 with its validation errors when it fails, and pass the filter or an id to the
 * business layer. List results are wrapped by GetPagedResult together with that same filter.
 * Actions with no employee id in the route work on the logged-in employee, whose id comes from
 * AuthInfo.LoginInfo. Create and upsert answer 201 with a link built from the Get(int) route.
 */
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Formatters;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Api.B2E;
using Dorlevel.HR.DTO.Api.Employee;
using Dorlevel.HR.DTO.B2E;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.UI;
using Ploeh.Hyprlinkr;
using CompetenceDTO = ObreVio.Objects.Domain.Organization.CompetenceDTO;

namespace HR.Rest.WebApi.Controllers.v1.Employee
{
    [SsoLicenseAuthorize(SsoModule.HR)]
    [RoutePrefix("api/v1/employees")]
    public class EmployeeController : BaseApiController
    {
        /// <summary>
        /// Resolved by the Autofac container that WebApiConfig builds, which registers each
        /// non-abstract class in the Dorlevel.HR.Business namespaces under the interfaces it
        /// implements.
        /// </summary>
        private readonly IEmployeeBusiness _business;

        public EmployeeController(IEmployeeBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// The int constraint sends numeric segments here and leaves other single segments to
        /// Get(string). Literal routes such as full_name win over both, because Web API attribute
        /// routing ranks literal segments before parameters.
        /// </summary>
        [Route("{employeeId:int}", Name = "GetEmployeeByEmployeeId")]
        [ResponseType(typeof(EmployeeRootDTO))]
        public IHttpActionResult Get(int employeeId)
        {
            // Build is given the route value's name as well as the request.
            var filter = FilterDtoQueryBuilder.Build(Request, "employeeId");
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);
            var result = _business.GetByEmployeeId(employeeId, filter.GetExpandableFilter());
            // No result answers 404. When the query names fields, the result goes through
            // InjectFrom with those fields; otherwise the whole object is returned.
            return result.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(filter.HasFields() ? result.InjectFrom(result, filter.Filter.Fields) : result);
        }

        /// <summary>
        /// Lists employees by the query's own filter, ordering and paging; GetPagedResult pairs the
        /// business result with the paging values of that filter.
        /// </summary>
        [ResponseType(typeof(PagedResult<EmployeeApiDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);
            var result = _business.GetEmployees(filter.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, result));
        }
        /// <summary>
        /// Same flow as Get(), but the rows come from GetEmployeeFullNameList.
        /// </summary>
        [ResponseType(typeof(PagedResult<EmployeeFullNameDTO>))]
        [Route("full_name")]
        public IHttpActionResult GetEmployeeFullName()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);
            var result = _business.GetEmployeeFullNameList(filter.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, result));
        }



        [ResponseType(typeof(PersonDTO))]
        [Route("me/get_logo_person")]
        public IHttpActionResult GetLogoPerson()
        {
            // The filter is built only so that a malformed query gets 400; the lookup itself takes
            // just the caller's employee id.
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetLogoPerson(AuthInfo.LoginInfo.EmployeeId);
            return Ok(result);

        }

        /// <summary>
        /// Reached for any single non-numeric segment that no literal route claims, e.g. GET
        /// api/v1/employees/ab.
        /// </summary>
        [ResponseType(typeof(PagedResult<EmployeeApiDTO>))]
        [Route("{searchtext}")]
        public IHttpActionResult Get(string searchtext)
        {

            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            // The search text becomes a NameSurname StartsWith criterion. When the query sent no
            // criteria it is set as the only one; otherwise it is joined onto the query's own
            // criteria through the & operator.
            if(filter.Filter.Criteria.NotAssigned())
            {
                filter.Filter.Criteria = new NCriteria("NameSurname", NCrType.StartsWith, searchtext);
            }
            else
            {
                filter.Filter.Criteria &= new NCriteria("NameSurname", NCrType.StartsWith, searchtext);
            }

            var result = _business.GetEmployeesWithSearchText(filter.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, result));
        }

        [ResponseType(typeof(PagedResult<EmployeeApiDTO>))]
        [Route("get_all_employees")]
        public IHttpActionResult GetAllEmployees()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);


            // This replaces any ordering sent in the query, so Name ascending is always requested.
            // No criteria are added, so the search call runs with only the query's own filter.
            filter.Filter.OrderList = new List<NOrder>{ new NOrder("Name", NOrderDir.Asc)};

            var result = _business.GetEmployeesWithSearchText(filter.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(filter, result));
        }


        [ResponseType(typeof(EmployeeCustomSearchDTO))]
        [Route("identity_card")]
        public IHttpActionResult GetIdentityCard()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // Both branches set the same criterion, so any criteria the query sent are replaced
            // and only the logged-in employee's row is searched for.
            if(filter.Filter.Criteria.NotAssigned())
            {
                filter.Filter.Criteria = new NCriteria("EmployeeId", NCrType.Equal, employeeId);
            }
            else
            {
                filter.Filter.Criteria = new NCriteria("EmployeeId", NCrType.Equal, employeeId);
            }
            

            var result = _business.GetEmployeesWithSearchText(filter.Filter);
            // No matching row answers 400 rather than 404. Otherwise the first item of the page is
            // returned on its own, not as a PagedResult.
            if (result.Items.Count == 0)
            {
                return BadRequest();
            }
            return Ok(result.Items[0]);
        }

        [Route("{employeeId:int}/summaryDisplay")]
        [ResponseType(typeof(B2EEmployeeSummaryRootDTO))]
        public IHttpActionResult GetEmployeeSummaryDisplay(int employeeId)
        {
            var filter = FilterDtoQueryBuilder.Build(Request, "employeeId");
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);
            var result = _business.GetEmployeeSummaryDisplayByEmployeeId(employeeId);
            // Same rule as Get(int): 404 when nothing comes back, and the result goes through
            // InjectFrom when fields are named.
            return result.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(filter.HasFields() ? result.InjectFrom(result, filter.Filter.Fields) : result);
        }

        [Route("summaryDisplay")]
        [ResponseType(typeof(PagedResult<B2EEmployeeSummaryDisplayDTO>))]
        public IHttpActionResult GetAllEmployeeSummaryDisplay([FromUri] string text = null)
        {
            // text is bound from the query string and its name is passed to Build; the business
            // call receives it separately from the filter.
            var filter = FilterDtoQueryBuilder.Build(Request, "text");
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            var result = _business.GetEmployeeSummaryDisplay(filter.Filter, text);
            var returnValue = FilterDtoQueryBuilder.GetPagedResult(filter, result);
            return Ok(returnValue);
        }

        [HttpGet]
        [Route("{employeeId:int}/photo")]
        public IHttpActionResult GetProfilePhoto(int employeeId)
        {
            // No filter is built, so query parameters play no part. A found photo is returned
            // wrapped in PhotoResult, and nothing found answers 404.
            var photo = _business.GetProfilePhotoByEmployeeId(employeeId);
            return !photo.NotAssigned()
                ? (IHttpActionResult)new PhotoResult(photo)
                : NotFound();
        }

        [HttpGet]
        [ResponseType(typeof(EmployeeProfilePhotoDTO))]
        [Route("b2e_photo")]
        public IHttpActionResult GetProfilePhotoForB2e()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            // Only the caller's own photo is read; there is no route id.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = _business.GetEmployeeProfilePhotoByEmployeeId(employeeId);
            return result.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(filter.HasFields() ? result.InjectFrom(result, filter.Filter.Fields) : result);
        }

        [Route("b2e_photo")]
        public IHttpActionResult Post(EmployeeProfilePhotoDTO employeeProfilePhoto)
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // An EmployeeId of 0 in the body counts as unset, and any other value must equal the
            // caller's id. For example, caller 12 sending EmployeeId 15 gets 400.
            if (employeeProfilePhoto.EmployeeId != 0 && !employeeId.Equals(employeeProfilePhoto.EmployeeId))
                return BadRequest();
            if (!_business.IsExists(employeeId))
                return NotFound();
            // ProfilePhoto must be Base64 text; Convert.FromBase64String throws on invalid text or
            // null, after the existence check has passed.
            _business.UploadProfilePhotoByEmployeeId(employeeId, System.Convert.FromBase64String(employeeProfilePhoto.ProfilePhoto));
            return Ok();
        }

        [Route("")]
        public IHttpActionResult Post(EmployeeRootDTO employeeRoot)
        {
            var newEmployeeId = _business.CreateAndGetEmployeeId(employeeRoot);
            // The new id is written back into the body so that the 201 response echoes it.
            employeeRoot.EmployeeId = newEmployeeId;
            // Hyprlinkr reads the Get(newEmployeeId) expression to build the Location URL from the
            // GetEmployeeByEmployeeId route; the action itself is not called.
            return Created(Url.GetLink<EmployeeController>(a => a.Get(newEmployeeId)), employeeRoot);
        }

        [Route("{employeeId:int}")]
        public IHttpActionResult Put(int employeeId, [FromBody] EmployeeRootDTO employeeRoot)
        {

            // This works as an upsert. A body EmployeeId of 0 is accepted, and a non-zero one must
            // match the route; for example, PUT .../5 with EmployeeId 7 gives 400.
            if (employeeRoot.EmployeeId != 0 && !employeeId.Equals(employeeRoot.EmployeeId))
                return BadRequest();
            var isExists = _business.IsExists(employeeId);
            if (isExists)
            {
                // The route id is copied into the body so that the update targets it even when the
                // body carried 0.
                employeeRoot.EmployeeId = employeeId;
                _business.UpdateEmployee(employeeRoot);
            }
            else
            {
                // On create the business layer picks the id, which can differ from the route
                // value; the Location link uses the new id.
                employeeId = _business.CreateAndGetEmployeeId(employeeRoot);
            }

            // An update answers 200 with no body; a create answers 201 with the request body.
            return !isExists
                ? Created(Url.GetLink<EmployeeController>(a => a.Get(employeeId)), employeeRoot)
                : (IHttpActionResult)Ok();
        }

        [ResponseType(typeof(PagedResult<EmployeePositionHistoryDTO>))]
        [Route("myteam_member_employee/{employeeId:int}/{text?}")]
        public IHttpActionResult GetMyTeamMember(int employeeId, string text = null)
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);
            var loginEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            // Passes the caller's id along with the route employeeId and the optional text
            // segment; GetMyTeamList decides how they combine.
            var result = _business.GetMyTeamList(loginEmployeeId, filter.Filter, text, employeeId);
            var returnValue = FilterDtoQueryBuilder.GetPagedResult(filter, result);
            return Ok(returnValue);
        }

        [ResponseType(typeof(PagedResult<EmployeeDepartmentPositionDTO>))]
        [Route("myteam_member_with_organizational_info")]
        public IHttpActionResult GetMyTeamWithOrganizationalInfo(B2EEducationSubRequestFilterDTO filter) 
        {

            // No verb attribute is set, so the Get name prefix makes this a GET action, and Web
            // API binds the complex filter parameter from the body by default. The query-string
            // filter built here is used only to shape the paged result.
            var localFilter = FilterDtoQueryBuilder.Build(Request);


            var result = _business.GetMyTeamWithOrganizationalInfo(filter,AuthInfo.LoginInfo.EmployeeId);
            var returnValue = FilterDtoQueryBuilder.GetPagedResult(localFilter, result);
            return Ok(returnValue);
        }

        [ResponseType(typeof(EmployeeProfileCardDTO))]
        [Route("employee_profile_card/{employeeId:int}")]
        [HttpGet]
        public IHttpActionResult GetEmployeeProfileCard(int employeeId)
        {

            var result = _business.GetEmployeeProfileCard(employeeId);

            return Ok(result);
        }

        [ResponseType(typeof(EmployeeProfileCardDTO))]
        [Route("employee_profile_card")]
        [HttpGet]
        public IHttpActionResult GetEmployeeProfileCard()
        {

            // Same lookup as the overload above but for the caller's own id; neither overload
            // turns an empty result into 404.
            var result = _business.GetEmployeeProfileCard(AuthInfo.LoginInfo.EmployeeId);

            return Ok(result);
        }

        [ResponseType(typeof(EmployeePositionDTO))]
        [Route("employee_position/{employeeId:int}")]
        public IHttpActionResult GetEmployeePosition(int employeeId)
        {

            var result = _business.GetEmployeePosition(employeeId);

            return Ok(result);
        }

        [ResponseType(typeof(EmployeePositionDTO))]
        [Route("employee_position")]
        public IHttpActionResult GetEmployeePosition()
        {

            // The bare route uses the caller's id, while the overload above takes any employee id
            // from the route.
            var result = _business.GetEmployeePosition(AuthInfo.LoginInfo.EmployeeId);

            return Ok(result);
        }

        [ResponseType(typeof(PagedResult<EmployeeCompetenceDTO>))]
        [Route("employee_competence")]
        public IHttpActionResult GetEmployeeCompetence()
        {
            var filter = FilterDtoQueryBuilder.Build(Request);
            if (filter.HasError())
                return Content(HttpStatusCode.BadRequest, filter.ValidationErrors);

            // Returns the logged-in employee's competences, filtered and paged by the query.
            var result = _business.GetEmployeeCompetence(filter.Filter, AuthInfo.LoginInfo.EmployeeId);

            var returnValue = FilterDtoQueryBuilder.GetPagedResult(filter, result);
            return Ok(returnValue);
        }

        /// <summary>
        /// CompetenceDTO here is the Organization type chosen by the using alias.
        /// </summary>
        [ResponseType(typeof(CompetenceDTO))]
        [Route("competence/{competenceId:int}")]
        public IHttpActionResult GetCompetence(int competenceId)
        {

            var result = _business.GetCompetence(competenceId);

            return Ok(result);
        }

    }
}
