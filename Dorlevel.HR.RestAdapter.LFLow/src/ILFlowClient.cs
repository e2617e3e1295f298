/*
 * Declares the LFlow login call, which yields an access-token result.
 */
using Dorlevel.HR.DTO.LFlow;

namespace Dorlevel.HR.RestAdapter.LFLow
{
    public interface ILFlowClient : IRestClient
    {
        LFlowAccessTokenResultDTO Login(LFlowRestLoginRequestDTO loginRequest, string url);
    }
}
