using System;

namespace HR.Rest.Core.Exceptions
{
    /// <summary>
    /// APIden geri dönen error modellerinin inheritance yapmış halidir.
    /// </summary>
    [Serializable]
    public class QueryStringError : ApiError
    {
        /// <summary>
        /// Adds no members. It has the same shape as ApiError but is a distinct type.
        /// </summary>
        public QueryStringError() { }
    }
}
