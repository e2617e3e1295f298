/*
 * Renders the survey answering page: a script block holding the client logic, a Kendo-validated
 * form listing each survey question with inputs prefilled from earlier answers, and footer buttons
 * that post the form by AJAX. Every answer input is named
 * SurveyTestForm.SurveyTestFormAnswerList[n].Field. The running index n is the state all question
 * branches share, so the posted fields bind back as one list. Single-select choices may own nested
 * sub-questions, which take the indices right after their parent. The script shows or hides those
 * sub-questions according to the checked choice, starting once the document is ready.
 */
#pragma checksum "/Views/SurveyTest/List.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "076e18d437689ea349c665df5bd80420b77439b760a8e94015c1aecb53860b6f"
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
    using ObreVio.B2E.UI;

#nullable disable
#nullable restore

#nullable disable
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
#line 1 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Authorization;

#line default
#line hidden
#nullable disable
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#nullable restore
#line 3 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.Models;

#line default
#line hidden
#nullable disable
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI.Helpers;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Domain.SurveyTest;
    using ObreVio.Lib.Extensions;

    /// <summary>
    /// Everything rendered comes from the model's SurveyTestForm: QuestionList drives the markup,
    /// and PreviousAnswerList supplies the prefilled values.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"076e18d437689ea349c665df5bd80420b77439b760a8e94015c1aecb53860b6f", @"/Views/SurveyTest/List.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_SurveyTest_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.SurveyTest.SurveyTestRootDTO>
    {
        /// <summary>
        /// Static because it never changes: the form's id, survey-test-form. The script uses that
        /// id both to serialize the form for posting and to place the loading overlay.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("survey-test-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Context of the form tag helper being processed; Begin on the scope manager sets it and
        /// End replaces it.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper added to the context against the form element.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing field for the scope manager, null until first use.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created lazily because it needs the page's StartTagHelperWritingScope and
        /// EndTagHelperWritingScope instance methods, which a field initializer cannot reference.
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
        /// FormTagHelper processes the form element, and RenderAtEndOfFormTagHelper lets content
        /// registered for the end of the form be written just before its closing tag.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// Kendo validator tag helper, switched on below through the kendo-validator attribute.
        /// </summary>
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the script block, then the form through its tag helpers, then a ready handler.
        /// The form body is the lambda given to Begin and runs only when its content is requested.
        /// The only awaits are on the tag helper run and on producing the form content.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // hideSubQuestionsOfUnselectedParentChoices first hides every sub-question holder.
            // Then, for each parent single-select question, it shows the holder inside the
            // parent-choice of the first checked radio, if that choice contains any .sub-question.
            // It relies on the classes the server loop writes: parent-question,
            // single-select-question, parent-choice, parent-answer-input and sub-question-holder.
            WriteLiteral("\r\n<script>\r\n    function hideSubQuestionsOfUnselectedParentChoices() {\r\n        hideAllSubQuestions();\r\n        showSubQuestionsOfSelectedParentChoices();\r\n    }\r\n\r\n    function hideAllSubQuestions() {\r\n        $(\".sub-question-holder\").hide();\r\n    }\r\n\r\n    function showSubQuestionsOfSelectedParentChoices() {\r\n        var singleSelectParentQuestions = $(\".parent-question.single-select-question\");\r\n        for (var i = 0; i < singleSelectParentQuestions.length; i++) {\r\n            var selectedParentChoice = $(singleSelectParentQuestions[i]).find(\".parent-answer-input:checked:first\").closest(\".parent-choice\");\r\n            if (hasSubQuestion(selectedParentChoice)) {\r\n                $(selectedParentChoice).find(\".sub-question-holder\").show();\r\n            }\r\n        }\r\n    }\r\n\r\n    // Hide sub questions of other parent choices in single select question\r\n    function hideOtherSubQuestionsOfParentQuestion(subQuestionHolderDivId) {\r\n        var question = $(\"#\" + subQuestionHolderDivId).closest(\".single-select-qu");
                // hideOtherSubQuestionsOfParentQuestion climbs from the given holder to its
                // enclosing single-select question, hides all holders there and then shows only
                // that one. onParentChoiceWithoutSubQuestionsClick does the same hiding for a
                // choice that has none. saveSurveyTest posts the serialized form, so every named
                // input inside survey-test-form is sent, hidden ids and hidden sub-questions
                // included.
                WriteLiteral(@"estion"");
        $(question).find("".sub-question-holder"").hide();
        $(""#"" + subQuestionHolderDivId).show();
    }


    function onParentChoiceWithoutSubQuestionsClick(e) {
        var question = $(e.target).closest("".single-select-question"");
        $(question).find("".sub-question-holder"").hide();
    }

    function onSaveSurveyTestButtonClick() {
        saveSurveyTest();
    }

    function saveSurveyTest() {
        showLoading();
        $.ajax({
            url: '");
#nullable restore
#line 58 "/Views/SurveyTest/List.cshtml"
             // Inserts the SaveSurveyTest action URL into the quoted script string; Write
             // HTML-encodes the value.
             Write(Url.Action("SaveSurveyTest", "SurveyTest"));

#line default
#line hidden
#nullable disable
            // On a successful save the browser is sent to the home page. Assigning window.location
            // does not stop the script, so the success notification is still requested before the
            // page unloads. A failed result keeps the user on the form with an error notification.
            // A transport failure only shows an alert, and the overlay is removed on every path.
            WriteLiteral(@"',
            type: 'POST',
            data: $('#survey-test-form').serialize(),
            cache: false,
            success: function (result) {
                hideLoading();
                if (result.IsSuccessful) {
                    window.location = '");
#nullable restore
#line 67 "/Views/SurveyTest/List.cshtml"
                                 // Home/Default is the target after a successful save.
                                 Write(Url.Action("Default", "Home"));

#line default
#line hidden
#nullable disable
            // onCompleteSurveyTestButtonClick opens a confirmation only when something is
            // unanswered; otherwise it completes at once. The check covers date, free-text and
            // single-select questions only; multi-select questions are never inspected. The
            // required label class is not consulted, so optional questions count too. A date or
            // free-text question is unanswered when its first .answer-input has an empty or
            // missing value.
            WriteLiteral(@"';
                    notification.show({ message: result.Message }, ""success"");
                }
                else {
                    notification.show({ message: result.Message }, ""error"");
                }
            },
            error: function (jqXHR, textStatus, errorThrown) {
                hideLoading();
                alert(errorThrown);
            }
        });
    }

    function onCompleteSurveyTestButtonClick() {
        if (formHasUnansweredQuestions()) {
            showSurveyTestConfirmationPopUp();
        }
        else {
            completeSurveyTest();
        }
    }

    function formHasUnansweredQuestions() {
        return formHasUnansweredParentQuestions() || formHasUnansweredSubQuestions();
    }

    function formHasUnansweredParentQuestions() {
        var dateQuestions = $("".parent-question.date-question"");
        for (var i = 0; i < dateQuestions.length; i++) {
            var inputVal = $(dateQuestions[i]).find(""input.answer-input:f");
            // A parent single-select question is unanswered when none of its parent-answer-input
            // radios is checked. formHasUnansweredSubQuestions then looks only at the choice
            // actually checked in each parent single-select, so sub-questions under unchecked
            // choices never block completion.
            WriteLiteral(@"irst"").val();
            if (inputVal == null || inputVal == """") {
                return true;
            }
        }

        var freeTextQuestions = $("".parent-question.free-text-question"");
        for (var i = 0; i < freeTextQuestions.length; i++) {
            var inputVal = $(freeTextQuestions[i]).find("".answer-input:first"").val();
            if (inputVal == null || inputVal == """") {
                return true;
            }
        }

        var singleSelectQuestions = $("".parent-question.single-select-question"");
        for (var i = 0; i < singleSelectQuestions.length; i++) {
            var checkedAnswerCount = $(singleSelectQuestions[i]).find("".parent-answer-input:checked"").length;
            if (checkedAnswerCount == 0) {
                return true;
            }
        }


        return false;
    }

    function formHasUnansweredSubQuestions() {
        var parentQuestions = $("".parent-question.single-select-question"");
        for (var i = 0; i < parentQues");
            // hasSubQuestion tests for any .sub-question under the choice.
            // hasUnansweredSubQuestion applies the same empty-value rules as for parents.
            // Single-select sub-questions are matched on .answer-input:checked because their
            // radios carry no parent-answer-input class.
            WriteLiteral(@"tions.length; i++) {
            var selectedParentChoice = $(parentQuestions[i]).find("".parent-answer-input:checked:first"").closest("".parent-choice"");
            if (hasSubQuestion(selectedParentChoice) && hasUnansweredSubQuestion(selectedParentChoice)) {
                return true;
            }
        }

        return false;
    }

    function hasSubQuestion(parentChoice) {
        return $(parentChoice).find("".sub-question"").length > 0;
    }

    function hasUnansweredSubQuestion(parentChoice) {
        var dateSubQuestions = parentChoice.find("".sub-question.date-question"");
        for (var i = 0; i < dateSubQuestions.length; i++) {
            var inputVal = $(dateSubQuestions[i]).find(""input.answer-input:first"").val();
            if (inputVal == null || inputVal == """") {
                return true;
            }
        }

        var freeTextSubQuestions = parentChoice.find("".sub-question.free-text-question"");
        for (var i = 0; i < freeTextSubQuestions.length; i++");
            // A single-select sub-question with zero checked radios counts as unanswered;
            // multi-select sub-questions are not tested.
            WriteLiteral(@") {
            var inputVal = $(freeTextSubQuestions[i]).find("".answer-input:first"").val();
            if (inputVal == null || inputVal == """") {
                return true;
            }
        }

        var singleSelectSubQuestions = parentChoice.find("".sub-question.single-select-question"");
        for (var i = 0; i < singleSelectSubQuestions.length; i++) {
            var checkedAnswerCount = $(singleSelectSubQuestions[i]).find("".answer-input:checked"").length;
            if (checkedAnswerCount == 0) {
                return true;
            }
        }
        return false;
    }

    function showSurveyTestConfirmationPopUp() {
         HRPopup.Show(""confirm-complete-survey-test-window"", '");
#nullable restore
#line 171 "/Views/SurveyTest/List.cshtml"
                                                         // URL of the confirmation pop-up, passed to
                                                         // HRPopup.Show together with the
                                                         // confirm-complete-survey-test-window id.
                                                         Write(Url.Action("ConfirmCompleteSurveyTestPopUp", "SurveyTest"));

#line default
#line hidden
#nullable disable
            // completeSurveyTest posts the same serialized form as saveSurveyTest, but to
            // CompleteSurveyTest, and branches three ways on the result.
            WriteLiteral(@"', """", 390, 250);
    }

    function completeSurveyTest() {
        showLoading();
        $.ajax({
            url: '");
#nullable restore
#line 175 "/Views/SurveyTest/List.cshtml"
             Write(Url.Action("CompleteSurveyTest", "SurveyTest"));

#line default
#line hidden
#nullable disable
            // A successful result with a non-empty InfoMessage still redirects home but shows that
            // message as a warning. A successful result without one shows Message as success.
            WriteLiteral(@"',
            type: 'POST',
            data: $('#survey-test-form').serialize(),
            cache: false,
            success: function (result) {
                hideLoading();
                if (result.IsSuccessful) {
                    if (result.InfoMessage != null && result.InfoMessage != """") {
                        window.location = '");
#nullable restore
#line 181 "/Views/SurveyTest/List.cshtml"
                                         Write(Url.Action("Default", "Home"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"';
                        notification.show({ message: result.InfoMessage }, ""warning"");
                        customValidatorHandler(false, ""#error-message"");
                    }
                    else {
                        notification.show({ message: result.Message }, ""success"");
                        window.location = '");
#nullable restore
#line 186 "/Views/SurveyTest/List.cshtml"
                                     // Same home page target as the warning branch, so both
                                     // successful completions leave the form.
                                     Write(Url.Action("Default", "Home"));

#line default
#line hidden
#nullable disable
            // On failure the page stays: the server's Message goes into the #error-message span at
            // the top of the form, customValidatorHandler is called with true for that span, and
            // the window scrolls up. showLoading and hideLoading toggle the Kendo progress overlay
            // on the form, and every response path calls hideLoading first.
            WriteLiteral(@"';
                        customValidatorHandler(false, ""#error-message"");
                    }
                }
                else {
                    $('#error-message')[0].innerHTML = result.Message;
                    customValidatorHandler(true, ""#error-message"");
                    scrollWindowToTop();
                }
            },
            error: function (jqXHR, textStatus, errorThrown) {
                hideLoading();
                alert(errorThrown);
            }
        });
    }

    function showLoading(){
        kendo.ui.progress($('#survey-test-form'), true);
    }

    function hideLoading() {
        kendo.ui.progress($('#survey-test-form'), false);
    }

</script>


");
            // Opens the form element's scope. The lambda is the form body that writes the hidden
            // ids, the header, every question and the footer. It runs when content is requested,
            // by a helper or by SetOutputContentAsync below.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "076e18d437689ea349c665df5bd80420b77439b760a8e94015c1aecb53860b6f14767", async() => {
                WriteLiteral("\r\n    ");
#nullable restore
#line 537 "/Views/SurveyTest/List.cshtml"
// AssignmentId and SurveyTestId travel as hidden fields, so both the save and the complete post
// carry them along with the answers.
Write(Html.HiddenFor(i => i.SurveyTestForm.AssignmentId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n    ");
#nullable restore
#line 538 "/Views/SurveyTest/List.cshtml"
Write(Html.HiddenFor(i => i.SurveyTestForm.SurveyTestId));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"

    <div class=""content-wrapper"">
        <div class=""survey-wrapper"">
            <div class=""survey-content"">
                <div class=""form-row"">
                    <div class=""col-lg-12"">
                        <label class=""fw-500 fs-1"">");
#nullable restore
#line 545 "/Views/SurveyTest/List.cshtml"
                                             // Survey header text from the form model.
                                             Write(Model.SurveyTestForm.SurveyTestHeader);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                    </div>
                </div>
                <div class=""form-row"">
                    <div class=""col-lg-1"">
                        <span class=""survey-date-label"">");
#nullable restore
#line 550 "/Views/SurveyTest/List.cshtml"
                                                  // Label text looked up by key through the injected
                                                  // localizer.
                                                  Write(Localizer.Get("SurveyDate"));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                    </div>
                    <div class=""col-lg-2"">
                        ");
#nullable restore
#line 553 "/Views/SurveyTest/List.cshtml"
                    // Survey date picker named survey-evaluate-date that starts at the server's
                    // current time on every render. It is not part of the answer list, and the
                    // unanswered-question script ignores it because it has no answer-input class
                    // and sits outside any question.
                    Write(Html.HrKendo().DatePicker()
                        .Name("survey-evaluate-date")
                        .Value(DateTime.Now)
                        .HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                </div>
            </div>
        </div>
        <div class=""survey-wrapper"">
            <div class=""survey-content"">
                <span class=""custom-validation-msg"" id=""error-message""></span>

");
#nullable restore
#line 562 "/Views/SurveyTest/List.cshtml"
                
                // Next free slot in SurveyTestFormAnswerList. Each answer row takes one slot and
                // every branch below advances the counter, so the posted names run 0, 1, 2 without
                // gaps. The collection binder reads consecutive indices from zero and stops at the
                // first missing one, so a skipped index would drop every later answer.
                int answerIndexCounter = 0;

                // Visible question number, starting at 1.
                int questionCounter = 1;

                foreach (var question in Model.SurveyTestForm.QuestionList)
                {
                    // Only the four known question types are rendered; any other type produces no
                    // markup, takes no answer slot and gets no number.
                    if (question.QuestionTypeId.In((int)QuestionType.SingleSelect, (int)QuestionType.MultiSelect, (int)QuestionType.FreeText, (int)QuestionType.Date))
                    {
                        // Earlier answers for this question. Despite the name it holds answers of
                        // every type, not only dates. ToList makes it non-null, so the null checks
                        // on it below always pass and only the counts matter.
                        var previousDates = Model.SurveyTestForm.PreviousAnswerList.Where(i => i.QuestionId == question.QuestionId).ToList();
                        // CSS class for the question label: required when IsMandatory equals true,
                        // empty otherwise.
                        var required = question.IsMandatory == true ? "required" : string.Empty;
                        if(question.QuestionTypeId == (int)QuestionType.Date)
                        {
                            // Prefilled date: the DateArea of the first earlier answer, or null
                            // when there is none, which leaves the picker empty.
                            DateTime? val = null;

                            if (previousDates != null && previousDates.Count > 0)
                            {
                                val = previousDates[0].DateArea;
                            }

#line default
#line hidden
#nullable disable
                // The parent-question and date-question classes are what the script searches when
                // it checks for unanswered dates.
                WriteLiteral(@"                        <div class=""parent-question question date-question"">

                            <div class=""question-number"">
                                <span>");
#nullable restore
#line 582 "/Views/SurveyTest/List.cshtml"
                                 Write(questionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                            </div>
                            <div class=""question-content"">
                                <div class=""form-row question-description"">
                                    <div class=""col-lg-12"">
                                        <label");
                // Writes the label's class attribute from required, so mandatory questions get the
                // required class.
                BeginWriteAttribute("class", " class=\"", 37045, "\"", 37090, 1);
#nullable restore
#line 585 "/Views/SurveyTest/List.cshtml"
WriteAttributeValue("", 37053, required, 37053, 37, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">");
#nullable restore
#line 585 "/Views/SurveyTest/List.cshtml"
                                                    Write(question.HtmlDesc);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                    </div>
                                </div>
                                <div class=""form-row answer-content"">
                                    <div class=""col-lg-2"">
                                        ");
#nullable restore
#line 590 "/Views/SurveyTest/List.cshtml"
                                   // Hidden QuestionId and QuestionTypeId at the current slot
                                   // identify the question and type this row answers; the value
                                   // input at the same slot completes the row.
                                   Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionId", answerIndexCounter), question.QuestionId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                        ");
#nullable restore
#line 591 "/Views/SurveyTest/List.cshtml"
                                   Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionTypeId", answerIndexCounter), question.QuestionTypeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                        ");
#nullable restore
#line 592 "/Views/SurveyTest/List.cshtml"
                                   // The picker's name comes from the lambda with the captured
                                   // counter evaluated into it. For example, a counter of 4 gives
                                   // SurveyTestForm.SurveyTestFormAnswerList[4].DateArea. Its
                                   // answer-input class lets the script read its value.
                                   Write(Html.HrKendo().DatePickerFor(i => i.SurveyTestForm.SurveyTestFormAnswerList[answerIndexCounter].DateArea).Value(val).HtmlAttributes(new { @class = "control-form answer-input" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                    </div>
                                </div>
                            </div>
                        </div>
");
#nullable restore
#line 598 "/Views/SurveyTest/List.cshtml"
                            // A date question uses exactly one slot.
                            answerIndexCounter++;
                        }
                        else if (question.QuestionTypeId == (int)QuestionType.FreeText)
                        {
                            var val = string.Empty;

                            // Unlike the date branch, the previous text is placed on the model at
                            // the index the text area below is bound to.
                            if (previousDates != null && previousDates.Count > 0)
                            {
                                // This write needs SurveyTestFormAnswerList to already hold a
                                // non-null element at the current index, or it throws.
                                Model.SurveyTestForm.SurveyTestFormAnswerList[answerIndexCounter].FreeTextArea = previousDates[0].FreeTextArea;
                            }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                        <div class=""parent-question question free-text-question"">
                            <div class=""question-number"">
                                <span>");
#nullable restore
#line 610 "/Views/SurveyTest/List.cshtml"
                                 Write(questionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                            </div>
                            <div class=""question-content"">
                                <div class=""form-row question-description"">
                                    <div class=""col-lg-12"">
                                        <label");
                BeginWriteAttribute("class", " class=\"", 40902, "\"", 40947, 1);
#nullable restore
#line 613 "/Views/SurveyTest/List.cshtml"
WriteAttributeValue("", 40910, required, 40910, 37, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">");
#nullable restore
#line 613 "/Views/SurveyTest/List.cshtml"
                                                    Write(question.HtmlDesc);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                    </div>
                                </div>
                                <div class=""form-row answer-content"">
                                    <div class=""col-lg-6"">
                                        ");
#nullable restore
#line 618 "/Views/SurveyTest/List.cshtml"
                                   Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionId", answerIndexCounter), question.QuestionId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                        ");
#nullable restore
#line 619 "/Views/SurveyTest/List.cshtml"
                                   Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionTypeId", answerIndexCounter), question.QuestionTypeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                        ");
#nullable restore
#line 620 "/Views/SurveyTest/List.cshtml"
                                   // Text area bound to FreeTextArea at the current slot; as the
                                   // first .answer-input of the question, it is the field the
                                   // script tests for an empty value.
                                   Write(Html.HrKendo().TextAreaFor(i => i.SurveyTestForm.SurveyTestFormAnswerList[answerIndexCounter].FreeTextArea, 0, 0, new { @class = "k-textarea control-form answer-input" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                    </div>
                                </div>
                            </div>
                        </div>
");
#nullable restore
#line 625 "/Views/SurveyTest/List.cshtml"
                            // A free-text question uses exactly one slot.
                            answerIndexCounter++;
                        }
                        else if (question.QuestionTypeId == (int)QuestionType.MultiSelect)
                        {
#line default
#line hidden
#nullable disable
                // Each choice of a multi-select question becomes its own answer row, so three
                // choices use three consecutive slots. Each row carries QuestionId,
                // QuestionTypeId, ChoiceId and an IsSelected checkbox.
                WriteLiteral(@"                        <div class=""parent-question question multi-select-question"">
                            <div class=""question-number"">
                                <span>");
#nullable restore
#line 629 "/Views/SurveyTest/List.cshtml"
                                 Write(questionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                            </div>
                            <div class=""question-content"">
                                <div class=""form-row question-description"">
                                    <div class=""col-lg-12"">
                                        <label");
                BeginWriteAttribute("class", " class=\"", 42766, "\"", 42811, 1);
#nullable restore
#line 632 "/Views/SurveyTest/List.cshtml"
WriteAttributeValue("", 42774, required, 42774, 37, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">");
#nullable restore
#line 632 "/Views/SurveyTest/List.cshtml"
                                                    Write(question.HtmlDesc);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                    </div>
                                </div>
                                <div class=""answer-content"">
");
#nullable restore
#line 635 "/Views/SurveyTest/List.cshtml"
                                    foreach (var choice in question.ChoiceList)
                                    {

#line default
#line hidden
#nullable disable
                WriteLiteral("                                        <div class=\"form-row\">\r\n                                            <div class=\"col-lg-12\">\r\n");
#nullable restore
#line 638 "/Views/SurveyTest/List.cshtml"
                                                
                                                        Boolean val = true;
                                                        // A choice starts ticked only if some earlier answer
                                                        // to this question has its ChoiceId. Because
                                                        // previousDates is never null, the test reduces to
                                                        // that count being zero.
                                                        if (previousDates != null && previousDates.Where(i => i.ChoiceId == choice.ChoiceId).Count() == 0)
                                                        {
                                                            val = false;
                                                        }
                                                        

#line default
#line hidden
#nullable disable
                WriteLiteral("                                                ");
#nullable restore
#line 644 "/Views/SurveyTest/List.cshtml"
                                           Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionId", answerIndexCounter),question.QuestionId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                ");
#nullable restore
#line 645 "/Views/SurveyTest/List.cshtml"
                                           Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionTypeId", answerIndexCounter), question.QuestionTypeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                ");
#nullable restore
#line 646 "/Views/SurveyTest/List.cshtml"
                                           // ChoiceId at the same slot tells the server which
                                           // choice this checkbox row stands for.
                                           Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].ChoiceId", answerIndexCounter), choice.ChoiceId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                ");
#nullable restore
#line 647 "/Views/SurveyTest/List.cshtml"
                                           // Checkbox for IsSelected at this choice's slot;
                                           // Checked(val) sets its initial state, and the choice
                                           // text is its label.
                                           Write(Html.Kendo().CheckBoxFor(i => i.SurveyTestForm.SurveyTestFormAnswerList[answerIndexCounter].IsSelected).Checked(val).Label(choice.HtmlDesc).HtmlAttributes(new { @class = "answer-input" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                            </div>
                                        </div>
");
#nullable restore
#line 650 "/Views/SurveyTest/List.cshtml"
                                        // Advances once per choice, so no further step follows the
                                        // choice loop.
                                        answerIndexCounter++;
                                    }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                                </div>
                            </div>
                        </div>
");
#nullable restore
#line 654 "/Views/SurveyTest/List.cshtml"
                        }
                        else if (question.QuestionTypeId == (int)QuestionType.SingleSelect)
                        {
                            // All radios of this question share this one name, so the browser
                            // allows only one checked choice, and the chosen ChoiceId posts to the
                            // question's slot. The name is fixed before the loop because the
                            // counter moves while sub-questions are written.
                            var formRadioButtonName = string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].ChoiceId", answerIndexCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                        <div class=""parent-question question single-select-question"">
                            <div class=""question-number"">
                                <span>");
#nullable restore
#line 657 "/Views/SurveyTest/List.cshtml"
                                 Write(questionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                            </div>

                            <div class=""question-content"">
                                <div class=""form-row question-description"">
                                    <div class=""col-lg-12"">
                                        <label");
                BeginWriteAttribute("class", " class=\"", 44855, "\"", 44900, 1);
#nullable restore
#line 661 "/Views/SurveyTest/List.cshtml"
WriteAttributeValue("", 44863, required, 44863, 37, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">");
#nullable restore
#line 661 "/Views/SurveyTest/List.cshtml"
                                                    Write(question.HtmlDesc);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                    </div>
                                </div>

                                <div class=""answer-content"">
                                    ");
#nullable restore
#line 666 "/Views/SurveyTest/List.cshtml"
                               // The question's own row: QuestionId and QuestionTypeId at its
                               // slot, with ChoiceId supplied by the checked radio.
                               Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionId", answerIndexCounter), question.QuestionId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                    ");
#nullable restore
#line 667 "/Views/SurveyTest/List.cshtml"
                               Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionTypeId", answerIndexCounter), question.QuestionTypeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n");
#nullable restore
#line 668 "/Views/SurveyTest/List.cshtml"
                                    
                                        foreach (var choice in question.ChoiceList)
                                        {
                                            bool isSelected = false;

                                            // A choice is preselected if any earlier answer to
                                            // this question has its ChoiceId.
                                            var selectedChoices = previousDates.Where(i => i.ChoiceId == choice.ChoiceId);
                                            if (selectedChoices != null && selectedChoices.Count() > 0)
                                            {
                                                isSelected = true;
                                            }

#line default
#line hidden
#nullable disable
                // The parent-choice wrapper groups a radio with its sub-question holder; the
                // script calls closest('.parent-choice') from the checked radio to find which
                // holder to show.
                WriteLiteral("                                        <div class=\"form-row\">\r\n                                            <div class=\"col-lg-12 parent-choice\">\r\n");
#nullable restore
#line 680 "/Views/SurveyTest/List.cshtml"
                                                
                                                    // Choices with HasSubQuestion equal to 0 get a plain
                                                    // radio whose click hides every sub-question holder
                                                    // of this question. Any other value takes the branch
                                                    // with nested sub-questions.
                                                    if (choice.HasSubQuestion == 0)
                                                    {

#line default
#line hidden
#nullable disable
#nullable restore
#line 682 "/Views/SurveyTest/List.cshtml"
                                                   Write(Html.Kendo().RadioButton()
                                                           .Name(formRadioButtonName)
                                                           .Label(choice.HtmlDesc)
                                                           .HtmlAttributes(new {
                                                               @class = "control-form answer-input parent-answer-input",
                                                               onClick = "onParentChoiceWithoutSubQuestionsClick(event);"
                                                           })
                                                           .Value(choice.ChoiceId)
                                                           .Checked(isSelected));

#line default
#line hidden
#nullable disable
#nullable restore
#line 691 "/Views/SurveyTest/List.cshtml"
                                                    }
                                                    else
                                                    {
                                                        // Holder id built from the question and choice ids;
                                                        // question 12 with choice 40 gives
                                                        // sub-question-holder-12-40. The radio's click
                                                        // handler passes this id so the script shows just
                                                        // this holder.
                                                        string subQuestionHolderDivId = "sub-question-holder-" + question.QuestionId.ToString() + "-" + choice.ChoiceId.ToString();

#line default
#line hidden
#nullable disable
#nullable restore
#line 694 "/Views/SurveyTest/List.cshtml"
                                                   Write(Html.Kendo().RadioButton()
                                                           .Name(formRadioButtonName)
                                                           .Label(choice.HtmlDesc)
                                                           .HtmlAttributes(new {
                                                               @class = "control-form answer-input parent-answer-input",
                                                               onClick = "hideOtherSubQuestionsOfParentQuestion('" + subQuestionHolderDivId + "')"
                                                           })
                                                           .Value(choice.ChoiceId)
                                                           .Checked(isSelected));

#line default
#line hidden
#nullable disable
#nullable restore
#line 702 "/Views/SurveyTest/List.cshtml"
                                                   // Reserve-then-release. Example: a question at slot
                                                   // 5 whose choice A has two sub-questions: ++ gives
                                                   // 6, the subs take 6 and 7, the counter reaches 8,
                                                   // and -- gives 7. Choice B with one sub: ++ gives 8,
                                                   // the sub takes 8, and the counter is back at 8
                                                   // after --. The ++ after all choices gives 9, the
                                                   // next question's slot.
                                                   answerIndexCounter++;

#line default
#line hidden
#nullable disable
                // Holder for this choice's sub-questions; the ready script hides it unless this
                // choice is checked.
                WriteLiteral("                                                    <div");
                BeginWriteAttribute("id", " id=\"", 49475, "\"", 49503, 1);
#nullable restore
#line 703 "/Views/SurveyTest/List.cshtml"
WriteAttributeValue("", 49480, subQuestionHolderDivId, 49480, 23, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(" class=\"sub-question-holder\">\r\n");
#nullable restore
#line 704 "/Views/SurveyTest/List.cshtml"
                                                            // Sub-question number within this choice, shown
                                                            // after the parent number, as in 3.1 and 3.2.
                                                            int subQuestionCounter = 1;

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n");
#nullable restore
#line 706 "/Views/SurveyTest/List.cshtml"
                                                            foreach (var subQuestion in choice.SubQuestionList)
                                                            {
                                                                // Same four-type filter as for parent questions;
                                                                // other sub-question types are skipped without using
                                                                // a slot or a number.
                                                                if (subQuestion.SubQuestionTypeId.In((int)QuestionType.SingleSelect, (int)QuestionType.MultiSelect, (int)QuestionType.FreeText, (int)QuestionType.Date))
                                                                {
                                                                    // Earlier answers for this sub-question, matched on
                                                                    // SubQuestionId against the shared
                                                                    // PreviousAnswerList.
                                                                    var previousDatesSubQ = Model.SurveyTestForm.PreviousAnswerList.Where(i => i.QuestionId == subQuestion.SubQuestionId).ToList();
                                                                    // Label class for the sub-question, required only
                                                                    // when SubIsMandatory equals true.
                                                                    var subRequired = subQuestion.SubIsMandatory == true ? "required" : string.Empty;
                                                                    if (subQuestion.SubQuestionTypeId == (int)QuestionType.Date)
                                                                    {
                                                                        DateTime? val = null;

                                                                        // First earlier answer's DateArea prefills the
                                                                        // picker, exactly as for parent date questions.
                                                                        if (previousDatesSubQ != null && previousDatesSubQ.Count > 0)
                                                                        {
                                                                            val = previousDatesSubQ[0].DateArea;
                                                                        }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                                                                <div class=""sub-question question date-question"">
                                                                    <div class=""question-number"">
                                                                        <span>");
#nullable restore
#line 723 "/Views/SurveyTest/List.cshtml"
                                                                         Write(questionCounter);

#line default
#line hidden
#nullable disable
                // The separator sits in a nested span, so the full number reads like 2.1.
                WriteLiteral("<span>.</span>");
#nullable restore
#line 723 "/Views/SurveyTest/List.cshtml"
                                                                                               Write(subQuestionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                                                                    </div>
                                                                    <div class=""question-content"">
                                                                        <div class=""form-row question-description"">
                                                                            <div class=""col-lg-12"">
                                                                                <label");
                BeginWriteAttribute("class", " class=\"", 56521, "\"", 56569, 1);
#nullable restore
#line 726 "/Views/SurveyTest/List.cshtml"
WriteAttributeValue("", 56529, subRequired, 56529, 40, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">");
#nullable restore
#line 726 "/Views/SurveyTest/List.cshtml"
                                                                                                       Write(subQuestion.SubHtmlDesc);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""form-row answer-content"">
                                                                            <div class=""col-lg-2"">
                                                                                ");
#nullable restore
#line 731 "/Views/SurveyTest/List.cshtml"
                                                                           Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionId", answerIndexCounter), subQuestion.SubQuestionId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                ");
#nullable restore
#line 732 "/Views/SurveyTest/List.cshtml"
                                                                           Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionTypeId", answerIndexCounter), subQuestion.SubQuestionTypeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                ");
#nullable restore
#line 733 "/Views/SurveyTest/List.cshtml"
                                                                           // Sub-question rows also carry ParentChoiceId,
                                                                           // linking each answer to the choice it sits under;
                                                                           // parent rows never send it.
                                                                           Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].ParentChoiceId", answerIndexCounter), subQuestion.SubParentChoiceId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                ");
#nullable restore
#line 734 "/Views/SurveyTest/List.cshtml"
                                                                           // Date picker for the sub-question at its own slot,
                                                                           // with the same answer-input class the script tests.
                                                                           Write(Html.HrKendo().DatePickerFor(i => i.SurveyTestForm.SurveyTestFormAnswerList[answerIndexCounter].DateArea).Value(val).HtmlAttributes(new { @class = "control-form answer-input" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                                                            </div>
                                                                        </div>
                                                                    </div>

                                                                </div>
");
#nullable restore
#line 740 "/Views/SurveyTest/List.cshtml"
                                                                        // A date sub-question uses one slot.
                                                                        answerIndexCounter++;
                                                                    }
                                                                    else if (subQuestion.SubQuestionTypeId == (int)QuestionType.FreeText)
                                                                    {
                                                                        var val = string.Empty;

                                                                        if (previousDatesSubQ != null && previousDatesSubQ.Count > 0)
                                                                        {
                                                                            // Same precondition as for parent free text: the
                                                                            // list must already hold a non-null element at this
                                                                            // index.
                                                                            Model.SurveyTestForm.SurveyTestFormAnswerList[answerIndexCounter].FreeTextArea = previousDatesSubQ[0].FreeTextArea;
                                                                        }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                                                                <div class=""sub-question question free-text-question"">
                                                                    <div class=""question-number"">
                                                                        <span>");
#nullable restore
#line 751 "/Views/SurveyTest/List.cshtml"
                                                                         Write(questionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>.</span>");
#nullable restore
#line 751 "/Views/SurveyTest/List.cshtml"
                                                                                               Write(subQuestionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                                                                    </div>
                                                                    <div class=""question-content"">
                                                                        <div class=""form-row question-description"">
                                                                            <div class=""col-lg-12"">
                                                                                <label");
                BeginWriteAttribute("class", " class=\"", 59557, "\"", 59605, 1);
#nullable restore
#line 754 "/Views/SurveyTest/List.cshtml"
WriteAttributeValue("", 59565, subRequired, 59565, 40, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">");
#nullable restore
#line 754 "/Views/SurveyTest/List.cshtml"
                                                                                                       Write(subQuestion.SubHtmlDesc);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""form-row answer-content"">
                                                                            <div class=""col-lg-6"">
                                                                                ");
#nullable restore
#line 759 "/Views/SurveyTest/List.cshtml"
                                                                           Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionId", answerIndexCounter), subQuestion.SubQuestionId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                ");
#nullable restore
#line 760 "/Views/SurveyTest/List.cshtml"
                                                                           Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionTypeId", answerIndexCounter), subQuestion.SubQuestionTypeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                ");
#nullable restore
#line 761 "/Views/SurveyTest/List.cshtml"
                                                                           Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].ParentChoiceId", answerIndexCounter), subQuestion.SubParentChoiceId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                ");
#nullable restore
#line 762 "/Views/SurveyTest/List.cshtml"
                                                                           // Text area for the sub-question at its own slot.
                                                                           Write(Html.HrKendo().TextAreaFor(i => i.SurveyTestForm.SurveyTestFormAnswerList[answerIndexCounter].FreeTextArea, 0, 0, new { @class = "k-textarea control-form answer-input" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                                                            </div>
                                                                        </div>
                                                                    </div>
                                                                </div>
");
#nullable restore
#line 767 "/Views/SurveyTest/List.cshtml"
                                                                        // A free-text sub-question uses one slot.
                                                                        answerIndexCounter++;
                                                                    }
                                                                    else if (subQuestion.SubQuestionTypeId == (int)QuestionType.MultiSelect)
                                                                    {
#line default
#line hidden
#nullable disable
                // Multi-select sub-questions follow the parent pattern, one slot per sub-choice,
                // each row also carrying ParentChoiceId.
                WriteLiteral(@"                                                                <div class=""sub-question question multi-select-question"">
                                                                    <div class=""question-number"">
                                                                        <span>");
#nullable restore
#line 770 "/Views/SurveyTest/List.cshtml"
                                                                         Write(questionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>.</span>");
#nullable restore
#line 770 "/Views/SurveyTest/List.cshtml"
                                                                                               Write(subQuestionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                                                                    </div>
                                                                    <div class=""question-content"">
                                                                        <div class=""form-row question-description"">
                                                                            <div class=""col-lg-12"">
                                                                                <label");
                BeginWriteAttribute("class", " class=\"", 62593, "\"", 62641, 1);
#nullable restore
#line 773 "/Views/SurveyTest/List.cshtml"
WriteAttributeValue("", 62601, subRequired, 62601, 40, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">");
#nullable restore
#line 773 "/Views/SurveyTest/List.cshtml"
                                                                                                       Write(subQuestion.SubHtmlDesc);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""answer-content"">
");
#nullable restore
#line 776 "/Views/SurveyTest/List.cshtml"
                                                                            foreach (var subChoice in subQuestion.SubChoiceList)
                                                                            {
                                                                                // Starts true and is cleared when no earlier answer
                                                                                // has this sub-choice, the same outcome as the
                                                                                // false-then-true test used for single-select
                                                                                // choices.
                                                                                bool isSubChoiceSelected = true;

                                                                                var selectedSubChoices = previousDatesSubQ.Where(i => i.ChoiceId == subChoice.ChoiceId);
                                                                                if (selectedSubChoices != null && selectedSubChoices.Count() == 0)
                                                                                {
                                                                                    isSubChoiceSelected = false;
                                                                                }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                                                                                <div class=""form-row"">
                                                                                    <div class=""col-lg-12"">
                                                                                        ");
#nullable restore
#line 786 "/Views/SurveyTest/List.cshtml"
                                                                                   Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionId", answerIndexCounter), subQuestion.SubQuestionId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                        ");
#nullable restore
#line 787 "/Views/SurveyTest/List.cshtml"
                                                                                   Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionTypeId", answerIndexCounter), subQuestion.SubQuestionTypeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                        ");
#nullable restore
#line 788 "/Views/SurveyTest/List.cshtml"
                                                                                   // ChoiceId identifies which sub-choice this checkbox
                                                                                   // row represents.
                                                                                   Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].ChoiceId", answerIndexCounter), subChoice.ChoiceId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                        ");
#nullable restore
#line 789 "/Views/SurveyTest/List.cshtml"
                                                                                   Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].ParentChoiceId", answerIndexCounter), subQuestion.SubParentChoiceId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                                        ");
#nullable restore
#line 790 "/Views/SurveyTest/List.cshtml"
                                                                                   // Checkbox for IsSelected at this sub-choice's slot,
                                                                                   // initially ticked from isSubChoiceSelected.
                                                                                   Write(Html.Kendo().CheckBoxFor(i => i.SurveyTestForm.SurveyTestFormAnswerList[answerIndexCounter].IsSelected).Checked(isSubChoiceSelected).Label(subChoice.HtmlDesc).HtmlAttributes(new { @class = "answer-input" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                                                                    </div>
                                                                                </div>
");
#nullable restore
#line 793 "/Views/SurveyTest/List.cshtml"
                                                                                        // Advances per sub-choice, so nothing more is added
                                                                                        // after this loop.
                                                                                        answerIndexCounter++;
                                                                                    }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                                                                        </div>
                                                                    </div>
                                                                </div>
");
#nullable restore
#line 796 "/Views/SurveyTest/List.cshtml"
                                                                    }
                                                                    else if (subQuestion.SubQuestionTypeId == (int)QuestionType.SingleSelect)
                                                                    {

#line default
#line hidden
#nullable disable
                // A single-select sub-question takes one slot for all its radios, like a parent
                // single-select without nested levels.
                WriteLiteral(@"                                                                <div class=""sub-question question single-select-question"">
                                                                    <div class=""question-number"">
                                                                        <span>");
#nullable restore
#line 799 "/Views/SurveyTest/List.cshtml"
                                                                         Write(questionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>.</span>");
#nullable restore
#line 799 "/Views/SurveyTest/List.cshtml"
                                                                                               Write(subQuestionCounter);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                                                                    </div>
                                                                    <div class=""question-content"">
                                                                        <div class=""form-row question-description"">
                                                                            <div class=""col-lg-12"">
                                                                                <label");
                BeginWriteAttribute("class", " class=\"", 65094, "\"", 65142, 1);
#nullable restore
#line 802 "/Views/SurveyTest/List.cshtml"
WriteAttributeValue("", 65102, subRequired, 65102, 40, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">");
#nullable restore
#line 802 "/Views/SurveyTest/List.cshtml"
                                                                                                       Write(subQuestion.SubHtmlDesc);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                                                                            </div>
                                                                        </div>
                                                                        <div class=""answer-content"">
                                                                            ");
#nullable restore
#line 805 "/Views/SurveyTest/List.cshtml"
                                                                       Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionId", answerIndexCounter), subQuestion.SubQuestionId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                            ");
#nullable restore
#line 806 "/Views/SurveyTest/List.cshtml"
                                                                       Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].QuestionTypeId", answerIndexCounter), subQuestion.SubQuestionTypeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                                                                            ");
#nullable restore
#line 807 "/Views/SurveyTest/List.cshtml"
                                                                       // The hidden ids for the sub-question's single row
                                                                       // are written once, before its radios.
                                                                       Write(Html.Hidden(string.Format("SurveyTestForm.SurveyTestFormAnswerList[{0}].ParentChoiceId", answerIndexCounter), subQuestion.SubParentChoiceId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n");
#nullable restore
#line 808 "/Views/SurveyTest/List.cshtml"
                                                                            
                                                                                foreach (var subChoice in subQuestion.SubChoiceList)
                                                                                {
                                                                                    bool isSubChoiceSelected = false;

                                                                                    var selectedSubChoices = previousDatesSubQ.Where(i => i.ChoiceId == subChoice.ChoiceId);
                                                                                    // Preselects a sub-choice when some earlier answer
                                                                                    // to this sub-question has its ChoiceId.
                                                                                    if (selectedSubChoices != null && selectedSubChoices.Count() > 0)
                                                                                    {
                                                                                        isSubChoiceSelected = true;
                                                                                    }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                                                                                    <div class=""form-row"">
                                                                                        <div class=""col-lg-12"">
                                                                                            ");
#nullable restore
#line 817 "/Views/SurveyTest/List.cshtml"
                                                                                       // RadioButtonFor binds every radio of this
                                                                                       // sub-question to the same ChoiceId property at one
                                                                                       // slot. They therefore share a name, only one can be
                                                                                       // checked, and the checked sub-choice id is what
                                                                                       // posts.
                                                                                       Write(Html.Kendo().RadioButtonFor(i => i.SurveyTestForm.SurveyTestFormAnswerList[answerIndexCounter].ChoiceId)
                                                                                                        .Label(subChoice.HtmlDesc)
                                                                                                        .HtmlAttributes(new { @class = "control-form answer-input" })
                                                                                                        .Value(subChoice.ChoiceId)
                                                                                                        .Checked(isSubChoiceSelected));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                                                                        </div>
                                                                                    </div>
");
#nullable restore
#line 822 "/Views/SurveyTest/List.cshtml"
                                                                                    }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                                                                        </div>
                                                                    </div>
                                                                </div>
");
#nullable restore
#line 825 "/Views/SurveyTest/List.cshtml"
                                                                        // Advanced once after all radios of the
                                                                        // sub-question.
                                                                        answerIndexCounter++;
                                                                    }

                                                                    // Sub-question numbers advance only for rendered
                                                                    // types.
                                                                    subQuestionCounter++;
                                                                }

                                                            }
                                                        

#line default
#line hidden
#nullable disable
                WriteLiteral("                                                    </div>\r\n");
#nullable restore
#line 832 "/Views/SurveyTest/List.cshtml"
                                                        // Gives back the slot taken by the increment before
                                                        // the holder, so the counter again names the last
                                                        // slot used; a choice with an empty sub-question
                                                        // list ends where it started.
                                                        answerIndexCounter--;
                                                    }
                                                

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                                            </div>
                                        </div>
");
#nullable restore
#line 837 "/Views/SurveyTest/List.cshtml"
                                        }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"                                </div>
                            </div>
                        </div>
");
#nullable restore
#line 840 "/Views/SurveyTest/List.cshtml"
                            // Moves past the last slot used by the question and its sub-questions;
                            // with no sub-questions this simply steps from the question's own slot
                            // to the next.
                            answerIndexCounter++;
                        }

                        // Numbers advance only for rendered questions, so the displayed numbering
                        // has no holes when unknown types are skipped.
                        questionCounter++;
                    }
                }

#line default
#line hidden
#nullable disable
                WriteLiteral(@"            </div>
        </div>
    </div>

");
                // Footer with the two actions, inside the form.
                WriteLiteral(@"    <div class=""footer-wrapper"">
        <div class=""form-group"">
            <button type=""button"" class=""k-button"" onclick=""onSaveSurveyTestButtonClick()"">");
#nullable restore
#line 854 "/Views/SurveyTest/List.cshtml"
                                                                                       Write(Localizer.Get("SaveAnswers"));

#line default
#line hidden
#nullable disable
                // Both buttons are type button, so clicking them does not submit the form
                // natively; the script functions post it by AJAX instead.
                WriteLiteral("</button>\r\n            <button type=\"button\" class=\"k-button k-primary\" onclick=\"onComp" +
                    "leteSurveyTestButtonClick()\">");
#nullable restore
#line 855 "/Views/SurveyTest/List.cshtml"
                                                                                                                                       Write(Localizer.Get("CompleteSurvey"));

#line default
#line hidden
#nullable disable
                WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");
            }
            );
            // The three helpers are created and added to the context before the id and
            // kendo-validator attributes, and then they all run together.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            // Adds id="survey-test-form" to the form's output.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            // Records kendo-validator as a bound attribute of the form with the value just set.
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // Runs every tag helper on the form element.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no helper set the content, the body lambda runs now, and its output becomes the
            // form content.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished form, attributes and content together.
            Write(__tagHelperExecutionContext.Output);
            // Ends the form's scope; Begin and End must pair so the execution context returns to
            // the enclosing one.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // Ready handler written after the form: it hides every sub-question holder except the
            // one under each checked parent choice, which matches the radios preselected from
            // earlier answers.
            WriteLiteral("\r\n\r\n\r\n<script>\r\n    $(document).ready(function () {\r\n        hideSubQuestionsOfUnsele" +
                "ctedParentChoices();\r\n    })\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected properties are filled in by the framework when the page is activated; the
        /// private setters keep page code from replacing them.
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
        /// Typed to SurveyTestRootDTO, so every lambda above starts from the page model and yields
        /// names under SurveyTestForm.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.SurveyTest.SurveyTestRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
