/*
 * Holds the resource keys for API error messages as string constants, one group named by numeric
 * error code and one named after the query-string parameter whose check failed; every value is
 * LangApi, a dot and the constant name. The class is not partial, so all API keys live in this one
 * file.
 */
namespace Dorlevel.HR.Resource
{
    public static class LangApi
    {
        /// <summary>
        /// Declaration order is not numeric order: 40020 comes after 40011 and 40017 after 40012,
        /// so look a code up by name rather than by position.
        /// </summary>
        public const string QStrErrorCode40001 = "LangApi.QStrErrorCode40001";
        public const string QStrErrorCode40002 = "LangApi.QStrErrorCode40002";
        public const string QStrErrorCode40003 = "LangApi.QStrErrorCode40003";
        public const string QStrErrorCode40004 = "LangApi.QStrErrorCode40004";
        public const string QStrErrorCode40005 = "LangApi.QStrErrorCode40005";
        public const string QStrErrorCode40007 = "LangApi.QStrErrorCode40007";
        public const string QStrErrorCode40008 = "LangApi.QStrErrorCode40008";
        public const string QStrErrorCode40010 = "LangApi.QStrErrorCode40010";
        public const string QStrErrorCode40011 = "LangApi.QStrErrorCode40011";
        public const string QStrErrorCode40020 = "LangApi.QStrErrorCode40020";
        public const string QStrErrorCode40012 = "LangApi.QStrErrorCode40012";
        public const string QStrErrorCode40017 = "LangApi.QStrErrorCode40017";
        public const string QStrErrorCode40013 = "LangApi.QStrErrorCode40013";
        public const string QStrErrorCode40014 = "LangApi.QStrErrorCode40014";
        public const string QStrErrorCode40015 = "LangApi.QStrErrorCode40015";
        /// <summary>
        /// Follows a different naming scheme from the QStr codes above but the same value pattern.
        /// </summary>
        public const string WebApiErrorCode17 = "LangApi.WebApiErrorCode17";
        /// <summary>
        /// Query-string keys follow QueryStringErrorFor, then the parameter, then the rule,
        /// covering keyword, limit, first, last, offset, sort, fields, expand level, expand, count
        /// and with-count checks.
        /// </summary>
        public const string QueryStringErrorForBadKeyword = "LangApi.QueryStringErrorForBadKeyword";
        /// <summary>
        /// Limit has two keys, one for bad characters and one for too large a value.
        /// </summary>
        public const string QueryStringErrorForLimitParameterContainsInvalidCharacters = "LangApi.QueryStringErrorForLimitParameterContainsInvalidCharacters";
        public const string QueryStringErrorForLimitParameterMaxValue = "LangApi.QueryStringErrorForLimitParameterMaxValue";
        public const string QueryStringErrorForFirstParameterRequiresAssignment = "LangApi.QueryStringErrorForFirstParameterRequiresAssignment";
        public const string QueryStringErrorForFirstOrLastParameterIsNotValid = "LangApi.QueryStringErrorForFirstOrLastParameterIsNotValid";
        public const string QueryStringErrorForLastParameterRequiresAssignment = "LangApi.QueryStringErrorForLastParameterRequiresAssignment";
        public const string QueryStringErrorForOffsetParameterContainsInvalidCharacters = "LangApi.QueryStringErrorForOffsetParameterContainsInvalidCharacters";
        /// <summary>
        /// Offset likewise has two keys, one for bad characters and one for a value that is not a
        /// non-negative int.
        /// </summary>
        public const string QueryStringErrorForOffsetParameterMustBeNonNegativeInt = "LangApi.QueryStringErrorForOffsetParameterMustBeNonNegativeInt";
        public const string QueryStringErrorForSortParameterRequiresValidKeyParameter = "LangApi.QueryStringErrorForSortParameterRequiresValidKeyParameter";
        public const string QueryStringErrorForSortParameterMustBeAssigned = "LangApi.QueryStringErrorForSortParameterMustBeAssigned";
        public const string QueryStringErrorForFieldsParameterRequiresParameter = "LangApi.QueryStringErrorForFieldsParameterRequiresParameter";
        public const string QueryStringErrorForExpandLevelParameterRequiresParameter = "LangApi.QueryStringErrorForExpandLevelParameterRequiresParameter";
        public const string QueryStringErrorForExpandParameterRequiresParameter = "LangApi.QueryStringErrorForExpandParameterRequiresParameter";
        public const string QueryStringErrorForCountParameterRequiresAssignment = "LangApi.QueryStringErrorForCountParameterRequiresAssignment";
        public const string QueryStringErrorForWithCountParameterRequiresAssignment = "LangApi.QueryStringErrorForWithCountParameterRequiresAssignment";
        /// <summary>
        /// The paging key names no single parameter, unlike the others in this group.
        /// </summary>
        public const string QueryStringErrorForApplyPaging = "LangApi.QueryStringErrorForApplyPaging";
    }
}
