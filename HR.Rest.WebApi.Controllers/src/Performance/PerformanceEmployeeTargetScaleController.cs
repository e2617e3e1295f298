/*
 * Exposes the employee target scale lists of a performance target group over HTTP. Every action
 * hands its route, query and body values straight to the injected business object, which is the
 * controller's only state, and the controller itself checks nothing. Two GET actions read lists,
 * one by group code alone and one by group code plus detail id. Two POST actions write lists, one
 * keyed by group code and one also by detail id, and both answer an empty 200.
 */
using Dorlevel.HR.Business.Interfaces.Api.Performance;
using Dorlevel.HR.DTO.Api.Performance;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.DTO.General;
using Dorlevel.Framework.Utils.Comparers;
using System;
using System.Collections.Generic;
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
using ObreVio.Objects.Domain.Performance;

namespace HR.Rest.WebApi.Controllers.v1.Performance {
    /// <summary>
    /// Gated by the IDP licence like the other performance controllers.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.IDP)]
    [RoutePrefix("api/v1/performance_employee_target_scale")]
    public class PerformanceEmployeeTargetScaleController : BaseApiController {

        #region Fields & Constructors

        /// <summary>
        /// Set once by constructor injection and used by every action.
        /// </summary>
        private readonly IPerformanceEmployeeTargetScaleBusiness _performanceEmployeeTargetScaleBusiness;

        public PerformanceEmployeeTargetScaleController(IPerformanceEmployeeTargetScaleBusiness performanceEmployeeTargetScaleBusiness) {
            _performanceEmployeeTargetScaleBusiness = performanceEmployeeTargetScaleBusiness;
        }

        #endregion

        #region Action

        /// <summary>
        /// The non-optional int employeeTargetGroupCode must be present in the query string, or Web
        /// API will not select this action.
        /// </summary>
        [ResponseType(typeof(List<PerformanceEmployeeTargetScaleDTO>))]
        [Route("default_list")]
        [HttpGet]
        public IHttpActionResult GetDefaultPerformanceEmployeeTargetScaleList(int employeeTargetGroupCode) {
            // Only the group code reaches the business layer here; no detail id narrows the
            // lookup.
            var result = _performanceEmployeeTargetScaleBusiness.GetDefaultPerformanceEmployeeTargetScaleList(employeeTargetGroupCode);
            return Ok(result);
        }

        /// <summary>
        /// The empty route needs both integers in the query string. Web API picks the action by the
        /// simple parameters present, so dropping one never falls back to default_list.
        /// </summary>
        [ResponseType(typeof(List<PerformanceEmployeeTargetScaleDTO>))]
        [Route("")]
        [HttpGet]
        public IHttpActionResult GetPerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, int employeeTargetGroupDetId) {
            var result = _performanceEmployeeTargetScaleBusiness.GetPerformanceEmployeeTargetScaleList(employeeTargetGroupCode, employeeTargetGroupDetId);
            return Ok(result);
        }

        /// <summary>
        /// employeeTargetGroupCode binds from the query string as a simple type, while the list
        /// binds from the body, since Web API reads complex types from the body by default.
        /// </summary>
        [Route("save_list")]
        [HttpPost]
        public IHttpActionResult SavePerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, List<PerformanceEmployeeTargetScaleDTO> employeeTargetScaleList) {
            // The whole list goes to the business layer in one call, and the response carries no
            // body.
            _performanceEmployeeTargetScaleBusiness.SavePerformanceEmployeeTargetScaleList(employeeTargetGroupCode, employeeTargetScaleList);
            return Ok();
        }

        /// <summary>
        /// Unlike save_list, this also takes the detail id, so it applies to one group detail
        /// rather than only the group code.
        /// </summary>
        [Route("update_list")]
        [HttpPost]
        public IHttpActionResult UpdatePerformanceEmployeeTargetScaleList(int employeeTargetGroupCode, int employeeTargetGroupDetId, List<PerformanceEmployeeTargetScaleDTO> employeeTargetScaleList) {
            // Both ints come from the query string. An absent body leaves the list null, and it is
            // passed on unchecked.
            _performanceEmployeeTargetScaleBusiness.UpdatePerformanceEmployeeTargetScaleList(employeeTargetGroupCode, employeeTargetGroupDetId, employeeTargetScaleList);
            return Ok();
        }

        #endregion

    }
}
