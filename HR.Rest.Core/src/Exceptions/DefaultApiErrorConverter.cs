/*
 * Turns any exception into an ApiError whose Code is an HTTP status. The checks run in a fixed
 * order and the first match returns, so an exception that matches an earlier check never reaches a
 * later one. Most cases answer 500; AuthorizationException gives 403 and ObjectNotFoundException
 * gives 404. Details mostly come from GetBaseExceptionMessage, which flattens the whole
 * inner-exception chain into text.
 */
using System;
using System.Net;
using System.Text;
using Dorlevel.Framework.Core.Exceptions;
using Dorlevel.Framework.Persister.Exceptions;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Exception;
using Dorlevel.HR.Lib.Helpers.Absence;
using Dorlevel.HR.Resource;
using NHibernate;
using HR.Rest.Core.Extensions;

namespace HR.Rest.Core.Exceptions
{
    public class DefaultApiErrorConverter
    {
        public static ApiError Convert(Exception exception)
        {

            var exceptionMessage = AbsenceErrorHelper.ConvertExceptionToErrorMessage(exception);

            // Runs before any type check. When the absence helper's message equals the translated
            // LangEmployee.Str_BilinmeyenHata text, the result is 500 with the flattened chain as
            // Message and that text as Details.
            if (exceptionMessage == NLanguageResource.Translate(LangEmployee.Str_BilinmeyenHata))
            {
                return new ApiError((int)HttpStatusCode.InternalServerError, GetBaseExceptionMessage(exception),
                exceptionMessage);
            }


            var userFriendlyException = exception as UserFriendlyException;
            if (userFriendlyException != null)
            {
                var ufException = userFriendlyException;
                return new ApiError((int)HttpStatusCode.InternalServerError, ufException.Message,
                    ufException.Details);
            }

            var authorizationException = exception as AuthorizationException;
            if (authorizationException != null)
            {
                return new ApiError((int)HttpStatusCode.Forbidden, authorizationException.Message);
            }


            var objectNotFoundException = exception as ObjectNotFoundException;
            if (objectNotFoundException != null)
            {
                // The message is fixed text, and the chain text goes into Details.
                return new ApiError((int)HttpStatusCode.NotFound, "The resource does not exist",
                    GetBaseExceptionMessage(objectNotFoundException));
            }

            var persisterException = exception as PersisterException;
            if (persisterException != null)
            {
                return new ApiError((int)HttpStatusCode.InternalServerError, persisterException.ToUserFriendlyMessage(),
                    GetBaseExceptionMessage(persisterException));
            }

            var apiSsoLicenseException = exception as ApiSsoLicenseException;
            if (apiSsoLicenseException != null)
            {
                return new ApiError((int)HttpStatusCode.InternalServerError, apiSsoLicenseException.Message,
                    GetBaseExceptionMessage(apiSsoLicenseException));
            }

            // Details list the exception's Data values rather than its inner chain.
            if (exception is HrValidationException)
            {
                return new ApiError((int)HttpStatusCode.InternalServerError, exception.ToUserFriendlyMessage(),
                    exception.GetExceptionDataAsRealMsg());
            }

            return new ApiError((int)HttpStatusCode.InternalServerError, exception.ToUserFriendlyMessage(),
                GetBaseExceptionMessage(exception));
        }


        public static string GetBaseExceptionMessage(Exception e)
        {
            return FetchDetailsAndReturnRealMsg(e, new StringBuilder());
        }

        /// <summary>
        /// Recurses to the innermost exception first and appends on the way back, so the text runs
        /// from innermost to outermost. Each level adds one line for its message plus the Data
        /// values when there are any: an outer "A" wrapping "B" gives "B" and then "A". Each
        /// message has the entity namespace prefix removed.
        /// </summary>
        private static string FetchDetailsAndReturnRealMsg(Exception ex, StringBuilder sb)
        {
            var result = string.Empty;
            if (ex.InnerException.Assigned())
            {
                result = FetchDetailsAndReturnRealMsg(ex.InnerException, sb);
            }

            sb.AppendLine(ex.Message.Replace("Dorlevel.HR.Entity.", ""));

            if (ex.Data.Count > 0)
            {
                sb.AppendLine(ex.GetExceptionDataAsRealMsg());
            }

            result = sb.ToString();

            return !result.Assigned() ? ex.Message : result;
        }
    }
}
