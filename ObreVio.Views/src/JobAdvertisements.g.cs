#pragma warning disable 1591

namespace AspNetCore
{
    using ObreVio.Lib.Extensions;
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.UI;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"29bb11e7f5fabf0b7eebcea5e7597d9210fb861bbbe79ad805579b8f9528bd5b", @"/Views/Home/JobAdvertisements.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_JobAdvertisements : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(60, 82, true);
            WriteLiteral("<div class=\"widget-box\">\r\n    <div class=\"title-bar\">\r\n        <div class=\"title\">");
            EndContext();
            BeginContext(143, 41, false);
#line 2 "/Views/Home/JobAdvertisements.cshtml"
                      Write(Localizer.Get("JobAdvertisements"));

#line default
#line hidden
            EndContext();
            BeginContext(184, 171, true);
            WriteLiteral("</div>\r\n    </div>\r\n    <div class=\"widget-content\">\r\n        <div class=\"list-view data-item-list\" id=\"job-advertisement-listview\">\r\n            <table>\r\n                ");
            EndContext();
            BeginContext(357, 363, false);
#line 8 "/Views/Home/JobAdvertisements.cshtml"
           Write(Html.Kendo().ListView<ObreVio.Objects.Domain.B2E.AdvertisementDashboardDTO>()
                .Name("listViewAdversitement")
                .TagName("tbody")
                .ClientTemplateId("adTemplate")
                .DataSource(dataSource => dataSource
                    .Ajax()
                    .Read(read => read.Action("_GetAdvertisementList", "Home"))
                )
                .Events(e => e.DataBound("onAdvertisementDataBound"))
                );

#line default
#line hidden
            EndContext();
            BeginContext(721, 245, true);
            WriteLiteral("\r\n</table>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n\r\n\r\n<script id=\"adTemplate\" type=\"text/html\">\r\n\r\n    <tr onclick=\"viewAdvertisementDetails(#:AdvertisementId#)\">\r\n        <td>\r\n            <span class=\"data-item-header\">#:PositionName#</span>\r\n");
            EndContext();
            BeginContext(1076, 117, true);
            WriteLiteral("        </td>\r\n        <td class=\"data-item-icon text-right\">\r\n            <i class=\"logo-arrow-thick-circle-right-2\"");
            EndContext();
            BeginWriteAttribute("title", " title='", 1193, "'", 1263, 1);
#line 34 "/Views/Home/JobAdvertisements.cshtml"
WriteAttributeValue("", 1201, Html.Raw(Localizer.Get("ClickForAdvertisementDetail")), 1201, 62, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(1264, 467, true);
            WriteLiteral(@">
            </i>
        </td>
    </tr>

</script>

<script>
    function onAdvertisementDataBound() {
        if (this.dataSource.data().length == 0) {
            var item = $(""#listViewAdversitement"").closest('div').parent();
            item.children().remove();
            item.addClass('no-data');
            item.append(""<object data=\""../images/vector/job-seach-profile.svg\"" type=\""image/svg+xml\""></object>"" +
                ""<span>"" + '");
            EndContext();
            BeginContext(1732, 45, false);
#line 58 "/Views/Home/JobAdvertisements.cshtml"
                      Write(Html.Raw(System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(Localizer.Get("NoJobsFound"))));

#line default
#line hidden
            EndContext();
            BeginContext(1777, 103, true);
            WriteLiteral("\' + \"</span>\");\r\n        }\r\n    }\r\n\r\n    function viewAdvertisementDetails(id) {\r\n        window.open(\'");
            EndContext();
            BeginContext(1881, 31, false);
#line 64 "/Views/Home/JobAdvertisements.cshtml"
                 Write(Context.Request.GetUri().Scheme);

#line default
#line hidden
            EndContext();
            BeginContext(1912, 13, true);
            WriteLiteral("\' + \"://\" + \'");
            EndContext();
            BeginContext(1926, 34, false);
#line 64 "/Views/Home/JobAdvertisements.cshtml"
                                                     Write(Context.Request.GetUri().Authority);

#line default
#line hidden
            EndContext();
            BeginContext(1960, 87, true);
            WriteLiteral("\' +\"/IKRecruit/Recruit/Home/AdvertisementDetails?id=\" + id, \"_self\");\r\n    }\r\n</script>");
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
