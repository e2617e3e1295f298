// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET Core): the scheduler with the views, messages,
// resources and data source the B2E views configure, for Kendo UI's scheduler: its events' model reads
// the items' Id, Title, Start, End... under the scheduler's own field names (id, title, start, end...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures.Internal;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    public class Scheduler<T> : WidgetBase where T : class
    {
        public Scheduler(ViewContext viewContext) : base(viewContext)
        {
            // The scheduler reads all the events and shows those of its view (no server operations).
            DataSource.ServerOperation = false;
            DataSource.ModelId = "Id";
            foreach (var name in new[] { "Id", "Title", "Description", "Start", "End", "IsAllDay", "StartTimezone", "EndTimezone", "RecurrenceRule", "RecurrenceException" })
                DataSource.FieldNames[name] = char.ToLowerInvariant(name[0]) + name.Substring(1);
        }
        protected override string PluginName => "kendoScheduler";
        protected override string TagName => "div";
        public DataSource DataSource { get; } = new DataSource();
        public List<object> Views { get; } = new List<object>();
        public List<object> Resources { get; } = new List<object>();

        protected override IDictionary<string, object> ScriptOptions()
        {
            var options = base.ScriptOptions();
            options["views"] = Views;
            options["resources"] = Resources;
            options["dataSource"] = DataSource.ToJson(ViewContext);
            return options;
        }
    }
}

namespace Kendo.Mvc.UI.Fluent
{
    public class SchedulerBuilder<T> : WidgetBuilderBase<Scheduler<T>, SchedulerBuilder<T>> where T : class
    {
        public SchedulerBuilder(Scheduler<T> component) : base(component) { }
        public SchedulerBuilder<T> Height(int height) => Set("height", height);
        /// <summary>
        /// Json.NET writes this DateTime as an ISO string in the start-up script, whereas Kendo's
        /// own initializer writes dates as a JavaScript new Date(...) call.
        /// </summary>
        public SchedulerBuilder<T> Date(DateTime date) => Set("date", date);
        public SchedulerBuilder<T> ShowWorkHours(bool show) => Set("workDayStart", show);
        public SchedulerBuilder<T> Editable(bool editable) => Set("editable", editable);
        public SchedulerBuilder<T> Views(Action<SchedulerViewFactory> configurator) { configurator(new SchedulerViewFactory(Component.Views)); return this; }
        public SchedulerBuilder<T> Messages(Action<SchedulerMessagesBuilder> configurator)
        {
            var messages = new Dictionary<string, object>();
            configurator(new SchedulerMessagesBuilder(messages));
            return Set("messages", messages);
        }
        public SchedulerBuilder<T> Resources(Action<SchedulerResourceFactory<T>> configurator) { configurator(new SchedulerResourceFactory<T>(Component.Resources)); return this; }
        public SchedulerBuilder<T> DataSource(Action<DataSourceBuilder<T>> configurator)
        {
            configurator(new DataSourceBuilder<T>(Component.DataSource, Component.ViewContext));
            return this;
        }
    }

    public class SchedulerViewFactory
    {
        readonly List<object> views;
        public SchedulerViewFactory(List<object> views) { this.views = views; }
        SchedulerViewFactory Add(string type, Action<SchedulerViewBuilder> configurator)
        {
            var view = new Dictionary<string, object> { { "type", type } };
            configurator?.Invoke(new SchedulerViewBuilder(view));
            views.Add(view);
            return this;
        }
        public SchedulerViewFactory DayView(Action<SchedulerViewBuilder> configurator = null) => Add("day", configurator);
        public SchedulerViewFactory WeekView(Action<SchedulerViewBuilder> configurator = null) => Add("week", configurator);
        public SchedulerViewFactory MonthView(Action<SchedulerViewBuilder> configurator = null) => Add("month", configurator);
        public SchedulerViewFactory AgendaView(Action<SchedulerViewBuilder> configurator = null) => Add("agenda", configurator);
    }

    public class SchedulerViewBuilder : SettingsBuilder<SchedulerViewBuilder>
    {
        public SchedulerViewBuilder(IDictionary<string, object> settings) : base(settings) { }
        public SchedulerViewBuilder Selected(bool selected) => Set("selected", selected);
    }

    public class SchedulerMessagesBuilder : SettingsBuilder<SchedulerMessagesBuilder>
    {
        public SchedulerMessagesBuilder(IDictionary<string, object> settings) : base(settings) { }
        public SchedulerMessagesBuilder Date(string text) => Set("date", text);
        public SchedulerMessagesBuilder Time(string text) => Set("time", text);
        public SchedulerMessagesBuilder Event(string text) => Set("event", text);
        public SchedulerMessagesBuilder Today(string text) => Set("today", text);
        public SchedulerMessagesBuilder AllDay(string text) => Set("allDay", text);
        public SchedulerMessagesBuilder ShowWorkDay(string text) => Set("showWorkDay", text);
        public SchedulerMessagesBuilder ShowFullDay(string text) => Set("showFullDay", text);
        public SchedulerMessagesBuilder Views(Action<SchedulerViewMessagesBuilder> configurator)
        {
            var views = new Dictionary<string, object>();
            configurator(new SchedulerViewMessagesBuilder(views));
            return Set("views", views);
        }
    }

    public class SchedulerViewMessagesBuilder : SettingsBuilder<SchedulerViewMessagesBuilder>
    {
        public SchedulerViewMessagesBuilder(IDictionary<string, object> settings) : base(settings) { }
        public SchedulerViewMessagesBuilder Day(string text) => Set("day", text);
        public SchedulerViewMessagesBuilder Week(string text) => Set("week", text);
        public SchedulerViewMessagesBuilder Month(string text) => Set("month", text);
        public SchedulerViewMessagesBuilder Agenda(string text) => Set("agenda", text);
    }

    public class SchedulerResourceFactory<T> where T : class
    {
        readonly List<object> resources;
        public SchedulerResourceFactory(List<object> resources) { this.resources = resources; }
        public SchedulerResourceBuilder Add<TValue>(Expression<Func<T, TValue>> expression)
        {
            var resource = new Dictionary<string, object> { { "field", ExpressionHelper.GetExpressionText(expression) } };
            resources.Add(resource);
            return new SchedulerResourceBuilder(resource);
        }
    }

    public class SchedulerResourceBuilder : SettingsBuilder<SchedulerResourceBuilder>
    {
        public SchedulerResourceBuilder(IDictionary<string, object> settings) : base(settings) { }
        public SchedulerResourceBuilder Title(string title) => Set("title", title);
        public SchedulerResourceBuilder DataTextField(string field) => Set("dataTextField", field);
        public SchedulerResourceBuilder DataValueField(string field) => Set("dataValueField", field);
        public SchedulerResourceBuilder DataColorField(string field) => Set("dataColorField", field);
        public SchedulerResourceBuilder BindTo(IEnumerable data) => Set("dataSource", data);
    }
}
