/*
 * Renders a small empty-state fragment with no surrounding layout: an icon whose CSS class comes
 * from the model, a title and a description. ExecuteAsync interleaves fixed markup with
 * HTML-encoded model values in document order. It reads only Model, and the injected helpers below
 * are set before it runs.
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
#line 1 "Views/Error/NoDataContent.cshtml"
using Microsoft.AspNetCore.Mvc.Localization;

#line default
#line hidden
#line 3 "Views/Error/NoDataContent.cshtml"
using ObreVio.B2E.UI.Models;

#line default
#line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"6b51853dba1d4bd5fd4ae6d20a82c0c480695a72b07ccd3425c900e0d6a53934", @"/Views/Error/NoDataContent.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Error_NoDataContent : Microsoft.AspNetCore.Mvc.Razor.RazorPage<NoDataContentModel>
    {
        #pragma warning disable 1998
        public async override Task ExecuteAsync()
        {
            // An empty layout means nothing wraps this output, so the caller receives just the
            // wrapper div and its contents.
            Layout = string.Empty;
            BeginContext(84, 48, true);
            WriteLiteral("\r\n<div class=\"tabstrip-content-wrapper\">\r\n    <i");
            EndContext();
            // The prefix " class=\"" is eight characters, so the value starts at 132 + 8 = 140,
            // and its 20 characters end at 160. With a single value, a null IconClassName removes
            // the class attribute entirely instead of writing class="".
            BeginWriteAttribute("class", " class=\"", 132, "\"", 160, 1);
#line 6 "Views/Error/NoDataContent.cshtml"
WriteAttributeValue("", 140, Model.IconClassName, 140, 20, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(161, 13, true);
            WriteLiteral(" />\r\n    <h1>");
            EndContext();
            BeginContext(175, 11, false);
#line 7 "Views/Error/NoDataContent.cshtml"
    // Title and Description go through Write, so any markup in them is encoded and shown as text.
    // A null value writes nothing and leaves the heading empty.
    Write(Model.Title);

#line default
#line hidden
            EndContext();
            BeginContext(186, 15, true);
            WriteLiteral("</h1>\r\n    <h2>");
            EndContext();
            BeginContext(202, 17, false);
#line 8 "Views/Error/NoDataContent.cshtml"
    Write(Model.Description);

#line default
#line hidden
            EndContext();
            BeginContext(219, 13, true);
            WriteLiteral("</h2>\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view activator sets these before ExecuteAsync; each of these views declares the same
        /// six, whichever ones its markup calls.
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<NoDataContentModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
