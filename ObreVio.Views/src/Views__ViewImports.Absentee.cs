/*
 * Records the source checksum of the shared view imports file as an attribute on an empty type.
 * The namespaces listed are the ones brought into the views that share these imports, including
 * the Kendo UI helpers, the absentee domain types, the enums and the localization service used by
 * the leave dialog.
 */
#pragma checksum "/Views/_ViewImports.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb"
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#line 1 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#line 2 "/Views/_ViewImports.cshtml"
    using ObreVio.Controllers;

#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 4 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI;

#line default
#line hidden
#line 5 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 6 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 7 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Absentee;

#line default
#line hidden
#line 8 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 9 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 10 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 11 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#line 12 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Absentee;

#line default
#line hidden
#line 13 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 14 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 15 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 16 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 17 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Enums;

#line default
#line hidden
#line 18 "/Views/_ViewImports.cshtml"
    using ObreVio.Service.Client;

#line default
#line hidden
    /// <summary>
    /// The same hash appears as a second checksum attribute on the leave dialog's class. Comparing
    /// the hashes shows whether the imports it depends on have changed.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views__ViewImports
    {
    }
}
#pragma warning restore 1591
