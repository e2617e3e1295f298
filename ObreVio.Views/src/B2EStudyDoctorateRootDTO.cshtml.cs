/*
 * Renders the editing form for one doctorate study record, with every input bound to the pending
 * copy of the record under the Temp property. Fields are laid out in rows of three columns. For
 * each field the page writes its label, then a shared popover partial showing the approved value
 * (only when an approved copy exists and differs on that field), and finally the input. Lookup
 * fields such as university, country and city go through type-based editor templates, free-text
 * fields use text boxes from the HrKendo builder, and the two yes/no questions use enum radio
 * buttons. The city editor is handed the id of the country input, and a closing script shows or
 * hides the graduation-year column from the checked graduation radio, both on load and on every
 * change.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using YesNoEnum = ObreVio.Objects.Enums.YesNoEnum;
    #line hidden

    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.Localization;
    using Microsoft.AspNetCore.Html;

    using System.Security.Claims;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.B2E;
    using ObreVio.Objects.Domain.Common;
    using ObreVio.Objects.Domain.Geographical;
    using ObreVio.Objects.Enums.Performance;
    using ObreVio.Service.Client;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Mvc.Routing;
    using Microsoft.Extensions.Caching.Memory;
    using ObreVio.Resources;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.Lib.Extensions;
    using ObreVio.Lib;
    using Newtonsoft.Json;
    using ObreVio;
    #line 1 "/Views/_ViewImports.cshtml"
  
    using Microsoft.AspNetCore.Mvc.Rendering;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using Microsoft.Extensions.Configuration;
    using Kendo.Mvc.UI;
    using Newtonsoft.Json.Linq;
    using Kendo.Mvc.UI.Fluent;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Http.Extensions;
    using ObreVio.Objects.Domain;
    using Microsoft.AspNetCore.Mvc.Filters;
    using ObreVio.Resources;
    using ObreVio.Objects.Domain.Common;
    using Microsoft.AspNetCore.Http;
    using ObreVio.Lib.Extensions;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Enums.Performance;
    #nullable restore
    #line 2 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
    using ObreVio.Objects.Domain.B2E;
    #line 3 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
    using ObreVio.Objects.Enums;

#line default
#line hidden
    /// <summary>
    /// Placed under Views/Shared/EditorTemplates and typed to B2EStudyDoctorateRootDTO, this page
    /// is a template MVC can select when EditorFor renders a property of that type. That is how a
    /// field prefix reaches ViewData.TemplateInfo and ends up in every input name written below.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"b0254bea4c356cbd47471f6963c0f1778915de32601dec2a6d4e57b25aef0fd8", @"/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_B2EStudyDoctorateRootDTO : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EStudyDoctorateRootDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Each form-group is written in a fixed order: label, then the optional marker, then the
        /// editor. The script block comes last and carries both the ready handler and the function
        /// the graduation radios call on change.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The first row holds the university, its free-text alternative and the institute,
            // each in a col-lg-4 column. Three fields therefore sit side by side on large screens
            // and stack on narrower ones.
            WriteLiteral(@"
<div class=""row"">
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 11 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // LabelFor takes its text from the display metadata of Temp.DoctorateUniversity, or from
       // the property name when none is set. Its for attribute is built from the same expression
       // as the editor below.
       Write(Html.LabelFor(model => model.Temp.DoctorateUniversity));

#line default
#line hidden
#nullable disable
            // The line break separates the label from what follows; when no marker is drawn, the
            // editor comes straight after it.
            WriteLiteral("\r\n");
#nullable restore
#line 13 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Real holds the approved record and Temp the pending entry. When Real is null, no
             // marker is drawn for any field. Temp is read without a check here and in every
             // editor, so the template expects it to be set.
             if(Model.Real != null)
            {
                // Lookup fields compare their Code properties rather than the objects. Two
                // instances carrying the same code count as unchanged, while the marker still
                // receives the whole approved object. University, institute, section, country and
                // city all follow this rule.
                if (Model.Temp.DoctorateUniversityCode != Model.Real.DoctorateUniversityCode)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 16 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The partial receives the approved value, not the pending one, so the popover
               // shows what is currently in force next to the editor for the pending entry.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateUniversity));

#line default
#line hidden
#nullable disable
#nullable restore
#line 16 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                          
                }
            }

#line default
#line hidden
#nullable disable
            // This indentation is written whether or not the marker appeared, so the surrounding
            // markup keeps the same shape in both cases.
            WriteLiteral("            ");
#nullable restore
#line 19 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Posted values from this editor bind under Temp.DoctorateUniversity with the template
       // prefix in front. No input in this form binds to Real, so the approved copy is only read,
       // never edited.
       Write(Html.EditorFor(model => model.Temp.DoctorateUniversity));

#line default
#line hidden
#nullable disable
            // Closing one column and opening the next keeps each field's label, marker and editor
            // together inside a single form-group.
            WriteLiteral(@"
        </div>
    </div>

    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 24 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Each Other field is a separate property with its own column, label and marker,
       // independent of the lookup beside it.
       Write(Html.LabelFor(model => model.Temp.DoctorateUniversityOther));

#line default
#line hidden
#nullable disable
            // Same separator as after every label, written before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 26 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Checking Real first keeps the comparison below from dereferencing a missing
             // approved copy.
             if (Model.Real != null)
            {
                // Free-text fields use string !=, which compares ordinally. "ABC" against "abc",
                // or null against an empty string, counts as a change and shows the marker.
                if (Model.Temp.DoctorateUniversityOther != Model.Real.DoctorateUniversityOther)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 29 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The popover partial receives a plain string here, while the lookup fields hand it
               // whole objects, so one partial is fed both kinds of model.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateUniversityOther));

#line default
#line hidden
#nullable disable
#nullable restore
#line 29 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                               
                }
            }

#line default
#line hidden
#nullable disable
            // Indentation before the text box, written on both the marker and no-marker paths.
            WriteLiteral("            ");
#nullable restore
#line 32 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Fields ending in Other use a plain Kendo text box with the control-form class. Lookup
       // fields go through EditorFor, which picks an editor template by the property's type.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.DoctorateUniversityOther).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
            // Third column of the first row, for the institute lookup.
            WriteLiteral(@"
        </div>
    </div>

    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 37 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the institute lookup, bound under Temp like every label in this form.
       Write(Html.LabelFor(model => model.Temp.DoctorateUniversityInstitute));

#line default
#line hidden
#nullable disable
            // Separator between the institute label and its optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 39 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Guard on the approved copy, as for the university field.
             if (Model.Real != null)
            {
                // Uses the same code-based comparison as the university field, applied to the
                // institute lookup.
                if (Model.Temp.DoctorateUniversityInstituteCode != Model.Real.DoctorateUniversityInstituteCode)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 42 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The approved institute object is passed whole, even though only its code decided
               // whether the marker appears.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateUniversityInstitute));

#line default
#line hidden
#nullable disable
#nullable restore
#line 42 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                                      
                }
            }

#line default
#line hidden
#nullable disable
            // Indentation before the institute editor.
            WriteLiteral("            ");
#nullable restore
#line 45 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // No extra view data is passed, so the institute editor has no link to the chosen
       // university in this view.
       Write(Html.EditorFor(model => model.Temp.DoctorateUniversityInstitute));

#line default
#line hidden
#nullable disable
            // The second row holds the institute's free-text alternative, the section lookup and
            // the section's free-text alternative.
            WriteLiteral(@"
        </div>
    </div>
</div>

<div class=""row"">
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 52 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the institute's free-text field.
       Write(Html.LabelFor(model => model.Temp.DoctorateUniversityInstituteOther));

#line default
#line hidden
#nullable disable
            // Separator before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 54 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Guard on the approved copy before comparing the free-text institute values.
             if (Model.Real != null)
            {
                // Ordinal string comparison, so a change in case or in surrounding spaces alone
                // still draws the marker.
                if (Model.Temp.DoctorateUniversityInstituteOther != Model.Real.DoctorateUniversityInstituteOther)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 57 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The popover shows the approved free-text institute value.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateUniversityInstituteOther));

#line default
#line hidden
#nullable disable
#nullable restore
#line 57 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                                             
                }
            }

#line default
#line hidden
#nullable disable
            // Indentation before the text box.
            WriteLiteral("            ");
#nullable restore
#line 60 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // The control-form class is the only attribute set on this text box; its name and value
       // come from the bound expression.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.DoctorateUniversityInstituteOther).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
            // Next column: the section lookup.
            WriteLiteral(@"
        </div>
    </div>
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 64 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the section lookup.
       Write(Html.LabelFor(model => model.Temp.DoctorateUniversitySection));

#line default
#line hidden
#nullable disable
            // Separator before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 66 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Same approved-copy guard as the other lookups.
             if(Model.Real != null)
            {
                // Section changes are detected by code, so swapping to a different object with the
                // same code draws no marker.
                if (Model.Temp.DoctorateUniversitySectionCode != Model.Real.DoctorateUniversitySectionCode)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 69 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The approved section object goes to the popover.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateUniversitySection));

#line default
#line hidden
#nullable disable
#nullable restore
#line 69 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                                        
                }
            }

#line default
#line hidden
#nullable disable
            // Indentation before the section editor.
            WriteLiteral("            ");
#nullable restore
#line 72 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // The section editor, like the institute one, receives no view data tying it to other
       // selections.
       Write(Html.EditorFor(model => model.Temp.DoctorateUniversitySection));

#line default
#line hidden
#nullable disable
            // Last column of the second row: the section's free-text alternative.
            WriteLiteral(@"
        </div>
    </div>
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 76 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the free-text section field.
       Write(Html.LabelFor(model => model.Temp.DoctorateUniversitySectionOther));

#line default
#line hidden
#nullable disable
            // Separator before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 78 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Approved-copy guard for the free-text section comparison.
             if (Model.Real != null)
            {
                // Null on one side and text on the other counts as a change, as does any text
                // difference.
                if (Model.Temp.DoctorateUniversitySectionOther != Model.Real.DoctorateUniversitySectionOther)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 81 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The approved free-text section value is shown in the popover.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateUniversitySectionOther));

#line default
#line hidden
#nullable disable
#nullable restore
#line 81 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                                             
                }
            }

#line default
#line hidden
#nullable disable
            // Indentation before the text box.
            WriteLiteral("            ");
#nullable restore
#line 84 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Plain text box bound to the pending free-text section value.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.DoctorateUniversitySectionOther).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
            // The third row groups the location fields: country, its free-text alternative and
            // city.
            WriteLiteral(@"
        </div>
    </div>
</div>

<div class=""row"">
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 91 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the country lookup.
       Write(Html.LabelFor(model => model.Temp.DoctorateCountry));

#line default
#line hidden
#nullable disable
            // Separator before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 93 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Approved-copy guard for the country comparison.
             if(Model.Real != null)
            {
                // Country is compared by code like the other lookups.
                if (Model.Temp.DoctorateCountryCode != Model.Real.DoctorateCountryCode)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 96 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The popover receives the approved country object.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateCountry));

#line default
#line hidden
#nullable disable
#nullable restore
#line 96 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                            
                }
            }

#line default
#line hidden
#nullable disable
            // Indentation before the country editor.
            WriteLiteral("            ");
#nullable restore
#line 99 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Renders the country editor. The city editor below looks up this field's Code input by id,
       // so the two must keep matching names.
       Write(Html.EditorFor(model => model.Temp.DoctorateCountry));

#line default
#line hidden
#nullable disable
            // Middle column of the location row: the free-text country alternative.
            WriteLiteral(@"
        </div>
    </div>
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 103 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the free-text country field.
       Write(Html.LabelFor(model => model.Temp.DoctorateUniversityCountryOther));

#line default
#line hidden
#nullable disable
            // Separator before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 105 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Approved-copy guard for the free-text country comparison.
             if (Model.Real != null)
            {
                // Ordinal string comparison of the pending and approved free-text country values.
                if (Model.Temp.DoctorateUniversityCountryOther != Model.Real.DoctorateUniversityCountryOther)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 108 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The popover shows the approved free-text country value.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateUniversityCountryOther));

#line default
#line hidden
#nullable disable
#nullable restore
#line 108 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                                        
                }
            }

#line default
#line hidden
#nullable disable
            // Indentation before the text box.
            WriteLiteral("            ");
#nullable restore
#line 111 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Plain text box bound to the pending free-text country value.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.DoctorateUniversityCountryOther).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
            // Last column of the location row: the city lookup.
            WriteLiteral(@"
        </div>
    </div>
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 115 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the city lookup.
       Write(Html.LabelFor(model => model.Temp.DoctorateCity));

#line default
#line hidden
#nullable disable
            // Separator before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 117 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Approved-copy guard for the city comparison.
             if(Model.Real != null)
            {
                // City is compared by code, like the other lookups.
                if (Model.Temp.DoctorateCityCode != Model.Real.DoctorateCityCode)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 120 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The popover receives the approved city object.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateCity));

#line default
#line hidden
#nullable disable
#nullable restore
#line 120 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                        
                }
            }

#line default
#line hidden
#nullable disable
            // The city editor is the only editor in this form that receives extra view data; every
            // other EditorFor call passes none.
            WriteLiteral("            ");
#nullable restore
#line 123 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // The city editor gets the HTML id of the country code input so it can tie itself to the
       // chosen country. The name is built through TemplateInfo so that the template's field
       // prefix is kept. With prefix "Study", "Temp.DoctorateCountry.Code" becomes
       // "Study.Temp.DoctorateCountry.Code". With the default dot replacement, GenerateIdFromName
       // turns that into "Study_Temp_DoctorateCountry_Code". The string is not checked against the
       // model, so renaming DoctorateCountry or its Code property means changing this literal too.
       Write(Html.EditorFor(model => model.Temp.DoctorateCity, new { htmlFieldNameCountry = Html.GenerateIdFromName(ViewData.TemplateInfo.GetFullHtmlFieldName("Temp.DoctorateCountry.Code")) }));

#line default
#line hidden
#nullable disable
            // The fourth row holds the city's free-text alternative, the preparatory-education
            // question and the description.
            WriteLiteral(@"
        </div>
    </div>
</div>

<div class=""row"">
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 130 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the free-text city field.
       Write(Html.LabelFor(model => model.Temp.DoctorateUniversityCityOther));

#line default
#line hidden
#nullable disable
            // Separator before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 132 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Approved-copy guard for the free-text city comparison.
             if (Model.Real != null)
            {
                // Ordinal string comparison of the pending and approved free-text city values.
                if (Model.Temp.DoctorateUniversityCityOther != Model.Real.DoctorateUniversityCityOther)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 135 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The popover shows the approved free-text city value.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateUniversityCityOther));

#line default
#line hidden
#nullable disable
#nullable restore
#line 135 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                                   
                }
            }

#line default
#line hidden
#nullable disable
            // Indentation before the text box.
            WriteLiteral("            ");
#nullable restore
#line 138 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Plain text box bound to the pending free-text city value.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.DoctorateUniversityCityOther).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
            // Middle column of the fourth row: the preparatory-education question.
            WriteLiteral(@"
        </div>
    </div>
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 142 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // This field has no Real comparison and no popover, so a pending change to it is not marked
       // here.
       Write(Html.LabelFor(model => model.Temp.DoctorateUniversityPrepEducation));

#line default
#line hidden
#nullable disable
            // Both radios sit inside one control-form wrapper as inline form-check items. Because
            // both bind the same property, they share a name, and the browser keeps at most one of
            // them checked.
            WriteLiteral(@"
            <div class=""control-form"">
                <div class=""form-check form-check-inline"">
                    ");
#nullable restore
#line 145 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The preparatory-education radios bind YesNoEnum values, and each is checked only
               // when the pending value equals its own. When the pending value matches neither, no
               // radio starts checked.
               Write(Html.HrKendo().EnumRadioButtonFor(model => model.Temp.DoctorateUniversityPrepEducation).Label(Localizer.Get("Yes")).Value(YesNoEnum.Yes).Checked(Model.Temp.DoctorateUniversityPrepEducation == YesNoEnum.Yes));

#line default
#line hidden
#nullable disable
            // Closes the Yes item and opens the one for No.
            WriteLiteral(@"
                </div>
                <div class=""form-check form-check-inline"">
                    ");
#nullable restore
#line 148 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // Mirrors the Yes radio with YesNoEnum.No. Both visible labels come from Localizer
               // under the keys Yes and No.
               Write(Html.HrKendo().EnumRadioButtonFor(model => model.Temp.DoctorateUniversityPrepEducation).Label(Localizer.Get("No")).Value(YesNoEnum.No).Checked(Model.Temp.DoctorateUniversityPrepEducation == YesNoEnum.No));

#line default
#line hidden
#nullable disable
            // Closes the radio group and opens the description column.
            WriteLiteral(@"
                </div>
            </div>
        </div>
    </div>
    <div class=""col-lg-4"">
        <div class=""form-group"">
            ");
#nullable restore
#line 154 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the description field.
       Write(Html.LabelFor(model => model.Temp.DoctorateDescription));

#line default
#line hidden
#nullable disable
            // Separator before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 156 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             // Approved-copy guard for the description comparison.
             if (Model.Real != null)
            {
                // Ordinal string comparison, as for the other free-text fields.
                if (Model.Temp.DoctorateDescription != Model.Real.DoctorateDescription)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 159 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The popover shows the approved description.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateDescription));

#line default
#line hidden
#nullable disable
#nullable restore
#line 159 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                               
                }
            }

#line default
#line hidden
#nullable disable
            // Indentation before the text box.
            WriteLiteral("            ");
#nullable restore
#line 162 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Plain text box bound to the pending description.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.DoctorateDescription).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
            // The last row pairs the graduation status with its year. Its third column is left
            // empty, which keeps the row at three columns.
            WriteLiteral(@"
        </div>
    </div>
</div>

<div class=""row"">
    <div class=""col-lg-4 dc-is-grad"">
        <div class=""form-group"">
            ");
#nullable restore
#line 169 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Like preparatory education, the graduation status draws no approval marker; only the year
       // below is compared with Real.
       Write(Html.LabelFor(model => model.Temp.IsGraduatedFromDoctorate));

#line default
#line hidden
#nullable disable
            // The two graduation radios share the bound name, so at most one is checked at a time.
            WriteLiteral(@"
            <div class=""control-form"">
                <div class=""form-check form-check-inline"">
                    ");
#nullable restore
#line 172 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // Both graduation radios call setDcGradYearVisibility on change. A new option added
               // here needs the same onchange, or the year column keeps its previous state.
               // Checked is computed from Model.Temp, so the pending status, not the approved one,
               // decides which radio starts selected.
               Write(Html.HrKendo().EnumRadioButtonFor(model => model.Temp.IsGraduatedFromDoctorate).Label(Localizer.Get("Yes")).Value(GraduationStatuTypeEnum.Graduated).Checked(Model.Temp.IsGraduatedFromDoctorate == GraduationStatuTypeEnum.Graduated).HtmlAttributes(new { @class = "control-form", @onchange = "setDcGradYearVisibility();" }));

#line default
#line hidden
#nullable disable
            // Closes the Yes item and opens the one for No.
            WriteLiteral(@"

                </div>
                <div class=""form-check form-check-inline"">
                    ");
#nullable restore
#line 176 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // The No radio carries GraduationStatuTypeEnum.NotGraduated. The script tests only
               // for Graduated, so any other checked value hides the year.
               Write(Html.HrKendo().EnumRadioButtonFor(model => model.Temp.IsGraduatedFromDoctorate).Label(Localizer.Get("No")).Value(GraduationStatuTypeEnum.NotGraduated).Checked(Model.Temp.IsGraduatedFromDoctorate == GraduationStatuTypeEnum.NotGraduated).HtmlAttributes(new { @class = "control-form", @onchange = "setDcGradYearVisibility();" }));

#line default
#line hidden
#nullable disable
            // The year column is written visible and enabled. It is only hidden once the script
            // runs, so until then it shows whatever the status.
            WriteLiteral(@"

                </div>
            </div>
        </div>
    </div>
    <div class=""col-lg-4 dc-grad-year"">
        <div class=""form-group"">
            ");
#nullable restore
#line 183 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Label for the graduation year, inside the column that the script toggles.
       Write(Html.LabelFor(model => model.Temp.DoctorateGraduationYear));

#line default
#line hidden
#nullable disable
            // Separator before the optional marker.
            WriteLiteral("\r\n");
#nullable restore
#line 185 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
             if(Model.Real != null)
            {
                // This marker is rendered whenever the pending and approved years differ. That
                // includes the case where the column is hidden because the pending status is not
                // Graduated.
                if (Model.Temp.DoctorateGraduationYear != Model.Real.DoctorateGraduationYear)
                {
                    
#line default
#line hidden
#nullable disable
#nullable restore
#line 188 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
               // As elsewhere, the popover shows the approved year, not the one being edited.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DoctorateGraduationYear));

#line default
#line hidden
#nullable disable
#nullable restore
#line 188 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                                                                                  
                }
            }

#line default
#line hidden
#nullable disable
            // Writing an enum value outputs its name as HTML-encoded text, placed inside the
            // script's string literal.
            WriteLiteral("            ");
#nullable restore
#line 191 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
       // Plain text box for the year. No numeric format or range is set on it in this view.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.DoctorateGraduationYear).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
            // The script selects the columns by the dc-is-grad and dc-grad-year class names above,
            // so renaming either class in the markup breaks the toggle. The ready handler runs
            // once so that the initial state follows the radio checked on the server, before any
            // change event fires.
            WriteLiteral(@"
        </div>
    </div>
    <div class=""col-lg-4"">
    </div>
</div>

<script>
    $(document).ready(function () {
        setDcGradYearVisibility();
    })

    function setDcGradYearVisibility() {
        var isGrad = $("".dc-is-grad input:radio:checked"").val() == """);
#nullable restore
#line 205 "/Views/Shared/EditorTemplates/B2EStudyDoctorateRootDTO.cshtml"
                                                               // The script compares the checked radio's value with
                                                               // this text. The graduated test holds only while the
                                                               // Yes radio renders its value as the same text this
                                                               // Write produces for
                                                               // GraduationStatuTypeEnum.Graduated. If no radio is
                                                               // checked, val() is undefined, the test is false,
                                                               // and the year stays hidden and disabled.
                                                               Write(GraduationStatuTypeEnum.Graduated);

#line default
#line hidden
#nullable disable
            // When the year column is hidden, its input is also disabled. Browsers leave disabled
            // inputs out of a form post, so a year typed before switching to No is not submitted.
            // The show branch re-enables the input, so the posted form carries the year again.
            WriteLiteral(@""";
        if (isGrad) {
            $("".dc-grad-year input"").prop(""disabled"", false);
            $("".dc-grad-year"").show();
        }
        else {
            $("".dc-grad-year"").hide();
            $("".dc-grad-year input"").prop(""disabled"", true);
        }
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Localizer supplies the Yes and No labels for both radio pairs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        /// <summary>
        /// Each RazorInject property is set when the page is activated, before ExecuteAsync runs.
        /// The private setters stop page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds links from routes; it is available to the page alongside Html.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Component is the helper for invoking view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Json is the helper for serializing values into script output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to B2EStudyDoctorateRootDTO, so the lambdas resolve to names under Temp,
        /// such as "Temp.DoctorateCity", with the template's field prefix in front. Posted values
        /// bind back to those names.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EStudyDoctorateRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
