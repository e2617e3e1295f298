/*
 * Renders one employee's performance-evaluation form as a fragment with no layout, followed by the
 * inline script that drives it. ExecuteAsync opens a form element through tag helpers. Its body
 * lambda writes, in order: the profile card, the general scoring, an optional evaluator-results
 * link, the target-group partial chosen by the form's Mode, and the footer buttons. Server values
 * are then written straight into the script: settings flags, IDs and action URLs. In the browser,
 * that script recalculates the score on load, posts the serialized form to save or confirm
 * actions, and reloads the tab content afterwards.
 */
#pragma checksum "/Views/Performance/EvaluationEvaluateForm.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "9177a3c375ae5692c6a663b537375663ea62f3c7bedc9e93c2cd64d15a3cf697"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Kendo.Mvc;
    using ObreVio.Objects.Domain.Performance;
    using ObreVio.Objects.Enums.Performance;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.Razor;
    #line 3 "/Views/Performance/EvaluationEvaluateForm.cshtml"
    using ObreVio.B2E.UI;
    
    #line default
    #line hidden
    /// <summary>
    /// These attributes pair the page with the SHA256 hashes of its view and of the shared imports,
    /// which lets the hosting layer match this class to those source files.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"9177a3c375ae5692c6a663b537375663ea62f3c7bedc9e93c2cd64d15a3cf697", @"/Views/Performance/EvaluationEvaluateForm.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_EvaluationEvaluateForm : Microsoft.AspNetCore.Mvc.Razor.RazorPage<PerformanceEvaluationRootDTO>
    {
        /// <summary>
        /// Holds the context of the tag-helper element being rendered. The scope manager's Begin
        /// sets it and End restores it, so it is only valid between those two calls in
        /// ExecuteAsync.
        /// </summary>
        private TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// One instance per tag helper attached to the form element; each is created fresh in
        /// ExecuteAsync before the runner executes the element.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;

        /// <summary>
        /// Built on first access rather than in a field initializer because it needs the page's own
        /// StartTagHelperWritingScope and EndTagHelperWritingScope callbacks, which capture child
        /// content into buffers.
        /// </summary>
        private TagHelperScopeManager __tagHelperScopeManager {
            get {
                // The null check keeps a single manager per page instance, so nested Begin and End
                // calls share one stack of scopes.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        #line hidden
        /// <summary>
        /// Supplies every translated label and alert text used below through Get with a resource
        /// key.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        #line hidden
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        #line hidden
        /// <summary>
        /// Url builds every Performance controller action path that the inline script calls or
        /// loads.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        #line hidden
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        #line hidden
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        #line hidden
        /// <summary>
        /// Typed to the page model; used here for partial views and for Raw output inside the
        /// script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<PerformanceEvaluationRootDTO> Html { get; private set; }
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in one pass: a leading literal, the form element through the
        /// tag-helper pipeline, then the script block. Model and its PerformanceEvaluationForm must
        /// be non-null, because both are dereferenced without checks throughout.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // An empty Layout means the page renders without a layout, which suits the script,
            // since it loads this output into a tab content element rather than as a full page.
            Layout = string.Empty;

            
            // Each BeginContext and EndContext pair marks a source position and length in the
            // view, plus whether the span is literal text; the pairs only bracket writes and
            // change no output.
            BeginContext(174, 4, true);
            WriteLiteral("\r\n\r\n");
            EndContext();
            BeginContext(178, 3470, false);
            // Opens the form's tag-helper scope. The lambda is not run here: it runs when a tag
            // helper asks for child content, or when SetOutputContentAsync is called further down.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "9177a3c375ae5692c6a663b537375663ea62f3c7bedc9e93c2cd64d15a3cf6976160", async() => {
                BeginContext(262, 106, true);
                WriteLiteral("\r\n\r\n    <div class=\"tabstrip-content-wrapper\">\r\n\r\n        <div class=\"left-content-wrapper\">\r\n            ");
                EndContext();
                BeginContext(369, 95, false);
                // The profile card partial gets only the evaluated employee's card data, not the
                // whole form.
                Write(Html.Partial("~/Views/Employee/EmployeeProfileCard.cshtml", Model.EvaluatedEmployeeProfileCard));
                EndContext();
                BeginContext(464, 112, true);
                // The print control calls the browser's window.print directly and needs no server
                // round trip.
                WriteLiteral("\r\n            <div class=\"print-performance-page\" onclick=\"window.print();\"><i class=\"logo-print-text\" /> <span>");
                EndContext();
                BeginContext(577, 37, false);
                Write(Localizer.Get("PrintThisPage"));
                EndContext();
                BeginContext(614, 90, true);
                WriteLiteral("</span></div>\r\n        </div>\r\n\r\n        <div class=\"general-score-wrapper\">\r\n            ");
                EndContext();
                BeginContext(705, 73, false);
                // The general scoring partial receives the full evaluation form, which is also the
                // model passed to every target-group partial below.
                Write(Html.Partial("EvaluationGeneralScoring", Model.PerformanceEvaluationForm));
                EndContext();
                BeginContext(778, 65, true);
                WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"right-content-wrapper\">\r\n");
                EndContext();
                // The evaluator-results link appears only when two conditions both hold. The
                // global setting must allow it, and the current evaluator's group type must be
                // UpperSupervisor.
                if (SettingsHelper.Instance.UpperSupervisorCanBeSeeOtherEvaluatorsResults)
                {
                    if (Model.PerformanceEvaluationForm.EvaluatorGroupType == EvaluatorTypeEnum.UpperSupervisor)
                    {
                        BeginContext(1038, 92, true);
                        WriteLiteral("                <div class=\"pt-3\">\r\n                    <span class=\"evaluator-results-link\"");
                        EndContext();
                        // Builds the onclick attribute from seven pieces: three literal
                        // punctuation parts and three model values. For example, interim period
                        // 12, interim period employee 345 and employee code 678 give
                        // showEvaluatorResultsPopUp(12, 345, 678).
                        BeginWriteAttribute("onclick", " onclick=\"", 1130, "\"", 1394, 7);
                        WriteAttributeValue("", 1140, "showEvaluatorResultsPopUp(", 1140, 26, true);
                        WriteAttributeValue("", 1166, Model.PerformanceEvaluationForm.PerformanceEmployee.InterimPeriod.InterimPeriodId, 1166, 82, false);
                        WriteAttributeValue("", 1248, ",", 1248, 1, true);
                        // The leading space argument places a blank after each comma, so the call
                        // reads "12, 345" rather than "12,345".
                        WriteAttributeValue(" ", 1249, Model.PerformanceEvaluationForm.PerformanceEmployee.InterimPeriodEmployeeId, 1250, 76, false);
                        WriteAttributeValue("", 1326, ",", 1326, 1, true);
                        WriteAttributeValue(" ", 1327, Model.PerformanceEvaluationForm.PerformanceEmployee.EmployeeCode, 1328, 65, false);
                        WriteAttributeValue("", 1393, ")", 1393, 1, true);
                        EndWriteAttribute();
                        BeginContext(1395, 40, true);
                        WriteLiteral("><i class=\"logo-information-circle\"></i>");
                        EndContext();
                        BeginContext(1436, 44, false);
                        Write(Localizer.Get("ShowEvaluatorResults"));
                        EndContext();
                        BeginContext(1480, 33, true);
                        WriteLiteral("</span>\r\n                </div>\r\n");
                        EndContext();
                    }
                }
                // Each editing mode and its LastConfirm variant share one partial, so a confirmed
                // form keeps the same layout. Any other Mode value renders no target-group section
                // at all.
                if (Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.Self || Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.SelfLastConfirm)
                {
                    BeginContext(1749, 74, false);
                    Write(Html.Partial("SelfEvaluatorTargetGroups", Model.PerformanceEvaluationForm));
                    EndContext();
                }
                else if (Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.Supervisor || Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.SupervisorLastConfirm)
                {
                    BeginContext(2077, 80, false);
                    Write(Html.Partial("SupervisorEvaluatorTargetGroups", Model.PerformanceEvaluationForm));
                    EndContext();
                }
                else if (Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.OtherEvaluator || Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.OtherEvaluatorLastConfirm)
                {
                    BeginContext(2419, 75, false);
                    Write(Html.Partial("OtherEvaluatorTargetGroups", Model.PerformanceEvaluationForm));
                    EndContext();
                }
                BeginContext(2511, 183, true);
                WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"footer-wrapper\">\r\n            <div class=\"form-group\">\r\n                <button type=\"button\" class=\"k-button\" onclick=\"closeEvaluationForm()\">");
                EndContext();
                BeginContext(2695, 29, false);
                Write(Localizer.Get("Abort"));
                EndContext();
                BeginContext(2724, 11, true);
                WriteLiteral("</button>\r\n");
                EndContext();
                // The last-confirm button depends only on the LastConfirm flag, not on Mode, so it
                // can appear alongside the save buttons.
                if (Model.PerformanceEvaluationForm.LastConfirm)
                {
                    BeginContext(2821, 120, true);
                    WriteLiteral("                    <button type=\"button\" class=\"k-button k-dark\" onclick=\"lastConfirmEvaluations()\">Son Onay</button>\r\n");
                    EndContext();
                }
                // Save and confirm-and-send appear only in the three editing modes. The
                // LastConfirm variants get neither button, which leaves Abort and possibly the
                // last-confirm button.
                if (Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.Self || Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.Supervisor || Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.OtherEvaluator)
                {
                    BeginContext(3270, 104, true);
                    WriteLiteral("                    <button type=\"button\" class=\"k-button k-dark\" onclick=\"saveAndConfirmEvaluations()\">");
                    EndContext();
                    BeginContext(3375, 38, false);
                    Write(Localizer.Get("ConfirmAndSend"));
                    EndContext();
                    BeginContext(3413, 108, true);
                    WriteLiteral("</button>\r\n                    <button type=\"button\" class=\"k-button k-primary\" onclick=\"saveEvaluations()\">");
                    EndContext();
                    BeginContext(3522, 35, false);
                    Write(Localizer.Get("SaveChanges"));
                    EndContext();
                    BeginContext(3557, 11, true);
                    WriteLiteral("</button>\r\n");
                    EndContext();
                }
                BeginContext(3587, 54, true);
                WriteLiteral("\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n\r\n");
                EndContext();
            }
            );
            // The tag helpers are created and added only after the scope and its body lambda are
            // registered; the runner then executes every helper added to this context.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            // These two static attributes give the form its class and its id. The script selects
            // the form by that id for serializing, scoring and finding disabled inputs.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            // Enabling the Kendo validator also records a kendo-validator attribute on the
            // element, so it appears in the tag-helper attribute list.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no helper supplied its own content, the body lambda runs now, so the form's inner
            // markup is always produced.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End pops this scope and restores the previous execution context; it must follow the
            // Write so the output belongs to the right element.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(3648, 380, true);
            // The script opens with a score refresh on document ready. It briefly removes disabled
            // attributes because jQuery serialization skips disabled inputs, then restores them
            // after calculating.
            WriteLiteral(@"

<script>

    $(document).ready(function () {
        refreshPerformanceScore();
    })

    function refreshPerformanceScore() {
        // remove disabled attributes from form temporarily so that when we serialize the form, input values will be read
        var disabledInputs = $(""#evaluation-evaluate-form :input:disabled"").removeAttr('disabled');

        if (""");
            EndContext();
            BeginContext(4030, 43, false);
#line 33 "/Views/Performance/EvaluationEvaluateForm.cshtml"
        // A C# bool renders as "True" or "False", and the script compares that text. With
        // WeightValueByTarget true and ScoreScale true it calls
        // calculateTargetBasedPerformanceScoreForScore; with both false it calls
        // calculateTargetGroupBasedPerformanceScoreForScale.
        Write(SettingsHelper.Instance.WeightValueByTarget);

#line default
#line hidden
            EndContext();
            BeginContext(4074, 35, true);
            WriteLiteral("\" == \"True\") {\r\n\r\n            if (\"");
            EndContext();
            BeginContext(4111, 42, false);
#line 35 "/Views/Performance/EvaluationEvaluateForm.cshtml"
            // ScoreScale picks the score-based or scale-based calculator inside the target-based
            // branch.
            Write(Model.PerformanceEvaluationForm.ScoreScale);

#line default
#line hidden
            EndContext();
            BeginContext(4154, 296, true);
            WriteLiteral(@""" == ""True"") {
                calculateTargetBasedPerformanceScoreForScore(""#evaluation-evaluate-form"");
            }
            else {
                calculateTargetBasedPerformanceScoreForScale(""#evaluation-evaluate-form"");
            }
        }
        else {

            if (""");
            EndContext();
            BeginContext(4452, 42, false);
#line 41 "/Views/Performance/EvaluationEvaluateForm.cshtml"
            // The same ScoreScale test selects between the two target-group-based calculators.
            Write(Model.PerformanceEvaluationForm.ScoreScale);

#line default
#line hidden
            EndContext();
            BeginContext(4495, 387, true);
            WriteLiteral(@""" == ""True"") {
                calculateTargetGroupBasedPerformanceScoreForScore(""#evaluation-evaluate-form"");
            }
            else {
                calculateTargetGroupBasedPerformanceScoreForScale(""#evaluation-evaluate-form"");
            }
        }

        disabledInputs.attr('disabled', 'disabled');
    }



    function saveEvaluations() {
        if (""");
            EndContext();
            BeginContext(4883, 42, false);
#line 55 "/Views/Performance/EvaluationEvaluateForm.cshtml"
            // In saveEvaluations the empty-score alert has no else branch. The alert shows when
            // ScoreScale is true and inputs are empty, and the POST below is still sent
            // afterwards.
            Write(Model.PerformanceEvaluationForm.ScoreScale);

#line default
#line hidden
            EndContext();
            BeginContext(4925, 64, true);
            WriteLiteral("\" == \"True\" && formHasEmptyScoreInputs()) {\r\n            alert(\'");
            EndContext();
            BeginContext(4990, 61, false);
#line 56 "/Views/Performance/EvaluationEvaluateForm.cshtml"
            Write(Html.Raw(Localizer.Get("UnevaluatedTargetsSaveAlert").ToString()));

#line default
#line hidden
            EndContext();
            BeginContext(5051, 54, true);
            WriteLiteral("\');\r\n        }\r\n\r\n        $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(5106, 44, false);
#line 59 "/Views/Performance/EvaluationEvaluateForm.cshtml"
             // The save posts the serialized form. On success it shows a notification and reloads
             // the form in its current mode. On failure it writes the server message into the
             // #error-message element.
             Write(Url.Action("SaveEvaluations", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(5150, 686, true);
            WriteLiteral(@"',
            type: 'POST',
            data: $('#evaluation-evaluate-form').serialize(),
            cache: false,
            success: function (result) {
                if (result.IsSuccessful) {
                    notification.show({ message: result.Message }, ""success"");
                    refreshEvaluationEvaluateForm();
                }
                else {
                    $('#error-message')[0].innerHTML = result.Message;
                }
            },
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
            }
        });
    }

    function saveAndConfirmEvaluations() {
        if (""");
            EndContext();
            BeginContext(5837, 42, false);
#line 79 "/Views/Performance/EvaluationEvaluateForm.cshtml"
            // In saveAndConfirmEvaluations the same check sits before an else, so when ScoreScale
            // is true and any score is empty, the alert shows and nothing is posted.
            Write(Model.PerformanceEvaluationForm.ScoreScale);

#line default
#line hidden
            EndContext();
            BeginContext(5879, 64, true);
            WriteLiteral("\" == \"True\" && formHasEmptyScoreInputs()) {\r\n            alert(\'");
            EndContext();
            BeginContext(5944, 71, false);
#line 80 "/Views/Performance/EvaluationEvaluateForm.cshtml"
            Write(Html.Raw(Localizer.Get("UnevaluatedTargetsSaveAndConFirmAlert").ToString()));

#line default
#line hidden
            EndContext();
            BeginContext(6015, 76, true);
            WriteLiteral("\');\r\n        }\r\n        else {\r\n            $.ajax({\r\n                url: \'");
            EndContext();
            BeginContext(6092, 54, false);
#line 83 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                 // A successful confirm reloads through refreshEvaluationEvaluateFormWithNotEdit,
                 // which switches the page to the LastConfirm variant of the current mode.
                 Write(Url.Action("SaveAndConfirmEvaluations", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(6146, 801, true);
            WriteLiteral(@"',
                type: 'POST',
                data: $('#evaluation-evaluate-form').serialize(),
                cache: false,
                success: function (result) {
                    if (result.IsSuccessful) {
                        notification.show({ message: result.Message }, ""success"");
                        refreshEvaluationEvaluateFormWithNotEdit();
                    }
                    else {
                        $('#error-message')[0].innerHTML = result.Message;
                    }
                },
                error: function (jqXHR, textStatus, errorThrown) {
                    alert(errorThrown);
                }
            });
        }

    }

    function lastConfirmEvaluations() {

         $.ajax({
                url: '");
            EndContext();
            BeginContext(6948, 51, false);
#line 106 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                 // Last confirm sends no form body; the only input is the employee id in the query
                 // string.
                 Write(Url.Action("LastConfirmEvaluations", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(6999, 34, true);
            WriteLiteral("\' + \'?interimPeriodEmployeeId=\' + ");
            EndContext();
            BeginContext(7034, 75, false);
#line 106 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                                                        // The id is emitted as a bare number that script
                                                                                                                                        // concatenation turns into text; id 345 yields the
                                                                                                                                        // URL suffix ?interimPeriodEmployeeId=345.
                                                                                                                                        Write(Model.PerformanceEvaluationForm.PerformanceEmployee.InterimPeriodEmployeeId);

#line default
#line hidden
            EndContext();
            BeginContext(7109, 695, true);
            WriteLiteral(@",
                type: 'POST',
                cache: false,
                success: function (result) {

                    if (result.IsSuccessful) {
                        notification.show({ message: result.Message }, ""success"");
                        refreshEvaluationEvaluateFormWithNotEdit();
                    }
                    else {
                        $('#error-message')[0].innerHTML = result.Message;
                    }
                },
                error: function (jqXHR, textStatus, errorThrown) {
                    alert(errorThrown);
                }
            });
    }

    function formHasEmptyScoreInputs() {

        if (""");
            EndContext();
            BeginContext(7805, 46, false);
#line 134 "/Views/Performance/EvaluationEvaluateForm.cshtml"
        // The checks run in this order. With GeneralScoring true, only the
        // #EmployeeEvaluation_Score input is tested. Otherwise WeightValueByTarget decides between
        // testing target-group textboxes and target textboxes. Values are trimmed first, so a
        // score of three spaces counts as empty.
        Write(Model.PerformanceEvaluationForm.GeneralScoring);

#line default
#line hidden
            EndContext();
            BeginContext(7851, 114, true);
            WriteLiteral("\" == \"True\") {\r\n            return $.trim($(\"#EmployeeEvaluation_Score\").val()) == \"\";\r\n        }\r\n\r\n        if (\"");
            EndContext();
            BeginContext(7966, 43, false);
#line 138 "/Views/Performance/EvaluationEvaluateForm.cshtml"
        // A "False" setting tests every .target-group-score-textbox and returns true on the first
        // empty one; with no such inputs it returns false.
        Write(SettingsHelper.Instance.WeightValueByTarget);

#line default
#line hidden
            EndContext();
            BeginContext(8009, 337, true);
            WriteLiteral(@""" == ""False"") {
            var targetGroupScoreInputs = $("".target-group-score-textbox"");
            for (var i = 0; i < targetGroupScoreInputs.length; i++) {
                if ($.trim($(targetGroupScoreInputs[i]).val()) == """")
                    return true;
            }
            return false;
        }

        if (""");
            EndContext();
            BeginContext(8347, 43, false);
#line 147 "/Views/Performance/EvaluationEvaluateForm.cshtml"
        // A "True" setting tests every .target-score-textbox the same way. If the rendered value
        // matched neither string, the function falls through to return true.
        Write(SettingsHelper.Instance.WeightValueByTarget);

#line default
#line hidden
            EndContext();
            BeginContext(8390, 414, true);
            WriteLiteral(@""" == ""True"") {
            var targetScoreInputs = $("".target-score-textbox"");
            for (var i = 0; i < targetScoreInputs.length; i++) {
                if ($.trim($(targetScoreInputs[i]).val()) == """")
                    return true;
            }
            return false;
        }

        return true;
    }

     function closeEvaluationForm() {
        var actionUrl = """";

        if(");
            EndContext();
            BeginContext(8805, 20, false);
#line 157 "/Views/Performance/EvaluationEvaluateForm.cshtml"
       // Model.ReturnTabIndex 0 returns to the waiting-evaluation tab action, and any other index
       // returns to the define-target tab action. The same index later picks which tabstrip
       // content element to reload.
       Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(8825, 33, true);
            WriteLiteral(" == 0)\r\n            actionUrl = \'");
            EndContext();
            BeginContext(8859, 179, false);
#line 158 "/Views/Performance/EvaluationEvaluateForm.cshtml"
               // The URL carries literal placeholder tokens that the script replaces. Raw keeps
               // the ampersand unencoded so the query string stays intact.
               Write(Html.Raw(Url.Action("WaitingEvaluationOperationsTab", "Performance") + "?selectedButtonTabIndex=selectedButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(9038, 43, true);
            WriteLiteral("\';\r\n        else\r\n            actionUrl = \'");
            EndContext();
            BeginContext(9082, 174, false);
#line 160 "/Views/Performance/EvaluationEvaluateForm.cshtml"
               Write(Html.Raw(Url.Action("DefineTargetOperationsTab", "Performance") + "?selectedButtonTabIndex=selectedButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(9256, 73, true);
            WriteLiteral("\';\r\n        actionUrl = actionUrl.replace(\"selectedButtonTabIndexValue\", ");
            EndContext();
            BeginContext(9330, 26, false);
#line 161 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                                 // Replacing the placeholders with
                                                                                                                 // ReturnButtonTabIndex 2 and SelectedInterimPeriodId
                                                                                                                 // 7 gives
                                                                                                                 // ?selectedButtonTabIndex=2&selectedInterimPeriodId=7.
                                                                                                                 Write(Model.ReturnButtonTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(9356, 73, true);
            WriteLiteral(")\r\n                             .replace(\"selectedInterimPeriodIdValue\", ");
            EndContext();
            BeginContext(9430, 29, false);
#line 162 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                                                          Write(Model.SelectedInterimPeriodId);

#line default
#line hidden
            EndContext();
            BeginContext(9459, 97, true);
            WriteLiteral(");\r\n        var performanceTab = $(\"#performance-tabstrip\").data(\"kendoTabStrip\").contentElement(");
            EndContext();
            BeginContext(9557, 20, false);
#line 163 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                 // loadWithProgress fills this tab's content element
                                                                                                 // with the built URL, replacing the form.
                                                                                                 Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(9577, 209, true);
            WriteLiteral(");\r\n         loadWithProgress(performanceTab, actionUrl);\r\n    }\r\n\r\n    function refreshEvaluationEvaluateForm() {\r\n        var performanceTab = $(\"#performance-tabstrip\").data(\"kendoTabStrip\").contentElement(");
            EndContext();
            BeginContext(9787, 46, false);
#line 166 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                  // The refresh uses the evaluation form's own
                                                                                                  // ReturnTabIndex, not the root model's
                                                                                                  // ReturnTabIndex that closeEvaluationForm uses.
                                                                                                  Write(Model.PerformanceEvaluationForm.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(9833, 29, true);
            WriteLiteral(");\r\n        var returnUrl = \"");
            EndContext();
            BeginContext(9863, 51, false);
#line 167 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                    // ReturnUrl is JavaScript-encoded into a string literal, and null becomes
                    // empty. The URL is then sent to itself as its own returnUrl parameter, so
                    // /P/E?x=1 becomes /P/E?x=1&returnUrl=%2FP%2FE%3Fx%3D1.
                    Write(Html.Raw(global::System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(Model.PerformanceEvaluationForm.ReturnUrl ?? string.Empty)));

#line default
#line hidden
            EndContext();
            BeginContext(9914, 236, true);
            WriteLiteral("\";\r\n        var actionUrl = returnUrl + \"&returnUrl=\" + encodeURIComponent(returnUrl);\r\n        loadWithProgress(performanceTab, actionUrl);\r\n\r\n    }\r\n\r\n\r\n    function refreshEvaluationEvaluateFormWithNotEdit() {\r\n        var oldMode = ");
            EndContext();
            BeginContext(10152, 41, false);
#line 177 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                 // Mode is nullable, and Value throws if it is null; its integer form becomes
                 // oldMode in the script.
                 Write((int)Model.PerformanceEvaluationForm.Mode.Value);

#line default
#line hidden
            EndContext();
            BeginContext(10194, 60, true);
            WriteLiteral(";\r\n        var newMode = oldMode;\r\n\r\n        if (oldMode == ");
            EndContext();
            BeginContext(10256, 46, false);
#line 180 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                  // Each editing mode maps to its LastConfirm counterpart; any mode outside the
                  // three mappings leaves newMode equal to oldMode.
                  Write((int)PerformanceEvaluationFormEnum.Self);

#line default
#line hidden
            EndContext();
            BeginContext(10303, 25, true);
            WriteLiteral(")\r\n            newMode = ");
            EndContext();
            BeginContext(10330, 49, false);
#line 181 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                 Write((int)PerformanceEvaluationFormEnum.SelfLastConfirm);

#line default
#line hidden
            EndContext();
            BeginContext(10380, 31, true);
            WriteLiteral(";\r\n        else if (oldMode == ");
            EndContext();
            BeginContext(10413, 52, false);
#line 182 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                       Write((int)PerformanceEvaluationFormEnum.Supervisor);

#line default
#line hidden
            EndContext();
            BeginContext(10466, 25, true);
            WriteLiteral(")\r\n            newMode = ");
            EndContext();
            BeginContext(10493, 55, false);
#line 183 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                 Write((int)PerformanceEvaluationFormEnum.SupervisorLastConfirm);

#line default
#line hidden
            EndContext();
            BeginContext(10549, 31, true);
            WriteLiteral(";\r\n        else if (oldMode == ");
            EndContext();
            BeginContext(10582, 56, false);
#line 184 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                       Write((int)PerformanceEvaluationFormEnum.OtherEvaluator);

#line default
#line hidden
            EndContext();
            BeginContext(10639, 25, true);
            WriteLiteral(")\r\n            newMode = ");
            EndContext();
            BeginContext(10666, 59, false);
#line 185 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                 Write((int)PerformanceEvaluationFormEnum.OtherEvaluatorLastConfirm);

#line default
#line hidden
            EndContext();
            BeginContext(10726, 98, true);
            WriteLiteral(";\r\n\r\n        var performanceTab = $(\"#performance-tabstrip\").data(\"kendoTabStrip\").contentElement(");
            EndContext();
            BeginContext(10825, 46, false);
#line 187 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                  Write(Model.PerformanceEvaluationForm.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(10871, 29, true);
            WriteLiteral(");\r\n        var returnUrl = \"");
            EndContext();
            BeginContext(10901, 51, false);
#line 188 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                    // JavaScript's replace with a string pattern changes only the first "mode="
                    // match; the rewritten URL is then used both as the target and as its own
                    // returnUrl.
                    Write(Html.Raw(global::System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(Model.PerformanceEvaluationForm.ReturnUrl ?? string.Empty)));

#line default
#line hidden
            EndContext();
            BeginContext(10952, 383, true);
            WriteLiteral(@""";
        returnUrl = returnUrl.replace(""mode="" + oldMode, ""mode="" + newMode);
        var actionUrl = returnUrl + ""&returnUrl="" + encodeURIComponent(returnUrl);
        loadWithProgress(performanceTab, actionUrl);
    }

    function showTargetBasedEvaluationPopUp(employeeTargetDetailId, sequenceNo, targetGroupId) {
        HRPopup.Show(""target-based-evaluation-window"", '");
            EndContext();
            BeginContext(11336, 55, false);
#line 195 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                // Opens the target-based evaluation popup. The
                                                // detail id, sequence number and group id come from
                                                // the caller, and the interim period id is fixed on
                                                // the server for this form.
                                                Write(Url.Action("TargetBasedEvaluationPopUp", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(11391, 80, true);
            WriteLiteral("\' + \"?employeeTargetDetailId=\" + employeeTargetDetailId + \"&interimPeriodId=\" + ");
            EndContext();
            BeginContext(11472, 67, false);
#line 195 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                                                                                        Write(Model.PerformanceEvaluationForm.PerformanceEmployee.InterimPeriodId);

#line default
#line hidden
            EndContext();
            BeginContext(11539, 69, true);
            WriteLiteral(" + \"&sequenceNo=\" + sequenceNo + \"&targetGroupId=\" + targetGroupId, \"");
            EndContext();
            BeginContext(11609, 58, false);
#line 195 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                                                                                                                             Write(Html.Raw(Localizer.Get("ShowOtherEmployeeResults").ToString()));

#line default
#line hidden
            EndContext();
            BeginContext(11667, 179, true);
            WriteLiteral("\", 532, 532);\r\n    }\r\n\r\n    function showEvaluatorResultsPopUp(interimPeriodId, interimPeriodEmployeeId, evaluatedEmployeeId) {\r\n        HRPopup.Show(\"evaluator-results-window\", \'");
            EndContext();
            BeginContext(11847, 50, false);
#line 198 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                               // The three arguments arrive from the onclick built
                                                               // earlier in the right-content area and pass
                                                               // straight through as query parameters.
                                                               Write(Url.Action("EvaluatorResultsPopUp", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(11897, 148, true);
            WriteLiteral("\' + \"?interimPeriodId=\" + interimPeriodId + \"&interimPeriodEmployeeId=\" + interimPeriodEmployeeId + \"&evaluatedEmployeeId=\" + evaluatedEmployeeId, \"");
            EndContext();
            BeginContext(12046, 51, false);
#line 198 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                                                                                                                                            Write(Html.Raw(Localizer.Get("EvaluationResults").ToString()));

#line default
#line hidden
            EndContext();
            BeginContext(12097, 130, true);
            WriteLiteral("\", 900, 581);\r\n    }\r\n\r\n    function showEvaluationScalesPopUp(mainPeriodId) {\r\n        HRPopup.Show(\"evaluation-scales-window\", \'");
            EndContext();
            BeginContext(12228, 50, false);
#line 201 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                     // The main period id comes entirely from the caller;
                                                     // nothing from the model is added to this popup URL.
                                                     Write(Url.Action("EvaluationScalesPopUp", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(12278, 39, true);
            WriteLiteral("\' + \"?mainPeriodId=\" + mainPeriodId , \"");
            EndContext();
            BeginContext(12318, 49, false);
#line 201 "/Views/Performance/EvaluationEvaluateForm.cshtml"
                                                                                                                              Write(Html.Raw(Localizer.Get("EvaluationScale").ToString()));

#line default
#line hidden
            EndContext();
            BeginContext(12367, 182, true);
            WriteLiteral("\", 530, 385);\r\n    }\r\n\r\n    function onRealizationValueKeyUp(target, employeeTargetGroupDetId) {\r\n        const realizationValue = target.value;\r\n        $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(12550, 65, false);
#line 206 "/Views/Performance/EvaluationEvaluateForm.cshtml"
             // Each keyup sends a GET with the current realization value. On success, the returned
             // EvaluationScore is written into the first .target-score-textbox within the same
             // .form-row; on failure, a warning notification shows the server message.
             Write(Url.Action("GetEvaluationScoreByRealizationValue", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(12615, 667, true);
            WriteLiteral(@"?' + ""employeeTargetGroupDetId="" + employeeTargetGroupDetId + ""&realizationValue="" + realizationValue,
            type: 'GET',
            cache: false,
            success: function (result) {
                if (result.IsSuccessful) {
                    $(target).closest("".form-row"").find("".target-score-textbox"").first().val(result.CustomInfoModel.Data.EvaluationScore);
                }
                else
                    notification.show({ message: result.Message }, ""warning"");
            },
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
            }
        });
    }

</script>");
            EndContext();
        }
        #pragma warning restore 1998

        /// <summary>
        /// Static because the attribute never changes between requests; it gives the form element
        /// its class.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("performance-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// This id is the selector that the score calculators, both save requests and the
        /// disabled-input toggle depend on.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("evaluation-evaluate-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Executes the tag helpers in a context and is reused for every tag-helper element this
        /// page renders.
        /// </summary>
        private TagHelperRunner __tagHelperRunner = new TagHelperRunner();
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        /// <summary>
        /// Backing field for the lazy scope manager above; it stays null until the first Begin
        /// call.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
    }
}
#pragma warning restore 1591
