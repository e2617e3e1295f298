// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET Core), not served by any registry here:
// the widget factory and the builder base. Each widget renders its element and a start-up script
// that calls the browser widget of Kendo UI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.ViewFeatures.Internal;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Kendo.Mvc.UI
{
    public enum FilterType { StartsWith, EndsWith, Contains }

    /// <summary>A widget: element name, html attributes, client options and events.</summary>
    public abstract class WidgetBase
    {
        protected WidgetBase(ViewContext viewContext)
        {
            ViewContext = viewContext;
            HtmlAttributes = new RouteValueDictionary();
        }

        public ViewContext ViewContext { get; }
        public string Name { get; set; }
        public IDictionary<string, object> HtmlAttributes { get; }
        public IDictionary<string, object> Options { get; } = new Dictionary<string, object>();
        public IDictionary<string, object> Events { get; } = new Dictionary<string, object>();
        public object Value { get; set; }
        public bool IsInClientTemplate { get; set; }

        /// <summary>The browser widget's plugin name, e.g. "kendoComboBox"; null renders no script.</summary>
        protected abstract string PluginName { get; }
        protected virtual string TagName => "input";
        protected virtual string InputType => null;
        public string Id => (Name ?? "").Replace('.', '_').Replace('[', '_').Replace(']', '_');

        protected virtual void WriteInner(TextWriter writer) { }

        protected virtual IDictionary<string, object> ScriptOptions()
        {
            var all = new Dictionary<string, object>(Options);
            foreach (var e in Events) all[e.Key] = e.Value;
            return all;
        }

        public virtual void WriteHtml(TextWriter writer)
        {
            var tag = new TagBuilder(TagName);
            tag.MergeAttributes(HtmlAttributes.ToDictionary(a => a.Key, a => a.Value), true);
            if (!string.IsNullOrEmpty(Name))
            {
                tag.MergeAttribute("id", Id, false);
                if (TagName == "input" || TagName == "select" || TagName == "textarea") tag.MergeAttribute("name", Name, false);
            }
            if (InputType != null) tag.MergeAttribute("type", InputType, false);
            if (TagName == "input" && Value != null) tag.MergeAttribute("value", FormatValue(Value), true);
            if (TagName == "input") tag.TagRenderMode = TagRenderMode.SelfClosing;
            var sw = new StringWriter();
            WriteInner(sw);
            if (TagName != "input") tag.InnerHtml.AppendHtml(sw.ToString());
            tag.WriteTo(writer, HtmlEncoder.Default);
            if (PluginName != null && !string.IsNullOrEmpty(Name))
            {
                var json = JsonConvert.SerializeObject(ScriptOptions(), Formatting.None);
                var script = "jQuery(function(){jQuery(\"#" + Id + "\")." + PluginName + "(" + json + ");});";
                if (IsInClientTemplate) script = script.Replace("#", "\\\\#").Replace("</script>", "<\\/script>");
                writer.Write("<script>" + script + "</script>");
            }
        }

        protected virtual string FormatValue(object value)
        {
            // A date as the widget shows it: its format, else the culture's short date (kendo's culture is the request's).
            if (value is DateTime d) return d.ToString(Options.TryGetValue("format", out var f) && f is string fs && fs.Length > 0 ? fs : "d", System.Globalization.CultureInfo.CurrentCulture);
            if (value is bool b) return b ? "true" : "false";
            return Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        }

        internal static JRaw Handler(string name) => new JRaw(name);
    }

    public static class HtmlHelperExtension
    {
        public static Fluent.WidgetFactory<TModel> Kendo<TModel>(this IHtmlHelper<TModel> helper) => new Fluent.WidgetFactory<TModel>(helper);
    }
}

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Fluent builder base: the members every widget builder shares.</summary>
    public abstract class WidgetBuilderBase<TComponent, TBuilder> : IHtmlContent
        where TComponent : WidgetBase
        where TBuilder : WidgetBuilderBase<TComponent, TBuilder>
    {
        protected WidgetBuilderBase(TComponent component) { Component = component; }

        public TComponent Component { get; }
        protected TBuilder Self => (TBuilder)this;
        protected TBuilder Set(string option, object value) { Component.Options[option] = value; return Self; }

        public TBuilder Name(string name) { Component.Name = name; return Self; }
        public TBuilder HtmlAttributes(object attributes) => HtmlAttributes(HtmlHelper.AnonymousObjectToHtmlAttributes(attributes));
        public TBuilder HtmlAttributes(IDictionary<string, object> attributes)
        {
            foreach (var a in attributes ?? new Dictionary<string, object>()) Component.HtmlAttributes[a.Key] = a.Value;
            return Self;
        }
        /// <summary>
        /// The flag is ignored, so the start-up script is always written right after the element.
        /// In Kendo, a deferred widget's script is held back until DeferredScripts() writes it.
        /// </summary>
        public TBuilder Deferred(bool deferred = true) => Self;
        public TBuilder Events(Action<WidgetEventBuilder> configurator)
        {
            configurator(new WidgetEventBuilder(Component.Events));
            return Self;
        }

        public virtual string ToHtmlString()
        {
            var writer = new StringWriter();
            Component.WriteHtml(writer);
            return writer.ToString();
        }
        public IHtmlContent ToClientTemplate()
        {
            Component.IsInClientTemplate = true;
            return new HtmlString(ToHtmlString());
        }
        public void Render() => Component.ViewContext.Writer.Write(ToHtmlString());
        public void WriteTo(TextWriter writer, HtmlEncoder encoder) => writer.Write(ToHtmlString());
        public override string ToString() => ToHtmlString();
    }

    /// <summary>Client event handlers by event name; a handler is a function name or inline function.</summary>
    public class WidgetEventBuilder
    {
        readonly IDictionary<string, object> events;
        public WidgetEventBuilder(IDictionary<string, object> events) { this.events = events; }
        WidgetEventBuilder On(string name, string handler) { events[name] = WidgetBase.Handler(handler); return this; }
        public WidgetEventBuilder Change(string handler) => On("change", handler);
        public WidgetEventBuilder Close(string handler) => On("close", handler);
        public WidgetEventBuilder Open(string handler) => On("open", handler);
        public WidgetEventBuilder DataBound(string handler) => On("dataBound", handler);
        public WidgetEventBuilder DataBinding(string handler) => On("dataBinding", handler);
        public WidgetEventBuilder Select(string handler) => On("select", handler);
        public WidgetEventBuilder Click(string handler) => On("click", handler);
        public WidgetEventBuilder Success(string handler) => On("success", handler);
        public WidgetEventBuilder Error(string handler) => On("error", handler);
        public WidgetEventBuilder Upload(string handler) => On("upload", handler);
        /// <summary>An inline handler written as a Razor template: its text is the function.</summary>
        public WidgetEventBuilder Upload(Func<object, object> handler)
        {
            var writer = new StringWriter();
            var result = handler(null);
            if (result is IHtmlContent html) html.WriteTo(writer, HtmlEncoder.Default); else writer.Write(result);
            return On("upload", writer.ToString());
        }
        public WidgetEventBuilder Remove(string handler) => On("remove", handler);
        public WidgetEventBuilder Complete(string handler) => On("complete", handler);
        public WidgetEventBuilder ContentLoad(string handler) => On("contentLoad", handler);
        public WidgetEventBuilder Activate(string handler) => On("activate", handler);
        public WidgetEventBuilder Show(string handler) => On("show", handler);
        public WidgetEventBuilder Filtering(string handler) => On("filtering", handler);
        public WidgetEventBuilder Edit(string handler) => On("edit", handler);
        public WidgetEventBuilder Save(string handler) => On("save", handler);
        public WidgetEventBuilder Navigate(string handler) => On("navigate", handler);
        public WidgetEventBuilder Filter(string handler) => On("filter", handler);
        public WidgetEventBuilder Cancel(string handler) => On("cancel", handler);
        public WidgetEventBuilder Add(string handler) => On("add", handler);
        public WidgetEventBuilder Page(string handler) => On("page", handler);
        public WidgetEventBuilder Sort(string handler) => On("sort", handler);
    }

    /// <summary>Html.Kendo(): creates the widgets a view asks for.</summary>
    public class WidgetFactory<TModel>
    {
        public WidgetFactory(IHtmlHelper<TModel> htmlHelper) { HtmlHelper = htmlHelper; }

        public IHtmlHelper<TModel> HtmlHelper { get; }
        protected ViewContext ViewContext => HtmlHelper.ViewContext;

        protected ModelExplorer GetModelExplorer<TValue>(Expression<Func<TModel, TValue>> expression)
        {
            return ExpressionMetadataProvider.FromLambdaExpression(expression, HtmlHelper.ViewData, HtmlHelper.MetadataProvider);
        }

        protected string GetExpressionName<TValue>(Expression<Func<TModel, TValue>> expression)
        {
            return ExpressionHelper.GetExpressionText(expression);
        }

        /// <summary>Names the component after the expression (with the template prefix) and takes the model value.</summary>
        protected TComponent For<TComponent, TValue>(TComponent component, Expression<Func<TModel, TValue>> expression) where TComponent : WidgetBase
        {
            component.Name = HtmlHelper.ViewData.TemplateInfo.GetFullHtmlFieldName(GetExpressionName(expression));
            component.Value = GetModelExplorer(expression).Model;
            return component;
        }

        public virtual TextBoxBuilder<TProperty> TextBoxFor<TProperty>(Expression<Func<TModel, TProperty>> expression)
            => new TextBoxBuilder<TProperty>(For(new TextBox<TProperty>(ViewContext), expression));
        public virtual TextBoxBuilder<string> TextBox() => new TextBoxBuilder<string>(new TextBox<string>(ViewContext));
        public virtual DatePickerBuilder DatePicker() => new DatePickerBuilder(new DatePicker(ViewContext));
        public virtual DatePickerBuilder DatePickerFor(Expression<Func<TModel, DateTime>> expression)
            => new DatePickerBuilder(For(new DatePicker(ViewContext), expression));
        public virtual DatePickerBuilder DatePickerFor(Expression<Func<TModel, DateTime?>> expression)
            => new DatePickerBuilder(For(new DatePicker(ViewContext), expression));
        public virtual ComboBoxBuilder ComboBoxFor<TValue>(Expression<Func<TModel, TValue>> expression)
            => new ComboBoxBuilder(For(new ComboBox(ViewContext), expression));
        public virtual ComboBoxBuilder ComboBox() => new ComboBoxBuilder(new ComboBox(ViewContext));
        public virtual RadioButtonBuilder RadioButtonFor<TValue>(Expression<Func<TModel, TValue>> expression)
        {
            var radio = For(new RadioButton(ViewContext), expression);
            radio.ModelValue = radio.Value;
            radio.Value = null;
            return new RadioButtonBuilder(radio);
        }
        public virtual RadioButtonBuilder RadioButton() => new RadioButtonBuilder(new RadioButton(ViewContext));
        public virtual GridBuilder<T> Grid<T>() where T : class => new GridBuilder<T>(new Grid<T>(ViewContext));

        Widget Make(string plugin, string tag = "input", string inputType = null) => new Widget(ViewContext, plugin, tag, inputType);
        Widget MakeFor<TValue>(Expression<Func<TModel, TValue>> expression, string plugin, string tag = "input", string inputType = null)
            => For(Make(plugin, tag, inputType), expression);

        public virtual ButtonBuilder Button() => new ButtonBuilder(Make("kendoButton", "button"));
        public virtual ButtonGroupBuilder ButtonGroup() => new ButtonGroupBuilder(Make("kendoButtonGroup", "ul"));
        public virtual WidgetInputBuilder Calendar() => new WidgetInputBuilder(Make("kendoCalendar", "div"));
        public virtual WidgetInputBuilder CheckBox() => new WidgetInputBuilder(Make(null, "input", "checkbox")).HtmlAttributes(new { @class = "k-checkbox", value = "true" });
        public virtual WidgetInputBuilder CheckBoxFor(Expression<Func<TModel, bool>> expression) => CheckedFor(MakeFor(expression, null, "input", "checkbox"));
        public virtual WidgetInputBuilder CheckBoxFor(Expression<Func<TModel, bool?>> expression) => CheckedFor(MakeFor(expression, null, "input", "checkbox"));
        WidgetInputBuilder CheckedFor(Widget widget)
        {
            var isChecked = widget.Value is bool b && b;
            widget.Value = "true";
            return new WidgetInputBuilder(widget).HtmlAttributes(new { @class = "k-checkbox" }).Checked(isChecked);
        }
        public virtual WidgetInputBuilder DateInput() => new WidgetInputBuilder(Make("kendoDateInput"));
        public virtual WidgetInputBuilder DateTimePicker() => new WidgetInputBuilder(Make("kendoDateTimePicker"));
        public virtual WidgetInputBuilder TimePicker() => new WidgetInputBuilder(Make("kendoTimePicker"));
        public virtual WidgetInputBuilder TimePickerFor<TValue>(Expression<Func<TModel, TValue>> expression) => new WidgetInputBuilder(MakeFor(expression, "kendoTimePicker"));
        public virtual WidgetInputBuilder MaskedTextBox() => new WidgetInputBuilder(Make("kendoMaskedTextBox"));
        /// <summary>
        /// T is not used here, and the plain input builder comes back. Kendo's
        /// NumericTextBox&lt;T&gt;() returns a builder typed by T for its value, min and max.
        /// </summary>
        public virtual WidgetInputBuilder NumericTextBox<T>() where T : struct => new WidgetInputBuilder(Make("kendoNumericTextBox"));
        public virtual WidgetInputBuilder NumericTextBox() => new WidgetInputBuilder(Make("kendoNumericTextBox"));
        public virtual WidgetInputBuilder AutoComplete() => new WidgetInputBuilder(Make("kendoAutoComplete"));
        public virtual ListBuilder DropDownList() => new ListBuilder(Make("kendoDropDownList"));
        public virtual ListBuilder DropDownListFor<TValue>(Expression<Func<TModel, TValue>> expression) => new ListBuilder(MakeFor(expression, "kendoDropDownList"));
        public virtual TabStripBuilder TabStrip() => new TabStripBuilder(new TabStrip(ViewContext));
        public virtual UploadBuilder Upload() => new UploadBuilder(Make("kendoUpload", "input", "file"));
        public virtual ListViewBuilder<T> ListView<T>() where T : class => new ListViewBuilder<T>(Make("kendoListView", "div"));
        public virtual SchedulerBuilder<T> Scheduler<T>() where T : class => new SchedulerBuilder<T>(new Scheduler<T>(ViewContext));
        public virtual EditorBuilder Editor() => new EditorBuilder(Make("kendoEditor", "textarea"));
    }

}


namespace Kendo.Mvc.UI
{
    /// <summary>An event of the scheduler widget.</summary>
    public interface ISchedulerEvent
    {
        string Title { get; set; }
        string Description { get; set; }
        bool IsAllDay { get; set; }
        DateTime Start { get; set; }
        DateTime End { get; set; }
        string StartTimezone { get; set; }
        string EndTimezone { get; set; }
        string RecurrenceRule { get; set; }
        string RecurrenceException { get; set; }
    }
}
