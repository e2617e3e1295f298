/*
 * Renders model data through MVC metadata and reflection. ModelTable walks the current model's
 * property metadata, keeps what ShouldShow allows, and writes label, text box and validation
 * markup into one string inside a p tag. DisplayTable compiles an expression to reach a collection
 * on the model and appends each item's non-null property values to a table tag. DisplayTableRow
 * returns an empty NoTag whatever expression it is given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using UIBoilerplate.Extensions;
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic
{
    public static class TableExtensions
    {
        public static HtmlTag ModelTable<TModel>(this HtmlHelper<TModel> html)
        {
            ViewDataDictionary viewData = html.ViewContext.ViewData;
            TemplateInfo templateInfo = viewData.TemplateInfo;
            ModelMetadata modelMetadata = viewData.ModelMetadata;
            var sb = new StringBuilder();
            // ShouldShow keeps only properties shown for editing, skips complex types, and skips
            // any metadata the template has already visited, so the same object is not rendered
            // again.
            foreach (ModelMetadata propertyMetadata in modelMetadata.Properties.Where(pm => ShouldShow(pm, templateInfo)))
            {
                // When HideSurroundingHtml is set, the property gets only its text box, with no
                // label, no wrapper div and no validation message.
                if (!propertyMetadata.HideSurroundingHtml)
                {
                    string displayNameText = propertyMetadata.DisplayName;
                    if (!String.IsNullOrEmpty(displayNameText))
                    {
                        sb.AppendFormat(CultureInfo.InvariantCulture, "<div class=\"editor-label\">{0}</div>\r\n", displayNameText);
                    }
                    sb.Append("<div class=\"editor-field\">");
                }

                // The text box takes its name from the property and its value from the metadata's
                // current model value.
                sb.Append(html.TextBox(propertyMetadata.PropertyName, propertyMetadata.Model));

                if (!propertyMetadata.HideSurroundingHtml)
                {
                    sb.Append(" ");
                    sb.Append(html.ValidationMessage(propertyMetadata.PropertyName));
                    sb.Append("</div>\r\n");
                }
            }

            // The whole string is passed to Text unencoded, so the built markup is written inside
            // the p tag as it is.
            return new HtmlTag("p").Text(sb.ToString()).UnEncoded();
        }

        public static HtmlTag DisplayTableRow<TModel, TValue>(this HtmlHelper<TModel> html, Expression<Func<TModel, TValue>> itemExpression)
        {
            return new NoTag();
        }
        
        private static bool ShouldShow(ModelMetadata metadata, TemplateInfo templateInfo)
        {
            return metadata.ShowForEdit
                   && !metadata.IsComplexType
                   && !templateInfo.Visited(metadata);
        }

        public static HtmlTag DisplayTable<TModel, TValue>(this HtmlHelper<TModel> html, System.Linq.Expressions.Expression<Func<TModel, IEnumerable<TValue>>> propertyExpression)
            where TModel : class
        {
            // The expression is compiled and run again on every call, against the view's model.
            IEnumerable<TValue> models = propertyExpression.Compile()(html.ViewData.Model);
            var tag = new TableTag();

            // A null collection gives a NoTag instead of an empty table.
            if (models == null)
            {
                return new NoTag();
            }

            int i = 0;
            foreach (TValue model in models)
            {
                // Reflection runs on each item's runtime type, so properties of derived types are
                // included.
                PropertyInfo[] propertyInfo = model.GetType().GetProperties();
                string modelName = model.GetType().FullName;
                foreach (PropertyInfo p in propertyInfo)
                {
                    object value = p.GetValue(model, null);
                    // The key is the type's full name, a dot and the property name; for example,
                    // Age on My.App.Person gives "My.App.Person.Age".
                    string propertyName = modelName + "." + p.Name;
                    // Null values are skipped. Each value is its own p element, appended straight
                    // to the table with no row grouping, so an item with three non-null,
                    // non-hidden properties adds three p elements.
                    if (!html.IsHidden(propertyName) && value != null)
                    {
                        tag.Append(
                            new HtmlTag("p").Text(value.ToString())
                            );
                    }
                }
                i++;
            }

            return tag;
        }
    }
}
