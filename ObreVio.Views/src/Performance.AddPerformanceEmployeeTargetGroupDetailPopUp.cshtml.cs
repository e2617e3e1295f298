/*
 * Renders the add-detail popup for an employee target group as a modal fragment with its own page
 * script. The server writes model values into that script: whether condition operations are
 * allowed, the realization condition list, the reload and return URLs and the return tab index.
 * The form body is a partial view chosen by the detail's object type. When the user picks another
 * type in the combo box, the script reloads that partial into the container. Save posts the
 * serialized form to a weight-validation action first, and posts it to the add action only when
 * validation succeeds with an empty message.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using System;
    using System.Threading.Tasks;
    using Kendo.Mvc;
    using ObreVio.Objects;
    using ObreVio.Services.Client;
    using ObreVio.Lib;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    /// <summary>
    /// SHA256 checksums of the view and its _ViewImports, which tie this class to those two source
    /// files.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"6e9e527a2bac733958c33ec93e5d1c7f6f212cc05f44e5b95154e1cc7bff1b21", @"/Views/Performance/AddPerformanceEmployeeTargetGroupDetailPopUp.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_AddPerformanceEmployeeTargetGroupDetailPopUp : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.AddPerformanceEmployeeTargetGroupDetailPopUpDTO>
    {
        #pragma warning disable 169
        /// <summary>
        /// Holds the context of the tag helper element currently being rendered, from scope manager
        /// Begin to End.
        /// </summary>
        private TagHelperExecutionContext __tagHelperExecutionContext = null;
        private string __tagHelperStringValueBuffer = null;
#pragma warning disable 219
        private TagHelperRunner __tagHelperRunner = new TagHelperRunner();
#pragma warning restore 219
        private TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Creates the scope manager lazily on first use, wired to the page's start and end
        /// writing-scope callbacks, so that nested tag helper content is buffered instead of
        /// written straight out.
        /// </summary>
        private TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Helper instances for the single form element, created again on each render by
        /// CreateTagHelper.
        /// </summary>
        private Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning restore 169
        /// <summary>
        /// Writes the whole popup in document order: the script block, the modal header, the
        /// tag-helper form and then the footer buttons.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // An empty layout makes the response a bare fragment that can be dropped into a modal,
            // without the site layout around it.
            Layout = string.Empty;
            BeginContext(203, 239, true);
            WriteLiteral("\r\n    <script>\r\n    var mode = \"add\";\r\n    var cachedSelectedType = null;\r\n    var cachedSelectedCode = null;\r\n    var cachedSelectedCondition = null;\r\n    var cachedTargetValue = null;\r\n\r\n    $(document).ready(function () {\r\n        if (\'");
            EndContext();
            BeginContext(443, 82, false);
            // The bool is written through its string form, "True" or "False", inside a quoted JS
            // literal, so the script compares it with the string "True".
            Write(Model.InitialPerformanceEmployeeTargetGroupDetailForm.IsConditionOperationsAllowed);
            EndContext();
            BeginContext(525, 45, true);
            WriteLiteral("\' == \"True\") {\r\n            let conditions = ");
            EndContext();
            BeginContext(571, 103, false);
            // The condition list is emitted raw as a JSON array literal, and the ready handler
            // calls appendCondition once per element. An empty list produces no calls, and nothing
            // is emitted for the list unless the flag above is true.
            Write(Html.Raw(global::ObreVio.Services.Client.JsonHelper.ToJsonString(Model.InitialPerformanceEmployeeTargetGroupDetailForm.RealizationConditionList)));
            EndContext();
            BeginContext(674, 298, true);
            WriteLiteral(@";
            for (var i = 0; i < conditions.length; i++) {
                appendCondition(conditions[i]);
            }
        }
    })

    function onTargetObjectTypeComboBoxSelect(e) {
        var selectedTargetGroupDetailObjectType = getTypeCombobox().value();

        var url = '");
            EndContext();
            BeginContext(973, 143, false);
            // The combo box handler appends "&targetGroupObjectType=" to this URL. The reload is
            // well formed only if employeeTargetGroupCode ends up in the query string. For
            // example, code G1 gives
            // "...?employeeTargetGroupCode=G1&targetGroupObjectType=<type>".
            Write(Html.Raw(Url.Action("AddPerformanceEmployeeTargetGroupDetail", "Performance", new { employeeTargetGroupCode = Model.EmployeeTargetGroupCode })));
            EndContext();
            BeginContext(1116, 345, true);
            WriteLiteral(@"' + ""&targetGroupObjectType="" + selectedTargetGroupDetailObjectType;
        clearCache();
        $('#target-group-detail-container').load(url);
        populateRealizationConditionIfAllowed();
    }

    function refreshDefineTargetForm() {

        var performanceTab = $(""#performance-tabstrip"").data(""kendoTabStrip"").contentElement(");
            EndContext();
            BeginContext(1462, 20, false);
            // Index of the performance tab strip tab whose content element gets reloaded after the
            // popup closes.
            Write(Model.ReturnTabIndex);
            EndContext();
            BeginContext(1482, 29, true);
            WriteLiteral(");\r\n        var returnUrl = \"");
            EndContext();
            BeginContext(1512, 25, false);
            // ReturnUrl is JavaScript-encoded so it can sit inside a double-quoted JS string, and
            // null becomes an empty string. The script then requests returnUrl + "&returnUrl=" +
            // the URI-encoded returnUrl.
            Write(Html.Raw(System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(Model.ReturnUrl ?? string.Empty)));
            EndContext();
            BeginContext(1537, 346, true);
            WriteLiteral(@""";
        var actionUrl = returnUrl + ""&returnUrl="" + encodeURIComponent(returnUrl);
        loadWithProgress(performanceTab, actionUrl);
    }

    function validateAndAddPerformanceEmployeeTargetGroupWeight() {
        if (isFormValid(""add-performance-employee-target-group-details-form"")) {
            $.ajax({
                url: '");
            EndContext();
            BeginContext(1884, 73, false);
            // First step of Save. It runs only if isFormValid passes and gives three outcomes.
            // Success with a message shows the message and adds nothing. Success with an empty
            // message clears the label and calls the add step. Failure closes the window and shows
            // an error notification.
            Write(Url.Action("ValidatePerformanceEmployeeTargetGroupWeight", "Performance"));
            EndContext();
            BeginContext(1957, 1144, true);
            WriteLiteral(@"',
                type: 'POST',
                data: $('#add-performance-employee-target-group-details-form').serialize(),
                cache: false,
                success: function (result) {

                    if (result.IsSuccessful) {
                        if (result.Message != """") {
                            $('#validation-message-label')[0].innerHTML = result.Message;
                        }
                        else {
                            $('#validation-message-label')[0].innerHTML = """";
                            addPerformanceEmployeeTargetGroupDetail();
                        }
                    }
                    else {
                        closeWindowAndRefreshDefineTargetForm();
                        notification.show({ message: result.Message }, ""error"");
                    }
                },
                error: function (jqXHR, textStatus, errorThrown) {
                    alert(errorThrown);
                }
            });
        }

    }

    function addPerformanceEmployeeTargetGroupDetail() {

           $.ajax({
            url: '");
            EndContext();
            BeginContext(3102, 68, false);
            // Same action name as the reload URL, but with no route values. It receives the POSTed
            // form and returns IsSuccessful and Message. Success clears the label, closes and
            // refreshes; failure leaves the popup open with the message shown.
            Write(Url.Action("AddPerformanceEmployeeTargetGroupDetail", "Performance"));
            EndContext();
            BeginContext(3170, 1221, true);
            WriteLiteral(@"',
            type: 'POST',
            data: $('#add-performance-employee-target-group-details-form').serialize(),
            cache: false,
               success: function (result) {

                   if (result.IsSuccessful) {
                       $('#validation-message-label')[0].innerHTML = """";
                       closeWindowAndRefreshDefineTargetForm();
                       notification.show({ message: result.Message }, ""success"");
                   } else {
                        $('#validation-message-label')[0].innerHTML = result.Message;
                }
            },
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
            }
        });
    }
    </script>

<div class=""modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom"" role=""document"">

    <div class=""modal-content"">
        <div class=""modal-header"">
            <h5 class=""modal-title""></h5>
            <button type=""button"" class=""close"" data-dismiss=""modal"" aria-label=""Close"">
                <span aria-hidden=""true"">&times;</span>
            </button>
        </div>
        <div class=""modal-body"">
            ");
            EndContext();
            BeginContext(4391, 546, false);
            // Opens the form element scope. The lambda renders its inner content: the validation
            // label that the script writes into and the container that the combo box handler
            // reloads.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "6e9e527a2bac733958c33ec93e5d1c7f6f212cc05f44e5b95154e1cc7bff1b2113352", async() => {
                BeginContext(4519, 170, true);
                WriteLiteral("\r\n                <span class=\"k-tooltip-validation\" id=\"validation-message-label\"></span>\r\n                <div id=\"target-group-detail-container\">\r\n                    ");
                EndContext();
                BeginContext(4690, 202, false);
                // Partial name is the object type's string form plus "TargetGroupDetail", so type
                // X renders partial "XTargetGroupDetail" with the initial form as its model.
                Write(Html.Partial(Model.InitialPerformanceEmployeeTargetGroupDetailForm.PerformanceEmployeeTargetGroupDetail.ObjectType.ToString() + "TargetGroupDetail", Model.InitialPerformanceEmployeeTargetGroupDetailForm));

                EndContext();
                BeginContext(4892, 38, true);
                WriteLiteral("\r\n                </div>\r\n            ");
                EndContext();
            }
            );
            // Form helpers are attached in this order to the same context before it runs.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            // The id is the selector the script uses for isFormValid and serialize(), so renaming
            // it breaks both Save steps.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            // Turns the Kendo validator on and also records kendo-validator as a tag helper
            // attribute on the element.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // Runs all attached helpers. If none of them replaced the content, the child lambda is
            // run to produce the body.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // End pops this scope and returns the enclosing context, which is null at top level.
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(4937, 157, true);
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" onclick=\"closeWindowAndRefreshDefineTargetForm()\">");
            EndContext();
            BeginContext(5095, 29, false);
            // Button labels come from the injected localizer; Abort closes and refreshes without
            // saving.
            Write(Localizer.Get("Abort"));

            EndContext();
            BeginContext(5124, 135, true);
            WriteLiteral("</button>\r\n            <button type=\"button\" onclick=\"validateAndAddPerformanceEmployeeTargetGroupWeight()\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(5260, 28, false);
            Write(Localizer.Get("Save"));

            EndContext();
            BeginContext(5288, 51, true);
            WriteLiteral("</button>\r\n\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected properties are set before ExecuteAsync runs; Localizer, Url and Html are used
        /// in the page body.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Performance.AddPerformanceEmployeeTargetGroupDetailPopUpDTO> Html { get; private set; }
        /// <summary>
        /// Static, unchanging id and class attributes shared by every render of this page.
        /// </summary>
        private static readonly TagHelperAttribute __tagHelperAttribute_0 = new TagHelperAttribute("id", (Microsoft.AspNetCore.Html.HtmlString)(new Microsoft.AspNetCore.Html.HtmlString("add-performance-employee-target-group-details-form")), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_1 = new TagHelperAttribute("class", (Microsoft.AspNetCore.Html.HtmlString)(new Microsoft.AspNetCore.Html.HtmlString("employee-target-group-details-form")), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
