/*
 * Renders the editor for a boolean value as a single Kendo checkbox after a leading line break.
 * The framework fills the injected helper properties before it calls ExecuteAsync, and
 * ExecuteAsync then writes the two pieces in order.
 */
#pragma checksum "/Views/Shared/EditorTemplates/Boolean.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "de858afe83fb95f22620659cb9ba844d160ff958963ff8b9f5a531088d9c3503"
#pragma checksum "/Views/_ViewImports.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/Shared/EditorTemplates/Boolean.cshtml"
using ObreVio.Objects;

#line default
#line hidden
#line 2 "/Views/Shared/EditorTemplates/Boolean.cshtml"
using ObreVio.Objects.Domain;

#line default
#line hidden
#line 3 "/Views/Shared/EditorTemplates/Boolean.cshtml"

#line default
#line hidden
#line 4 "/Views/Shared/EditorTemplates/Boolean.cshtml"
using ObreVio.Objects.Domain.B2E;

#line default
#line hidden
#line 5 "/Views/Shared/EditorTemplates/Boolean.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 6 "/Views/Shared/EditorTemplates/Boolean.cshtml"
using ObreVio.B2E.UI;

#line default
#line hidden
#line 9 "/Views/Shared/EditorTemplates/Boolean.cshtml"

#line default
#line hidden
#line 10 "/Views/Shared/EditorTemplates/Boolean.cshtml"

#line default
#line hidden
#line 11 "/Views/Shared/EditorTemplates/Boolean.cshtml"

#line default
#line hidden
#line 12 "/Views/Shared/EditorTemplates/Boolean.cshtml"
using ObreVio.Lib;

#line default
#line hidden
#line 13 "/Views/Shared/EditorTemplates/Boolean.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#line 14 "/Views/Shared/EditorTemplates/Boolean.cshtml"

#line default
#line hidden
#line 15 "/Views/Shared/EditorTemplates/Boolean.cshtml"

#line default
#line hidden
#line 16 "/Views/Shared/EditorTemplates/Boolean.cshtml"

#line default
#line hidden
#line 17 "/Views/Shared/EditorTemplates/Boolean.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 18 "/Views/Shared/EditorTemplates/Boolean.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
    /// <summary>
    /// Editor template for boolean values. MVC finds it by the type name Boolean for both bool and
    /// bool? properties. The model is typed bool? so that a null value can also reach it.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"de858afe83fb95f22620659cb9ba844d160ff958963ff8b9f5a531088d9c3503", @"/Views/Shared/EditorTemplates/Boolean.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_Boolean : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<bool?>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Runs synchronously despite its async signature, because nothing in it is awaited. The
        /// warning about an async method without await is turned off around it for that reason.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // BeginContext and EndContext bracket each write so diagnostics can tie the output to
            // a region of the template. The true flag marks this span as fixed text.
            BeginContext(14, 2, true);
            // WriteLiteral emits the line break as is, with no HTML encoding.
            WriteLiteral("\r\n");
            EndContext();
            // The false flag marks this span as helper output built at render time from the
            // current model and view data, not fixed text.
            BeginContext(18, 32, false);
            // The lambda m => m has an empty expression name, so the checkbox takes its name and
            // id from the field prefix of the property being edited. Posted values therefore bind
            // back to that parent property.
            Write(Html.Kendo().CheckBoxFor(m => m));
            // Closes the context opened for the checkbox write; each BeginContext needs a matching
            // EndContext.
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each injected property is filled in by the framework when the page is activated, before
        /// ExecuteAsync runs. The private setters keep page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to bool? so the checkbox lambda resolves against the nullable model; Html.Kendo()
        /// starts from this helper.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<bool?> Html { get; private set; }
    }
}
#pragma warning restore 1591
