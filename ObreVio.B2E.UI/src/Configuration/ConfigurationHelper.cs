/*
 * Holds one static product configuration cache shared across the process; ClearCache resets it to
 * null.
 */
using ObreVio.Objects.Domain.Configuration;

namespace ObreVio.B2E.UI.Configuration
{
    public sealed class ConfigurationHelper
    {
        public static WebApiProductConfDTO WebApiProductConf;

        private ConfigurationHelper()
        {
        }

        public static void ClearCache()
        {
            WebApiProductConf = null;
        }
    }
}
