/*
 * A result carrying one access token string for LFlow.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.LFlow
{
    public class LFlowAccessTokenResultDTO : IHRDTO
    {
        public string AccessToken { get; set; }
    }
}
