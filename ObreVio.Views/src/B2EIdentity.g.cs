#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/_ViewImports.cshtml"
using ObreVio;

#line default
#line hidden
#line 2 "/Views/_ViewImports.cshtml"
using System;

#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 4 "/Views/_ViewImports.cshtml"
using System.Linq;

#line default
#line hidden
#line 5 "/Views/_ViewImports.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#line 6 "/Views/_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 7 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 8 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#line 9 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#line 10 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 11 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI;

#line default
#line hidden
#line 12 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#line 13 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.Fluent;

#line default
#line hidden
#line 14 "/Views/_ViewImports.cshtml"
using ObreVio.Lib.Extensions;

#line default
#line hidden
#line 15 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 16 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 17 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 18 "/Views/_ViewImports.cshtml"
using ObreVio.Objects.Domain.B2E;

#line default
#line hidden
#line 19 "/Views/_ViewImports.cshtml"
using ObreVio.Objects.Domain.Base;

#line default
#line hidden
#line 20 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 21 "/Views/_ViewImports.cshtml"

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
using ObreVio.Objects.Domain.Performance;

#line default
#line hidden
#line 25 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 26 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 27 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 28 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 29 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 30 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 31 "/Views/_ViewImports.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#line 32 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 33 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
#line 34 "/Views/_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 35 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f3d8a194825ad23717bb079b638e061a20e501076c09d4155e51cfda73bae85c", @"/Views/Shared/EditorTemplates/B2EIdentity.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_B2EIdentity : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EIdentityRootDTO>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            BeginContext(62, 134, true);
            WriteLiteral("\r\n<div class=\"row\">\r\n    <div class=\"col-lg-12\">\r\n        <i class=\"section-i logo-face-id-4\"></i>\r\n        <label class=\"section-h1\">");
            EndContext();
            BeginContext(197, 43, false);
#line 8 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                             Write(Localizer.Get("IdentityInformation"));

#line default
#line hidden
            EndContext();
            BeginContext(240, 123, true);
            WriteLiteral("</label>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(364, 41, false);
#line 12 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.UYRUGU));

#line default
#line hidden
            EndContext();
            BeginContext(405, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 13 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.UYRUGU != Model.Real.UYRUGU)
            {

#line default
#line hidden
            BeginContext(519, 79, false);
#line 15 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.UYRUGU));

#line default
#line hidden
            EndContext();
#line 15 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                             
            }

#line default
#line hidden
            BeginContext(615, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(628, 101, false);
#line 16 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.UYRUGU).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(729, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(883, 51, false);
#line 22 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentitySerialNo));

#line default
#line hidden
            EndContext();
            BeginContext(934, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 23 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentitySerialNo != Model.Real.IdentitySerialNo)
            {

#line default
#line hidden
            BeginContext(1068, 89, false);
#line 25 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentitySerialNo));

#line default
#line hidden
            EndContext();
#line 25 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                      
            }

#line default
#line hidden
            BeginContext(1174, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(1187, 111, false);
#line 26 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentitySerialNo).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(1298, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(1452, 45, false);
#line 32 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentityNo));

#line default
#line hidden
            EndContext();
            BeginContext(1497, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 33 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentityNo != Model.Real.IdentityNo)
            {

#line default
#line hidden
            BeginContext(1619, 83, false);
#line 35 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentityNo));

#line default
#line hidden
            EndContext();
#line 35 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                               
            }

#line default
#line hidden
            BeginContext(1719, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(1732, 105, false);
#line 36 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentityNo).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(1837, 180, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(2018, 46, false);
#line 42 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.MothersName));

#line default
#line hidden
            EndContext();
            BeginContext(2064, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 43 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.MothersName != Model.Real.MothersName)
            {

#line default
#line hidden
            BeginContext(2188, 84, false);
#line 45 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.MothersName));

#line default
#line hidden
            EndContext();
#line 45 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                               
            }

#line default
#line hidden
            BeginContext(2289, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(2302, 106, false);
#line 46 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.MothersName).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(2408, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(2562, 46, false);
#line 52 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.FathersName));

#line default
#line hidden
            EndContext();
            BeginContext(2608, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 53 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.FathersName != Model.Real.FathersName)
            {

#line default
#line hidden
            BeginContext(2732, 84, false);
#line 55 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.FathersName));

#line default
#line hidden
            EndContext();
#line 55 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                               
            }

#line default
#line hidden
            BeginContext(2833, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(2846, 106, false);
#line 56 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.FathersName).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(2952, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(3106, 47, false);
#line 62 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.Country.Name));

#line default
#line hidden
            EndContext();
            BeginContext(3153, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 63 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.CountryOfBirth.Code != Model.Real.CountryOfBirth.Code)
            {

#line default
#line hidden
            BeginContext(3293, 92, false);
#line 65 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.CountryOfBirth.Name));

#line default
#line hidden
            EndContext();
#line 65 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                       
            }

#line default
#line hidden
            BeginContext(3402, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(3439, 1878, false);
#line 67 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
           Write(Html.Kendo().ComboBoxFor(model => model.Temp.CountryOfBirth.Code)
                 .HtmlAttributes(new { @class = "control-form" })
                 .Filter(FilterType.Contains)
                 .NoDataTemplate(Localizer.Get("NoDataFound"))
                 .Text(Model.Temp.CountryOfBirth.Name)
                 .Value(Model.Temp.CountryOfBirth.Code.ToString())
                 .DataTextField("Name")
                 .DataValueField("Code")
                 .DataSource(source =>
                 {
                     source.Read(read =>
                     {
                         read.Action("CountryLookUp", "PersonalInformation");
                     }).ServerFiltering(true);
                 })
                 .AutoBind(false)
                 .Events(e =>
                 {
                     e.Close("resetCombobox");
                 })
                 .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(5318, 200, true);
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(5519, 46, false);
#line 89 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.DateOfBirth));

#line default
#line hidden
            EndContext();
            BeginContext(5565, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 90 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null)
            {
                DateTime? temp = Model.Temp.DateOfBirth;
                DateTime? real = Model.Real.DateOfBirth;
                if ((temp.HasValue != real.HasValue) || (temp.HasValue && real.HasValue && (temp.Value != real.Value)))
                {

#line default
#line hidden
            BeginContext(5689, 150, false);
#line 94 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.DateOfBirth == null ? "" : Model.Real.DateOfBirth.Value.ToShortDateString()));

#line default
#line hidden
            EndContext();
#line 94 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                                                                                               
                }
            }

#line default
#line hidden
            BeginContext(5856, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(5893, 225, false);
#line 98 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
           Write(Html.HrKendo<B2EIdentityRootDTO>().DatePickerFor(model => model.Temp.DateOfBirth)
                 .Value(Model.Temp.DateOfBirth)
                 .HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(6119, 173, true);
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(6293, 47, false);
#line 104 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.PlaceOfBirth));

#line default
#line hidden
            EndContext();
            BeginContext(6340, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 105 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.PlaceOfBirth != Model.Real.PlaceOfBirth)
            {

#line default
#line hidden
            BeginContext(6466, 85, false);
#line 107 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.PlaceOfBirth));

#line default
#line hidden
            EndContext();
#line 107 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                 
            }

#line default
#line hidden
            BeginContext(6568, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(6581, 107, false);
#line 108 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.PlaceOfBirth).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(6688, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(6842, 43, false);
#line 114 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.Religion));

#line default
#line hidden
            EndContext();
            BeginContext(6885, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 115 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.Religion != Model.Real.Religion)
            {

#line default
#line hidden
            BeginContext(7003, 81, false);
#line 117 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Religion));

#line default
#line hidden
            EndContext();
#line 117 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                              
            }

#line default
#line hidden
            BeginContext(7101, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(7114, 103, false);
#line 118 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.Religion).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(7217, 180, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(7398, 47, false);
#line 124 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentityCity));

#line default
#line hidden
            EndContext();
            BeginContext(7445, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 125 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentityCity != Model.Real.IdentityCity)
            {

#line default
#line hidden
            BeginContext(7571, 85, false);
#line 127 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentityCity));

#line default
#line hidden
            EndContext();
#line 127 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                 
            }

#line default
#line hidden
            BeginContext(7673, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(7686, 107, false);
#line 128 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentityCity).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(7793, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(7947, 47, false);
#line 134 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentityTown));

#line default
#line hidden
            EndContext();
            BeginContext(7994, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 135 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentityTown != Model.Real.IdentityTown)
            {

#line default
#line hidden
            BeginContext(8120, 85, false);
#line 137 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentityTown));

#line default
#line hidden
            EndContext();
#line 137 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                 
            }

#line default
#line hidden
            BeginContext(8222, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(8235, 107, false);
#line 138 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentityTown).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(8342, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(8496, 51, false);
#line 144 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentityLocality));

#line default
#line hidden
            EndContext();
            BeginContext(8547, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 145 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentityLocality != Model.Real.IdentityLocality)
            {

#line default
#line hidden
            BeginContext(8681, 89, false);
#line 147 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentityLocality));

#line default
#line hidden
            EndContext();
#line 147 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                   
            }

#line default
#line hidden
            BeginContext(8787, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(8800, 111, false);
#line 148 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentityLocality).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(8911, 180, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(9092, 50, false);
#line 154 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentityVillage));

#line default
#line hidden
            EndContext();
            BeginContext(9142, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 155 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentityVillage != Model.Real.IdentityVillage)
            {

#line default
#line hidden
            BeginContext(9274, 88, false);
#line 157 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentityVillage));

#line default
#line hidden
            EndContext();
#line 157 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                  
            }

#line default
#line hidden
            BeginContext(9379, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(9392, 110, false);
#line 158 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentityVillage).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(9502, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(9656, 51, false);
#line 164 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentityVolumeNo));

#line default
#line hidden
            EndContext();
            BeginContext(9707, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 165 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentityVolumeNo != Model.Real.IdentityVolumeNo)
            {

#line default
#line hidden
            BeginContext(9841, 89, false);
#line 167 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentityVolumeNo));

#line default
#line hidden
            EndContext();
#line 167 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                  
            }

#line default
#line hidden
            BeginContext(9947, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(9960, 111, false);
#line 168 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentityVolumeNo).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(10071, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(10225, 54, false);
#line 174 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentityFamilyOrder));

#line default
#line hidden
            EndContext();
            BeginContext(10279, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 175 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentityFamilyOrder != Model.Real.IdentityFamilyOrder)
            {

#line default
#line hidden
            BeginContext(10419, 92, false);
#line 177 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentityFamilyOrder));

#line default
#line hidden
            EndContext();
#line 177 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                     
            }

#line default
#line hidden
            BeginContext(10528, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(10541, 114, false);
#line 178 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentityFamilyOrder).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(10655, 180, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(10836, 48, false);
#line 184 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentityOrder));

#line default
#line hidden
            EndContext();
            BeginContext(10884, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 185 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentityOrder != Model.Real.IdentityOrder)
            {

#line default
#line hidden
            BeginContext(11012, 86, false);
#line 187 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentityOrder));

#line default
#line hidden
            EndContext();
#line 187 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                 
            }

#line default
#line hidden
            BeginContext(11115, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(11128, 108, false);
#line 188 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentityOrder).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(11236, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(11390, 53, false);
#line 194 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.IdentityRegistryNo));

#line default
#line hidden
            EndContext();
            BeginContext(11443, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 195 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.IdentityRegistryNo != Model.Real.IdentityRegistryNo)
            {

#line default
#line hidden
            BeginContext(11581, 91, false);
#line 197 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.IdentityRegistryNo));

#line default
#line hidden
            EndContext();
#line 197 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                     
            }

#line default
#line hidden
            BeginContext(11689, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(11702, 113, false);
#line 198 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.HrKendo<B2EIdentityRootDTO>().TextBoxFor(model => model.Temp.IdentityRegistryNo).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(11815, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(11969, 45, false);
#line 204 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
       Write(Html.LabelFor(model => model.Temp.BloodGroup));

#line default
#line hidden
            EndContext();
            BeginContext(12014, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 205 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
             if (Model.Real != null && Model.Temp.BloodGroup != Model.Real.BloodGroup)
            {

#line default
#line hidden
            BeginContext(12136, 148, false);
#line 207 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", !Model.Real.BloodGroup.Assigned() ? "" : ObreVio.Resources.LLanguageResource.Translate(Model.Real.BloodGroup.ToString())));

#line default
#line hidden
            EndContext();
#line 207 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
                                                                                                                                                                                             
            }

#line default
#line hidden
            BeginContext(12301, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(12338, 1856, false);
#line 209 "/Views/Shared/EditorTemplates/B2EIdentity.cshtml"
           Write(Html.Kendo().ComboBoxFor(model => model.Temp.BloodGroup)
                 .HtmlAttributes(new { @class = "control-form" })
                 .Filter(FilterType.Contains)
                 .NoDataTemplate(Localizer.Get("NoDataFound"))
                 .Text(LLanguageResource.Translate(Model.Temp.BloodGroup))
                 .Value(Model.Temp.BloodGroup.ToString())
                 .DataTextField("Text")
                 .DataValueField("Value")
                 .DataSource(source =>
                 {
                     source.Read(read =>
                     {
                         read.Action("GetBloodGroupTypes", "Common");
                     }).ServerFiltering(true);
                 })
                 .AutoBind(false)
                 .Events(e =>
                 {
                     e.Close("resetCombobox");
                 })
                 .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(14195, 107, true);
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EIdentityRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
