/*
 * Renders the Happy Days dashboard widget: a tab strip with a birthdays tab and a wedding
 * anniversaries tab, each holding a list view that fetches its rows from a Home controller action
 * by AJAX after the page loads. The server writes only the shell markup, the list settings, two
 * client row templates and two data-bound handlers, and the browser builds the rows from those
 * templates. Names tie the pieces together: each list's ClientTemplateId must equal a script
 * element id below, and each DataBound event name must equal a function in the inline script.
 * Every tab title and empty-list message comes from the injected Localizer.
 */
#pragma checksum "/Views/Home/HappyDays.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "4b9e9009c07178b95455090c32ca24518e8f1476ad5851d09c68ac58fbfae008"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 1 "/Views/_ViewImports.cshtml"
    using ObreVio.Lib;

    #line default
    #line hidden
    #line 2 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI;

    #line default
    #line hidden
    #line 4 "/Views/_ViewImports.cshtml"
    using ObreVio.Resources;

    #line default
    #line hidden
    #line 5 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 7 "/Views/_ViewImports.cshtml"
    using System.Security.Principal;

    #line default
    #line hidden
    #line 8 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #line 9 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.B2E;

    #line default
    #line hidden
    #line 10 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"4b9e9009c07178b95455090c32ca24518e8f1476ad5851d09c68ac58fbfae008", @"/Views/Home/HappyDays.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_HappyDays : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page in document order and contains no await, which is why warning 1998 is
        /// disabled around it. Localizer and Html must already be injected before it runs.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair marks one write with the offset and length of its
            // view span and whether it is literal text, for diagnostics only.
            BeginContext(23, 32, true);
            WriteLiteral("\r\n<div class=\"widget-box\">\r\n    ");
            EndContext();
            BeginContext(57, 2253, false);
#line 3 "/Views/Home/HappyDays.cshtml"
// The tab strip fades each tab in when it opens, and its markup is written inside the widget-box
// div opened just above. The closing div literal further down must therefore stay after it.
Write(Html.Kendo().TabStrip()
    .Name("tabstrip")
    .Animation(animation => animation.Open(effect => effect.Fade(FadeDirection.In)))
    .Items(tabstrip =>
    {
        // Birthdays is the tab selected first. Its content is a template lambda that runs when the
        // tab strip renders the item, not at this point.
        tabstrip.Add().Text(Localizer.Get("Birthdays")).Selected(true).Content(item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
        {
            // Sends writes into the tab's template writer so the table lands inside the tab. The
            // PopWriter at the end restores the page writer; without it, the rest of the page
            // would end up in this tab.
            PushWriter(__razor_template_writer);
            BeginContext(401, 143, true);
            WriteLiteral("\r\n                    <div class=\"list-view data-item-list happy-days-listview\">\r\n                        <table>\r\n                            ");
            EndContext();
            BeginContext(546, 671, false);
            // The list renders as the tbody of the surrounding table and builds each row from the
            // birthdayTemplate script, with data read from the _GetBirthdayList action of Home.
            Write(Html.Kendo().ListView<BirthdayDashboardDTO>()
                        .Name("listViewBirthday")
                        .TagName("tbody")
                        .ClientTemplateId("birthdayTemplate")
                        .DataSource(dataSource =>
                        {
                            dataSource.Ajax().Read(read => read.Action("_GetBirthdayList", "Home"));
                        }).Events(e =>
                        {
                            // The handler is looked up by name in the browser, so this string must
                            // match the onBirthdayDataBound function in the script below.
                            e.DataBound("onBirthdayDataBound");
                        }));
            EndContext();
            BeginContext(1218, 80, true);
            WriteLiteral("\r\n                        </table>\r\n                    </div>\r\n                ");
            EndContext();
            PopWriter();
        }));
        // When ShowOnlyPersonelInfoOnHappyDays is true, this tab is hidden and only birthdays
        // remain; when it is false, both tabs show.
        tabstrip.Add().Text(Localizer.Get("WeddingAnniversaries")).Visible(!SettingsHelper.Instance.ShowOnlyPersonelInfoOnHappyDays).Content(item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
        {
            PushWriter(__razor_template_writer);
            BeginContext(1492, 131, true);
            WriteLiteral("\r\n                <div class=\"list-view data-item-list happy-days-listview\">\r\n                    <table>\r\n                        ");
            EndContext();
            BeginContext(1625, 607, false);
            // Mirrors the birthday list with its own name, template, read action and handler. The
            // name listViewWeddingAnn is also the element id that onWeddingAnnDataBound searches
            // for.
            Write(Html.Kendo().ListView<WeddingAnniversaryDashboardDTO>()
                    .Name("listViewWeddingAnn")
                    .TagName("tbody")
                    .ClientTemplateId("wAnniversaryTemplate")
                    .DataSource(dataSource =>
                    {
                        dataSource.Ajax().Read(read => read.Action("_GetWeddingAnniversaryList", "Home"));
                    }).Events(e =>
                    {
                        e.DataBound("onWeddingAnnDataBound");
                    }));
            EndContext();
            BeginContext(2233, 68, true);
            WriteLiteral("\r\n                    </table>\r\n                </div>\r\n            ");
            EndContext();
            PopWriter();
        }));
    }));

#line default
#line hidden
            EndContext();
            BeginContext(2345, 398, true);
            // When a read returns zero items, the handler walks from the list to its nearest div
            // and then to that div's parent, removes all the parent's children, and shows an SVG
            // image with a localized message instead. For example, an empty array from
            // _GetBirthdayList gives length 0, so the birthday table is swapped for the cake
            // image.
            WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    function onBirthdayDataBound() {\r\n        if (this.dataSource.data().length == 0) {\r\n            var item = $(\"#listViewBirthday\").closest('div').parent();\r\n            item.children().remove();\r\n            item.addClass('no-data');\r\n            item.append(\"<object data=\\\"../images/vector/cake-birthday.svg\\\" type=\\\"image/svg+xml\\\"></object>\" +\r\n                \"<span>");
            EndContext();
            BeginContext(2744, 49, false);
#line 11 "/Views/Home/HappyDays.cshtml"
               // Html.Raw writes the localized text without HTML encoding, so it enters the
               // JavaScript string exactly as stored.
               Write(Html.Raw(Localizer.Get("NoBirthdayFound")));

#line default
#line hidden
            EndContext();
            BeginContext(2793, 412, true);
            WriteLiteral("</span>\");\r\n        }\r\n    }\r\n    function onWeddingAnnDataBound() {\r\n        if (this.dataSource.data().length == 0) {\r\n            var item = $(\"#listViewWeddingAnn\").closest('div').parent();\r\n            item.children().remove();\r\n            item.addClass('no-data');\r\n            item.append(\"<object data=\\\"../images/vector/couple-man-woman.svg\\\" type=\\\"image/svg+xml\\\"></object>\"+\r\n                \"<span>");
            EndContext();
            BeginContext(3206, 59, false);
#line 19 "/Views/Home/HappyDays.cshtml"
               Write(Html.Raw(Localizer.Get("NoWeddingAnniversaryFound")));

#line default
#line hidden
            EndContext();
            BeginContext(3265, 851, true);
            // Kendo templates replace #:field# with the HTML-encoded value of each item's field.
            // Image fills a base64 JPEG data URI, EmployeeId is passed to
            // showEmployeeSummaryWindow on click, and Date is formatted as a two-digit day with
            // the full month name, so 5 March prints as 05 March.
            WriteLiteral("</span>\");\r\n        }\r\n    }\r\n</script>\r\n\r\n<script id=\"birthdayTemplate\" type=\"text/html\">\r\n    <tr>\r\n        <td onclick=\"showEmployeeSummaryWindow(#:EmployeeId#)\" class=\"names\"><img src=\"data:image/jpeg;base64,#:Image#\" class=\"user-image\" />#:NameSurname#</td>\r\n        <td class=\"dates text-right\">#:kendo.toString(Date, 'dd MMMM')#</td>\r\n    </tr>\r\n\r\n</script>\r\n\r\n<script id=\"wAnniversaryTemplate\" type=\"text/html\">\r\n    \r\n    <div class=\"list-view\">\r\n        <table>\r\n            <tbody>\r\n            <tr>\r\n                <td onclick=\"showEmployeeSummaryWindow(#:EmployeeId#)\" class=\"names\"><img src=\"data:image/jpeg;base64,#:Image#\" class=\"user-image\"/>#:NameSurname#</td>\r\n                <td class=\"dates text-right\">#:kendo.toString(Date, 'dd MMMM')#</td>\r\n            </tr>\r\n            </tbody>\r\n        </table>\r\n\r\n    </div>\r\n\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework sets these properties before ExecuteAsync runs. Localizer.Get supplies
        /// both tab titles and both empty-list messages.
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
        /// <summary>
        /// Html provides the Kendo() entry point that builds the tab strip and both list views, and
        /// Raw for the empty-list messages.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
