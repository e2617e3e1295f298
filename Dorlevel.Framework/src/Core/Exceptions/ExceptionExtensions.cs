using System;

namespace Dorlevel.Framework.Core.Exceptions
{
    public static class ExceptionExtensions
    {
        /// <summary>The innermost exception's message: the cause, without the wrappers' texts.</summary>
        public static string ToUserFriendlyMessage(this Exception exception)
        {
            if (exception == null) return string.Empty;
            return exception.GetBaseException().Message;
        }
    }
}
