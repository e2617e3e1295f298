/*
 * Renders the error page inside the no-login layout. The page has a return-button script that
 * sends the browser to the login action, an image, a header, and up to two optional message blocks
 * chosen by null checks on the model. ExecuteAsync writes fixed markup with WriteLiteral and model
 * or localized values with Write, strictly in document order, so the output is these steps joined
 * together. The Localizer and Url it calls are the injected properties at the end of the class,
 * and they must be set before ExecuteAsync runs.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Localization;
    using System.Runtime.CompilerServices;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewComponents;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
#line 1 "Views/Error/ErrorContent.cshtml"
using Microsoft.AspNetCore.Mvc.Localization;

#line default
#line hidden
#line 3 "Views/Error/ErrorContent.cshtml"
using ObreVio.B2E.UI.Models;

#line default
#line hidden
    /// <summary>
    /// Each attribute pairs a SHA-256 hash with a template path, so the host can tell whether this
    /// class still matches the view and the imports file it was built from. The second hash is the
    /// same in all three views because they share one imports file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"86bbb40a89e728b3971735e5f32dc15857daba06f9a8a01e2c77fb94ca43e810", @"/Views/Error/ErrorContent.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Error_ErrorContent : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ErrorContentModel>
    {
        #pragma warning disable 1998
        public async override Task ExecuteAsync()
        {
            // Setting a layout path makes this output the body of _LayoutWithoutLogin, so it is
            // not a complete document on its own.
            Layout = "~/Views/Shared/_LayoutWithoutLogin.cshtml";
            // Each BeginContext/EndContext pair brackets one write with its span in the template:
            // offset, length, and whether it is literal text. For example, 114 plus 79 ends at
            // 193, just before the next span starts at 194.
            BeginContext(114, 79, true);
            WriteLiteral("\r\n\r\n<script>\r\n    function onReturnButtonClick() {\r\n        window.location = \'");
            EndContext();
            BeginContext(194, 37, false);
#line 8 "Views/Error/ErrorContent.cshtml"
                     // The URL lands inside a JavaScript string literal. Write HTML-encodes it,
                     // and the closing quote comes in the next literal, so these two writes must
                     // stay in this order.
                     Write(Url.Action("Login", "Authentication"));

#line default
#line hidden
            EndContext();
            BeginContext(231, 185, true);
            WriteLiteral("\';\r\n    }\r\n</script>\r\n\r\n<div class=\"error-content\">\r\n\r\n    <div class=\"error-header\">\r\n    </div>\r\n\r\n    <div class=\"error-body\">\r\n        <div class=\"error-image\">\r\n            <object");
            EndContext();
            // The prefix " data=\"" is seven characters, so the value starts at 416 + 7 = 423, and
            // its 16 characters end at 439, where the closing quote sits. Because the attribute
            // has a single value, a null ImagePath makes Razor drop the whole data attribute
            // rather than write an empty one.
            BeginWriteAttribute("data", " data=\"", 416, "\"", 439, 1);
#line 19 "Views/Error/ErrorContent.cshtml"
WriteAttributeValue("", 423, Model.ImagePath, 423, 16, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(440, 105, true);
            WriteLiteral(" type=\"image/svg+xml\"></object>\r\n        </div>\r\n        <div class=\"error-message\">\r\n\r\n            <div>");
            EndContext();
            BeginContext(546, 12, false);
#line 23 "Views/Error/ErrorContent.cshtml"
            Write(Model.Header);

#line default
#line hidden
            EndContext();
            BeginContext(558, 53, true);
            WriteLiteral("</div>\r\n            <div class=\"error-description\">\r\n");
            EndContext();
#line 25 "Views/Error/ErrorContent.cshtml"
                 // Only null skips this block; an empty string still produces an empty div.
                 if (Model.ErrorFriendlyMessage != null)
                {

#line default
#line hidden
            BeginContext(690, 25, true);
            WriteLiteral("                    <div>");
            EndContext();
            BeginContext(716, 26, false);
#line 27 "Views/Error/ErrorContent.cshtml"
                    Write(Model.ErrorFriendlyMessage);

#line default
#line hidden
            EndContext();
            BeginContext(742, 8, true);
            WriteLiteral("</div>\r\n");
            EndContext();
#line 28 "Views/Error/ErrorContent.cshtml"
                }

#line default
#line hidden
#line 29 "Views/Error/ErrorContent.cshtml"
                 // This check is independent of the one above, so both messages can appear
                 // together, with the friendly one first.
                 if (Model.ErrorMessage != null)
                {

#line default
#line hidden
            BeginContext(838, 34, true);
            WriteLiteral("                    <div><strong> ");
            EndContext();
            BeginContext(873, 36, false);
#line 31 "Views/Error/ErrorContent.cshtml"
                              // The label is looked up by key on every render and is HTML-encoded,
                              // like the model value written after it.
                              Write(Localizer.Get("ErrorMessage"));

#line default
#line hidden
            EndContext();
            BeginContext(909, 12, true);
            WriteLiteral(" :</strong> ");
            EndContext();
            BeginContext(922, 18, false);
#line 31 "Views/Error/ErrorContent.cshtml"
                                                                 Write(Model.ErrorMessage);

#line default
#line hidden
            EndContext();
            BeginContext(940, 8, true);
            WriteLiteral("</div>\r\n");
            EndContext();
#line 32 "Views/Error/ErrorContent.cshtml"
                }

#line default
#line hidden
            BeginContext(969, 179, true);
            // The button's onclick calls the function written at the top of the page, so the
            // script and this markup must keep matching names.
            WriteLiteral("                </div>\r\n            </div>\r\n    </div>\r\n\r\n    <div class=\"error-footer\">\r\n        <button type=\"button\" class=\"k-button k-primary\" onclick=\"onReturnButtonClick()\">");
            EndContext();
            BeginContext(1149, 44, false);
#line 38 "Views/Error/ErrorContent.cshtml"
                                                                                                            Write(Localizer.Get("ReturnToEntrancePage"));

#line default
#line hidden
            EndContext();
            BeginContext(1193, 43, true);
            WriteLiteral("</button>\r\n    </div>\r\n    \r\n</div>\r\n\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view activator sets these injected properties before ExecuteAsync; this view calls
        /// Localizer and Url from them.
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ErrorContentModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
