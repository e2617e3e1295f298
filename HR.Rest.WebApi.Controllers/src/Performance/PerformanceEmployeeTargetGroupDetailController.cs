/*
 * Passes create, read, update and delete calls for employee target group detail records, keyed by
 * an integer id, straight to the injected business object. A further action builds an explanation
 * text from loose JSON fields. No action here checks existence or inspects a result. Every action
 * that returns normally answers 200, so failures surface only as exceptions from the business
 * layer or from parsing.
 */
using Dorlevel.HR.Business.Interfaces.Api.Performance;
using Dorlevel.HR.DTO.Api.Performance;
using Dorlevel.HR.Entity.Enums.Performance;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.DTO.General;
using Dorlevel.Framework.Utils.Comparers;
using System;
using Dorlevel.Framework.DTO.Query;
using Dorlevel.Framework.Core.Services;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Framework.DTO;
using Dorlevel.Framework.Utils.CompareModels;
using Dorlevel.Framework.DTO.Labeling;
using System.Web.Http;
using System.Web.Http.Description;
using Ploeh.Hyprlinkr;
using Dorlevel.Framework.Utils.Helpers;
using Dorlevel.Framework.Utils.Historizations;
using HR.Rest.Core.Models;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Exceptions;
using Dorlevel.Framework.Utils.MessageHelper;
using Dorlevel.Framework.Utils.Exceptions;
using Dorlevel.Framework.Utils.ViewModels;
using HR.Rest.Core.Helpers;
using Dorlevel.HR.Lib.RestClient.V1;
using Newtonsoft.Json.Linq;
using Dorlevel.HR.Entity.Dtos.Api.Performance;
using Dorlevel.HR.Entity.Enums.Common;
using Dorlevel.HR.Entity.Models.Api.Performance;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Enums.Performance;

namespace HR.Rest.WebApi.Controllers.v1.Performance {
    [SsoLicenseAuthorize(SsoModule.IDP)]
    [RoutePrefix("api/v1/performance_employee_target_group_detail")]
    public class PerformanceEmployeeTargetGroupDetailController : BaseApiController {

        #region Fields & Constructors

        private readonly IPerformanceEmployeeTargetGroupDetailBusiness _performanceEmployeeTargetGroupDetailBusiness;

        public PerformanceEmployeeTargetGroupDetailController(IPerformanceEmployeeTargetGroupDetailBusiness performanceEmployeeTargetGroupDetailBusiness) {
            _performanceEmployeeTargetGroupDetailBusiness = performanceEmployeeTargetGroupDetailBusiness;
        }

        #endregion

        #region Action

        /// <summary>
        /// The :int constraint stops a non-numeric segment from matching. The business result is
        /// returned as is, with no not-found branch.
        /// </summary>
        [Route("{employeeTargetGroupDetId:int}")]
        [ResponseType(typeof(PerformanceEmployeeTargetGroupDetailDTO))]
        [HttpGet]
        public IHttpActionResult GetPerformanceEmployeeTargetGroupDetailByEmployeeTargetGroupDetId(int employeeTargetGroupDetId) {
            var result = _performanceEmployeeTargetGroupDetailBusiness.GetPerformanceEmployeeTargetGroupDetailByEmployeeTargetGroupDetId(employeeTargetGroupDetId);
            return Ok(result);
        }

        /// <summary>
        /// Answers 200 with the new integer id as the body, not 201 with a link.
        /// </summary>
        [Route("add_and_get_id")]
        [ResponseType(typeof(int))]
        [HttpPost]
        public IHttpActionResult AddPerformanceEmployeeTargetGroupDetailAndGetId(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail) {
            int employeeTargetGroupDetId = _performanceEmployeeTargetGroupDetailBusiness.AddPerformanceEmployeeTargetGroupDetailAndGetId(performanceEmployeeTargetGroupDetail);
            return Ok(employeeTargetGroupDetId);
        }

        /// <summary>
        /// The route carries no id, so the record to change is identified only by the posted DTO.
        /// </summary>
        [Route("update")]
        [HttpPost]
        public IHttpActionResult UpdatePerformanceEmployeeTargetGroupDetail(PerformanceEmployeeTargetGroupDetailDTO performanceEmployeeTargetGroupDetail) {
            _performanceEmployeeTargetGroupDetailBusiness.UpdatePerformanceEmployeeTargetGroupDetail(performanceEmployeeTargetGroupDetail);
            return Ok();
        }

        /// <summary>
        /// Answers 200 without a prior existence check, so the outcome for an unknown id depends on
        /// the business layer.
        /// </summary>
        [Route("{employeeTargetGroupDetId:int}")]
        [HttpDelete]
        public IHttpActionResult DeletePerformanceEmployeeTargetGroupDetail(int employeeTargetGroupDetId) {
            _performanceEmployeeTargetGroupDetailBusiness.DeletePerformanceEmployeeTargetGroupDetail(employeeTargetGroupDetId);
            return Ok();
        }

        /// <summary>
        /// Reads four fields from the posted JSON object and sends back, as the body, the text the
        /// business layer builds from them. This action alone carries SkipReadOnlyAuthorize.
        /// </summary>
        [Route("create_explanation")]
        [ResponseType(typeof(string))]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult CreateTargetGroupDetailExplanation(JObject data) {
            // Two-argument Enum.Parse is case-sensitive and accepts a member name or a numeric
            // string; an unknown name throws. A missing objectType or condition key also throws,
            // because the JObject indexer then yields null.
            var objectType = (TargetGroupObjectTypeEnum)Enum.Parse(typeof(TargetGroupObjectTypeEnum), data["objectType"].ToString());
            var code = data["code"].ToString();
            var condition = (TargetGroupCondEnum)Enum.Parse(typeof(TargetGroupCondEnum), data["condition"].ToString());
            // code and targetValue are passed on as text with no check. A missing key fails the
            // same way as above.
            var targetValue = data["targetValue"].ToString();

            var id = _performanceEmployeeTargetGroupDetailBusiness.CreateTargetGroupDetailExplanation(objectType, code, condition, targetValue);
            return Ok(id);
        }
        #endregion
    }
}
