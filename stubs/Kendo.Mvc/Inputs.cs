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

    public class ComboBox : WidgetBase
    {
        public ComboBox(ViewContext viewContext) : base(viewContext) { }
        protected override string PluginName => "kendoComboBox";
    }

    public class RadioButton : WidgetBase
    {
        public RadioButton(ViewContext viewContext) : base(viewContext) { HtmlAttributes["class"] = "k-radio"; }
        protected override string PluginName => null;
        protected override string InputType => "radio";
    }
}

namespace Kendo.Mvc.UI.Fluent
{
    public class TextBoxBuilder<T> : WidgetBuilderBase<TextBox<T>, TextBoxBuilder<T>>
    {
        public TextBoxBuilder(TextBox<T> component) : base(component) { }
        public TextBoxBuilder<T> Expression(string expression) { Component.Name = expression; return this; }
        public TextBoxBuilder<T> Value(T value) { Component.Value = value; return this; }
        public TextBoxBuilder<T> Enable(bool enable) { if (!enable) Component.HtmlAttributes["disabled"] = "disabled"; return this; }
        public TextBoxBuilder<T> Placeholder(string text) { Component.HtmlAttributes["placeholder"] = text; return this; }
    }

    public class DatePickerBuilder : WidgetBuilderBase<DatePicker, DatePickerBuilder>
    {
        public DatePickerBuilder(DatePicker component) : base(component) { }
        public DatePickerBuilder Expression(string expression) { Component.Name = expression; return this; }
        public DatePickerBuilder Value(DateTime? value) { Component.Value = value; return this; }
        public DatePickerBuilder Format(string format) => string.IsNullOrEmpty(format) ? this : Set("format", format);
        public DatePickerBuilder Min(DateTime min) => Set("min", min);
        public DatePickerBuilder Max(DateTime max) => Set("max", max);
        public DatePickerBuilder ParseFormats(IEnumerable<string> formats) => Set("parseFormats", formats.ToArray());
    }

    public class ComboBoxBuilder : WidgetBuilderBase<ComboBox, ComboBoxBuilder>
    {
        public ComboBoxBuilder(ComboBox component) : base(component) { }
        public ComboBoxBuilder Filter(FilterType filter) => Set("filter", filter.ToString().ToLowerInvariant());
        public ComboBoxBuilder DataTextField(string field) => Set("dataTextField", field);
        public ComboBoxBuilder DataValueField(string field) => Set("dataValueField", field);
        public ComboBoxBuilder NoDataTemplate(string template) => Set("noDataTemplate", template);
        public ComboBoxBuilder AutoBind(bool autoBind) => Set("autoBind", autoBind);
        public ComboBoxBuilder BindTo(IEnumerable data)
        {
            if (data is IEnumerable<SelectListItem> items)
            {
                var list = items.ToList();
                var selected = list.FirstOrDefault(i => i.Selected);
                if (selected != null && Component.Value == null) Component.Value = selected.Value;
                return Set("dataSource", list.Select(i => new { Text = i.Text, Value = i.Value }).ToList());
            }
            return Set("dataSource", data);
        }
    }

    public class RadioButtonBuilder : WidgetBuilderBase<RadioButton, RadioButtonBuilder>
    {
        public RadioButtonBuilder(RadioButton component) : base(component) { }
    }
}
