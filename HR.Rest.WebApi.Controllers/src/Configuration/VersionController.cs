/*
 * Reports a product label and a version string as a VersionInfoDTO; the label is one of two fixed
 * strings chosen by ProductConf.IsLogo.
 */
using System.Diagnostics;
using System.Reflection;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Base;
using Dorlevel.HR.DTO.Api.Configuration;
using Dorlevel.HR.Lib;

namespace HR.Rest.WebApi.Controllers.v1.Configuration
{
    [RoutePrefix("api/v1/version")]
    public class VersionController : BaseApiController
    {
        [Route("")]
        [HttpGet]
        public IHttpActionResult Version()
        {
            // The version comes from the assembly that holds SettingsHelper, not from this
            // controller's assembly.
            var assembly = Assembly.GetAssembly(typeof(SettingsHelper));
            // This reads the file version of the assembly file on disk at its Location, which can
            // differ from the assembly version.
            var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            var version = new VersionInfoDTO()
            {
                Product = ProductConf.IsLogo ? "TigerHR" : "DorlevelHR",
                Version = fileVersionInfo.FileVersion
            };
            return Ok(version);
        }
    }
}
