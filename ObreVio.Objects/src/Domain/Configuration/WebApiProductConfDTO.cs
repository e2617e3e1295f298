using ObreVio.Objects.Enums.PayrollIntegration;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Configuration
{
    /// <summary>
    /// Product and integration settings exposed to the web API.
    /// </summary>
    public class WebApiProductConfDTO : IHRDTO
    {
        public int DefaultEntityId { get; set; }

        public string WorkArea { get; set; }

        public PayrollModeEnum PayrollIntegrationMode { get; set; }

        public bool IsLogo { get; set; }

        public bool IsDorlevel { get; set; }

        public bool IsPayrollOn { get; set; }

        public bool IsNotDorlevelPayroll { get; set; }

        public bool IsDorlevelPayroll { get; set; }

        public bool UseLatin1Conversion { get; set; }

        public bool IsRecruitPortal { get; set; }

        public bool IsIKWEBPortal { get; set; }

        public string LFlowWas { get; set; }

        /// <summary>
        /// This is a DorlevelHR label when IsDorlevel is set and a TigerHR label otherwise. No
        /// other flag changes it.
        /// </summary>
        public string ProductName => IsDorlevel ? LLanguageResource.Translate("DorlevelHR") : LLanguageResource.Translate("TigerHR");
    }
}
