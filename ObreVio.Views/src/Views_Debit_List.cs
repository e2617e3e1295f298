/*
 * Renders the debit list page: a tab strip whose two tabs fetch their content from the Debit
 * controller's Mine and MyTeam actions. Each tab is shown or hidden by flags in the session's view
 * data, and the model picks the tab that starts selected. A script follows that tags the main
 * container as having a tab bar. The script also builds each row's view link, which opens the
 * item's form in a popup; localized text and the form URL are written into it at render time.
 */
namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    using Microsoft.AspNetCore.Mvc.Localization;
    using ObreVio.Objects.Domain.Debit;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"c94091e12ce1c35c563d3f8033b631f5b41463357856a02ef4562845e1d8705d", @"/Views/Debit/List.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Debit_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<DebitMenuRootDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Nothing here is awaited, so the returned task completes only after every piece of output
        /// has been written, in page order.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(85, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(89, 708, false);
            Write(Html.Kendo().TabStrip()
                .Name("tabstrip")
                .Animation(false)
                .Items(tabstrip => {
                    // Visibility is read from session view data, not from the model. The tab's
                    // body is loaded from Debit/Mine when the tab strip requests it, not written
                    // into this page.
                    tabstrip.Add().Text(Localizer.Get("MyDebits")).LoadContentFrom("Mine", "Debit").Visible(Context.Session.GetViewDataHelper().ViewData.Debit.MineTab.Visible);
                    tabstrip.Add().Text(Localizer.Get("MyTeamDebits")).LoadContentFrom("MyTeam", "Debit").Visible(Context.Session.GetViewDataHelper().ViewData.Debit.MyTeamTab.Visible);
                })
                .SelectedIndex(Model.SelectedTabIndex));
            EndContext();
            BeginContext(798, 229, true);
            // This literal stops partway through a single-quoted JavaScript string, so the
            // localized View text written next becomes the link's tooltip title.
            WriteLiteral("\r\n\r\n<script>\r\n    $(document).ready(function () {\r\n        $(\"#main-container\").addClass(\"with-tabbar\");\r\n    });\r\n\r\n    function getDebitGridActionsHtml(itemId) {\r\n        return \"<a href='javascript:' data-original-title='\" + '");
            EndContext();
            BeginContext(1028, 38, false);
            // Html.Raw writes the text as it stands, so it is inserted into the script string
            // without HTML encoding.
            Write(Html.Raw(Localizer.Get("View")));
            EndContext();
            BeginContext(1066, 232, true);
            // The item id is passed to the popup URL as a query parameter; for itemId 42, the
            // request goes to the FormItem URL followed by "?itemId=42".
            WriteLiteral("' + \"\' data-toggle=\'tooltip\' data-container=\'body\' data-placement=\'bottom\' onclick=\'showFormItem(\" + itemId + \")\'><i class=\'logo-view\'></i></a>\";\r\n    }\r\n\r\n    function showFormItem(itemId) {\r\n        HRPopup.Show(\"DebitFormItem\", \'");
            EndContext();
            BeginContext(1299, 31, false);
            // The route is resolved here on the server, so the script contains a finished path.
            Write(Url.Action("FormItem", "Debit"));
            EndContext();
            BeginContext(1330, 26, true);
            WriteLiteral("\' + \"?itemId=\" + itemId, \'");
            EndContext();
            BeginContext(1357, 47, false);
            Write(Html.Raw(Localizer.Get("DebitFeatures")));
            EndContext();
            BeginContext(1404, 32, true);
            WriteLiteral("\', 512, \"4%\");\r\n    }\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled in before ExecuteAsync runs. Localizer provides the tab
        /// titles and every localized string in the script.
        /// </summary>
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<DebitMenuRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
