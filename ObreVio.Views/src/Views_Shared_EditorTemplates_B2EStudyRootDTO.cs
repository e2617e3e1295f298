/*
 * Renders the study-information part of an edit form for a B2EStudyRootDTO model by writing fixed
 * HTML, localized headings and nested editors into the page output in a fixed order. The Common
 * and Additional sub-objects are always rendered, and the HighSchool, FirstUniversity, Master and
 * Doctorate sections each appear only when their matching flag on SettingsHelper.Instance is true.
 * Each section is a heading block followed by Html.EditorFor, which hands the sub-object to
 * whatever editor template matches its type. The Localizer and Html properties are injected before
 * ExecuteAsync runs, and the method reads them without null checks.
 */
#pragma checksum "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "0ea42d57502d2ff9ee41d62522c0842a09918aca187140f54de2d2b0abec1da5"
#pragma checksum "/Views/_ViewImports.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb"
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
using ObreVio.Objects;

#line default
#line hidden
#line 2 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
using ObreVio.Objects.Domain;

#line default
#line hidden
#line 3 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"

#line default
#line hidden
#line 4 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
using ObreVio.Objects.Domain.B2E;

#line default
#line hidden
#line 5 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 6 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
using ObreVio.B2E.UI;

#line default
#line hidden
#line 9 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"

#line default
#line hidden
#line 10 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"

#line default
#line hidden
#line 11 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"

#line default
#line hidden
#line 12 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
using ObreVio.Lib;

#line default
#line hidden
#line 13 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#line 14 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"

#line default
#line hidden
#line 15 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"

#line default
#line hidden
#line 16 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"

#line default
#line hidden
    /// <summary>
    /// Each attribute records a SHA256 hash of the template or imports file at the given path, so
    /// the hosting runtime can compare the source against what this class was built from.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"0ea42d57502d2ff9ee41d62522c0842a09918aca187140f54de2d2b0abec1da5", @"/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_B2EStudyRootDTO : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EStudyRootDTO>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // BeginContext and EndContext bracket every write with the template offset, the length
            // and whether the content is a literal, which lets page instrumentation map output
            // back to source spans.
            BeginContext(82, 136, true);
            // WriteLiteral emits markup as-is, so the opening label tag here stays open until the
            // next literal closes it after the localized title.
            WriteLiteral("\r\n<div class=\"row\">\r\n    <div class=\"col-lg-12\">\r\n        <i class=\"section-i logo-book-open-2\"></i>\r\n        <label class=\"section-h1\">");
            EndContext();
            BeginContext(219, 33, false);
            // Write HTML-encodes plain values and passes IHtmlContent through as markup, so
            // whatever Localizer.Get returns lands between the label tags written before and after
            // it.
            Write(Localizer.Get("StudyInfo"));
            EndContext();
            BeginContext(252, 88, true);
            WriteLiteral("</label>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-group\">\r\n    <label class=\"section-h2\">");
            EndContext();
            BeginContext(341, 33, false);
            Write(Localizer.Get("Education"));
            EndContext();
            BeginContext(374, 43, true);
            WriteLiteral("</label> <div class=\"line\"></div>\r\n</div>\r\n");
            EndContext();
            BeginContext(418, 37, false);
            // The shared Common sub-object has no settings flag, so its editor is always rendered
            // directly after the Education heading.
            Write(Html.EditorFor(model => model.Common));
            EndContext();
            BeginContext(455, 4, true);
            WriteLiteral("\r\n\r\n");
            EndContext();
#line 23 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
     // The flag is read on every render, so when it is false neither the HighSchool heading nor
     // any input from its editor reaches the page.
     if (SettingsHelper.Instance.ShowHighSchoolInformation)
    {

#line default
#line hidden
            // The four optional sections repeat the same pattern of an indented form-group
            // literal, a localized label and an editor call, so a new optional section should copy
            // this shape to keep the markup consistent.
            BeginContext(519, 64, true);
            WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"section-h2\">");
            EndContext();
            BeginContext(584, 34, false);
#line 25 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                              // The heading text comes from the "HighSchool" key; a key missing
                              // from the localizer affects only the label, not the editor below
                              // it.
                              Write(Localizer.Get("HighSchool"));

#line default
#line hidden
            EndContext();
            BeginContext(618, 47, true);
            WriteLiteral("</label> <div class=\"line\"></div>\r\n    </div>\r\n");
            EndContext();
            BeginContext(670, 41, false);
#line 27 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                // The lambda only selects the property for EditorFor, which uses its name and type
                // to pick a template and build field names, so the posted values bind back to
                // HighSchool on the model.
                Write(Html.EditorFor(model => model.HighSchool));

#line default
#line hidden
            EndContext();
#line 27 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                                                                           
    }

#line default
#line hidden
            // This newline is written whether or not the section above was shown, so hidden
            // sections still leave a blank line between the ones that are rendered.
            BeginContext(716, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 29 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
     // If ShowHighSchoolInformation is false but ShowUniversityInformation is true, the page goes
     // straight from the Common editor to the FirstUniversity heading.
     if (SettingsHelper.Instance.ShowUniversityInformation)
    {

#line default
#line hidden
            BeginContext(778, 64, true);
            WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"section-h2\">");
            EndContext();
            BeginContext(843, 39, false);
#line 31 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                              // The label uses the "FirstUniversity" key, and the editor below
                              // binds to the FirstUniversity property of the same name.
                              Write(Localizer.Get("FirstUniversity"));

#line default
#line hidden
            EndContext();
            BeginContext(882, 47, true);
            WriteLiteral("</label> <div class=\"line\"></div>\r\n    </div>\r\n");
            EndContext();
            BeginContext(934, 46, false);
#line 33 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                Write(Html.EditorFor(model => model.FirstUniversity));

#line default
#line hidden
            EndContext();
#line 33 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                                                                                
    }

#line default
#line hidden
            BeginContext(985, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 35 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
     // The Master section follows the same conditional rule, so its editor and heading are omitted
     // together when ShowMasterInformation is false.
     if (SettingsHelper.Instance.ShowMasterInformation)
    {

#line default
#line hidden
            BeginContext(1043, 64, true);
            WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"section-h2\">");
            EndContext();
            BeginContext(1108, 30, false);
#line 37 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                              Write(Localizer.Get("Master"));

#line default
#line hidden
            EndContext();
            BeginContext(1138, 47, true);
            WriteLiteral("</label> <div class=\"line\"></div>\r\n    </div>\r\n");
            EndContext();
            BeginContext(1190, 37, false);
#line 39 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                // Only the Master sub-object is passed on, so its template sees Master as its
                // model and not the whole study DTO.
                Write(Html.EditorFor(model => model.Master));

#line default
#line hidden
            EndContext();
#line 39 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                                                                     
    }

#line default
#line hidden
            BeginContext(1232, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 41 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
     // ShowDoctorateInformation controls the last optional section; once it is checked, every
     // later write is unconditional.
     if (SettingsHelper.Instance.ShowDoctorateInformation)
    {

#line default
#line hidden
            BeginContext(1293, 64, true);
            WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"section-h2\">");
            EndContext();
            BeginContext(1358, 33, false);
#line 43 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                              Write(Localizer.Get("Doctorate"));

#line default
#line hidden
            EndContext();
            BeginContext(1391, 47, true);
            WriteLiteral("</label> <div class=\"line\"></div>\r\n    </div>\r\n");
            EndContext();
            BeginContext(1443, 40, false);
#line 45 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                Write(Html.EditorFor(model => model.Doctorate));

#line default
#line hidden
            EndContext();
#line 45 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                                                                                 
    }

#line default
#line hidden
            // This literal begins with a newline and then opens the final form-group, so the
            // Additional heading always follows the last shown section or, if none is shown, the
            // Common editor.
            BeginContext(1488, 58, true);
            WriteLiteral("\r\n<div class=\"form-group\">\r\n    <label class=\"section-h2\">");
            EndContext();
            BeginContext(1547, 38, false);
#line 47 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
                          // "AdditionalInfo" is the heading key for the closing section, which,
                          // like Education, is always present.
                          Write(Localizer.Get("AdditionalInfo"));

#line default
#line hidden
            EndContext();
            BeginContext(1585, 43, true);
            WriteLiteral("</label> <div class=\"line\"></div>\r\n</div>\r\n");
            EndContext();
            BeginContext(1629, 41, false);
#line 49 "/Views/Shared/EditorTemplates/B2EStudyRootDTO.cshtml"
            // Additional is rendered with no settings check, so its fields appear in every form
            // that uses this template.
            Write(Html.EditorFor(model => model.Additional));

#line default
#line hidden
            EndContext();
            // The trailing newline ends the output; any content added after it would appear below
            // the Additional editor.
            BeginContext(1670, 2, true);
            WriteLiteral("\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Filled in by the framework through RazorInject before ExecuteAsync, with a private
        /// setter so the page cannot replace it; every heading in this template goes through its
        /// Get method.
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
        /// Typed to B2EStudyRootDTO so each EditorFor lambda is checked against the model's
        /// properties, and renaming one of them breaks this template at build time.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EStudyRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
