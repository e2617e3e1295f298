/*
 * Declares an empty public class for the shared view imports file, tagged with that file's path
 * and SHA256 checksum, and brings in the namespaces its views rely on; warning 1591 (missing XML
 * comments on public members) is switched off here and restored after the class.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.Configuration;
    using Microsoft.AspNetCore.Http;
    using ObreVio.B2E.UI;
    using ObreVio;
    using System.Security.Claims;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.Extensions.Options;
    using Kendo.Mvc.UI;
    using Newtonsoft.Json;
    using ObreVio.Resources.ViewLocalization;
    using ObreVio.Resources;
    using ObreVio.Service.Client;
    using Kendo.Mvc.UI.Fluent;
    using System.Net.Mime;

    #line default
    #line hidden
    /// <summary>
    /// Pairs the view path with a SHA256 hash of its source, so the Razor hosting layer can compare
    /// it against the current file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views__ViewImports
    {
    }
}
#pragma warning restore 1591
