#pragma checksum "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "4a43e7a7283928cfe50f75637c3efca4233fa28a842e33f389acf7950018422c"
namespace AspNetCore {
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.Extensions.Localization;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Lib;
    using ObreVio.Objects;
    using ObreVio.Objects.Domain;
    using System.Linq;
    using System.Security.Claims;
    using System.Security.Principal;
    using ObreVio.Objects.Domain.Education;
    #line 1 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #line 2 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden
    #line 3 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"

    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"4a43e7a7283928cfe50f75637c3efca4233fa28a842e33f389acf7950018422c", @"/Views/Education/List.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_List : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Education.EducationMenuRootDTO>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(93, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(97, 1653, false);
#line 6 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
 Write(Html.Kendo().TabStrip()
        .Name("tabstrip")
        .Animation(false)
        .Items(tabstrip =>
        {
            tabstrip.Add().Text(Localizer.Get("MyRequests")).SpriteCssClasses("badge badge-danger").HtmlAttributes(new { id = "tabindex" + Context.Session.GetViewDataHelper().ViewData.Education.MyEducationRequestsTab.Index }).LoadContentFrom("MyEducationRequests", "Education").Visible(Context.Session.GetViewDataHelper().ViewData.Education.MyEducationRequestsTab.Visible);
            tabstrip.Add().Text(Localizer.Get("MyEducations")).SpriteCssClasses("badge badge-danger").HtmlAttributes(new { id = "tabindex" + Context.Session.GetViewDataHelper().ViewData.Education.MyEducationsTab.Index }).LoadContentFrom("MyEducations", "Education").Visible(Context.Session.GetViewDataHelper().ViewData.Education.MyEducationsTab.Visible);
            tabstrip.Add().Text(Localizer.Get("MyTeamEducations")).LoadContentFrom("MyTeamEducationRequests", "Education").Visible(Context.Session.GetViewDataHelper().ViewData.Education.MyTeamEducationRequestsTab.Visible);
            tabstrip.Add().Text(Localizer.Get("EducationPlans")).LoadContentFrom("EducationPlans", "Education").Visible(Context.Session.GetViewDataHelper().ViewData.Education.EducationPlansTab.Visible);
        })
        .SelectedIndex(Model.SelectedTabIndex)
    
);

#line default
#line hidden
            EndContext();
            BeginContext(1751, 119, true);
            WriteLiteral("\r\n\r\n<script>\r\n    $(document).ready(function () {\r\n        $(\"#main-container\").addClass(\"with-tabbar\");\r\n         if (");
            EndContext();
            BeginContext(1871, 95, false);
#line 22 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
        Write(Context.Session.GetViewDataHelper().ViewData.Education.MyEducationRequestsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(1966, 38, true);
            WriteLiteral(" != 0) {\r\n            $(\"#tabindex\" + ");
            EndContext();
            BeginContext(2005, 83, false);
#line 23 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
                      Write(Context.Session.GetViewDataHelper().ViewData.Education.MyEducationRequestsTab.Index);

#line default
#line hidden
            EndContext();
            BeginContext(2088, 29, true);
            WriteLiteral(").find('.badge-danger').text(");
            EndContext();
            BeginContext(2118, 88, false);
#line 23 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
                                                                                                             Write(Context.Session.GetViewDataHelper().ViewData.Education.MyEducationRequestsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(2206, 27, true);
            WriteLiteral(");\r\n        }\r\n        if (");
            EndContext();
            BeginContext(2234, 88, false);
#line 24 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
        Write(Context.Session.GetViewDataHelper().ViewData.Education.MyEducationsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(2322, 38, true);
            WriteLiteral(" != 0) {\r\n            $(\"#tabindex\" + ");
            EndContext();
            BeginContext(2361, 76, false);
#line 25 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
                      Write(Context.Session.GetViewDataHelper().ViewData.Education.MyEducationsTab.Index);

#line default
#line hidden
            EndContext();
            BeginContext(2437, 29, true);
            WriteLiteral(").find('.badge-danger').text(");
            EndContext();
            BeginContext(2467, 88, false);
#line 25 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
                                                                                                       Write(Context.Session.GetViewDataHelper().ViewData.Education.MyEducationsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(2555, 101, true);
            WriteLiteral(");\r\n        }\r\n    });\r\n\r\n    function hrConfirmationFilter(element) {\r\n        var dataSourceUrl = \'");
            EndContext();
            BeginContext(2657, 50, false);
#line 29 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
                        Write(Url.Action("GetHrConfirmationFilter", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(2707, 76, true);
            WriteLiteral("\';\r\n        initCustomGridColumnFilterDropDownList(element, dataSourceUrl, \'");
            EndContext();
            BeginContext(2784, 46, false);
#line 30 "d:\vss\builduser\HR Project\ObreVioProject\ObreVio.B2EPortal\Views\Education\List.cshtml"
                                                                      Write(Html.Raw(Localizer.Get("ChooseOption")));

#line default
#line hidden
            EndContext();
            BeginContext(2830, 21, true);
            WriteLiteral("\');\r\n    }\r\n</script>");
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<EducationMenuRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
