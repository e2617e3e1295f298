/*
 * Defines the success/result/error envelope returned by the API. The non-generic form fixes the
 * result type to object.
 */
using HR.Rest.Core.Exceptions;
using System;

namespace HR.Rest.Core.Models.Common
{
    [Serializable]
    public class ApiResponse : ApiResponse<object>
    {
        public ApiResponse()
        {
        }

        public ApiResponse(bool success) : base(success)
        {
        }

        /// <summary>
        /// Overload choice is made at compile time: a bool argument picks the bool constructor, and
        /// a null literal picks the ApiError constructor (ApiError is the more specific type),
        /// giving Success false.
        /// </summary>
        public ApiResponse(object result) : base(result)
        {
        }

        public ApiResponse(ApiError error) : base(error)
        {
        }
    }

    [Serializable]
    public class ApiResponse<TResult>
    {
        public bool Success { get; set; }

        public TResult Result { get; set; }

        public ApiError Error { get; set; }

        /// <summary>
        /// Any supplied result, even null or default, counts as success.
        /// </summary>
        public ApiResponse(TResult result)
        {
            Result = result;
            Success = true;
        }

        public ApiResponse()
        {
            // An empty response defaults to success, with Result and Error left unset.
            Success = true;
        }

        public ApiResponse(bool success)
        {
            Success = success;
        }

        public ApiResponse(ApiError error)
        {
            Error = error;
            // Setting an error always marks the response as failed.
            Success = false;
        }
    }
}
