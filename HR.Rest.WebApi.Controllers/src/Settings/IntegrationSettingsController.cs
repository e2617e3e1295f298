/*
 * Serves a single read-only endpoint that returns the integration settings as select-list items.
 * The class-level attribute limits it to callers licensed for the CompanyDocuments module, and the
 * injected business service supplies the data without further change.
 */
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.General;
using Dorlevel.HR.Business.Interfaces.Integration;
using Dorlevel.HR.DTO.General;
using System.Collections.Generic;

namespace HR.Rest.WebApi.Controllers.v1.Settings
{
    /// <summary>
    /// Webservice entegrasyon ayarları.
    /// </summary>
    [RoutePrefix("api/v1/integration_settings")]
    [SsoLicenseAuthorize(SsoModule.CompanyDocuments)]
    public class IntegrationSettingsController : BaseApiController
    {
        /// <summary>
        /// Holds the service that supplies the list; it is assigned only in the constructor.
        /// </summary>
        private readonly IIntegrationSettingsBusiness _business;

        public IntegrationSettingsController(IIntegrationSettingsBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Ayar listesini getirir.
        /// </summary>
        [ResponseType(typeof(List<SelectListItemDto>))]
        [Route("get_select_list")]
        [HttpGet]
        public IHttpActionResult GetSelectList()
        {
            // The list goes out as received, without filtering or paging.
            var list = _business.GetSelectList();
            return Ok(list);
        }

    }
}
