/*
 * Renders the Performance list page for a PerformanceMenuRootDTO: a Kendo tab strip with three
 * tabs, each loaded on demand from a Performance controller action and shown or hidden by flags
 * read from the session's view-data helper. It then writes one inline script that runs after the
 * tab markup. That script sets the pending-evaluation badge count and shows and clears a progress
 * overlay on tab events. It also defines client helpers that grid templates inside the tabs call
 * to draw process badges and action icons, and to load a form into the current tab. The C# side
 * only interleaves literal script text with values written from the model, the session helper,
 * enums and the localizer, so the order of the writes is the order of the emitted script.
 */
#pragma checksum "Areas/Performance/Views/Performance/List.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "01ea3fac5a38565b3b33a54565feda8bec538f99a73b0d241d2e21504d7661ea"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
#line 1 "/Views/Performance/List.cshtml"

#line default
#line hidden
#line 1 "/Views/Performance/List.cshtml"
    using System.Linq;

#line default
#line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
#line 2 "/Views/Performance/List.cshtml"
    using ObreVio.B2E.UI.Helpers;

#line default
#line hidden
#line 3 "/Views/Performance/List.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 4 "/Views/Performance/List.cshtml"
    using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#line 5 "/Views/Performance/List.cshtml"
    using Microsoft.Extensions.Options;

#line default
#line hidden
#line 6 "/Views/Performance/List.cshtml"
    using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 7 "/Views/Performance/List.cshtml"
    using ObreVio.B2E.UI;

#line default
#line hidden
#line 10 "/Views/Performance/List.cshtml"

#line default
#line hidden
#line 11 "/Views/Performance/List.cshtml"

#line default
#line hidden
#line 12 "/Views/Performance/List.cshtml"
    using ObreVio.Objects.Enums;

#line default
#line hidden
#line 13 "/Views/Performance/List.cshtml"

#line default
#line hidden
#line 14 "/Views/Performance/List.cshtml"
    using ObreVio.Objects.Enums.Performance;

#line default
#line hidden
#line 15 "/Views/Performance/List.cshtml"

#line default
#line hidden
#line 16 "/Views/Performance/List.cshtml"

#line default
#line hidden
#line 17 "/Views/Performance/List.cshtml"

#line default
#line hidden
#line 18 "/Views/Performance/List.cshtml"

#line default
#line hidden
#line 1 "/Views/_ViewImports.cshtml"
    using ObreVio;

#line default
#line hidden
#line 2 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI;

#line default
#line hidden
#line 4 "/Views/_ViewImports.cshtml"

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"01ea3fac5a38565b3b33a54565feda8bec538f99a73b0d241d2e21504d7661ea", @"/Views/Performance/List.cshtml")]
    public class Views_Performance_List : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceMenuRootDTO>
    {
        #line hidden
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair brackets one write: a position and a length, plus
            // whether the text is a literal. Rendering output does not depend on these values;
            // they only tag the span being written.
            BeginContext(111, 1745, false);
#line 29 "/Areas/Performance/Views/Performance/List.cshtml"
// Write emits the widget's HTML and its client initialisation. The tab strip gets the id
// "performance-tabstrip", which every helper in the script below looks up, so renaming it here
// means renaming it there too. The initially selected tab comes from Model.SelectedTabIndex.
Write(Html.Kendo().TabStrip()
    .Name("performance-tabstrip")
    .Animation(false)
    .Items(tabstrip =>
        {
            // The first tab carries a "badge badge-danger" sprite element and an id built as
            // "tabindex" plus the tab's configured Index, for example "tabindex0". The ready
            // script finds the badge through that id, so the id and the script must use the same
            // Index. The model's SelectedButtonTabIndex is passed as a route value to the tab's
            // content action.
            tabstrip.Add().Text(Localizer.Get("WaitingEvaluationOperations")).SpriteCssClasses("badge badge-danger").HtmlAttributes(new { id = "tabindex" + SessionExtensions.GetViewDataHelper(Context.Session).ViewData.Performance.WaitingEvaluationOperationsTab.Index.ToString() }).LoadContentFrom("WaitingEvaluationOperationsTab", "Performance", new { SelectedButtonTabIndex =Model.SelectedButtonTabIndex  }).Visible(SessionExtensions.GetViewDataHelper(Context.Session).ViewData.Performance.WaitingEvaluationOperationsTab.Visible);
            // Same route value as the first tab, but no badge and no id; visibility comes from its
            // own session flag.
            tabstrip.Add().Text(Localizer.Get("DefineTargetOperations")).LoadContentFrom("DefineTargetOperationsTab", "Performance", new { SelectedButtonTabIndex = Model.SelectedButtonTabIndex}).Visible(SessionExtensions.GetViewDataHelper(Context.Session).ViewData.Performance.DefineTargetOperationsTab.Visible);
            // The results tab passes no route values, so its content action receives no
            // SelectedButtonTabIndex.
            tabstrip.Add().Text(Localizer.Get("EvaluationResults")).LoadContentFrom("EvaluationResultsTab", "Performance").Visible(SessionExtensions.GetViewDataHelper(Context.Session).ViewData.Performance.EvaluationResultsTab.Visible);
        })
        .SelectedIndex(Model.SelectedTabIndex)
        .Events(e =>
        {
            // Selecting a tab calls showLoading from the inline script. The handlers are resolved
            // by name in the browser, so the functions must exist under these exact names.
            e.Select("showLoading");
            // hideLoading is wired to both content load and activation, so the overlay is cleared
            // whichever of the two fires after a selection.
            e.ContentLoad("hideLoading");
            e.Activate("hideLoading");
        }));

#line default
#line hidden
            EndContext();
            BeginContext(1857, 119, true);
            // The literal opens the document-ready handler. It adds "with-tabbar" to
            // #main-container and starts an if whose condition is finished by the next write.
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        $(\"#main-container\").addClass(\"with-tabbar\");\r\n         if (");
            EndContext();
            BeginContext(1977, 105, false);
#line 49 "/Areas/Performance/Views/Performance/List.cshtml"
        // NotificationCount is written as a bare number, completing the condition; a count of 3
        // yields "if (3 != 0) {". With a count of zero the badge text is never set.
        Write(SessionExtensions.GetViewDataHelper(Context.Session).ViewData.Performance.WaitingEvaluationOperationsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(2082, 38, true);
            // Starts the jQuery selector for the badge-bearing tab; the Index written next is
            // appended to "#tabindex".
            WriteLiteral(" != 0) {\r\n            $(\"#tabindex\" + ");
            EndContext();
            BeginContext(2121, 93, false);
#line 50 "/Areas/Performance/Views/Performance/List.cshtml"
                            // Index is written unquoted, so the script concatenates string and
                            // number: an Index of 0 gives "#tabindex0", matching the id set on the
                            // first tab.
                            Write(SessionExtensions.GetViewDataHelper(Context.Session).ViewData.Performance.WaitingEvaluationOperationsTab.Index);

#line default
#line hidden
            EndContext();
            BeginContext(2214, 29, true);
            // Inside that tab, the element with class badge-danger (the sprite added on the first
            // tab) receives the count as its text.
            WriteLiteral(").find('.badge-danger').text(");
            EndContext();
            BeginContext(2244, 105, false);
#line 50 "/Areas/Performance/Views/Performance/List.cshtml"
                                                                                                                                                        // Writes the count again as the badge text, so with
                                                                                                                                                        // Index 0 and count 3 the full statement is
                                                                                                                                                        // $("#tabindex" + 0).find('.badge-danger').text(3);
                                                                                                                                                        Write(SessionExtensions.GetViewDataHelper(Context.Session).ViewData.Performance.WaitingEvaluationOperationsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(2349, 737, true);
            // showLoading and hideLoading defer kendo.ui.progress with a zero-delay setTimeout, so
            // the overlay changes after the current tab event finishes. getSelectedTabIndex reads
            // the selected item's position among the tab strip's items. getPerformanceProcessHtml
            // begins here; its case labels are filled in by the writes that follow.
            WriteLiteral(@");
        }
    });

    function showLoading(e) {
        var tabstrip = e.sender;

        window.setTimeout(function () {
            kendo.ui.progress(tabstrip.element, true);
        });
    }

    function hideLoading(e) {
        var tabstrip = e.sender;

        window.setTimeout(function () {
            kendo.ui.progress(tabstrip.element, false);
        });
    }

    function getSelectedTabIndex() {
        return $(""#performance-tabstrip"").data(""kendoTabStrip"").select().index();
    }

    function getPerformanceProcessHtml(performanceProcess) {
        var badgeClassName = ""badge badge-"";
        var performanceProcessText = """";

        switch (performanceProcess) {
            case ");
            EndContext();
            BeginContext(3088, 40, false);
#line 77 "/Areas/Performance/Views/Performance/List.cshtml"
           // The cast writes the enum's numeric value, so each case label is a number. A switch
           // compares strictly, so performanceProcess must be passed as a number; a string such as
           // "1" matches no case.
           Write((int)PerformanceProcess.DefineTargetSet);

#line default
#line hidden
            EndContext();
            BeginContext(3129, 92, true);
            // Each case appends a colour suffix to "badge badge-" and sets the text. Repeating var
            // inside cases declares the same function-scoped variable, so the assignment reaches
            // the return below.
            WriteLiteral(":\r\n                badgeClassName += \"info\";\r\n                var performanceProcessText = \'");
            EndContext();
            BeginContext(3222, 39, false);
#line 79 "/Areas/Performance/Views/Performance/List.cshtml"
                                            // Write HTML-encodes the localized label before it
                                            // lands inside the single-quoted script string.
                                            Write(Localizer.Get("DefiningTargets"));

#line default
#line hidden
            EndContext();
            BeginContext(3261, 45, true);
            WriteLiteral("\';\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(3308, 51, false);
#line 81 "/Areas/Performance/Views/Performance/List.cshtml"
           // This stage shares the "info" colour with target definition; only the label differs.
           Write((int)PerformanceProcess.SetEvaluationResultPeople);

#line default
#line hidden
            EndContext();
            BeginContext(3360, 92, true);
            WriteLiteral(":\r\n                badgeClassName += \"info\";\r\n                var performanceProcessText = \'");
            EndContext();
            BeginContext(3453, 47, false);
#line 83 "/Areas/Performance/Views/Performance/List.cshtml"
                                            Write(Localizer.Get("SpecifyEvaluativePeople"));

#line default
#line hidden
            EndContext();
            BeginContext(3500, 45, true);
            WriteLiteral("\';\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(3547, 38, false);
#line 85 "/Areas/Performance/Views/Performance/List.cshtml"
           // The evaluation stage maps to the "warning" badge.
           Write((int)PerformanceProcess.Evaluation);

#line default
#line hidden
            EndContext();
            BeginContext(3586, 95, true);
            WriteLiteral(":\r\n                badgeClassName += \"warning\";\r\n                var performanceProcessText = \'");
            EndContext();
            BeginContext(3682, 41, false);
#line 87 "/Areas/Performance/Views/Performance/List.cshtml"
                                            Write(Localizer.Get("EvaluatingTargets"));

#line default
#line hidden
            EndContext();
            BeginContext(3723, 45, true);
            WriteLiteral("\';\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(3770, 47, false);
#line 89 "/Areas/Performance/Views/Performance/List.cshtml"
           // The completed stage maps to the "success" badge.
           Write((int)PerformanceProcess.EvaluationCompleted);

#line default
#line hidden
            EndContext();
            BeginContext(3818, 95, true);
            WriteLiteral(":\r\n                badgeClassName += \"success\";\r\n                var performanceProcessText = \'");
            EndContext();
            BeginContext(3914, 43, false);
#line 91 "/Areas/Performance/Views/Performance/List.cshtml"
                                            Write(Localizer.Get("EvaluationCompleted"));

#line default
#line hidden
            EndContext();
            BeginContext(3957, 45, true);
            WriteLiteral("\';\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(4004, 36, false);
#line 93 "/Areas/Performance/Views/Performance/List.cshtml"
           // The approval stage maps to the "primary" badge.
           Write((int)PerformanceProcess.Approve);

#line default
#line hidden
            EndContext();
            BeginContext(4041, 95, true);
            WriteLiteral(":\r\n                badgeClassName += \"primary\";\r\n                var performanceProcessText = \'");
            EndContext();
            BeginContext(4137, 44, false);
#line 95 "/Areas/Performance/Views/Performance/List.cshtml"
                                            Write(Localizer.Get("ApprovingEvaluations"));

#line default
#line hidden
            EndContext();
            BeginContext(4181, 346, true);
            // A value that matches no case leaves the class as "badge badge-" and the text empty,
            // giving "<span class='badge badge-'> </span>". The closing literal then begins
            // getPerformanceGridActionsHtml, which builds the icon links for one grid row.
            WriteLiteral(@"';
                break;
        }
        return ""<span class='"" + badgeClassName + ""'> "" + performanceProcessText + ""</span>"";
    }

    function getPerformanceGridActionsHtml(gridActions, evaluatedEmployeeId, returnTabIndex, returnButtonTabIndex, selectedInterimPeriodId) {
        var gridActionsHtml = """";
        if (gridActions['");
            EndContext();
            BeginContext(4529, 49, false);
#line 101 "/Areas/Performance/Views/Performance/List.cshtml"
                    // The enum is written without a cast, so its name becomes the key:
                    // gridActions['ConfirmEvaluation']. Every key tested here must exist in
                    // gridActions, because reading Enabled from a missing entry throws and stops
                    // the whole function.
                    Write(PerformanceGridActionEnum.ConfirmEvaluation);

#line default
#line hidden
            EndContext();
            BeginContext(4579, 71, true);
            WriteLiteral("\'].Enabled == true) {\r\n            gridActionParameters = gridActions[\'");
            EndContext();
            BeginContext(4652, 49, false);
#line 102 "/Areas/Performance/Views/Performance/List.cshtml"
                                                   // The entry's parameters are read back from the same
                                                   // key to fill the onclick call.
                                                   Write(PerformanceGridActionEnum.ConfirmEvaluation);

#line default
#line hidden
            EndContext();
            BeginContext(4702, 85, true);
            WriteLiteral("\'];\r\n            gridActionsHtml += \"<a href=\'javascript:\' data-original-title=\'\" + \'");
            EndContext();
            BeginContext(4788, 51, false);
#line 103 "/Areas/Performance/Views/Performance/List.cshtml"
                                                                                 // Html.Raw writes the localized tooltip text
                                                                                 // unencoded into a single-quoted script string that
                                                                                 // ends up in data-original-title.
                                                                                 Write(Html.Raw(Localizer.Get("ConfirmEvaluation")));

#line default
#line hidden
            EndContext();
            BeginContext(4839, 598, true);
            // The onclick joins eight values with commas, unquoted, so each is read back in the
            // browser as a number, boolean or identifier. Their order must match
            // loadEvaluationForm's parameter list: employee id, mode, form-edit flag, last-confirm
            // flag, evaluated employee, return tab, return button tab, then interim period.
            WriteLiteral(@"' + ""' data-toggle='tooltip' data-container='body' data-placement='bottom' onclick='loadEvaluationForm(""
                + gridActionParameters.InterimPeriodEmployeeId + "",""
                + gridActionParameters.Mode + "",""
                + gridActionParameters.FormEdit + "",""
                + gridActionParameters.LastConfirm + "",""
                + evaluatedEmployeeId + "",""
                + returnTabIndex + "",""
                + returnButtonTabIndex + "",""
                + selectedInterimPeriodId + "")'><i class='logo-check-circle-1'></i></a>"";
        }
        if (gridActions['");
            EndContext();
            BeginContext(5439, 45, false);
#line 111 "/Areas/Performance/Views/Performance/List.cshtml"
                    // StatusOK is tested under its enum name, like the other actions.
                    Write(PerformanceGridActionEnum.StatusOK);

#line default
#line hidden
            EndContext();
            BeginContext(5485, 71, true);
            WriteLiteral("\'].Enabled == true) {\r\n            gridActionParameters = gridActions[\'");
            EndContext();
            BeginContext(5558, 45, false);
#line 112 "/Areas/Performance/Views/Performance/List.cshtml"
                                                   Write(PerformanceGridActionEnum.StatusOK);

#line default
#line hidden
            EndContext();
            BeginContext(5604, 84, true);
            WriteLiteral("\'];\r\n            gridActionsHtml += \"<a href=\'javascript:\' data-original-title=\'\"+ \'");
            EndContext();
            BeginContext(5689, 48, false);
#line 113 "/Areas/Performance/Views/Performance/List.cshtml"
                                                                           Write(Html.Raw(Localizer.Get("ConfirmTargets")));

#line default
#line hidden
            EndContext();
            BeginContext(5737, 541, true);
            // The target-confirm link calls loadDefineTargetForm with seven values; LastConfirm is
            // left out to match that function's parameters.
            WriteLiteral(@"' +""' data-toggle='tooltip' data-container='body' data-placement='bottom' onclick='loadDefineTargetForm(""
                + gridActionParameters.InterimPeriodEmployeeId + "",""
                + gridActionParameters.Mode + "",""
                + gridActionParameters.FormEdit + "",""
                + evaluatedEmployeeId + "",""
                + returnTabIndex + "",""
                + returnButtonTabIndex + "",""
                + selectedInterimPeriodId + "")'><i class='logo-check-circle-1'></i></a>"";
        }
        if (gridActions['");
            EndContext();
            BeginContext(6280, 46, false);
#line 120 "/Areas/Performance/Views/Performance/List.cshtml"
                    // The Evaluate action is tested under its enum name.
                    Write(PerformanceGridActionEnum.Evaluate);

#line default
#line hidden
            EndContext();
            BeginContext(6327, 71, true);
            WriteLiteral("\'].Enabled == true) {\r\n            gridActionParameters = gridActions[\'");
            EndContext();
            BeginContext(6400, 46, false);
#line 121 "/Areas/Performance/Views/Performance/List.cshtml"
                                                   Write(PerformanceGridActionEnum.Evaluate);

#line default
#line hidden
            EndContext();
            BeginContext(6447, 85, true);
            WriteLiteral("\'];\r\n            gridActionsHtml += \"<a href=\'javascript:\' data-original-title=\'\" + \'");
            EndContext();
            BeginContext(6533, 42, false);
#line 122 "/Areas/Performance/Views/Performance/List.cshtml"
                                                                           Write(Html.Raw(Localizer.Get("Evaluate")));

#line default
#line hidden
            EndContext();
            BeginContext(6575, 677, true);
            // The evaluate link adds EvaluatorGroupType as the third value, matching
            // loadEvaluationEvaluateForm. It is the only link that passes both EvaluatorGroupType
            // and LastConfirm.
            WriteLiteral(@"' + ""' data-toggle='tooltip' data-container='body' data-placement='bottom' onclick='loadEvaluationEvaluateForm(""
                + gridActionParameters.InterimPeriodEmployeeId + "",""
                + gridActionParameters.Mode + "",""
                + gridActionParameters.EvaluatorGroupType + "",""
                + gridActionParameters.FormEdit + "",""
                + gridActionParameters.LastConfirm + "",""
                + evaluatedEmployeeId + "",""
                + returnTabIndex + "",""
                + returnButtonTabIndex + "",""
                + selectedInterimPeriodId + "")'><i class='logo-task-checklist-write'></i></a>"";
        }
        if (gridActions['");
            EndContext();
            BeginContext(7254, 42, false);
#line 130 "/Areas/Performance/Views/Performance/List.cshtml"
                    // ModifyTarget is tested under its enum name.
                    Write(PerformanceGridActionEnum.ModifyTarget);

#line default
#line hidden
            EndContext();
            BeginContext(7297, 71, true);
            WriteLiteral("\'].Enabled == true) {\r\n            gridActionParameters = gridActions[\'");
            EndContext();
            BeginContext(7370, 42, false);
#line 131 "/Areas/Performance/Views/Performance/List.cshtml"
                                                   Write(PerformanceGridActionEnum.ModifyTarget);

#line default
#line hidden
            EndContext();
            BeginContext(7413, 84, true);
            WriteLiteral("\'];\r\n            gridActionsHtml += \"<a href=\'javascript:\' data-original-title=\'\"+ \'");
            EndContext();
            BeginContext(7498, 45, false);
#line 132 "/Areas/Performance/Views/Performance/List.cshtml"
                                                                           Write(Html.Raw(Localizer.Get("EditTargets")));

#line default
#line hidden
            EndContext();
            BeginContext(7543, 533, true);
            // Same seven-value call as the target-confirm link. Only the tooltip and the pencil
            // icon differ, so both open the same form; any difference comes from the mode and
            // form-edit values.
            WriteLiteral(@"' +""' data-toggle='tooltip' data-container='body' data-placement='bottom' onclick='loadDefineTargetForm(""
                + gridActionParameters.InterimPeriodEmployeeId + "",""
                + gridActionParameters.Mode + "",""
                + gridActionParameters.FormEdit + "",""
                + evaluatedEmployeeId + "",""
                + returnTabIndex + "",""
                + returnButtonTabIndex + "",""
                + selectedInterimPeriodId + "")'><i class='logo-pencil'></i></a>"";
        }
        if (gridActions['");
            EndContext();
            BeginContext(8078, 46, false);
#line 139 "/Areas/Performance/Views/Performance/List.cshtml"
                    // SeeEvaluation is tested under its enum name.
                    Write(PerformanceGridActionEnum.SeeEvaluation);

#line default
#line hidden
            EndContext();
            BeginContext(8125, 71, true);
            WriteLiteral("\'].Enabled == true) {\r\n            gridActionParameters = gridActions[\'");
            EndContext();
            BeginContext(8198, 46, false);
#line 140 "/Areas/Performance/Views/Performance/List.cshtml"
                                                   Write(PerformanceGridActionEnum.SeeEvaluation);

#line default
#line hidden
            EndContext();
            BeginContext(8245, 85, true);
            WriteLiteral("\'];\r\n            gridActionsHtml += \"<a href=\'javascript:\' data-original-title=\'\" + \'");
            EndContext();
            BeginContext(8331, 52, false);
#line 141 "/Areas/Performance/Views/Performance/List.cshtml"
                                                                           Write(Html.Raw(Localizer.Get("ViewEvaluationForm")));

#line default
#line hidden
            EndContext();
            BeginContext(8383, 602, true);
            // The view link calls loadEvaluationDisplayForm with EvaluatorGroupType third and no
            // LastConfirm, in that function's parameter order.
            WriteLiteral(@"' + ""' data-toggle='tooltip' data-container='body' data-placement='bottom' onclick='loadEvaluationDisplayForm(""
                + gridActionParameters.InterimPeriodEmployeeId + "",""
                + gridActionParameters.Mode + "",""
                + gridActionParameters.EvaluatorGroupType + "",""
                + gridActionParameters.FormEdit + "",""
                + evaluatedEmployeeId + "",""
                + returnTabIndex + "",""
                + returnButtonTabIndex + "",""
                + selectedInterimPeriodId + "")'><i class='logo-view'></i></a>"";
        }
        if (gridActions['");
            EndContext();
            BeginContext(8987, 42, false);
#line 149 "/Areas/Performance/Views/Performance/List.cshtml"
                    // SeeTarget is the last action tested; icons appear in the fixed order in
                    // which the keys are checked.
                    Write(PerformanceGridActionEnum.SeeTarget);

#line default
#line hidden
            EndContext();
            BeginContext(9030, 71, true);
            WriteLiteral("\'].Enabled == true) {\r\n            gridActionParameters = gridActions[\'");
            EndContext();
            BeginContext(9103, 42, false);
#line 150 "/Areas/Performance/Views/Performance/List.cshtml"
                                                   Write(PerformanceGridActionEnum.SeeTarget);

#line default
#line hidden
            EndContext();
            BeginContext(9146, 85, true);
            WriteLiteral("\'];\r\n            gridActionsHtml += \"<a href=\'javascript:\' data-original-title=\'\" + \'");
            EndContext();
            BeginContext(9232, 45, false);
#line 151 "/Areas/Performance/Views/Performance/List.cshtml"
                                                                           Write(Html.Raw(Localizer.Get("ViewTargets")));

#line default
#line hidden
            EndContext();
            BeginContext(9277, 777, true);
            // Also opens loadDefineTargetForm. The function returns the concatenated links, or an
            // empty string when no action is enabled. The literal then opens loadDefineTargetForm,
            // which first clears tooltips so the clicked icon's tooltip does not stay on screen.
            WriteLiteral(@"' + ""' data-toggle='tooltip' data-container='body' data-placement='bottom' onclick='loadDefineTargetForm(""
                + gridActionParameters.InterimPeriodEmployeeId + "",""
                + gridActionParameters.Mode + "",""
                + gridActionParameters.FormEdit + "",""
                + evaluatedEmployeeId + "",""
                + returnTabIndex + "",""
                + returnButtonTabIndex + "",""
                + selectedInterimPeriodId + "")'><i class='logo-target-center-2'></i></a>"";
        }

        return gridActionsHtml;
    }

    function loadDefineTargetForm(interimPeriodEmployeeId, mode, formEdit, evaluatedEmployeeId, returnTabIndex, returnButtonTabIndex, selectedInterimPeriodId) {
        hideAllTooltips();
        var actionUrl = '");
            EndContext();
            BeginContext(10055, 537, false);
#line 160 "/Areas/Performance/Views/Performance/List.cshtml"
                    // Url.Action supplies the base path for the action, and the query string holds
                    // placeholder tokens that the script swaps out. Html.Raw keeps the ampersands
                    // as written, so encoding does not alter the query separators.
                    Write(Html.Raw(Url.Action("DefineTargetForm", "Performance") + "?interimPeriodEmployeeId=interimPeriodEmployeeIdValue&mode=modeValue&formEdit=formEditValue&evaluatedEmployeeId=evaluatedEmployeeIdValue&returnTabIndex=returnTabIndexValue&returnButtonTabIndex=returnButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(10592, 1104, true);
            // String replace swaps only the first occurrence of each token, which is enough
            // because each token appears once and none contains another. With id 12 and mode 1 the
            // query starts "?interimPeriodEmployeeId=12&mode=1". The finished URL is then appended
            // to itself as returnUrl through encodeURIComponent, so "?", "&" and "=" become %3F,
            // %26 and %3D and stay inside that one parameter. The form loads into the content
            // element of the tab at returnTabIndex.
            WriteLiteral(@"';
        actionUrl = actionUrl.replace(""interimPeriodEmployeeIdValue"", interimPeriodEmployeeId);
        actionUrl = actionUrl.replace(""modeValue"", mode);
        actionUrl = actionUrl.replace(""formEditValue"", formEdit);
        actionUrl = actionUrl.replace(""evaluatedEmployeeIdValue"", evaluatedEmployeeId);
        actionUrl = actionUrl.replace(""returnTabIndexValue"", returnTabIndex);
        actionUrl = actionUrl.replace(""returnButtonTabIndexValue"", returnButtonTabIndex);
        actionUrl = actionUrl.replace(""selectedInterimPeriodIdValue"", selectedInterimPeriodId);
        var returnUrl = actionUrl;
        actionUrl += ""&returnUrl="" + encodeURIComponent(returnUrl);
        var performanceTab = $(""#performance-tabstrip"").data(""kendoTabStrip"").contentElement(returnTabIndex);
        loadWithProgress(performanceTab, actionUrl);
    }


    function loadEvaluationDisplayForm(interimPeriodEmployeeId, mode, evaluatorGroupType, formEdit, evaluatedEmployeeId, returnTabIndex, returnButtonTabIndex, s");
            // The literal continues the previous one mid-identifier: "s" plus
            // "electedInterimPeriodId" form one parameter name. Both writes must be edited
            // together.
            WriteLiteral("electedInterimPeriodId) {\r\n        hideAllTooltips();\r\n        var actionUrl = \'");
            EndContext();
            BeginContext(11697, 615, false);
#line 173 "/Areas/Performance/Views/Performance/List.cshtml"
                    // The display-form template adds an evaluatorGroupType token; its order in the
                    // query does not matter because substitution is by token name.
                    Write(Html.Raw(Url.Action("EvaluationDisplayForm", "Performance") + "?interimPeriodEmployeeId=interimPeriodEmployeeIdValue&evaluatorGroupType=evaluatorGroupTypeValue&mode=modeValue&formEdit=formEditValue&evaluatedEmployeeId=evaluatedEmployeeIdValue&returnTabIndex=returnTabIndexValue&returnButtonTabIndex=returnButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(12312, 1203, true);
            // Same substitute-then-append-returnUrl sequence as the target form, with one more
            // token.
            WriteLiteral(@"';
        actionUrl = actionUrl.replace(""interimPeriodEmployeeIdValue"", interimPeriodEmployeeId);
        actionUrl = actionUrl.replace(""modeValue"", mode);
        actionUrl = actionUrl.replace(""evaluatorGroupTypeValue"", evaluatorGroupType);
        actionUrl = actionUrl.replace(""formEditValue"", formEdit);
        actionUrl = actionUrl.replace(""evaluatedEmployeeIdValue"", evaluatedEmployeeId);
        actionUrl = actionUrl.replace(""returnTabIndexValue"", returnTabIndex);
        actionUrl = actionUrl.replace(""returnButtonTabIndexValue"", returnButtonTabIndex);
        actionUrl = actionUrl.replace(""selectedInterimPeriodIdValue"", selectedInterimPeriodId);
        var returnUrl = actionUrl;
        actionUrl += ""&returnUrl="" + encodeURIComponent(returnUrl);
        var performanceTab = $(""#performance-tabstrip"").data(""kendoTabStrip"").contentElement(returnTabIndex);
        loadWithProgress(performanceTab, actionUrl);
    }

    function loadEvaluationEvaluateForm(interimPeriodEmployeeId, mode, eval");
            // This literal completes the parameter list begun in the previous write, where "eval"
            // and "uatorGroupType" join into one name.
            WriteLiteral("uatorGroupType, formEdit, lastConfirm, evaluatedEmployeeId, returnTabIndex, returnButtonTabIndex, selectedInterimPeriodId) {\r\n        hideAllTooltips();\r\n        var actionUrl = \'");
            EndContext();
            BeginContext(13516, 675, false);
#line 186 "/Areas/Performance/Views/Performance/List.cshtml"
                    // The evaluate-form template is the only one carrying both evaluatorGroupType
                    // and lastConfirm tokens.
                    Write(Html.Raw(Url.Action("EvaluationEvaluateForm", "Performance") + "?interimPeriodEmployeeId=interimPeriodEmployeeIdValue&mode=modeValue&evaluatorGroupType=evaluatorGroupTypeValue&formEdit=formEditValue&lastConfirm=lastConfirmValue&evaluatedEmployeeId=evaluatedEmployeeIdValue&returnTabIndex=returnTabIndexValue&returnButtonTabIndex=returnButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(14191, 1248, true);
            // All nine tokens are replaced before returnUrl is taken, so the returned URL carries
            // the same values as the request.
            WriteLiteral(@"';
        actionUrl = actionUrl.replace(""interimPeriodEmployeeIdValue"", interimPeriodEmployeeId);
        actionUrl = actionUrl.replace(""modeValue"", mode);
        actionUrl = actionUrl.replace(""evaluatorGroupTypeValue"", evaluatorGroupType);
        actionUrl = actionUrl.replace(""formEditValue"", formEdit);
        actionUrl = actionUrl.replace(""lastConfirmValue"", lastConfirm);
        actionUrl = actionUrl.replace(""evaluatedEmployeeIdValue"", evaluatedEmployeeId);
        actionUrl = actionUrl.replace(""returnTabIndexValue"", returnTabIndex);
        actionUrl = actionUrl.replace(""returnButtonTabIndexValue"", returnButtonTabIndex);
        actionUrl = actionUrl.replace(""selectedInterimPeriodIdValue"", selectedInterimPeriodId);
        var returnUrl = actionUrl;
        actionUrl += ""&returnUrl="" + encodeURIComponent(returnUrl);
        var performanceTab = $(""#performance-tabstrip"").data(""kendoTabStrip"").contentElement(returnTabIndex);
        loadWithProgress(performanceTab, actionUrl);
    }

  ");
            // The leading spaces continue the indentation started at the end of the previous
            // literal.
            WriteLiteral(@"  function loadEvaluationForm(interimPeriodEmployeeId, mode, formEdit, lastConfirm, evaluatedEmployeeId, returnTabIndex, returnButtonTabIndex, selectedInterimPeriodId) {
        hideAllTooltips();
        var actionUrl = '");
            EndContext();
            BeginContext(15440, 594, false);
#line 198 "/Areas/Performance/Views/Performance/List.cshtml"
                    // The evaluation-form template carries lastConfirm but no evaluatorGroupType,
                    // matching the eight values the confirm link passes.
                    Write(Html.Raw(Url.Action("EvaluationForm", "Performance") + "?interimPeriodEmployeeId=interimPeriodEmployeeIdValue&mode=modeValue&formEdit=formEditValue&lastConfirm=lastConfirmValue&evaluatedEmployeeId=evaluatedEmployeeIdValue&returnTabIndex=returnTabIndexValue&returnButtonTabIndex=returnButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(16034, 950, true);
            // Ends with the same returnUrl step and tab load, then closes the script block.
            WriteLiteral(@"';
        actionUrl = actionUrl.replace(""interimPeriodEmployeeIdValue"", interimPeriodEmployeeId);
        actionUrl = actionUrl.replace(""modeValue"", mode);
        actionUrl = actionUrl.replace(""formEditValue"", formEdit);
        actionUrl = actionUrl.replace(""lastConfirmValue"", lastConfirm);
        actionUrl = actionUrl.replace(""evaluatedEmployeeIdValue"", evaluatedEmployeeId);
        actionUrl = actionUrl.replace(""returnTabIndexValue"", returnTabIndex);
        actionUrl = actionUrl.replace(""returnButtonTabIndexValue"", returnButtonTabIndex);
        actionUrl = actionUrl.replace(""selectedInterimPeriodIdValue"", selectedInterimPeriodId);
        var returnUrl = actionUrl;
        actionUrl += ""&returnUrl="" + encodeURIComponent(returnUrl);
        var performanceTab = $(""#performance-tabstrip"").data(""kendoTabStrip"").contentElement(returnTabIndex);
        loadWithProgress(performanceTab, actionUrl);
    }




</script>");
            EndContext();
        }
        #pragma warning restore 1998
        #line hidden
        /// <summary>
        /// Injected when the page is activated. Localizer.Get supplies every tab title, badge label
        /// and tooltip text on this page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        #line hidden
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        #line hidden
        /// <summary>
        /// Used only to build the base path of the four form actions inside the script.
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
        /// Typed to the page model; Html.Kendo() builds the tab strip from it, and Html.Raw writes
        /// the unencoded fragments.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceMenuRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
