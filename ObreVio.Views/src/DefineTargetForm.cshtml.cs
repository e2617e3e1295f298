  /*
   * Renders the define-target page for a PerformanceDefineTargetRootDTO as a layout-free fragment.
   * A first script closes the form, opens the complete-and-send confirmation, and posts confirm
   * and reject requests to Performance actions before reloading a tab strip tab. A second script
   * drives the cascading target group detail editor and its realization condition rows. The form
   * shows the profile card, the target groups partial and the buttons the model's flags allow.
   * Model values are written straight into script text at render time, and script globals hold the
   * operator list, currentConditionIndex and the cached selections.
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
#line 1 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Razor.TagHelpers;

#line default
#line hidden
#line 2 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 4 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 6 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 7 "/Views/_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 8 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 9 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 10 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 11 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 12 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 13 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 14 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 15 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 16 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 17 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 18 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 20 "/Views/_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 21 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 22 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 23 "/Views/_ViewImports.cshtml"
using Microsoft.Extensions.Options;

#line default
#line hidden
#line 24 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 25 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 26 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 27 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 28 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 29 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 3 "/Views/Performance/DefineTargetForm.cshtml"
using ObreVio.Objects.Domain.Performance;

#line default
#line hidden
#line 4 "/Views/Performance/DefineTargetForm.cshtml"

#line default
#line hidden
#line 5 "/Views/Performance/DefineTargetForm.cshtml"
using ObreVio.B2E.UI.Helpers;

#line default
#line hidden
    /// <summary>
    /// Each attribute pairs a SHA256 hash with a view path. The runtime uses these pairs to tell
    /// whether this class still matches the page view and the imports view it renders.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"8763bf561a7a5b9a70ffd19aa1461116b86dc7d9d23cc8a0d50acaa85718944c", @"/Views/Performance/DefineTargetForm.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_DefineTargetForm : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<PerformanceDefineTargetRootDTO>
    {
        /// <summary>
        /// Holds the tag helper context of the open scope. It is null until the form scope begins.
        /// After the form has been written, it is set from the value End returns.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        #line hidden
        private string __tagHelperStringValueBuffer = null;
        /// <summary>
        /// Backing field for the lazily created scope manager. It stays null until the property is
        /// first read, which happens when the form scope begins in ExecuteAsync.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// The scope manager is created on first use and then reused for every tag helper scope on
        /// the page.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    // The manager receives the page's start and end writing scope callbacks. The
                    // form body is therefore written into a buffer of its own instead of straight
                    // to the response, which lets the form tag helper wrap it.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// The three tag helper fields are assigned only while the form scope is set up, after its
        /// body delegate has been registered. Each one is added to the same execution context.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// The Kendo validator helper is switched on further down by setting IsEnabled to true.
        /// That value is then also recorded as the kendo-validator attribute on the form tag.
        /// </summary>
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in one pass from top to bottom. The only awaits are the tag helper
        /// run and setting the form content. Every script function is therefore already in the
        /// output before the form and the buttons that call those functions.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // An empty layout renders the view as a bare fragment, which can be loaded into a tab
            // strip content element.
            Layout = string.Empty;

#line default
#line hidden
            // Each BeginContext and EndContext pair brackets one write. The third argument is true
            // for literal markup and false for a written model or helper expression.
            BeginContext(214, 68, true);
            // The first script opens with two globals. currentConditionIndex starts at 0 and is
            // shared with the condition row functions in the second script. operators holds the
            // list that each new condition row's dropdown uses as its data source.
            WriteLiteral("\r\n<script>\r\n    var currentConditionIndex = 0;\r\n    var operators = ");
            EndContext();
            BeginContext(283, 63, false);
#line 42 "/Views/Performance/DefineTargetForm.cshtml"
              // The list is written raw so that its JSON stays a valid script literal. HTML
              // encoding would break the quotes.
              Write(Html.Raw(Newtonsoft.Json.JsonConvert.SerializeObject(Model.OperatorSelectList)));

#line default
#line hidden
            EndContext();
            BeginContext(346, 87, true);
            // closeDefineTargetForm builds its target address in the browser. It picks an action
            // by the return tab index, fills two query tokens with model values, and loads the
            // result into one content element of the tab strip.
            WriteLiteral(";\r\n\r\n    function closeDefineTargetForm() {\r\n        var actionUrl = \"\";\r\n\r\n        if(");
            EndContext();
            // This first write of ReturnTabIndex chooses the action. The same value is written
            // again further down to pick the content element, so within one render the chosen
            // action and the reloaded tab match.
            BeginContext(434, 20, false);
#line 47 "/Views/Performance/DefineTargetForm.cshtml"
      // A ReturnTabIndex of 0 returns to the waiting evaluation tab, and any other value returns
      // to the define target tab. The same index also picks which tab strip content element is
      // reloaded.
      Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(454, 33, true);
            // The index is written as a bare number, so the test below is a numeric comparison in
            // the script rather than a string comparison.
            WriteLiteral(" == 0)\r\n            actionUrl = \'");
            EndContext();
            BeginContext(488, 179, false);
#line 48 "/Views/Performance/DefineTargetForm.cshtml"
                     // The two placeholder tokens are replaced in the browser by the values
                     // written below. Each appears once, so a single string replace per token is
                     // enough.
                     Write(Html.Raw(Url.Action("WaitingEvaluationOperationsTab", "Performance") + "?selectedButtonTabIndex=selectedButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(667, 43, true);
            // Both branches end in the same two-token query, so the replacements that follow work
            // whichever action was chosen.
            WriteLiteral("\';\r\n        else\r\n            actionUrl = \'");
            EndContext();
            BeginContext(711, 174, false);
#line 50 "/Views/Performance/DefineTargetForm.cshtml"
                     // For example, a ReturnTabIndex of 1 fails the == 0 test and takes this
                     // branch. The DefineTargetOperationsTab address is then loaded into content
                     // element 1 of the tab strip.
                     Write(Html.Raw(Url.Action("DefineTargetOperationsTab", "Performance") + "?selectedButtonTabIndex=selectedButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(885, 73, true);
            // Worked example: with ReturnButtonTabIndex 2 and SelectedInterimPeriodId 15, the
            // query becomes selectedButtonTabIndex=2&selectedInterimPeriodId=15 once both
            // replacements have run.
            WriteLiteral("\';\r\n        actionUrl = actionUrl.replace(\"selectedButtonTabIndexValue\", ");
            EndContext();
            BeginContext(959, 26, false);
#line 52 "/Views/Performance/DefineTargetForm.cshtml"
                                                               // These values are written without quotes, so the
                                                               // script reads them as numbers.
                                                               Write(Model.ReturnButtonTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(985, 73, true);
            WriteLiteral(")\r\n                             .replace(\"selectedInterimPeriodIdValue\", ");
            EndContext();
            BeginContext(1059, 29, false);
#line 53 "/Views/Performance/DefineTargetForm.cshtml"
                                                                             Write(Model.SelectedInterimPeriodId);

#line default
#line hidden
            EndContext();
            BeginContext(1088, 97, true);
            // The lookup expects an element with id performance-tabstrip carrying a Kendo tab
            // strip in the page that hosts this fragment. contentElement takes the same
            // ReturnTabIndex that chose the action, and loadWithProgress then fills that element
            // from the built address.
            WriteLiteral(");\r\n        var performanceTab = $(\"#performance-tabstrip\").data(\"kendoTabStrip\").contentElement(");
            EndContext();
            BeginContext(1186, 20, false);
#line 54 "/Views/Performance/DefineTargetForm.cshtml"
                                                                                         Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(1206, 141, true);
            // saveTargetDefines sends no request of its own. It shows the success notification and
            // then returns to the tab through closeDefineTargetForm.
            WriteLiteral(");\r\n        loadWithProgress(performanceTab, actionUrl);\r\n    }\r\n\r\n    function saveTargetDefines() {\r\n        notification.show({ message: \'");
            EndContext();
            BeginContext(1348, 53, false);
#line 57 "/Views/Performance/DefineTargetForm.cshtml"
                                   // The localized text is cast to string and written raw, so it
                                   // lands inside the quoted script string without HTML entity
                                   // encoding.
                                   Write(Html.Raw((string)Localizer.Get("OperationSuccessful")));

#line default
#line hidden
            EndContext();
            BeginContext(1401, 181, true);
            // The complete-and-send step does not post directly. It opens the
            // confirm-save-and-complete-target-defines-window popup and passes it the address that
            // is assembled next.
            WriteLiteral("\' }, \"success\");\r\n        closeDefineTargetForm();\r\n    }\r\n\r\n    function saveAndCompleteTargetDefines() {\r\n        HRPopup.Show(\"confirm-save-and-complete-target-defines-window\", \'");
            EndContext();
            BeginContext(1583, 64, false);
#line 62 "/Views/Performance/DefineTargetForm.cshtml"
                                                                                     // The confirmation popup receives the return
                                                                                     // indexes, which lets it reopen the same tab and
                                                                                     // button tab after completing.
                                                                                     Write(Url.Action("ConfirmSaveAndCompleteTargetDefines", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(1647, 34, true);
            // The interim period employee id is joined to the query by string concatenation in the
            // browser. It is written without quotes after the literal parameter name.
            WriteLiteral("\' + \'?interimPeriodEmployeeId=\' + ");
            EndContext();
            BeginContext(1682, 57, false);
#line 62 "/Views/Performance/DefineTargetForm.cshtml"
                                                                                                                                                                          Write(Model.PerformanceDefineTargetForm.InterimPeriodEmployeeId);

#line default
#line hidden
            EndContext();
            BeginContext(1739, 24, true);
            // Example: an InterimPeriodEmployeeId of 42, a ReturnTabIndex of 1 and a
            // ReturnButtonTabIndex of 0 give
            // ConfirmSaveAndCompleteTargetDefines?interimPeriodEmployeeId=42&returnTabIndex=1&returnButtonTabIndex=0.
            WriteLiteral(" + \'&returnTabIndex=\' + ");
            EndContext();
            BeginContext(1764, 20, false);
#line 62 "/Views/Performance/DefineTargetForm.cshtml"
                                                                                                                                                                                                                                          Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(1784, 30, true);
            WriteLiteral(" + \'&returnButtonTabIndex=\' + ");
            EndContext();
            BeginContext(1815, 26, false);
#line 62 "/Views/Performance/DefineTargetForm.cshtml"
                                                                                                                                                                                                                                                                                                     Write(Model.ReturnButtonTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(1841, 108, true);
            // Both employee confirmation and the supervisor actions below post only the interim
            // period employee id. The form is closed on success, failure and request error alike,
            // so the tab reloads to show the resulting state.
            WriteLiteral(", \'\', 390, 250);\r\n    }\r\n\r\n    function confirmTargetsAsEmployee() {\r\n\r\n        $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(1950, 53, false);
#line 66 "/Views/Performance/DefineTargetForm.cshtml"
              // confirmTargetsAsEmployee posts to ConfirmTargetsAsEmployee with the id in the
              // query string and sends no request body.
              Write(Url.Action("ConfirmTargetsAsEmployee", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(2003, 29, true);
            // Example: an id of 42 makes the request a POST to the ConfirmTargetsAsEmployee
            // address followed by ?interimPeriodEmployeeId=42.
            WriteLiteral("?interimPeriodEmployeeId=\' + ");
            EndContext();
            BeginContext(2033, 57, false);
#line 66 "/Views/Performance/DefineTargetForm.cshtml"
                                                                                                          Write(Model.PerformanceDefineTargetForm.InterimPeriodEmployeeId);

#line default
#line hidden
            EndContext();
            BeginContext(2090, 163, true);
            // A failed result shows the localized error message followed by the server's message.
            WriteLiteral(",\r\n            type: \'POST\',\r\n            success: function (result) {\r\n                if(result.IsSuccessful)\r\n                    notification.show({ message: \'");
            EndContext();
            BeginContext(2254, 53, false);
#line 69 "/Views/Performance/DefineTargetForm.cshtml"
                                       Write(Html.Raw((string)Localizer.Get("OperationSuccessful")));

#line default
#line hidden
            EndContext();
            BeginContext(2307, 90, true);
            // A reply whose IsSuccessful is missing or false takes this branch, because the script
            // tests it for truthiness.
            WriteLiteral("\' }, \"success\");\r\n                else\r\n                    notification.show({ message: \'");
            EndContext();
            BeginContext(2398, 54, false);
#line 71 "/Views/Performance/DefineTargetForm.cshtml"
                                       Write(Html.Raw((string)Localizer.Get("ErrorDuringOperation")));

#line default
#line hidden
            EndContext();
            BeginContext(2452, 366, true);
            // The error handler shows jQuery's error text for the failed request, not a localized
            // message, before returning to the tab.
            WriteLiteral("\' + \" \" + result.Message }, \"error\");\r\n\r\n                closeDefineTargetForm();\r\n            },\r\n            error: function (xhr, status, error) {\r\n                notification.show({ message: error }, \"error\");\r\n                closeDefineTargetForm();\r\n            }\r\n        });\r\n\r\n    }\r\n\r\n    function rejectTargets() {\r\n         $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(2819, 42, false);
#line 83 "/Views/Performance/DefineTargetForm.cshtml"
              // rejectTargets posts the same single id to RejectTargets and handles the reply the
              // same way confirmTargetsAsEmployee does.
              Write(Url.Action("RejectTargets", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(2861, 29, true);
            WriteLiteral("?interimPeriodEmployeeId=\' + ");
            EndContext();
            BeginContext(2891, 57, false);
#line 83 "/Views/Performance/DefineTargetForm.cshtml"
                                                                         Write(Model.PerformanceDefineTargetForm.InterimPeriodEmployeeId);

#line default
#line hidden
            EndContext();
            BeginContext(2948, 167, true);
            WriteLiteral(",\r\n            type: \'POST\',\r\n             success: function (result) {\r\n                 if (result.IsSuccessful)\r\n                     notification.show({ message: \'");
            EndContext();
            BeginContext(3116, 53, false);
#line 86 "/Views/Performance/DefineTargetForm.cshtml"
                                               Write(Html.Raw((string)Localizer.Get("OperationSuccessful")));

#line default
#line hidden
            EndContext();
            BeginContext(3169, 92, true);
            WriteLiteral("\' }, \"success\");\r\n                 else\r\n                     notification.show({ message: \'");
            EndContext();
            BeginContext(3262, 54, false);
#line 88 "/Views/Performance/DefineTargetForm.cshtml"
                                               Write(Html.Raw((string)Localizer.Get("ErrorDuringOperation")));

#line default
#line hidden
            EndContext();
            BeginContext(3316, 375, true);
            // confirmTargetsAsSupervisor repeats the same request and reply handling against
            // ConfirmTargetsAsSupervisor. The three posting functions differ only in the action
            // they call.
            WriteLiteral("\' + \" \" + result.Message }, \"error\");\r\n                closeDefineTargetForm();\r\n            },\r\n            error: function (xhr, status, error) {\r\n                notification.show({ message: error }, \"error\");\r\n                closeDefineTargetForm();\r\n            }\r\n        });\r\n    }\r\n\r\n    function confirmTargetsAsSupervisor() {\r\n         $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(3692, 55, false);
#line 99 "/Views/Performance/DefineTargetForm.cshtml"
              Write(Url.Action("ConfirmTargetsAsSupervisor", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(3747, 29, true);
            WriteLiteral("?interimPeriodEmployeeId=\' + ");
            EndContext();
            BeginContext(3777, 57, false);
#line 99 "/Views/Performance/DefineTargetForm.cshtml"
                                                                                                 Write(Model.PerformanceDefineTargetForm.InterimPeriodEmployeeId);

#line default
#line hidden
            EndContext();
            BeginContext(3834, 167, true);
            WriteLiteral(",\r\n            type: \'POST\',\r\n             success: function (result) {\r\n                 if (result.IsSuccessful)\r\n                     notification.show({ message: \'");
            EndContext();
            BeginContext(4002, 53, false);
#line 102 "/Views/Performance/DefineTargetForm.cshtml"
                                               Write(Html.Raw((string)Localizer.Get("OperationSuccessful")));

#line default
#line hidden
            EndContext();
            BeginContext(4055, 92, true);
            WriteLiteral("\' }, \"success\");\r\n                 else\r\n                     notification.show({ message: \'");
            EndContext();
            BeginContext(4148, 54, false);
#line 104 "/Views/Performance/DefineTargetForm.cshtml"
                                               Write(Html.Raw((string)Localizer.Get("ErrorDuringOperation")));

#line default
#line hidden
            EndContext();
            BeginContext(4202, 308, true);
            // The first script block ends here. Functions in the second block read
            // currentConditionIndex and operators, which are declared above.
            WriteLiteral("\' + \" \" + result.Message }, \"error\");\r\n                closeDefineTargetForm();\r\n            },\r\n            error: function (xhr, status, error) {\r\n                notification.show({ message: error }, \"error\");\r\n                closeDefineTargetForm();\r\n            }\r\n        });\r\n    }\r\n\r\n\r\n</script>\r\n\r\n");
            EndContext();
            // The detail editor's entry point is initTargetGroupDetailForm. It caches the type
            // combobox value, hides the condition, subcondition and target value containers, and
            // locks the type in edit mode. It then makes the condition and subcondition inputs
            // read-only and loads realization conditions if the page allows them.
            BeginContext(4587, 3507, true);
            // These getters look the elements and Kendo widgets up again on every call instead of
            // holding references.
            WriteLiteral(@"<script>
     // Shared Containers
    // --------------------------------------------------------------------------------
    function getConditionContainer() {
        return $(""#condition-container"");
    }

    function getSubconditionContainer() {
        return $(""#subcondition-container"");
    }

    function getTargetValueContainer() {
        return $(""#target-value-container"");
    }

    // Shared Components
    // --------------------------------------------------------------------------------
    function getTypeCombobox() {
        return $(""#target-object-type"").data(""kendoComboBox"");
    }

    function getCodeCombobox() {
        return $(""#PerformanceEmployeeTargetGroupDetail_ObjectValue"").data(""kendoComboBox"");
    }

    function getConditionCombobox() {
        return $(""#PerformanceEmployeeTargetGroupDetail_Condition"").data(""kendoComboBox"");
    }

    function getSubconditionCombobox() {
        return $(""#subcondition-combobox"").data(""kendoComboBox"");
   ");
            // Each change event caches its own selection before calling the next step. The
            // explanation is built from the cached type, code and condition, so the cache must be
            // set first. A code change resets the condition, subcondition, target value and
            // explanation below it.
            WriteLiteral(@" }

    function getTargetValueTextbox() {
        return $("".target-value"");
    }

    function getExplanationTextArea() {
        return $(""#PerformanceEmployeeTargetGroupDetail_Explanation"");
    }


    // Shared Events
    // --------------------------------------------------------------------------------

    function onCodeChange() {
        cachedSelectedCode = getCodeCombobox().value();
        populateConditions(getConditionDataSourceUrl(), getConditionDataSourceParameters());
    }

    function onConditionChange() {
        cachedSelectedCondition = getConditionCombobox().value();
        populateSubConditionsOrTargetValue(getSubconditionDataSourceUrl(), getSubconditionDataSourceParameters());
        populateRealizationConditionIfAllowed();
    }

    function onSubconditionChange() {
        updateTargetValues(getSubconditionCombobox().value());
        createTargetGroupDetailExplanation(cachedSelectedType, cachedSelectedCode, cachedSelectedCondition, getSubconditionC");
            // A subcondition copies its value into the target value, but the explanation uses its
            // display text. In edit mode the type is locked, so the type cached at start stays
            // valid for the whole session.
            WriteLiteral("ombobox().text());\r\n    }\r\n\r\n    function onTargetValueChange() {\r\n        cachedTargetValue = getTargetValueTextbox().val();\r\n        createTargetGroupDetailExplanation(cachedSelectedType, cachedSelectedCode, cachedSelectedCondition, cachedTargetValue);\r\n    }\r\n\r\n\r\n    // Shared Functions\r\n    // --------------------------------------------------------------------------------\r\n    function initTargetGroupDetailForm() {\r\n        initGlobalVariables();\r\n        initVisibility();\r\n        initComponents();\r\n        populateRealizationConditionIfAllowed();\r\n    }\r\n\r\n    function initGlobalVariables() {\r\n        cachedSelectedType = getTypeCombobox().value();\r\n    }\r\n\r\n    function initVisibility() {\r\n        getConditionContainer().hide();\r\n        getSubconditionContainer().hide();\r\n        getTargetValueContainer().hide();\r\n\r\n\r\n        if (mode == \"edit\") {\r\n            getTypeCombobox().enable(false);\r\n            initEditVisibility();\r\n        }\r\n    }\r\n\r\n    function initComponents() {\r\n        makeComponen");
            // clearCache sets all four cached selections to null, the type included.
            // initGlobalVariables is the only function here that sets the cached type again.
            WriteLiteral("tInputReadOnly(getConditionCombobox());\r\n        makeComponentInputReadOnly(getSubconditionCombobox());\r\n    }\r\n\r\n    function clearCache() {\r\n        cachedSelectedType = null;\r\n        cachedSelectedCode = null;\r\n        cachedSelectedCondition = null;\r\n        cachedTargetValue = null;\r\n    }\r\n\r\n    function createTargetGroupDetailExplanation(selectedType, selectedCode, selectedCondition, selectedTargetValue) {\r\n        $.post(\'");
            EndContext();
            BeginContext(8095, 63, false);
#line 212 "/Views/Performance/DefineTargetForm.cshtml"
             // The explanation is requested with POST from CreateTargetGroupDetailExplanation. The
             // four values are sent as the fields objectType, code, condition and targetValue.
             Write(Url.Action("CreateTargetGroupDetailExplanation", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(8158, 869, true);
            // The explanation is whatever text the server returns for the current selection, and
            // it overwrites the text area. The condition list is reloaded and downstream fields
            // are cleared whenever the code changes.
            WriteLiteral(@"', { objectType: selectedType, code: selectedCode, condition: selectedCondition, targetValue: selectedTargetValue },
            function (explanation) {
                getExplanationTextArea().val(explanation);
            });
    }

    function populateConditions(dataSourceUrl, dataSourceParameters) {
        setKendoComponentDataSourceWithAjaxAndTriggerChangeEvent(getConditionCombobox(), dataSourceUrl, dataSourceParameters);
        getConditionContainer().show();
        getSubconditionContainer().hide();
        getTargetValueContainer().hide();
        clearTargetValues();
        getExplanationTextArea().val("""");
    }

    function populateSubConditionsOrTargetValue(dataSourceUrl, dataSourceParameters) {
        getSubconditionContainer().hide();
        getTargetValueContainer().hide();

        if (cachedSelectedCondition == '");
            EndContext();
            BeginContext(9029, 44, false);
#line 242 "/Views/Performance/DefineTargetForm.cshtml"
                                                 // The enum values are written as ints inside quotes
                                                 // because the combobox value() returns a string.
                                                 // Conditions IET, BE, EK, IHE, AC and AI load the
                                                 // subcondition list. H, HD and HR show the free
                                                 // target value box. Any other condition clears the
                                                 // target value to null.
                                                 Write((int)TargetGroupOperation.OperationType.IET);

#line default
#line hidden
            EndContext();
            BeginContext(9074, 50, true);
            // Each alternative compares the cached combobox value with a quoted enum int. An enum
            // member whose int is n matches the string 'n' exactly, and a null cache matches none
            // of them.
            WriteLiteral("\'\r\n                || cachedSelectedCondition == \'");
            EndContext();
            BeginContext(9126, 39, false);
#line 243 "/Views/Performance/DefineTargetForm.cshtml"
                                                 Write((int)TargetGroupOperation.OperationType.BE);

#line default
#line hidden
            EndContext();
            BeginContext(9166, 50, true);
            WriteLiteral("\'\r\n                || cachedSelectedCondition == \'");
            EndContext();
            BeginContext(9218, 48, false);
#line 244 "/Views/Performance/DefineTargetForm.cshtml"
                                                 Write((int)TargetGroupOperation.OperationType.EK);

#line default
#line hidden
            EndContext();
            BeginContext(9267, 50, true);
            WriteLiteral("\'\r\n                || cachedSelectedCondition == \'");
            EndContext();
            BeginContext(9319, 41, false);
#line 245 "/Views/Performance/DefineTargetForm.cshtml"
                                                 Write((int)TargetGroupOperation.OperationType.IHE);

#line default
#line hidden
            EndContext();
            BeginContext(9361, 50, true);
            WriteLiteral("\'\r\n                || cachedSelectedCondition == \'");
            EndContext();
            BeginContext(9413, 40, false);
#line 246 "/Views/Performance/DefineTargetForm.cshtml"
                                                 Write((int)TargetGroupOperation.OperationType.AC);

#line default
#line hidden
            EndContext();
            BeginContext(9454, 50, true);
            WriteLiteral("\'\r\n                || cachedSelectedCondition == \'");
            EndContext();
            BeginContext(9506, 40, false);
#line 247 "/Views/Performance/DefineTargetForm.cshtml"
                                                 Write((int)TargetGroupOperation.OperationType.AI);

#line default
#line hidden
            EndContext();
            BeginContext(9547, 294, true);
            // Both containers are hidden first, so each branch shows at most one of them.
            WriteLiteral(@"') {

            setKendoComponentDataSourceWithAjaxAndTriggerChangeEvent(getSubconditionCombobox(), dataSourceUrl, dataSourceParameters);
            getSubconditionContainer().show();
            getTargetValueContainer().hide();
        }
        else if (cachedSelectedCondition == '");
            // This branch only swaps which container is visible. It leaves the target value
            // textbox and cachedTargetValue as they were.
            EndContext();
            BeginContext(9843, 44, false);
#line 255 "/Views/Performance/DefineTargetForm.cshtml"
                                         Write((int)TargetGroupOperation.OperationType.H);

#line default
#line hidden
            EndContext();
            BeginContext(9888, 46, true);
            WriteLiteral("\'\r\n            || cachedSelectedCondition == \'");
            EndContext();
            BeginContext(9936, 46, false);
#line 256 "/Views/Performance/DefineTargetForm.cshtml"
                                         Write((int)TargetGroupOperation.OperationType.HD);

#line default
#line hidden
            EndContext();
            BeginContext(9983, 46, true);
            WriteLiteral("\'\r\n            || cachedSelectedCondition == \'");
            EndContext();
            BeginContext(10031, 39, false);
#line 257 "/Views/Performance/DefineTargetForm.cshtml"
                                         Write((int)TargetGroupOperation.OperationType.HR);

#line default
#line hidden
            EndContext();
            BeginContext(10071, 935, true);
            // clearTargetValues stores an empty string, while updateTargetValues(null) stores
            // null. Both values flow into the explanation request. The realization conditions load
            // only when the page allows condition operations.
            WriteLiteral(@"') {

            getSubconditionContainer().hide();
            getTargetValueContainer().show();
        }
        else {
            updateTargetValues(null);
            getTargetValueContainer().hide();
        }

        createTargetGroupDetailExplanation(cachedSelectedType, cachedSelectedCode, cachedSelectedCondition, cachedTargetValue);
    }

    function updateTargetValues(value) {
        getTargetValueTextbox().val(value);
        cachedTargetValue = value;
    }

    function clearTargetValues() {
        getTargetValueTextbox().val("""");
        cachedTargetValue = """";
    }

    function closeWindowAndRefreshDefineTargetForm() {
        closeWindow();
        refreshDefineTargetForm();
    }


    // Condition Operations
    // --------------------------------------------------------------------------------

    function populateRealizationConditionIfAllowed() {
        if ('");
            // populateRealizationConditionIfAllowed runs at init and again after every condition
            // change. The condition rows are therefore shown, or hidden and dropped, each time the
            // condition changes.
            EndContext();
            BeginContext(11007, 34, false);
#line 289 "/Views/Performance/DefineTargetForm.cshtml"
     // Razor writes a .NET bool as "True" or "False", so the script compares against the string
     // "True". For example, false renders as 'False' == "True", and the realization conditions are
     // never loaded.
     Write(Model.IsConditionOperationsAllowed);

#line default
#line hidden
            EndContext();
            BeginContext(11041, 130, true);
            // The check is a GET to IsRealizationConditionEnabled with the cached type and
            // condition. The reply is read as a truthy or falsy value.
            WriteLiteral("\' == \"True\")\r\n            populateRealizationCondition();\r\n    }\r\n\r\n    function populateRealizationCondition() {\r\n        $.get(\'");
            EndContext();
            BeginContext(11172, 58, false);
#line 294 "/Views/Performance/DefineTargetForm.cshtml"
            Write(Url.Action("IsRealizationConditionEnabled", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(11230, 389, true);
            // The server decides from the object type and condition whether conditions apply.
            // Disabling them also removes rows already entered and resets the counter, so those
            // rows are not posted with the form.
            WriteLiteral(@"', { objectType: cachedSelectedType, condition: cachedSelectedCondition },
            function (isEnabled) {
                if (isEnabled)
                    enableConditions();
                else
                    disableConditions();
            }
        );
    }

    function appendDefaultCondition() {
        if (currentConditionIndex >= 10) {
            alert('");
            // Example: with ten rows on screen currentConditionIndex is 10, so an eleventh add
            // shows the localized limit alert and appends nothing.
            EndContext();
            BeginContext(11620, 62, false);
#line 306 "/Views/Performance/DefineTargetForm.cshtml"
              // The limit is ten rows. currentConditionIndex counts appended rows and is reset
              // only by reIndexConditionInputs and disableConditions. Those reset paths are what
              // keep it equal to the number of rows on screen.
              Write(Html.Raw((string)Localizer.Get("CantAddMoreThanTenConditions")));

#line default
#line hidden
            EndContext();
            BeginContext(11682, 121, true);
            // A new row starts with the operator set to the EE enum int and an empty realization
            // value and evaluation score. For example, the third row added gets Index 2, which
            // gives input names such as RealizationConditionList[2].Operator.
            WriteLiteral("\');\r\n        }\r\n        else {\r\n            let defaultCondition = {\r\n                Id: 0,\r\n                Operator: \"");
            EndContext();
            BeginContext(11805, 49, false);
#line 310 "/Views/Performance/DefineTargetForm.cshtml"
                       // Id 0 marks a row that was never saved. onDeleteConditionClick removes
                       // such a row locally without calling the server. Rows with any other Id are
                       // deleted through DeleteRealizationCondition first.
                       Write((int)Evaluation.RealizationConditonOperator.Type.EE);

#line default
#line hidden
            EndContext();
            BeginContext(11855, 1275, true);
            // The template fills each ${key} from the condition object, and a key the object lacks
            // becomes an empty string. Index must be set before the row is built because it forms
            // the RealizationConditionList[n] input names. The counter only advances after the row
            // is appended.
            WriteLiteral(@""",
                RealizationValue: """",
                EvaluationScore: """"
            };
            appendCondition(defaultCondition);
        }
    }

    function appendCondition(condition) {
        condition.Index = currentConditionIndex;
        const row = createConditionRow(condition);
        $(""#realization-condition-container #condition-rows"").append(row);
        currentConditionIndex++;
    }

    function createConditionRow(condition) {
        const rowHtml = document.getElementById(""condition-row-template"").innerHTML
            .replace(
                /\${(\w*)}/g,
                function (m, key) {
                    return condition.hasOwnProperty(key) ? condition[key] : """";
                }
            );

        let row = $.parseHTML(rowHtml);
        let operatorDropDown = $(row).find(""#condition-operator"").kendoDropDownList({
            dataSource: operators,
            dataTextField: ""Text"",
            dataValueField: ""Value"",
            value:");
            // The operator list comes from the serialized Model.OperatorSelectList, read through
            // its Text and Value fields. Every row reuses the ids condition-operator and
            // condition-evaluation-score. Lookups therefore stay scoped to the row, before it
            // joins the page.
            WriteLiteral(" condition.Operator\r\n        });\r\n        let wrapper = $(operatorDropDown).data(\"kendoDropDownList\").wrapper;\r\n        $(wrapper).addClass(\"control-form\");\r\n        setPositiveDoubleWithMaxValueInputFilter($(row).find(\"#condition-evaluation-score\"), ");
            EndContext();
            BeginContext(13131, 22, false);
#line 344 "/Views/Performance/DefineTargetForm.cshtml"
                // The scale of the main period is the upper bound that the evaluation score filter
                // accepts.
                Write(Model.MainPeriod.Scale);

#line default
#line hidden
            EndContext();
            BeginContext(13153, 532, true);
            // The template's inline handler passes no event, so the code falls back to
            // window.event and then to its target. The row to remove is the nearest .condition-row
            // of the clicked icon.
            WriteLiteral(@");

        return row;
    }

    function onDeleteConditionClick(e) {
        e = e || window.event;
        var targ = e.target || e.srcElement || e;
        let row = $(targ).closest("".condition-row"");
        let conditionId = $(row).find("".condition-id"").val();
        if (conditionId != 0) {
            deleteCondition(conditionId, row);
        }
        else {
            $(row).remove();
            reIndexConditionInputs();
        }
    }

    function deleteCondition(id, row) {
        $.post(""");
            // Removing a saved row posts its Id to DeleteRealizationCondition. The row element is
            // passed along so that the callback removes exactly that row.
            EndContext();
            BeginContext(13686, 55, false);
#line 364 "/Views/Performance/DefineTargetForm.cshtml"
          Write(Url.Action("DeleteRealizationCondition", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(13741, 335, true);
            // A failed delete leaves the row in place and shows the server message. Only a
            // successful delete removes the row and reindexes the rest.
            WriteLiteral(@""", { id: id },
            function (result) {
                if (result.IsSuccessful) {
                    $(row).remove();
                    reIndexConditionInputs();
                }
                else
                    alert(result.Message);
            })
            .fail(function () {
                alert('");
            // A request failure, as distinct from an unsuccessful result, shows the localized
            // unexpected-error alert and leaves the row and its indexes as they were.
            EndContext();
            BeginContext(14077, 56, false);
#line 374 "/Views/Performance/DefineTargetForm.cshtml"
               Write(Html.Raw((string)Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(14133, 2557, true);
            // The index is swapped with /\d+/, which replaces only the first run of digits in the
            // name. For example, "RealizationConditionList[7].Operator" becomes "...[2].Operator"
            // on the third row. This depends on no digits appearing in the name before the index.
            // The loop also leaves currentConditionIndex equal to the row count, which the ten-row
            // limit in appendDefaultCondition relies on.
            WriteLiteral(@"');
            });
    }

    // Asp NET MVC'de object listesini modele bind edebilmek icin indekslerin ardisik olması koşulunu sağlar
    function reIndexConditionInputs() {
        currentConditionIndex = 0;
        $(""#realization-condition-container .condition-row"").each(function () {
            let conditionInputs = $(this).find(""input.condition-input"");
            for (var i = 0; i < conditionInputs.length; i++) {
                let name = $(conditionInputs[i]).attr(""name"");
                $(conditionInputs[i]).attr(""name"", name.replace(/\d+/, currentConditionIndex));
            }
            currentConditionIndex++;
        });
    }

    function disableConditions() {
        $(""#realization-condition-container"").hide();
        $(""#realization-condition-container .condition-row"").remove();
        currentConditionIndex = 0;
    }

    function enableConditions() {
        $(""#realization-condition-container"").show();
    }

</script>

<script id=""condition-row-templ");
            // Every input in the template carries the condition-input class, which is how
            // reIndexConditionInputs finds the names to renumber. Each name holds one ${Index}
            // inside its brackets, and that index is the only digit run the renumbering replaces.
            WriteLiteral(@"ate"" type=""text/html"">
    <div class=""form-row condition-row"">
        <div class=""form-group"">
            <input name=""RealizationConditionList[${Index}].Id"" class=""condition-input condition-id"" type=""hidden"" value=""${Id}"">
        </div>
        <div class=""form-group col-lg-3"">
            <label class=""lh-175"">Hedef Gerçekleşme Değeri</label>
        </div>
        <div class=""form-group col-lg-2"">
            <input name=""RealizationConditionList[${Index}].Operator"" id=""condition-operator"" class=""condition-input"" value=""${Operator}"" />
        </div>
        <div class=""form-group col-lg-2"">
            <input name=""RealizationConditionList[${Index}].RealizationValue"" class=""k-textbox condition-input control-form"" type=""text"" value=""${RealizationValue}"">
        </div>
        <div class=""form-group col-lg-3"">
            <label class=""lh-175"">Değerlendirme Puanı</label>
        </div>
        <div class=""form-group col-lg-2"">
            <div class=""form-row"">
                <div c");
            // The delete icon calls onDeleteConditionClick from an inline handler, so that
            // function has to stay a global in the second script.
            WriteLiteral(@"lass=""form-group col-lg-10"">
                    <input name=""RealizationConditionList[${Index}].EvaluationScore"" id=""condition-evaluation-score"" class=""k-textbox condition-input control-form"" type=""text"" value=""${EvaluationScore}"">
                </div>
                <div class=""form-group col-lg-2"">
                    <i class=""logo-bin-paper-1 condition-delete-btn"" onclick=""onDeleteConditionClick()""></i>
                </div>
            </div>
        </div>

    </div>

</script>

");
            EndContext();
            BeginContext(16690, 1825, false);
            // The form carries the performance-form class, the define-target-form id and an
            // enabled Kendo validator.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "8763bf561a7a5b9a70ffd19aa1461116b86dc7d9d23cc8a0d50acaa85718944c38314", async() => {
                // This delegate writes the form body when the tag helpers ask for their content.
                // It produces a left column with the profile card, a right column with the target
                // groups, and the footer buttons.
                BeginContext(16768, 106, true);
                WriteLiteral("\r\n\r\n    <div class=\"tabstrip-content-wrapper\">\r\n\r\n        <div class=\"left-content-wrapper\">\r\n            ");
                EndContext();
                BeginContext(16875, 95, false);
                // The profile card view is named by its full path and receives
                // EvaluatedEmployeeProfileCard as its model, so it does not depend on the
                // Performance view folder.
                Write(Html.Partial("~/Views/Employee/EmployeeProfileCard.cshtml", Model.EvaluatedEmployeeProfileCard));
                EndContext();
                BeginContext(16970, 77, true);
                WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"right-content-wrapper\">\r\n            ");
                EndContext();
                BeginContext(17048, 79, false);
                // The target groups view is named without a path and is resolved by the usual view
                // lookup. Its model is PerformanceDefineTargetForm, the same object whose
                // InterimPeriodEmployeeId the scripts send.
                Write(Html.Partial("DefineTargetFormTargetGroups", Model.PerformanceDefineTargetForm));
                EndContext();
                BeginContext(17127, 20, true);
                WriteLiteral("\r\n        </div>\r\n\r\n");
                EndContext();
                BeginContext(17174, 165, true);
                // The abort button calls closeDefineTargetForm directly, which is the same return
                // path used after save, confirm and reject.
                WriteLiteral("        <div class=\"footer-wrapper\">\r\n            <div class=\"form-group\">\r\n                <button type=\"button\" class=\"k-button\" onclick=\"closeDefineTargetForm()\">");
                EndContext();
                BeginContext(17340, 29, false);
                Write((string)Localizer.Get("Abort"));
                EndContext();
                BeginContext(17369, 13, true);
                WriteLiteral("</button>\r\n\r\n");
                EndContext();
                // The three button groups are controlled by independent flags, so more than one
                // group may appear together. The abort button is always rendered.
                if (Model.ShowSupervisorConfirmAndRejectButtons)
                {
                    // Supervisors get Confirm, which calls confirmTargetsAsSupervisor, and a
                    // reject-for-editing button, which calls rejectTargets.
                    BeginContext(17468, 108, true);
                    WriteLiteral("                    <button type=\"button\" class=\"k-primary k-button\" onclick=\"confirmTargetsAsSupervisor()\">");
                    EndContext();
                    BeginContext(17577, 35, false);
                    Write((string)Localizer.Get("ConfirmForm"));
                    EndContext();
                    BeginContext(17612, 105, true);
                    WriteLiteral("</button>\r\n                    <button type=\"button\" class=\"k-danger k-button\" onclick=\"rejectTargets()\">");
                    EndContext();
                    BeginContext(17718, 40, false);
                    Write((string)Localizer.Get("RejectFormToEdit"));
                    EndContext();
                    BeginContext(17758, 11, true);
                    WriteLiteral("</button>\r\n");
                    EndContext();
                }
                BeginContext(17788, 2, true);
                WriteLiteral("\r\n");
                EndContext();
                // The employee's button confirms the targets and sends them on by calling
                // confirmTargetsAsEmployee.
                if (Model.ShowEmployeeConfirmTargetButton)
                {
                    BeginContext(17870, 106, true);
                    WriteLiteral("                    <button type=\"button\" class=\"k-primary k-button\" onclick=\"confirmTargetsAsEmployee()\">");
                    EndContext();
                    BeginContext(17977, 52, false);
                    Write((string)Localizer.Get("ConfirmAndSendToMySupervisor"));
                    EndContext();
                    BeginContext(18029, 11, true);
                    WriteLiteral("</button>\r\n");
                    EndContext();
                }
                BeginContext(18059, 2, true);
                WriteLiteral("\r\n");
                EndContext();
                // The target definition group offers Complete and Send, which opens the
                // confirmation popup, and Save Changes, which runs saveTargetDefines.
                if (Model.ShowTargetDefineButtons)
                {
                    BeginContext(18133, 107, true);
                    WriteLiteral("                    <button type=\"button\" class=\"k-dark k-button\" onclick=\"saveAndCompleteTargetDefines()\">");
                    EndContext();
                    BeginContext(18241, 39, false);
                    Write((string)Localizer.Get("CompleteAndSend"));
                    EndContext();
                    BeginContext(18280, 110, true);
                    WriteLiteral("</button>\r\n                    <button type=\"button\" class=\"k-primary k-button\" onclick=\"saveTargetDefines()\">");
                    EndContext();
                    BeginContext(18391, 35, false);
                    Write((string)Localizer.Get("SaveChanges"));
                    EndContext();
                    BeginContext(18426, 11, true);
                    WriteLiteral("</button>\r\n");
                    EndContext();
                }
                // This closes the footer and the content wrapper. The form's own closing tag comes
                // from the tag helper, not from this literal.
                BeginContext(18456, 52, true);
                WriteLiteral("            </div>\r\n        </div>\r\n\r\n    </div>\r\n\r\n");
                EndContext();
            }
            );
            // The tag helpers are created after the body delegate is registered and are added in
            // this order. The form helper, the end-of-form helper and the Kendo validator all
            // share the one execution context.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            // The end-of-form helper writes any elements deferred until the form closes, such as
            // hidden inputs registered by inner tag helpers.
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            // The static class and id attributes are added as plain HTML attributes, not as tag
            // helper properties.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            // IsEnabled is set before the attribute is recorded, so the recorded value is true.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = 
#line 338 "/Views/Performance/DefineTargetForm.cshtml"
                                                                true 
#line default
#line hidden
            ;
            // Recording the value keeps a kendo-validator attribute, written in double quotes, on
            // the rendered form tag.
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // Running the helpers can produce or replace the form's content, and the check below
            // depends on that outcome.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // The form's own markup is rendered only when no tag helper has already replaced the
            // content.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // The finished form element, including its buffered body, is written to the page
            // output.
            Write(__tagHelperExecutionContext.Output);
            // End closes the form scope and returns the outer context, which resets the field.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(18515, 105, true);
            // This runs once the profile card and target group partials are in the page.
            WriteLiteral("\r\n\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        updateWeightDisplays();\r\n    })\r\n\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Localizer.Get results are cast to string before every write, both in the script strings
        /// and in the button labels.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds every action address that appears in the scripts.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html writes the raw script values and renders both partial views. Its model type matches
        /// the page's model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<PerformanceDefineTargetRootDTO> Html { get; private set; }
        /// <summary>
        /// The runner executes the tag helpers of one execution context and is created together
        /// with the page instance.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Static and read-only, so one attribute instance serves every render of the page. This
        /// one supplies the form's class value.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("class", (global::Microsoft.AspNetCore.Html.HtmlString)new global::Microsoft.AspNetCore.Html.HtmlString("performance-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Shared in the same way, this instance supplies the form's id value on every render.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", (global::Microsoft.AspNetCore.Html.HtmlString)new global::Microsoft.AspNetCore.Html.HtmlString("define-target-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
