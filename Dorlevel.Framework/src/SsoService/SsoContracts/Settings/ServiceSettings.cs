using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Settings
{
    /// <summary>The SSO service's own configuration, as it reports it to clients.</summary>
    [DataContract]
    public class ServiceSettings
    {
        [DataMember] public string SsoServiceAddr { get; set; }
        [DataMember] public string SsoLoginAddress { get; set; }
        [DataMember] public int LoginTimeout { get; set; }
    }
}
