// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET Core): the other widgets the B2E views use, each
// with the fluent members the views call; Kendo UI runs their browser side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.ViewFeatures.Internal;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>A widget whose element, input type and browser plugin are given when it is made.</summary>
    public class Widget : WidgetBase
    {
        readonly string plugin, inputType;
        public Widget(ViewContext viewContext, string plugin, string tag = "input", string inputType = null) : base(viewContext)
        {
            this.plugin = plugin; Tag = tag; this.inputType = inputType;
        }
        protected override string PluginName => plugin;
        /// <summary>The element (the list view's TagName, e.g. a tbody in the view's table).</summary>
        public string Tag { get; set; }
        protected override string TagName => Tag;
        protected override string InputType => inputType;
        public string InnerHtml { get; set; }
        public string Label { get; set; }
        public DataSource DataSource { get; } = new DataSource();
        public List<IDictionary<string, object>> Items { get; } = new List<IDictionary<string, object>>();

        protected override void WriteInner(TextWriter writer)
        {
            if (InnerHtml != null) writer.Write(InnerHtml);
        }

        /// <summary>The lists for which kendo.aspnetmvc defines requestData (the typed text as "text").</summary>
        static readonly string[] RequestDataPlugins = { "kendoComboBox", "kendoDropDownList", "kendoMultiSelect" };

        protected override IDictionary<string, object> ScriptOptions()
        {
            var options = base.ScriptOptions();
            // A list filtering on the server sends its typed text as "text" unless the view gives its own Data(...).
            if (DataSource.ReadUrl != null && DataSource.ReadData == null && (DataSource.ServerFiltering ?? DataSource.ServerOperation) && RequestDataPlugins.Contains(plugin))
                DataSource.ReadData = Handler("function(){return kendo.ui." + plugin.Substring(5) + ".requestData(jQuery(\"#" + Id + "\"));}");
            var ds = DataSource.ToJson(ViewContext);
            if (ds.Count > 0) options["dataSource"] = ds;
            return options;
        }

        public override void WriteHtml(TextWriter writer)
        {
            base.WriteHtml(writer);
            if (Label != null) writer.Write("<label class=\"k-label\" for=\"" + Id + "\">" + WebUtility.HtmlEncode(Label) + "</label>");
        }
    }

    public class TabStripItem
    {
        public string Text { get; set; }
        public bool Selected { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string ContentUrl { get; set; }
        public string Content { get; set; }
        public string SpriteCssClasses { get; set; }
        public IDictionary<string, object> HtmlAttributes { get; } = new Dictionary<string, object>();
    }

    public class TabStrip : WidgetBase
    {
        public TabStrip(ViewContext viewContext) : base(viewContext) { }
        protected override string PluginName => "kendoTabStrip";
        protected override string TagName => "div";
        public List<TabStripItem> Items { get; } = new List<TabStripItem>();
        public int SelectedIndex { get; set; } = -1;

        protected override void WriteInner(TextWriter writer)
        {
            var visible = Items.Where(i => i.Visible).ToList();
            writer.Write("<ul>");
            for (int i = 0; i < visible.Count; i++)
            {
                var item = visible[i];
                var selected = item.Selected || Items.IndexOf(item) == SelectedIndex;
                var attributes = string.Join("", item.HtmlAttributes.Select(a => " " + a.Key + "=\"" + WebUtility.HtmlEncode(Convert.ToString(a.Value)) + "\""));
                // Enabled is never read when rendering here, so a tab set to Enabled(false) comes
                // out like any other, whereas Kendo renders such a tab as disabled.
                writer.Write("<li" + attributes + (selected ? " class=\"k-active\"" : "") + ">");
                if (item.SpriteCssClasses != null) writer.Write("<span class=\"k-sprite " + item.SpriteCssClasses + "\"></span>");
                writer.Write(WebUtility.HtmlEncode(item.Text) + "</li>");
            }
            writer.Write("</ul>");
            foreach (var item in visible) writer.Write("<div>" + item.Content + "</div>");
        }

        protected override IDictionary<string, object> ScriptOptions()
        {
            var options = base.ScriptOptions();
            var visible = Items.Where(i => i.Visible).ToList();
            if (visible.Any(i => i.ContentUrl != null)) options["contentUrls"] = visible.Select(i => i.ContentUrl).ToArray();
            return options;
        }
    }

    public enum FadeDirection { In, Out }
}

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Members shared by the input widgets' builders.</summary>
    public abstract class InputBuilderBase<TBuilder> : WidgetBuilderBase<Widget, TBuilder> where TBuilder : InputBuilderBase<TBuilder>
    {
        protected InputBuilderBase(Widget component) : base(component) { }
        public TBuilder Value(object value) { Component.Value = value; return Self; }
        public TBuilder Enable(bool enable) => Set("enable", enable);
        public TBuilder Placeholder(string placeholder) { Component.HtmlAttributes["placeholder"] = placeholder; return Set("placeholder", placeholder); }
        public TBuilder Format(string format) => Set("format", format);
        public TBuilder Label(string label) { Component.Label = label; return Self; }
    }

    public class WidgetInputBuilder : InputBuilderBase<WidgetInputBuilder>
    {
        public WidgetInputBuilder(Widget component) : base(component) { }
        public WidgetInputBuilder Mask(string mask) => Set("mask", mask);
        public WidgetInputBuilder Min(object min) => Set("min", min);
        public WidgetInputBuilder Max(object max) => Set("max", max);
        public WidgetInputBuilder DateInput(bool dateInput = true) => Set("dateInput", dateInput);
        public WidgetInputBuilder Interval(int minutes) => Set("interval", minutes);
        public WidgetInputBuilder Separator(string separator) => Set("separator", separator);
        public WidgetInputBuilder Filter(string filter) => Set("filter", filter);
        public WidgetInputBuilder Filter(FilterType filter) => Set("filter", filter.ToString().ToLowerInvariant());
        public WidgetInputBuilder BindTo(IEnumerable data) => Set("dataSource", data);
        public WidgetInputBuilder Checked(bool isChecked) { if (isChecked) Component.HtmlAttributes["checked"] = "checked"; else Component.HtmlAttributes.Remove("checked"); return this; }
    }

    /// <summary>The list widgets (combo box, drop-down list): data fields, data source, selection.</summary>
    public abstract class ListBuilderBase<TBuilder> : InputBuilderBase<TBuilder> where TBuilder : ListBuilderBase<TBuilder>
    {
        protected ListBuilderBase(Widget component) : base(component) { }
        public TBuilder DataTextField(string field) => Set("dataTextField", field);
        public TBuilder DataValueField(string field) => Set("dataValueField", field);
        public TBuilder NoDataTemplate(string template) => Set("noDataTemplate", template);
        public TBuilder SelectedIndex(int index) => Set("index", index);
        public TBuilder AutoBind(bool autoBind) => Set("autoBind", autoBind);
        public TBuilder CascadeFrom(string name) => Set("cascadeFrom", name);
        public TBuilder Suggest(bool suggest) => Set("suggest", suggest);
        public TBuilder Text(string text) => Set("text", text);
        public TBuilder Filter(FilterType filter) => Set("filter", filter.ToString().ToLowerInvariant());
        public TBuilder Filter(string filter) => Set("filter", filter);
        public TBuilder BindTo(IEnumerable data) => Set("dataSource", ListItems.From(data, Component));
        public TBuilder DataSource(Action<DataSourceBuilder<object>> configurator)
        {
            configurator(new DataSourceBuilder<object>(Component.DataSource, Component.ViewContext));
            return Self;
        }
    }

    public class ListBuilder : ListBuilderBase<ListBuilder>
    {
        public ListBuilder(Widget component) : base(component) { }
    }

    internal static class ListItems
    {
        /// <summary>Select list items bind as Text/Value pairs; the selected one gives the value.</summary>
        public static object From(IEnumerable data, WidgetBase component)
        {
            if (data is IEnumerable<SelectListItem> items)
            {
                var list = items.ToList();
                var selected = list.FirstOrDefault(i => i.Selected);
                if (selected != null && component.Value == null) component.Value = selected.Value;
                return list.Select(i => new { i.Text, i.Value }).ToList();
            }
            return data;
        }
    }

    public class ButtonBuilder : WidgetBuilderBase<Widget, ButtonBuilder>
    {
        public ButtonBuilder(Widget component) : base(component) { component.HtmlAttributes["type"] = "button"; }
        public ButtonBuilder Content(string content) { Component.InnerHtml = content; return this; }
        /// <summary>
        /// The tag argument is ignored here, so the button keeps the element its widget was made
        /// with, whereas Kendo's Button builder renders the button with the given tag.
        /// </summary>
        public ButtonBuilder Tag(string tag) => this;
        public ButtonBuilder Icon(string icon) => Set("icon", icon);
        public ButtonBuilder Enable(bool enable) => Set("enable", enable);
    }

    public class ButtonGroupBuilder : WidgetBuilderBase<Widget, ButtonGroupBuilder>
    {
        public ButtonGroupBuilder(Widget component) : base(component) { }
        public ButtonGroupBuilder Selection(string selection) => Set("selection", selection);
        public ButtonGroupBuilder Index(int index) => Set("index", index);
        public ButtonGroupBuilder Items(Action<ButtonGroupItemFactory> configurator)
        {
            var items = new List<IDictionary<string, object>>();
            configurator(new ButtonGroupItemFactory(items));
            Component.InnerHtml = string.Concat(items.Select(i => "<li" + ((bool)i["selected"] ? " class=\"k-state-active\"" : "")
                + (i.TryGetValue("attributes", out var a) ? string.Concat(((IDictionary<string, object>)a).Select(x => " " + x.Key + "=\"" + WebUtility.HtmlEncode(Convert.ToString(x.Value)) + "\"")) : "")
                + ">" + WebUtility.HtmlEncode((string)i["text"]) + "</li>"));
            var selected = items.FindIndex(i => (bool)i["selected"]);
            if (selected >= 0) Set("index", selected);
            return this;
        }
    }

    public class ButtonGroupItemFactory
    {
        readonly List<IDictionary<string, object>> items;
        public ButtonGroupItemFactory(List<IDictionary<string, object>> items) { this.items = items; }
        public ButtonGroupItemBuilder Add()
        {
            var item = new Dictionary<string, object> { { "text", "" }, { "selected", false } };
            items.Add(item);
            return new ButtonGroupItemBuilder(item);
        }
    }

    public class ButtonGroupItemBuilder
    {
        readonly IDictionary<string, object> item;
        public ButtonGroupItemBuilder(IDictionary<string, object> item) { this.item = item; }
        public ButtonGroupItemBuilder Text(string text) { item["text"] = text; return this; }
        public ButtonGroupItemBuilder Selected(bool selected = true) { item["selected"] = selected; return this; }
        public ButtonGroupItemBuilder HtmlAttributes(object attributes) { item["attributes"] = HtmlHelper.AnonymousObjectToHtmlAttributes(attributes); return this; }
    }

    public class TabStripBuilder : WidgetBuilderBase<TabStrip, TabStripBuilder>
    {
        public TabStripBuilder(TabStrip component) : base(component) { }
        public TabStripBuilder Animation(bool enable) => enable ? this : Set("animation", false);
        /// <summary>
        /// The configurator runs against a builder that keeps nothing, so no animation option
        /// reaches the script, whereas Kendo writes the configured open effects into the tab
        /// strip's animation setting.
        /// </summary>
        public TabStripBuilder Animation(Action<PopupAnimationBuilder> configurator) { configurator(new PopupAnimationBuilder()); return this; }
        public TabStripBuilder SelectedIndex(int index) { Component.SelectedIndex = index; return this; }
        public TabStripBuilder Items(Action<TabStripItemFactory> configurator)
        {
            configurator(new TabStripItemFactory(Component));
            return this;
        }
    }

    public class PopupAnimationBuilder
    {
        public PopupAnimationBuilder Open(Action<PopupAnimationBuilder> configurator) { configurator(this); return this; }
        /// <summary>
        /// The direction is ignored in this stub, while Kendo adds a fade effect in that direction
        /// to the animation.
        /// </summary>
        public PopupAnimationBuilder Fade(FadeDirection direction) => this;
    }

    public class TabStripItemFactory
    {
        readonly TabStrip tabStrip;
        public TabStripItemFactory(TabStrip tabStrip) { this.tabStrip = tabStrip; }
        public TabStripItemBuilder Add()
        {
            var item = new TabStripItem();
            tabStrip.Items.Add(item);
            return new TabStripItemBuilder(item, tabStrip.ViewContext);
        }
    }

    public class NavigationItemBuilder<TItem, TBuilder> where TItem : TabStripItem where TBuilder : NavigationItemBuilder<TItem, TBuilder>
    {
        protected NavigationItemBuilder(TItem item, ViewContext viewContext) { Item = item; ViewContext = viewContext; }
        protected TItem Item { get; }
        protected ViewContext ViewContext { get; }
        public TBuilder Text(string text) { Item.Text = text; return (TBuilder)this; }
        public TBuilder Selected(bool selected) { Item.Selected = selected; return (TBuilder)this; }
        public TBuilder Visible(bool visible) { Item.Visible = visible; return (TBuilder)this; }
        public TBuilder Enabled(bool enabled) { Item.Enabled = enabled; return (TBuilder)this; }
        public TBuilder SpriteCssClasses(params string[] classes) { Item.SpriteCssClasses = string.Join(" ", classes); return (TBuilder)this; }
        public TBuilder HtmlAttributes(object attributes)
        {
            foreach (var a in HtmlHelper.AnonymousObjectToHtmlAttributes(attributes)) Item.HtmlAttributes[a.Key] = a.Value;
            return (TBuilder)this;
        }
    }

    public class ContentNavigationItemBuilder<TItem, TBuilder> : NavigationItemBuilder<TItem, TBuilder> where TItem : TabStripItem where TBuilder : ContentNavigationItemBuilder<TItem, TBuilder>
    {
        protected ContentNavigationItemBuilder(TItem item, ViewContext viewContext) : base(item, viewContext) { }
        public TBuilder LoadContentFrom(string action, string controller) => LoadContentFrom(action, controller, null);
        public TBuilder LoadContentFrom(string action, string controller, object routeValues)
        {
            Item.ContentUrl = Microsoft.AspNetCore.Mvc.UrlHelperExtensions.Action(new UrlHelper(ViewContext), action, controller, routeValues);
            return (TBuilder)this;
        }
        public TBuilder Content(string content) { Item.Content = content; return (TBuilder)this; }
        public TBuilder Content(Func<object, object> template)
        {
            var writer = new StringWriter();
            var result = template(null);
            if (result is IHtmlContent html) html.WriteTo(writer, System.Text.Encodings.Web.HtmlEncoder.Default); else writer.Write(result);
            Item.Content = writer.ToString();
            return (TBuilder)this;
        }
    }

    public class TabStripItemBuilder : ContentNavigationItemBuilder<TabStripItem, TabStripItemBuilder>
    {
        public TabStripItemBuilder(TabStripItem item, ViewContext viewContext) : base(item, viewContext) { }
        public TabStripItemBuilder Selected() => Selected(true);
    }

    public class UploadBuilder : WidgetBuilderBase<Widget, UploadBuilder>
    {
        public UploadBuilder(Widget component) : base(component) { }
        public UploadBuilder Multiple(bool multiple) => Set("multiple", multiple);
        public UploadBuilder ShowFileList(bool show) => Set("showFileList", show);
        public UploadBuilder TemplateId(string id) => Set("template", WidgetBase.Handler("kendo.template(jQuery('#" + id + "').html())"));
        public UploadBuilder Enable(bool enable) => Set("enabled", enable);
        public UploadBuilder Async(Action<UploadAsyncSettingsBuilder> configurator)
        {
            var settings = new Dictionary<string, object>();
            configurator(new UploadAsyncSettingsBuilder(settings, Component.ViewContext));
            return Set("async", settings);
        }
        public UploadBuilder Messages(Action<UploadMessagesBuilder> configurator)
        {
            var settings = new Dictionary<string, object>();
            configurator(new UploadMessagesBuilder(settings));
            return Set("localization", settings);
        }
        public UploadBuilder Validation(Action<UploadValidationBuilder> configurator)
        {
            var settings = new Dictionary<string, object>();
            configurator(new UploadValidationBuilder(settings));
            return Set("validation", settings);
        }
    }

    public class UploadAsyncSettingsBuilder : SettingsBuilder<UploadAsyncSettingsBuilder>
    {
        readonly ViewContext viewContext;
        public UploadAsyncSettingsBuilder(IDictionary<string, object> settings, ViewContext viewContext) : base(settings) { this.viewContext = viewContext; }
        string Url(string action, string controller, object routeValues) => Microsoft.AspNetCore.Mvc.UrlHelperExtensions.Action(new UrlHelper(viewContext), action, controller, routeValues);
        public UploadAsyncSettingsBuilder Save(string action, string controller) => Set("saveUrl", Url(action, controller, null));
        public UploadAsyncSettingsBuilder Save(string action, string controller, object routeValues) => Set("saveUrl", Url(action, controller, routeValues));
        public UploadAsyncSettingsBuilder Remove(string action, string controller) => Set("removeUrl", Url(action, controller, null));
        public UploadAsyncSettingsBuilder Remove(string action, string controller, object routeValues) => Set("removeUrl", Url(action, controller, routeValues));
        public UploadAsyncSettingsBuilder AutoUpload(bool autoUpload) => Set("autoUpload", autoUpload);
    }

    public class UploadMessagesBuilder : SettingsBuilder<UploadMessagesBuilder>
    {
        public UploadMessagesBuilder(IDictionary<string, object> settings) : base(settings) { }
        public UploadMessagesBuilder HeaderStatusUploaded(string text) => Set("headerStatusUploaded", text);
        public UploadMessagesBuilder Select(string text) => Set("select", text);
    }

    public class UploadValidationBuilder : SettingsBuilder<UploadValidationBuilder>
    {
        public UploadValidationBuilder(IDictionary<string, object> settings) : base(settings) { }
        public UploadValidationBuilder MaxFileSize(double size) => Set("maxFileSize", size);
        public UploadValidationBuilder AllowedExtensions(string[] extensions) => Set("allowedExtensions", extensions);
    }

    public class ListViewBuilder<T> : WidgetBuilderBase<Widget, ListViewBuilder<T>> where T : class
    {
        public ListViewBuilder(Widget component) : base(component) { }
        public ListViewBuilder<T> TagName(string tagName) { Component.Tag = tagName; return this; }
        public ListViewBuilder<T> ClientTemplateId(string id) => Set("template", WidgetBase.Handler("kendo.template(jQuery('#" + id + "').html())"));
        public ListViewBuilder<T> Pageable() => Set("pageable", true);
        public ListViewBuilder<T> DataSource(Action<DataSourceBuilder<T>> configurator)
        {
            configurator(new DataSourceBuilder<T>(Component.DataSource, Component.ViewContext));
            return this;
        }
        public ListViewBuilder<T> BindTo(IEnumerable<T> data) { Component.DataSource.Data = data; Component.DataSource.ServerOperation = false; return this; }
    }

    public class EditorBuilder : WidgetBuilderBase<Widget, EditorBuilder>
    {
        public EditorBuilder(Widget component) : base(component) { }
        /// <summary>
        /// The resizable settings are discarded here, whereas Kendo writes them into the editor's
        /// resizable option.
        /// </summary>
        public EditorBuilder Resizable(Action<EditorResizableBuilder> configurator) { configurator(new EditorResizableBuilder()); return this; }
        /// <summary>
        /// The image browser settings, including its read, create, destroy and upload endpoints,
        /// are discarded here, whereas Kendo writes them into the editor's imageBrowser option.
        /// </summary>
        public EditorBuilder ImageBrowser(Action<EditorImageBrowserBuilder> configurator) { configurator(new EditorImageBrowserBuilder()); return this; }
        public EditorBuilder Value(string value) { Component.InnerHtml = WebUtility.HtmlEncode(value); return this; }
        public EditorBuilder Value(Func<object, object> template)
        {
            var writer = new StringWriter();
            var result = template(null);
            if (result is IHtmlContent html) html.WriteTo(writer, System.Text.Encodings.Web.HtmlEncoder.Default); else writer.Write(result);
            Component.InnerHtml = WebUtility.HtmlEncode(writer.ToString());
            return this;
        }
    }

    public class EditorResizableBuilder
    {
        public EditorResizableBuilder Content(bool content) => this;
        public EditorResizableBuilder Toolbar(bool toolbar) => this;
    }

    public class EditorImageBrowserBuilder
    {
        public EditorImageBrowserBuilder Image(string url) => this;
        public EditorImageBrowserBuilder Read(string action, string controller) => this;
        public EditorImageBrowserBuilder Create(string action, string controller) => this;
        public EditorImageBrowserBuilder Destroy(string action, string controller) => this;
        public EditorImageBrowserBuilder Upload(string action, string controller) => this;
    }
}
