/*
 * Renders a Kendo tab strip with two tabs whose content loads from SuggestionComplaint actions,
 * then emits script that shows a progress overlay while a tab loads and writes a notification
 * count into the second tab's red badge. Tab visibility, the assignments tab's index and its count
 * all come from the session view data reached through GetViewDataHelper. The starting tab comes
 * from ViewBag instead. The page also defines filterCards, which passes a fixed name-to-selector
 * map on to filterElements.
 */
using Kendo.Mvc.UI;
using ObreVio.B2E.UI.Extensions;

namespace AspNetCore
{
    #pragma warning disable 1591

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"b3d03ac7938ff6bce0e6232a2635b7861ec6eaa7d7c296b7d58a91c7238f1f6d", @"/Views/SuggestionComplaint/List.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_SuggestionComplaint_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Output is written strictly in sequence: the tab strip markup first, then the script
        /// text, with session values spliced between the literal fragments.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // With no SelectedTabIndex in ViewBag the strip opens on tab 0; a value that is
            // present is used as given.
            int selectedTabIndex = ViewBag.SelectedTabIndex != null ? ViewBag.SelectedTabIndex : 0;
            bool isInCommittee = ViewBag.IsInCommittee;
            WriteLiteral("\r\n");
#nullable restore
#line (2,23)-(2,114) 3 "/Views/SuggestionComplaint/List.cshtml"
Write(Html.Kendo().TabStrip()
    .Name("tabstrip")
    .Animation(false)
    .Items(tabstrip => {
        // When MySuggestionsTab.Visible is false the tab is still added but hidden, so the
        // positions of later tabs do not shift.
        tabstrip.Add().Text(Localizer.Get("MySuggestionFeedback"))
            .LoadContentFrom("MySuggestions", "SuggestionComplaint")
            .Visible(Context.Session.GetViewDataHelper().ViewData.SuggestionComplaint.MySuggestionsTab.Visible);

        // The badge class on the sprite span is the hook the ready handler later finds with
        // .badge-danger, and the id prefix "tabindex" must match the one in the script.
        tabstrip.Add().Text(Localizer.Get("MyEvaluations")).SpriteCssClasses("badge badge-danger")
        .HtmlAttributes(new { id = "tabindex" + Context.Session.GetViewDataHelper().ViewData.SuggestionComplaint.MySuggestionAssignmentsTab.Index })
        .LoadContentFrom("MySuggestionAssignments", "SuggestionComplaint")
        .Visible(Context.Session.GetViewDataHelper().ViewData.SuggestionComplaint.MySuggestionAssignmentsTab.Visible);
    })

    .SelectedIndex(selectedTabIndex).Events(e =>
        {
            // Selecting a tab turns the overlay on.
            e.Select("showLoading");
            // Either ContentLoad or Activate turns it off again.
            e.ContentLoad("hideLoading");
            e.Activate("hideLoading");
        })
    );

#line default
#line hidden
#nullable disable
            // Both progress helpers defer their kendo.ui.progress call with setTimeout, so it runs
            // after the current tab event handler returns. The dictionary maps the criteria names
            // "name" and "category" to the CSS selectors that filterCards searches.
            WriteLiteral(@"
<script>
    function showLoading(e) {
        var tabstrip = e.sender;

        window.setTimeout(function(){
            kendo.ui.progress(tabstrip.element, true);
        });
    }
 
    function hideLoading(e) {
        var tabstrip = e.sender;
 
        window.setTimeout(function(){
            kendo.ui.progress(tabstrip.element, false);
        });
    }
    var propertyNameSelectorDictionary = {
        ""name"": "".name"",
        ""category"": "".category-holder""
    };

    $(document).ready(function () {
        $(""#main-container"").addClass(""with-tabbar"");
        if (");
#nullable restore
#line (39,13)-(39,117) 3 "/Views/SuggestionComplaint/List.cshtml"
// The count is emitted as a bare number inside the if condition, so a count of 0 leaves the badge
// without text.
Write(Context.Session.GetViewDataHelper().ViewData.SuggestionComplaint.MySuggestionAssignmentsTab.NotificationCount);

#line default
#line hidden
#nullable disable
            WriteLiteral(" != 0) {\r\n            $(\"#tabindex\" + ");
#nullable restore
#line (40,30)-(40,102) 3 "/Views/SuggestionComplaint/List.cshtml"
// The selector is built from the same Index as the tab's id, so both must use the
// same value. With Index 1 and count 3 the script runs $("#tabindex" +
// 1).find('.badge-danger').text(3).
Write(Context.Session.GetViewDataHelper().ViewData.SuggestionComplaint.MySuggestionAssignmentsTab.Index);

#line default
#line hidden
#nullable disable
            WriteLiteral(").find(\'.badge-danger\').text(");
#nullable restore
#line (40,76)-(40,180) 3 "/Views/SuggestionComplaint/List.cshtml"
// The same count is written again as the badge text, so both places read one session value.
Write(Context.Session.GetViewDataHelper().ViewData.SuggestionComplaint.MySuggestionAssignmentsTab.NotificationCount);

#line default
#line hidden
#nullable disable
            WriteLiteral(@");
        }
    });

    function filterCards(elementSelector, criterias) {
        filterElements(elementSelector, propertyNameSelectorDictionary, criterias);
    }

</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Localizer supplies the tab captions, and Html supplies the Kendo() builder used above.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
