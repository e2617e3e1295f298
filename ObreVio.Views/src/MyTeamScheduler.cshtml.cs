#pragma warning disable 1591

namespace AspNetCore
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Extensions;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"0cfc6c8cd809276a9547260937cf13717921e588944c083811ed95a7a02f7762", @"/Views/Leave/MyTeamScheduler.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_MyTeamScheduler : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.B2E.UI.Models.SchedulerFilterModel>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            Layout = string.Empty;
            BeginContext(147, 140, true);
            WriteLiteral("\r\n<div id=\"myteam-scheduler\" class=\"tabstrip-content-wrapper leave-team-list\">\r\n    <div class=\"row pb-3\">\r\n        <div class=\"col-lg-8\">\r\n");
            EndContext();
            if (Context.Session.GetViewDataHelper().ViewData.Leave.MyTeamCalenderFilterVisible)
            {
            BeginContext(406, 38, false);
            Write(Html.Partial("SchedulerFilter", Model));
            EndContext();
            }
            BeginContext(457, 97, true);
            WriteLiteral("        </div>\r\n        <div class=\"col-lg-4\">\r\n            <label class=\"gray-text float-right\">");
            EndContext();
            BeginContext(555, 39, false);
                                            Write(Localizer.Get("RealizedAbsence"));
            EndContext();
            BeginContext(594, 109, true);
            WriteLiteral("</label><div class=\"scheduler-realized-circle\"></div>\r\n            <label class=\"pr-4 gray-text float-right\">");
            EndContext();
            BeginContext(704, 33, false);
                                                Write(Localizer.Get("Requested"));
            EndContext();
            BeginContext(737, 70, true);
            WriteLiteral("</label>\r\n            <div class=\"scheduler-requested-circle\"></div>\r\n");
            EndContext();
            if (SettingsHelper.Instance.ShowAbsenteePlanOnB2E)
            {
            BeginContext(887, 58, true);
            WriteLiteral("                <label class=\"pr-4 gray-text float-right\">");
            EndContext();
            BeginContext(946, 31, false);
                                                        Write(Localizer.Get("Planned"));
            EndContext();
            BeginContext(977, 72, true);
            WriteLiteral("</label>\r\n                <div class=\"scheduler-planned-circle\"></div>\r\n");
            EndContext();
            }
            BeginContext(1064, 125, true);
            WriteLiteral("        </div>\r\n\r\n    </div>\r\n\r\n    <div class=\"row\">\r\n        <div id=\"scheduler-content\" class=\"col-lg-12\">\r\n\r\n            ");
            EndContext();
            BeginContext(1191, 2598, false);
            Write(Html.Kendo().Scheduler<LeavePlanSchedulerModel>()
                        .Name("scheduler")
                        .Height(800)
                        .Views(views =>
                        {
                            views.DayView();
                            views.WeekView();
                            views.MonthView(monthView =>
                            {
                                monthView.Selected(true);
                            });
                            views.AgendaView();
                        })
                        .Messages(i =>
                        {
                            i.Date(Localizer.Get("Date"))
                                .Time(Localizer.Get("Hour"))
                                .Event(Localizer.Get("Event"))
                                .Today(Localizer.Get("Today"))
                                .AllDay(Localizer.Get("AllDay"))
                                .ShowWorkDay(Localizer.Get("ShowWorkDay"))
                                .ShowFullDay(Localizer.Get("ShowFullDay"))
                                .Views(v =>
                                {
                                    v.Day(Localizer.Get("Day"))
                                        .Week(Localizer.Get(Localizer.Get("Week")))
                                        .Month(Localizer.Get("Month"))
                                        .Agenda(Localizer.Get("Agenda"));
                                });
                        })
                        .ShowWorkHours(false)
                        .Editable(false)
                        .Resources(resource => resource.Add(m => m.InternalAbsenteeEntryType)
                            .Title("Owner")
                            .DataTextField("Text")
                            .DataValueField("Value")
                            .DataColorField("Color")
                            .BindTo(new[]{
                                    new { Text = Localizer.Get("Planned").ToString(), Value = 1, Color = "#FF991F" },
                                    new { Text = Localizer.Get("Requested").ToString(), Value = 2, Color = "#00A3BF" },
                                    new { Text = Localizer.Get("RealizedAbsence").ToString(), Value = 3, Color = "#00875A" }
                                 }))
                        .DataSource(d => d.Ajax()
                                .Model(m =>
                                {
                                    m.Field(f => f.EmployeeId)
                                       .DefaultValue("No title");
                                    m.Field(f => f.Description)
                                       .DefaultValue("No title");
                                })
                                .Read("_GetSchedulerData", "Leave", new { checkAll = false, selectedIds = 1, SetActiveAssignment = true, withoutAssignment = true, personeelSelectTree = true }))
            );
            EndContext();
            BeginContext(3790, 1510, true);
            WriteLiteral(@"
        </div>
    </div>
</div>
<script type=""text/javascript"">

    $(function () {
        $(""#people :checkbox"").change(function (e) {
            var checked = $.map($(""#people :checked""), function (checkbox) {
                return parseInt($(checkbox).val());
            });

            var filter = {
                logic: ""or"",
                filters: $.map(checked, function (value) {
                    return {
                        operator: ""eq"",
                        field: ""OwnerID"",
                        value: value
                    };
                })
            };

            var scheduler = $(""#scheduler"").data(""kendoScheduler"");

            scheduler.dataSource.filter(filter);
        });
    })

    $(function () {
        $(""#scheduler"").kendoTooltip({
            filter: "".k-event:not(.k-event-drag-hint) > div, .k-task"",
            position: ""right"",
            width: 260,
            content: kendo.template($('#myteam-scheduler-tooltip-template').html())
        });
    });

</script>

<script id=""myteam-scheduler-tooltip-template"" type=""text/x-kendo-template"">
    #var element = target.is("".k-task"") ? target : target.parent();#
    #var uid = element.attr(""data-uid"");#
    #var scheduler = target.closest(""[data-role=scheduler]"").data(""kendoScheduler"");#
    #var model = scheduler.occurrenceByUid(uid);#

    <div class=""k-tooltip-wrapper"">
        #if(model) {#
            <span class=""fw-600"">");
            EndContext();
            BeginContext(5301, 45, false);
                                           Write(Html.Raw(Localizer.Get("AbsenceType")));
            EndContext();
            BeginContext(5346, 55, true);
            WriteLiteral(":</span> #=model.AbsenceTypeName#\r\n        #} else {#\r\n");
            EndContext();
            BeginContext(5458, 34, true);
            WriteLiteral("        #}#\r\n    </div>\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.B2E.UI.Models.SchedulerFilterModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
