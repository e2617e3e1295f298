/*
 * Returns the scale entries of one performance main period in two shapes: the full list of scale
 * DTOs, or select list items under the select_list route. Both actions take the period id from an
 * integer-constrained route segment. Each makes one call on the injected business object and sends
 * its result with 200.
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
using Dorlevel.HR.DTO.Performance;
using ObreVio.Objects.Domain.Performance;

namespace HR.Rest.WebApi.Controllers.v1.Performance {
    [SsoLicenseAuthorize(SsoModule.IDP)]
    [RoutePrefix("api/v1/performance_main_period_scale")]
    public class PerformanceMainPeriodScaleController : BaseApiController {

        #region Fields & Constructors

        private readonly IPerformanceMainPeriodScaleBusiness _performanceMainPeriodScaleBusiness;

        public PerformanceMainPeriodScaleController(IPerformanceMainPeriodScaleBusiness performanceMainPeriodScaleBusiness) {
            _performanceMainPeriodScaleBusiness = performanceMainPeriodScaleBusiness;
        }

        #endregion

        #region Action

        /// <summary>
        /// The list is passed through as the business layer returns it; an empty list still answers
        /// 200.
        /// </summary>
        [Route("{mainPeriodId:int}")]
        [ResponseType(typeof(List<PerformanceMainPeriodScaleDTO>))]
        [HttpGet]
        public IHttpActionResult GetPerformanceMainPeriodScaleListByMainPeriodId(int mainPeriodId) {

            IList<PerformanceMainPeriodScaleDTO> result = _performanceMainPeriodScaleBusiness.GetPerformanceMainPeriodScaleListByMainPeriodId(mainPeriodId);

            return Ok(result);
        }

        /// <summary>
        /// The fixed select_list segment comes before the id, so
        /// api/v1/performance_main_period_scale/select_list/7 reaches this action while .../7 alone
        /// reaches the list action. The :int constraint rejects a non-numeric id on both.
        /// </summary>
        [Route("select_list/{mainPeriodId:int}")]
        [ResponseType(typeof(List<SelectListItemDto>))]
        [HttpGet]
        public IHttpActionResult GetPerformanceMainPeriodScaleSelectListByMainPeriodId(int mainPeriodId) {

            var result = _performanceMainPeriodScaleBusiness.GetPerformanceMainPeriodScaleSelectListByMainPeriodId(mainPeriodId);

            return Ok(result);
        }

        #endregion

    }
}
