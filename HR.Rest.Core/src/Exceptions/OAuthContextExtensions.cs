using Microsoft.Owin.Security.OAuth;
using Newtonsoft.Json;

namespace HR.Rest.Core.Exceptions
{
    public static class OAuthContextExtensions
    {
        /// <summary>
        /// Rejects the token request: error is the ApiError's Message and error_description the
        /// whole ApiError as JSON, so clients also get its Details and CustomInfoModel.
        /// </summary>
        public static void SetCustomError<TOptions>(this BaseValidatingContext<TOptions> context, ApiError error)
        {
            context.SetError(error.Message, JsonConvert.SerializeObject(error));
        }
    }
}
