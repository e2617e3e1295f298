/*
 * Common response shape: a ResultCodes value, a result message, and arrays of error and warning
 * messages.
 */
using NDF.Service.Contracts.DTO;

namespace NDF.Service.Contracts.Services.Response
{
    public interface IBaseResponse
    {
        ResultCodes ResultCode { get; set; }
        string      ResultMessage { get; set; }
        string[]    ErrorMessages { get; set; }
        string[]    WarningMessages { get; set; }
    }
}
