#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#line 2 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 3 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Hosting;

#line default
#line hidden
#line 4 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 5 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Features;

#line default
#line hidden
#line 6 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Razor;

#line default
#line hidden
#line 7 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Razor;

#line default
#line hidden
#line 8 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using System.Security.Principal;

#line default
#line hidden
#line 9 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Abstractions;

#line default
#line hidden
#line 10 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 11 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#line 12 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#line 13 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 14 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 15 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 17 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 18 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 19 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using System.Security.Claims;

#line default
#line hidden
#line 20 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Newtonsoft.Json;

#line default
#line hidden
#line 21 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 22 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#line 23 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Lib;

#line default
#line hidden
#line 24 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 25 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using System.Net.Http;

#line default
#line hidden
#line 26 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 27 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 28 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects;

#line default
#line hidden
#line 29 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Service.Client;

#line default
#line hidden
#line 30 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 31 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 32 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 33 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Base;

#line default
#line hidden
#line 34 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain;

#line default
#line hidden
#line 35 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 36 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 37 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Common;

#line default
#line hidden
#line 38 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 39 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 40 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 41 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 42 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 43 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 44 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 45 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 46 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 47 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 48 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 49 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 50 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 51 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 52 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 53 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 54 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 55 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 56 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 57 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 58 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 59 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 60 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 61 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 62 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 63 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 64 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 65 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 66 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 67 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 68 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 69 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 70 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 71 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 72 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 73 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 74 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 75 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Recruitment;

#line default
#line hidden
#line 76 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 77 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 78 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 79 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 80 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 81 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 82 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 83 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 84 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 85 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 86 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 87 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 88 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 89 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 90 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 91 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using AspNetCore;

#line default
#line hidden
#line 92 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.Extensions.Localization;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"aa7e7b387433cff3111e2d8ba9f9146d46fae63088d86d4ce2c0838e45325432", @"/Views/Organisation/RecruitmentRequestDetail.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Organisation_RecruitmentRequestDetail : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Recruitment.RecruitmentRootDTO>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("reqruitment-request-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 4 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
  
    Layout = string.Empty;

#line default
#line hidden
            BeginContext(135, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(137, 17462, false);
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "aa7e7b387433cff3111e2d8ba9f9146d46fae63088d86d4ce2c0838e453254325657", async() => {
                BeginContext(196, 193, true);
                WriteLiteral("\r\n    <div class=\"tabstrip-content-wrapper\">\r\n        <div class=\"left-content-wrapper\">\r\n            <div class=\"employee-request-navigation\">\r\n                <span class=\"navigation-header\">");
                EndContext();
                BeginContext(390, 40, false);
#line 14 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("DetailsUpperCase"));

#line default
#line hidden
                EndContext();
                BeginContext(430, 129, true);
                WriteLiteral("</span>\r\n                <div class=\"section-navigation-menu\">\r\n                    <a class=\"menu-item\" href=\"#general-section\">");
                EndContext();
                BeginContext(560, 35, false);
#line 16 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                             Write(Localizer.Get("GeneralInfo"));

#line default
#line hidden
                EndContext();
                BeginContext(595, 72, true);
                WriteLiteral("</a>\r\n                    <a class=\"menu-item\" href=\"#position-section\">");
                EndContext();
                BeginContext(668, 32, false);
#line 17 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                              Write(Localizer.Get("Position"));

#line default
#line hidden
                EndContext();
                BeginContext(700, 77, true);
                WriteLiteral("</a>\r\n                    <a class=\"menu-item\" href=\"#spesification-section\">");
                EndContext();
                BeginContext(778, 38, false);
#line 18 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                                     Write(Localizer.Get("Spesifications"));

#line default
#line hidden
                EndContext();
                BeginContext(816, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 19 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.HasAnyOrganisation)
                {

#line default
#line hidden
                BeginContext(905, 74, true);
                WriteLiteral("                        <a class=\"menu-item\" href=\"#organisation-section\">");
                EndContext();
                BeginContext(980, 40, false);
#line 21 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                                  Write(Localizer.Get("OrganisationInfo"));

#line default
#line hidden
                EndContext();
                BeginContext(1020, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 22 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
#line 24 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsEducationalStatusExists)
                {

#line default
#line hidden
                BeginContext(1139, 71, true);
                WriteLiteral("                        <a class=\"menu-item\" href=\"#education-section\">");
                EndContext();
                BeginContext(1211, 33, false);
#line 26 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                                Write(Localizer.Get("Education"));

#line default
#line hidden
                EndContext();
                BeginContext(1244, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 27 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
#line 29 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsLanguageInfoExists)
                {

#line default
#line hidden
                BeginContext(1358, 70, true);
                WriteLiteral("                        <a class=\"menu-item\" href=\"#language-section\">");
                EndContext();
                BeginContext(1429, 39, false);
#line 31 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                                Write(Localizer.Get("ForeignLanguage"));

#line default
#line hidden
                EndContext();
                BeginContext(1468, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 32 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
#line 34 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsWorkExperienceInfoExists)
                {

#line default
#line hidden
                BeginContext(1588, 72, true);
                WriteLiteral("                        <a class=\"menu-item\" href=\"#experience-section\">");
                EndContext();
                BeginContext(1661, 41, false);
#line 36 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                                 Write(Localizer.Get("WorkingExperience"));

#line default
#line hidden
                EndContext();
                BeginContext(1702, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 37 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
                BeginContext(1731, 320, true);
                WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n        <div class=\"right-content-wrapper\">\r\n            <div id=\"general-section\" class=\"section\">\r\n                <div class=\"form-group\">\r\n                    <i class=\"section-i logo-information-circle\"></i>\r\n                    <label class=\"section-h1\">");
                EndContext();
                BeginContext(2052, 35, false);
#line 42 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                        Write(Localizer.Get("GeneralInfo"));

#line default
#line hidden
                EndContext();
                BeginContext(2087, 166, true);
                WriteLiteral("</label>\r\n                </div>\r\n                <div class=\"row mt-2\">\r\n                    <div class=\"col-lg-3\">\r\n                        <span class=\"gray-text\">");
                EndContext();
                BeginContext(2254, 33, false);
#line 45 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("Requester"));

#line default
#line hidden
                EndContext();
                BeginContext(2287, 121, true);
                WriteLiteral(":</span>\r\n                    </div>\r\n                    <div class=\"col-lg-9 side-label\">\r\n                        <img");
                EndContext();
                BeginWriteAttribute("src", " src=\"", 2408, "\"", 2449, 2);
                WriteAttributeValue("", 2414, "data:image/jpeg;base64,", 2414, 23, true);
#line 48 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
WriteAttributeValue("", 2437, Model.Photo, 2437, 12, false);

#line default
#line hidden
                EndWriteAttribute();
                BeginContext(2450, 33, true);
                WriteLiteral(" class=\"circle-profile-photo\" /> ");
                EndContext();
                BeginContext(2484, 17, false);
#line 48 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                                                         Write(Model.NameSurname);

#line default
#line hidden
                EndContext();
                BeginContext(2501, 186, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <div class=\"row mt-2\">\r\n                    <div class=\"col-lg-3\">\r\n                        <span class=\"gray-text\">");
                EndContext();
                BeginContext(2688, 37, false);
#line 53 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("RequestReason"));

#line default
#line hidden
                EndContext();
                BeginContext(2725, 128, true);
                WriteLiteral(":</span>\r\n                    </div>\r\n                    <div class=\"col-lg-9 side-label side-label\">\r\n                        ");
                EndContext();
                BeginContext(2854, 28, false);
#line 56 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                   Write(Model.RecruitmentReason.Name);

#line default
#line hidden
                EndContext();
                BeginContext(2882, 186, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <div class=\"row mt-2\">\r\n                    <div class=\"col-lg-3\">\r\n                        <span class=\"gray-text\">");
                EndContext();
                BeginContext(3069, 43, false);
#line 60 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("RequestedDateOfWork"));

#line default
#line hidden
                EndContext();
                BeginContext(3112, 128, true);
                WriteLiteral(":</span>\r\n                    </div>\r\n                    <div class=\"col-lg-9 side-label side-label\">\r\n                        ");
                EndContext();
                BeginContext(3242, 112, false);
#line 63 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                   Write(!Model.RequestedDateOfWork.HasValue ? string.Empty : Model.RequestedDateOfWork.Value.ToString("dd.MM.yyyy"));

#line default
#line hidden
                EndContext();
                BeginContext(3355, 301, true);
                WriteLiteral(@"
                    </div>
                </div>
            </div>

            <div id=""position-section"" class=""section"">
                <div class=""form-group"">
                    <i class=""section-i logo-single-man-circle-alternate""></i>
                    <label class=""section-h1"">");
                EndContext();
                BeginContext(3657, 32, false);
#line 69 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                        Write(Localizer.Get("Position"));

#line default
#line hidden
                EndContext();
                BeginContext(3689, 167, true);
                WriteLiteral("</label>\r\n                </div>\r\n                <div class=\"row mt-2 \">\r\n                    <div class=\"col-lg-3\">\r\n                        <span class=\"gray-text\">");
                EndContext();
                BeginContext(3857, 32, false);
#line 72 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("Position"));

#line default
#line hidden
                EndContext();
                BeginContext(3889, 117, true);
                WriteLiteral(":</span>\r\n                    </div>\r\n                    <div class=\"col-lg-9 side-label\">\r\n                        ");
                EndContext();
                BeginContext(4008, 105, false);
#line 75 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                   Write(Model.Position != null && !string.IsNullOrEmpty(Model.Position.Name) ? Model.Position.Name : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(4114, 187, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <div class=\"row mt-2 \">\r\n                    <div class=\"col-lg-3\">\r\n                        <span class=\"gray-text\">");
                EndContext();
                BeginContext(4302, 38, false);
#line 78 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("PositionDetail"));

#line default
#line hidden
                EndContext();
                BeginContext(4340, 117, true);
                WriteLiteral(":</span>\r\n                    </div>\r\n                    <div class=\"col-lg-9 side-label\">\r\n                        ");
                EndContext();
                BeginContext(4459, 125, false);
#line 81 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                   Write(Model.Position != null && !string.IsNullOrEmpty(Model.Position.JobDescription) ? Model.Position.JobDescription : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(4585, 187, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <div class=\"row mt-2 \">\r\n                    <div class=\"col-lg-3\">\r\n                        <span class=\"gray-text\">");
                EndContext();
                BeginContext(4773, 48, false);
#line 84 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("RequiredNumberOfEmployee"));

#line default
#line hidden
                EndContext();
                BeginContext(4821, 117, true);
                WriteLiteral(":</span>\r\n                    </div>\r\n                    <div class=\"col-lg-9 side-label\">\r\n                        ");
                EndContext();
                BeginContext(4940, 19, false);
#line 87 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                   Write(Model.PersonalCount);

#line default
#line hidden
                EndContext();
                BeginContext(4960, 288, true);
                WriteLiteral(@"
                    </div>
                </div>
            </div>

            <div id=""spesification-section"" class=""section"">
                <div class=""form-group"">
                    <i class=""section-i logo-face-id-4""></i>
                    <label class=""section-h1"">");
                EndContext();
                BeginContext(5249, 38, false);
#line 93 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                        Write(Localizer.Get("Spesifications"));

#line default
#line hidden
                EndContext();
                BeginContext(5287, 34, true);
                WriteLiteral("</label>\r\n                </div>\r\n");
                EndContext();
#line 95 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsAgeIntervalExists)
                {

#line default
#line hidden
                BeginContext(5397, 144, true);
                WriteLiteral("                    <div class=\"row mt-2\">\r\n                        <div class=\"col-lg-3\">\r\n                            <span class=\"gray-text\">");
                EndContext();
                BeginContext(5542, 32, false);
#line 98 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                              Write(Localizer.Get("AgeRange"));

#line default
#line hidden
                EndContext();
                BeginContext(5574, 129, true);
                WriteLiteral(":</span>\r\n                        </div>\r\n                        <div class=\"col-lg-9 side-label\">\r\n                            ");
                EndContext();
                BeginContext(5705, 66, false);
#line 101 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write(!string.IsNullOrEmpty(Model.AgeRangeMin) ? Model.AgeRangeMin : "0");

#line default
#line hidden
                EndContext();
                BeginContext(5772, 1, true);
                WriteLiteral("-");
                EndContext();
                BeginContext(5775, 66, false);
#line 101 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                                                                Write(!string.IsNullOrEmpty(Model.AgeRangeMax) ? Model.AgeRangeMax : "0");

#line default
#line hidden
                EndContext();
                BeginContext(5842, 62, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                EndContext();
#line 104 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
#line 106 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsSalaryIntervalExists)
                {

#line default
#line hidden
                BeginContext(6002, 145, true);
                WriteLiteral("                    <div class=\"row mt-2 \">\r\n                        <div class=\"col-lg-3\">\r\n                            <span class=\"gray-text\">");
                EndContext();
                BeginContext(6148, 35, false);
#line 109 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                              Write(Localizer.Get("SalaryRange"));

#line default
#line hidden
                EndContext();
                BeginContext(6183, 129, true);
                WriteLiteral(":</span>\r\n                        </div>\r\n                        <div class=\"col-lg-9 side-label\">\r\n                            ");
                EndContext();
                BeginContext(6314, 72, false);
#line 112 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write(!string.IsNullOrEmpty(Model.SalaryRangeMin) ? Model.SalaryRangeMin : "0");

#line default
#line hidden
                EndContext();
                BeginContext(6387, 1, true);
                WriteLiteral("-");
                EndContext();
                BeginContext(6390, 72, false);
#line 112 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                                                                Write(!string.IsNullOrEmpty(Model.SalaryRangeMax) ? Model.SalaryRangeMax : "0");

#line default
#line hidden
                EndContext();
                BeginContext(6463, 62, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                EndContext();
#line 115 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
#line 117 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsGenderExists)
                {

#line default
#line hidden
                BeginContext(6615, 145, true);
                WriteLiteral("                    <div class=\"row mt-2 \">\r\n                        <div class=\"col-lg-3\">\r\n                            <span class=\"gray-text\">");
                EndContext();
                BeginContext(6761, 30, false);
#line 120 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                              Write(Localizer.Get("Gender"));

#line default
#line hidden
                EndContext();
                BeginContext(6791, 140, true);
                WriteLiteral(":</span>\r\n                        </div>\r\n                        <div class=\"col-lg-9 side-label side-label\">\r\n                            ");
                EndContext();
                BeginContext(6933, 55, false);
#line 123 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write(Model.Gender != null ? Model.Gender.Text : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(6989, 62, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                EndContext();
#line 126 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
#line 128 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsCivilStateExists)
                {

#line default
#line hidden
                BeginContext(7145, 145, true);
                WriteLiteral("                    <div class=\"row mt-2 \">\r\n                        <div class=\"col-lg-3\">\r\n                            <span class=\"gray-text\">");
                EndContext();
                BeginContext(7291, 35, false);
#line 131 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                              Write(Localizer.Get("CivilStatus"));

#line default
#line hidden
                EndContext();
                BeginContext(7326, 129, true);
                WriteLiteral(":</span>\r\n                        </div>\r\n                        <div class=\"col-lg-9 side-label\">\r\n                            ");
                EndContext();
                BeginContext(7457, 65, false);
#line 134 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write(Model.CivilStatus != null ? Model.CivilStatus.Text : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(7523, 62, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                EndContext();
#line 137 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
#line 139 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsDriversLicenseExists)
                {

#line default
#line hidden
                BeginContext(7683, 145, true);
                WriteLiteral("                    <div class=\"row mt-2 \">\r\n                        <div class=\"col-lg-3\">\r\n                            <span class=\"gray-text\">");
                EndContext();
                BeginContext(7829, 38, false);
#line 142 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                              Write(Localizer.Get("DrivingLicence"));

#line default
#line hidden
                EndContext();
                BeginContext(7867, 129, true);
                WriteLiteral(":</span>\r\n                        </div>\r\n                        <div class=\"col-lg-9 side-label\">\r\n                            ");
                EndContext();
                BeginContext(7998, 71, false);
#line 145 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write(Model.DrivingLicense != null ? Model.DrivingLicense.Text : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(8070, 62, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                EndContext();
#line 148 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
#line 150 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsSmokeInfoExists)
                {

#line default
#line hidden
                BeginContext(8225, 145, true);
                WriteLiteral("                    <div class=\"row mt-2 \">\r\n                        <div class=\"col-lg-3\">\r\n                            <span class=\"gray-text\">");
                EndContext();
                BeginContext(8371, 31, false);
#line 153 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                              Write(Localizer.Get("Smoking"));

#line default
#line hidden
                EndContext();
                BeginContext(8402, 129, true);
                WriteLiteral(":</span>\r\n                        </div>\r\n                        <div class=\"col-lg-9 side-label\">\r\n                            ");
                EndContext();
                BeginContext(8533, 57, false);
#line 156 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write(Model.Smoking != null ? Model.Smoking.Text : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(8591, 62, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                EndContext();
#line 159 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
#line 161 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsMilitaryStateExists)
                {

#line default
#line hidden
                BeginContext(8750, 145, true);
                WriteLiteral("                    <div class=\"row mt-2 \">\r\n                        <div class=\"col-lg-3\">\r\n                            <span class=\"gray-text\">");
                EndContext();
                BeginContext(8896, 37, false);
#line 164 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                              Write(Localizer.Get("MilitaryState"));

#line default
#line hidden
                EndContext();
                BeginContext(8933, 129, true);
                WriteLiteral(":</span>\r\n                        </div>\r\n                        <div class=\"col-lg-9 side-label\">\r\n                            ");
                EndContext();
                BeginContext(9064, 73, false);
#line 167 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write(Model.MilitaryService != null ? Model.MilitaryService.Text : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(9138, 62, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                EndContext();
#line 170 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
                BeginContext(9219, 133, true);
                WriteLiteral("                <div class=\"row mt-2 \">\r\n                    <div class=\"col-lg-3\">\r\n                        <span class=\"gray-text\">");
                EndContext();
                BeginContext(9353, 35, false);
#line 173 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("Description"));

#line default
#line hidden
                EndContext();
                BeginContext(9388, 128, true);
                WriteLiteral(":</span>\r\n                    </div>\r\n                    <div class=\"col-lg-9 side-label side-label\">\r\n                        ");
                EndContext();
                BeginContext(9517, 17, false);
#line 176 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                   Write(Model.Description);

#line default
#line hidden
                EndContext();
                BeginContext(9534, 76, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n");
                EndContext();
#line 180 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.HasAnyOrganisation)
                {

#line default
#line hidden
                BeginContext(9677, 243, true);
                WriteLiteral("                <div id=\"organisation-section\" class=\"section\">\r\n                    <div class=\"form-group\">\r\n                        <i class=\"section-i logo-human-resources-hierarchy\"></i>\r\n                        <label class=\"section-h1\">");
                EndContext();
                BeginContext(9921, 40, false);
#line 183 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                            Write(Localizer.Get("OrganisationInfo"));

#line default
#line hidden
                EndContext();
                BeginContext(9961, 38, true);
                WriteLiteral("</label>\r\n                    </div>\r\n");
                EndContext();
#line 185 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                     if (Model.Display.IsMainRegionExists)
                    {

#line default
#line hidden
                BeginContext(10082, 157, true);
                WriteLiteral("                        <div class=\"row mt-2 \">\r\n                            <div class=\"col-lg-3\">\r\n                                <span class=\"gray-text\">");
                EndContext();
                BeginContext(10240, 34, false);
#line 188 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                  Write(Localizer.Get("MainRegion"));

#line default
#line hidden
                EndContext();
                BeginContext(10274, 141, true);
                WriteLiteral(":</span>\r\n                            </div>\r\n                            <div class=\"col-lg-9 side-label\">\r\n                                ");
                EndContext();
                BeginContext(10417, 63, false);
#line 191 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                           Write(Model.MainRegion != null ? Model.MainRegion.Name : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(10481, 70, true);
                WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");
                EndContext();
#line 194 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                    }

#line default
#line hidden
#line 195 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                     if (Model.Display.IsSubRegionExists)
                    {

#line default
#line hidden
                BeginContext(10656, 157, true);
                WriteLiteral("                        <div class=\"row mt-2 \">\r\n                            <div class=\"col-lg-3\">\r\n                                <span class=\"gray-text\">");
                EndContext();
                BeginContext(10814, 33, false);
#line 198 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                  Write(Localizer.Get("SubRegion"));

#line default
#line hidden
                EndContext();
                BeginContext(10847, 141, true);
                WriteLiteral(":</span>\r\n                            </div>\r\n                            <div class=\"col-lg-9 side-label\">\r\n                                ");
                EndContext();
                BeginContext(10990, 61, false);
#line 201 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                           Write(Model.SubRegion != null ? Model.SubRegion.Name : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(11052, 70, true);
                WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");
                EndContext();
#line 204 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                    }

#line default
#line hidden
#line 205 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                     if (Model.Display.IsSectionExists)
                    {

#line default
#line hidden
                BeginContext(11225, 157, true);
                WriteLiteral("                        <div class=\"row mt-2 \">\r\n                            <div class=\"col-lg-3\">\r\n                                <span class=\"gray-text\">");
                EndContext();
                BeginContext(11383, 31, false);
#line 208 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                  Write(Localizer.Get("Section"));

#line default
#line hidden
                EndContext();
                BeginContext(11414, 141, true);
                WriteLiteral(":</span>\r\n                            </div>\r\n                            <div class=\"col-lg-9 side-label\">\r\n                                ");
                EndContext();
                BeginContext(11557, 57, false);
#line 211 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                           Write(Model.Section != null ? Model.Section.Name : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(11615, 70, true);
                WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");
                EndContext();
#line 214 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                    }

#line default
#line hidden
#line 215 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                     if (Model.Display.IsDepartmentExists)
                    {

#line default
#line hidden
                BeginContext(11791, 157, true);
                WriteLiteral("                        <div class=\"row mt-2 \">\r\n                            <div class=\"col-lg-3\">\r\n                                <span class=\"gray-text\">");
                EndContext();
                BeginContext(11949, 34, false);
#line 218 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                  Write(Localizer.Get("Department"));

#line default
#line hidden
                EndContext();
                BeginContext(11983, 141, true);
                WriteLiteral(":</span>\r\n                            </div>\r\n                            <div class=\"col-lg-9 side-label\">\r\n                                ");
                EndContext();
                BeginContext(12126, 63, false);
#line 221 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                           Write(Model.Department != null ? Model.Department.Name : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(12190, 70, true);
                WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");
                EndContext();
#line 224 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                    }

#line default
#line hidden
#line 225 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                     if (Model.Display.IsDepartmentExists)
                    {

#line default
#line hidden
                BeginContext(12366, 157, true);
                WriteLiteral("                        <div class=\"row mt-2 \">\r\n                            <div class=\"col-lg-3\">\r\n                                <span class=\"gray-text\">");
                EndContext();
                BeginContext(12524, 28, false);
#line 228 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                  Write(Localizer.Get("Unit"));

#line default
#line hidden
                EndContext();
                BeginContext(12552, 141, true);
                WriteLiteral(":</span>\r\n                            </div>\r\n                            <div class=\"col-lg-9 side-label\">\r\n                                ");
                EndContext();
                BeginContext(12695, 51, false);
#line 231 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                           Write(Model.Unit != null ? Model.Unit.Name : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(12747, 70, true);
                WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");
                EndContext();
#line 234 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                    }

#line default
#line hidden
                BeginContext(12840, 24, true);
                WriteLiteral("                </div>\r\n");
                EndContext();
#line 236 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
                BeginContext(12879, 2, true);
                WriteLiteral("\r\n");
                EndContext();
#line 238 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsEducationalStatusExists)
                {

#line default
#line hidden
                BeginContext(12955, 213, true);
                WriteLiteral("            <div id=\"education-section\" class=\"section\">\r\n                <div class=\"form-group\">\r\n                    <i class=\"section-i logo-book-flip-page\"></i>\r\n                    <label class=\"section-h1\">");
                EndContext();
                BeginContext(13169, 33, false);
#line 241 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                        Write(Localizer.Get("Education"));

#line default
#line hidden
                EndContext();
                BeginContext(13202, 166, true);
                WriteLiteral("</label>\r\n                </div>\r\n                <div class=\"row mt-2\">\r\n                    <div class=\"col-lg-3\">\r\n                        <span class=\"gray-text\">");
                EndContext();
                BeginContext(13369, 38, false);
#line 244 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("EducationLevel"));

#line default
#line hidden
                EndContext();
                BeginContext(13407, 117, true);
                WriteLiteral(":</span>\r\n                    </div>\r\n                    <div class=\"col-lg-9 side-label\">\r\n                        ");
                EndContext();
                BeginContext(13526, 71, false);
#line 246 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                   Write(Model.EducationLevel != null ? Model.EducationLevel.Name : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(13598, 186, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <div class=\"row mt-2\">\r\n                    <div class=\"col-lg-3\">\r\n                        <span class=\"gray-text\">");
                EndContext();
                BeginContext(13785, 41, false);
#line 249 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Localizer.Get("UniversitySection"));

#line default
#line hidden
                EndContext();
                BeginContext(13826, 117, true);
                WriteLiteral(":</span>\r\n                    </div>\r\n                    <div class=\"col-lg-9 side-label\">\r\n                        ");
                EndContext();
                BeginContext(13945, 77, false);
#line 251 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                   Write(Model.UniversitySection != null ? Model.UniversitySection.Name : string.Empty);

#line default
#line hidden
                EndContext();
                BeginContext(14023, 74, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n");
                EndContext();
#line 254 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
                BeginContext(14112, 2, true);
                WriteLiteral("\r\n");
                EndContext();
#line 256 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsLanguageInfoExists)
                {

#line default
#line hidden
                BeginContext(14183, 205, true);
                WriteLiteral("            <div id=\"language-section\" class=\"section\">\r\n                <div class=\"form-group\">\r\n                    <i class=\"section-i logo-earth-1\"></i>\r\n                    <label class=\"section-h1\">");
                EndContext();
                BeginContext(14389, 39, false);
#line 259 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                        Write(Localizer.Get("ForeignLanguage"));

#line default
#line hidden
                EndContext();
                BeginContext(14428, 225, true);
                WriteLiteral("</label>\r\n                </div>\r\n                <div class=\"row mt-2\">\r\n                    <div class=\"col-lg-12\">\r\n                        <div class=\"tabstrip-content-wrapper language-grid\">\r\n                            ");
                EndContext();
                BeginContext(14655, 1263, false);
#line 264 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write((Html.Kendo().Grid<PerRequestLanguageInfoDTO>().Name("languageGrid").Columns(columns => {
                                        columns.Bound(c => c.Language.Name).HtmlAttributes(new { @class = "language-grid-item" });
                                        columns.Bound(c => c.ReadingLevel.Name).Title(Localizer.Get("Reading")).HtmlAttributes(new { @class = "language-grid-item" });
                                        columns.Bound(c => c.WritingLevel.Name).Title(Localizer.Get("Writing")).HtmlAttributes(new { @class = "language-grid-item" });
                                        columns.Bound(c => c.SpeakingLevel.Name).Title(Localizer.Get("Speaking")).HtmlAttributes(new { @class = "language-grid-item" });
                                    })

                        .DataSource(dataSource =>
                            {
                                dataSource.Ajax()
                                    .Read(read => read.Action("_GetLanguages", "Common", new { recruitmentRequestId = (Model.Id != 0 ? Model.Id : 0) }))
                                    .PageSize(50);
                            })
                            ));

#line default
#line hidden
                EndContext();
                BeginContext(15919, 106, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n");
                EndContext();
#line 277 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
                BeginContext(16040, 2, true);
                WriteLiteral("\r\n");
                EndContext();
#line 279 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                 if (Model.Display.IsWorkExperienceInfoExists)
                {

#line default
#line hidden
                BeginContext(16117, 216, true);
                WriteLiteral("            <div id=\"experience-section\" class=\"section\">\r\n                <div class=\"form-group\">\r\n                    <i class=\"section-i logo-multiple-users-3\"></i>\r\n                    <label class=\"section-h1\">");
                EndContext();
                BeginContext(16334, 41, false);
#line 282 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                        Write(Localizer.Get("WorkingExperience"));

#line default
#line hidden
                EndContext();
                BeginContext(16375, 34, true);
                WriteLiteral("</label>\r\n                </div>\r\n");
                EndContext();
#line 284 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                    foreach (WorkExperienceDTO workExpItem in Model.WorkExperienceList)
                    {

#line default
#line hidden
                BeginContext(16499, 144, true);
                WriteLiteral("                    <div class=\"row mt-2\">\r\n                        <div class=\"col-lg-3\">\r\n                            <span class=\"gray-text\">");
                EndContext();
                BeginContext(16644, 20, false);
#line 287 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                              Write(workExpItem.Type.Name);

#line default
#line hidden
                EndContext();
                BeginContext(16664, 129, true);
                WriteLiteral(":</span>\r\n                        </div>\r\n                        <div class=\"col-lg-9 side-label\">\r\n                            ");
                EndContext();
                BeginContext(16794, 15, false);
#line 290 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write(workExpItem.Year);

#line default
#line hidden
                EndContext();
                BeginContext(16809, 207, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"row mt-2 \">\r\n                        <div class=\"col-lg-3\">\r\n                            <span class=\"gray-text\">");
                EndContext();
                BeginContext(17017, 35, false);
#line 295 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                              Write(Localizer.Get("Description"));

#line default
#line hidden
                EndContext();
                BeginContext(17052, 129, true);
                WriteLiteral(":</span>\r\n                        </div>\r\n                        <div class=\"col-lg-9 side-label\">\r\n                            ");
                EndContext();
                BeginContext(17182, 22, false);
#line 298 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                       Write(workExpItem.Description);

#line default
#line hidden
                EndContext();
                BeginContext(17204, 62, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                EndContext();
#line 301 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                    }

#line default
#line hidden
                BeginContext(17285, 20, true);
                WriteLiteral("            </div>\r\n");
                EndContext();
#line 303 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                }

#line default
#line hidden
                BeginContext(17320, 183, true);
                WriteLiteral("        </div>\r\n        <div class=\"footer-wrapper\">\r\n            <div class=\"form-group\">\r\n                <button type=\"button\" class=\"k-button\" onclick=\"listReqruitmentRequests()\">");
                EndContext();
                BeginContext(17504, 29, false);
#line 306 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                                                                     Write(Localizer.Get("Close"));

#line default
#line hidden
                EndContext();
                BeginContext(17533, 59, true);
                WriteLiteral(@"</button>
            </div>
        </div>
    </div>
");
                EndContext();
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(17599, 104, true);
            WriteLiteral(@"

<script>
    function listReqruitmentRequests() {
        $('#recruitment-dynamic-content').load('");
            EndContext();
            BeginContext(17704, 41, false);
#line 313 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\Organisation\RecruitmentRequestDetail.cshtml"
                                          Write(Url.Action("Recruitment", "Organisation"));

#line default
#line hidden
            EndContext();
            BeginContext(17745, 1685, true);
            WriteLiteral(@"');
    }

    $(document).ready(function () {
        initAnchors();
    });


    function initAnchors() {
        // Cache selectors
        var lastId;
        menuItems = $("".section-navigation-menu .menu-item"");

        // Anchors corresponding to menu items
        var scrollItems = menuItems.map(function () {
            var item = $($(this).attr(""href""));
            if (item.length) { return item; }
        });

        // Bind click handler to menu items
        menuItems.click(function (e) {
            var href = $(this).attr(""href""),
                offsetTop = href === ""#"" ? 0 : $(href).offset().top /*- window.innerHeight * 0.2*/ + 1;
            $('html, body').stop().animate({
                scrollTop: offsetTop
            }, 300);
            e.preventDefault();
        });

        // Bind to scroll
        $(window).scroll(function () {
            // Get container scroll position
            var fromTop = $(this).scrollTop() + window.innerHeight * 0.4;
");
            WriteLiteral(@"
            // Get id of current scroll item
            var cur = scrollItems.map(function () {
                if ($(this).offset().top < fromTop)
                    return this;
            });
            // Get the id of the current element
            cur = cur[cur.length - 1];
            var id = cur && cur.length ? cur[0].id : """";

            if (lastId !== id) {
                lastId = id;
                // Set/remove active class
                menuItems.removeClass(""active"");
                menuItems.filter(""[href='#"" + id + ""']"")
                    .addClass(""active"");
            }
        });
    }

</script>
");
            EndContext();
        }
        #pragma warning restore 1998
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
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Recruitment.RecruitmentRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
