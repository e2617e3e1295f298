// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET Core): input widgets (text box, pickers, combo box,
// radio button) with the fluent members the B2E web UI calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Builds HTML for a few Kendo input widgets. Each builder only sets the component's name,
    /// value, HTML attributes or client options through Set, and the component writes itself
    /// through WidgetBase. The text box and radio button have no plugin name. RadioButton takes
    /// checked from Checked first, else from the model value and its value compared as text.
    /// Name("size").Value(2) writes with Name briefly size_2 but the name attribute size, and the
    /// label's for is Id plus _2.
    /// </summary>
    public class TextBox<T> : WidgetBase
    {
        public TextBox(ViewContext viewContext) : base(viewContext) { HtmlAttributes["class"] = "k-textbox"; }
        protected override string PluginName => null;
    }

    public class DatePicker : WidgetBase
    {
        public DatePicker(ViewContext viewContext) : base(viewContext) { }
        protected override string PluginName => "kendoDatePicker";
    }

    public class ComboBox : Widget
    {
        public ComboBox(ViewContext viewContext) : base(viewContext, "kendoComboBox") { }
    }

    /// <summary>A radio button: checked when asked, or when the bound model value equals its value.</summary>
    public class RadioButton : WidgetBase
    {
        public RadioButton(ViewContext viewContext) : base(viewContext) { HtmlAttributes["class"] = "k-radio"; }
        protected override string PluginName => null;
        protected override string InputType => "radio";
        public object ModelValue { get; set; }
        public bool? IsChecked { get; set; }
        public string Label { get; set; }

        public override void WriteHtml(System.IO.TextWriter writer)
        {
            var isChecked = IsChecked ?? (ModelValue != null && Value != null && string.Equals(Convert.ToString(ModelValue), Convert.ToString(Value)));
            if (isChecked) HtmlAttributes["checked"] = "checked";
            var name = Name;
            if (Value != null) Name = name + "_" + Convert.ToString(Value);
            HtmlAttributes["name"] = name;
            base.WriteHtml(writer);
            Name = name;
            if (Label != null) writer.Write("<label class=\"k-radio-label\" for=\"" + Id + (Value != null ? "_" + Convert.ToString(Value) : "") + "\">" + System.Net.WebUtility.HtmlEncode(Label) + "</label>");
        }
    }
}

namespace Kendo.Mvc.UI.Fluent
{
    public class TextBoxBuilder<T> : WidgetBuilderBase<TextBox<T>, TextBoxBuilder<T>>
    {
        public TextBoxBuilder(TextBox<T> component) : base(component) { }
        public TextBoxBuilder<T> Expression(string expression) { Component.Name = Component.ViewContext.ViewData.TemplateInfo.GetFullHtmlFieldName(expression); return this; }
        public TextBoxBuilder<T> Value(T value) { Component.Value = value; return this; }
        public TextBoxBuilder<T> Enable(bool enable) { if (!enable) Component.HtmlAttributes["disabled"] = "disabled"; return this; }
        public TextBoxBuilder<T> Placeholder(string text) { Component.HtmlAttributes["placeholder"] = text; return this; }
    }

    public class DatePickerBuilder : WidgetBuilderBase<DatePicker, DatePickerBuilder>
    {
        public DatePickerBuilder(DatePicker component) : base(component) { }
        public DatePickerBuilder Expression(string expression) { Component.Name = Component.ViewContext.ViewData.TemplateInfo.GetFullHtmlFieldName(expression); return this; }
        public DatePickerBuilder Value(DateTime? value) { Component.Value = value; return this; }
        public DatePickerBuilder Value(string value) { Component.Value = value; return this; }
        public DatePickerBuilder Format(string format) => string.IsNullOrEmpty(format) ? this : Set("format", format);
        public DatePickerBuilder Min(DateTime min) => Set("min", min);
        public DatePickerBuilder Max(DateTime max) => Set("max", max);
        public DatePickerBuilder ParseFormats(IEnumerable<string> formats) => Set("parseFormats", formats.ToArray());
        public DatePickerBuilder Enable(bool enable) => Set("enable", enable);
    }

    public class ComboBoxBuilder : ListBuilderBase<ComboBoxBuilder>
    {
        public ComboBoxBuilder(ComboBox component) : base(component) { }
    }

    public class RadioButtonBuilder : WidgetBuilderBase<RadioButton, RadioButtonBuilder>
    {
        public RadioButtonBuilder(RadioButton component) : base(component) { }
        public RadioButtonBuilder Label(string label) { Component.Label = label; return this; }
        public RadioButtonBuilder Checked(bool isChecked) { Component.IsChecked = isChecked; return this; }
        public RadioButtonBuilder Value(object value) { Component.Value = value; return this; }
        public RadioButtonBuilder Enable(bool enable) { if (!enable) Component.HtmlAttributes["disabled"] = "disabled"; return this; }
    }
}
