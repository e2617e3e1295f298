/*
 * Carries an error back to the client: a numeric Code, a message, optional details, custom info
 * and model validation errors. The constructors chain so that each sets only what it is given.
 */
using System;

namespace HR.Rest.Core.Exceptions
{
    /// <summary>
    /// Rest Servis Yanıtlalrında oluşan handle edilen hataları client tarafına göstermek için gereken çıktıyı üretir.
    /// </summary>
    [Serializable]
    public class ApiError
    {
        public int Code { get; set; }
        public CustomInfoModel CustomInfoModel { get; set; }
        public string Message { get; set; }
        public string Details { get; set; }
        public ValidationError[] ValidationErrors { get; set; }

        public ApiError()
        {
        }

        public ApiError(string message)
        {
            Message = message;
        }

        public ApiError(int code)
        {
            Code = code;
        }

        public ApiError(int code, string message) : this(message)
        {
            Code = code;
        }

        public ApiError(string message, string details) : this(message)
        {
            Details = details;
        }

        /// <summary>
        /// Chains through (message, details) and then (message) before setting Code. An unset Code
        /// stays 0 and unset references stay null.
        /// </summary>
        public ApiError(int code,string message, string details) : this(message, details)
        {
            Code = code;
        }
    }
}
