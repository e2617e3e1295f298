/*
 * Describes a filter tree in a serializable form, evaluates it in memory, and combines it with
 * sort keys to produce one page of results. Leaves of NCriteria are a field path, a comparison and
 * a value; groups join two criteria with And or Or. Matches walks the tree, and each leaf reads
 * its field through ReadField and hands it to Compare. Compare relies on Order, which converts the
 * expected value to the field's type before comparing. NOrder.Sort reads its keys through the same
 * ReadField, and NPagedResult.Create chains Apply, Sort and Skip/Take.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.Core.DataAccess.Criteria
{
    /// <summary>
    /// Comparison of a criterion. The parts spell the same comparison several ways
    /// (Equal/Eq/EQ/EqualTo/_equal, GE/GreaterThanOrEqual …), so those names share a value.
    /// </summary>
    public enum NCrType
    {
        Equal = 0,
        Eq = Equal,
        EQ = Equal,
        EqualTo = Equal,
        _equal = Equal,
        NotEqual = 1,
        GreaterThan = 2,
        GT = GreaterThan,
        GreaterThanOrEqual = 3,
        GE = GreaterThanOrEqual,
        LessThan = 4,
        LT = LessThan,
        LessThanOrEqual = 5,
        LE = LessThanOrEqual,
        Like = 6,
        Contains = 7,
        StartsWith = 8,
        EndsWith = 9,
        In = 10,
        IsNull = 11,
        IsNotNull = 12,
        /// <summary>A named parameter that the data layer handles itself; it does not filter in memory.</summary>
        CustomParam = 13
    }

    /// <summary>
    /// None marks a leaf; And and Or mark a group whose operands are Left and Right.
    /// </summary>
    public enum NCrOperator
    {
        None,
        And,
        Or
    }

    /// <summary>
    /// A filter: either one comparison (Field Type Value) or two criteria joined by And/Or.
    /// Combine with &amp; and |; a null side is ignored, so c &amp;= x works from an empty start.
    /// Matches tests an object by its properties (Like takes % and _ wildcards).
    /// </summary>
    [DataContract]
    public class NCriteria
    {
        public NCriteria()
        {
        }

        public NCriteria(string field, NCrType type, object value) : this(field, type, value, true)
        {
        }

        /// <summary>ignoreCase: text comparisons ignore case (true unless told otherwise).</summary>
        public NCriteria(string field, NCrType type, object value, bool ignoreCase)
        {
            Field = field;
            Type = type;
            Value = value;
            IgnoreCase = ignoreCase;
        }

        /// <summary>
        /// Path of the value to test; dots step into nested properties or dictionary keys, as
        /// ReadField walks them.
        /// </summary>
        [DataMember] public string Field { get; set; }
        [DataMember] public NCrType Type { get; set; }
        [DataMember] public object Value { get; set; }
        [DataMember] public bool IgnoreCase { get; set; }
        /// <summary>
        /// None, the default, makes this a leaf: Field, Type and Value are used and Left and Right
        /// are ignored.
        /// </summary>
        [DataMember] public NCrOperator Operator { get; set; }
        [DataMember] public NCriteria Left { get; set; }
        [DataMember] public NCriteria Right { get; set; }

        public bool IsGroup
        {
            get { return Operator != NCrOperator.None; }
        }

        public static NCriteria operator &(NCriteria left, NCriteria right)
        {
            return Join(left, right, NCrOperator.And);
        }

        public static NCriteria operator |(NCriteria left, NCriteria right)
        {
            return Join(left, right, NCrOperator.Or);
        }

        private static NCriteria Join(NCriteria left, NCriteria right, NCrOperator op)
        {
            // Two null sides give null, and a single null side returns the other one unchanged, so
            // no one-sided group is built.
            if (left == null) return right;
            if (right == null) return left;
            return new NCriteria { Left = left, Right = right, Operator = op };
        }

        public bool Matches(object item)
        {
            switch (Operator)
            {
                // A missing operand counts as true under And and false under Or.
                case NCrOperator.And: return (Left == null || Left.Matches(item)) && (Right == null || Right.Matches(item));
                case NCrOperator.Or: return (Left != null && Left.Matches(item)) || (Right != null && Right.Matches(item));
            }
            // CustomParam leaves never exclude an item, whatever their value.
            if (Type == NCrType.CustomParam) return true;
            return Compare(ReadField(item, Field), Type, Value, IgnoreCase);
        }

        public IEnumerable<T> Apply<T>(IEnumerable<T> items)
        {
            // Lazy: Matches runs for each item only when the result is enumerated.
            return items.Where(i => Matches(i));
        }

        public override string ToString()
        {
            // Groups print recursively in parentheses as (left operator right), and each leaf
            // prints as field, type and value separated by spaces.
            if (IsGroup) return "(" + Left + " " + Operator + " " + Right + ")";
            return Field + " " + Type + " " + Value;
        }

        internal static object ReadField(object item, string path)
        {
            var current = item;
            // A null path is read as one empty name. Once a step yields null the walk stops with
            // null, so A.B on an item whose A is null gives null rather than an error.
            foreach (var name in (path ?? string.Empty).Split('.'))
            {
                if (current == null) return null;
                var dict = current as IDictionary;
                // Dictionaries are read by key, and a missing key gives null instead of throwing.
                if (dict != null) { current = dict.Contains(name) ? dict[name] : null; continue; }
                // Property names match case-insensitively; an unknown name throws
                // ArgumentException naming the whole path.
                var p = current.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p == null) throw new ArgumentException("Unknown field: " + path);
                current = p.GetValue(current, null);
            }
            return current;
        }

        private static bool Compare(object actual, NCrType type, object expected, bool ignoreCase)
        {
            switch (type)
            {
                case NCrType.IsNull: return actual == null;
                case NCrType.IsNotNull: return actual != null;
                case NCrType.In:
                    var list = expected as IEnumerable;
                    // A string is an IEnumerable of chars, so it is refused as an In list. Each
                    // list entry is compared through Order, so "3" in the list matches an int
                    // field of 3.
                    return list != null && !(expected is string) && list.Cast<object>().Any(v => Order(actual, v, ignoreCase) == 0);
            }
            // Text tests compare the invariant-culture text of both values with ordinal rules; a
            // null on either side never matches.
            if (type == NCrType.Like || type == NCrType.Contains || type == NCrType.StartsWith || type == NCrType.EndsWith)
            {
                if (actual == null || expected == null) return false;
                var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
                var a = Convert.ToString(actual, CultureInfo.InvariantCulture);
                var e = Convert.ToString(expected, CultureInfo.InvariantCulture);
                switch (type)
                {
                    case NCrType.Contains: return a.IndexOf(e, comparison) >= 0;
                    case NCrType.StartsWith: return a.StartsWith(e, comparison);
                    case NCrType.EndsWith: return a.EndsWith(e, comparison);
                    default: return Like(a, e, ignoreCase);
                }
            }
            if (actual == null || expected == null)
            {
                // Only equality tests can pass with a null: Equal when both are null, NotEqual
                // when exactly one is. Ordering tests return false.
                var same = actual == null && expected == null;
                return type == NCrType.Equal ? same : type == NCrType.NotEqual && !same;
            }
            // Order returns a negative, zero or positive number. E.g. an actual 5 with expected
            // "7" converts "7" to 7 and yields a negative number, so LessThan holds.
            var order = Order(actual, expected, ignoreCase);
            switch (type)
            {
                case NCrType.Equal: return order == 0;
                case NCrType.NotEqual: return order != 0;
                case NCrType.GreaterThan: return order > 0;
                case NCrType.GreaterThanOrEqual: return order >= 0;
                case NCrType.LessThan: return order < 0;
                case NCrType.LessThanOrEqual: return order <= 0;
            }
            // A Type value not handled by the branches above matches nothing.
            return false;
        }

        /// <summary>Compares actual with expected converted to actual's type (criteria values often come as text).</summary>
        private static int Order(object actual, object expected, bool ignoreCase)
        {
            // Null orders before any value, and two nulls are equal.
            if (actual == null || expected == null) return actual == expected ? 0 : (actual == null ? -1 : 1);
            var type = actual.GetType();
            object converted = expected;
            // Conversion is tried only when the runtime types differ, and its result has actual's
            // type.
            if (expected.GetType() != type)
            {
                try
                {
                    // An enum field parses text case-insensitively or takes a number. An enum
                    // value against a numeric field becomes that field's raw number through Raw.
                    if (type.IsEnum) converted = expected is string ? Enum.Parse(type, (string)expected, true) : Enum.ToObject(type, expected);
                    else if (expected is Enum && type.IsPrimitive) converted = Raw(Convert.ToInt64(expected), type);
                    else if (type == typeof(Guid)) converted = Guid.Parse(expected.ToString());
                    else if (type == typeof(bool) && expected is string) converted = bool.Parse((string)expected);
                    else converted = Convert.ChangeType(expected, type, CultureInfo.InvariantCulture);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
                {
                    // A value that can't be converted, e.g. "x" against an int 5, falls back to
                    // comparing both as invariant text, "5" against "x".
                    return string.Compare(Convert.ToString(actual, CultureInfo.InvariantCulture), Convert.ToString(expected, CultureInfo.InvariantCulture),
                        ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
                }
            }
            var s = actual as string;
            // Strings compare ordinally, ignoring case when asked.
            if (s != null) return string.Compare(s, (string)converted, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
            var c = actual as IComparable;
            if (c != null) return c.CompareTo(converted);
            // Values that aren't IComparable can only be equal (0) or not (1), so ordering tests
            // see an unequal value as greater.
            return Equals(actual, converted) ? 0 : 1;
        }

        /// <summary>An enum's value as the raw number a field of this type holds (None = -1 is the byte 255).</summary>
        private static object Raw(long value, Type type)
        {
            // unchecked lets out-of-range values wrap instead of throwing, e.g. -1 as ushort is
            // 65535.
            unchecked
            {
                switch (System.Type.GetTypeCode(type))
                {
                    case TypeCode.SByte: return (sbyte)value;
                    case TypeCode.Byte: return (byte)value;
                    case TypeCode.Int16: return (short)value;
                    case TypeCode.UInt16: return (ushort)value;
                    case TypeCode.Int32: return (int)value;
                    case TypeCode.UInt32: return (uint)value;
                    case TypeCode.UInt64: return (ulong)value;
                    // Int64 and every other type go through Convert.ChangeType.
                    default: return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                }
            }
        }

        private static bool Like(string text, string pattern, bool ignoreCase)
        {
            // % and _ are not regex metacharacters, so Regex.Escape leaves them for the
            // replacements and everything else matches literally. E.g. a%c_ becomes ^a.*c.$ and
            // matches abbcd. The anchors require the whole text to match.
            var regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            // Singleline lets . and .* also match line breaks.
            var options = System.Text.RegularExpressions.RegexOptions.Singleline;
            if (ignoreCase) options |= System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            return System.Text.RegularExpressions.Regex.IsMatch(text, regex, options);
        }
    }

    /// <summary>
    /// Ascending and Descending are aliases that share the values of Asc and Desc.
    /// </summary>
    public enum NOrderDir
    {
        Asc = 0,
        Ascending = Asc,
        Desc = 1,
        Descending = Desc
    }

    /// <summary>One sort key: a member (property path) and a direction.</summary>
    [DataContract]
    public class NOrder
    {
        public NOrder()
        {
        }

        public NOrder(string memberName, NOrderDir sortDir)
        {
            MemberName = memberName;
            SortDir = sortDir;
        }

        [DataMember] public string MemberName { get; set; }
        [DataMember] public NOrderDir SortDir { get; set; }

        /// <summary>Sorts items by the given keys, the first key first.</summary>
        public static IEnumerable<T> Sort<T>(IEnumerable<T> items, IEnumerable<NOrder> orders)
        {
            IOrderedEnumerable<T> sorted = null;
            // A null key list leaves the items in their original order.
            foreach (var o in orders ?? Enumerable.Empty<NOrder>())
            {
                // The key lambda captures its own copy of the current order.
                var order = o;
                Func<T, object> key = i => NCriteria.ReadField(i, order.MemberName);
                if (sorted == null)
                    sorted = order.SortDir == NOrderDir.Desc ? items.OrderByDescending(key, Comparer<object>.Default) : items.OrderBy(key, Comparer<object>.Default);
                else
                    sorted = order.SortDir == NOrderDir.Desc ? sorted.ThenByDescending(key, Comparer<object>.Default) : sorted.ThenBy(key, Comparer<object>.Default);
            }
            // The sort is lazy, so keys are read only when the result is enumerated.
            return sorted ?? items;
        }
    }

    /// <summary>One page of a result: the items of page PageNumber (1-based) and the total count.</summary>
    public class NPagedResult<T>
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public IList<T> PageOfResults { get; set; }
        public int Total { get; set; }

        /// <summary>Filters, sorts and cuts out one page of items. pageSize 0 or less gives every item on page 1.</summary>
        public static NPagedResult<T> Create(IEnumerable<T> items, NCriteria criteria, int pageNumber, int pageSize, IEnumerable<NOrder> orders)
        {
            // Materialized once, so Total counts every filtered item and not just the page; a null
            // criteria keeps every item.
            var filtered = (criteria == null ? items : criteria.Apply(items)).ToList();
            var sorted = NOrder.Sort(filtered, orders);
            // Page numbers below 1 become 1.
            if (pageNumber < 1) pageNumber = 1;
            // E.g. 25 filtered items with pageSize 10 and page 3: skip 20 and take 10, which
            // leaves the last 5. A page past the end is empty.
            var page = pageSize > 0 ? sorted.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList() : sorted.ToList();
            return new NPagedResult<T> { PageNumber = pageNumber, PageSize = pageSize, PageOfResults = page, Total = filtered.Count };
        }
    }
}
