/*
 * Renders a page fragment for the target-operations tab: a script block and a paged grid of
 * performance records. The script defines getGridDataSourceParameters, which collects the selected
 * interim period plus the model's PerformanceTab and PerformanceRole values. It also defines
 * getSelectedButtonTabIndex, which reports the active button of the button group. The grid's Ajax
 * data source calls getGridDataSourceParameters on each read and posts its result to the
 * _GetPerformanceGrids action of the Performance controller. Each row's action cell is built on
 * the client from the current tab, button and period selection, so those widgets must exist on the
 * page before the grid renders rows.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.Performance;
    using ObreVio.Service.Client;
    using ObreVio.Objects.Enums;
    using ObreVio.Resources;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Razor.Runtime;
    using Kendo.Mvc.UI;
    using System.Security.Claims;
    #line 3 "/Views/Performance/DefineTargetOperationsButtonTab.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"ad06a13402f1390709c91c9df0f1ebef0d398f29cbad8a821dad8f0ffce297de", @"/Views/Performance/DefineTargetOperationsButtonTab.cshtml")]
    public class Views_Performance_DefineTargetOperationsButtonTab : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceGridDataSourceDTO>
    {
        #region Section Content
        /// <summary>
        /// Writes the page in order: the script literals with model values spliced into them, then
        /// the grid markup produced by the Kendo builder.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(116, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 1 "/Views/Performance/DefineTargetOperationsButtonTab.cshtml"
  
    Layout = string.Empty;

#line default
#line hidden
            BeginContext(153, 748, true);
            // The period id is read only when the combobox widget is initialized and has a value;
            // otherwise interimPeriodId stays undefined in the returned object. mapFilter is
            // invoked with the grid's name on every read, before the parameters are returned.
            WriteLiteral(@"
<script>

    function getGridDataSourceParameters() {
        var selectedPerformanceInterimPeriodId;
        if ($('#define-target-operations-active-interim-periods-combobox') != null
            && $('#define-target-operations-active-interim-periods-combobox').data(""kendoComboBox"") != null
            && $('#define-target-operations-active-interim-periods-combobox').data(""kendoComboBox"").value() != undefined) {
            selectedPerformanceInterimPeriodId = $(""#define-target-operations-active-interim-periods-combobox"").data(""kendoComboBox"").value();
        }
        mapFilter('define-target-operations-grid');
        return {
            interimPeriodId: selectedPerformanceInterimPeriodId,
            performanceTab: '");
            EndContext();
            BeginContext(902, 20, false);
#line 16 "/Views/Performance/DefineTargetOperationsButtonTab.cshtml"
// Emits the model's tab value inside a single-quoted JavaScript string, so performanceTab always
// reaches the read action as a string.
Write(Model.PerformanceTab);

#line default
#line hidden
            EndContext();
            BeginContext(922, 34, true);
            WriteLiteral("\',\r\n            performanceRole: \'");
            EndContext();
            BeginContext(957, 21, false);
#line 17 "/Views/Performance/DefineTargetOperationsButtonTab.cshtml"
// Same pattern for the role; the closing quote and brace follow in the next literal.
Write(Model.PerformanceRole);

#line default
#line hidden
            EndContext();
            BeginContext(978, 194, true);
            // getSelectedButtonTabIndex returns the zero-based position of the current button in
            // the button group, and the grid's action template calls it for each row.
            WriteLiteral(@"'
        };
    }

    function getSelectedButtonTabIndex() {
        return $(""#define-target-operations-button-group"").data(""kendoButtonGroup"").current().index();
    }

</script>

");
            EndContext();
            BeginContext(1174, 3052, false);
#line 27 "/Views/Performance/DefineTargetOperationsButtonTab.cshtml"
// Every column turns off filtering and sorting, so the operator lists only relabel the widget's
// menus. Each list is cleared first and then refilled with localized labels. Dates use the
// After/Before resource keys for the greater/less operators, and enums keep only equal and
// not-equal. The pager message calls string.Format with the literal tokens "{0}", "{1}" and "{2}",
// so a resource such as "{0}-{1} of {2}" comes back unchanged for Kendo to fill in on the client.
// Reads go through Ajax with five rows per page.
Write(Html.Kendo().Grid<PerformanceGridDTO>()
                .Name("define-target-operations-grid")
                .Columns(columns =>
                {
                    // The first three columns also turn off grouping; the process and action
                    // columns do not.
                    columns.Bound(c => c.PerformanceEmployeeNameSurname).Filterable(false).Sortable(false).Groupable(false);
                    columns.Bound(c => c.InterimPeriodName).Filterable(false).Sortable(false).Groupable(false);
                    // Shows end dates as day.month.year, for example 05.03.2024.
                    columns.Bound(c => c.InterimPeriodEndDate).Format("{0:dd.MM.yyyy}").Filterable(false).Sortable(false).Groupable(false);
                    // The cell HTML comes from the client function getPerformanceProcessHtml,
                    // which receives the row's PerformanceProcess field.
                    columns.Bound(c => c.PerformanceProcess).ClientTemplate("#=getPerformanceProcessHtml(PerformanceProcess)#")
                        .Filterable(false).Sortable(false);
                    // The action cell is rebuilt on every render from the row's GridActions and
                    // EvaluatedEmployeeId plus three page selections: the outer tab index, this
                    // button group's index and the chosen interim period. A change of selection
                    // therefore affects rows only once the grid redraws.
                    columns.Bound(c => c.GridActions).Title(" ").ClientTemplate("#=getPerformanceGridActionsHtml(GridActions, EvaluatedEmployeeId, getSelectedTabIndex(),getSelectedButtonTabIndex(),getSelectedInterimPeriodId())#")
                    .Width(150).Filterable(false).Sortable(false).HtmlAttributes(new { @class = "action-grid-cell" });
                })
                .Sortable()
                .Filterable(it => it.Operators(b => b.ForString(o => o.Clear()
                            .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                            .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                            .StartsWith((string)Localizer.Get("StartsWith"))
                            .EndsWith((string)Localizer.Get("EndsWith"))
                            .Contains((string)Localizer.Get("Contains")))
                            .ForDate(o => o.Clear()
                            .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                            .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                            .IsGreaterThanOrEqualTo((string)Localizer.Get("IsAfterThanOrEqualTo"))
                            .IsGreaterThan((string)Localizer.Get("IsAfterThan"))
                            .IsLessThanOrEqualTo((string)Localizer.Get("IsBeforeThanOrEqualTo"))
                            .IsLessThan((string)Localizer.Get("IsBeforeThan")))
                            .ForNumber(o => o.Clear()
                            .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                            .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                            .IsGreaterThanOrEqualTo((string)Localizer.Get("IsGreaterThanOrEqualTo"))
                            .IsGreaterThan((string)Localizer.Get("IsGreaterThan"))
                            .IsLessThanOrEqualTo((string)Localizer.Get("IsLessThanOrEqualTo"))
                            .IsLessThan((string)Localizer.Get("IsLessThan")))
                            .ForEnums(o => o.Clear()
                            .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                            .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                            )))
                .NoRecords(x => x.Template(" <div id=\"my-recruitment-requests-nodata\" class=\"no-data-grid\"><object data=\"../images/vector//monitor-chart.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw((string)Localizer.Get("NoPerformanceRecord")) + "</span></div>"))
                .Pageable(it => it.Refresh(true).Info(true).Messages(m => m.Display(string.Format((string)Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
                .DataSource(dataSource => dataSource
                .Ajax()
                .Read(read => read.Action("_GetPerformanceGrids", "Performance")
                .Data("getGridDataSourceParameters"))
                .PageSize(5)
                )
            );

#line default
#line hidden
            EndContext();
            BeginContext(4227, 6, true);
            WriteLiteral("\r\n\r\n\r\n");
            EndContext();
        }
        #endregion
        #pragma warning restore 1998
#line 93 "/Views/Performance/DefineTargetOperationsButtonTab.cshtml"
#nullable restore
 
    /// <summary>
    /// Applies the same localized string, date, number and enum operator sets as the inline grid
    /// configuration to any filterable settings builder passed in.
    /// </summary>
    private void Operators(GridFilterableSettingsBuilder i)
    {
        i.Operators(operators =>
        {
            // Each Clear() drops the widget's default operators, so only the operators chained
            // after it appear.
            operators.ForString(o => o.Clear()
                .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                .StartsWith((string)Localizer.Get("StartsWith"))
                .EndsWith((string)Localizer.Get("EndsWith"))
                .Contains((string)Localizer.Get("Contains")))
               .ForDate(o => o.Clear()
                .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                .IsGreaterThanOrEqualTo((string)Localizer.Get("IsAfterThanOrEqualTo"))
                .IsGreaterThan((string)Localizer.Get("IsAfterThan"))
                .IsLessThanOrEqualTo((string)Localizer.Get("IsBeforeThanOrEqualTo"))
                .IsLessThan((string)Localizer.Get("IsBeforeThan")))
               .ForNumber(o => o.Clear()
                .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                .IsGreaterThanOrEqualTo((string)Localizer.Get("IsGreaterThanOrEqualTo"))
                .IsGreaterThan((string)Localizer.Get("IsGreaterThan"))
                .IsLessThanOrEqualTo((string)Localizer.Get("IsLessThanOrEqualTo"))
                .IsLessThan((string)Localizer.Get("IsLessThan")))
               .ForEnums(o => o.Clear()
                .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
            );
        });
    }

    private void NoRecords(GridNoRecordsSettingsBuilder<PerformanceGridDTO> x)
    {
            // Puts the localized no-record text, passed through Html.Raw, inside a fixed container
            // that also holds a chart image.
            x.Template(" <div id=\"my-recruitment-requests-nodata\" class=\"no-data-grid\"><object data=\"../images/vector//monitor-chart.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw((string)Localizer.Get("NoPerformanceRecord")) + "</span></div>");
    }

    private void PageAble(GridPageableSettingsBuilder i)
    {
        // Turns on the refresh button and the info text. string.Format replaces each placeholder
        // index with the same literal token, so the resource's ordering survives. A brace in the
        // resource that is not part of a valid placeholder makes Format throw.
        i.Refresh(true).Info(true).Messages(m => m.Display(string.Format((string)Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}")));
    }

#line default
#line hidden
        #region Razor Injects

        /// <summary>
        /// Supplies every label, operator name and message shown by this view through Get calls,
        /// which are cast to string at each use.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to the page model, PerformanceGridDataSourceDTO, while the grid rows use
        /// PerformanceGridDTO.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute] public IHtmlHelper<PerformanceGridDataSourceDTO> Html { get; private set; }
        #endregion
    }
}
#pragma warning restore 1591
