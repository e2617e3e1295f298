/*
 * A security entry with identifier, secret, name and description strings plus an active flag,
 * under upper-case property names.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.LFlow
{
    public class SecurityInfoDTO : IHRDTO
    {
        public string SECURITYID { get; set; }
        public string SECURITYSECRET { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public bool ACTIVE { get; set; }
    }
}
