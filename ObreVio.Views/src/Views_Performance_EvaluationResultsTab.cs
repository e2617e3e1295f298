/*
 * Renders a tab fragment that lists performance evaluation results in a Kendo grid. ExecuteAsync
 * drops the layout, sets a view-data flag, builds a grid over PerformanceEvaluationResultDTO rows,
 * and writes it inside a wrapper div. The grid fetches pages of five rows by Ajax from the
 * _GetMyEvalutionResults action of the Performance controller. It adds whatever the page's
 * mapFilter script returns to each request. Its empty-state and paging texts come from the
 * injected Localizer, and its builder comes from the injected Html helper, so both must be set
 * before ExecuteAsync runs.
 */
namespace AspNetCore {
    using ObreVio.Objects.Domain.Performance;
    #line 1 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using System;

    #line default
    #line hidden
    #line 2 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 4 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using System.Threading.Tasks;

    #line default
    #line hidden
    #line 5 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc;

    #line default
    #line hidden
    #line 6 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;

    #line default
    #line hidden
    #line 7 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line default
    #line hidden
    #line 8 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #line 9 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden
    #line 10 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Kendo.Mvc.Extensions;

    #line default
    #line hidden
    #line 11 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI;

    #line default
    #line hidden
    #line 12 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Newtonsoft.Json;

    #line default
    #line hidden
    #line 13 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Newtonsoft.Json.Converters;

    #line default
    #line hidden
    #line 14 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using ObreVio.Lib;

    #line default
    #line hidden
    #line 15 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using ObreVio.Resources;

    #line default
    #line hidden
    #line 16 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using ObreVio.Objects;

    #line default
    #line hidden
    #line 17 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

    #line default
    #line hidden
    #line 18 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI.Models;

    #line default
    #line hidden
    /// <summary>
    /// Each attribute pairs one view source path with its SHA256 checksum.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"7a57a0eaf368eaddcb414fc8340f2ec0fc41668107cf0ef0224c0cdde4f6b4dc", @"/Views/Performance/EvaluationResultsTab.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_EvaluationResultsTab : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEvaluationResultDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Output is written strictly in order: opening markup, then the grid, then closing markup.
        /// Nothing is awaited, which is why warning 1998 is silenced around this method.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 2 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\Performance\EvaluationResultsTab.cshtml"
  
    // An empty layout makes the fragment render bare, with no layout page wrapped around it.
    Layout = string.Empty;
    // Stored in ViewData, where other views rendered in the same request can read it.
    ViewData["IsIndex"] = false;
    // The builder only collects settings here; nothing reaches the output until the Write call
    // below.
    var grid = Html.Kendo().Grid<PerformanceEvaluationResultDTO>();
#line default
#line hidden
#line 15 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\Performance\EvaluationResultsTab.cshtml"
    
    
#line default
#line hidden
            // BeginContext and EndContext bracket each output block with its offset and length in
            // the view source, and true marks a literal block.
            BeginContext(151, 52, true);
            // Opens the wrapper div that the literal near the end of the method closes.
            WriteLiteral("\r\n\r\n\r\n<div class=\"tabstrip-content-wrapper\">\r\n\r\n    ");
            EndContext();
            BeginContext(205, 1007, false);
#line 24 "C:\Source\mdl-automation\ObreVio.B2E.UI\Views\Performance\EvaluationResultsTab.cshtml"
// The name EvaluationResultGrid is also passed to mapFilter, so the grid and its filter script
// must keep the same name. The empty-state text goes through Html.Raw, so it is inserted into the
// template without HTML encoding. For paging, string.Format puts "{0}", "{1}" and "{2}" back in
// place of the placeholders. A resource like "{0} - {1} of {2}" therefore stays unchanged, and the
// grid can fill it in.
Write(grid.Name("EvaluationResultGrid")
                  .Columns(columns =>
                  {
                      // Each bound column takes its header and value from the named DTO property,
                      // and Groupable lets users group rows by these columns.
                      columns.Bound(c => c.MainPeriodName);                       
                      columns.Bound(c => c.InterimPeriodName);
                      // EvalutionResult is the DTO property's spelling; the lambda must match it.
                      columns.Bound(c => c.EvalutionResult);
                  }) // Register the grid columns using a lambda.
                  .Groupable()
                  .NoRecords(x => x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/desktop-monitor-keyboard.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw(Localizer.Get("NoPerformanceRecord"))?.ToString() + "</span></div>"))
                  .Pageable(i => i.Refresh(true).Info(true).Messages(m => m.Display(string.Format(Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
                  .DataSource(dataSource => dataSource
                      .Ajax()
                      .Read(read =>
                      {
                          // The Data script runs before every read request and adds its result to
                          // the request. PageSize(5) limits each request to five rows.
                          read.Action("_GetMyEvalutionResults", "Performance")
                          .Data(@"mapFilter('EvaluationResultGrid')");

                      }).PageSize(5)
        ));

#line default
#line hidden
            EndContext();
            BeginContext(1213, 22, true);
            // Closes the wrapper div opened before the grid.
            WriteLiteral("\r\n\r\n\r\n</div>\r\n\r\n\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Supplies the localized empty-state text and the paging message format.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to the page model; its Kendo() call is where the grid builder starts.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEvaluationResultDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
