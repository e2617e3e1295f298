/*
 * Renders a layout-free fragment holding a Kendo grid of performance records awaiting evaluation,
 * plus the client script that grid relies on. ExecuteAsync writes its output in order: first a
 * script defining getGridDataSourceParameters and getSelectedButtonTabIndex, with the model's
 * PerformanceTab and PerformanceRole embedded in the first, then the grid markup. The grid loads
 * rows by Ajax from the Performance controller's _GetPerformanceGrids action. On each read it
 * calls getGridDataSourceParameters for the selected interim period, tab and role. The injected
 * Localizer supplies every visible label and message.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 3 "/Views/Performance/WaitingEvaluationOperationsButtonTab.cshtml"
    using Kendo.Mvc;

    #line default
    #line hidden
    #line 4 "/Views/Performance/WaitingEvaluationOperationsButtonTab.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #line 5 "/Views/Performance/WaitingEvaluationOperationsButtonTab.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden
    #line 1 "/Views/_ViewImports.cshtml"
    using System;

    #line default
    #line hidden
    #line 2 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "/Views/_ViewImports.cshtml"
    using System.Linq;

    #line default
    #line hidden
    #line 4 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 5 "/Views/_ViewImports.cshtml"
    using System.Threading.Tasks;

    #line default
    #line hidden
    #line 6 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc;

    #line default
    #line hidden
    #line 7 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;

    #line default
    #line hidden
    #line 8 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line default
    #line hidden
    #line 9 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.TagHelpers;

    #line default
    #line hidden
    #line 10 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 11 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 12 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 13 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

    #line default
    #line hidden
    #line 14 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 15 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 16 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Performance;

    #line default
    #line hidden
    #line 17 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;

    #line default
    #line hidden
    #line 18 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Models;

    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"0564821192de90fd88a35f4dcbef4788c8b4a2f263da1664e20519630bb1f629", @"/Views/Performance/WaitingEvaluationOperationsButtonTab.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_WaitingEvaluationOperationsButtonTab : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceGridDataSourceDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The script block is written before the grid, so getGridDataSourceParameters is already
        /// defined when the grid's read request calls it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Each BeginContext pair records the chunk's start offset and length in the .cshtml
            // source, and whether it is literal text; EndContext closes that chunk.
            BeginContext(116, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 19 "/Views/Performance/WaitingEvaluationOperationsButtonTab.cshtml"
  
    // An empty Layout renders this view without any layout page, so the response is only the
    // script and the grid markup.
    Layout = string.Empty;

#line default
#line hidden
            BeginContext(153, 779, true);
            // The combobox value is taken only when the element, its kendoComboBox widget and its
            // value all exist; otherwise interimPeriodId is sent as undefined. mapFilter is called
            // with the grid's name on every read, before the parameter object is built.
            WriteLiteral(@"
<script>
    function getGridDataSourceParameters() {
        var selectedPerformanceInterimPeriodId;
        if ($('#waiting-evaluation-operations-active-interim-periods-combobox') != null
                && $('#waiting-evaluation-operations-active-interim-periods-combobox').data(""kendoComboBox"") != null
                && $('#waiting-evaluation-operations-active-interim-periods-combobox').data(""kendoComboBox"").value() != undefined) {
            selectedPerformanceInterimPeriodId = $(""#waiting-evaluation-operations-active-interim-periods-combobox"").data(""kendoComboBox"").value();
        }
        mapFilter('waiting-evaluation-operations-grid');
        return {
            interimPeriodId: selectedPerformanceInterimPeriodId,
            performanceTab: '");
            EndContext();
            BeginContext(933, 20, false);
#line 33 "/Views/Performance/WaitingEvaluationOperationsButtonTab.cshtml"
                       // PerformanceTab and PerformanceRole are HTML-encoded and written between
                       // single quotes, so the client gets them as fixed JavaScript strings for
                       // the life of the page.
                       Write(Model.PerformanceTab);

#line default
#line hidden
            EndContext();
            BeginContext(953, 34, true);
            WriteLiteral("\',\r\n            performanceRole: \'");
            EndContext();
            BeginContext(988, 21, false);
#line 34 "/Views/Performance/WaitingEvaluationOperationsButtonTab.cshtml"
                         Write(Model.PerformanceRole);

#line default
#line hidden
            EndContext();
            BeginContext(1009, 206, true);
            // getSelectedButtonTabIndex relies on the waiting-evaluation-operations-button-group
            // widget already existing with a current button; it returns that button's position
            // among its siblings.
            WriteLiteral("\'\r\n        };\r\n    }\r\n\r\n    function getSelectedButtonTabIndex() {\r\n        return $(\"#waiting-evaluation-operations-button-group\").data(\"kendoButtonGroup\").current().index();\r\n    }\r\n       \r\n</script>\r\n\r\n");
            EndContext();
            BeginContext(1217, 3095, false);
#line 50 "/Views/Performance/WaitingEvaluationOperationsButtonTab.cshtml"
// The grid name must match the id passed to mapFilter in the script above. The pager text formats
// GridInfoMessage with the literal strings "{0}", "{1}" and "{2}", so the placeholders survive
// server-side formatting and Kendo fills them on the client with the first item, last item and
// total. The data source requests five rows per page.
Write(Html.Kendo().Grid<PerformanceGridDTO>()
    .Name("waiting-evaluation-operations-grid")
    .Columns(columns =>
    {
        // Each column turns off filtering, sorting and grouping for itself, overriding the
        // grid-level Sortable and Filterable settings.
        columns.Bound(c => c.PerformanceEmployeeNameSurname).Filterable(false).Sortable(false).Groupable(false);
        columns.Bound(c => c.InterimPeriodName).Filterable(false).Sortable(false).Groupable(false);
        // Dates are shown as two-digit day, two-digit month and four-digit year, separated by
        // dots.
        columns.Bound(c => c.InterimPeriodEndDate).Format("{0:dd.MM.yyyy}").Filterable(false).Sortable(false).Groupable(false);
        // The process cell is built on the client by getPerformanceProcessHtml from the row's
        // PerformanceProcess value; this column still allows grouping.
        columns.Bound(c => c.PerformanceProcess).ClientTemplate("#=getPerformanceProcessHtml(PerformanceProcess)#").Filterable(false).Sortable(false);
        // The action cell is built per row from the row's GridActions and EvaluatedEmployeeId,
        // plus the current tab, button tab and interim period. Those three are read when the row
        // renders, so rows reflect the selection at the grid's last render.
        columns.Bound(c => c.GridActions).Title(" ")
            .ClientTemplate("#=getPerformanceGridActionsHtml(GridActions, EvaluatedEmployeeId, getSelectedTabIndex(), getSelectedButtonTabIndex(), getSelectedInterimPeriodId())#").Width(150).Filterable(false).Sortable(false).HtmlAttributes(new { @class = "action-grid-cell" });
    })
    .Sortable()
    .Filterable(i => i.Operators(b =>
    {
        // Clear() removes Kendo's default operators, so only the listed ones appear, each with a
        // localized label.
        b.ForString(o => o.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")).StartsWith(Localizer.Get("StartsWith")).EndsWith(Localizer.Get("EndsWith")).Contains(Localizer.Get("Contains")));
        // Date comparisons use the After/Before label keys, while the Kendo operators are still
        // greater-than and less-than.
        b.ForDate(o => o.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")).IsGreaterThanOrEqualTo(Localizer.Get("IsAfterThanOrEqualTo")).IsGreaterThan(Localizer.Get("IsAfterThan")).IsLessThanOrEqualTo(Localizer.Get("IsBeforeThanOrEqualTo")).IsLessThan(Localizer.Get("IsBeforeThan")));
        b.ForNumber(o => o.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")).IsGreaterThanOrEqualTo(Localizer.Get("IsGreaterThanOrEqualTo")).IsGreaterThan(Localizer.Get("IsGreaterThan")).IsLessThanOrEqualTo(Localizer.Get("IsLessThanOrEqualTo")).IsLessThan(Localizer.Get("IsLessThan")));
        b.ForEnums(o => o.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")));
    }))
    .NoRecords(x =>
    {
        // Html.Raw inserts the localized no-record text into the template unencoded, so any markup
        // in that resource is rendered as HTML.
        x.Template(" <div id=\"my-recruitment-requests-nodata\" class=\"no-data-grid\"><object data=\"../images/vector//monitor-chart.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw(Localizer.Get("NoPerformanceRecord"))?.ToString() + "</span></div>");
    })
    .Pageable(i => i
        .Refresh(true)
        .Info(true)
        .Messages(m => m.Display(string.Format(Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
    .DataSource(dataSource => dataSource
        .Ajax()
        .Read(read => read.Action("_GetPerformanceGrids", "Performance").Data("getGridDataSourceParameters"))
        .PageSize(5)
    )
);

#line default
#line hidden
            EndContext();
            BeginContext(4313, 4, true);
            WriteLiteral("\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework fills these RazorInject properties when the page is activated; Localizer
        /// supplies every grid label, filter operator name and message.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to the page model, and the Kendo() builder used for the grid is called on
        /// it.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<PerformanceGridDataSourceDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
