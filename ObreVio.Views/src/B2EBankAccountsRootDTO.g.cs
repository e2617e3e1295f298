#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using ObreVio.B2E.UI;
    using ObreVio.Lib.Extensions;

    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"3fd40d19ca3a4d3bf356af7a4af68de71d1da96937dde7707366314d1c3d73a0", @"/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_B2EBankAccountsRootDTO : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EBankAccountsRootDTO>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(90, 139, true);
            WriteLiteral("\r\n<div class=\"row\">\r\n    <div class=\"col-lg-12\">\r\n        <i class=\"section-i logo-chat-translate\"></i>\r\n        <label class=\"section-h1\">");
            EndContext();
            BeginContext(230, 39, false);
#line 5 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
                              Write(Localizer.Get("BankAccountInfo"));

#line default
#line hidden
            EndContext();
            BeginContext(269, 32, true);
            WriteLiteral("</label>\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 8 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
 if (SettingsHelper.Instance.B2EVisibleBankAccountCount >= 1 && this.Model.BankAccount1.Assigned())
{

#line default
#line hidden
            BeginContext(400, 67, true);
            WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"section-h2\">1. ");
            EndContext();
            BeginContext(468, 39, false);
#line 10 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
                              Write(Localizer.Get("BankAccountInfo"));

#line default
#line hidden
            EndContext();
            BeginContext(507, 58, true);
            WriteLiteral("</label> <div class=\"line line-short\"></div>\r\n    </div>\r\n");
            EndContext();
            BeginContext(570, 43, false);
#line 12 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
       Write(Html.EditorFor(model => model.BankAccount1));

#line default
#line hidden
            EndContext();
#line 13 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
}

#line default
#line hidden
            BeginContext(618, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 15 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
 if (SettingsHelper.Instance.B2EVisibleBankAccountCount >= 2 && this.Model.BankAccount2.Assigned())
{

#line default
#line hidden
            BeginContext(719, 67, true);
            WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"section-h2\">2. ");
            EndContext();
            BeginContext(787, 39, false);
#line 17 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
                              Write(Localizer.Get("BankAccountInfo"));

#line default
#line hidden
            EndContext();
            BeginContext(826, 58, true);
            WriteLiteral("</label> <div class=\"line line-short\"></div>\r\n    </div>\r\n");
            EndContext();
            BeginContext(889, 43, false);
#line 19 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
       Write(Html.EditorFor(model => model.BankAccount2));

#line default
#line hidden
            EndContext();
#line 20 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
}

#line default
#line hidden
            BeginContext(937, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 22 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
 if (SettingsHelper.Instance.B2EVisibleBankAccountCount >= 3 && this.Model.BankAccount3.Assigned())
{

#line default
#line hidden
            BeginContext(1038, 67, true);
            WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"section-h2\">3. ");
            EndContext();
            BeginContext(1106, 39, false);
#line 24 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
                              Write(Localizer.Get("BankAccountInfo"));

#line default
#line hidden
            EndContext();
            BeginContext(1145, 58, true);
            WriteLiteral("</label> <div class=\"line line-short\"></div>\r\n    </div>\r\n");
            EndContext();
            BeginContext(1208, 43, false);
#line 26 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
       Write(Html.EditorFor(model => model.BankAccount3));

#line default
#line hidden
            EndContext();
#line 27 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
}

#line default
#line hidden
            BeginContext(1256, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 29 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
 if (SettingsHelper.Instance.B2EVisibleBankAccountCount >= 4 && this.Model.BankAccount4.Assigned())
{

#line default
#line hidden
            BeginContext(1357, 67, true);
            WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"section-h2\">4. ");
            EndContext();
            BeginContext(1425, 39, false);
#line 31 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
                              Write(Localizer.Get("BankAccountInfo"));

#line default
#line hidden
            EndContext();
            BeginContext(1464, 58, true);
            WriteLiteral("</label> <div class=\"line line-short\"></div>\r\n    </div>\r\n");
            EndContext();
            BeginContext(1527, 43, false);
#line 33 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
       Write(Html.EditorFor(model => model.BankAccount4));

#line default
#line hidden
            EndContext();
#line 34 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
}

#line default
#line hidden
            BeginContext(1575, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 36 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
 if (SettingsHelper.Instance.B2EVisibleBankAccountCount >= 5 && this.Model.BankAccount5.Assigned())
{

#line default
#line hidden
            BeginContext(1676, 67, true);
            WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"section-h2\">5. ");
            EndContext();
            BeginContext(1744, 39, false);
#line 38 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
                              Write(Localizer.Get("BankAccountInfo"));

#line default
#line hidden
            EndContext();
            BeginContext(1783, 58, true);
            WriteLiteral("</label> <div class=\"line line-short\"></div>\r\n    </div>\r\n");
            EndContext();
            BeginContext(1846, 43, false);
#line 40 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
       Write(Html.EditorFor(model => model.BankAccount5));

#line default
#line hidden
            EndContext();
#line 41 "/Views/Shared/EditorTemplates/B2EBankAccountsRootDTO.cshtml"
}

#line default
#line hidden
            BeginContext(1894, 2, true);
            WriteLiteral("\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EBankAccountsRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
