/*
 * Renders the My Education Plans page as a fragment with no layout: inline JavaScript helpers, a
 * Kendo grid of EducationPlanEmployeeDTO rows, and a tooltip that shows why the user cannot join a
 * plan. ExecuteAsync writes everything in one fixed order. The script defining getStatusColumnHtml
 * and cancelMyEducationPlanParticipation comes before the grid, so the grid's status template and
 * row links can call them. The tooltip script and its template come after the grid. The injected
 * Localizer, Url and Html members supply every label, URL and widget. The grid name
 * "MyEducationPlansGrid" is shared by the read request and both tooltip selectors, so changing it
 * means changing all three.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using ObreVio.B2E;
    using ObreVio.Resources;
    using ObreVio.Objects;
    using System.Text.Encodings.Web;
    using Microsoft.Extensions.Localization;
    using ObreVio.Lib;
    using ObreVio.Objects.Domain;
    using ObreVio.Service.Client;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Controllers;
    using ObreVio.Objects.Domain.Education;
    using Microsoft.AspNetCore.Http.Extensions;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.Extensions.Options;
    using Microsoft.AspNetCore.Mvc.Abstractions;
    using Microsoft.AspNetCore.Mvc.ViewFeatures.Internal;
    using Microsoft.Extensions.Logging;
    using System.Security.Claims;

#line 2 "../../Views/Education/MyEducationPlans.cshtml"
using Newtonsoft.Json;

#line default
#line hidden
#line 6 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 5 "..\..\Views\Education\MyEducationPlans.cshtml"
using ObreVio.B2E.UI.Models;

#line default
#line hidden
#line 7 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 8 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 9 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 1 "../../Views/Education/MyEducationPlans.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 10 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 11 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 14 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 17 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 21 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 20 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 19 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 18 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 16 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 13 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 22 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 23 "..\..\Views\Education\MyEducationPlans.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 12 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 33 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 28 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 27 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 37 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 34 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 32 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 41 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 42 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 36 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 39 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 38 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 40 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 31 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 26 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 35 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 30 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 25 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 29 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 24 "..\..\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI;

#line default
#line hidden
#line 3 "../../Views/_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 4 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 5 "../../Views/_ViewImports.cshtml"
using Kendo.Mvc.Extensions;

#line default
#line hidden
#line 6 "../../Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 7 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 8 "../../Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.Models;

#line default
#line hidden
#line 10 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 11 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 13 "../../Views/_ViewImports.cshtml"
using Kendo.Mvc.Extensions;

#line default
#line hidden
#line 15 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 16 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 19 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 25 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 24 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 23 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 22 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 20 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 18 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 26 "../../Views/_ViewImports.cshtml"

#line default
#line hidden
#line 27 "../../Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 3 "..\..\Views\Education\MyEducationPlans.cshtml"
using ObreVio.B2E;

#line default
#line hidden
#line 4 "..\..\Views\Education\MyEducationPlans.cshtml"
using ObreVio.B2E.UI;

#line default
#line hidden
#line 1 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 2 "..\..\Views\Education\MyEducationPlans.cshtml"
using ObreVio.Objects.Domain.Education;

#line default
#line hidden
#line 3 "..\..\Views\Education\MyEducationPlans.cshtml"

#line default
#line hidden
#line 4 "..\..\Views\Education\MyEducationPlans.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
    /// <summary>
    /// Pairs this page with the SHA256 checksums of its view source and of the shared imports file;
    /// each attribute names the file its hash belongs to.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"584e0138ebfd2ca262b9b32b2d0502715f16c5299e5a75f57c0dac0de828a989", @"/Views/Education/MyEducationPlans.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_MyEducationPlans : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page in order, text and values alike, without awaiting anything. Each
        /// BeginContext(offset, length, isLiteral) / EndContext pair marks the span of view source
        /// behind the write it encloses; true means fixed markup and false means an evaluated
        /// expression.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 1 "..\..\Views\Education\MyEducationPlans.cshtml"
  
    // An empty Layout makes the page render on its own, without a surrounding layout page.
    Layout = string.Empty;

#line default
#line hidden
            BeginContext(108, 130, true);
            // Opens the JavaScript cancel helper. It calls HRPopup.Show with a popup name, a URL,
            // a title and two numbers. The URL is built by writing a server URL into a
            // single-quoted JS string and then appending "?code=" plus the row code.
            WriteLiteral("\r\n<script>\r\n    function cancelMyEducationPlanParticipation(code) {\r\n         HRPopup.Show(\"CancelMyEducationPlanParticipation\", \'");
            EndContext();
            BeginContext(239, 61, false);
#line 56 "..\..\Views\Education\MyEducationPlans.cshtml"
                                                                     // Url.Action resolves the
                                                                     // CancelMyEducationPlanParticipation action of the
                                                                     // Education controller on the server. For example,
                                                                     // if it yields
                                                                     // /Education/CancelMyEducationPlanParticipation and
                                                                     // code is 42, the popup URL becomes
                                                                     // /Education/CancelMyEducationPlanParticipation?code=42.
                                                                     Write(Url.Action("CancelMyEducationPlanParticipation", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(300, 22, true);
            WriteLiteral("\' + \"?code=\" + code, \'");
            EndContext();
            BeginContext(323, 45, false);
#line 56 "..\..\Views\Education\MyEducationPlans.cshtml"
                                                                                                                                       // Html.Raw writes the localized "ICanNotJoin" text
                                                                                                                                       // without HTML encoding, straight into the
                                                                                                                                       // single-quoted JS argument used as the popup title.
                                                                                                                                       Write(Html.Raw(@Localizer.Get("ICanNotJoin")));

#line default
#line hidden
            EndContext();
            BeginContext(368, 147, true);
            // Closes the popup call with 500 and 226 as its last arguments. It then starts
            // getStatusColumnHtml, which picks the status cell markup by comparing the row's
            // participation status with the character written next.
            WriteLiteral("\', 500, 226);\r\n    }\r\n\r\n    function getStatusColumnHtml(code, internalPlanParticipationStatus) {\r\n        if (internalPlanParticipationStatus == \'");
            EndContext();
            BeginContext(517, 50, false);
#line 62 "..\..\Views\Education\MyEducationPlans.cshtml"
                                            Write('I');

#line default
#line hidden
            EndContext();
            BeginContext(568, 61, true);
            WriteLiteral("\')\r\n            return \"<span class=\'badge badge-danger\'>\"+ \"");
            EndContext();
            BeginContext(630, 43, false);
#line 63 "..\..\Views\Education\MyEducationPlans.cshtml"
                                                      // Html.Raw inserts the localized "Cancelled" text
                                                      // unencoded between the badge's opening and closing
                                                      // span strings.
                                                      Write(Html.Raw(@Localizer.Get("Cancelled")));

#line default
#line hidden
            EndContext();
            BeginContext(673, 160, true);
            // Builds the link for statuses other than 'I'. The code is concatenated into the
            // onclick without quotes, so it reaches cancelMyEducationPlanParticipation as a
            // JavaScript literal. For example, code 42 becomes
            // onclick='cancelMyEducationPlanParticipation(42)'.
            WriteLiteral("\"+ \" </span>\";\r\n\r\n        return \"<a href=\'javascript:\' onclick=\'cancelMyEducationPlanParticipation(\"+code+\")\' class=\'grid-link\'> <i class=\'logo-send-email-2\'> ");
            EndContext();
            BeginContext(834, 45, false);
#line 65 "..\..\Views\Education\MyEducationPlans.cshtml"
                                                                     // Uses the same localized "ICanNotJoin" text as the
                                                                     // popup title, here as the visible link label after
                                                                     // the icon.
                                                                     Write(Html.Raw(@Localizer.Get("ICanNotJoin")));

#line default
#line hidden
            EndContext();
            BeginContext(879, 30, true);
            WriteLiteral("</a>\";\r\n    }\r\n</script>\r\n\r\n\r\n");
            EndContext();
            BeginContext(911, 2614, false);
#line 68 "..\..\Views\Education\MyEducationPlans.cshtml"
// Builds the grid with localized filter menus. Each operator list is cleared and refilled, so only
// the listed operators appear. Greater and less operators for dates use the "After/Before" label
// keys. The pager's GridInfoMessage is formatted with "{0}", "{1}" and "{2}" as its own arguments,
// which leaves those placeholders intact for Kendo to fill with range and total. Rows load by Ajax
// from Education/_MyEducationPlans, five per page, and mapFilter('MyEducationPlansGrid') supplies
// the extra request data.
Write(Html.Kendo().Grid<EducationPlanEmployeeDTO>()
.Name("MyEducationPlansGrid")
.Columns(columns => {
    columns.Bound(o => o.Name);
    // The duration column is fixed at 200 pixels and cannot be filtered, sorted or grouped.
    columns.Bound(c => c.DurationWithType).Width(200).Filterable(false).Sortable(false).Groupable(false);
    // The start and end dates show as two-digit day, two-digit month and four-digit year,
    // separated by dots.
    columns.Bound(o => o.PlanBeginDate).Format("{0:dd.MM.yyyy}");
    columns.Bound(c => c.PlanEndDate).Format("{0:dd.MM.yyyy}");
    // The status column is bound to Code only for its title and data. Its cell is produced on the
    // client by getStatusColumnHtml from the row's Code and InternalPlanParticipationStatus.
    // Filtering and sorting are off because the shown badge or link is not the Code value.
    columns.Bound(c => c.Code).Title(Localizer.Get("Status")).ClientTemplate("#=getStatusColumnHtml(Code, InternalPlanParticipationStatus)#").Filterable(false).Sortable(false);
})
.Groupable()
.Sortable()
.Filterable(i => i.Operators(b => b
    .ForString(o => o.Clear()
        .IsEqualTo(Localizer.Get("IsEqualTo"))
        .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
        .StartsWith(Localizer.Get("StartsWith"))
        .EndsWith(Localizer.Get("EndsWith"))
        .Contains(Localizer.Get("Contains"))
    )
    .ForDate(o => o.Clear()
        .IsEqualTo(Localizer.Get("IsEqualTo"))
        .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
        .IsGreaterThanOrEqualTo(Localizer.Get("IsAfterThanOrEqualTo"))
        .IsGreaterThan(Localizer.Get("IsAfterThan"))
        .IsLessThanOrEqualTo(Localizer.Get("IsBeforeThanOrEqualTo"))
        .IsLessThan(Localizer.Get("IsBeforeThan"))
    )
    .ForNumber(o => o.Clear()
        .IsEqualTo(Localizer.Get("IsEqualTo"))
        .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
        .IsGreaterThanOrEqualTo(Localizer.Get("IsGreaterThanOrEqualTo"))
        .IsGreaterThan(Localizer.Get("IsGreaterThan"))
        .IsLessThanOrEqualTo(Localizer.Get("IsLessThanOrEqualTo"))
        .IsLessThan(Localizer.Get("IsLessThan"))
    )
    .ForEnums(o => o.Clear()
        .IsEqualTo(Localizer.Get("IsEqualTo"))
        .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
    )
))
.NoRecords(x => x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/book-close-bookmark-1.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw(Localizer.Get("NoEducationRecord")) + "</span></div>"))
.Pageable(i => i
    .Refresh(true)
    .Info(true)
    .Messages(m => m.Display(string.Format(@Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}")))
)
.DataSource(dataSource => dataSource
    .Ajax()
    .Read(read => read.Action("_MyEducationPlans", "Education").Data("mapFilter('MyEducationPlansGrid')"))
    .PageSize(5)
));

#line default
#line hidden
            EndContext();
            BeginContext(3526, 1100, true);
            // On document ready, attaches a Kendo tooltip to the last cell of each grid row, which
            // is the status column. It renders the template below. The show handler reads
            // data-show-tooltip from the hidden .plan-participation-info div; jQuery's data()
            // turns the text "false" into false. A falsy value hides the tooltip's parent with
            // visibility, so the tooltip still opens but cannot be seen. The template looks up the
            // hovered row's data item and defaults a missing NotJoinReason to an empty string. \\#
            // escapes the id selector's hash from Kendo's template syntax.
            WriteLiteral(@"

<script>
    $(document).ready(function () {
        $(""#MyEducationPlansGrid"").kendoTooltip({
            filter: ""td:last-child"",
            position: ""left"",
            width: 260,
            content: kendo.template($('#myEducation-plans-grid-tooltip-template').html()),
            show: function () {
                var showTooltip = $(this.content).find("".plan-participation-info"").data().showTooltip;
                if(showTooltip)
                    this.content.parent().css(""visibility"", ""visible"");
                else
                    this.content.parent().css(""visibility"", ""hidden"");
            },
        });
    });
</script>

<script id=""myEducation-plans-grid-tooltip-template"" type=""text/x-kendo-template"">
    #var model = $(""\\#MyEducationPlansGrid"").data(""kendoGrid"").dataItem(target.closest(""tr""));#
    #var notJoinReason = model.NotJoinReason || """";#

    <div class=""hidden plan-participation-info"" data-show-tooltip=""#=model.ShowTooltip#"" />
    <div class=""k");
            // The wrapper shows the reason only when a row data item was found; the else branch at
            // the end writes nothing.
            WriteLiteral("-tooltip-wrapper\">\r\n        #if(model) {#\r\n            <span class=\"fw-600\">");
            EndContext();
            BeginContext(4627, 47, false);
#line 111 "..\..\Views\Education\MyEducationPlans.cshtml"
                            // Writes the localized "NotJoinReason" label without encoding, as the
                            // bold caption before the reason.
                            Write(Html.Raw(@Localizer.Get("NotJoinReason")));

#line default
#line hidden
            EndContext();
            BeginContext(4674, 47, true);
            // #: makes Kendo HTML-encode notJoinReason when the tooltip renders, so the reason
            // text shows as plain text.
            WriteLiteral(":</span> #:notJoinReason#\r\n        #} else {#\r\n");
            EndContext();
            BeginContext(4778, 34, true);
            WriteLiteral("        #}#\r\n    </div>\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected when the page is activated; its Get method supplies every localized label,
        /// title and message on the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper, used only to resolve the cancel action URL in the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper, used both for Html.Kendo() to build the grid and for Html.Raw to
        /// write localized text unencoded.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
