/*
 * Renders a fragment with no layout: a script defining the browser function onCancelClick, which
 * passes the URL of the CancelMyEducationPlanParticipation action of the Education controller to a
 * client-side cancel function, followed by the NotJoin partial view rendered with the same
 * B2EEducationNotJoinDTO model. ExecuteAsync writes these pieces strictly in order, using the
 * injected Url and Html helpers, which the runtime fills before it runs.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 2 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio;

#line default
#line hidden
#line 3 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 4 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 5 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 6 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 7 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 8 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Debit;

#line default
#line hidden
#line 9 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 10 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 11 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 12 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 13 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Lib;

#line default
#line hidden
#line 14 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.Extensions;

#line default
#line hidden
    /// <summary>
    /// These SHA256 hashes tie the class to the view file and to the shared imports file, so the
    /// hosting runtime can tell when either source has changed.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f8f50f7c583742ef50967e551fc62681fc940269f072d7bc7aa628fa89075ff6", @"/Views/Education/CancelMyEducationPlanParticipation.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_CancelMyEducationPlanParticipation : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Education.B2EEducationNotJoinDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Nothing here is awaited, which is why warning 1998 is switched off around the method;
        /// output is written synchronously in source order.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 1 "E:\新 HR\trunk\ObreVio.Views\Views\Education\CancelMyEducationPlanParticipation.cshtml"
  
    // An empty Layout means the response is only this markup, with no surrounding layout page.
    Layout = string.Empty;

#line default
#line hidden
            // BeginContext takes the offset and length of the matching span in the view source,
            // and true marks literal text; every BeginContext is paired with an EndContext.
            BeginContext(99, 60, true);
            // The JavaScript string opened by the quote at the end of this literal is closed by
            // the literal after the URL, so these three writes must stay together and in this
            // order.
            WriteLiteral("\r\n<script>\r\n    function onCancelClick() {\r\n        cancel(\'");
            EndContext();
            BeginContext(160, 61, false);
#line 6 "E:\新 HR\trunk\ObreVio.Views\Views\Education\CancelMyEducationPlanParticipation.cshtml"
                // The URL is resolved from routing at render time, so the script follows route
                // changes without editing.
                Write(Url.Action("CancelMyEducationPlanParticipation", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(221, 25, true);
            // Closes the string argument, the function body and the script element opened above.
            WriteLiteral("\');\r\n    }\r\n</script>\r\n\r\n");
            EndContext();
            BeginContext(247, 30, false);
#line 10 "E:\新 HR\trunk\ObreVio.Views\Views\Education\CancelMyEducationPlanParticipation.cshtml"
// The partial receives the same model, so it must accept a B2EEducationNotJoinDTO.
Write(Html.Partial("NotJoin", Model));

#line default
#line hidden
            EndContext();
            BeginContext(277, 2, true);
            WriteLiteral("\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        #region Injected Properties
        /// <summary>
        /// The runtime sets these injected properties before ExecuteAsync runs; the private setters
        /// keep page code from replacing them.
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
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Education.B2EEducationNotJoinDTO> Html { get; private set; }
        #endregion
    }
}
#pragma warning restore 1591
