using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.LFlow
{
    public class LFlowUserDTO : IHRDTO
    {
        /// <summary>The client the token was issued to.</summary>
        public string ClientId { get; set; }
    }
}
