// Stand-in for Ploeh.Hyprlinkr (not served by any registry here): GetLink builds the absolute URL
// of the action that an expression calls, from the action's attribute route and the argument values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web.Http;
using System.Web.Http.Routing;

namespace Ploeh.Hyprlinkr
{
    public static class UrlHelperExtensions
    {
        private static readonly Regex Parameter = new Regex(@"\{\*?(\w+)(:[^}?]*)?\??\}");

        public static Uri GetLink<T>(this UrlHelper url, Expression<Func<T, object>> method)
        {
            var body = method.Body is UnaryExpression convert && convert.NodeType == ExpressionType.Convert ? convert.Operand : method.Body;
            var call = body as MethodCallExpression
                ?? throw new ArgumentException("The expression must call an action method.", nameof(method));
            var action = call.Method;
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var parameters = action.GetParameters();
            for (var i = 0; i < parameters.Length; i++)
                values[parameters[i].Name] = Expression.Lambda(call.Arguments[i]).Compile().DynamicInvoke();

            // An action without a RouteAttribute throws here, and route names and convention
            // routes are never consulted; Hyprlinkr's default dispatcher instead builds links
            // through the route named "API Default".
            var route = action.GetCustomAttribute<RouteAttribute>()
                ?? throw new InvalidOperationException($"{action.DeclaringType.Name}.{action.Name} has no attribute route.");
            var prefix = action.DeclaringType.GetCustomAttribute<RoutePrefixAttribute>()?.Prefix;
            var template = route.Template ?? "";
            var path = template.StartsWith("~/") ? template.Substring(2)
                : string.IsNullOrEmpty(prefix) ? template
                : template.Length == 0 ? prefix : prefix + "/" + template;

            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            path = Parameter.Replace(path, m =>
            {
                used.Add(m.Groups[1].Value);
                return values.TryGetValue(m.Groups[1].Value, out var v) && v != null ? Uri.EscapeDataString(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)) : "";
            }).TrimEnd('/');

            var query = string.Join("&", values
                .Where(v => !used.Contains(v.Key) && v.Value != null && (v.Value is string || v.Value.GetType().IsValueType))
                .Select(v => Uri.EscapeDataString(v.Key) + "=" + Uri.EscapeDataString(Convert.ToString(v.Value, System.Globalization.CultureInfo.InvariantCulture))));

            return new Uri(url.Request.RequestUri, "/" + path + (query.Length > 0 ? "?" + query : ""));
        }
    }
}
