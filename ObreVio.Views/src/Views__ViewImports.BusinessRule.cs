/*
 * Brings into scope the namespaces and injected services shared by the views under /Views,
 * including the custom localization service, UI helpers and domain types. Views__ViewImports
 * carries the same six injected properties as a view page, but Html is typed to dynamic. The Mine
 * leave view repeats these properties with Html typed to its own LeaveSummaryDTO model.
 */
#pragma checksum "/Views/_ViewImports.cshtml" "SHA256" "f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb"
namespace AspNetCore
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI;
#line default
#line hidden
    #line 2 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomFilters;
#line default
#line hidden
    #line 3 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomHtmlHelpers;
#line default
#line hidden
    #line 4 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomHtmlHelpers.Grid;
#line default
#line hidden
    #line 5 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;
#line default
#line hidden
    #line 6 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;
#line default
#line hidden
    #line 7 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 8 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 9 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 10 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 11 "/Views/_ViewImports.cshtml"
    using ObreVio.Business;
#line default
#line hidden
    #line 12 "/Views/_ViewImports.cshtml"
    using ObreVio.Business.BusinessRule;
#line default
#line hidden
    #line 13 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Helpers;
#line default
#line hidden
    #line 14 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 15 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 16 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects;
#line default
#line hidden
    #line 17 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain;
#line default
#line hidden
    #line 18 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Absentee;
#line default
#line hidden
    #line 19 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.HumanResource;
#line default
#line hidden
    #line 20 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 21 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Notification;
#line default
#line hidden
    #line 22 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Organization;
#line default
#line hidden
    #line 23 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 24 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Enums;
#line default
#line hidden
    #line 25 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 26 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Organization;
#line default
#line hidden
    #line 27 "/Views/_ViewImports.cshtml"
#line default
#line hidden
    #line 28 "/Views/_ViewImports.cshtml"
    using ObreVio.Resources;
#line default
#line hidden
#nullable restore
    /// <summary>
    /// Records the SHA256 checksum of the imports file under its path.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views__ViewImports
    {
        #pragma warning disable 1998
        #nullable restore
        /// <summary>
        /// The localizer service that views call through Localizer.Get for their labels and
        /// messages.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        /// <summary>
        /// Like the other properties marked RazorInject, this is assigned from dependency injection
        /// on activation, which is why the setter is private.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url lets views build action URLs such as those written into their scripts.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to dynamic here because no model type is declared; a view with its own
        /// model, such as the Mine leave page, types it to that model instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
