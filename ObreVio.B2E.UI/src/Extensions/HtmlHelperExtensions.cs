/*
 * Static helpers used by views and by the Hr widget builders. They build element ids from
 * expressions, render every model-state error as its own span, and pick the product logo from the
 * Web API product configuration. They also expose the HrKendo entry point to the custom widget
 * factory. The two Merge methods copy property metadata into a widget's HTML attribute dictionary
 * and edit it in place. The Hr builders and text areas call them just before rendering.
 */
using ObreVio.Lib.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ObreVio.Objects.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.ViewFeatures.Internal;
using ObreVio.B2E.UI.Fluent;
using ObreVio.B2E.UI.Configuration;
using System.Runtime.CompilerServices;
using ObreVio.B2E.UI.MetaData;

[assembly: InternalsVisibleTo("ObreVio.B2E.UI.Evotional")]
namespace ObreVio.B2E.UI.Extensions
{
    public static class HtmlHelperExtensions
    {
        public const string TigerHrLoginLogoPath = "/IKB2E/images/loginLogo/tigerhr-login-logo.png";
        public const string DorlevelHrLoginLogoPath = "/IKB2E/images/loginLogo/netsishr-login-logo.png";
        public static string GetPropertyName<TModel>(this IHtmlHelper<TModel> htmlHelper, Expression<Func<TModel, object>> propertyNameExpr)
        {
            // Dots in a member path become underscores, so x => x.Address.City gives
            // "Address_City".
            var propertyName = ExpressionHelper.GetExpressionText(propertyNameExpr).Replace('.', '_');
            return propertyName;
        }

        public static IHtmlContent HrValidationSummary(this IHtmlHelper htmlHelper, ModelStateDictionary modelState)
        {
            var topDivTagBuilder = new TagBuilder("div");

            // Errors from every model-state entry are flattened into one list, so property-level
            // and model-level errors all show up without field names.
            var messages = modelState.SelectMany(x => x.Value.Errors);

            foreach (var message in messages)
            {
                var messageSpanTag = CreateValidationMessageSpan(message.ErrorMessage);

                topDivTagBuilder.InnerHtml.AppendHtml(messageSpanTag);
            }

            return topDivTagBuilder;
        }

        static TagBuilder CreateValidationMessageSpan(string message)
        {
            var builder = new TagBuilder("span");
            builder.AddCssClass("custom-validation-msg");
            builder.AddCssClass("d-block");
            // Append encodes the message as text, so markup inside an error message is shown
            // literally.
            builder.InnerHtml.Append(message);

            return builder;
        }

        public static IHtmlContent HrProductLogo(this IHtmlHelper htmlHelper)
        {
            var builder = new TagBuilder("img");

            builder.AddCssClass("logo-pic");

            // When no product configuration is loaded, the img is rendered without a src.
            if (ConfigurationHelper.WebApiProductConf != null)
            {
                if (ConfigurationHelper.WebApiProductConf.IsLogo)
                {
                    builder.Attributes.Add("src", TigerHrLoginLogoPath);
                }
                else
                {
                    builder.Attributes.Add("src", DorlevelHrLoginLogoPath);
                }
            }

            return builder;
        }

        public static HrWidgetFactory<TModel> HrKendo<TModel>(this IHtmlHelper<TModel> helper)
        {
            return new HrWidgetFactory<TModel>(helper);
        }

        public static void MergeRequired(PropertyMetaData propertyMetaData, IDictionary<string, object> htmlAttributes)
        {
            if (propertyMetaData == null)
            {
                throw new ArgumentNullException(nameof(propertyMetaData));
            }

            if (htmlAttributes == null)
            {
                throw new ArgumentNullException(nameof(htmlAttributes));
            }

            // This only acts when the caller already set a required attribute. A caller-given
            // validationmessage wins; otherwise the metadata's RequiredErrorMessage is used, and
            // the result is written under validationMessage.
            if (htmlAttributes.ContainsKey("required"))
            {
                htmlAttributes.TryGetValue("validationmessage", out var message);

                var errorMessage = message != null ? message.ToString() : propertyMetaData.RequiredErrorMessage;

                htmlAttributes["validationMessage"] = errorMessage;
            }
        }

        public static void MergeMaxLength(PropertyMetaData propertyMetaData, IDictionary<string, object> htmlAttributes)
        {
            if (propertyMetaData == null)
            {
                throw new ArgumentNullException(nameof(propertyMetaData));
            }

            if (htmlAttributes == null)
            {
                throw new ArgumentNullException(nameof(htmlAttributes));
            }

            htmlAttributes.TryGetValue("maxlength", out var length);
            // A missing maxlength counts as 0, meaning the caller set no limit.
            int maxLength = length != null ? Convert.ToInt32(length) : 0;

            if (propertyMetaData.MaxLength.HasValue)
            {

                // When both limits are set, the smaller one wins: metadata 50 with caller 80 gives
                // 50, and metadata 50 with caller 20 gives 20. Without a caller limit, the
                // metadata value is used.
                htmlAttributes["maxlength"] = maxLength <= 0 ? propertyMetaData.MaxLength.Value : propertyMetaData.MaxLength.Value < maxLength ? propertyMetaData.MaxLength.Value : maxLength;
            }
            else if (maxLength > 0)
            {
                htmlAttributes["maxlength"] = maxLength;
            }
        }
    }
}
