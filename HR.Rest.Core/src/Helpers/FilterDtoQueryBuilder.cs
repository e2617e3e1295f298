/*
 * Turns the query string of an HTTP request into a FilterDtoQuery for a list endpoint, and later
 * turns that query back into paging links and a trimmed result. Build records the request's
 * address parts, then hands each recognised key to a parser that writes into the shared Filter and
 * appends coded errors to ValidationErrors instead of throwing. Keys it does not recognise are
 * errors unless the caller lists them. The Get...QueryHref methods work on a clone of a built
 * query and shift its offset to form next, first and previous links. GetPagedResult cuts a backend
 * result down to what the query asked for and runs it through MergeWithExpandResult when expand
 * options are present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using HR.Rest.Core.Enums;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Extensions;
using HR.Rest.Core.Providers;
using HR.Rest.Core.Models.Common;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Types;
using Dorlevel.Framework.Utils;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Helpers;
using Dorlevel.HR.Resource;
using Newtonsoft.Json;
using ObreVio.Objects.UI;
using Telerik.Web.Mvc;
using System.Text.RegularExpressions;
using Extentions = HR.Rest.Core.Extensions.Extentions;

namespace HR.Rest.Core.Helpers
{
    /// <summary>
    /// Stateless apart from the shared regex, so every call works only on the query object it is
    /// given or builds.
    /// </summary>
    public static class FilterDtoQueryBuilder
    {
        /// <summary>
        /// Matches one or more ASCII letters anywhere in a value. The integer parsers use it to
        /// tell a value containing letters, such as "10a", from other values that int.TryParse
        /// rejects.
        /// </summary>
        private static readonly Regex LetterRegex = new Regex("[a-zA-Z]+");

        /// <summary>
        /// Returns the query even when ValidationErrors is not empty, so the caller has to inspect
        /// the list. Keys named in fromUriKeyNames are skipped without error because they are bound
        /// elsewhere. Parsers run in query-string order, and a repeated key runs its parser again:
        /// scalar settings keep the last value, while sort and desc add to the same order list.
        /// </summary>
        public static FilterDtoQuery Build(HttpRequestMessage request, params string[] fromUriKeyNames)
        {
            try
            {
                var querystring = request.GetQueryNameValuePairs();

                // Filter and ValidationErrors are created here before any parser runs, because
                // every parser writes into them without checking for null.
                var parameters = new FilterDtoQuery
                {
                    Filter = new FilterDTO(),
                    AuthorityPath = string.Format("{0}://{1}", request.RequestUri.Scheme, request.RequestUri.Authority),
                    AbsolutePath = request.RequestUri.AbsolutePath,
                    VersionPath = GetRequestVersion(request),
                    ValidationErrors = new List<QueryStringError>()
                };

                parameters.MainPath = string.Format("{0}{1}{2}{3}", parameters.AuthorityPath, request.RequestUri.Segments[0],
                                      request.RequestUri.Segments[1], request.RequestUri.Segments[2].Replace("/", ""));

                // Materialises the pairs once, reusing the array when the source already is one,
                // so the loop below does not enumerate the source again.
                var queryStringPairs = querystring as KeyValuePair<string, string>[] ?? querystring.ToArray();

                // A request with no query string gets only the defaults and an empty error list.
                if (!querystring.Assigned() || !queryStringPairs.Any())
                {
                    SetDefaults(parameters);
                    return parameters;
                }

                for (int index = 0; index < queryStringPairs.Length; index++)
                {
                    var item = queryStringPairs[index];
                    // Keys are lowercased and trimmed, so "Limit" and " limit " both reach the
                    // limit parser. Values are passed on untouched.
                    switch (item.Key.ToLowerInvariant().Trim())
                    {
                        case "limit":
                            ParseLimitParameter(ref parameters, item);
                            break;

                        case "first":
                            ParseFirstParameter(ref parameters, item);
                            break;

                        case "last":
                            ParseLastParameter(ref parameters, item);
                            break;

                        case "offset":
                            ParseOffsetParameter(ref parameters, item);
                            break;

                        case "sort":
                            ParseSortParameter(ref parameters, item);
                            break;

                        case "desc":
                            ParseDescParameter(ref parameters, item);
                            break;

                        case "fields":
                            ParseFilterFieldsParameter(ref parameters, item);
                            break;

                        case "expandlevelfull":
                            ParseExpandLevelFullParameter(ref parameters, item);
                            break;

                        case "expandlevel":
                            ParseExpandLevelParameter(ref parameters, item);
                            break;

                        case "expand":
                            ParseExpandParameter(ref parameters, item);
                            break;

                        case "count":
                            ParseCountParameter(ref parameters, item);
                            break;

                        case "withcount":
                            ParseWithCountParameter(ref parameters, item);
                            break;

                        case "q":
                            ParseQQueryParameter(ref parameters, item);
                            break;

                        case "filter":
                            ParseFilterParameter(ref parameters, item);
                            break;

                        case "group":
                            ParseGroupParameter(ref parameters, item);
                            break;

                        default:
                            // This lookup uses the original key, so it is case-sensitive, unlike
                            // the keyword switch above. An unknown key is recorded as error 40016
                            // and parsing carries on with the next pair.
                            if (Array.IndexOf(fromUriKeyNames, item.Key) <= -1)
                            {
                                AddValidationError(ref parameters, new QueryStringError { Code = 40016, Message = item.Key + " is not defined as a parameter key word" });
                            }

                            break;
                    }
                }

                // Runs after all parsers so that the adjustment sees the final page size,
                // including one given by a repeated limit.
                SetDefaults(parameters);

                return parameters;
            }
            catch (Exception ex)
            {
                // Logs and rethrows with a bare throw, which keeps the original stack. Exceptions
                // from the filter and group parsers, such as malformed JSON, arrive here instead
                // of becoming validation errors.
                NTrace.Instance().Error("QueryStringHelper : ParseQueryString", ex);
                throw;
            }
        }

        private static void SetDefaults(FilterDtoQuery parameters)
        {
            // Only the exact value 10000 is changed, to 10; every other page size, 0 included, is
            // left as it is.
            parameters.Filter.PageSize = parameters.Filter.PageSize == 10000 ? 10 : parameters.Filter.PageSize;
        }

        /// <summary>
        /// Errors pile up in the order they are found, and the same code can appear more than once.
        /// </summary>
        private static void AddValidationError(ref FilterDtoQuery queryParams, QueryStringError error)
        {
            queryParams.ValidationErrors.Add(error);
        }

        /// <summary>
        /// Reads the version from the third path segment. With "/api/v2/employees" the segment
        /// "v2/" becomes "2" and the result is "2.0".
        /// </summary>
        private static string GetRequestVersion(HttpRequestMessage request)
        {
            double versionNumber = 0;

            // The version is read only when the path has more than three segments, so a path
            // ending at the version segment, such as "/api/v1", yields "0.0".
            if (request.RequestUri.Segments.Count() > 3)
            {
                // A failed parse leaves versionNumber at 0, which gives "0.0".
                double.TryParse(request.RequestUri.Segments[2].Replace("v", "").Replace("/", ""), out versionNumber);
            }

            // The invariant culture makes the decimal separator a dot whatever the server culture
            // is.
            return versionNumber.ToString("0.0", CultureInfo.InvariantCulture);
        }

        #region Parsers

        /// <summary>
        /// Sets PageSize from limit. A value that int.TryParse rejects becomes 0; "abc" gives
        /// PageSize 0 plus error 40001, and "-5" gives PageSize -5 plus error 40002.
        /// </summary>
        private static void ParseLimitParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            var limitNumber = 0;
            int.TryParse(pairItem.Value, out limitNumber);
            parameters.Filter.PageSize = limitNumber;

            if (pairItem.Value.Assigned() && LetterRegex.IsMatch(pairItem.Value))
            {
                // 40001 | Limit must be an integer type
                AddValidationError(ref parameters, new QueryStringError { Code = 40001, Message = LangApi.QStrErrorCode40001.Translate() });
            }

            if (parameters.Filter.PageSize < 0)
            {
                // 40002 | Limit value must be greater than or equal to zero
                AddValidationError(ref parameters, new QueryStringError { Code = 40002, Message = LangApi.QStrErrorCode40002.Translate() });
            }
        }

        /// <summary>
        /// Sets First. bool.TryParse accepts "true" or "false" in any letter case, and anything
        /// else sets First to false and records 40003.
        /// </summary>
        private static void ParseFirstParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            bool firstResult;
            var parseResult = bool.TryParse(pairItem.Value, out firstResult);
            parameters.Filter.First = firstResult;

            if (pairItem.Value.NotAssigned() || String.IsNullOrEmpty(pairItem.Value) || !parseResult)
            {
                // 40003 | First value is not correct
                AddValidationError(ref parameters, new QueryStringError { Code = 40003, Message = LangApi.QStrErrorCode40003.Translate() });
            }

            // The first/last conflict is checked in both parsers, so it is caught whichever key
            // comes second. With first=true&last=true the error is added once, when last is
            // parsed.
            if (parameters.Filter.First && parameters.Filter.Last)
            {
                // 40004 | First and Last keywords must not be present together
                AddValidationError(ref parameters, new QueryStringError { Code = 40004, Message = LangApi.QStrErrorCode40004.Translate() });
            }
        }

        /// <summary>
        /// Mirror of the first parser for Last, with error 40005 for a bad value.
        /// </summary>
        private static void ParseLastParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            bool lastResult;
            var parseResult = bool.TryParse(pairItem.Value, out lastResult);
            parameters.Filter.Last = lastResult;

            if (pairItem.Value.NotAssigned() || String.IsNullOrEmpty(pairItem.Value) || !parseResult)
            {
                // 40005 | Last value is not correct
                AddValidationError(ref parameters, new QueryStringError { Code = 40005, Message = LangApi.QStrErrorCode40005.Translate() });
            }

            if (parameters.Filter.First && parameters.Filter.Last)
            {
                // 40004 | First and Last keywords must not be present together
                AddValidationError(ref parameters, new QueryStringError { Code = 40004, Message = LangApi.QStrErrorCode40004.Translate() });
            }
        }

        /// <summary>
        /// The offset is stored in PageNo as an item offset, not a page index; the link builders
        /// below add and subtract PageSize from it. Both checks run only when a value is present.
        /// </summary>
        private static void ParseOffsetParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            var offsetNumber = 0;
            int.TryParse(pairItem.Value, out offsetNumber);
            parameters.Filter.PageNo = offsetNumber;

            if (pairItem.Value.Assigned())
            {
                // Letter check as in the limit parser. A value without letters that still fails to
                // parse, such as "2.5", leaves PageNo at 0.
                if (LetterRegex.IsMatch(pairItem.Value))
                {
                    // 40007 | Offset must be an integer type   
                    AddValidationError(ref parameters, new QueryStringError { Code = 40007, Message = LangApi.QStrErrorCode40007.Translate() });
                }

                if (parameters.Filter.PageNo < 0)
                {
                    // 40008 | Offset value must be greater than or equal to zero
                    AddValidationError(ref parameters, new QueryStringError { Code = 40008, Message = LangApi.QStrErrorCode40008.Translate() });
                }
            }
        }

        /// <summary>
        /// Appends ascending orders. Each comma-separated name has its first letter upper-cased, so
        /// "name,age" gives Name then Age.
        /// </summary>
        private static void ParseSortParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            parameters.Filter.OrderList = parameters.Filter.OrderList ?? new List<NOrder>();

            var orderFields = pairItem.Value.Trim().Split(',').Select(f => f.FirstLetterToUpper()).ToList();

            // 40010 | Sort value is not correct
            if (!orderFields.Assigned() || !orderFields.Any())
            {
                AddValidationError(ref parameters, new QueryStringError { Code = 40010, Message = LangApi.QStrErrorCode40010.Translate() });
            }
            else
            {
                foreach (var f in orderFields)
                {
                    // An empty entry, such as the middle of "name,,age" or the end of "name,",
                    // records 40010 and is skipped while the other names are still added.
                    if (string.IsNullOrEmpty(f))
                    {
                        // 40010 | Sort value is not correct
                        AddValidationError(ref parameters, new QueryStringError { Code = 40010, Message = LangApi.QStrErrorCode40010.Translate() });
                        continue;
                    }

                    // A name that is already in the list is removed and added again at the end
                    // with the new direction. For example, sort=name&desc=name leaves a single
                    // descending order on Name. The comparison is case-sensitive after the first
                    // letter is upper-cased.
                    foreach (NOrder order in parameters.Filter.OrderList)
                    {
                        if (order.MemberName.Equals(f))
                        {
                            parameters.Filter.OrderList.Remove(order);
                            // Leaving the loop straight after Remove keeps the enumeration from
                            // carrying on over a list it has just changed, which would throw.
                            break;
                        }
                    }

                    parameters.Filter.OrderList.Add(new NOrder(f, NOrderDir.Asc));
                }
            }
        }

        /// <summary>
        /// Builds the filter descriptor through FilterHelper with no validation error here.
        /// Anything that helper throws goes to Build's catch.
        /// </summary>
        private static void ParseFilterParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            parameters.Filter.FilterDescriptor = FilterHelper.MapAndGetFilter(pairItem.Value);
        }

        private static void ParseGroupParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            // Reads the value as a JSON array of Telerik GroupDescriptor objects. A malformed
            // value throws from Json.NET instead of adding a validation error.
            parameters.Filter.GroupDescriptor = JsonConvert.DeserializeObject<IList<GroupDescriptor>>(pairItem.Value);
        }

        /// <summary>
        /// Same steps as the sort parser, but each name is added with descending direction. Sort
        /// and desc share one order list, so order follows the query string.
        /// </summary>
        private static void ParseDescParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            parameters.Filter.OrderList = parameters.Filter.OrderList ?? new List<NOrder>();

            var orderFields = pairItem.Value.Trim().Split(',').Select(f => f.FirstLetterToUpper()).ToList();

            // 40010 | Sort value is not correct
            if (!orderFields.Assigned() || !orderFields.Any())
            {
                AddValidationError(ref parameters, new QueryStringError { Code = 40010, Message = LangApi.QStrErrorCode40010.Translate() });
            }
            else
            {
                foreach (var f in orderFields)
                {
                    if (string.IsNullOrEmpty(f))
                    {
                        // 40010 | Sort value is not correct
                        AddValidationError(ref parameters, new QueryStringError { Code = 40010, Message = LangApi.QStrErrorCode40010.Translate() });
                        continue;
                    }

                    foreach (NOrder order in parameters.Filter.OrderList)
                    {
                        if (order.MemberName.Equals(f))
                        {
                            parameters.Filter.OrderList.Remove(order);
                            break;
                        }
                    }

                    parameters.Filter.OrderList.Add(new NOrder(f, NOrderDir.Desc));
                }
            }
        }

        /// <summary>
        /// Replaces any earlier field list with the comma-separated names, each with its first
        /// letter upper-cased. Only an empty value records 40011; empty entries inside the list are
        /// kept.
        /// </summary>
        private static void ParseFilterFieldsParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            if (!string.IsNullOrEmpty(pairItem.Value))
            {
                parameters.Filter.Fields = pairItem.Value.Trim().Split(',').Select(f => f.FirstLetterToUpper()).ToList();
            }
            // 40011 | Fields value is not correct
            else
            {
                AddValidationError(ref parameters, new QueryStringError { Code = 40011, Message = LangApi.QStrErrorCode40011.Translate() });
            }
        }

        /// <summary>
        /// Boolean parser like the first parser: a bad or empty value sets ExpandLevelFull to false
        /// and records 40020.
        /// </summary>
        private static void ParseExpandLevelFullParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            bool expandLevelFullResult;
            var parseResult = bool.TryParse(pairItem.Value, out expandLevelFullResult);
            parameters.Filter.ExpandLevelFull = expandLevelFullResult;

            if (pairItem.Value.NotAssigned() || String.IsNullOrEmpty(pairItem.Value) || !parseResult)
            {
                // 40020 | ExpandLevelFull value is not correct
                AddValidationError(ref parameters, new QueryStringError { Code = 40020, Message = LangApi.QStrErrorCode40020.Translate() });
            }
        }

        /// <summary>
        /// Integer parser like the limit parser: letters give 40012, a negative number gives 40017,
        /// and unparsable input leaves the level at 0.
        /// </summary>
        private static void ParseExpandLevelParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            var expandLevel = 0;
            int.TryParse(pairItem.Value, out expandLevel);
            parameters.Filter.ExpandLevel = expandLevel;

            if (pairItem.Value.Assigned() && LetterRegex.IsMatch(pairItem.Value))
            {
                // 40012 | ExpandLevel must be an integer type
                AddValidationError(ref parameters, new QueryStringError { Code = 40012, Message = LangApi.QStrErrorCode40012.Translate() });
            }

            if (parameters.Filter.ExpandLevel < 0)
            {
                // 40017 | ExpandLevel must be an integer that greater than or equal 0 
                AddValidationError(ref parameters, new QueryStringError { Code = 40017, Message = LangApi.QStrErrorCode40017.Translate() });
            }
        }

        /// <summary>
        /// Same as the fields parser, but for the expand list, with error 40013 for an empty value.
        /// </summary>
        private static void ParseExpandParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            if (!string.IsNullOrEmpty(pairItem.Value))
            {
                parameters.Filter.Expand = pairItem.Value.Trim().Split(',').Select(f => f.FirstLetterToUpper()).ToList();
            }
            // 40013 | Expand value is not correct
            else
            {
                AddValidationError(ref parameters, new QueryStringError { Code = 40013, Message = LangApi.QStrErrorCode40013.Translate() });
            }
        }

        /// <summary>
        /// count=true makes GetPagedResult return only the total. A bad value sets it to false and
        /// records 40014.
        /// </summary>
        private static void ParseCountParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            bool countResult;
            var parseResult = bool.TryParse(pairItem.Value, out countResult);
            parameters.Filter.TotalCount = countResult;

            if (pairItem.Value.NotAssigned() || String.IsNullOrEmpty(pairItem.Value) || !parseResult)
            {
                // 40014 | Count value is not correct
                AddValidationError(ref parameters, new QueryStringError { Code = 40014, Message = LangApi.QStrErrorCode40014.Translate() });
            }
        }

        /// <summary>
        /// withcount=true adds the total to a normal result. A bad value records 40015.
        /// </summary>
        private static void ParseWithCountParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            bool withCountResult;
            var parseResult = bool.TryParse(pairItem.Value, out withCountResult);
            parameters.Filter.WithCount = withCountResult;

            if (pairItem.Value.NotAssigned() || String.IsNullOrEmpty(pairItem.Value) || !parseResult)
            {
                // 40015 | WithCount value is not correct
                AddValidationError(ref parameters, new QueryStringError { Code = 40015, Message = LangApi.QStrErrorCode40015.Translate() });
            }
        }

        /// <summary>
        /// Turns a space-separated expression into NCriteria. Take tokens A e1 B l C e2 D, where
        /// the e tokens are expression words and l is a logical word. The first clause collects A,
        /// e1, B and is closed by l; the second collects C, e2, D and is added at the end because
        /// it is complete.
        /// </summary>
        private static void ParseQQueryParameter(ref FilterDtoQuery parameters, KeyValuePair<string, string> pairItem)
        {
            var seperator = new[] { " " };
            // Splitting on a single space without removing empties means a value containing a
            // space is cut into several tokens.
            var statements = pairItem.Value.Split(seperator, StringSplitOptions.None).ToList();

            var clauses = new List<QueryClause>();

            var queryClause = new QueryClause();

            foreach (var statement in statements)
            {
                // A token that is not a reserved word fills LeftStatement first, with its first
                // letter upper-cased, and then RightStatement unchanged. Any further plain token
                // in the same clause is dropped.
                if (!ExpressionOperatorsReservedWords.Contains(statement) && !LogicalOperatorsReservedWords.Contains(statement))
                {
                    if (string.IsNullOrEmpty(queryClause.LeftStatement))
                    {
                        queryClause.LeftStatement = statement.FirstLetterToUpper();
                    }
                    else if (string.IsNullOrEmpty(queryClause.RightStatement))
                    {
                        queryClause.RightStatement = statement;
                    }
                }
                else if (ExpressionOperatorsReservedWords.Contains(statement))
                {
                    // A later expression word in the same clause overwrites the earlier one.
                    queryClause.ExpressionOperand = statement;
                }
                else if (LogicalOperatorsReservedWords.Contains(statement))
                {
                    // A logical word closes the current clause and adds it whether or not it is
                    // complete, then starts a new one.
                    queryClause.LogicalOperand = statement;
                    clauses.Add(queryClause);
                    queryClause = new QueryClause();
                }
            }

            // The trailing clause has no logical word after it, so it is added only if it is
            // complete. A dangling "A e1" at the end is dropped.
            if (!string.IsNullOrEmpty(queryClause.LeftStatement) &&
                !string.IsNullOrEmpty(queryClause.RightStatement) &&
                !string.IsNullOrEmpty(queryClause.ExpressionOperand))
            {
                clauses.Add(queryClause);
            }

            if (!clauses.Any())
            {
                return;
            }

            // A logical operator closes the clause before it, so it joins the next clause to the
            // criteria built so far.
            string joinOperand = null;
            foreach (var clause in clauses)
            {
                NCriteria criteria = null;
                // Maps the expression word to a relational operator. RelationalOperator.None
                // becomes a CustomParam criterion, and an operator with no case leaves criteria
                // null.
                switch (ExpressionOperatorsReservedWords.GetExpression(clause.ExpressionOperand))
                {
                    case RelationalOperator.Equal:
                        criteria = new NCriteria(clause.LeftStatement, NCrType.Equal, clause.RightStatement, false);
                        break;

                    case RelationalOperator.GreaterThanOrEqual:
                        criteria = new NCriteria(clause.LeftStatement, NCrType.GE, clause.RightStatement, false);
                        break;

                    case RelationalOperator.GreaterThan:
                        criteria = new NCriteria(clause.LeftStatement, NCrType.GT, clause.RightStatement, false);
                        break;

                    case RelationalOperator.LessThanOrEqual:
                        criteria = new NCriteria(clause.LeftStatement, NCrType.LE, clause.RightStatement, false);
                        break;

                    case RelationalOperator.LessThan:
                        criteria = new NCriteria(clause.LeftStatement, NCrType.LT, clause.RightStatement, false);
                        break;

                    case RelationalOperator.NotEqual:
                        criteria = new NCriteria(clause.LeftStatement, NCrType.NotEqual, clause.RightStatement, false);
                        break;

                    case RelationalOperator.None:
                        criteria = new NCriteria(clause.LeftStatement, NCrType.CustomParam, clause.RightStatement, false);
                        break;
                }

                // A clause with no operator before it is ANDed onto any existing criteria, or
                // starts them.
                if (joinOperand.NotAssigned())
                {
                    if (parameters.Filter.Criteria != null)
                    {
                        // Filter.Criteria is only set by this parser, so an existing value here
                        // comes from an earlier q key; a repeated q is ANDed onto it.
                        parameters.Filter.Criteria &= criteria;
                    }
                    else
                    {
                        parameters.Filter.Criteria = criteria;
                    }
                }
                else
                {
                    // Clauses are combined strictly left to right with no precedence. For "A or B
                    // and C" the result is ((A | B) & C).
                    switch (LogicalOperatorsReservedWords.GetExpression(joinOperand))
                    {
                        case LogicalOperator.And:
                            parameters.Filter.Criteria &= criteria;
                            break;

                        case LogicalOperator.Or:
                            parameters.Filter.Criteria |= criteria;
                            break;
                    }
                }
                // The operator that closed this clause joins the next one, so the last clause's
                // operator is never used.
                joinOperand = clause.LogicalOperand;
            }
        }

        #endregion

        /// <summary>
        /// Works on a clone so the query being answered is not changed. With offset 20 and limit 10
        /// the link gets offset 30. A Last query has no next link, and a First query steps one item
        /// at a time.
        /// </summary>
        public static string GetNextQueryHref(FilterDtoQuery queryParams)
        {
            var localCopy = queryParams.GetClone();

            if (localCopy.Filter.Last)
                return null;

            if (localCopy.Filter.First)
            {
                localCopy.Filter.PageSize = 1;
            }

            // No comparison with the total count is made, so a next link is produced even past the
            // end.
            localCopy.Filter.PageNo = localCopy.Filter.PageNo + localCopy.Filter.PageSize;
            return localCopy.GetQueryStringFromParameters();
        }

        /// <summary>
        /// Resets the offset to 0 and keeps the page size, except for First or Last queries, which
        /// use a size of 1.
        /// </summary>
        public static string GetFirstQueryHref(FilterDtoQuery queryParams)
        {
            var localCopy = queryParams.GetClone();

            localCopy.Filter.PageNo = 0;

            if (localCopy.Filter.First || localCopy.Filter.Last)
            {
                localCopy.Filter.PageSize = 1;
            }

            return localCopy.GetQueryStringFromParameters();
        }

        /// <summary>
        /// With offset 20 and limit 10 the link gets offset 10. With offset 5 and limit 10 the
        /// result is -5, so null is returned instead of a link to offset 0.
        /// </summary>
        public static string GetPreviousQueryHref(FilterDtoQuery queryParams)
        {
            var localCopy = queryParams.GetClone();

            if (localCopy.Filter.First || localCopy.Filter.Last)
            {
                localCopy.Filter.PageSize = 1;
            }

            localCopy.Filter.PageNo = localCopy.Filter.PageNo - localCopy.Filter.PageSize;
            if (localCopy.Filter.PageNo < 0)
                return null;


            return localCopy.GetQueryStringFromParameters();
        }

        /// <summary>
        /// Shapes a backend result to match the query. A null source gives null. count returns only
        /// the total, first and last keep one item, and otherwise every item is copied.
        /// </summary>
        public static PagedResult<T> GetPagedResult<T>(this FilterDtoQuery query, IPagedResult<T> restObject) where T : class
        {
            // Created before the null check, so the returned object is the one filled by
            // InitializeResultData from the query.
            var resultData = new PagedResult<T>();
            try
            {
                if (restObject.NotAssigned())
                    return null;

                resultData.InitializeResultData(query);

                if (query.Filter.TotalCount || query.Filter.WithCount)
                {
                    resultData.TotalCount = restObject.TotalCount;

                    if (query.Filter.TotalCount)
                    {
                        // A count-only answer is a fresh object holding just the total, so it has
                        // none of the links or metadata that InitializeResultData set.
                        return new PagedResult<T> { TotalCount = resultData.TotalCount, Items = null };
                    }
                }

                // An empty item list returns early and skips the expand merge.
                if (!restObject.Items.Any())
                    return resultData;

                // First and Last take the first or last item the backend returned, so they pick
                // from the fetched items, not from the whole data set.
                if (query.Filter.First)
                {
                    resultData.Items = new List<T> { restObject.Items.FirstOrDefault() };
                }
                else if (query.Filter.Last)
                {
                    resultData.Items = new List<T> { restObject.Items.LastOrDefault() };
                }
                else
                {
                    resultData.Items = restObject.Items.ToList();
                }

                return query.MergeWithExpandResult(resultData);
            }
            catch (Exception ex)
            {
                // Any failure, including one raised while merging expand data, is rethrown as a
                // UserFriendlyException with a translated message and the original exception as
                // inner.
                throw new UserFriendlyException(LangApi.WebApiErrorCode17.Translate(), ex);
            }
        }

        /// <summary>
        /// Returns the same instance when there is nothing to expand. Otherwise it builds a new
        /// result with the same paging metadata and replaces each item with what InjectFrom returns
        /// for it under the query's filter.
        /// </summary>
        public static PagedResult<T> MergeWithExpandResult<T>(this FilterDtoQuery query, PagedResult<T> resultData) where T : class
        {
            if (resultData.NotAssigned() || !query.HasExpandOptions())
            {
                return resultData;
            }

            var localData = new PagedResult<T>
            {
                Count = resultData.Count,
                First = resultData.First,
                Next = resultData.Next,
                Meta = resultData.Meta,
                Previous = resultData.Previous,
                Limit = resultData.Limit,
                Offset = resultData.Offset,
                TotalCount = resultData.TotalCount,
                Items = new List<T>()
            };
            
            // Items keep their original order, one output item per input item.
            foreach (var item in resultData.Items)
            {
                localData.Items.Add(item.InjectFrom(item, query.Filter));
            }

            return localData;
        }
    }
}
