/*
 * Renders a modal dialog that greets the user with the configured product name, asks whether they
 * want an in-app tour, and embeds a browser script that builds that tour with introJs.
 * ExecuteAsync writes the markup strictly in document order, alternating fixed literal chunks with
 * localized texts taken from the injected Localizer. The modal body goes through a form element
 * whose tag helpers are collected in an execution context, run, and only then written out. In the
 * browser, startTour adds one tour step per menu element actually present on the page and picks
 * collapsed or expanded menu anchors from the body's menu-collapsed class. The injected properties
 * at the end must be populated before ExecuteAsync runs, since nothing here checks them for null.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    #line 1 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    #line 5 "/Views/_ViewImports.cshtml"
    using Microsoft.Extensions.Localization;

    #line default
    #line hidden
    #line 7 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc;

    #line default
    #line hidden
    #line 8 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #line 9 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden
    #line 10 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.Extensions;

    #line default
    #line hidden
    #line 15 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;

    #line default
    #line hidden
    #line 16 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Configuration;

    #line default
    #line hidden
    #line 17 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Controllers;

    #line default
    #line hidden
#line 19 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects;

#line default
#line hidden
#line 21 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 25 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.RazorPages;

#line default
#line hidden
    using Microsoft.AspNetCore.Http.Features;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Razor;
#line 2 "/Views/Home/ProductTour.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 5 "/Views/Home/ProductTour.cshtml"

#line default
#line hidden
    /// <summary>
    /// Each attribute pairs a SHA256 hash with the path of a view source file this class was built
    /// from, so the Razor hosting layer can tell whether those sources have changed since; one
    /// entry covers the page itself and one covers the shared imports file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"cd39805d22e1d0829a2deb522a082255d2e5c52f0123b3fbaad8847184dbc9c9", @"/Views/Home/ProductTour.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_ProductTour : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Static and shared by every render: the form's id attribute is wrapped in HtmlString so
        /// its value is emitted verbatim without a second encoding pass, and it is written in
        /// double quotes.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("product-tour-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        /// <summary>
        /// Points at the context of the tag helper element currently being processed; it is
        /// reassigned from the scope manager's Begin and End, so it is only meaningful between
        /// those two calls.
        /// </summary>
        private TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper registered on an execution context, letting each one shape the
        /// shared output before it is written.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Built on first access rather than in a field initializer because it needs the page's
        /// StartTagHelperWritingScope and EndTagHelperWritingScope methods, which redirect writes
        /// into a buffer while child content is produced.
        /// </summary>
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
        /// <summary>
        /// Set in ExecuteAsync just before being added to the form's context; the three helper
        /// fields are reused per render and hold no state between renders beyond the last instances
        /// created.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// Kendo helper bound to the kendo-validator attribute on the form; its IsEnabled flag is
        /// set from the page source before the helpers run.
        /// </summary>
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Produces the whole response in one pass: a literal modal header, the
        /// tag-helper-processed form holding the logo, welcome line and question, the footer
        /// buttons, and finally the script block. Each BeginContext(offset, length, isLiteral)
        /// marks the position and size of a chunk in the page source and must be closed by
        /// EndContext before the next chunk starts, otherwise the context stack used for
        /// diagnostics gets out of step.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // An empty layout name means no layout page wraps this output, so the response is only
            // the modal fragment, suitable for loading into an existing page.
            Layout = string.Empty;
            BeginContext(72, 479, true);
            WriteLiteral(@"
<div class=""modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom"" role=""document"">
    <div class=""modal-content"" id=""confirm-info-record"">
        <div class=""modal-header"">
            <h5 class=""modal-title""></h5>
            <button type=""button"" class=""close"" data-dismiss=""modal"" aria-label=""Close"">
                <span aria-hidden=""true"">&times;</span>
            </button>
        </div>
        <div class=""modal-body"">
            ");
            EndContext();
            BeginContext(551, 979, false);
            // Begin pushes a new execution context for the form element; the async lambda is its
            // child content and is not executed here, only later when the runner or
            // SetOutputContentAsync asks for it. The lambda contains no await, which is why CS1998
            // is suppressed around this method.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "cd39805d22e1d0829a2deb522a082255d2e5c52f0123b3fbaad8847184dbc9c95913", async() => {
                BeginContext(603, 107, true);
                WriteLiteral("\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group icon-container col\">\r\n");
                EndContext();
                BeginContext(914, 24, true);
                WriteLiteral("                        ");
                EndContext();
                BeginContext(939, 20, false);
#line 22 "/Views/Home/ProductTour.cshtml"
                       // Html is the injected helper; the extension's result is written into the
                       // first form row, inside the icon container div.
                       Write(Html.HrProductLogo());

#line default
#line hidden
                EndContext();
                BeginContext(959, 174, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group title col\">\r\n                        ");
                EndContext();
                BeginContext(1134, 99, false);
#line 26 "/Views/Home/ProductTour.cshtml"
                   // The localized text is used as the format pattern and ProductName is supplied
                   // as argument {0}; a pattern containing a placeholder such as {1} with no
                   // matching argument makes string.Format throw FormatException and aborts the
                   // render.
                   Write(string.Format((string)Localizer.Get("WelcomeTo"), ConfigurationHelper.WebApiProductConf.ProductName));

#line default
#line hidden
                EndContext();
                BeginContext(1233, 176, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group message col\">\r\n                        ");
                EndContext();
                BeginContext(1410, 47, false);
#line 30 "/Views/Home/ProductTour.cshtml"
                   // The cast selects the string overload of Write, which passes the value through
                   // the page's HTML encoder before output.
                   Write((string)Localizer.Get("WouldYouLikeToTourInApp"));

#line default
#line hidden
                EndContext();
                BeginContext(1457, 66, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            ");
                EndContext();
            }
            );
            // The helpers are created only after Begin, because each must be added to the context
            // that Begin returned; adding them to a previous context would attach them to the
            // wrong element.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            // Adds the id to the element's output attributes as plain HTML, independent of any tag
            // helper property.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // The value comes from the page source, where the attribute is written with a literal
            // true.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = 
#line 15 "/Views/Home/ProductTour.cshtml"
                                                             true;

#line default
#line hidden
            // Records the bound kendo-validator attribute on the context so helpers that inspect
            // the element's attributes see it alongside id.
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // Helpers run in their registered order and may rewrite tag name, attributes or
            // content of the shared output.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // Only when no helper replaced the content does the child-content lambda run and
            // become the element body; if a helper set its own content, the logo and text rows are
            // never rendered.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished form element, including the start tag, attributes, body and end
            // tag, into the page's output.
            Write(__tagHelperExecutionContext.Output);
            // End pops the form's context and returns the enclosing one, which here is null
            // because the form is not nested inside another tag helper element.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(1530, 128, true);
            // The Abort button only carries data-dismiss="modal", so closing is left to the modal
            // script on the client and nothing is posted to the server.
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(1659, 29, false);
#line 58 "/Views/Home/ProductTour.cshtml"
                                                                    Write((string)Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(1688, 95, true);
            // The primary button calls startTour, the function defined in the script block written
            // below, so the script must stay in the same response as this button.
            WriteLiteral("</button>\r\n            <button type=\"button\" onclick=\"startTour();\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(1784, 32, false);
#line 59 "/Views/Home/ProductTour.cshtml"
                                                                                                      Write((string)Localizer.Get("OfCourse"));

#line default
#line hidden
            EndContext();
            BeginContext(1816, 455, true);
            // startTour closes the dialog, scrolls to the top and locks body scrolling while the
            // tour runs; the onexit handler sets overflow back to auto so the page scrolls again
            // after the tour ends or is dismissed. isMenuCollapsed is read once, before any step
            // is added, so all later element choices use the menu state at the moment the tour
            // starts.
            WriteLiteral(@"</button>
        </div>
    </div>

</div>

<script>
    function startTour() {
        closeWindow();
        window.scrollTo(0, 0);
        document.body.style.overflow = ""hidden"";

        var isMenuCollapsed = $(""body"").hasClass(""menu-collapsed"");

        var intro = introJs();
        intro.onexit(function () {
            document.body.style.overflow = ""auto"";
        });

        intro.setOptions({
            nextLabel: '");
            EndContext();
            BeginContext(2272, 28, false);
#line 81 "/Views/Home/ProductTour.cshtml"
                  // Each label is written between single quotes inside a JavaScript object
                  // literal, so the localized text becomes part of that string literal exactly as
                  // the encoder emitted it.
                  Write((string)Localizer.Get("Next"));

#line default
#line hidden
            EndContext();
            BeginContext(2300, 28, true);
            WriteLiteral("\',\r\n            prevLabel: \'");
            EndContext();
            BeginContext(2329, 32, false);
#line 82 "/Views/Home/ProductTour.cshtml"
                  Write((string)Localizer.Get("Previous"));

#line default
#line hidden
            EndContext();
            BeginContext(2361, 28, true);
            WriteLiteral("\',\r\n            skipLabel: \'");
            EndContext();
            BeginContext(2390, 30, false);
#line 83 "/Views/Home/ProductTour.cshtml"
                  Write((string)Localizer.Get("Finish"));

#line default
#line hidden
            EndContext();
            BeginContext(2420, 28, true);
            WriteLiteral("\',\r\n            doneLabel: \'");
            EndContext();
            BeginContext(2449, 35, false);
#line 84 "/Views/Home/ProductTour.cshtml"
                  Write((string)Localizer.Get("IUnderstand"));

#line default
#line hidden
            EndContext();
            BeginContext(2484, 273, true);
            // With showStepNumbers and showProgress the tour shows a step counter and progress
            // bar, clicks on the overlay end the tour, and the highlighted elements stay
            // clickable. Each step is added only when its element exists, since an empty jQuery
            // result has length 0; steps appear in the order they are added here.
            WriteLiteral("\',\r\n            showStepNumbers: true,\r\n            showProgress: true,\r\n            disableInteraction: false,\r\n            exitOnOverlayClick: true\r\n        });\r\n        if ($(\'#homeL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#homeL\", intro: \'");
            EndContext();
            BeginContext(2758, 38, false);
#line 91 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("HomeOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(2796, 129, true);
            // The same guard pattern repeats for each menu entry: a page without #leaveL simply
            // gets a shorter tour, and the remaining steps keep their order.
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#leaveL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#leaveL\", intro: \'");
            EndContext();
            BeginContext(2926, 37, false);
#line 94 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("LeaveBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(2963, 133, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#financeL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#financeL\", intro: \'");
            EndContext();
            BeginContext(3097, 41, false);
#line 97 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("FinanceOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(3138, 141, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#performanceL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#performanceL\", intro: \'");
            EndContext();
            BeginContext(3280, 45, false);
#line 100 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("PerformanceOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(3325, 137, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#educationL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#educationL\", intro: \'");
            EndContext();
            BeginContext(3463, 43, false);
#line 103 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("EducationOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(3506, 143, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#personalInfoL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#personalInfoL\", intro: \'");
            EndContext();
            BeginContext(3650, 46, false);
#line 106 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("PersonalInfoOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(3696, 145, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#schedulerInfoL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#schedulerInfoL\", intro: \'");
            EndContext();
            BeginContext(3842, 43, false);
#line 109 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("SchedulerOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(3885, 143, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#organisationL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#organisationL\", intro: \'");
            EndContext();
            BeginContext(4029, 46, false);
#line 112 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("OrganisationOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(4075, 218, true);
            // For menu entries that have two anchors the guard passes if either exists, but the
            // step target is chosen by isMenuCollapsed alone. For example, with menu-collapsed on
            // the body and #sharedDocsCollapsed present, the step targets #sharedDocsCollapsed;
            // without the class it targets #sharedDocsL.
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#sharedDocsCollapsed\').length || $(\'#sharedDocsL\').length) {\r\n            intro.addStep({ position: \"right\", element: isMenuCollapsed ? \"#sharedDocsCollapsed\" : \"#sharedDocsL\", intro: \'");
            EndContext();
            BeginContext(4294, 44, false);
#line 115 "/Views/Home/ProductTour.cshtml"
                                                                                                                                                                                                     Write((string)Localizer.Get("SharedDocsOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(4338, 254, true);
            // Follows the same two-anchor rule as the shared documents step, switching between the
            // collapsed and expanded suggestion and complaint entries.
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#suggestionComplaintCollapsed\').length || $(\'#suggestionComplaintL\').length) {\r\n            intro.addStep({ position: \"right\", element: isMenuCollapsed ? \"#suggestionComplaintCollapsed\" : \"#suggestionComplaintL\", intro: \'");
            EndContext();
            BeginContext(4593, 53, false);
#line 118 "/Views/Home/ProductTour.cshtml"
                                                                                                                                                                                                                                                                         Write((string)Localizer.Get("SuggestionComplaintOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(4646, 198, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#debitCollapsed\').length || $(\'#debitL\').length) {\r\n            intro.addStep({ position: \"right\", element: isMenuCollapsed ? \"#debitCollapsed\" : \"#debitL\", intro: \'");
            EndContext();
            BeginContext(4845, 39, false);
#line 121 "/Views/Home/ProductTour.cshtml"
                                                                                                                                                                                     Write((string)Localizer.Get("DebitOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(4884, 198, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#photoCollapsed\').length || $(\'#photoL\').length) {\r\n            intro.addStep({ position: \"right\", element: isMenuCollapsed ? \"#photoCollapsed\" : \"#photoL\", intro: \'");
            EndContext();
            BeginContext(5083, 39, false);
#line 124 "/Views/Home/ProductTour.cshtml"
                                                                                                                                                                                     Write((string)Localizer.Get("PhotoOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(5122, 194, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#helpCollapsed\').length || $(\'#helpL\').length) {\r\n            intro.addStep({ position: \"right\", element: isMenuCollapsed ? \"#helpCollapsed\" : \"#helpL\", intro: \'");
            EndContext();
            BeginContext(5317, 38, false);
#line 127 "/Views/Home/ProductTour.cshtml"
                                                                                                                                                                                   Write((string)Localizer.Get("HelpOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(5355, 137, true);
            // The search box and user info steps have no collapsed variant, so they target one
            // fixed element each and are placed last in the tour.
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#searchboxL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#searchboxL\", intro: \'");
            EndContext();
            BeginContext(5493, 43, false);
#line 130 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("SearchBoxOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(5536, 135, true);
            WriteLiteral("\' });\r\n        }\r\n        if ($(\'#userInfoL\').length) {\r\n            intro.addStep({ position: \"right\", element: \"#userInfoL\", intro: \'");
            EndContext();
            BeginContext(5672, 42, false);
#line 133 "/Views/Home/ProductTour.cshtml"
                                                                        Write((string)Localizer.Get("UserInfoOnBoarding"));

#line default
#line hidden
            EndContext();
            BeginContext(5714, 58, true);
            // start runs only after every step has been added; if no guarded element was found,
            // the tour starts with an empty step list.
            WriteLiteral("\' });\r\n        }\r\n        intro.start();\r\n    }\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with RazorInject are filled by the view activator before ExecuteAsync;
        /// Localizer supplies every translated text in this page and is used for all Get calls
        /// above.
        /// </summary>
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
        /// <summary>
        /// Typed to dynamic to match the page's model type; it is the target of the HrProductLogo
        /// extension call in the first form row.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
