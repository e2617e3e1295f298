#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"6301436baf317f019d8c14c48c4f71fbfba4619a6f3cbe668ee256a82abfbe7e", @"/Views/Home/OperationSuccess.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_OperationSuccess : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.B2E.UI.Models.WithoutLoginContentModel>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#line 2 "/Views/Home/OperationSuccess.cshtml"
  
    Layout = "~/Views/Shared/_LayoutWithoutLogin.cshtml";

#line default
#line hidden
            BeginContext(121, 79, true);
            WriteLiteral("\r\n\r\n<script>\r\n    function onReturnButtonClick() {\r\n        window.location = \'");
            EndContext();
            BeginContext(201, 37, false);
#line 10 "/Views/Home/OperationSuccess.cshtml"
                     Write(Url.Action("Login", "Authentication"));

#line default
#line hidden
            EndContext();
            BeginContext(238, 185, true);
            WriteLiteral("\';\r\n    }\r\n</script>\r\n\r\n<div class=\"error-content\">\r\n\r\n    <div class=\"error-header\">\r\n    </div>\r\n\r\n    <div class=\"error-body\">\r\n        <div class=\"error-image\">\r\n            <object");
            EndContext();
            BeginWriteAttribute("data", " data=\"", 423, "\"", 446, 1);
#line 25 "/Views/Home/OperationSuccess.cshtml"
WriteAttributeValue("", 430, Model.ImagePath, 430, 16, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(447, 88, true);
            WriteLiteral(" type=\"image/svg+xml\"></object>\r\n        </div>\r\n        <div class=\"error-message\">\r\n\r\n");
            EndContext();
#line 28 "/Views/Home/OperationSuccess.cshtml"
             foreach (var message in Model.MessageList)
            {

#line default
#line hidden
            BeginContext(607, 21, true);
            WriteLiteral("                <div>");
            EndContext();
            BeginContext(629, 7, false);
#line 30 "/Views/Home/OperationSuccess.cshtml"
                Write(message);

#line default
#line hidden
            EndContext();
            BeginContext(636, 8, true);
            WriteLiteral("</div>\r\n");
            EndContext();
#line 31 "/Views/Home/OperationSuccess.cshtml"
            }

#line default
#line hidden
            BeginContext(659, 151, true);
            WriteLiteral("        </div>\r\n    </div>\r\n\r\n    <div class=\"error-footer\">\r\n        <button type=\"button\" class=\"k-button k-primary\" onclick=\"onReturnButtonClick()\">");
            EndContext();
            BeginContext(811, 44, false);
#line 37 "/Views/Home/OperationSuccess.cshtml"
                                                                                      Write(Localizer.Get("ReturnToEntrancePage"));

#line default
#line hidden
            EndContext();
            BeginContext(855, 43, true);
            WriteLiteral("</button>\r\n    </div>\r\n    \r\n</div>\r\n\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.B2E.UI.Models.WithoutLoginContentModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
