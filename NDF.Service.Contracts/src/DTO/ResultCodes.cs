/*
 * Outcome levels of a response; Success is value 0, so a ResultCode that is never set reads as
 * Success.
 */
namespace NDF.Service.Contracts.DTO
{
    public enum ResultCodes
    {
        Success,
        Warning,
        Error
    }
}
