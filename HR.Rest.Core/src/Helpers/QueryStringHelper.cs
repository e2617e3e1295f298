using Dorlevel.HR.DTO.General;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Types;
using static Dorlevel.Framework.Utils.Extensions.CommonExtension;
using Dorlevel.HR.Resource;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Extensions;
using HR.Rest.Core.Models.Common;

namespace HR.Rest.Core.Helpers
{
    /// <summary>
    /// Query String Helper
    /// </summary>
    public static class QueryStringHelper
    {
       
        /// <summary>
        /// The JSON content
        /// </summary>
        public static string JsonContent = "application/json; charset=UTF-8";

        /// <summary>
        /// The current version
        /// </summary>
        public static string CurrentVersion = "v1";

        /// <summary>
        /// The letter regex
        /// </summary>
        private static readonly Regex LetterRegex = new Regex("[a-zA-Z]+");

        /// <summary>
        /// Parses the query string.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="fromUriKeyNames">Names of the keys accepted from the URI.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public static QueryParameter ParseQueryString(HttpRequestMessage request, params string[] fromUriKeyNames)
        {
            // Any failure is traced and then rethrown unchanged, so callers still see the original
            // exception.
            try
            {
                var parameters = request.GetQueryNameValuePairs();

                // Initialize parameters required for application logic...
                var queryParams = new QueryParameter
                {
                    AuthorityPath = request.RequestUri.Scheme + "://" + request.RequestUri.Authority,
                    AbsolutePath = request.RequestUri.AbsolutePath,
                    VersionPath = GetRequestVersion(request)
                };
                queryParams.MainPath = $"{queryParams.AuthorityPath}{request.RequestUri.Segments[0]}{request.RequestUri.Segments[1]}{request.RequestUri.Segments[2].Replace("/", "")}";

                // Enumerates the pairs once and reuses the array for the checks below.
                var pairs = parameters as KeyValuePair<string, string>[] ?? parameters.ToArray();
                if (parameters.Assigned() && pairs.Any())
                {
                    // Parse parameters to intialize filter params
                    foreach (var pairItem in pairs)
                    {
                        // Keys are matched case-insensitively; later duplicates overwrite values
                        // set by earlier ones.
                        switch (pairItem.Key.ToLowerInvariant())
                        {
                            // Set the limit parameter
                            case "limit":
                                ParseLimitParameter(ref queryParams, pairItem);
                                break;

                            // Set the first parameter
                            case "first":
                                ParseFirstParameter(ref queryParams, pairItem);
                                break;

                            // Set the last parameter
                            case "last":
                                ParseLastParameter(ref queryParams, pairItem);
                                break;

                            // Set the offset parameter
                            case "offset":
                                ParseOffsetParameter(ref queryParams, pairItem);
                                break;

                            //// Set the sort parameter
                            case "sort":
                                ParseSortParameter(ref queryParams, pairItem);
                                break;

                            //// Set the fields parameter
                            case "fields":
                                ParseFilterFieldsParameter(ref queryParams, pairItem);
                                break;

                            //// Set the expand level parameter
                            case "expandlevel":
                                ParseExpandLevelParameter(ref queryParams, pairItem);
                                break;

                            ////// Set the expand fields parameter
                            case "expand":
                                ParseExpandParameter(ref queryParams, pairItem);
                                break;

                            ////// Set the count parameter
                            case "count":
                                ParseCountParameter(ref queryParams, pairItem);
                                break;

                            ////// Set the with count parameter
                            case "withcount":
                                ParseWithCountParameter(ref queryParams, pairItem);
                                break;

                            ////// Browser parameter (Warning: Browser needs to encode query string)
                            case "q":
                                ParseQQueryParameter(ref queryParams, pairItem);
                                break;

                            ////// Check for invalid parameter.
                            default:
                                // Unknown keys are accepted only when listed in fromUriKeyNames,
                                // and that check is case-sensitive, unlike the switch above.
                                var existingKeyItem = Array.IndexOf(fromUriKeyNames, pairItem.Key) > -1;
                                if (!existingKeyItem)
                                {
                                    AddValidationError(ref queryParams, new QueryStringError
                                    {
                                        Code = 40016,
                                        Message = string.Format(NLanguageResource.Translate(LangApi.QueryStringErrorForBadKeyword), pairItem.Key)
                                    });
                                }
                                break;
                        }
                    }
                }
                return queryParams;
            }
            catch (Exception ex)
            {
                NTrace.Instance().Error("QueryStringHelper : ParseQueryString", ex, false);
                throw;
            }
        }

        /// <summary>
        /// Gets the request version.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        private static string GetRequestVersion(HttpRequestMessage request)
        {
            // A missing or unparsable version yields "0.0". Example: segment "v1/" gives "1.0".
            // The version segment is read only when more than three segments exist.
            var version = 0.0;
            if (request.RequestUri.Segments.Count() > 3)
                double.TryParse(request.RequestUri.Segments[2].Replace("v", "").Replace("/", ""), out version);
            return version.ToString("0.0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds the validation error.
        /// </summary>
        /// <param name="queryParams">The query parameters.</param>
        /// <param name="error">The error.</param>
        private static void AddValidationError(ref QueryParameter queryParams, QueryStringError error)
        {
            // Creates the error list lazily, so ValidationErrors stays null while a request has no
            // errors.
            if (queryParams.Assigned())
            {
                if (queryParams.ValidationErrors.NotAssigned())
                {
                    queryParams.ValidationErrors = new List<QueryStringError>();
                }

                queryParams.ValidationErrors.Add(error);
            }
        }

        #region [ Parse Query Keyword(s)  ]

        /// <summary>
        /// Parses the limit parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseLimitParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            // Try parse limit parameter, if fails then return default limit value.
            int.TryParse(pairItem.Value, out int limitValue);
            // Non-numeric input leaves the limit at 0, which is then reported below only when it
            // contains letters.
            parameters.Limit = limitValue;

            // Validate limit parameter
            if (pairItem.Value.Assigned())
            {
                // Only letters are rejected; symbols such as "5x!" or "1.5" fail parsing silently
                // and leave limit 0 with no error.
                if (LetterRegex.IsMatch(pairItem.Value))
                {
                    AddValidationError(ref parameters, new QueryStringError
                    {
                        Code = 40001,
                        Message = NLanguageResource.Translate(LangApi.QueryStringErrorForLimitParameterContainsInvalidCharacters)
                    });
                }
            }
            // Validate range for limit parameter
            if (parameters.Limit > 10)
            {
                // The maximum of 10 is hard-coded here and in the message argument; both must
                // change together.
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40002,
                    Message = string.Format(NLanguageResource.Translate(LangApi.QueryStringErrorForLimitParameterMaxValue), 10)
                });
            }
        }

        /// <summary>
        /// Parses the first parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseFirstParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            // Try parse first parameter, if fails then we need error message regarding boolean value.
            var success = bool.TryParse(pairItem.Value, out bool firstValue);
            // The value is stored even when parsing fails, which leaves First false.
            parameters.First = firstValue;

            // Validate first parameter
            if (pairItem.Value.NotAssigned() || string.IsNullOrEmpty(pairItem.Value) || !success)
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40003,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForFirstParameterRequiresAssignment)
                });
            }
            // Validate first and last parameter together
            if (parameters.First && parameters.Last)
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40004,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForFirstOrLastParameterIsNotValid)
                });
            }
        }

        /// <summary>
        /// Parses the last parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseLastParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            // Try parse last parameter, if fails then we need error message regarding boolean value.
            var success = bool.TryParse(pairItem.Value, out bool lastValue);
            parameters.Last = lastValue;

            // Validate last parameter
            if (pairItem.Value.NotAssigned() || string.IsNullOrEmpty(pairItem.Value) || !success)
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40005,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForLastParameterRequiresAssignment)
                });
            }
            // Validate first and last parameter together
            if (parameters.First && parameters.Last)
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40006,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForFirstOrLastParameterIsNotValid)
                });
            }
        }

        /// <summary>
        /// Parses the offset parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseOffsetParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            // Try parse offset parameter, if fails then return default limit value.
            int.TryParse(pairItem.Value, out int offsetValue);
            // Unparsable input leaves the offset at 0.
            parameters.Offset = offsetValue;

            // Validate offset parameter
            if (pairItem.Value.Assigned())
            {
                // Check whether offset has valid int input or not
                if (LetterRegex.IsMatch(pairItem.Value))
                {
                    AddValidationError(ref parameters, new QueryStringError
                    {
                        Code = 40007,
                        Message = NLanguageResource.Translate(LangApi.QueryStringErrorForOffsetParameterContainsInvalidCharacters)
                    });
                }
                // Whether offset has less than 0 or not. Offset value cannot!! be negative.
                if (parameters.Offset < 0)
                {
                    AddValidationError(ref parameters, new QueryStringError
                    {
                        Code = 40008,
                        Message = NLanguageResource.Translate(LangApi.QueryStringErrorForOffsetParameterMustBeNonNegativeInt)
                    });
                }
            }
        }

        /// <summary>
        /// Parses the sort parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseSortParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            if (!string.IsNullOrEmpty(pairItem.Value))
            {
                // Each "sort" key replaces any earlier sort fields instead of merging with them.
                parameters.SortFields = new Dictionary<string, SortOrderType>();

                // Items are comma-separated, each "name [desc]". Example: "name,age desc" sorts
                // name ascending and age descending. Any direction word other than desc means
                // ascending.
                var splittedTypes = pairItem.Value.Split(',');
                if (splittedTypes.Assigned() && splittedTypes.Any())
                {
                    // Iterate thorough each item.
                    foreach (var sortItem in splittedTypes)
                    {
                        // Get key and value as array
                        var splittedPairs = sortItem.Split(' ');

                        if (splittedPairs.Assigned() && splittedPairs.Any())
                        {
                            // Default sortOrderType
                            var sortOrderItemType = SortOrderType.Asc;
                            if (splittedPairs.Count() > 1 && !string.IsNullOrEmpty(splittedPairs[1]))
                            {
                                if (splittedPairs[1].ToUpper() == nameof(SortOrderType.Desc).ToUpper())
                                {
                                    sortOrderItemType = SortOrderType.Desc;
                                }
                            }

                            // A duplicate field name makes Dictionary.Add throw, which
                            // ParseQueryString logs and rethrows.
                            if (!string.IsNullOrEmpty(splittedPairs[0]))
                            {
                                // Add sort item
                                parameters.SortFields.Add(splittedPairs[0], sortOrderItemType);
                            }
                            else
                            {
                                AddValidationError(ref parameters, new QueryStringError
                                {
                                    Code = 40009,
                                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForSortParameterRequiresValidKeyParameter)
                                });
                                // Stops at the first empty name, such as from "a,,b"; fields
                                // already added are kept.
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40010,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForSortParameterMustBeAssigned)
                });
            }
        }

        /// <summary>
        /// Parses the filter fields parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseFilterFieldsParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            if (!string.IsNullOrEmpty(pairItem.Value))
            {
                // Only the whole value is trimmed, so spaces after commas stay inside the field
                // names.
                parameters.FilterFields = pairItem.Value.Trim().Split(',').ToList();
            }
            else
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40011,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForFieldsParameterRequiresParameter)
                });
            }
        }

        /// <summary>
        /// Parses the expand level parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseExpandLevelParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            if (!string.IsNullOrEmpty(pairItem.Value))
            {
                // Stored as lower-case text and not checked here, so it may hold a number or a
                // word.
                parameters.ExpandLevel = pairItem.Value.Trim().ToLower();
            }
            else
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40012,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForExpandLevelParameterRequiresParameter)
                });
            }
        }

        /// <summary>
        /// Parses the expand parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseExpandParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            if (!string.IsNullOrEmpty(pairItem.Value))
            {
                parameters.ExpandChildFilters = pairItem.Value.Trim().Split(',').ToList();
            }
            else
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40013,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForExpandParameterRequiresParameter)
                });
            }
        }

        /// <summary>
        /// Parses the count parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseCountParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            // Try parse first parameter, if fails then we need error message regarding boolean value.
            var success = bool.TryParse(pairItem.Value, out bool countValue);
            parameters.Count = countValue;

            // Validate first parameter
            if (pairItem.Value.NotAssigned() || string.IsNullOrEmpty(pairItem.Value) || !success)
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40014,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForCountParameterRequiresAssignment)
                });
            }
        }

        /// <summary>
        /// Parses the with count parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseWithCountParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            // Try parse first parameter, if fails then we need error message regarding boolean value.
            var success = bool.TryParse(pairItem.Value, out bool withCountValue);
            parameters.WithCount = withCountValue;

            // Validate first parameter
            if (pairItem.Value.NotAssigned() || string.IsNullOrEmpty(pairItem.Value) || !success)
            {
                AddValidationError(ref parameters, new QueryStringError
                {
                    Code = 40015,
                    Message = NLanguageResource.Translate(LangApi.QueryStringErrorForWithCountParameterRequiresAssignment)
                });
            }
        }

        /// <summary>
        /// Parses the query parameter. E.g. ?q= datetimeAfter eq "sometimestamp";
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="pairItem">The pair item.</param>
        private static void ParseQQueryParameter(ref QueryParameter parameters, KeyValuePair<string, string> pairItem)
        {
            if (parameters.QueryClauses.NotAssigned())
            {
                parameters.QueryClauses = new List<QueryClause>();
            }

            // Splits on single spaces, so doubled spaces give empty tokens that take up a
            // statement slot.
            var splittedValues = pairItem.Value.Split(new[] { " " }, StringSplitOptions.None).ToList();
            var clauseItem = new QueryClause();
            foreach (var item in splittedValues)
            {
                // Tokens that are neither expression nor logical operators fill the left statement
                // and then the right statement; any further tokens are dropped.
                if (!Enums.ExpressionOperatorsReservedWords.Contains(item) &&
                    !Enums.LogicalOperatorsReservedWords.Contains(item))
                {
                    // Statement
                    if (string.IsNullOrEmpty(clauseItem.LeftStatement))
                    {
                        clauseItem.LeftStatement = item;
                    }
                    else if (string.IsNullOrEmpty(clauseItem.RightStatement))
                    {
                        clauseItem.RightStatement = item;
                    }
                }
                else if (Enums.ExpressionOperatorsReservedWords.Contains(item))
                {
                    // Expression
                    clauseItem.ExpressionOperand = item;
                }
                else if (Enums.LogicalOperatorsReservedWords.Contains(item))
                {
                    // Logical
                    clauseItem.LogicalOperand = item;
                    // A logical operator closes the current clause and adds it without checking
                    // that it is complete.
                    parameters.QueryClauses.Add(clauseItem);
                    clauseItem = new QueryClause();
                }
            }

            // A trailing clause is added only when it has both sides and an operator; a partial
            // one is dropped silently.
            if (!string.IsNullOrEmpty(clauseItem.LeftStatement) &&
                !string.IsNullOrEmpty(clauseItem.RightStatement) &&
                !string.IsNullOrEmpty(clauseItem.ExpressionOperand))
            {
                parameters.QueryClauses.Add(clauseItem);
            }
        }

        #endregion [ Parse Query Keyword(s)  ]

        #region [ Pagination Features  ]

        /// <summary>
        /// Gets the next query.
        /// </summary>
        /// <param name="queryParams">The query parameters.</param>
        /// <returns></returns>
        public static string GetNextQueryHref(QueryParameter queryParams)
        {
            // GetClone is shallow, so the offset and limit changes below must stay on the clone's
            // own value members to leave the original untouched.
            var cloneQueryParams = queryParams.GetClone();

            // A request for the last item has no next page.
            if (cloneQueryParams.Last)
                return null;

            // First and last mean a single item, so paging moves by one.
            if (cloneQueryParams.First)
                cloneQueryParams.Limit = 1;

            // Example: offset 20, limit 10 gives next offset 30. With limit 0 the next link equals
            // the current one.
            cloneQueryParams.Offset = cloneQueryParams.Offset + cloneQueryParams.Limit;

            return cloneQueryParams.GetQueryStringFromParameters();
        }

        /// <summary>
        /// Gets the first query.
        /// </summary>
        /// <param name="queryParams">The query parameters.</param>
        /// <returns></returns>
        public static string GetFirstQueryHref(QueryParameter queryParams)
        {
            var cloneQueryParams = queryParams.GetClone();

            // Offset 0 is dropped by the query-string builder because only positive values are
            // written.
            cloneQueryParams.Offset = 0;
            if (cloneQueryParams.First || cloneQueryParams.Last)
            {
                cloneQueryParams.Limit = 1;
            }

            return cloneQueryParams.GetQueryStringFromParameters();
        }

        /// <summary>
        /// Gets the previous query.
        /// </summary>
        /// <param name="queryParams">The query parameters.</param>
        /// <returns></returns>
        public static string GetPreviousQueryHref(QueryParameter queryParams)
        {
            var cloneQueryParams = queryParams.GetClone();

            if (cloneQueryParams.First || cloneQueryParams.Last)
                cloneQueryParams.Limit = 1;

            // Example: offset 5, limit 10 gives -5, so no previous link. With a limit of 0 there
            // is always a previous link at the same offset.
            cloneQueryParams.Offset = cloneQueryParams.Offset - cloneQueryParams.Limit;
            if (cloneQueryParams.Offset < 0)
                return null;

            return cloneQueryParams.GetQueryStringFromParameters();
        }

        #endregion [ Pagination Features  ]

        #region [ Apply Query String Parameters to Source  ]

        /// <summary>
        /// Gets the version of the DTO filter.
        /// </summary>
        /// <param name="query">The query parameters.</param>
        /// <returns></returns>
        public static FilterDTO GetFilterDto(this QueryParameter query)
        {
            // Offset maps directly to PageNo, so PageNo holds an item offset, not a page number.
            var filterDTO = new FilterDTO
            {
                PageNo = query.Offset,
                PageSize = query.Limit
            };
            return filterDTO;
        }

        /// <summary>
        /// Gets the paged result.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queryParams">The query parameters.</param>
        /// <param name="restObject">The results.</param>
        /// <returns></returns>
        public static PagedResult<T> GetPagedResult<T>(this QueryParameter queryParams, List<T> restObject)
            where T : class
        {
            var result = new PagedResult<T>();
            try
            {

                // A null list returns an empty result without paging data.
                if (restObject.NotAssigned())
                    return result;

                result.InitializeResultData(queryParams);

                // Total count
                if (queryParams.Count || queryParams.WithCount)
                {
                    // Set the total count
                    result.TotalCount = restObject.AsQueryable().RSLinqWhere(queryParams).Count();
                    // A pure count request returns only the total, with no items. The total counts
                    // the items matching the where clause, before offset and limit are applied.
                    if (queryParams.Count) return result;
                }

                if (!restObject.Any()) return result;

                // Apply query
                var data = restObject
                    .AsQueryable()
                    .RSLinqWhere(queryParams)
                    .RSLinqOrderBy(queryParams)
                    .RSLinqOffset(queryParams)
                    .RSLinqLimit(queryParams).ToList();

                if (queryParams.First)
                {
                    // An empty page yields an empty list.
                    result.Items = data.Take(1).ToList();
                }
                else if (queryParams.Last)
                {
                    result.Items = data.Skip(data.Count - 1).ToList();
                }
                else
                {
                    result.Items = data;
                }
                return result;
            }
            catch (Exception ex)
            {
                // All paging and query failures reach the caller as this exception, with the
                // original kept as the inner exception.
                throw new UserFriendlyException(NLanguageResource.Translate(LangApi.QueryStringErrorForApplyPaging), ex);
            }
        }
        #endregion [ Apply Query String Parameters to Source  ]
    }
}
