/*
 * Extends Kendo's widget factory, which views reach through HrKendo, so that widgets bound to
 * model expressions pick up per-property metadata from MetaDataReader. Each For method resolves
 * the expression's ModelExplorer and looks up metadata by container type and property name. It
 * then either hands the metadata to an Hr builder, which merges it at render time, or merges it
 * into the HTML attributes at once. Date pickers also take their format from the edit format
 * string and their bounds from a Range attribute. The enum helpers build combo boxes and radio
 * buttons with the shared control-form class.
 */
using ObreVio.Lib.Helpers.General;
using Kendo.Mvc.UI.Fluent;
using Kendo.Mvc.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using ObreVio.Objects.Domain.General;
using ObreVio.Resources;
using System.Runtime.CompilerServices;
using ObreVio.B2E.UI.Extensions;
using Microsoft.AspNetCore.Routing;
using ObreVio.B2E.UI.MetaData;

[assembly: InternalsVisibleTo("ObreVio.B2E.UI.Evotional")]
namespace ObreVio.B2E.UI.Fluent
{
    public class HrWidgetFactory<TModel> : WidgetFactory<TModel>
    {
		public HrWidgetFactory(IHtmlHelper<TModel> htmlHelper) : base(htmlHelper)
		{

        }

        public HrTextBoxBuilder<T> TextBox<T>()
        {
            // An unbound text box has no metadata, so no required or maxlength merging happens for
            // it.
            return new HrTextBoxBuilder<T>(new TextBox<T>(HtmlHelper.ViewContext));
        }

        public override TextBoxBuilder<TProperty> TextBoxFor<TProperty>(Expression<Func<TModel, TProperty>> expression)
        {
            var modelExplorer = GetModelExplorer(expression);

            var propertyMetadata = MetaDataReader.GetPropertyMetaData(modelExplorer.Metadata.ContainerType, modelExplorer.Metadata.PropertyName);

            var component = new HrTextBoxBuilder<TProperty>(new TextBox<TProperty>(HtmlHelper.ViewContext), propertyMetadata);

            // The model value is cast straight to TProperty; a null model value gives the default
            // of TProperty.
            return component.Expression(GetExpressionName(expression)).Value(modelExplorer.Model == null ? default(TProperty) : (TProperty)modelExplorer.Model);
        }

        public IHtmlContent TextArea(string expression)
        {
            // The string-based text areas go straight to the MVC helper with no metadata merging.
            // A rows or columns value of 0 leaves that attribute off.
            return TextArea(expression, string.Empty, 0, 0, null);
        }

        public IHtmlContent TextArea(string expression, string value)
        {
            return TextArea(expression, value, 0, 0, null);
        }

        public IHtmlContent TextArea(string expression, string value, object htmlAttributes)
        {
            return TextArea(expression, value, 0, 0, htmlAttributes);
        }

        public IHtmlContent TextArea(string expression, int rows, int columns, object htmlAttributes)
        {
            return HtmlHelper.TextArea(expression, string.Empty, rows, columns, htmlAttributes);
        }

		public IHtmlContent TextArea(string expression, string value, int rows, int columns, object htmlAttributes)
		{
			return HtmlHelper.TextArea(expression, value, rows, columns, htmlAttributes);
		}

        public IHtmlContent TextAreaFor<TResult>(Expression<Func<TModel, TResult>> expression)
        {
            // Anonymous attribute objects are turned into a RouteValueDictionary so the Merge
            // methods can edit them as a dictionary.
            return TextAreaFor(expression, 0, 0, new RouteValueDictionary());
        }

        public IHtmlContent TextAreaFor<TResult>(Expression<Func<TModel, TResult>> expression, object htmlAttributes)
        {
            return TextAreaFor(expression, 0, 0, new RouteValueDictionary(htmlAttributes));
        }

        public IHtmlContent TextAreaFor<TResult>(Expression<Func<TModel, TResult>> expression, int rows, int columns, object htmlAttributes)
        {
            return TextAreaFor(expression, rows, columns, new RouteValueDictionary(htmlAttributes));
        }

        public IHtmlContent TextAreaFor<TResult>(Expression<Func<TModel, TResult>> expression, int rows, int columns, IDictionary<string, object> htmlAttributes)
        {
            var modelExplorer = GetModelExplorer(expression);

            var propertyMetadata = MetaDataReader.GetPropertyMetaData(modelExplorer.Metadata.ContainerType, modelExplorer.Metadata.PropertyName);
            // The merges edit the caller's dictionary in place before MVC renders it. A null
            // dictionary passed to this overload throws ArgumentNullException from MergeRequired.
            HtmlHelperExtensions.MergeRequired(propertyMetadata, htmlAttributes);
            HtmlHelperExtensions.MergeMaxLength(propertyMetadata, htmlAttributes);


            return HtmlHelper.TextAreaFor(expression, rows, columns, htmlAttributes);
        }

		public override DatePickerBuilder DatePicker()
		{
			// An unbound picker has no metadata, but it still gets the ddMMyyyy parse format.
			return new HrDatePickerBuilder(new DatePicker(HtmlHelper.ViewContext)).UseHrConfiguration();
		}

		public override DatePickerBuilder DatePickerFor(Expression<Func<TModel, DateTime>> expression)
		{
			return DatePickerOfTValueFor(expression);
		}

		public override DatePickerBuilder DatePickerFor(Expression<Func<TModel, DateTime?>> expression)
		{
			return DatePickerOfTValueFor(expression);
		}
	    private DatePickerBuilder DatePickerOfTValueFor<TValue>(Expression<Func<TModel, TValue>> expression)
	    {
		    var modelExplorer = GetModelExplorer(expression);

			var datePicker = new DatePicker(HtmlHelper.ViewContext);
		    var propertyMetadata = MetaDataReader.GetPropertyMetaData(modelExplorer.Metadata.ContainerType, modelExplorer.Metadata.PropertyName);

			// Model as DateTime? gives null for an empty nullable property, so the picker starts
			// blank.
			var builder = new HrDatePickerBuilder(datePicker, propertyMetadata).Expression(GetExpressionName(expression))
				.Format(ExtractEditFormat(modelExplorer.Metadata.EditFormatString))
				.Value(modelExplorer.Model as DateTime?)
				.UseHrConfiguration();

		    // Min and Max are set only when the property has a Range attribute.
		    var min = GetRangeValidationParameter<DateTime>(modelExplorer, "min");
		    if (min.HasValue)
		    {
			    builder.Min(min.Value);
		    }

			var max = GetRangeValidationParameter<DateTime>(modelExplorer, "max");
			if (max.HasValue)
			{
				builder.Max(max.Value);
			}

			return builder;
	    }
		private TValue? GetRangeValidationParameter<TValue>(ModelExplorer explorer, string parameter)
			where TValue : struct
		{
			// Only the first Range attribute is used. Any parameter other than "min" reads
			// Maximum. Convert.ChangeType parses string bounds using the current culture and
			// throws when a bound can't be converted.
			if (explorer.Metadata.ValidatorMetadata.Where(attr => attr is System.ComponentModel.DataAnnotations.RangeAttribute).FirstOrDefault() is System.ComponentModel.DataAnnotations.RangeAttribute rangeAttribute)
			{
				return (TValue) Convert.ChangeType(parameter == "min" ? rangeAttribute.Minimum : rangeAttribute.Maximum, typeof(TValue));
			}

			return null;
		}

		private string ExtractEditFormat(string format)
		{
			if (string.IsNullOrEmpty(format))
			{
				return string.Empty;
			}

			// Takes the text after the index and colon of a composite format: "{0:dd.MM.yyyy}"
			// gives "dd.MM.yyyy", and a format without braces gives an empty string.
			return StringFormatExpression.Match(format).ToString();
		}
		/// <summary>
		/// The lookbehind and lookahead keep the braces and index out of the match. The greedy
		/// group runs to the last closing brace.
		/// </summary>
		static readonly Regex StringFormatExpression = new Regex(@"(?<=\{\d:)(.)*(?=\})", RegexOptions.Compiled);

		public ComboBoxBuilder EnumComboBoxFor<TValue>(Expression<Func<TModel, TValue?>> expression)
			where TValue : struct
		{
			var modelExplorer = GetModelExplorer(expression);
			// UnderlyingOrModelType strips Nullable<>, so the list is built from the enum type
			// itself.
			var selectItems = EnumHelper.GetSelectList(modelExplorer.Metadata.UnderlyingOrModelType);

			return ComboBoxFor(expression)
				.HtmlAttributes(new { @class = "control-form" })
                .Filter(FilterType.Contains)
                .DataTextField("Text")
                .DataValueField("Value")
                .Events(e => e.Close("resetCombobox"))
				.NoDataTemplate(LLanguageResource.Translate("NoDataFound"))
				.AutoBind(true)
				.BindTo(selectItems);
		}

		public RadioButtonBuilder EnumRadioButtonFor<TProperty>(System.Linq.Expressions.Expression<Func<TModel, TProperty>> expression)
		{
			// The name is the full HTML field name, so inside editor templates it includes the
			// enclosing model's prefix, such as "Employee.Gender".
			return RadioButtonFor(expression).Name(HtmlHelper.ViewData.TemplateInfo.GetFullHtmlFieldName(GetExpressionName(expression))).HtmlAttributes(new { @class = "control-form" });
		}
	}
}
