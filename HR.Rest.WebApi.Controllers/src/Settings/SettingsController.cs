/*
 * Offers read-only access to settings: one value by name, all settings, the mobile subset, and the
 * B2E initial-language setting. Every action forwards to the injected settings business service
 * and returns its result with 200. No license attribute is applied to this class, so only
 * base-controller behaviour governs access.
 */
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Base;
using Dorlevel.HR.Business.Interfaces.Api.Settings;
using Dorlevel.HR.DTO.Api.Settings;
using ObreVio.Objects.Domain;
using System.Collections.Generic;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Security;

namespace HR.Rest.WebApi.Controllers.v1.Settings
{
    /// <summary>
    /// Ayarlar.
    /// </summary>
    [RoutePrefix("api/v1/setting_service")]
    public class SettingsController : BaseApiController
    {
        /// <summary>
        /// Settings service shared by all four actions; it is assigned only in the constructor.
        /// </summary>
        private readonly ISettingsBusiness _business;

        public SettingsController(ISettingsBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Parametre isime göre ayar listesini getirir.
        /// </summary>
        [Route("")]
        [ResponseType(typeof(string))]
        public IHttpActionResult Get(string key)
        {
            // The route template has no key segment, so Web API binds the simple string parameter
            // from the query string, as in ?key=Name.
            var list = _business.GetValueByName(key);
            return Ok(list);
        }

        /// <summary>
        /// Tüm ayarları listeler.
        /// </summary>
        [Route("all")]
        [ResponseType(typeof(List<SettingsDTO>))]
        public IHttpActionResult GetAll()
        {
            // Returns every setting the service reports, with no filtering here.
            var list = _business.GetAll();
            return Ok(list);
        }

        /// <summary>
        /// Mobile ayarlarını listeler.
        /// </summary>
        [Route("mobile")]
        [ResponseType(typeof(List<SettingsDTO>))]
        public IHttpActionResult GetMobile()
        {
            // Which settings count as mobile is decided entirely by the service.
            var list = _business.GetMobile();
            return Ok(list);
        }

        /// <summary>
        /// Web sitesinin Türkçe olarak ilk açıldığı varsayılan dil ayarını veritabanından getirir. 
        /// </summary>
        [Route("b2e_initial_language")]
        [ResponseType(typeof(SettingsDTO))]
        public IHttpActionResult GetB2EInitialLanguageSettingFromDB()
        {
            // The service's result is returned unchanged with 200, with no not-found check.
            var setting = _business.GetB2EInitialLanguageSettingFromDB();
            return Ok(setting);
        }
    }
}
