/*
 * Exposes a GET reporting whether a culture string passes CultureHelper's check, and a POST that
 * maps a valid culture to a language value and applies it.
 */
using System.Web.Http;
using Dorlevel.HR.Lib.Helpers.General;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using Dorlevel.HR.Lib.Exception.Culture;
using Dorlevel.Framework.Resource;

namespace HR.Rest.WebApi.Controllers.v1.Culture {
  [RoutePrefix("api/v1/culture")]
  public class CultureController : BaseApiController {
    [Route("is_culture_valid/{culture}")]
    [HttpGet]
    public IHttpActionResult IsCultureValid(string culture) {
      var isValid = CultureHelper.IsCultureValid(culture);
      return Ok(isValid);
    }

    [Route("change_language/{culture}")]
    [HttpPost]
    [SkipReadOnlyAuthorize]
    public IHttpActionResult ChangeLanguage(string culture) {
      // An invalid culture throws before any mapping, so the same mapped language value always
      // reaches both the resource manager's context and the session.
      if(!CultureHelper.IsCultureValid(culture))
        throw new InvalidCultureException();

      var languageType = CultureHelper.GetLanguageByCulture(culture);
      NLanguageResourceManager.GetLanguageContext().SetCurrentLanguage(languageType);

      LanguageHelper.SetSessionLanguage(languageType);
      return Ok();
    }
  }
}
