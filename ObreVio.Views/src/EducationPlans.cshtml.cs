/*
 * Renders the education plans tab: a Kendo grid of EducationPlanRootDTO rows, followed by a script
 * block with three JavaScript functions that the grid's row templates call to open popups.
 * ExecuteAsync writes everything in order: the wrapper div, the grid, the closing div, then the
 * script. Each popup URL comes from Url.Action and each title from Localizer. Per row, the
 * templates read Request.Situation to choose a status badge and an action icon. The grid fetches
 * its rows by Ajax from the Education controller's _EducationPlans action.
 */
#pragma checksum "/Views/Education/EducationPlans.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "9ca095fa55ad02b777ab428665b45cecfc3d8ff7513ac1951af22971a7918d53"
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio;
    using ObreVio;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.Education;
    using ObreVio.Service.Client;
    using Microsoft.Extensions.Options;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using System.Security.Claims;
    using ObreVio.Resources;
    #line 2 "/Views/Education/EducationPlans.cshtml"
    using ObreVio.Objects;

    #line default
    #line hidden
    #line 3 "/Views/Education/EducationPlans.cshtml"

    #line default
    #line hidden
    #line 4 "/Views/Education/EducationPlans.cshtml"
    using ObreVio.Services.Client;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"9ca095fa55ad02b777ab428665b45cecfc3d8ff7513ac1951af22971a7918d53", @"/Views/Education/EducationPlans.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_EducationPlans : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Output order matters: each WriteLiteral and Write appends to the response in sequence,
        /// so the JavaScript strings split across several writes only become valid once all of them
        /// have run.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 7 "/Views/Education/EducationPlans.cshtml"
  
    // An empty Layout means no layout page wraps this output, so the markup can be inserted as tab
    // content by itself.
    Layout = string.Empty;

#line default
#line hidden
            // Each BeginContext and EndContext pair brackets one write with a position and length
            // in the view source, and the final flag marks plain literal HTML.
            BeginContext(78, 48, true);
            WriteLiteral("\r\n<div class=\"tabstrip-content-wrapper\">\r\n\r\n    ");
            EndContext();
            BeginContext(128, 5762, false);
#line 14 "/Views/Education/EducationPlans.cshtml"
// The grid is typed to EducationPlanRootDTO, so each column expression walks the nested
// EducationPlan and Education objects. The read call sends the result of
// mapFilter('EducationPlansGrid') with each page request of ten rows.
Write(Html.Kendo().Grid<EducationPlanRootDTO>()
    .Name("EducationPlansGrid")
    .Columns(columns =>
    {
        columns.Bound(o => o.EducationPlan.Education.Name).Title(Localizer.Get("EducationName"));
        columns.Bound(o => o.EducationPlan.Education.EducationPurpose).Title(Localizer.Get("EducationPurpose"));
        // The client template falls back to a second field when the first is empty. For example,
        // when PlanStartTime is null and PlanBeginDate is set, the cell shows PlanBeginDate in
        // dd.MM.yyyy HH:mm form.
        columns.Bound(o => o.EducationPlan.PlanStartTime).Title(Localizer.Get("BeginDate")).ClientTemplate("# if(EducationPlan.PlanStartTime!=null) {# #=kendo.toString(kendo.parseDate(EducationPlan.PlanStartTime),'dd.MM.yyyy HH:mm')# #} else {# #=kendo.toString(kendo.parseDate(EducationPlan.PlanBeginDate),'dd.MM.yyyy HH:mm')# #} #").Width("15%");
        // This follows the same fallback as the start column: PlanEndTime is shown when present,
        // otherwise PlanEndDate.
        columns.Bound(o => o.EducationPlan.PlanEndTime).Title(Localizer.Get("EndDate")).ClientTemplate("# if(EducationPlan.PlanEndTime!=null) {# #=kendo.toString(kendo.parseDate(EducationPlan.PlanEndTime),'dd.MM.yyyy HH:mm')# #} else {# #=kendo.toString(kendo.parseDate(EducationPlan.PlanEndDate),'dd.MM.yyyy HH:mm')# #} #").Width("15%");
        // Location is display only, with grouping, sorting and filtering all turned off for this
        // column.
        columns.Bound(o => o.EducationPlan.EducationLocation).Title(Localizer.Get("EducationLocation")).Groupable(false).Sortable(false).Filterable(false);
        // The column is bound to Code but shows a status badge. Situation 0 or 3 shows sent, 1
        // approved, 2 or -1 rejected, and 4 cancelled; any other value leaves the cell empty. When
        // Request is null, a link calls SendRequest with the plan Code instead. The localized
        // texts are joined into the template on the server before it reaches the browser.
        columns.Bound(o => o.EducationPlan.Code).Title(Localizer.Get("ParticipationStatus")).ClientTemplate("#if (Request != null) { if (Request.Situation == 0 || Request.Situation == 3) {#  <span class='badge badge-request'>" + Localizer.Get("RequestSended") + "</span> #} else if (Request.Situation == 1){# <span class='badge badge-success'>" + Localizer.Get("Approved") + "</span> #} else if (Request.Situation == 2 || Request.Situation == -1){# <span class='badge badge-danger'>" + Localizer.Get("Rejected") + "</span> #} else if (Request.Situation == 4){# <span class='badge badge-danger'>" + Localizer.Get("Cancelled") + "</span> #}  } else {# <a href='javascript:' onclick='SendRequest(#= EducationPlan.Code #)' class='grid-link' > <i class='logo-send-email-2'></i> " + Localizer.Get("SendRequest") + " </a> #}#").Filterable(false).Sortable(false).Groupable(false);
        // This is the action cell. Situation 0 or 3 offers a bin icon that calls CancelRequest
        // with Request.Id, while 1, 2, 4 or -1 offers a view icon that calls ViewRequest with Code
        // and Request.Id. A null Request leaves the cell blank.
        columns.Bound(o => o.EducationPlan.Code).Title(" ").ClientTemplate("#if (Request != null) { if (Request.Situation == 0 || Request.Situation == 3) {# <a href='javascript:' onclick='CancelRequest(#= Request.Id #)' data-toggle='tooltip' data-placement='bottom' data-original-title='" + Localizer.Get("Delete") + "' ><i class='logo-bin-paper-1'></i></a> #} else if (Request.Situation == 1 || Request.Situation == 2 || Request.Situation == 4 || Request.Situation == -1){# <a href='javascript:' onclick='ViewRequest(#= EducationPlan.Code #,#= Request.Id #)' ><i class='logo-view'></i></a> #}  }#").Width(50).Filterable(false).Sortable(false).Groupable(false).HtmlAttributes(new { @class = "action-grid-cell" });
    })
    .Groupable()
    .Sortable()
    .Filterable(filterable => filterable
    .Operators(operators => operators
    .ForString(str => str.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")).StartsWith(Localizer.Get("StartsWith")).EndsWith(Localizer.Get("EndsWith")).Contains(Localizer.Get("Contains")))
    .ForDate(date => date.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")).IsGreaterThanOrEqualTo(Localizer.Get("IsAfterThanOrEqualTo")).IsGreaterThan(Localizer.Get("IsAfterThan")).IsLessThanOrEqualTo(Localizer.Get("IsBeforeThanOrEqualTo")).IsLessThan(Localizer.Get("IsBeforeThan")))
    .ForNumber(num => num.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")).IsGreaterThanOrEqualTo(Localizer.Get("IsGreaterThanOrEqualTo")).IsGreaterThan(Localizer.Get("IsGreaterThan")).IsLessThanOrEqualTo(Localizer.Get("IsLessThanOrEqualTo")).IsLessThan(Localizer.Get("IsLessThan")))
    .ForEnums(enums => enums.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")))
    )
    )
    .NoRecords(x => x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/book-close-bookmark-1.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw(Localizer.Get("NoEducationRecord"))?.ToString() + "</span></div>"))
    .Pageable(pager => pager.Refresh(true).Info(true).Messages(m => m.Display(string.Format(Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
    .DataSource(dataSource => dataSource
    .Ajax()
    .Read(read => read.Action("_EducationPlans", "Education").Data("mapFilter('EducationPlansGrid')"))
    .PageSize(10))
    );

#line default
#line hidden
            // This closes the context opened for the whole grid expression.
            EndContext();
            BeginContext(5891, 95, true);
            // This opens the script and starts the HRPopup.Show call for SendRequest. The URL
            // inside the single quotes is finished by the next write.
            WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    function SendRequest(planId) {\r\n        HRPopup.Show(\"SendRequest\", \'");
            EndContext();
            BeginContext(5987, 44, false);
#line 31 "/Views/Education/EducationPlans.cshtml"
                                 // The action URL is written HTML-encoded between the quotes, and
                                 // planId is appended on the client as a query string.
                                 Write(Url.Action("SendRequestToPlan", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(6031, 26, true);
            // This closes the URL string, adds the planId parameter and opens the double-quoted
            // title argument.
            WriteLiteral("\' + \"?planId=\" + planId, \"");
            EndContext();
            BeginContext(6058, 57, false);
#line 31 "/Views/Education/EducationPlans.cshtml"
                                                                                                          // Html.Raw writes the localized title without
                                                                                                          // encoding, straight into a double-quoted JavaScript
                                                                                                          // string.
                                                                                                          Write(Html.Raw(Localizer.Get("RequestForEducationPlan")));

#line default
#line hidden
            EndContext();
            BeginContext(6115, 101, true);
            // SendRequest uses a 500 by 330 popup. The same literal then declares CancelRequest
            // and starts its HRPopup.Show call.
            WriteLiteral("\", 500,330);\r\n    }\r\n    function CancelRequest(requestId) {\r\n        HRPopup.Show(\"CancelRequest\", \'");
            EndContext();
            BeginContext(6217, 46, false);
#line 34 "/Views/Education/EducationPlans.cshtml"
                                  // This writes the URL that CancelRequest opens, with requestId
                                  // appended after it on the client.
                                  Write(Url.Action("CancelRequestToPlan", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(6263, 136, true);
            // CancelRequest passes an empty title and a 390 by 226 popup. The literal then
            // declares ViewRequest.
            WriteLiteral("\' + \"?requestId=\" + requestId, \"\", 390,226);\r\n    }\r\n    function ViewRequest(planId,requestId) {\r\n        HRPopup.Show(\"ViewRequest\", \'");
            EndContext();
            BeginContext(6400, 44, false);
#line 37 "/Views/Education/EducationPlans.cshtml"
                                 // This writes the URL for ViewRequest, which receives both
                                 // identifiers from the row template.
                                 Write(Url.Action("ViewRequestToPlan", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(6444, 54, true);
            // Both planId and requestId are sent in the query string, in that order.
            WriteLiteral("\' + \"?planId=\" + planId + \"&requestId=\" + requestId, \"");
            EndContext();
            BeginContext(6499, 38, false);
#line 37 "/Views/Education/EducationPlans.cshtml"
                                                                                       // The view popup title is the localized text written
                                                                                       // unencoded.
                                                                                       Write(Html.Raw(Localizer.Get("View")));

#line default
#line hidden
            EndContext();
            BeginContext(6537, 30, true);
            // ViewRequest uses a 500 by 350 popup, and this literal closes the script block.
            WriteLiteral("\", 500,350);\r\n    }\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework sets these injected properties when it activates the page. Localizer
        /// supplies every column title, filter operator label and popup title used above.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html provides both the Kendo() grid builder and Raw for the unencoded titles.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
