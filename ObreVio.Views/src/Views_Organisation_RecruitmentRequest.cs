/*
 * Renders the recruitment request page for a RecruitmentRootDTO model and holds the pieces its
 * markup uses. The tag helper fields and the lazily built scope manager support the form and
 * validator elements. Injected services are set on the page before it renders. The two private
 * methods configure a Kendo grid of PerRequestLanguageInfoDTO rows. The first defines the columns,
 * with headers from Localizer. The second defines an Ajax data source that loads the rows for the
 * current Model's id.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line 1 "/Views/_ViewImports.cshtml"
    using System;

    #line default
    #line hidden
    #line 2 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 4 "/Views/_ViewImports.cshtml"
    using System.Security.Claims;

    #line default
    #line hidden
    #line 5 "/Views/_ViewImports.cshtml"
    using System.Security.Principal;

    #line default
    #line hidden
    #line 6 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc;

    #line default
    #line hidden
    #line 7 "/Views/_ViewImports.cshtml"
    using Newtonsoft.Json;

    #line default
    #line hidden
    #line 8 "/Views/_ViewImports.cshtml"
    using Microsoft.Extensions.Localization;

    #line default
    #line hidden
    #line 9 "/Views/_ViewImports.cshtml"
    using System.Text.Encodings.Web;

    #line default
    #line hidden
    #line 10 "/Views/_ViewImports.cshtml"
    using Newtonsoft.Json.Linq;

    #line default
    #line hidden
    #line 11 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 12 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 13 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI;

    #line default
    #line hidden
    #line 14 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

    #line default
    #line hidden
    #line 15 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;

    #line default
    #line hidden
    #line 16 "/Views/_ViewImports.cshtml"
    using System.Net.Http;

    #line default
    #line hidden
    #line 17 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 18 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    #line 19 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http.Internal;

    #line default
    #line hidden
    #line 20 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 21 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.TagHelpers;

    #line default
    #line hidden
    #line 22 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewComponents;

    #line default
    #line hidden
    #line 23 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 24 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden
    #line 25 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #line 26 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 27 "/Views/_ViewImports.cshtml"
    using System.Timers;

    #line default
    #line hidden
    #line 1 "/Views/RootObject.cshtml"

    #line default
    #line hidden
    #line 2 "/Views/RootObject.cshtml"

    #line default
    #line hidden
    #line 3 "/Views/RootObject.cshtml"

    #line default
    #line hidden
    #line 4 "/Views/RootObject.cshtml"
    using ObreVio.Objects.Domain.Common;

    #line default
    #line hidden
    #line 5 "/Views/RootObject.cshtml"
    using ObreVio.Objects.Domain.Recruitment;

    #line default
    #line hidden
    #line 27 "/Views/Organisation/RecruitmentRequest.cshtml"

    #line default
    #line hidden
    #line 29 "/Views/Organisation/RecruitmentRequest.cshtml"

    #line default
    #line hidden
    #line 10 "/Views/Organisation/RecruitmentRequest.cshtml"

    #line default
    #line hidden
    #line 12 "/Views/Organisation/RecruitmentRequest.cshtml"

    #line default
    #line hidden
    #line 29 "/Views/Organisation/RecruitmentRequest.cshtml"

    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"9c2a42c42e62c40026bcaf185836382f627c5f6014d75f1b060ddb7100cdba99", @"/Views/Organisation/RecruitmentRequest.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public partial class Views_Organisation_RecruitmentRequest : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Recruitment.RecruitmentRootDTO>
    {
        /// <summary>
        /// Holds the state of the tag helper element currently being rendered, so the form and
        /// validator helpers can share it while their element is processed.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Scratch buffer for building a tag helper attribute value before it is handed to the
        /// helper.
        /// </summary>
        private System.String __tagHelperStringValueBuffer;
        /// <summary>
        /// Starts null and is filled only by the __tagHelperScopeManager getter, so it is never
        /// read directly.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Gives every read during a render the same scope manager, created on first access.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The null check runs on each access, but construction happens only the first
                // time; later reads return the cached instance.
                if (__backed__tagHelperScopeManager == null)
                {
                    // Wiring in StartTagHelperWritingScope and EndTagHelperWritingScope lets tag
                    // helper child content be written to its own buffer instead of straight into
                    // the page output.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Instances of the form, render-at-end-of-form and Kendo validator tag helpers, kept as
        /// fields so the render code can reuse them.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        /// <summary>
        /// Supplies the localized column titles in __RenderGridItem_Language, which reads it
        /// without a null check, so it must be injected before that method runs.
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
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to RecruitmentRootDTO, so lambda-based helpers on this page resolve against the
        /// page's model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<RecruitmentRootDTO> Html { get; private set; }
        #line hidden
        /// <summary>
        /// Runs the tag helpers attached to an element, in turn, against the current execution
        /// context.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Static and readonly, so every render of this page shares one id attribute. Because it is
        /// an HtmlString, the value is written as is, without further HTML encoding, inside double
        /// quotes.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("reqruitment-request-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// The order of the Bound calls fixes the left-to-right column order: language code,
        /// language name, reading, writing, then speaking level.
        /// </summary>
        private void __RenderGridItem_Language(GridColumnFactory<PerRequestLanguageInfoDTO> columns)
        {
            #line 144 "/Views/Organisation/RecruitmentRequest.cshtml"
 // Each column binds through a nested member such as Language.Code. All five share the
 // language-grid-item class, so styles or scripts can target every cell in the grid alike.
 columns.Bound(c => c.Language.Code).HtmlAttributes(new { @class = "language-grid-item" });

            
            #line default
            #line hidden
            #line 145 "/Views/Organisation/RecruitmentRequest.cshtml"
 // Like the code column, this one sets no Title, so its header comes from the grid's default for
 // the bound member rather than from Localizer.
 columns.Bound(c => c.Language.Name).HtmlAttributes(new { @class = "language-grid-item" });

            
            #line default
            #line hidden
            #line 146 "/Views/Organisation/RecruitmentRequest.cshtml"
 // The three skill-level columns take their headers from Localizer.Get, so header text follows the
 // current localization while the bound Name values are shown as stored.
 columns.Bound(c => c.ReadingLevel.Name).Title(Localizer.Get("Reading")).HtmlAttributes(new { @class = "language-grid-item" });

            
            #line default
            #line hidden
            #line 147 "/Views/Organisation/RecruitmentRequest.cshtml"
 columns.Bound(c => c.WritingLevel.Name).Title(Localizer.Get("Writing")).HtmlAttributes(new { @class = "language-grid-item" });

            
            #line default
            #line hidden
            #line 148 "/Views/Organisation/RecruitmentRequest.cshtml"
 columns.Bound(c => c.SpeakingLevel.Name).Title(Localizer.Get("Speaking")).HtmlAttributes(new { @class = "language-grid-item" });

            
            #line default
            #line hidden
        }
        /// <summary>
        /// Configures where the language grid gets its rows, as opposed to which columns it shows.
        /// </summary>
        private void __RenderGridItem_Language1(DataSourceBuilder<PerRequestLanguageInfoDTO> dataSource)
        {
            #line 151 "/Views/Organisation/RecruitmentRequest.cshtml"
            // In Ajax mode, the grid fetches its rows by calling the server action instead of
            // reading data embedded in the page. PageSize(50) limits each page to 50 rows.
            dataSource.Ajax().Read(read =>
             {
                 // Sends the model's id as the RecruitmentRequestId route value to the
                 // _GetLanguages action on Common. For example, Model.Id 17 sends 17 and Model.Id
                 // 0 sends 0. Model is dereferenced here, so it must be non-null when the grid is
                 // built.
                 read.Action("_GetLanguages", "Common", new { RecruitmentRequestId = Model.Id != 0 ? Model.Id : 0 });            
             }).PageSize(50);

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
