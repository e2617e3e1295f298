/*
 * Common interface for request types, exposing a settable IpAddress string.
 */
namespace NDF.Service.Contracts.Services.Request
{
    public interface IBaseRequest
    {
        string IpAddress { get; set; }
    }
}
