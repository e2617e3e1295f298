#pragma warning disable 1591
namespace AspNetCore
{
using System;
using System.Linq;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI;
using ObreVio.B2E.UI.Fluent;
using ObreVio.B2E.UI.Helpers;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Service.Client;
using ObreVio.Resources;
using System.Security.Principal;
using System.Security.Claims;
#line 1 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"

#line default
#line hidden
#line 2 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 3 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
using ObreVio.Lib.Extensions;

#line default
#line hidden
#line 4 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"

#line default
#line hidden
#line 5 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"

#line default
#line hidden
#line 6 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"ba6c170885889ebf8972f35eceb47bbc5220ec1b0200a9dc67c3b19952600a8b", @"/Views/Shared/EditorTemplates/B2EForeignLanguageRootDTO.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_B2EForeignLanguageRootDTO : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EForeignLanguageRootDTO>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(92, 95, true);
            WriteLiteral("\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(188, 43, false);
#line 10 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.Language));

#line default
#line hidden
            EndContext();
            BeginContext(231, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 11 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
             if (Model.Real.Assigned() && Model.Temp.Language.Code != Model.Real.Language.Code)
            {

#line default
#line hidden
            BeginContext(362, 86, false);
#line 13 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Language.Name));

#line default
#line hidden
            EndContext();
#line 14 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
                                                                            
            }

#line default
#line hidden
            BeginContext(465, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(502, 1008, false);
#line 17 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
           Write(Html.Kendo().ComboBoxFor(model => model.Temp.LanguageCode)
               .Filter(FilterType.Contains)
               .DataTextField("Name")
               .DataValueField("Code")
               .DataSource(source => source.Read(read => read.Action("ForeignLanguageLookUp", "Common")).ServerFiltering(true))
               .Suggest(true)
               .HtmlAttributes(new { @class = "control-form"})
     .Events(e => e.Close("resetCombobox"))
               .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(1511, 226, true);
            WriteLiteral("\r\n                <span class=\"k-invalid-msg\"></span>\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(1738, 47, false);
#line 26 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.LearnedPlace));

#line default
#line hidden
            EndContext();
            BeginContext(1785, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 27 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
             if (Model.Real.Assigned() && Model.Temp.LearnedPlace != Model.Real.LearnedPlace)
            {

#line default
#line hidden
            BeginContext(1914, 85, false);
#line 29 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.LearnedPlace));

#line default
#line hidden
            EndContext();
#line 30 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
                                                                            
            }

#line default
#line hidden
            BeginContext(2016, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(2029, 107, false);
#line 31 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.LearnedPlace).HtmlAttributes(new { @class = "control-form"}));

#line default
#line hidden
            EndContext();
            BeginContext(2136, 107, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n");
            EndContext();
#line 34 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
         if (SettingsHelper.Instance.ShowLanguageLevelAsGeneral == 0)
        {

#line default
#line hidden
            BeginContext(2325, 54, true);
            WriteLiteral("            <div class=\"form-group\">\r\n                ");
            EndContext();
            BeginContext(2380, 47, false);
#line 36 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.GeneralLevel));

#line default
#line hidden
            EndContext();
            BeginContext(2427, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 37 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
             if (Model.Real.Assigned() && Model.Real.GeneralLevel.Assigned() && Model.Temp.GeneralLevel.Code != Model.Real.GeneralLevel.Code)
            {

#line default
#line hidden
            BeginContext(2591, 90, false);
#line 39 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.GeneralLevel.Name));

#line default
#line hidden
            EndContext();
#line 40 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
                                                                                      
            }

#line default
#line hidden
            BeginContext(2702, 43, true);
            WriteLiteral("                <div>\r\n                    ");
            EndContext();
            BeginContext(2747, 1003, false);
#line 42 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
           Write(Html.Kendo().ComboBoxFor(model => model.Temp.GeneralLevelCode)
                   .Filter(FilterType.Contains)
                   .DataTextField("Name")
                   .DataValueField("Code")
                   .DataSource(source => source.Read(read => read.Action("ForeignLanguageLevelLookUp", "Common")).ServerFiltering(true))
                   .Suggest(true)
                   .HtmlAttributes(new { @class = "control-form"})
     .Events(e => e.Close("resetCombobox"))
                   .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(3751, 103, true);
            WriteLiteral("\r\n                    <span class=\"k-invalid-msg\"></span>\r\n                </div>\r\n            </div>\r\n");
            EndContext();
#line 50 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
        }

#line default
#line hidden
            BeginContext(3865, 22, true);
            WriteLiteral("    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 54 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
 if (SettingsHelper.Instance.ShowLanguageLevelAsGeneral == 1)
{

#line default
#line hidden
            BeginContext(3953, 109, true);
            WriteLiteral("    <div class=\"row\">\r\n        <div class=\"col-lg-4\">\r\n            <div class=\"form-group\">\r\n                ");
            EndContext();
            BeginContext(4063, 47, false);
#line 57 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
           Write(Html.LabelFor(model => model.Temp.ReadingLevel));

#line default
#line hidden
            EndContext();
            BeginContext(4110, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 58 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
                 if (Model.Real.Assigned() && Model.Real.ReadingLevel.Assigned() && Model.Temp.ReadingLevel.Code != Model.Real.ReadingLevel.Code)
                {

#line default
#line hidden
            BeginContext(4274, 90, false);
#line 60 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.ReadingLevel.Name));

#line default
#line hidden
            EndContext();
#line 61 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
                                                                                        
                }

#line default
#line hidden
            BeginContext(4385, 43, true);
            WriteLiteral("                <div>\r\n                    ");
            EndContext();
            BeginContext(4430, 1003, false);
#line 63 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
               Write(Html.Kendo().ComboBoxFor(model => model.Temp.ReadingLevelCode)
                       .Filter(FilterType.Contains)
                       .DataTextField("Name")
                       .DataValueField("Code")
                       .DataSource(source => source.Read(read => read.Action("ForeignLanguageLevelLookUp", "Common")).ServerFiltering(true))
                       .Suggest(true)
                       .HtmlAttributes(new { @class = "control-form"})
     .Events(e => e.Close("resetCombobox"))
                       .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(5434, 205, true);
            WriteLiteral("\r\n                    <span class=\"k-invalid-msg\"></span>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div class=\"col-lg-4\">\r\n            <div class=\"form-group\">\r\n                ");
            EndContext();
            BeginContext(5640, 47, false);
#line 72 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
           Write(Html.LabelFor(model => model.Temp.WritingLevel));

#line default
#line hidden
            EndContext();
            BeginContext(5687, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 73 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
                 if (Model.Real.Assigned() && Model.Real.WritingLevel.Assigned() && Model.Temp.WritingLevel.Code != Model.Real.WritingLevel.Code)
                {

#line default
#line hidden
            BeginContext(5851, 90, false);
#line 75 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.WritingLevel.Name));

#line default
#line hidden
            EndContext();
#line 76 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
                                                                                        
                }

#line default
#line hidden
            BeginContext(5962, 43, true);
            WriteLiteral("                <div>\r\n                    ");
            EndContext();
            BeginContext(6007, 1017, false);
#line 78 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
               Write(Html.Kendo().ComboBoxFor(model => model.Temp.WritingLevelCode)
                       .Filter(FilterType.Contains)
                       .DataTextField("Name")
                       .DataValueField("Code")
                       .DataSource(source => source.Read(read => read.Action("ForeignLanguageLevelLookUp", "Common")).ServerFiltering(true))
                       .Suggest(true)
                       .HtmlAttributes(new { @class = "control-form"})
     .Events(e => e.Close("resetCombobox"))
                       .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(7025, 205, true);
            WriteLiteral("\r\n                    <span class=\"k-invalid-msg\"></span>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div class=\"col-lg-4\">\r\n            <div class=\"form-group\">\r\n                ");
            EndContext();
            BeginContext(7231, 48, false);
#line 87 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
           Write(Html.LabelFor(model => model.Temp.SpeakingLevel));

#line default
#line hidden
            EndContext();
            BeginContext(7279, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 88 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
                 if (Model.Real.Assigned() && Model.Real.SpeakingLevel.Assigned() && Model.Temp.SpeakingLevel.Code != Model.Real.SpeakingLevel.Code)
                {

#line default
#line hidden
            BeginContext(7446, 91, false);
#line 90 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
               Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.SpeakingLevel.Name));

#line default
#line hidden
            EndContext();
#line 91 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
                                                                                        
                }

#line default
#line hidden
            BeginContext(7558, 43, true);
            WriteLiteral("                <div>\r\n                    ");
            EndContext();
            BeginContext(7603, 1004, false);
#line 93 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
               Write(Html.Kendo().ComboBoxFor(model => model.Temp.SpeakingLevelCode)
                       .Filter(FilterType.Contains)
                       .DataTextField("Name")
                       .DataValueField("Code")
                       .DataSource(source => source.Read(read => read.Action("ForeignLanguageLevelLookUp", "Common")).ServerFiltering(true))
                       .Suggest(true)
                       .HtmlAttributes(new { @class = "control-form"})
     .Events(e => e.Close("resetCombobox"))
                       .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(8608, 131, true);
            WriteLiteral("\r\n                    <span class=\"k-invalid-msg\"></span>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 100 "C:\repo\B2E\Views\Shared\EditorTemplates\B2EForeignLanguageRootDTO.cshtml"
}

#line default
#line hidden
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EForeignLanguageRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
