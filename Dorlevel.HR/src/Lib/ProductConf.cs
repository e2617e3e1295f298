/*
 * Holds product settings as static settable properties shared by the whole process, so every
 * reader sees whatever was set last.
 */
using Dorlevel.HR.DTO.Enums;

namespace Dorlevel.HR.Lib
{
    public static class ProductConf
    {
        public static string WorkArea { get; set; }
        public static bool IsLogo { get; set; }
        public static bool IsPayrollOn { get; set; }
        public static bool IsDorlevel { get; set; }
        public static bool UseLatin1Conversion { get; set; }
    
        public static Dorlevel.HR.DTO.Enums.PayrollModeEnum PayrollIntegrationMode { get; set; }
    }
}
