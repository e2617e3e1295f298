// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET Core): the grid, its columns and the data source
// builder. The grid renders its element and a start-up script for Kendo UI's grid; an Ajax() data
// source is kendo.aspnetmvc's "aspnetmvc-ajax", which sends page, pageSize, sort, group and filter the
// way DataSourceRequestAttribute reads them and reads the DataSourceResult (Data, Total, Errors) with
// the schema model's field types (dates as dates).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.AspNetCore.Mvc.ViewFeatures.Internal;
using Newtonsoft.Json.Linq;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    public class Grid<T> : WidgetBase where T : class
    {
        public Grid(ViewContext viewContext) : base(viewContext) { }
        protected override string PluginName => "kendoGrid";
        protected override string TagName => "div";
        public List<IDictionary<string, object>> Columns { get; } = new List<IDictionary<string, object>>();
        public DataSource DataSource { get; } = new DataSource();

        protected override IDictionary<string, object> ScriptOptions()
        {
            var options = base.ScriptOptions();
            options["columns"] = Columns;
            options["dataSource"] = DataSource.ToJson(ViewContext);
            return options;
        }
    }

    /// <summary>The client data source: where it reads, how it pages, and the items bound on the server.</summary>
    public class DataSource
    {
        public string ReadUrl { get; set; }
        public object ReadData { get; set; }
        public int PageSize { get; set; }
        public bool ServerOperation { get; set; } = true;
        public bool? ServerFiltering { get; set; }
        public IEnumerable Data { get; set; }
        public IDictionary<string, object> Events { get; } = new Dictionary<string, object>();
        public List<object> Sort { get; } = new List<object>();
        public List<object> Group { get; } = new List<object>();
        /// <summary>"aspnetmvc-ajax" after Ajax(); null for a list widget's read, which answers the list itself.</summary>
        public string Type { get; set; }
        /// <summary>The items' type: its properties are the schema model's fields, with their types.</summary>
        public Type ModelType { get; set; }
        public string ModelId { get; set; }
        /// <summary>What Model(m => m.Field(...)) sets on a field, by property name.</summary>
        public IDictionary<string, IDictionary<string, object>> ModelFields { get; } = new Dictionary<string, IDictionary<string, object>>();
        /// <summary>Properties the widget reads under its own field names (the scheduler's id, start, end, title...).</summary>
        public IDictionary<string, string> FieldNames { get; } = new Dictionary<string, string>();

        public IDictionary<string, object> ToJson(ViewContext context)
        {
            var json = new Dictionary<string, object>();
            if (ReadUrl != null)
            {
                var read = new Dictionary<string, object> { { "url", ReadUrl }, { "type", "POST" } };
                if (ReadData != null) read["data"] = ReadData;
                json["transport"] = new Dictionary<string, object> { { "read", read }, { "prefix", "" } };
                if (Type != null)
                {
                    json["type"] = Type;
                    json["schema"] = new Dictionary<string, object> { { "data", "Data" }, { "total", "Total" }, { "errors", "Errors" }, { "model", Model() } };
                }
                else
                {
                    // A list widget's read answers the list itself.
                    json["schema"] = new Dictionary<string, object>
                    {
                        { "data", new Newtonsoft.Json.Linq.JRaw("function(d){return d&&d.Data!==undefined?d.Data:d;}") },
                        { "total", new Newtonsoft.Json.Linq.JRaw("function(d){return d&&d.Total!==undefined?d.Total:(d||[]).length;}") }
                    };
                }
                json["serverPaging"] = json["serverSorting"] = json["serverFiltering"] = json["serverGrouping"] = ServerOperation;
            }
            if (ServerFiltering.HasValue) json["serverFiltering"] = ServerFiltering.Value;
            if (Data != null) json["data"] = Data;
            if (PageSize > 0) json["pageSize"] = PageSize;
            if (Sort.Count > 0) json["sort"] = Sort;
            if (Group.Count > 0) json["group"] = Group;
            foreach (var e in Events) json[e.Key] = e.Value;
            return json;
        }

        string FieldName(string member) => FieldNames.TryGetValue(member, out var name) ? name : member;

        IDictionary<string, object> Model()
        {
            var fields = new Dictionary<string, object>();
            foreach (var property in ModelType?.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance) ?? new System.Reflection.PropertyInfo[0])
            {
                if (property.GetIndexParameters().Length > 0) continue;
                var field = new Dictionary<string, object>();
                var type = JavaScriptType(property.PropertyType);
                if (type != null) field["type"] = type;
                if (FieldName(property.Name) != property.Name) field["from"] = property.Name;
                fields[FieldName(property.Name)] = field;
            }
            foreach (var set in ModelFields)
            {
                if (!(fields.TryGetValue(FieldName(set.Key), out var field) && field is IDictionary<string, object> known))
                    fields[FieldName(set.Key)] = known = new Dictionary<string, object>();
                foreach (var option in set.Value) known[option.Key] = option.Value;
            }
            var model = new Dictionary<string, object> { { "fields", fields } };
            if (ModelId != null) model["id"] = FieldName(ModelId);
            return model;
        }

        /// <summary>The field type kendo parses a value of the property as; enums and objects are taken as they come.</summary>
        static string JavaScriptType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset)) return "date";
            if (type == typeof(bool)) return "boolean";
            if (type == typeof(string) || type == typeof(char) || type == typeof(Guid)) return "string";
            if (type.IsEnum) return null;
            return type.IsPrimitive || type == typeof(decimal) ? "number" : null;
        }
    }
}

namespace Kendo.Mvc.UI.Fluent
{
    public class GridBuilder<T> : WidgetBuilderBase<Grid<T>, GridBuilder<T>> where T : class
    {
        public GridBuilder(Grid<T> component) : base(component) { }

        public GridBuilder<T> Columns(Action<GridColumnFactory<T>> configurator)
        {
            configurator(new GridColumnFactory<T>(Component));
            return this;
        }
        public GridBuilder<T> DataSource(Action<DataSourceBuilder<T>> configurator)
        {
            configurator(new DataSourceBuilder<T>(Component.DataSource, Component.ViewContext));
            return this;
        }
        public GridBuilder<T> BindTo(IEnumerable<T> data) { Component.DataSource.Data = data; Component.DataSource.ServerOperation = false; return this; }
        public GridBuilder<T> Pageable() => Set("pageable", true);
        public GridBuilder<T> Pageable(bool enabled) => Set("pageable", enabled);
        public GridBuilder<T> Pageable(Action<GridPageableSettingsBuilder> configurator)
        {
            var settings = new Dictionary<string, object>();
            configurator(new GridPageableSettingsBuilder(settings));
            return Set("pageable", settings);
        }
        public GridBuilder<T> Sortable() => Set("sortable", true);
        public GridBuilder<T> Sortable(bool enabled) => Set("sortable", enabled);
        public GridBuilder<T> Filterable() => Set("filterable", true);
        public GridBuilder<T> Filterable(bool enabled) => Set("filterable", enabled);
        public GridBuilder<T> Filterable(Action<GridFilterableSettingsBuilder> configurator)
        {
            var settings = new Dictionary<string, object>();
            configurator(new GridFilterableSettingsBuilder(settings));
            return Set("filterable", settings);
        }
        public GridBuilder<T> Groupable() => Set("groupable", true);
        public GridBuilder<T> Groupable(bool enabled) => Set("groupable", enabled);
        public GridBuilder<T> Scrollable() => Set("scrollable", true);
        public GridBuilder<T> Scrollable(bool enabled) => Set("scrollable", enabled);
        public GridBuilder<T> Scrollable(Action<GridScrollSettingsBuilder> configurator)
        {
            var settings = new Dictionary<string, object>();
            configurator(new GridScrollSettingsBuilder(settings));
            return Set("scrollable", settings);
        }
        public GridBuilder<T> Height(int height) => Set("height", height);
        public GridBuilder<T> NoRecords(string template) => Set("noRecords", new Dictionary<string, object> { { "template", template } });
        public GridBuilder<T> NoRecords(Action<GridNoRecordsSettingsBuilder<T>> configurator)
        {
            var settings = new Dictionary<string, object>();
            configurator(new GridNoRecordsSettingsBuilder<T>(settings));
            return Set("noRecords", settings);
        }
    }

    public class GridColumnFactory<T> where T : class
    {
        readonly Grid<T> grid;
        public GridColumnFactory(Grid<T> grid) { this.grid = grid; }

        public GridBoundColumnBuilder<T> Bound<TValue>(Expression<Func<T, TValue>> expression)
        {
            var column = new Dictionary<string, object> { { "field", ExpressionHelper.GetExpressionText(expression) } };
            grid.Columns.Add(column);
            return new GridBoundColumnBuilder<T>(column);
        }

        public GridBoundColumnBuilder<T> Bound(string memberName)
        {
            var column = new Dictionary<string, object> { { "field", memberName } };
            grid.Columns.Add(column);
            return new GridBoundColumnBuilder<T>(column);
        }

        public GridBoundColumnBuilder<T> Template(string template)
        {
            var column = new Dictionary<string, object> { { "template", template } };
            grid.Columns.Add(column);
            return new GridBoundColumnBuilder<T>(column);
        }
    }

    public class GridBoundColumnBuilder<T> where T : class
    {
        readonly IDictionary<string, object> column;
        public GridBoundColumnBuilder(IDictionary<string, object> column) { this.column = column; }
        GridBoundColumnBuilder<T> Set(string key, object value) { column[key] = value; return this; }

        public GridBoundColumnBuilder<T> Title(string title) => Set("title", title);
        public GridBoundColumnBuilder<T> Width(int width) => Set("width", width);
        public GridBoundColumnBuilder<T> Width(string width) => Set("width", width);
        public GridBoundColumnBuilder<T> ClientTemplate(string template) => Set("template", template);
        public GridBoundColumnBuilder<T> Format(string format) => Set("format", format);
        public GridBoundColumnBuilder<T> Hidden() => Set("hidden", true);
        public GridBoundColumnBuilder<T> Hidden(bool hidden) => Set("hidden", hidden);
        /// <summary>
        /// In Kendo, Visible(false) leaves the column out of the grid altogether. This stub only
        /// sets hidden, so the column is still sent to the client as a hidden column.
        /// </summary>
        public GridBoundColumnBuilder<T> Visible(bool visible) => Set("hidden", !visible);
        public GridBoundColumnBuilder<T> Sortable(bool sortable) => Set("sortable", sortable);
        public GridBoundColumnBuilder<T> Groupable(bool groupable) => Set("groupable", groupable);
        public GridBoundColumnBuilder<T> Filterable(bool filterable) => Set("filterable", filterable);
        public GridBoundColumnBuilder<T> Filterable(Action<GridBoundColumnFilterableBuilder> configurator)
        {
            var settings = new Dictionary<string, object>();
            configurator(new GridBoundColumnFilterableBuilder(settings));
            return Set("filterable", settings);
        }
        public GridBoundColumnBuilder<T> HtmlAttributes(object attributes) => Set("attributes", Microsoft.AspNetCore.Mvc.ViewFeatures.HtmlHelper.AnonymousObjectToHtmlAttributes(attributes));
        public GridBoundColumnBuilder<T> HeaderHtmlAttributes(object attributes) => Set("headerAttributes", Microsoft.AspNetCore.Mvc.ViewFeatures.HtmlHelper.AnonymousObjectToHtmlAttributes(attributes));
    }

    public class GridBoundColumnFilterableBuilder : SettingsBuilder<GridBoundColumnFilterableBuilder>
    {
        public GridBoundColumnFilterableBuilder(IDictionary<string, object> settings) : base(settings) { }
        public GridBoundColumnFilterableBuilder Extra(bool extra) => Set("extra", extra);
        public GridBoundColumnFilterableBuilder UI(string handler) => Set("ui", WidgetBase.Handler(handler));
        public GridBoundColumnFilterableBuilder Operators(Action<FilterableOperatorsBuilder> configurator)
        {
            var operators = new Dictionary<string, object>();
            configurator(new FilterableOperatorsBuilder(operators));
            return Set("operators", operators);
        }
    }

    /// <summary>Settings builders write their options into one dictionary of the widget.</summary>
    public abstract class SettingsBuilder<TBuilder> where TBuilder : SettingsBuilder<TBuilder>
    {
        protected SettingsBuilder(IDictionary<string, object> settings) { Settings = settings; }
        protected IDictionary<string, object> Settings { get; }
        protected TBuilder Set(string key, object value) { Settings[key] = value; return (TBuilder)this; }
    }

    public class GridPageableSettingsBuilder : SettingsBuilder<GridPageableSettingsBuilder>
    {
        public GridPageableSettingsBuilder(IDictionary<string, object> settings) : base(settings) { }
        public GridPageableSettingsBuilder Refresh(bool refresh) => Set("refresh", refresh);
        public GridPageableSettingsBuilder Info(bool info) => Set("info", info);
        public GridPageableSettingsBuilder ButtonCount(int count) => Set("buttonCount", count);
        public GridPageableSettingsBuilder PageSizes(bool enabled) => Set("pageSizes", enabled);
        public GridPageableSettingsBuilder PageSizes(IEnumerable<int> sizes) => Set("pageSizes", sizes.ToArray());
        public GridPageableSettingsBuilder Numeric(bool numeric) => Set("numeric", numeric);
        public GridPageableSettingsBuilder PreviousNext(bool previousNext) => Set("previousNext", previousNext);
        public GridPageableSettingsBuilder Input(bool input) => Set("input", input);
        public GridPageableSettingsBuilder Messages(Action<GridPageableMessagesBuilder> configurator)
        {
            var messages = new Dictionary<string, object>();
            configurator(new GridPageableMessagesBuilder(messages));
            return Set("messages", messages);
        }
    }

    public class GridPageableMessagesBuilder : SettingsBuilder<GridPageableMessagesBuilder>
    {
        public GridPageableMessagesBuilder(IDictionary<string, object> settings) : base(settings) { }
        public GridPageableMessagesBuilder Display(string text) => Set("display", text);
        public GridPageableMessagesBuilder Empty(string text) => Set("empty", text);
        public GridPageableMessagesBuilder ItemsPerPage(string text) => Set("itemsPerPage", text);
        public GridPageableMessagesBuilder Of(string text) => Set("of", text);
        public GridPageableMessagesBuilder Page(string text) => Set("page", text);
        public GridPageableMessagesBuilder First(string text) => Set("first", text);
        public GridPageableMessagesBuilder Last(string text) => Set("last", text);
        public GridPageableMessagesBuilder Next(string text) => Set("next", text);
        public GridPageableMessagesBuilder Previous(string text) => Set("previous", text);
        public GridPageableMessagesBuilder Refresh(string text) => Set("refresh", text);
    }

    public class GridFilterableSettingsBuilder : SettingsBuilder<GridFilterableSettingsBuilder>
    {
        public GridFilterableSettingsBuilder(IDictionary<string, object> settings) : base(settings) { }
        public GridFilterableSettingsBuilder Extra(bool extra) => Set("extra", extra);
        public GridFilterableSettingsBuilder Mode(GridFilterMode mode) => Set("mode", mode == GridFilterMode.Row ? "row" : "menu");
        public GridFilterableSettingsBuilder Operators(Action<FilterableOperatorsBuilder> configurator)
        {
            var operators = new Dictionary<string, object>();
            configurator(new FilterableOperatorsBuilder(operators));
            return Set("operators", operators);
        }
        public GridFilterableSettingsBuilder Messages(Action<GridFilterableMessagesBuilder> configurator)
        {
            var messages = new Dictionary<string, object>();
            configurator(new GridFilterableMessagesBuilder(messages));
            return Set("messages", messages);
        }
    }

    public class GridFilterableMessagesBuilder : SettingsBuilder<GridFilterableMessagesBuilder>
    {
        public GridFilterableMessagesBuilder(IDictionary<string, object> settings) : base(settings) { }
        public GridFilterableMessagesBuilder Info(string text) => Set("info", text);
        public GridFilterableMessagesBuilder Filter(string text) => Set("filter", text);
        public GridFilterableMessagesBuilder Clear(string text) => Set("clear", text);
        public GridFilterableMessagesBuilder And(string text) => Set("and", text);
        public GridFilterableMessagesBuilder Or(string text) => Set("or", text);
        public GridFilterableMessagesBuilder IsTrue(string text) => Set("isTrue", text);
        public GridFilterableMessagesBuilder IsFalse(string text) => Set("isFalse", text);
        public GridFilterableMessagesBuilder SelectValue(string text) => Set("selectValue", text);
    }

    /// <summary>Operator captions by field type: ForString(o => o.Clear().Contains("..."))...</summary>
    public class FilterableOperatorsBuilder
    {
        readonly IDictionary<string, object> operators;
        public FilterableOperatorsBuilder(IDictionary<string, object> operators) { this.operators = operators; }
        FilterableOperatorsBuilder For(string type, Action<FilterOperatorsBuilder> configurator)
        {
            var captions = new Dictionary<string, object>();
            configurator(new FilterOperatorsBuilder(captions));
            operators[type] = captions;
            return this;
        }
        public FilterableOperatorsBuilder ForString(Action<FilterOperatorsBuilder> configurator) => For("string", configurator);
        public FilterableOperatorsBuilder ForNumber(Action<FilterOperatorsBuilder> configurator) => For("number", configurator);
        public FilterableOperatorsBuilder ForDate(Action<FilterOperatorsBuilder> configurator) => For("date", configurator);
        public FilterableOperatorsBuilder ForEnums(Action<FilterOperatorsBuilder> configurator) => For("enums", configurator);
    }

    public class FilterOperatorsBuilder : SettingsBuilder<FilterOperatorsBuilder>
    {
        public FilterOperatorsBuilder(IDictionary<string, object> settings) : base(settings) { }
        public FilterOperatorsBuilder Clear() { Settings.Clear(); return this; }
        public FilterOperatorsBuilder IsEqualTo(string text) => Set("eq", text);
        public FilterOperatorsBuilder IsNotEqualTo(string text) => Set("neq", text);
        public FilterOperatorsBuilder Contains(string text) => Set("contains", text);
        public FilterOperatorsBuilder DoesNotContain(string text) => Set("doesnotcontain", text);
        public FilterOperatorsBuilder StartsWith(string text) => Set("startswith", text);
        public FilterOperatorsBuilder EndsWith(string text) => Set("endswith", text);
        public FilterOperatorsBuilder IsGreaterThan(string text) => Set("gt", text);
        public FilterOperatorsBuilder IsGreaterThanOrEqualTo(string text) => Set("gte", text);
        public FilterOperatorsBuilder IsLessThan(string text) => Set("lt", text);
        public FilterOperatorsBuilder IsLessThanOrEqualTo(string text) => Set("lte", text);
    }

    public class GridScrollSettingsBuilder : SettingsBuilder<GridScrollSettingsBuilder>
    {
        public GridScrollSettingsBuilder(IDictionary<string, object> settings) : base(settings) { }
        public GridScrollSettingsBuilder Endless(bool endless) => Set("endless", endless);
        public GridScrollSettingsBuilder Enabled(bool enabled) => Set("enabled", enabled);
        public GridScrollSettingsBuilder Height(int height) => Set("height", height);
        public GridScrollSettingsBuilder Height(string height) => Set("height", height);
    }

    public class GridNoRecordsSettingsBuilder<T> : SettingsBuilder<GridNoRecordsSettingsBuilder<T>> where T : class
    {
        public GridNoRecordsSettingsBuilder(IDictionary<string, object> settings) : base(settings) { }
        public GridNoRecordsSettingsBuilder<T> Template(string template) => Set("template", template);
    }

    /// <summary>DataSource(ds => ds.Ajax().Read(r => r.Action("A", "C").Data("f")).PageSize(10)).</summary>
    public class DataSourceBuilder<T>
    {
        readonly DataSource dataSource;
        readonly ViewContext viewContext;
        public DataSourceBuilder(DataSource dataSource, ViewContext viewContext)
        {
            this.dataSource = dataSource; this.viewContext = viewContext;
            dataSource.ModelType = typeof(T);
        }

        public DataSourceBuilder<T> Ajax() { dataSource.Type = "aspnetmvc-ajax"; return this; }
        /// <summary>
        /// Kendo's Custom() switches the data source to a custom type and returns a different
        /// builder with its own transport and schema options. Here it changes nothing and returns
        /// this same builder.
        /// </summary>
        public DataSourceBuilder<T> Custom() => this;
        public DataSourceBuilder<T> Read(Action<CrudOperationBuilder> configurator)
        {
            var operation = new CrudOperationBuilder(viewContext);
            configurator(operation);
            dataSource.ReadUrl = operation.ReadUrl;
            dataSource.ReadData = operation.DataHandler;
            return this;
        }
        public DataSourceBuilder<T> Read(string action, string controller) => Read(r => r.Action(action, controller));
        public DataSourceBuilder<T> Read(string action, string controller, object routeValues) => Read(r => r.Action(action, controller, routeValues));
        public DataSourceBuilder<T> PageSize(int pageSize) { dataSource.PageSize = pageSize; return this; }
        public DataSourceBuilder<T> ServerOperation(bool serverOperation) { dataSource.ServerOperation = serverOperation; return this; }
        public DataSourceBuilder<T> ServerFiltering(bool serverFiltering) { dataSource.ServerFiltering = serverFiltering; return this; }
        public DataSourceBuilder<T> Model(Action<DataSourceModelDescriptorFactory<T>> configurator) { configurator(new DataSourceModelDescriptorFactory<T>(dataSource)); return this; }
        public DataSourceBuilder<T> Events(Action<WidgetEventBuilder> configurator) { configurator(new WidgetEventBuilder(dataSource.Events)); return this; }
        public DataSourceBuilder<T> Sort(Action<DataSourceSortDescriptorFactory<T>> configurator) { configurator(new DataSourceSortDescriptorFactory<T>(dataSource.Sort)); return this; }
        public DataSourceBuilder<T> Group(Action<DataSourceSortDescriptorFactory<T>> configurator) { configurator(new DataSourceSortDescriptorFactory<T>(dataSource.Group)); return this; }
    }

    public class DataSourceModelDescriptorFactory<T>
    {
        readonly DataSource dataSource;
        public DataSourceModelDescriptorFactory(DataSource dataSource) { this.dataSource = dataSource; }
        public DataSourceModelDescriptorFactory<T> Id<TValue>(Expression<Func<T, TValue>> expression) => Id(ExpressionHelper.GetExpressionText(expression));
        public DataSourceModelDescriptorFactory<T> Id(string fieldName) { dataSource.ModelId = fieldName; return this; }
        public DataSourceModelFieldBuilder Field<TValue>(Expression<Func<T, TValue>> expression)
        {
            var name = ExpressionHelper.GetExpressionText(expression);
            if (!dataSource.ModelFields.TryGetValue(name, out var field)) dataSource.ModelFields[name] = field = new Dictionary<string, object>();
            return new DataSourceModelFieldBuilder(field);
        }
    }

    /// <summary>
    /// Kendo's model field builder also offers Editable, From and other settings; only DefaultValue
    /// exists here.
    /// </summary>
    public class DataSourceModelFieldBuilder
    {
        readonly IDictionary<string, object> field;
        public DataSourceModelFieldBuilder(IDictionary<string, object> field) { this.field = field; }
        public DataSourceModelFieldBuilder DefaultValue(object value) { field["defaultValue"] = value; return this; }
    }

    public class DataSourceSortDescriptorFactory<T>
    {
        readonly List<object> sorts;
        public DataSourceSortDescriptorFactory(List<object> sorts) { this.sorts = sorts; }
        public DataSourceSortDescriptorBuilder Add<TValue>(Expression<Func<T, TValue>> expression) => Add(ExpressionHelper.GetExpressionText(expression));
        public DataSourceSortDescriptorBuilder Add(string member)
        {
            var sort = new Dictionary<string, object> { { "field", member }, { "dir", "asc" } };
            sorts.Add(sort);
            return new DataSourceSortDescriptorBuilder(sort);
        }
    }

    public class DataSourceSortDescriptorBuilder
    {
        readonly IDictionary<string, object> sort;
        public DataSourceSortDescriptorBuilder(IDictionary<string, object> sort) { this.sort = sort; }
        public DataSourceSortDescriptorBuilder Ascending() { sort["dir"] = "asc"; return this; }
        public DataSourceSortDescriptorBuilder Descending() { sort["dir"] = "desc"; return this; }
    }

    /// <summary>The read operation: the action's address and the client function that adds data to it.</summary>
    public class CrudOperationBuilder
    {
        readonly ViewContext viewContext;
        public CrudOperationBuilder(ViewContext viewContext) { this.viewContext = viewContext; }
        public string ReadUrl { get; private set; }
        public object DataHandler { get; private set; }

        public CrudOperationBuilder Action(string action, string controller) => Action(action, controller, null);
        public CrudOperationBuilder Action(string action, string controller, object routeValues)
        {
            ReadUrl = Microsoft.AspNetCore.Mvc.UrlHelperExtensions.Action(new UrlHelper(viewContext), action, controller, routeValues);
            return this;
        }
        public CrudOperationBuilder Url(string url) { ReadUrl = url; return this; }
        public CrudOperationBuilder Data(string handler) { DataHandler = WidgetBase.Handler(handler); return this; }
        /// <summary>
        /// The verb is ignored in this stub, so the read always goes out as POST, the type that
        /// DataSource.ToJson writes. In Kendo, Type sets the read request's HTTP method.
        /// </summary>
        public CrudOperationBuilder Type(HttpVerbs verb) => this;
    }

    public enum HttpVerbs { Get, Post, Put, Delete }
}

namespace Kendo.Mvc.UI
{
    public enum GridFilterMode { Menu, Row }
}
