/*
 * Renders a fixed no-data block for performance records: an image, a line break and one localized
 * message, with no layout and no model fields read. The only dynamic value is the localized text,
 * written raw through Html.Raw. That call needs the injected Localizer and Html helpers to be set
 * before ExecuteAsync runs.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Localization;
    using System.Runtime.CompilerServices;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewComponents;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
#line 1 "Views/Error/PerformanceNoDataContent.cshtml"
using Microsoft.AspNetCore.Mvc.Localization;

#line default
#line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"e1b5c417e1441b2ef260602fedc3600c738a1ddc7dd99aa6326531b69692b20f", @"/Views/Error/PerformanceNoDataContent.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Error_PerformanceNoDataContent : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override Task ExecuteAsync()
        {
            // With an empty layout, the block is returned without any surrounding page.
            Layout = string.Empty;
            BeginContext(35, 178, true);
            // The image path is relative, so the browser resolves it against the URL of whichever
            // page includes this fragment.
            WriteLiteral("<div id=\"waiting-evaluation-operations-nodata\" class=\"no-data-grid\">\r\n    <object data=\"../images/vector/monitor-chart.svg\" type=\"image/svg+xml\"></object>\r\n    <br />\r\n    <span>");
            EndContext();
            BeginContext(214, 53, false);
#line 4 "Views/Error/PerformanceNoDataContent.cshtml"
     // Html.Raw skips encoding, so the localized text is emitted as-is and may carry markup. Write
     // receives content that is already marked as HTML and leaves it unchanged.
     Write(Html.Raw(Localizer.Get("NoPerformanceRecord")));

#line default
#line hidden
            EndContext();
            BeginContext(267, 15, true);
            WriteLiteral("</span>\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view activator sets these before ExecuteAsync; Html is typed over dynamic to match
        /// the page's dynamic model.
        /// </summary>
        [RazorInject]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [RazorInject]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [RazorInject]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [RazorInject]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [RazorInject]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [RazorInject]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
