using System.Configuration;
using System.Linq;
using Dorlevel.HR.Business.Interfaces.Api.Configuration;
using Dorlevel.HR.Business.Interfaces.Api.Settings;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Configuration;
using ObreVio.Objects.Enums.PayrollIntegration;

namespace Dorlevel.HR.Business.Configuration
{
    /// <summary>The product configuration the web UI starts from.</summary>
    public class ConfigurationBusiness : IConfigurationBusiness
    {
        public object GetWebApiProductConf()
        {
            return new WebApiProductConfDTO
            {
                WorkArea = ProductConf.WorkArea,
                PayrollIntegrationMode = ProductConf.IsLogo ? PayrollModeEnum.Logo : ProductConf.IsPayrollOn ? PayrollModeEnum.Dorlevel : PayrollModeEnum.DorlevelWithoutPayroll,
                IsLogo = ProductConf.IsLogo,
                IsDorlevel = ProductConf.IsDorlevel,
                IsPayrollOn = ProductConf.IsPayrollOn,
                IsDorlevelPayroll = ProductConf.IsPayrollOn && ProductConf.IsDorlevel,
                IsNotDorlevelPayroll = ProductConf.IsPayrollOn && !ProductConf.IsDorlevel,
                UseLatin1Conversion = ProductConf.UseLatin1Conversion,
                LFlowWas = ConfigurationManager.AppSettings["LFlow"]
            };
        }
    }

    /// <summary>The product's settings stored in the HR database (name and value).</summary>
    public class SettingsBusiness : ISettingsBusiness
    {
        /// <summary>The setting that names the language the self-service portal starts in.</summary>
        public const string B2EInitialLanguage = "B2EInitialLanguage";

        public object GetValueByName(string key)
        {
            return HRSession.Run(s => s.Get<SettingsDTO>(key)?.Value);
        }

        /// <summary>The settings of a page's part stored as JSON under its key (GetKey()); all hidden while none is stored.</summary>
        public static T Stored<T>(NHibernate.ISession s, string key) where T : new()
        {
            var value = s.Get<SettingsDTO>(key)?.Value;
            return string.IsNullOrEmpty(value) ? new T() : Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value);
        }

        public object GetAll()
        {
            return HRSession.Run(s => s.QueryOver<SettingsDTO>().List().OrderBy(x => x.Name).ToList());
        }

        /// <summary>The settings of the mobile application: those named Mobile….</summary>
        public object GetMobile()
        {
            return HRSession.Run(s => s.QueryOver<SettingsDTO>().List().Where(x => x.Name.StartsWith("Mobile")).OrderBy(x => x.Name).ToList());
        }

        public object GetB2EInitialLanguageSettingFromDB()
        {
            return HRSession.Run(s => s.Get<SettingsDTO>(B2EInitialLanguage)) ?? new SettingsDTO { Name = B2EInitialLanguage };
        }
    }
}
