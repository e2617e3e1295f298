/*
 * Serves organisation-chart scenario data under api/v1/scenario: chart data for a filter, the
 * maximum dropdown level, empty positions, a single position's detail and a search of the caller's
 * team. The chart and team queries are scoped by the employee id from AuthInfo. The paged
 * endpoints parse the query string with FilterDtoQueryBuilder and return 400 on validation errors
 * before they call IScenarioBusiness. The max-level query is the one path that uses
 * AbsenceBusiness instead of the injected business object.
 */
using HR.Rest.Core.Base;
using System;
using System.Net;
using System.Web.Http;
using Dorlevel.HR.DTO.Api.Organisation;
using Dorlevel.HR.Business.Interfaces.Api.Organisation;
using Dorlevel.HR.Business.Absentee;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Security;
using Dorlevel.HR.DTO.Organization.ScenarioDetails;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Helpers;
using System.Web.Http.Description;
using Dorlevel.HR.DTO.Employee;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.UI;

namespace HR.Rest.WebApi.Controllers.v1.Organisation
{
    /// <summary>
    /// ScenarioController
    /// </summary>
    [RoutePrefix("api/v1/scenario")]
    [SsoLicenseAuthorize(SsoModule.PersonelFinans)]
    public class ScenarioController : BaseApiController
    {
        private readonly IScenarioBusiness _business;

        /// <summary>
        /// ScenarioController
        /// </summary>
        public ScenarioController(IScenarioBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Get method get data
        /// </summary>
        /// <param name="filter">filter request Model</param>
        /// <returns>ScenarioRootDTO</returns>
        [Route("")]
        [ResponseType(typeof(ScenarioRootDTO))]
        public IHttpActionResult Get(OrgChartFilterDTO filter)
        {
            // Without [FromUri], Web API binds the complex filter from the request body even on
            // GET; Post below makes the same GetChartData call for clients that send the filter in
            // a POST body.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var resultDtos = _business.GetChartData(filter, employeeId);
            return Ok(resultDtos);
        }

        /// <summary>
        /// Post method get data
        /// </summary>
        /// <param name="filter">filter request Body</param>
        /// <returns>ScenarioRootDTO</returns>
        [Route("")]
        [ResponseType(typeof(ScenarioRootDTO))]
        [HttpPost]
        public IHttpActionResult Post(OrgChartFilterDTO filter)
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            var resultDtos = _business.GetChartData(filter, employeeId);

            return Ok(resultDtos);
        }

        /// <summary>
        /// Max level getir
        /// </summary>
        /// <returns>int</returns>
        [Route("max_level")]
        [ResponseType(typeof(int))]
        public IHttpActionResult GetMaxLevel()
        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;

            // A new AbsenceBusiness is created on every call instead of being injected, so this
            // action bypasses IScenarioBusiness entirely.
            var business = new AbsenceBusiness();

            var resultDtos = business.GetDropdownMaxLevelByEmployee(employeeId);

            return Ok(resultDtos);
        }

        /// <summary>
        /// Empty position methods
        /// </summary>
        /// <param name="positionCode">Pozisyon kodu</param>
        /// <param name="personalRequestId"></param>
        /// <returns>PagedResult Of ScenarioItemDTO</returns>
        [HttpGet]
        [Route("empty_positions")]
        [ResponseType(typeof(PagedResult<ScenarioItemDTO>))]
        public IHttpActionResult GetEmptyPositions(string positionCode, int? personalRequestId = null)
        {
            // The names of the action's own query parameters are handed to Build along with the
            // request, while the action reads their values straight from its parameters.
            var filterDtoQueryArgs = FilterDtoQueryBuilder.Build(Request, "positionCode", "personalRequestId");

            if (filterDtoQueryArgs.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQueryArgs.ValidationErrors);

            // A missing personalRequestId is sent on as 0, so ?positionCode=P1 leads to
            // GetEmptyPositionListByActiveChart("P1", 0, filter).
            var resultDtos = _business.GetEmptyPositionListByActiveChart(positionCode, personalRequestId ?? 0, filterDtoQueryArgs.Filter);

            var rst = filterDtoQueryArgs.GetPagedResult(resultDtos);

            return Ok(rst);
        }

        /// <summary>
        /// Girilen incKeyNo ya karşılık gelen pozisyon bilgilerini döndürür.
        /// </summary>
        /// <param name="incKeyNo"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("position_detail/{incKeyNo:int}")]
        [ResponseType(typeof(PositionDetailDTO))]
        public IHttpActionResult GetPositionDetail(int incKeyNo)
        {
            try
            {
                // A lookup that returns normally, even with null, answers 200.
                PositionDetailDTO position = _business.GetPositionDetail(incKeyNo);
                return Ok(position);
            }
            catch(Exception)
            {
                // Any exception from the lookup is swallowed and answered with 204, with no
                // logging, unlike the catches in RecruitmentController.
                return StatusCode(HttpStatusCode.NoContent);
            }
        }

        #region Panelde Benim Ekibim Girdimde Çalışan Bul Kısmı Controller'ı

        /// <summary>
        /// Benim Ekibim Girdimde Çalışan Bul Çalışan Query Get Metodu
        /// </summary>     
        /// <param name="myTeamFilter">Benim Ekirim Girdimde İstenilen Araç Çubuğu Combo, Hızlı Arama Filtreleri</param>
        /// <returns></returns>
        [HttpGet]
        [Route("myteam_member_employee")]
        [ResponseType(typeof(PagedResult<EmployeeCustomSearchDTO>))]
        public IHttpActionResult GetMyTeamSearch(MyTeamFilterDTO myTeamFilter)
        {
            // Web API leaves a complex parameter null when nothing binds it, so an empty filter is
            // put in its place before EmployeeId is written into it.
            myTeamFilter = myTeamFilter ?? new MyTeamFilterDTO();
            var filterDtoQueryArgs = FilterDtoQueryBuilder.Build(Request);
            if (filterDtoQueryArgs.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQueryArgs.ValidationErrors);

            // The team is always resolved for the authenticated employee, and any EmployeeId the
            // client supplied is overwritten.
            myTeamFilter.EmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = _business.GetMyTeam(myTeamFilter, filterDtoQueryArgs.Filter);

            var pagedResult = filterDtoQueryArgs.GetPagedResult(result);

            return Ok(pagedResult);
        }
        #endregion
    }
}
