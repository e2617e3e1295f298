using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.General
{
    /// <summary>An integration setting that a performance target can refer to (by IntegrationSettingsCode).</summary>
    public class IntegrationSettingsDTO : IHRDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
