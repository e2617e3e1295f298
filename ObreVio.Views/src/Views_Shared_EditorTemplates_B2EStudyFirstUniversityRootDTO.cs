/*
 * Renders the first-university part of a study record as an edit form: seven rows of three
 * col-lg-4 columns, followed by a short script. Each field takes the same path. First comes a
 * label. Next comes a waiting-approval popover, written only when a Real record exists and its
 * value differs from Temp. Last comes an editor bound to Temp, so the form posts the edited values
 * while the Real values are shown beside them. Two server values reach the script as text: the
 * full id of the graduation-grade textbox, which gets an input filter, and the text of
 * GraduationStatuTypeEnum.Yes, which decides whether the end-year column is shown. The city editor
 * likewise receives the id of the country code input through view data.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using YesNoEnum = ObreVio.Objects.Enums.YesNoEnum;
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Enums;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Objects.Domain.Common;
    using ObreVio.Objects.Domain.Geographical;
    using ObreVio.Objects.Domain.B2E;
    using ObreVio.Lib.Extensions;
    using ObreVio.Objects.Enums.Performance;

#line default
#line hidden
#nullable restore
#line 1 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"

#line default
#line hidden
#nullable disable
    // Editor template for B2EStudyFirstUniversityRootDTO. Every input binds to Model.Temp, so
    // posted names are "Temp.<Property>" under whatever prefix the calling view gives this
    // template. Model.Real is only read: it decides whether a waiting-approval popover appears
    // beside a field and supplies the value that popover shows.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"77133c4e1f4e3c264973dceb750bb65ff13c50e12b5e271eef7c303194e22911", @"/Views/Shared/EditorTemplates/B2EStudyFirstUniversityRootDTO.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    #nullable restore
    public class Views_Shared_EditorTemplates_B2EStudyFirstUniversityRootDTO : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EStudyFirstUniversityRootDTO>
    #nullable disable
    {
        /// <summary>
        /// Set by the view activator before ExecuteAsync runs. It is used here only for the
        /// localized Yes and No labels of the two radio groups.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        /// <summary>
        /// Like every RazorInject member, this is assigned by the view activator before
        /// ExecuteAsync runs. Its private setter keeps it fixed for the rest of the render.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to the DTO so the lambdas below resolve against Temp and Real and produce names
        /// and ids from those member paths.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EStudyFirstUniversityRootDTO> Html { get; private set; }
        #pragma warning disable 1998
        /// <summary>
        /// Renders the whole section in one pass. Nothing is awaited, so the method completes
        /// synchronously; warning 1998 is silenced around it for that reason. Each
        /// BeginContext/EndContext pair brackets one write with its offset and length in the
        /// .cshtml file and a flag marking literal text; the pairs do not change the HTML.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The first row opens here. The first form-group is left open so the label, the
            // optional popover and the combo box that follow all land inside it.
            BeginContext(127, 95, true);
            // Each row holds three col-lg-4 columns with one form-group apiece. The literal
            // fragments open and close these divs across separate writes, so removing a field must
            // also remove the closing tags that belong to it.
            WriteLiteral("\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            // Closes the span opened just above. In this method the Begin/End pairs follow one
            // another and never nest, so each write belongs to exactly one span.
            EndContext();
            BeginContext(223, 54, false);
#line 12 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // LabelFor sets the label's for attribute to the id computed from the full field name under
       // this template's prefix. The combo box below gets the same id, so the two stay linked
       // under any prefix. The label text comes from the property's display metadata, or from the
       // property name when none is set.
       Write(Html.LabelFor(model => model.Temp.FirstUniversityType));

#line default
#line hidden
#nullable restore
            EndContext();
            // A newline ends the label line. When the popover branch is skipped, the next output
            // is the twelve-space indent, so the two cases differ only by the popover markup.
            BeginContext(277, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 13 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            // The popover rule, shared by every field that has one: it appears only when a Real
            // record is present and the Temp value differs from it, and it receives the Real
            // value, not the edited one. This first check goes through Assigned(), while the later
            // ones test Real against null. In every case Real is dereferenced only inside its
            // check.
            if (Model.Real.Assigned())
            {
                // Compares the enum values directly; an unchanged value renders no popover.
                if (Model.Temp.FirstUniversityType != Model.Real.FirstUniversityType)
                {

#line default
#line hidden
#nullable restore
            // This span opens only inside both checks. For an unchanged field the span is skipped
            // entirely, and nothing is written between the label line and the indent.
            BeginContext(420, 92, false);
#line 16 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               // The partial gets only the Real value as its model. It is not told which field it
               // belongs to.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityType));

#line default
#line hidden
#nullable restore
            EndContext();
#line 16 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                 
                }
            }

#line default
#line hidden
#nullable restore
            // The twelve-space indent is written before each editor whether or not a popover
            // preceded it. Because it comes after the popover check, a popover always lands
            // between the label and the editor.
            BeginContext(529, 12, true);
            WriteLiteral("            ");
            EndContext();
            // The false flag marks this span as output from code rather than literal markup. Only
            // that flag and the offsets differ from the literal spans around it.
            BeginContext(542, 71, false);
#line 19 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // Bound to Temp, so the combo shows and posts the edited value, while the popover above
       // holds the Real one.
       Write(Html.HrKendo().EnumComboBoxFor(model => model.Temp.FirstUniversityType));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(613, 104, true);
            // Closes the first column and opens the second. This same fragment sits between every
            // pair of columns inside a row, while the longer fragment containing an empty line and
            // a new row div closes one row and opens the next.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(718, 50, false);
#line 24 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // Labels the object-valued property itself. The for attribute names the id of
       // Temp.FirstUniversity, and whether an element with that id exists depends on what the
       // property's editor template renders.
       Write(Html.LabelFor(model => model.Temp.FirstUniversity));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(768, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 25 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            // When Real is null, no popover is drawn for this or any later field; the editors
            // still render from Temp.
            if (Model.Real != null)
            {
                // Compared by code, while the popover and the editor take the FirstUniversity
                // object. Two objects with the same code therefore count as unchanged and show no
                // popover.
                if (Model.Temp.FirstUniversityCode != Model.Real.FirstUniversityCode)
                {

#line default
#line hidden
#nullable restore
            BeginContext(908, 88, false);
#line 28 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               // The partial receives the whole FirstUniversity object from Real, not the code
               // that was compared. What the popover displays therefore depends on how the partial
               // renders this object type.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversity));

#line default
#line hidden
#nullable restore
            EndContext();
#line 28 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                
                }

            }

#line default
#line hidden
#nullable restore
            // Same indent as before the first editor. It is written after the popover block
            // closes, so the editor output always follows any popover.
            BeginContext(1013, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(1026, 51, false);
#line 32 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // EditorFor picks the editor template for the property's type, so the look and behaviour of
       // this input come from that template.
       Write(Html.EditorFor(model => model.Temp.FirstUniversity));

#line default
#line hidden
#nullable restore
            // EditorFor returns the template's output as HTML content. Write inserts it without
            // encoding it again, unlike plain strings, which Write HTML-encodes.
            EndContext();
            BeginContext(1077, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(1182, 55, false);
#line 37 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // This free-text field is rendered beside the FirstUniversity lookup, and both inputs are
       // always posted. Nothing in this template hides or clears one when the other is filled.
       Write(Html.LabelFor(model => model.Temp.FirstUniversityOther));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(1237, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 38 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            // Each field repeats its own null test instead of sharing one block. As a result, any
            // field's block can be moved or deleted without changing how the others decide on
            // their popovers.
            if (Model.Real != null)
            {
                // Plain != on the free-text value. For strings this is an ordinal value
                // comparison, so a change in case or whitespace counts as a difference, and null
                // and an empty string are not equal.
                if (Model.Temp.FirstUniversityOther != Model.Real.FirstUniversityOther)
                {

#line default
#line hidden
#nullable restore
            BeginContext(1379, 93, false);
#line 41 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityOther));

#line default
#line hidden
#nullable restore
            EndContext();
#line 41 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                    
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(1489, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(1502, 115, false);
#line 45 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // HtmlAttributes adds the control-form class to the rendered input. The input name stays
       // Temp.FirstUniversityOther under this template's prefix, so the posted text binds back to
       // Temp.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.FirstUniversityOther).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(1617, 133, true);
            // Ends the first row and opens the second. The blank line written between the two row
            // divs is plain whitespace in the output.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(1751, 50, false);
#line 52 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.University1Type));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(1801, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 53 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // Compared by University1TypeCode, though the label and editor use
                // University1Type. An object carrying the same code counts as unchanged.
                if (Model.Temp.University1TypeCode != Model.Real.University1TypeCode)
                {

#line default
#line hidden
#nullable restore
            BeginContext(1941, 88, false);
#line 56 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.University1Type));

#line default
#line hidden
#nullable restore
            EndContext();
#line 56 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                              
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(2046, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(2059, 51, false);
#line 60 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // Only the Temp path is passed. The type's editor template therefore sees
       // Temp.University1Type as its model, and every name it renders is nested under
       // Temp.University1Type plus this template's prefix.
       Write(Html.EditorFor(model => model.Temp.University1Type));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(2110, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(2215, 57, false);
#line 65 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityFaculty));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(2272, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 66 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // Example: Temp faculty code 12 against Real 12 writes no popover, even when other
                // properties of the two FirstUniversityFaculty objects differ. Temp 12 against
                // Real 15 writes one that carries Real's faculty object.
                if (Model.Temp.FirstUniversityFacultyCode != Model.Real.FirstUniversityFacultyCode)
                {

#line default
#line hidden
#nullable restore
            BeginContext(2426, 95, false);
#line 69 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityFaculty));

#line default
#line hidden
#nullable restore
            EndContext();
#line 69 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                    
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(2538, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(2551, 58, false);
#line 73 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.EditorFor(model => model.Temp.FirstUniversityFaculty));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(2609, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(2714, 62, false);
#line 78 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityFacultyOther));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(2776, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 79 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                if (Model.Temp.FirstUniversityFacultyOther != Model.Real.FirstUniversityFacultyOther)
                {

#line default
#line hidden
#nullable restore
            BeginContext(2932, 100, false);
#line 82 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityFacultyOther));

#line default
#line hidden
#nullable restore
            EndContext();
#line 82 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                    
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(3049, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(3062, 122, false);
#line 86 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.FirstUniversityFacultyOther).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(3184, 133, true);
            // Ends the second row. The third row places the section pair together with the
            // education type, so rows do not follow the field groups one to one.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(3318, 57, false);
#line 93 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversitySection));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(3375, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 94 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // Compared by code, like the faculty. A Temp code with no value against a Real
                // code that has one is unequal, so it counts as a change and shows a popover.
                if (Model.Temp.FirstUniversitySectionCode != Model.Real.FirstUniversitySectionCode)
                {

#line default
#line hidden
#nullable restore
            BeginContext(3529, 95, false);
#line 97 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversitySection));

#line default
#line hidden
#nullable restore
            EndContext();
#line 97 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                     
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(3641, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(3654, 58, false);
#line 101 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.EditorFor(model => model.Temp.FirstUniversitySection));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(3712, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(3817, 62, false);
#line 106 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversitySectionOther));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(3879, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 107 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                if (Model.Temp.FirstUniversitySectionOther != Model.Real.FirstUniversitySectionOther)
                {

#line default
#line hidden
#nullable restore
            BeginContext(4035, 100, false);
#line 110 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversitySectionOther));

#line default
#line hidden
#nullable restore
            EndContext();
#line 110 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                     
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(4152, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(4165, 122, false);
#line 114 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.FirstUniversitySectionOther).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(4287, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(4392, 63, false);
#line 121 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityEducationType));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(4455, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 122 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                if (Model.Temp.FirstUniversityEducationTypeCode != Model.Real.FirstUniversityEducationTypeCode)
                {

#line default
#line hidden
#nullable restore
            BeginContext(4621, 101, false);
#line 125 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityEducationType));

#line default
#line hidden
#nullable restore
            EndContext();
#line 125 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                        
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(4739, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(4752, 64, false);
#line 129 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.EditorFor(model => model.Temp.FirstUniversityEducationType));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(4816, 133, true);
            // Opens the fourth row: country, free-text country and city. The city column sits to
            // the right of the country whose input id it is given.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(4950, 57, false);
#line 136 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityCountry));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(5007, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 137 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // Compared by country code. The id of this same code's input, under
                // Temp.FirstUniversityCountry.Code, is what the city editor receives further down.
                if (Model.Temp.FirstUniversityCountryCode != Model.Real.FirstUniversityCountryCode)
                {

#line default
#line hidden
#nullable restore
            BeginContext(5161, 95, false);
#line 140 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityCountry));

#line default
#line hidden
#nullable restore
            EndContext();
#line 140 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                     
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(5273, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(5286, 58, false);
#line 144 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // The country editor template decides what gets rendered under Temp.FirstUniversityCountry.
       // The id handed to the city editor finds an element only if that template renders an input
       // for the Code property.
       Write(Html.EditorFor(model => model.Temp.FirstUniversityCountry));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(5344, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(5449, 62, false);
#line 149 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityCountryOther));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(5511, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 150 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                if (Model.Temp.FirstUniversityCountryOther != Model.Real.FirstUniversityCountryOther)
                {

#line default
#line hidden
#nullable restore
            BeginContext(5667, 100, false);
#line 153 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityCountryOther));

#line default
#line hidden
#nullable restore
            EndContext();
#line 153 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                      
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(5784, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(5797, 122, false);
#line 157 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.FirstUniversityCountryOther).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(5919, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(6024, 54, false);
#line 164 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // The label's for attribute comes from Temp.FirstUniversityCity and is unaffected by the
       // extra Id passed to the city editor below. That extra value identifies the country input,
       // not the city one.
       Write(Html.LabelFor(model => model.Temp.FirstUniversityCity));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(6078, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 165 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // Compared by city code. A change of country alone does not flag the city unless
                // its code differs too.
                if (Model.Temp.FirstUniversityCityCode != Model.Real.FirstUniversityCityCode)
                {

#line default
#line hidden
#nullable restore
            BeginContext(6226, 92, false);
#line 168 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityCity));

#line default
#line hidden
#nullable restore
            EndContext();
#line 168 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                               
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(6335, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(6348, 204, false);
#line 172 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // The second argument is extra view data. "@Id" is just the name Id, so the city editor
       // template receives ViewData["Id"] holding the id of the country code input.
       // GetFullHtmlFieldName adds this template's prefix, and GenerateIdFromName turns dots into
       // underscores. With a prefix of "Study", "Temp.FirstUniversityCountry.Code" becomes
       // "Study.Temp.FirstUniversityCountry.Code" and then
       // "Study_Temp_FirstUniversityCountry_Code"; with no prefix it becomes
       // "Temp_FirstUniversityCountry_Code". The path is a string, so renaming
       // FirstUniversityCountry or its Code property still builds but yields an id that matches no
       // element.
       Write(Html.EditorFor(model => model.Temp.FirstUniversityCity, new { @Id = Html.GenerateIdFromName(ViewData.TemplateInfo.GetFullHtmlFieldName("Temp.FirstUniversityCountry.Code")) }));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(6552, 133, true);
            // Closes row four and opens row five, which begins with the free-text city beside the
            // city lookup that ended the previous row.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(6686, 59, false);
#line 179 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityCityOther));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(6745, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 180 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // The free-text city has its own test. A popover here says nothing about the city
                // lookup, which is compared separately by code.
                if (Model.Temp.FirstUniversityCityOther != Model.Real.FirstUniversityCityOther)
                {

#line default
#line hidden
#nullable restore
            BeginContext(6895, 97, false);
#line 183 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityCityOther));

#line default
#line hidden
#nullable restore
            EndContext();
#line 183 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                   
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(7009, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(7022, 119, false);
#line 187 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.FirstUniversityCityOther).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(7141, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(7246, 63, false);
#line 194 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // This field renders no popover, whatever Real holds. Only the radios bound to Temp appear
       // under the label.
       Write(Html.LabelFor(model => model.Temp.FirstUniversityPrepEducation));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(7309, 122, true);
            // Wraps the radios in a control-form div, with each radio in its own form-check
            // form-check-inline div, so the two options sit on one line.
            WriteLiteral("\r\n            <div class=\"control-form\">\r\n                <div class=\"form-check form-check-inline\">\r\n                    ");
            EndContext();
            BeginContext(7432, 273, false);
#line 197 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               // Both radios bind to the same property, so they share a name and post a single
               // value. Each radio is checked by its own comparison; if the property holds neither
               // Yes nor No, both render unchecked.
               Write(Html.HrKendo().EnumRadioButtonFor(model=>model.Temp.FirstUniversityPrepEducation)
                        .Label(@Localizer.Get("Yes"))
                        .Value(YesNoEnum.Yes)
                        .Checked(Model.Temp.FirstUniversityPrepEducation==YesNoEnum.Yes));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(7705, 106, true);
            WriteLiteral("\r\n                </div>\r\n                <div class=\"form-check form-check-inline\">\r\n                    ");
            EndContext();
            BeginContext(7812, 270, false);
#line 201 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               // Same binding as the Yes radio; only the label key, the value and the checked test
               // differ. A single value cannot equal both Yes and No, so at most one of the pair
               // is ever rendered checked.
               Write(Html.HrKendo().EnumRadioButtonFor(model=>model.Temp.FirstUniversityPrepEducation)
                        .Label(@Localizer.Get("No"))
                        .Value(YesNoEnum.No)
                        .Checked(Model.Temp.FirstUniversityPrepEducation==YesNoEnum.No));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(8082, 148, true);
            // One fragment closes the inline radio div, the control-form wrapper, the form-group
            // and the column, then opens the next column. It must stay matched with the openings
            // written before the label and the radios.
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(8231, 61, false);
#line 207 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityScholarship));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(8292, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 208 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // Example: Temp scholarship 50 against Real 25 writes a popover holding 25 next to
                // a textbox showing 50. With Real null, no comparison runs and only the textbox
                // appears.
                if (Model.Temp.FirstUniversityScholarship != Model.Real.FirstUniversityScholarship)
                {

#line default
#line hidden
#nullable restore
            BeginContext(8446, 99, false);
#line 211 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityScholarship));

#line default
#line hidden
#nullable restore
            EndContext();
#line 211 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                       
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(8562, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(8575, 121, false);
#line 215 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.FirstUniversityScholarship).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(8696, 133, true);
            // Ends row five and opens row six, which holds the note system, the graduation grade
            // and the description.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(8830, 60, false);
#line 222 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityNoteSystem));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(8890, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 223 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // Compared directly as an enum, like FirstUniversityType, and edited through an
                // enum combo box too. The popover receives the enum value taken from Real.
                if (Model.Temp.FirstUniversityNoteSystem != Model.Real.FirstUniversityNoteSystem)
                {

#line default
#line hidden
#nullable restore
            BeginContext(9042, 98, false);
#line 226 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityNoteSystem));

#line default
#line hidden
#nullable restore
            EndContext();
#line 226 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                        
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(9157, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(9170, 77, false);
#line 230 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // The script never reads the note system chosen here. The grade input filter is always set
       // up with 100, whatever this field holds.
       Write(Html.HrKendo().EnumComboBoxFor(model => model.Temp.FirstUniversityNoteSystem));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(9247, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(9352, 65, false);
#line 235 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityGraduationGrade));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(9417, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 236 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // Example: Temp grade 85 against Real 80 writes a popover holding 80, while the
                // textbox below shows 85 and posts 85.
                if (Model.Temp.FirstUniversityGraduationGrade != Model.Real.FirstUniversityGraduationGrade)
                {

#line default
#line hidden
#nullable restore
            BeginContext(9579, 103, false);
#line 239 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityGraduationGrade));

#line default
#line hidden
#nullable restore
            EndContext();
#line 239 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                            
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(9699, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(9712, 125, false);
#line 243 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // The ready script attaches its input filter to this textbox by id. Its id must stay the
       // one computed there from "Temp.FirstUniversityGraduationGrade".
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.FirstUniversityGraduationGrade).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(9837, 104, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(9942, 57, false);
#line 248 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.University1Description));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(9999, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 249 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                if (Model.Temp.University1Description != Model.Real.University1Description)
                {

#line default
#line hidden
#nullable restore
            BeginContext(10145, 95, false);
#line 252 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.University1Description));

#line default
#line hidden
#nullable restore
            EndContext();
#line 252 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                 
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(10257, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(10270, 117, false);
#line 256 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // This template sets no maxlength or pattern on this textbox. The only client-side input
       // rule added in this section is the filter on the graduation grade.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.University1Description).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(10387, 144, true);
            // The fu-is-grad class marks the column whose checked radio the script reads. Renaming
            // it here means changing the selector in setFuGradYearVisibility as well.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4 fu-is-grad\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(10532, 65, false);
#line 263 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.IsGraduatedFromFirstUniversity));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(10597, 122, true);
            // The graduation radios get the same inline wrapper layout as the PrepEducation pair.
            // They are the only radio inputs inside the fu-is-grad column, so the script's
            // checked-radio selector can match only one of them.
            WriteLiteral("\r\n            <div class=\"control-form\">\r\n                <div class=\"form-check form-check-inline\">\r\n                    ");
            EndContext();
            BeginContext(10720, 326, false);
#line 266 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               // onchange calls setFuGradYearVisibility, which is defined in the script at the end
               // of this section. An inline handler looks the name up when the event fires, so the
               // later definition is in place by then. Both radios carry the handler, so whichever
               // one becomes checked triggers the check.
               Write(Html.HrKendo().EnumRadioButtonFor(model=>model.Temp.IsGraduatedFromFirstUniversity)
                        .Label(@Localizer.Get("Yes"))
                        .Value(GraduationStatuTypeEnum.Yes)
                        .Checked(Model.Temp.IsGraduatedFromFirstUniversity== GraduationStatuTypeEnum.Yes).HtmlAttributes(new { @class="control-form", onchange="setFuGradYearVisibility();"}) );

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(11046, 108, true);
            WriteLiteral("\r\n\r\n                </div>\r\n                <div class=\"form-check form-check-inline\">\r\n                    ");
            EndContext();
            BeginContext(11155, 323, false);
#line 271 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               // Writes the No value into the radio. When this radio is checked, the script
               // compares its value with the text of Yes, finds them unequal, and hides and
               // disables the end year.
               Write(Html.HrKendo().EnumRadioButtonFor(model=>model.Temp.IsGraduatedFromFirstUniversity)
                        .Label(@Localizer.Get("No"))
                        .Value(GraduationStatuTypeEnum.No)
                        .Checked(Model.Temp.IsGraduatedFromFirstUniversity==GraduationStatuTypeEnum.No).HtmlAttributes(new { @class="control-form", onchange="setFuGradYearVisibility();"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(11478, 148, true);
            // Closes the radio wrappers and the fu-is-grad column before the begin-year column
            // opens. This keeps the script's radio selector limited to the two graduation radios.
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(11627, 59, false);
#line 277 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityBeginYear));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(11686, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 278 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // The begin-year column is outside fu-grad-year, so this field and its popover
                // stay visible whatever the graduation status.
                if (Model.Temp.FirstUniversityBeginYear != Model.Real.FirstUniversityBeginYear)
                {

#line default
#line hidden
#nullable restore
            BeginContext(11836, 97, false);
#line 281 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityBeginYear));

#line default
#line hidden
#nullable restore
            EndContext();
#line 281 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                        
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(11950, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(11963, 119, false);
#line 285 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // A plain textbox with no script attached. The input filter set up in the ready handler
       // targets only the graduation grade.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.FirstUniversityBeginYear).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(12082, 117, true);
            // fu-grad-year wraps the end-year label, popover and input. The script shows or hides
            // this whole column and enables or disables the inputs inside it.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4 fu-grad-year\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(12200, 57, false);
#line 290 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.FirstUniversityEndYear));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(12257, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 291 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
              
            if (Model.Real != null)
            {
                // This popover sits inside fu-grad-year, so it is hidden together with the field
                // whenever the end year is hidden.
                if (Model.Temp.FirstUniversityEndYear != Model.Real.FirstUniversityEndYear)
                {

#line default
#line hidden
#nullable restore
            BeginContext(12403, 95, false);
#line 294 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FirstUniversityEndYear));

#line default
#line hidden
#nullable restore
            EndContext();
#line 294 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                  
                }
            }

#line default
#line hidden
#nullable restore
            BeginContext(12515, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(12528, 117, false);
#line 298 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
       // Rendered enabled and showing the Temp value. It can become hidden and disabled only once
       // the ready handler runs, so the markup as sent always contains it in enabled form.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.FirstUniversityEndYear).HtmlAttributes(new { @class="control-form"}));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(12645, 176, true);
            // On DOM ready the visibility is set once from the radio rendered as checked, so a
            // record loaded as not graduated starts with the end year hidden. The onchange
            // handlers only cover later clicks. The function is declared in this same script, so
            // it exists when the ready callback runs.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n\r\n<script>\r\n    $(document).ready(function () {\r\n        setFuGradYearVisibility();\r\n        setPositiveDoubleWithMaxValueInputFilter(\"#");
            // The selector string is split across writes. This literal ends with the opening quote
            // and the hash sign, the encoded id follows, and the next literal supplies the closing
            // quote and the second argument.
            EndContext();
            BeginContext(12822, 106, false);
#line 306 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                   // Builds the selector "#" + id for the grade
                                                                                   // textbox, using the same prefix-plus-path steps as
                                                                                   // the city editor id. The selector finds the textbox
                                                                                   // only while this id equals the one rendered for
                                                                                   // Temp.FirstUniversityGraduationGrade above. Like
                                                                                   // the city id, this literal path does not follow a
                                                                                   // rename of the property. 100 is passed as the
                                                                                   // second argument.
                                                                                   Write(Html.GenerateIdFromName(ViewData.TemplateInfo.GetFullHtmlFieldName("Temp.FirstUniversityGraduationGrade")));

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(12928, 130, true);
            // The checked radio's value is compared as a string with the text written just after.
            // If no radio is checked, val() returns undefined, isGrad is false, and the end year
            // is hidden and disabled. The class selectors span the whole page; with this section
            // rendered once, they match only its own elements. A second copy on the same page
            // would share both this function and these selectors.
            WriteLiteral("\", 100);\r\n    })\r\n\r\n    function setFuGradYearVisibility() {\r\n        var isGrad = $(\".fu-is-grad input:radio:checked\").val() == \"");
            // Split the same way: this literal stops just after the opening quote of the compared
            // string, the enum text is written next, and the following literal closes the quote
            // and the statement.
            EndContext();
            BeginContext(13059, 27, false);
#line 310 "C:\Users\pc\Documents\Logo\ObreVio.Services.B2E\ObreVio\Views\Shared\EditorTemplates\B2EStudyFirstUniversityRootDTO.cshtml"
                                                                                                                                    // The enum is written through ToString and
                                                                                                                                    // HTML-encoded, which gives its member name. The
                                                                                                                                    // isGrad check holds only while EnumRadioButtonFor
                                                                                                                                    // renders the radio value attributes in that same
                                                                                                                                    // form.
                                                                                                                                    Write(GraduationStatuTypeEnum.Yes);

#line default
#line hidden
#nullable restore
            EndContext();
            BeginContext(13086, 288, true);
            // Disabled inputs are left out of form submission, so no end year is posted while "No"
            // or nothing is checked. Enabling before showing and hiding before disabling only
            // affects what is seen; either order posts the same data.
            WriteLiteral("\";\r\n        if (isGrad) {\r\n            $(\".fu-grad-year input\").prop(\"disabled\", false);\r\n            $(\".fu-grad-year\").show();\r\n        }\r\n        else {\r\n            $(\".fu-grad-year\").hide();\r\n            $(\".fu-grad-year input\").prop(\"disabled\", true);\r\n        }\r\n    }\r\n</script>\r\n");
            // The last write of the method. After it the output holds the full markup and the
            // script, and the returned Task is already complete because nothing was awaited.
            EndContext();
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
