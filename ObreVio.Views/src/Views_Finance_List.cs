/*
 * Renders the Finance tab page: a Kendo tab strip with a Payslip tab and an Advance tab, followed
 * by a script that shows a notification count on the Advance tab. Each tab's content comes from
 * the MyPayroll or MyAdvanceRequests action of the Finance controller. Whether a tab is visible,
 * the Advance tab's index and its count are all read from the session's view data. The page model
 * supplies only the tab that starts selected.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "Areas\Finance\Views\_ViewImports.cshtml"
using ObreVio;

#line default
#line hidden
#line 2 "Areas\Finance\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 3 "Areas\Finance\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 4 "Areas\Finance\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#line 5 "Areas\Finance\Views\_ViewImports.cshtml"
using ObreVio.Objects;

#line default
#line hidden
#line 6 "Areas\Finance\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain;

#line default
#line hidden
#line 7 "Areas\Finance\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 8 "Areas\Finance\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Finance;

#line default
#line hidden
#line 9 "Areas\Finance\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 10 "Areas\Finance\Views\_ViewImports.cshtml"

#line default
#line hidden
    /// <summary>
    /// Each attribute pairs a view path with a SHA256 hash of that view file's content.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"1aef0731bbf61efc7cad27109be872058cc99a60151b087605a58a491588fecd", @"/Views/Finance/List.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Finance_List : Microsoft.AspNetCore.Mvc.Razor.RazorPage<FinanceMenuRootDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly top to bottom, so the script text follows the tab strip markup.
        /// Nothing is awaited, which is why warning 1998 is disabled around this method.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Each BeginContext and EndContext pair brackets one write with a position and a
            // length. True marks fixed literal text, and false marks the output of a C#
            // expression.
            BeginContext(30, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(90, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(94, 903, false);
#line 3 "Areas\Finance\Views\Finance\List.cshtml"
// Both tabs are added unconditionally, and Visible then hides a tab when its session flag is
// false. The Advance tab gets the badge-danger sprite class and an id built from its Index; the
// script further down needs both. SelectedIndex takes the model's SelectedTabIndex, so that index
// counts positions in the order the tabs are added here.
Write(Html.Kendo().TabStrip()
    .Name("tabstrip")
    .Animation(false)
    .Items(tabstrip =>
    {
            ((Kendo.Mvc.UI.Fluent.NavigationItemBuilder<Kendo.Mvc.UI.TabStripItem, Kendo.Mvc.UI.Fluent.TabStripItemBuilder>)((Kendo.Mvc.UI.Fluent.ContentNavigationItemBuilder<Kendo.Mvc.UI.TabStripItem, Kendo.Mvc.UI.Fluent.TabStripItemBuilder>)((Kendo.Mvc.UI.Fluent.NavigationItemBuilder<Kendo.Mvc.UI.TabStripItem, Kendo.Mvc.UI.Fluent.TabStripItemBuilder>)tabstrip.Add()).Text((string)Localizer.Get("Payslip"))).LoadContentFrom("MyPayroll", "Finance")).Visible(Context.Session.GetViewDataHelper().ViewData.Finance.MyPayrollTab.Visible);
            ((Kendo.Mvc.UI.Fluent.NavigationItemBuilder<Kendo.Mvc.UI.TabStripItem, Kendo.Mvc.UI.Fluent.TabStripItemBuilder>)((Kendo.Mvc.UI.Fluent.ContentNavigationItemBuilder<Kendo.Mvc.UI.TabStripItem, Kendo.Mvc.UI.Fluent.TabStripItemBuilder>)((Kendo.Mvc.UI.Fluent.NavigationItemBuilder<Kendo.Mvc.UI.TabStripItem, Kendo.Mvc.UI.Fluent.TabStripItemBuilder>)((Kendo.Mvc.UI.Fluent.NavigationItemBuilder<Kendo.Mvc.UI.TabStripItem, Kendo.Mvc.UI.Fluent.TabStripItemBuilder>)((Kendo.Mvc.UI.Fluent.NavigationItemBuilder<Kendo.Mvc.UI.TabStripItem, Kendo.Mvc.UI.Fluent.TabStripItemBuilder>)tabstrip.Add()).Text((string)Localizer.Get("Advance"))).SpriteCssClasses(new[] {"badge badge-danger"})).HtmlAttributes((object)new { id = "tabindex" + Context.Session.GetViewDataHelper().ViewData.Finance.MyAdvanceRequestsTab.Index })).LoadContentFrom("MyAdvanceRequests", "Finance")).Visible(Context.Session.GetViewDataHelper().ViewData.Finance.MyAdvanceRequestsTab.Visible);
    })
    .SelectedIndex(Model.SelectedTabIndex));

#line default
#line hidden
            EndContext();
            BeginContext(998, 118, true);
            // On document ready the script first adds the with-tabbar class to the main container.
            // It then opens an if statement whose left operand is the count written next.
            WriteLiteral("\r\n\r\n<script>\r\n    $(document).ready(function () {\r\n        $(\"#main-container\").addClass(\"with-tabbar\");\r\n        if (");
            EndContext();
            BeginContext(1117, 91, false);
#line 40 "Areas\Finance\Views\Finance\List.cshtml"
       // The count is written straight into the script as a number. A count of 3 gives "if (3 !=
       // 0)", and a count of 0 leaves the badge as it was.
       Write(Context.Session.GetViewDataHelper().ViewData.Finance.MyAdvanceRequestsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(1208, 38, true);
            WriteLiteral(" != 0) {\r\n            $(\"#tabindex\" + ");
            EndContext();
            BeginContext(1247, 79, false);
#line 41 "Areas\Finance\Views\Finance\List.cshtml"
                          // Index is joined to the string in the browser, so an Index of 2 gives
                          // the selector "#tabindex2". The id of the advance tab
                          // is built from the same Index, so both must use one value.
                          Write(Context.Session.GetViewDataHelper().ViewData.Finance.MyAdvanceRequestsTab.Index);

#line default
#line hidden
            EndContext();
            BeginContext(1326, 29, true);
            // The selector matches the badge-danger sprite class given to the Advance tab in the
            // tab strip.
            WriteLiteral(").find('.badge-danger').text(");
            EndContext();
            BeginContext(1356, 91, false);
#line 41 "Areas\Finance\Views\Finance\List.cshtml"
                                                                                                                                               // The same NotificationCount is written again, this
                                                                                                                                               // time as the badge text. With a count of 3 the
                                                                                                                                               // badge shows 3.
                                                                                                                                               Write(Context.Session.GetViewDataHelper().ViewData.Finance.MyAdvanceRequestsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(1447, 33, true);
            WriteLiteral(");\r\n        }\r\n    });\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with this attribute are filled in before the page runs. Localizer
        /// supplies the localized titles of both tabs.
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
        /// Html gives the Kendo() entry point used to build the tab strip, and it is typed to the
        /// same FinanceMenuRootDTO model as the page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<FinanceMenuRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
