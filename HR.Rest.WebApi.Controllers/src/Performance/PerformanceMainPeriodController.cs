/*
 * Serves read-only lookups of a performance main period, either by its own id or through an
 * interim period employee id. Each lookup is a single call on the injected business object, and
 * its result is returned with 200.
 */
using Dorlevel.HR.Business.Interfaces.Api.Performance;
using Dorlevel.HR.DTO.Api.Performance;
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
using Dorlevel.HR.DTO.Api;
using Dorlevel.HR.DTO.Performance;
using ObreVio.Objects.Domain.Performance;

namespace HR.Rest.WebApi.Controllers.v1.Performance {
    [SsoLicenseAuthorize(SsoModule.IDP)]
    [RoutePrefix("api/v1/performance_main_period")]
    public class PerformanceMainPeriodController : BaseApiController {

        #region Fields & Constructors

        private readonly IPerformanceMainPeriodBusiness _performanceMainPeriodBusiness;

        public PerformanceMainPeriodController(IPerformanceMainPeriodBusiness performanceMainPeriodBusiness) {
            _performanceMainPeriodBusiness = performanceMainPeriodBusiness;
        }

        #endregion

        #region Action

        /// <summary>
        /// The :int constraint keeps non-numeric segments from matching. The result is returned
        /// unchanged, with no not-found branch.
        /// </summary>
        [Route("{mainPeriodId:int}")]
        [ResponseType(typeof(PerformanceMainPeriodAllDTO))]
        [HttpGet]
        public IHttpActionResult GetPerformanceMainPeriodAllByMainPeriodId(int mainPeriodId) {

            var result = _performanceMainPeriodBusiness.GetPerformanceMainPeriodByMainPeriodId(mainPeriodId);

            return Ok(result);
        }

        /// <summary>
        /// The empty route has no placeholder, so Web API binds the simple-typed
        /// interimPeriodEmployeeId from the query string, e.g.
        /// api/v1/performance_main_period?interimPeriodEmployeeId=42. This route and the id route
        /// above are told apart by whether a second path segment is present.
        /// </summary>
        [Route("")]
        [ResponseType(typeof(PerformanceMainPeriodAllDTO))]
        [HttpGet]
        public IHttpActionResult GetPerformanceMainPeriodByInterimPeriodEmployeeId(int interimPeriodEmployeeId) {

            var result = _performanceMainPeriodBusiness.GetPerformanceMainPeriodByInterimPeriodEmployeeId(interimPeriodEmployeeId);

            return Ok(result);
        }

        #endregion
    }
}
