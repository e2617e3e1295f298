/*
 * Declares an imports page whose ExecuteAsync writes nothing. Its only content is the list of
 * namespace usings shared with views such as the education plans page, which points back to this
 * source through its second checksum attribute.
 */
#pragma checksum "/Views/_ViewImports.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb"
#pragma warning disable 1591

namespace AspNetCore
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.Extensions.Localization;
    using Microsoft.AspNetCore.Mvc.Razor;
    using ObreVio;
    using ObreVio;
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
    using ObreVio.Objects;
    using ObreVio.Services.Client;
    #line hidden
    /// <summary>
    /// This hash matches the second checksum attribute on the education plans page, so both refer
    /// to the same imports source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views__ViewImports : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The body is empty, so rendering this page adds no output. Warning 1998 is suppressed
        /// because the method is async without any await.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
