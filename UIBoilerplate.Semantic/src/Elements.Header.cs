/*
 * Builds h2 and h4 header tags from plain text or from a model member expression. The two For
 * variants share DisplayNameOf, and explicit text always overrides the name found from metadata.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class FormMenuExtensions
    {
        public static HtmlTag FormMenu(this HtmlHelper helper, string text)
        {
            return new HtmlTag("h2").AddClasses("ui", "header").Text(text);
        }
        public static HtmlTag FormMenuFor<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression, string text = null)
        {
            // The text argument wins when it is non-null. Only a null text triggers the metadata
            // lookup.
            var displayName = text ?? DisplayNameOf(helper, expression);
            return new HtmlTag("h2").AddClasses("ui", "header").Text(displayName);
        }
        private static string DisplayNameOf<T>(HtmlHelper<T> helper, Expression<Func<T, object>> expression)
        {
            // With Func<T, object>, a value-type member is boxed, so the body is a Convert node
            // wrapping the member access. A reference-type member is not wrapped, which leaves
            // member null here.
            var unary = expression.Body as UnaryExpression;
            var member = unary != null && unary.NodeType == ExpressionType.Convert ? unary.Operand as MemberExpression : null;
            // A missing Convert node or a member with no owning expression (a static member) falls
            // back to MVC's own DisplayNameFor.
            if (member == null || member.Expression == null)
                return helper.DisplayNameFor(expression).ToString();
            // A property is looked up on its declaring expression's type by name. Any other member
            // uses the metadata of the member's own type.
            var metadata = member.Member is PropertyInfo
                ? ModelMetadataProviders.Current.GetMetadataForProperty(null, member.Expression.Type, member.Member.Name)
                : ModelMetadataProviders.Current.GetMetadataForType(null, member.Type);
            // Name precedence is DisplayName, then PropertyName, then the raw member name.
            return metadata.DisplayName ?? metadata.PropertyName ?? member.Member.Name;
        }
        public static HtmlTag FormMenuItem(this HtmlHelper helper, string text)
        {
            return new HtmlTag("h4").AddClasses("ui", "header").Text(text);
        }
        public static HtmlTag FormMenuItemFor<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression, string text = null)
        {
            var displayName = text ?? DisplayNameOf(helper, expression);
            return new HtmlTag("h4").AddClasses("ui", "header").Text(displayName);
        }
    }
}
