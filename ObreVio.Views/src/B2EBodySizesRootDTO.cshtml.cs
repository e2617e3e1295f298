/*
 * Renders the editor for a B2EBodySizesRootDTO as a localized heading plus six form groups:
 * height, weight, pants, shirt, hat and shoe size, three per row. Each group writes a label and,
 * when Model.Real.Assigned() is true and the Temp value differs from the Real one, the
 * WaitingApprovalPopOver partial. It then writes a text box bound to the Temp value and an empty
 * validation-message span. Inputs are always bound to Temp, so Real values appear only inside the
 * popovers. The injected Html and Localizer properties must be set before ExecuteAsync runs.
 */
#pragma checksum "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "f1211258d810548bfa5bf639db1aa187ee99fd36081ee9771444b972b2596e37"
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Html;
    using System.Linq.Expressions;
    using Kendo.Mvc;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Lib.Extensions;
    using ObreVio.Lib.Helpers;
    using ObreVio.Objects;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.B2E;
    using ObreVio.Objects.Domain.Common;
    using ObreVio.Service.Client;
    using ObreVio;
    /// <summary>
    /// Each attribute records a SHA256 of one view source this page corresponds to, _ViewImports
    /// included, so a host with runtime compilation can tell when either source no longer matches.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f1211258d810548bfa5bf639db1aa187ee99fd36081ee9771444b972b2596e37", @"/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml")]
    public class Views_Shared_EditorTemplates_B2EBodySizesRootDTO : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EBodySizesRootDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole form synchronously, top to bottom, into the page output. The method has
        /// no await, which is why warning 1998 is disabled around it. Model must be non-null
        /// because every condition reads Model.Real.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // BeginContext(position, length, isLiteral) and EndContext bracket each write with its
            // span in the view source; true marks literal markup, false a C# expression.
            BeginContext(86, 147, true);
            WriteLiteral(@"
<div class=""row"">
    <div class=""col-lg-12"">
        <i class=""section-i logo-yoga-full-body-stretch""></i>
        <label class=""section-h1"">");
            EndContext();
            BeginContext(234, 37, false);
#line 15 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
                            // The heading text is looked up by the key BodySizesInfo; a string
                            // result is HTML-encoded by Write.
                            Write(Localizer.Get("BodySizesInfo"));

#line default
#line hidden
            EndContext();
            BeginContext(271, 125, true);
            WriteLiteral("</label>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(397, 41, false);
#line 21 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       // The label text comes from the display metadata of Temp.Height, and its for attribute
       // matches the id of the text box written below for the same expression.
       Write(Html.LabelFor(model => model.Temp.Height));

#line default
#line hidden
            EndContext();
            BeginContext(438, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 22 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
              
                // The popover appears only when both parts hold. Because && short-circuits, Temp
                // is read only after Real.Assigned() is true, so Temp must be non-null in that
                // case. Example: Temp.Height 180 and Real.Height 178 give a popover showing 178;
                // equal values write nothing.
                if (Model.Real.Assigned() && Model.Temp.Height != Model.Real.Height)
                {

#line default
#line hidden
            BeginContext(555, 79, false);
#line 24 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
               // The partial gets the Real value as its model, not the Temp one, so the popover
               // shows the value the edit is being compared against.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Height));

#line default
#line hidden
            EndContext();
#line 25 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
                }
            

#line default
#line hidden
            BeginContext(651, 12, true);
            // Only restores the markup's indentation before the text box; it has no effect on
            // layout.
            WriteLiteral("            ");
            EndContext();
            BeginContext(664, 101, false);
#line 26 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       // Binding to Temp.Height makes the input's name Temp.Height, so a posted form binds back
       // into Temp and never into Real. The anonymous object adds the control-form class.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.Height).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(765, 153, true);
            // The empty k-invalid-msg span is where the Kendo validator can place the message for
            // the preceding input. The literal then closes this group and opens the next column.
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(919, 41, false);
#line 31 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.Weight));

#line default
#line hidden
            EndContext();
            BeginContext(960, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 32 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
              
                // Same rule as for height: a popover with Real.Weight only when Real.Assigned() is
                // true and the two weights differ.
                if (Model.Real.Assigned() && Model.Temp.Weight != Model.Real.Weight)
                {

#line default
#line hidden
            BeginContext(1077, 79, false);
#line 34 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
               // Passes Real.Weight, so the popover shows the Real weight next to the Temp one
               // being edited.
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Weight));

#line default
#line hidden
            EndContext();
#line 35 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
                }
            

#line default
#line hidden
            BeginContext(1173, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(1186, 101, false);
#line 36 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       // Bound to Temp.Weight, following the same naming and binding as the height box.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.Weight).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(1287, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(1441, 44, false);
#line 41 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.PantsSize));

#line default
#line hidden
            EndContext();
            BeginContext(1485, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 42 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
              
                // Pants size follows the same assigned-and-different rule.
                if (Model.Real.Assigned() && Model.Temp.PantsSize != Model.Real.PantsSize)
                {

#line default
#line hidden
            BeginContext(1608, 82, false);
#line 44 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.PantsSize));

#line default
#line hidden
            EndContext();
#line 45 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
                }
            

#line default
#line hidden
            BeginContext(1707, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(1720, 104, false);
#line 46 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       // Last input of the first field row; three col-lg-4 columns fill the row's twelve.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.PantsSize).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(1824, 184, true);
            // Closes the first field row and opens the second, which holds shirt, hat and shoe
            // size in three more col-lg-4 columns.
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(2009, 44, false);
#line 54 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.ShirtSize));

#line default
#line hidden
            EndContext();
            BeginContext(2053, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 55 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
              
                // Shirt size follows the same assigned-and-different rule.
                if (Model.Real.Assigned() && Model.Temp.ShirtSize != Model.Real.ShirtSize)
                {

#line default
#line hidden
            BeginContext(2176, 82, false);
#line 57 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.ShirtSize));

#line default
#line hidden
            EndContext();
#line 58 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
                }
            

#line default
#line hidden
            BeginContext(2275, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(2288, 104, false);
#line 59 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.ShirtSize).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(2392, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(2546, 42, false);
#line 64 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.HatSize));

#line default
#line hidden
            EndContext();
            BeginContext(2588, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 65 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
              
                // Hat size follows the same assigned-and-different rule.
                if (Model.Real.Assigned() && Model.Temp.HatSize != Model.Real.HatSize)
                {

#line default
#line hidden
            BeginContext(2707, 80, false);
#line 67 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.HatSize));

#line default
#line hidden
            EndContext();
#line 68 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
                }
            

#line default
#line hidden
            BeginContext(2804, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(2817, 102, false);
#line 69 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.HatSize).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(2919, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(3073, 43, false);
#line 74 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.ShoeSize));

#line default
#line hidden
            EndContext();
            BeginContext(3116, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 75 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
              
                // Shoe size, the last field, follows the same assigned-and-different rule.
                if (Model.Real.Assigned() && Model.Temp.ShoeSize != Model.Real.ShoeSize)
                {

#line default
#line hidden
            BeginContext(3237, 81, false);
#line 77 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.ShoeSize));

#line default
#line hidden
            EndContext();
#line 78 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
                }
            

#line default
#line hidden
            BeginContext(3335, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(3348, 103, false);
#line 79 "/Views/Shared/EditorTemplates/B2EBodySizesRootDTO.cshtml"
       // The final input is bound to Temp.ShoeSize, like the other five.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.ShoeSize).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(3451, 87, true);
            // Closes the last form group and the second row; nothing is written after this.
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled by the view activator before ExecuteAsync. The
        /// private setters keep page code from replacing them. Of these, only Localizer and Html
        /// are read by this page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EBodySizesRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
