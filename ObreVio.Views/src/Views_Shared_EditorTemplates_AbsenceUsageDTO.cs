/*
 * Renders a read-only summary of one absence-usage record as five label/value rows: requester,
 * absence type, begin date, back-to-work date and duration. ExecuteAsync writes fixed markup and
 * dynamic values alternately and in document order, so moving any call reorders the HTML. Labels
 * come from the injected Localizer, and values come from the injected typed Html helper reading
 * the page model. Each write sits inside a BeginContext/EndContext pair that gives its offset and
 * length in the template source, plus whether it is a literal.
 */
#pragma checksum "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml" "{95b5b8ba-42cd-450d-8ab5-1b05b11c87c4}" "9a8a3d22af52c0b74a7251685a35893d95e0e285e0f1c187622fb825e96892e8"
#pragma warning disable 1591
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 5 "/Views/_ViewImports.cshtml"
using System.Security.Claims;

#line default
#line hidden
#line 11 "/Views/_ViewImports.cshtml"
using Kendo.Mvc;

#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 5 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 9 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#line 7 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.Helpers;

#line default
#line hidden
#line 10 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.Models;

#line default
#line hidden
#line 8 "/Views/_ViewImports.cshtml"
using ObreVio.Objects.Domain;

#line default
#line hidden
#line 2 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
using ObreVio.Objects.Domain.Absentee;

#line default
#line hidden
#line 4 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 5 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 6 "/Views/_ViewImports.cshtml"
using ObreVio.Services;

#line default
#line hidden
    /// <summary>
    /// Pairs the template and the imports file with their SHA256 hashes, which the Razor hosting
    /// layer can compare against the current source files.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"9a8a3d22af52c0b74a7251685a35893d95e0e285e0f1c187622fb825e96892e8", @"/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_AbsenceUsageDTO : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.AbsenceUsageDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Declared async but never awaits, which is why warning 1998 is suppressed around it. It
        /// runs straight through, and every write goes to the page output in order.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The literal starts at source offset 64 and is 167 characters long, so it ends at
            // 231. The first dynamic write starts at 232. The true flag marks this block as
            // literal text.
            BeginContext(64, 167, true);
            // Opens the outer form-group div and the first row. The label span stays open so the
            // localized text lands inside it.
            WriteLiteral("\r\n<div class=\"form-group col-lg-12 margin-bottom-0\">\r\n    <div class=\"row data-display\">\r\n        <div class=\"col-lg-5\">\r\n            <span class=\"data-display-label\">");
            EndContext();
            BeginContext(232, 33, false);
#line 6 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
                                        // The localized label is written through Write(object), so
                                        // it is HTML-encoded before it reaches the span.
                                        Write(Localizer.Get("Requester"));

#line default
#line hidden
            EndContext();
            BeginContext(265, 71, true);
            // Closes the label span and its column, then opens the value column that DisplayFor
            // fills.
            WriteLiteral(" :</span>\r\n        </div>\r\n        <div class=\"col-lg-7\">\r\n            ");
            EndContext();
            BeginContext(337, 37, false);
#line 8 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
       // DisplayFor takes an expression rather than a value, so the output comes from the
       // property's metadata and any display template. The result is IHtmlContent and is written
       // without further encoding.
       Write(Html.DisplayFor(i => i.DemandantName));

#line default
#line hidden
            EndContext();
            BeginContext(374, 143, true);
            // Closes the previous row and opens the next one with the same five-and-seven column
            // split. The same literal is repeated before each later label.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"row data-display\">\r\n        <div class=\"col-lg-5\">\r\n            <span class=\"data-display-label\">");
            EndContext();
            BeginContext(518, 35, false);
#line 13 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
                                        Write(Localizer.Get("AbsenceType"));

#line default
#line hidden
            EndContext();
            BeginContext(553, 71, true);
            WriteLiteral(" :</span>\r\n        </div>\r\n        <div class=\"col-lg-7\">\r\n            ");
            EndContext();
            BeginContext(625, 39, false);
#line 15 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
       Write(Html.DisplayFor(i => i.AbsenceTypeName));

#line default
#line hidden
            EndContext();
            BeginContext(664, 143, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"row data-display\">\r\n        <div class=\"col-lg-5\">\r\n            <span class=\"data-display-label\">");
            EndContext();
            BeginContext(808, 40, false);
#line 20 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
                                        Write(Localizer.Get("AbsenceBeginDate"));

#line default
#line hidden
            EndContext();
            BeginContext(848, 71, true);
            WriteLiteral(" :</span>\r\n        </div>\r\n        <div class=\"col-lg-7\">\r\n            ");
            EndContext();
            BeginContext(920, 44, false);
#line 22 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
       // How the begin date is formatted is decided by model metadata and display templates, not
       // by this page.
       Write(Html.DisplayFor(i => i.RealisationBeginDate));

#line default
#line hidden
            EndContext();
            BeginContext(964, 143, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"row data-display\">\r\n        <div class=\"col-lg-5\">\r\n            <span class=\"data-display-label\">");
            EndContext();
            BeginContext(1108, 38, false);
#line 27 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
                                        Write(Localizer.Get("BackToWorkDate"));

#line default
#line hidden
            EndContext();
            BeginContext(1146, 71, true);
            WriteLiteral(" :</span>\r\n        </div>\r\n        <div class=\"col-lg-7\">\r\n            ");
            EndContext();
            BeginContext(1218, 49, false);
#line 29 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
       // The back-to-work date goes through the same DisplayFor path, so both dates share
       // formatting rules.
       Write(Html.DisplayFor(i => i.RealisationBackToWorkDate));

#line default
#line hidden
            EndContext();
            BeginContext(1267, 143, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"row data-display\">\r\n        <div class=\"col-lg-5\">\r\n            <span class=\"data-display-label\">");
            EndContext();
            BeginContext(1411, 32, false);
#line 34 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
                                        Write(Localizer.Get("Duration"));

#line default
#line hidden
            EndContext();
            BeginContext(1443, 71, true);
            WriteLiteral(" :</span>\r\n        </div>\r\n        <div class=\"col-lg-7\">\r\n            ");
            EndContext();
            BeginContext(1515, 33, false);
#line 36 "/Views/Shared/EditorTemplates/AbsenceUsageDTO.cshtml"
       // The value shown under the "Duration" label is the DateRange property.
       Write(Html.DisplayFor(i => i.DateRange));

#line default
#line hidden
            EndContext();
            BeginContext(1548, 36, true);
            // The final 36-character literal closes the last row and the outer div opened by the
            // first literal.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected properties are filled in before ExecuteAsync runs, and their private setters
        /// keep the page from replacing them. Only Localizer and Html are used in the body.
        /// Localizer supplies every label text through Get.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// The helper is typed to AbsenceUsageDTO, so each DisplayFor lambda is checked against
        /// that model's properties at build time.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Absentee.AbsenceUsageDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
