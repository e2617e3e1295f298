using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.LFlow
{
    public class SecurityInfoResultDTO : IHRDTO
    {
        /// <summary>The security id the server registered.</summary>
        public string SecurityId { get; set; }
    }
}
