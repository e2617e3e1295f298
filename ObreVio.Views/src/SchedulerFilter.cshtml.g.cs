#pragma checksum "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "02a93a3847d8ceae51348e9f6a47ee95a0770c84d2559b2ff5b6426fd87d35de"
#pragma warning disable 1591

namespace AspNetCore
{
    using Kendo.Mvc.UI;
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 2 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
    using System.Runtime.Serialization.Json;

#line default
#line hidden
#line 3 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
    using ObreVio.B2E.UI.Models;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"02a93a3847d8ceae51348e9f6a47ee95a0770c84d2559b2ff5b6426fd87d35de", @"/Views/Leave/SchedulerFilter.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_SchedulerFilter : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.B2E.UI.Models.SchedulerFilterModel>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(59, 1641, true);
            WriteLiteral(@"<style>
    .dropdown-menu {
        padding: 24px;
        width: 300px;
        z-index: 1;
    }
</style>
<script>
    (function () {
        var dropdownMenu;

        $(window).on('show.bs.dropdown', function (e) {
            dropdownMenu = $(e.target).find('.dropdown-menu');
            $('body').append(dropdownMenu.detach());
            var eOffset = $(e.target).offset();

            dropdownMenu.css({
                'display': 'block',
                'top': eOffset.top + $(e.target).outerHeight(),
                'left': eOffset.left
            });
        });
    })();

    $('.dropdown-menu').click(function (e) {
        e.stopPropagation();
    });

    $('#filter').click(function (e) {
        if ($('.dropdown-menu').css('display') == ""none"") {
            $('.dropdown-menu').show();
        } else {
            closeDropdown();
        }
    });

    function doFilter() {
        kendo.ui.progress($('#scheduler-content'), true);
        var empId = $('#");
            WriteLiteral(@"EmployeeCode').val();
        if (empId == """") {
            empId = ""0"";
        }
        let filter = {
            ""employeeId"": empId,
            ""departmentCode"": $('#DepartmentCode').val(),
            ""positionCode"": $('#PositionCode').val(),
            ""level"": $('#Level').val(),
            ""searchPassive"": $('#ShowPassiveEmployees').prop('checked'),
            ""showPlanned"": $('#ShowPlanned').prop('checked'),
            ""showRequested"": $('#ShowRequested').prop('checked'),
            ""showRealized"": $('#ShowRealized').prop('checked')
        };
        $.ajax({
            url: '");
            EndContext();
            BeginContext(1701, 42, false);
#line 37 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                                           Write(Url.Action("FilterSchedulerData", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(1743, 3015, true);
            WriteLiteral(@"',
            type: 'POST',
            dataType: 'json',
            contentType: 'application/json; charset=utf-8',
            data: JSON.stringify(filter),
            success: function (result) {
                var scheduler = $(""#scheduler"").data(""kendoScheduler"");
                var newDs = new kendo.data.SchedulerDataSource({
                    data: result.Data,
                    schema: {
                        model: {
                            id: ""taskId"",
                            fields: {
                                employeeId: { from: ""EmployeeId"", type: ""number"" },
                                title: { from: ""Title"", defaultValue: ""No title"", validation: { required: true } },
                                start: { type: ""date"", from: ""Start"" },
                                end: { type: ""date"", from: ""End"" },
                                startTimezone: { from: ""StartTimezone"" },
                                endTimezone: { from: ""EndTimezone"" },
");
            WriteLiteral(@"                                description: { from: ""Description"" },
                                recurrenceId: { from: ""RecurrenceID"" },
                                recurrenceRule: { from: ""RecurrenceRule"" },
                                recurrenceException: { from: ""RecurrenceException"" },
                                isAllDay: { type: ""boolean"", from: ""IsAllDay"" }
                            }
                        }
                    }
                });
                scheduler.setDataSource(newDs);
                kendo.ui.progress($('#scheduler-content'), false);
            },
            error: function (e) {
                kendo.ui.progress($('#scheduler-content'), false);
            }
        });
    }

    function cleanFilter() {
        $(""#EmployeeCode"").data(""kendoComboBox"").select(-1);
        $(""#DepartmentCode"").data(""kendoComboBox"").select(-1);
        $(""#PositionCode"").data(""kendoComboBox"").select(-1);
        $(""#Level"").data(""kendoComboBox"").");
            WriteLiteral(@"select(1);
        $('#ShowPassiveEmployees').prop('checked', false);
        $('#ShowPlanned').prop('checked', true);
        $('#ShowRequested').prop('checked', true);
        $('#ShowRealized').prop('checked', true);

        doFilter();
        closeDropdown();
    }

    function sendFilter() {
        doFilter();
        closeDropdown();
    }

    function closeDropdown() {
        $('.dropdown-menu').hide();
    }
    function empChecker() {
        if ($('#EmployeeCode').val() !== """") {
            $(""#Level"").val("""");
        }
    }

    function levelChecker() {
        if ($('#Level').val() !== """") {
            $(""#Employee_Description"").val("""");
            $(""#EmployeeCode"").val("""");
        }
    }
</script>
<div class=""dropdown"">
    <button class=""k-button dropdown-toggle"" type=""button"" id=""filter"" data-toggle=""dropdown"" aria-haspopup=""true"" aria-expanded=""false"">
        <i class='logo-filter-2'></i> ");
            EndContext();
            BeginContext(4759, 30, false);
#line 137 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                                           Write((string)Localizer.Get("Filter"));

#line default
#line hidden
            EndContext();
            BeginContext(4789, 221, true);
            WriteLiteral(@"
    </button>
    <div class=""dropdown-menu"" aria-labelledby=""dropdownMenuButton"">
        <div class=""row"">
            <div class=""col-lg-12"">
                <div class=""form-group"">
                    <label> ");
            EndContext();
            BeginContext(5011, 35, false);
#line 143 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                                       Write((string)Localizer.Get("NameSurname"));

#line default
#line hidden
            EndContext();
            BeginContext(5046, 61, true);
            WriteLiteral("</label>\r\n                    <div>\r\n                        ");
            EndContext();
            BeginContext(5109, 634, false);
#line 145 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                   Write(Html.Kendo().ComboBox()
                                .HtmlAttributes(new { @class = "control-form" })
                                .Filter(FilterType.Contains)
                                .Name("EmployeeCode")
                                .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(Model.Employees)
                                .Enable(Model.Employees.Count > 1)
                                .Events(events =>
                                {
                                    events.Change("empChecker")
                                    .Close("resetCombobox");
                                })
                                .NoDataTemplate((string)Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(5744, 224, true);
            WriteLiteral(@"
                    </div>
                </div>
            </div>
        </div>
        <div class=""row"">
            <div class=""col-lg-12"">
                <div class=""form-group"">
                    <label> ");
            EndContext();
            BeginContext(5969, 34, false);
#line 160 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                                       Write((string)Localizer.Get("Department"));

#line default
#line hidden
            EndContext();
            BeginContext(6003, 61, true);
            WriteLiteral("</label>\r\n                    <div>\r\n                        ");
            EndContext();
            BeginContext(6066, 761, false);
#line 162 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                   Write(Html.Kendo().ComboBox()
                                .HtmlAttributes(new { @class = "control-form" })
                                .Filter(FilterType.Contains)
                                .Name("DepartmentCode")
                                .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(Model.Departments)
                                .Enable(Model.Departments.Count > 1)
                                .Events(e =>
                                {
                                    e.Close("resetCombobox");
                                })
                                .NoDataTemplate((string)Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(6828, 224, true);
            WriteLiteral(@"
                    </div>
                </div>
            </div>
        </div>
        <div class=""row"">
            <div class=""col-lg-12"">
                <div class=""form-group"">
                    <label> ");
            EndContext();
            BeginContext(7053, 32, false);
#line 177 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                                       Write((string)Localizer.Get("Position"));

#line default
#line hidden
            EndContext();
            BeginContext(7085, 61, true);
            WriteLiteral("</label>\r\n                    <div>\r\n                        ");
            EndContext();
            BeginContext(7148, 705, false);
#line 179 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                   Write(Html.Kendo().ComboBox()
                                .HtmlAttributes(new { @class = "control-form" })
                                .Filter(FilterType.Contains)
                                .Name("PositionCode")
                                .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(Model.Positions)
                                .Enable(Model.Positions.Count > 1)
                                .Events(e =>
                                {
                                    e.Close("resetCombobox");
                                })
                                .NoDataTemplate((string)Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(7854, 224, true);
            WriteLiteral(@"
                    </div>
                </div>
            </div>
        </div>
        <div class=""row"">
            <div class=""col-lg-12"">
                <div class=""form-group"">
                    <label> ");
            EndContext();
            BeginContext(8079, 44, false);
#line 194 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                                       Write((string)Localizer.Get("TeamShownOnScheduler"));

#line default
#line hidden
            EndContext();
            BeginContext(8123, 61, true);
            WriteLiteral("</label>\r\n                    <div>\r\n                        ");
            EndContext();
            BeginContext(8186, 743, false);
#line 196 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                   Write(Html.Kendo().ComboBox()
                                .HtmlAttributes(new { @class = "control-form" })
                                .Filter(FilterType.Contains)
                                .Name("Level")
                                .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(Model.Levels.Items)
                                .Enable(Model.Levels.Any())
                                .SelectedIndex(1)
                                .Events(e =>
                                {
                                    e.Close("resetCombobox");
                                })
                                .NoDataTemplate((string)Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(8930, 170, true);
            WriteLiteral(@"
                    </div>
                </div>
            </div>
        </div>
        <div class=""row"">
            <div class=""col-lg-12"">
                ");
            EndContext();
            BeginContext(9102, 123, false);
#line 214 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
           Write(Html.Kendo().CheckBox()
                        .Name("ShowPassiveEmployees")
                        .Label((string)Localizer.Get("ShowPassiveEmployeesToo"))
                        .Checked(false));

#line default
#line hidden
            EndContext();
            BeginContext(9226, 118, true);
            WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <div class=\"row\">\r\n            <div class=\"col-lg-12\">\r\n                ");
            EndContext();
            BeginContext(9346, 103, false);
#line 219 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
           Write(Html.Kendo().CheckBox()
                        .Name("ShowPlanned")
                        .Label((string)Localizer.Get("PlannedLeaves"))
                        .Checked(true));

#line default
#line hidden
            EndContext();
            BeginContext(9450, 118, true);
            WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <div class=\"row\">\r\n            <div class=\"col-lg-12\">\r\n                ");
            EndContext();
            BeginContext(9570, 107, false);
#line 224 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
           Write(Html.Kendo().CheckBox()
                        .Name("ShowRequested")
                        .Label((string)Localizer.Get("RequestedLeaves"))
                        .Checked(true));

#line default
#line hidden
            EndContext();
            BeginContext(9678, 118, true);
            WriteLiteral("\r\n            </div>\r\n        </div>\r\n        <div class=\"row\">\r\n            <div class=\"col-lg-12\">\r\n                ");
            EndContext();
            BeginContext(9798, 105, false);
#line 229 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
           Write(Html.Kendo().CheckBox()
                        .Name("ShowRealized")
                        .Label((string)Localizer.Get("RealizedLeaves"))
                        .Checked(true));

#line default
#line hidden
            EndContext();
            BeginContext(9904, 141, true);
            WriteLiteral("\r\n            </div>\r\n        </div>\r\n\r\n        <hr />\r\n        <div class=\"row mt-3\">\r\n            <div class=\"col-lg-12\">\r\n                ");
            EndContext();
            BeginContext(10047, 338, false);
#line 237 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
           Write(Html.Kendo().Button()
                        .Name("filterButton")
                        .HtmlAttributes(new { type = "button", @class = "k-primary float-right" })
                        .Content((string)Localizer.Get("Filter"))
                        .Events(i => i.Click("sendFilter")));

#line default
#line hidden
            EndContext();
            BeginContext(10386, 150, true);
            WriteLiteral("\r\n                <a id=\"CleanFilter\" name=\"CleanFilter\" class=\"float-left\" onclick=\"cleanFilter()\">\r\n                    <label class=\"clean-filter\">");
            EndContext();
            BeginContext(10537, 36, false);
#line 240 "/Users/devuser/11.0/ObreVio.B2E.UI/Views/Leave/SchedulerFilter.cshtml"
                                           Write((string)Localizer.Get("CleanFilters"));

#line default
#line hidden
            EndContext();
            BeginContext(10573, 96, true);
            WriteLiteral("</label>\r\n                </a>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.B2E.UI.Models.SchedulerFilterModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
