/*
 * Pairs a product name with its version text for configuration data.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Api.Configuration
{
    public class VersionInfoDTO : IHRDTO
    {
        public string Product { get; set; }
        public string Version { get; set; }
    }
}
