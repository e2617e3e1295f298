// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET Core), not served by any registry here:
// the grid/list data source request, its model binder and ToDataSourceResult with real paging,
// sorting and filtering over in-memory data. Written from the callers in the B2E web UI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Kendo.Mvc
{
    public enum ListSortDirection { Ascending, Descending }

    public enum FilterCompositionLogicalOperator { And, Or }

    /// <summary>
    /// Kendo's own FilterOperator also has IsNullOrEmpty and IsNotNullOrEmpty. This stub lacks
    /// both, so the operator table below has no token for them.
    /// </summary>
    public enum FilterOperator
    {
        IsLessThan, IsLessThanOrEqualTo, IsEqualTo, IsNotEqualTo, IsGreaterThanOrEqualTo, IsGreaterThan,
        StartsWith, EndsWith, Contains, IsContainedIn, DoesNotContain, IsNull, IsNotNull, IsEmpty, IsNotEmpty
    }

    public class SortDescriptor
    {
        public SortDescriptor() { }
        public SortDescriptor(string member, ListSortDirection order) { Member = member; SortDirection = order; }
        public string Member { get; set; }
        public ListSortDirection SortDirection { get; set; }
    }

    public class GroupDescriptor : SortDescriptor
    {
        public string MemberType { get; set; }
    }

    public interface IFilterDescriptor
    {
        bool Matches(object item);
    }

    public class FilterDescriptor : IFilterDescriptor
    {
        public string Member { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }

        /// <summary>
        /// Kendo's FilterDescriptor has no Matches method; it turns itself into an expression tree
        /// for the query provider. This stub tests one object at a time through reflection, so
        /// ToDataSourceResult can only filter in memory.
        /// </summary>
        public bool Matches(object item)
        {
            var actual = MemberAccess.GetMemberValue(item, Member);
            if (Operator == FilterOperator.IsNull) return actual == null;
            if (Operator == FilterOperator.IsNotNull) return actual != null;
            if (Operator == FilterOperator.IsEmpty) return string.Empty.Equals(actual);
            if (Operator == FilterOperator.IsNotEmpty) return !string.Empty.Equals(actual);
            switch (Operator)
            {
                case FilterOperator.StartsWith:
                case FilterOperator.EndsWith:
                case FilterOperator.Contains:
                case FilterOperator.DoesNotContain:
                case FilterOperator.IsContainedIn:
                    var a = Convert.ToString(actual, CultureInfo.InvariantCulture) ?? "";
                    var v = Convert.ToString(Value, CultureInfo.InvariantCulture) ?? "";
                    var cmp = StringComparison.OrdinalIgnoreCase;
                    if (Operator == FilterOperator.StartsWith) return a.StartsWith(v, cmp);
                    if (Operator == FilterOperator.EndsWith) return a.EndsWith(v, cmp);
                    if (Operator == FilterOperator.Contains) return a.IndexOf(v, cmp) >= 0;
                    if (Operator == FilterOperator.DoesNotContain) return a.IndexOf(v, cmp) < 0;
                    return v.IndexOf(a, cmp) >= 0;
            }
            int c = MemberAccess.Compare(actual, Value);
            switch (Operator)
            {
                case FilterOperator.IsEqualTo: return c == 0;
                case FilterOperator.IsNotEqualTo: return c != 0;
                case FilterOperator.IsLessThan: return c < 0;
                case FilterOperator.IsLessThanOrEqualTo: return c <= 0;
                case FilterOperator.IsGreaterThan: return c > 0;
                default: return c >= 0;
            }
        }
    }

    public class CompositeFilterDescriptor : IFilterDescriptor
    {
        public FilterCompositionLogicalOperator LogicalOperator { get; set; }
        public IList<IFilterDescriptor> FilterDescriptors { get; } = new List<IFilterDescriptor>();

        public bool Matches(object item)
        {
            return LogicalOperator == FilterCompositionLogicalOperator.And
                ? FilterDescriptors.All(f => f.Matches(item))
                : FilterDescriptors.Any(f => f.Matches(item));
        }
    }

    /// <summary>Parses the grid's filter expression, e.g. "(Name~contains~'a'~and~Age~gt~3)".</summary>
    public static class FilterDescriptorFactory
    {
        static readonly Dictionary<string, FilterOperator> Operators = new Dictionary<string, FilterOperator>
        {
            { "eq", FilterOperator.IsEqualTo }, { "neq", FilterOperator.IsNotEqualTo }, { "ne", FilterOperator.IsNotEqualTo },
            { "lt", FilterOperator.IsLessThan }, { "lte", FilterOperator.IsLessThanOrEqualTo }, { "le", FilterOperator.IsLessThanOrEqualTo },
            { "gt", FilterOperator.IsGreaterThan }, { "gte", FilterOperator.IsGreaterThanOrEqualTo }, { "ge", FilterOperator.IsGreaterThanOrEqualTo },
            { "startswith", FilterOperator.StartsWith }, { "endswith", FilterOperator.EndsWith }, { "contains", FilterOperator.Contains },
            { "substringof", FilterOperator.Contains }, { "doesnotcontain", FilterOperator.DoesNotContain }, { "isnull", FilterOperator.IsNull },
            { "isnotnull", FilterOperator.IsNotNull }, { "isempty", FilterOperator.IsEmpty }, { "isnotempty", FilterOperator.IsNotEmpty }
        };

        public static IList<IFilterDescriptor> Create(string input)
        {
            var result = new List<IFilterDescriptor>();
            if (string.IsNullOrWhiteSpace(input)) return result;
            var tokens = Tokenize(input);
            int pos = 0;
            result.Add(ParseOr(tokens, ref pos));
            return result;
        }

        static List<string> Tokenize(string s)
        {
            var list = new List<string>(); int i = 0;
            while (i < s.Length)
            {
                char ch = s[i];
                if (ch == '(' || ch == ')') { list.Add(ch.ToString()); i++; }
                else if (ch == '~') i++;
                else if (ch == '\'')
                {
                    var sb = new System.Text.StringBuilder("'"); i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                        if (s[i] == '\'') { i++; break; }
                        sb.Append(s[i++]);
                    }
                    list.Add(sb.ToString());
                }
                else
                {
                    int st = i;
                    while (i < s.Length && s[i] != '~' && s[i] != '(' && s[i] != ')') i++;
                    list.Add(s.Substring(st, i - st));
                }
            }
            return list;
        }

        static IFilterDescriptor ParseOr(List<string> t, ref int p) => ParseLogical(t, ref p, "or", FilterCompositionLogicalOperator.Or, ParseAnd);
        static IFilterDescriptor ParseAnd(List<string> t, ref int p) => ParseLogical(t, ref p, "and", FilterCompositionLogicalOperator.And, ParsePrimary);

        delegate IFilterDescriptor Parser(List<string> t, ref int p);

        static IFilterDescriptor ParseLogical(List<string> t, ref int p, string word, FilterCompositionLogicalOperator op, Parser next)
        {
            var first = next(t, ref p);
            if (p >= t.Count || t[p] != word) return first;
            var composite = new CompositeFilterDescriptor { LogicalOperator = op };
            composite.FilterDescriptors.Add(first);
            while (p < t.Count && t[p] == word) { p++; composite.FilterDescriptors.Add(next(t, ref p)); }
            return composite;
        }

        static IFilterDescriptor ParsePrimary(List<string> t, ref int p)
        {
            if (t[p] == "(") { p++; var inner = ParseOr(t, ref p); p++; return inner; }
            var member = t[p++];
            var op = Operators[t[p++].ToLowerInvariant()];
            object value = null;
            if (op != FilterOperator.IsNull && op != FilterOperator.IsNotNull && op != FilterOperator.IsEmpty && op != FilterOperator.IsNotEmpty)
                value = ParseValue(t[p++]);
            return new FilterDescriptor { Member = member, Operator = op, Value = value };
        }

        static object ParseValue(string token)
        {
            if (token.StartsWith("'")) return token.Substring(1);
            // kendo.aspnetmvc writes a date as datetime'2027-01-11T00-00-00'.
            if (token.StartsWith("datetime'")) return DateTime.ParseExact(token.Substring(9).TrimEnd('\''), "yyyy-MM-ddTHH-mm-ss", CultureInfo.InvariantCulture);
            if (token == "true" || token == "false") return token == "true";
            if (token == "null") return null;
            if (decimal.TryParse(token, NumberStyles.Any, CultureInfo.InvariantCulture, out var d)) return d;
            return token;
        }
    }
}

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc;

    /// <summary>
    /// Kendo's DataSourceRequest also carries Aggregates, and its DataSourceResult carries
    /// AggregateResults. This stub neither binds nor returns aggregates, and the binder ignores the
    /// request's aggregate value.
    /// </summary>
    public class DataSourceRequest
    {
        public DataSourceRequest()
        {
            Page = 1;
            Sorts = new List<SortDescriptor>();
            Filters = new List<IFilterDescriptor>();
            Groups = new List<GroupDescriptor>();
        }
        public int Page { get; set; }
        public int PageSize { get; set; }
        public IList<SortDescriptor> Sorts { get; set; }
        public IList<IFilterDescriptor> Filters { get; set; }
        public IList<GroupDescriptor> Groups { get; set; }
    }

    public class DataSourceResult
    {
        public IEnumerable Data { get; set; }
        public int Total { get; set; }
        public object Errors { get; set; }
    }

    /// <summary>Binds page, pageSize, sort ("A-asc~B-desc"), group and filter from the request.</summary>
    public class DataSourceRequestAttribute : ModelBinderAttribute
    {
        public DataSourceRequestAttribute() { BinderType = typeof(DataSourceRequestModelBinder); }
    }

    public class DataSourceRequestModelBinder : IModelBinder
    {
        public Task BindModelAsync(ModelBindingContext bindingContext)
        {
            var request = new DataSourceRequest();
            string Get(string key) => bindingContext.ValueProvider.GetValue(key).FirstValue;
            if (int.TryParse(Get("page"), out var page)) request.Page = page;
            if (int.TryParse(Get("pageSize"), out var size)) request.PageSize = size;
            request.Sorts = ParseSorts(Get("sort")).ToList();
            request.Groups = ParseSorts(Get("group")).Select(s => new GroupDescriptor { Member = s.Member, SortDirection = s.SortDirection }).ToList();
            request.Filters = FilterDescriptorFactory.Create(Get("filter"));
            bindingContext.Result = ModelBindingResult.Success(request);
            return Task.CompletedTask;
        }

        static IEnumerable<SortDescriptor> ParseSorts(string value)
        {
            if (string.IsNullOrEmpty(value)) yield break;
            foreach (var part in value.Split('~'))
            {
                var i = part.LastIndexOf('-');
                if (i < 0) { yield return new SortDescriptor(part, ListSortDirection.Ascending); continue; }
                yield return new SortDescriptor(part.Substring(0, i),
                    part.Substring(i + 1) == "desc" ? ListSortDirection.Descending : ListSortDirection.Ascending);
            }
        }
    }
}

namespace Kendo.Mvc.Extensions
{
    using Kendo.Mvc;
    using Kendo.Mvc.UI;

    public static class QueryableExtensions
    {
        /// <summary>
        /// Kendo's version works over IQueryable and builds expression trees, so a database
        /// provider can run the filter, sort and page itself; this stub enumerates everything in
        /// memory. Groups here only add leading sort keys. Where Kendo returns grouped items
        /// (AggregateFunctionsGroup) when Groups is not empty, Data stays a flat list of items.
        /// </summary>
        public static DataSourceResult ToDataSourceResult(this IEnumerable enumerable, DataSourceRequest request)
        {
            var items = enumerable == null ? new List<object>() : enumerable.Cast<object>();
            foreach (var f in request.Filters ?? new List<IFilterDescriptor>())
            {
                var filter = f;
                items = items.Where(i => filter.Matches(i));
            }
            var sorts = (request.Groups ?? new List<GroupDescriptor>()).Cast<SortDescriptor>().Concat(request.Sorts ?? new List<SortDescriptor>()).ToList();
            IOrderedEnumerable<object> ordered = null;
            foreach (var s in sorts)
            {
                var sort = s;
                Func<object, object> key = i => MemberAccess.GetMemberValue(i, sort.Member);
                var comparer = Comparer<object>.Create(MemberAccess.Compare);
                ordered = ordered == null
                    ? (sort.SortDirection == ListSortDirection.Ascending ? items.OrderBy(key, comparer) : items.OrderByDescending(key, comparer))
                    : (sort.SortDirection == ListSortDirection.Ascending ? ordered.ThenBy(key, comparer) : ordered.ThenByDescending(key, comparer));
            }
            var list = (ordered ?? items).ToList();
            var result = new DataSourceResult { Total = list.Count };
            IEnumerable<object> page = list;
            if (request.PageSize > 0)
                page = list.Skip((Math.Max(request.Page, 1) - 1) * request.PageSize).Take(request.PageSize);
            result.Data = page.ToList();
            return result;
        }

        public static DataSourceResult ToDataSourceResult<TModel, TResult>(this IEnumerable<TModel> enumerable, DataSourceRequest request, Func<TModel, TResult> selector)
        {
            var result = ((IEnumerable)enumerable).ToDataSourceResult(request);
            result.Data = result.Data.Cast<TModel>().Select(selector).ToList();
            return result;
        }

        public static Task<DataSourceResult> ToDataSourceResultAsync(this IEnumerable enumerable, DataSourceRequest request)
        {
            return Task.FromResult(enumerable.ToDataSourceResult(request));
        }
    }
}

namespace Kendo.Mvc
{
    internal static class MemberAccess
    {
        internal static object GetMemberValue(object item, string member)
        {
            object current = item;
            foreach (var part in (member ?? "").Split('.'))
            {
                if (current == null) return null;
                if (current is IDictionary<string, object> dict) { dict.TryGetValue(part, out current); continue; }
                var prop = current.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                current = prop?.GetValue(current);
            }
            return current;
        }

        internal static int Compare(object a, object b)
        {
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() != b.GetType())
            {
                try
                {
                    var target = Nullable.GetUnderlyingType(a.GetType()) ?? a.GetType();
                    b = target.IsEnum ? Enum.Parse(target, Convert.ToString(b, CultureInfo.InvariantCulture), true)
                                      : Convert.ChangeType(b, target, CultureInfo.InvariantCulture);
                }
                catch (Exception) { return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase); }
            }
            if (a is string sa) return string.Compare(sa, (string)b, StringComparison.OrdinalIgnoreCase);
            return a is IComparable ca ? ca.CompareTo(b) : 0;
        }
    }
}
