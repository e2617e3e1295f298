/*
 * Renders a supervisor's evaluation form as a fragment with no layout. Each target group in the
 * model gets a header with a group score box or scale combo, then one row per target showing its
 * realization status, a score or scale input, the employee's comment and a supervisor comment box.
 * One general evaluation comment closes the form. Inputs are bound through indexed model
 * expressions, and two lists are read side by side by position: EvaluationFormTargetGroupList
 * gives structure and ids, and EvaluationFormTargetGroupEvaluationList gives entered values. Mode,
 * model flags and SettingsHelper settings decide what is visible or enabled, and inline script
 * handlers recalculate scores in the browser.
 */
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using ObreVio.Objects.Domain.Performance;
    using ObreVio.Objects.Enums.Performance;
#line 1 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 3 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using System.Security.Claims;

#line default
#line hidden
#line 4 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using System.Security.Principal;

#line default
#line hidden
#line 6 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.Controllers;

#line default
#line hidden
#line 7 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.Objects;

#line default
#line hidden
#line 8 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.Lib;

#line default
#line hidden
#line 9 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI;

#line default
#line hidden
#line 10 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Fluent;

#line default
#line hidden
#line 11 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 12 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 13 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Newtonsoft.Json;

#line default
#line hidden
#line 14 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 15 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 16 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 17 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 18 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#line 19 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Helpers;

#line default
#line hidden
#line 20 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 21 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 22 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.Objects.Enums;

#line default
#line hidden
#line 23 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain;

#line default
#line hidden
#line 24 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.Service.Client;

#line default
#line hidden
#line 25 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Features;

#line default
#line hidden
#line 26 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Filters;

#line default
#line hidden
#line 27 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Localization;

#line default
#line hidden
#line 28 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ModelBinding;

#line default
#line hidden
#line 29 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Razor;

#line default
#line hidden
#line 30 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Routing;

#line default
#line hidden
#line 31 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.Extensions.Localization;

#line default
#line hidden
#line 32 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#line 33 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewComponents;

#line default
#line hidden
#line 34 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Localization;

#line default
#line hidden
#line 35 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Routing;

#line default
#line hidden
#line 36 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.Extensions.Options;

#line default
#line hidden
#line 37 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 38 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#line 39 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Routing;

#line default
#line hidden
#line 40 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Infrastructure;

#line default
#line hidden
#line 42 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 43 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 44 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using Kendo.Mvc.Extensions;

#line default
#line hidden
#line 45 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 46 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 47 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\_ViewImports.cshtml"
using ObreVio.Resources;

#line default
#line hidden
    /// <summary>
    /// The page is typed to PerformanceEvaluationFormDTO, so Model, every HiddenFor, TextBoxFor and
    /// ComboBoxFor lambda and the injected Html helper all read from that DTO; the SHA256
    /// attributes pair the class with its view and imports files.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"93c3f530681472c309e34a00038af39c89a1e9bdbb291b7d79a9f4b2ae1e6fac", @"/Views/Performance/SupervisorEvaluatorTargetGroups.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_SupervisorEvaluatorTargetGroups : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole fragment in one synchronous pass with nothing awaited, which is why
        /// warning 1998 is silenced around it. The order of the Write and WriteLiteral calls is the
        /// order of the emitted HTML, so moving a call moves its markup, and any local variable
        /// must be declared before the first call that uses it.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 4 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
  
    // An empty Layout means no layout page wraps the output, so the response holds only this
    // fragment of form markup and its small script block.
    Layout = "";
    // generalScoring is a global setting and is not Model.GeneralScoring; both appear in the rules
    // below. In the two display strings, a false setting lets the group-level input container show
    // and a true setting lets the target-level container show.
    var generalScoring = SettingsHelper.Instance.WeightValueByTarget;
    // A null isInEvaluationProcess counts as false, and a false value hides both score containers
    // through the two display strings that follow.
    var isOngoingPerformance = (Model.PerformanceEmployee.isInEvaluationProcess ?? false);
    // Group and target score boxes and scale combos are enabled only when the mode is
    // MbysEvaluationStart; in any other mode they still render, showing their values, but cannot
    // be edited.
    var isEvaluationStage = Model.Mode == PerformanceEvaluationFormEnum.MbysEvaluationStart;
    // An empty string leaves the style attribute blank so the group-level container shows.
    // Example: ongoing true, Model.GeneralScoring false, setting false gives "" (shown). With the
    // setting true the result is "display: none" while scaleLabelDisplay becomes "". With
    // Model.GeneralScoring true and the setting false both strings hide. So at most one of the two
    // containers is ever visible.
    var scoreScaleLabelDisplay = isOngoingPerformance && !Model.GeneralScoring && !generalScoring ? "" : "display: none";
    // Target-level containers show only for an ongoing process with the generalScoring setting on;
    // Model.GeneralScoring is not part of this rule, though the content inside the container
    // checks it separately.
    var scaleLabelDisplay = isOngoingPerformance && generalScoring ? "" : "display: none";
    // Both conditions must hold: the model must have a self evaluator, and the mode must be
    // MbysEvaluationStart or MbysReview. This flag gates the employee's own comments and also the
    // per-target supervisor comment box further down.
    var canSeeOtherSeasonResults = Model.HasSelfEvaluator && (Model.Mode == PerformanceEvaluationFormEnum.MbysEvaluationStart || Model.Mode == PerformanceEvaluationFormEnum.MbysReview);

#line default
#line hidden
            // The two handlers are the Change events wired to the group and target scale combos
            // below; each passes the form selector "#evaluation-evaluate-form" to its
            // recalculation function, and the score boxes use the same selector in their onkeyup
            // handlers.
            WriteLiteral(@"

<script>
    function onTargetGroupScaleChange() {
        calculateTargetGroupBasedPerformanceScoreForScale(""#evaluation-evaluate-form"");
    }

    function onTargetScaleChange() {
        calculateTargetBasedPerformanceScoreForScale(""#evaluation-evaluate-form"");
    }
</script>

");
            // These hidden fields carry the scoring flags and the period, employee and evaluator
            // ids back on submit, so the posted form can rebuild the same DTO fields without the
            // server having to look them up again.
            Write(Html.HiddenFor(i => i.GeneralScoring));

            WriteLiteral("\r\n");
            Write(Html.HiddenFor(i => i.ScoreScale));

            WriteLiteral("\r\n");
            Write(Html.HiddenFor(i => i.MainPeriod.MainPeriodId));

            WriteLiteral("\r\n");
            Write(Html.HiddenFor(i => i.PerformanceEmployee.InterimPeriodEmployeeId));

            WriteLiteral("\r\n");
            Write(Html.HiddenFor(i => i.EmployeeEvaluator.EvaluatorId));

            WriteLiteral(@"

<span class=""k-tooltip-validation"" id=""error-message""></span>
<div class=""target-group-list-wrapper"">
");

#line 36 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
     // Position of the current group in EvaluationFormTargetGroupList. It is used both as the
     // index in expression names, giving for example
     // EvaluationFormTargetGroupList[0].EmployeeTargetGroupId, and as the index into
     // EvaluationFormTargetGroupEvaluationList, so the two lists must line up by position.
     var targetGroupCounter = 0;

#line default
#line hidden
            WriteLiteral("\r\n");
#line 37 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
     // Iterates in list order, and the counter is only incremented at the end of the body, so
     // inside the body targetGroup and EvaluationFormTargetGroupList[targetGroupCounter] are
     // always the same element.
     foreach (PerformanceEvaluationFormTargetGroupDTO targetGroup in Model.EvaluationFormTargetGroupList)
    {

#line default
#line hidden
            // The id and the two weights of each group are posted back under indexed names, for
            // example EvaluationFormTargetGroupList[1].TargetGroup.Weight for the second group,
            // which lets list model binding rebuild the collection in order.
            Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].EmployeeTargetGroupId));
            Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].TargetGroup.Weight));
            Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].TargetGroupEvaluator.Weight));
            WriteLiteral("    <div class=\"target-group-wrapper\"");
            // Builds the wrapper's HTML id from the group id, so a group with
            // EmployeeTargetGroupId 57 gets id="target-group-57"; the ids must be unique among
            // groups for the ids in the page to be unique.
            BeginWriteAttribute("id", " id=\"", 2110, "\"", 2162, 2);
            WriteAttributeValue("", 2115, "target-group-", 2115, 13, true);
#line 39 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
WriteAttributeValue("", 2128, targetGroup.EmployeeTargetGroupId, 2128, 34, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(@">
        <div class=""target-group-header"">
            <div class=""form-row target-group-header-row"">
                <div class=""col-lg-9 col-md-8"">
                    <span class=""label"">");
#line 43 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                   // Write HTML-encodes the group name. Unlike the comment label
                                   // built after the target loop, this reads
                                   // TargetGroup.TargetGroup.Name with no null check, so every
                                   // group needs both nested objects.
                                   Write(targetGroup.TargetGroup.TargetGroup.Name);

#line default
#line hidden
            WriteLiteral(@"</span>
                </div>
                <div class=""col-lg-3 col-md-4 scale-score-container text-right"">
                    <div");
            // Applies the group-level display rule: an empty style shows the container and
            // "display: none" hides it, while the inputs inside are still rendered.
            BeginWriteAttribute("style", " style=\"", 2538, "\"", 2578, 1);
#line 45 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
WriteAttributeValue("", 2546, scoreScaleLabelDisplay, 2546, 32, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">\r\n");
#line 46 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                         // ScoreScale picks between a free numeric score, bounded by MaxScore, and
                         // a choice from ScaleList; the same switch is applied again for each
                         // target further down.
                         if (Model.ScoreScale)
                        {

#line default
#line hidden
            WriteLiteral(@"                            <div class=""score"">
                                <div>
                                    ");
#line 49 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                               // The group score box is bound to the evaluation list at the
                               // group's index. Every key release reruns the score calculation for
                               // the form, and keypress filtering receives MaxScore, so with
                               // MaxScore 100 the attribute reads "return numbersOnly(this, event,
                               // 100);".
                               Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Score)
                                                .HtmlAttributes(new
                                                {
                                                    @class = "control-form target-group-score-textbox",
                                                    onkeyup = "calculateTargetGroupBasedPerformanceScoreForScore('#evaluation-evaluate-form');",
                                                    onkeypress = "return numbersOnly(this, event, " + Model.MaxScore + ");"
                                                }).Value(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Score)
                                                .Enable(isEvaluationStage));

#line default
#line hidden
            WriteLiteral("\r\n                                </div>\r\n                                <div>\r\n                                    ");
#line 59 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                               // A disabled box that only displays the upper bound, for example
                               // "/100", next to the score. Its name carries the group id, as in
                               // target-group-max-score-57, so each group gets its own name.
                               Write(Html.Kendo().TextBox()
                                                .Name("target-group-max-score-" + targetGroup.EmployeeTargetGroupId.ToString())
                                                .HtmlAttributes(new { @class = "control-form" })
                                                .Value("/" + Model.MaxScore.ToString()).Enable(false));

#line default
#line hidden
            WriteLiteral("\r\n\r\n                                </div>\r\n                            </div>\r\n");
#line 64 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                        }
                        else
                        {

#line default
#line hidden
            WriteLiteral(@"                            <div class=""scale"">
                                ");
#line 67 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                           // The group scale combo lists ScaleList items by their Text and Value,
                           // filters by substring, and shows the localized "NoDataFound" text when
                           // the filter matches nothing. Unlike the target-level combo, it sets
                           // SelectedIndex(0) and passes no explicit Value.
                           Write(Html.Kendo().ComboBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Scale).
                                                    DataTextField("Text").
                                                    DataValueField("Value").
                                                    BindTo(Model.ScaleList).SelectedIndex(0).
                                                    HtmlAttributes(new { @class = "control-form" }).
                                                    Enable(isEvaluationStage).
                                                    Events(events =>
                                                    {
                                                        // Changing the selection calls
                                                        // onTargetGroupScaleChange from the script block at
                                                        // the top; closing calls resetCombobox.
                                                        events.Change("onTargetGroupScaleChange").Close("resetCombobox");
                                                    }).Filter(FilterType.Contains).NoDataTemplate(@Localizer.Get("NoDataFound").ToString()));

#line default
#line hidden
            WriteLiteral("\r\n                                <i class=\"logo-information-circle\"");
            // The info icon opens the scale popup for the current main period; with MainPeriodId
            // 12 the attribute becomes onclick="showEvaluationScalesPopUp(12)".
            BeginWriteAttribute("onclick", " onclick=\"", 5353, "\"", 5420, 3);
            WriteAttributeValue("", 5363, "showEvaluationScalesPopUp(", 5363, 26, true);
#line 78 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
WriteAttributeValue("", 5389, Model.MainPeriod.MainPeriodId, 5389, 30, false);

#line default
#line hidden
            WriteAttributeValue("", 5419, ")", 5419, 1, true);
            EndWriteAttribute();
            WriteLiteral(" />\r\n                            </div>\r\n");
#line 80 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                        }

#line default
#line hidden
            WriteLiteral(@"                    </div>
                </div>
            </div>
        </div>

        <div class=""target-group-content"">
");
#line 86 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
            // Restarts at zero for each group, because detail lists are indexed within their own
            // group, as in
            // EvaluationFormTargetGroupList[0].EvaluationFormTargetGroupDetailList[0].
            var targetGroupDetailCounter = 0;

#line default
#line hidden
#line 87 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
             // Each detail of the current group becomes one target row, in list order; the detail
             // counter tracks the position of _targetGroupDetail in the same way the outer counter
             // tracks the group.
             foreach (PerformanceEvaluationFormTargetGroupDetailDTO _targetGroupDetail in targetGroup.EvaluationFormTargetGroupDetailList)
            {

#line default
#line hidden
            // The detail id and weight are posted under doubly indexed names, for example
            // EvaluationFormTargetGroupList[1].EvaluationFormTargetGroupDetailList[2].Weight for
            // the third target of the second group.
            Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].EvaluationFormTargetGroupDetailList[targetGroupDetailCounter].EmployeeTargetGroupDetId));

            Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].EvaluationFormTargetGroupDetailList[targetGroupDetailCounter].Weight));

            WriteLiteral("                <div class=\"form-row target-content\"");
            // The row id comes from the detail id, so detail 301 gets
            // id="target-group-detail-301".
            BeginWriteAttribute("id", " id=\"", 6210, "\"", 6278, 2);
            WriteAttributeValue("", 6215, "target-group-detail-", 6215, 20, true);
#line 90 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
WriteAttributeValue("", 6235, _targetGroupDetail.EmployeeTargetGroupDetId, 6235, 43, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(@">
                    <div class=""col-lg-12"">
                        <div class=""form-row target-general-info"">
                            <div class=""col-lg-4 col-md-8"">
                                <div class=""realization-icon"">
");
#line 94 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                    // RealValueDesc picks the status icon. An empty or null value
                                    // gives the information icon; a value containing "$$OK$$"
                                    // gives the check icon; one containing "$$NOTOK$$" gives the
                                    // delete icon; any other text gives the information icon.
                                    // Because "$$OK$$" is tested first, a value holding both
                                    // markers shows the check icon.
                                    if (!string.IsNullOrEmpty(_targetGroupDetail.RealValueDesc))
                                    {
                                        if (_targetGroupDetail.RealValueDesc.ToString().Contains("$$OK$$"))
                                        {

#line default
#line hidden
            WriteLiteral("                                            <i class=\"logo-check-circle-1\" />\r\n");
#line 98 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                        }
                                        else if (_targetGroupDetail.RealValueDesc.ToString().Contains("$$NOTOK$$"))
                                        {

#line default
#line hidden
            WriteLiteral("                                            <i class=\"logo-delete-2\" />\r\n");
#line 102 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                        }
                                        else
                                        {

#line default
#line hidden
            WriteLiteral("                                            <i class=\"logo-information-circle\" />\r\n");
#line 106 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                        }
                                    }
                                    else
                                    {

#line default
#line hidden
            WriteLiteral("                                        <i class=\"logo-information-circle\" />\r\n");
#line 111 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                    }

#line default
#line hidden
            WriteLiteral(@"                                </div>
                                <div class=""info"">
                                    <div class=""number"">");
#line 113 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                   // The number line is the sequence number, a dot,
                                                   // then the localized "Target" text, so SequenceNo 3
                                                   // renders as "3." followed by that text.
                                                   Write(_targetGroupDetail.SequenceNo);

#line default
#line hidden
            WriteLiteral(".");
#line 113 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                        Write(Localizer.Get("Target"));

#line default
#line hidden
            WriteLiteral("</div>\r\n                                    <div class=\"description\">");
#line 114 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                        // Explanation and EmployeeTargetScaleExplanation are
                                                        // written HTML-encoded; a null value writes nothing.
                                                        Write(_targetGroupDetail.Explanation);

#line default
#line hidden
            WriteLiteral("</div>\r\n                                    <div class=\"target-scale-explanation italic-gray\">");
#line 115 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                                Write(_targetGroupDetail.EmployeeTargetScaleExplanation);

#line default
#line hidden
            WriteLiteral(@"</div>
                                </div>
                            </div>

                            <div class=""form-group col-lg-2 col-md-4"">
");
#line 119 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                 // The realization value field appears only when all four
                                 // conditions hold: the model is not in general scoring, scores
                                 // are numeric, the generalScoring setting is on, and the target
                                 // has a condition. Otherwise the column stays empty.
                                 if (!Model.GeneralScoring && Model.ScoreScale && generalScoring && _targetGroupDetail.HasCondition)
                                {

#line default
#line hidden
            Write(Html.LabelFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue, new { @class = "fw-500" }));

            // The box is enabled only in MbysEvaluationStart and never for competence targets.
            // Each key release calls onRealizationValueKeyUp with the element and the detail id,
            // for example onRealizationValueKeyUp(this, 301). Both the evaluation list and its
            // TargetDetailEvaluationList are indexed without range checks here, so they must be at
            // least as long as the structure lists.
            Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue)
                                                        .HtmlAttributes(new
                                                        {
                                                            @class = "control-form",
                                                            onkeyup = "onRealizationValueKeyUp(this, " +
                                                                      Model.EvaluationFormTargetGroupList[targetGroupCounter].EvaluationFormTargetGroupDetailList[targetGroupDetailCounter].EmployeeTargetGroupDetId + ")"
                                                        }).Value(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue)
                                                        .Enable(Model.Mode == PerformanceEvaluationFormEnum.MbysEvaluationStart && _targetGroupDetail.ObjectType != TargetGroupObjectTypeEnum.Competence));

#line 130 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                }

#line default
#line hidden
            WriteLiteral(@"                            </div>

                            <div class=""col-lg-3 col-md-6 realization-status ml-auto text-right"">
");
#line 133 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                 // The status title and text show only when the description is
                                 // non-empty; the null test on the detail comes before any member
                                 // access, so a null entry skips the block.
                                 if (_targetGroupDetail != null && !string.IsNullOrEmpty(_targetGroupDetail.RealValueDesc))
                                {

#line default
#line hidden
            WriteLiteral("                                    <div class=\"title\">");
#line 135 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                  Write(Localizer.Get("RealizationState"));

#line default
#line hidden
            WriteLiteral("</div>\r\n                                    <div>\r\n");
#line 137 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                         // The same marker order as the icon choice is kept here,
                                         // so the icon and the text always agree about which
                                         // marker was found.
                                         if (_targetGroupDetail.RealValueDesc.ToString().Contains("$$OK$$"))
                                        {

#line default
#line hidden
#line 139 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                   // The marker is removed before display, so "85% $$OK$$" is
                                   // shown as "85% "; only the matched marker is stripped.
                                   Write(_targetGroupDetail.RealValueDesc.ToString().Replace("$$OK$$", ""));

#line default
#line hidden
#line 139 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                                                        
                                        }
                                        else if (_targetGroupDetail.RealValueDesc.ToString().Contains("$$NOTOK$$"))
                                        {

#line default
#line hidden
#line 142 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                   Write(_targetGroupDetail.RealValueDesc.ToString().Replace("$$NOTOK$$", ""));

#line default
#line hidden
#line 142 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                                                          
                                        }
                                        else
                                        {

#line default
#line hidden
#line 145 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                   // With no marker the description is written as stored,
                                   // HTML-encoded.
                                   Write(_targetGroupDetail.RealValueDesc);

#line default
#line hidden
#line 145 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                        
                                        }

#line default
#line hidden
            WriteLiteral("                                    </div>\r\n");
#line 147 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                }

#line default
#line hidden
            WriteLiteral(@"                            </div>
                            <div class=""col-lg-3 col-md-6 scale-score-container text-right""");
            // Applies the target-level display rule, which is empty only for an ongoing process
            // with the generalScoring setting on.
            BeginWriteAttribute("style", " style=\"", 11087, "\"", 11122, 1);
#line 148 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
WriteAttributeValue("", 11095, scaleLabelDisplay, 11095, 27, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">\r\n");
#line 149 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                 // Under Model.GeneralScoring no per-target score or scale input
                                 // is rendered at all, so the container stays empty whatever its
                                 // style.
                                 if (!Model.GeneralScoring)
                                {

#line default
#line hidden
#line 151 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                     if (Model.ScoreScale)
                                    {

#line default
#line hidden
            WriteLiteral(@"                                        <div class=""score"">
                                            <div>
");
#line 154 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                 // Looks up the stored target score only when both
                                                 // indexes fall inside the evaluation lists, and
                                                 // falls back to 0 otherwise. Example: with two group
                                                 // evaluations and the group counter at 2, the first
                                                 // test fails and the box starts at 0 instead of
                                                 // throwing. The && chain forms the condition of the
                                                 // ?: operator.
                                                 var _nullable = targetGroupCounter < Model.EvaluationFormTargetGroupEvaluationList.Count &&
                                                                 targetGroupDetailCounter < Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList.Count &&
                                                                 Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList.Count > 0 ? Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Score : 0;

#line default
#line hidden
            WriteLiteral("                                                ");
            // The target score box follows the same rules as the group one: key releases
            // recalculate the target-based score for the form, keypress filtering is bounded by
            // MaxScore, and editing is possible only in the evaluation stage. Its value comes from
            // the guarded lookup above.
            Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Score)
                                                        .HtmlAttributes(new
                                                        {
                                                            @class = "control-form target-score-textbox",
                                                            onkeyup = "calculateTargetBasedPerformanceScoreForScore('#evaluation-evaluate-form');",
                                                            onkeypress = "return numbersOnly(this, event, " + Model.MaxScore + ");"
                                                        }).Value(_nullable)
                                                        .Enable(isEvaluationStage));

#line default
#line hidden
            WriteLiteral("\r\n                                            </div>\r\n                                            <div>\r\n                                                ");
#line 167 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                           // A disabled box showing "/" and MaxScore; its name
                                           // uses the detail id, such as
                                           // target-group-detail-max-score-301.
                                           Write(Html.Kendo().TextBox()
                                                        .Name("target-group-detail-max-score-" + _targetGroupDetail.EmployeeTargetGroupDetId)
                                                        .HtmlAttributes(new { @class = "control-form" })
                                                        .Value("/" + Model.MaxScore.ToString()).Enable(false));

#line default
#line hidden
            WriteLiteral("\r\n\r\n                                            </div>\r\n                                        </div>\r\n");
#line 172 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                    }
                                    else
                                    {
                                        // A non-zero PerfEmpTargetGroupEvaNo is taken as meaning
                                        // the supervisor's group evaluation is already stored, and
                                        // that decides whether the target's preselected scale
                                        // comes from the supervisor's saved values or from the
                                        // employee's.
                                        var _exists = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.PerfEmpTargetGroupEvaNo != 0;
                                        // The default preselection is the first ScaleList value,
                                        // or an empty string when the list is empty. It stays in
                                        // place whenever no saved value matches.
                                        string scale = Model.ScaleList.Count > 0 ? Model.ScaleList[0].Value : string.Empty;
                                        if (_exists)
                                        {
                                            // Scans every option without breaking, so if several
                                            // options share a value the last match wins. Example:
                                            // values "1", "2", "3" and a saved Scale of 2 give
                                            // "2", while a saved 5 leaves "1". This path indexes
                                            // TargetDetailEvaluationList without a range check.
                                            foreach (var option in Model.ScaleList)
                                            {
                                                if (Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Scale.ToString() == option.Value)
                                                {
                                                    scale = option.Value;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Sets the same default as the declaration; with
                                            // nothing stored, the first scale value is used unless
                                            // the setting below supplies the employee's choice.
                                            scale = Model.ScaleList.Count > 0 ? Model.ScaleList[0].Value : string.Empty;
                                            // When SupervisorSeeEvaluationNotesOfPerson is on and
                                            // nothing is stored yet, the combo starts from the
                                            // employee's own scale for the target.
                                            // EmployeeTargetDetailEvaluationList is indexed here
                                            // without a range check.
                                            if (SettingsHelper.Instance.SupervisorSeeEvaluationNotesOfPerson)
                                            {
                                                foreach (var option in Model.ScaleList)
                                                {
                                                    if (Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetDetailEvaluationList[targetGroupDetailCounter].Scale.ToString() == option.Value)
                                                    {
                                                        scale = option.Value;
                                                    }
                                                }
                                            }
                                        }
                                        

#line default
#line hidden
            WriteLiteral("                                        <div class=\"scale\">\r\n                                            <div>\r\n                                                ");
#line 198 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                           // Unlike the group combo, the target combo passes the
                                           // chosen scale through Value, so it opens on the saved,
                                           // employee or default value worked out above.
                                           Write(Html.Kendo().ComboBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Scale).
                                                            DataTextField("Text").
                                                            DataValueField("Value").
                                                            BindTo(Model.ScaleList).
                                                            HtmlAttributes(new { @class = "control-form" }).
                                                            Enable(isEvaluationStage).
                                                            Value(scale).
                                                            Events(events =>
                                                            {
                                                                // Changing a target's scale calls
                                                                // onTargetScaleChange from the script block at the
                                                                // top; closing calls resetCombobox, as for the group
                                                                // combo.
                                                                events.Change("onTargetScaleChange").Close("resetCombobox");
                                                            }).Filter(FilterType.Contains).NoDataTemplate(@Localizer.Get("NoDataFound").ToString()));

#line default
#line hidden
            WriteLiteral(@"
                                            </div>
                                            <div>
                                                <i class=""logo-information-circle""");
            // Opens the same main-period scale popup as the group-level icon.
            BeginWriteAttribute("onclick", " onclick=\"", 17823, "\"", 17890, 3);
            WriteAttributeValue("", 17833, "showEvaluationScalesPopUp(", 17833, 26, true);
#line 210 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
WriteAttributeValue("", 17859, Model.MainPeriod.MainPeriodId, 17859, 30, false);

#line default
#line hidden
            WriteAttributeValue("", 17889, ")", 17889, 1, true);
            EndWriteAttribute();
            WriteLiteral(" />\r\n                                            </div>\r\n                                        </div>\r\n");
#line 212 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                    }

#line default
#line hidden
#line 213 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                }

#line default
#line hidden
            WriteLiteral(@"                            </div>

                        </div>
                        <div class=""comment-of-employee-info pt-2"">
                            <a class=""fs-75"" href=""#""");
            // The link calls showTargetBasedEvaluationPopUp with the detail id, the sequence
            // number and the group code, separated by a comma and a space; for detail 301 and
            // sequence 3 the call starts showTargetBasedEvaluationPopUp(301, 3, and ends with the
            // code and a closing parenthesis.
            BeginWriteAttribute("onclick", " onclick=\"", 18262, "\"", 18421, 7);
            WriteAttributeValue("", 18272, "showTargetBasedEvaluationPopUp(", 18272, 31, true);
#line 219 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
WriteAttributeValue("", 18303, _targetGroupDetail.EmployeeTargetGroupDetId, 18303, 43, false);

#line default
#line hidden
            WriteAttributeValue("", 18346, ",", 18346, 1, true);
            WriteAttributeValue(" ", 18347, 
#line 219 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                                                                         _targetGroupDetail.SequenceNo

#line default
#line hidden
            , 18348, 29, false);
            WriteAttributeValue("", 18377, ",", 18377, 1, true);
            WriteAttributeValue(" ", 18378, 
#line 219 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                                                                                                           targetGroup.TargetGroup.TargetGroup.Code

#line default
#line hidden
            , 18379, 41, false);
            WriteAttributeValue("", 18420, ")", 18420, 1, true);
            EndWriteAttribute();
            WriteLiteral(">");
#line 219 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                                                                                                                                                         // The link text is the localized
                                                                                                                                                                                                         // "ShowOtherEmployeeResults", and the link is
                                                                                                                                                                                                         // rendered for every target whatever the mode or
                                                                                                                                                                                                         // flags.
                                                                                                                                                                                                         Write(Localizer.Get("ShowOtherEmployeeResults"));

#line default
#line hidden
            WriteLiteral("</a>\r\n");
#line 221 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                            // Everything in this block, including the supervisor's per-target
                            // comment box, renders only when canSeeOtherSeasonResults is true;
                            // without a self evaluator, or in other modes, a target row has no
                            // comment field.
                            if (canSeeOtherSeasonResults)
                            {
                                // Both index tests guard the employee evaluation lists, so a
                                // missing group evaluation or a short employee list simply omits
                                // the employee comment.
                                if (targetGroupCounter < Model.EvaluationFormTargetGroupEvaluationList.Count)
                                {
                                    var employeeEvalutaionListCount = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetDetailEvaluationList.Count;
                                    if (targetGroupDetailCounter < employeeEvalutaionListCount && employeeEvalutaionListCount != 0)
                                    {
                                        PerformanceEmpTargetDetailsEvaluationDTO _TDE = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetDetailEvaluationList[targetGroupDetailCounter];
                                        // An EmployeeTargetDetailCode of 0 is treated as no
                                        // employee evaluation for this target, so no
                                        // "CommentOfEmployee" line is shown.
                                        if (_TDE.EmployeeTargetDetailCode != 0)
                                        {

#line default
#line hidden
            WriteLiteral("                                            <div class=\"italic-gray pt-3\">\r\n                                                <span class=\"fw-500\">");
#line 230 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                Write(Localizer.Get("CommentOfEmployee"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#line 230 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                                                          Write(_TDE.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                                            </div>\r\n");
#line 231 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                        }
                                    }
                                }


                                // The supervisor's target comment is editable only in
                                // MbysEvaluationStart. In MbysReview the box is rendered with
                                // disabled set, and the browser does not submit disabled fields.
                                if (Model.Mode == PerformanceEvaluationFormEnum.MbysEvaluationStart)
                                {

#line default
#line hidden
            // The current comment is passed both through the bound expression and as an explicit
            // value attribute; the two zeros are passed to TextAreaFor as they stand.
            Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, 0, 0, new { @class = "k-textarea control-form mt-2", value = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment }));

#line 241 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                }
                                else
                                {

#line default
#line hidden
            Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, 0, 0, new { @class = "k-textarea control-form mt-2", value = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, disabled = "disabled" }));

#line 244 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                }
                            }
                            

#line default
#line hidden
            WriteLiteral(@"                        </div>
                    </div>

                </div>
");
#line 250 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                // Must stay the last step of the detail loop, since every indexed expression in
                // the row uses the current value.
                targetGroupDetailCounter++;
            }

#line default
#line hidden
            WriteLiteral("        </div>\r\n\r\n");
#line 253 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
        // id here is label text, not an HTML id. It uses the group name when targetGroup,
        // TargetGroup and TargetGroup.TargetGroup are all non-null, and otherwise the localized
        // "TargetGroup" text.
        string id = "";
        if (targetGroup != null && targetGroup.TargetGroup != null && targetGroup.TargetGroup.TargetGroup != null)
        {
            id = targetGroup.TargetGroup.TargetGroup.Name;
        }
        else
        {
            id = Localizer.Get("TargetGroup").ToString();
        }
        // The group comment section exists only when the EnterTargetGroupEvaluationComment setting
        // is on; with it off nothing from this block is written.
        if (SettingsHelper.Instance.EnterTargetGroupEvaluationComment)
        {

#line default
#line hidden
            WriteLiteral("            <div class=\"form-row target-content\">\r\n                <div class=\"col-lg-12\">\r\n                    <label>");
#line 265 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                      Write(id);

#line default
#line hidden
            WriteLiteral(" ");
#line 265 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                              Write(Localizer.Get("Evaluation"));

#line default
#line hidden
            WriteLiteral("</label>\r\n");
#line 266 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                    if (canSeeOtherSeasonResults)
                    {

#line default
#line hidden
            WriteLiteral(@"                        <div class=""italic-gray"">
                            <span class=""fw-500"">");
#line 268 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                            Write(Localizer.Get("CommentOfEmployee"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#line 268 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                                                     // EmployeeTargetGroupEvaluation is read at the group
                                                                                                     // index with no range or null check, unlike the
                                                                                                     // per-target employee comment, so it must be present
                                                                                                     // whenever this branch runs.
                                                                                                     Write(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetGroupEvaluation.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                        </div>\r\n");
#line 269 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                    }

#line default
#line hidden
            WriteLiteral("\r\n");
#line 271 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                    // As with target comments, the group comment can be edited only in
                    // MbysEvaluationStart and is rendered disabled in every other mode.
                    if (Model.Mode == PerformanceEvaluationFormEnum.MbysEvaluationStart)
                    {

#line default
#line hidden
            Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment, 0, 0, new { @class = "k-textarea control-form mt-2", value = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment }));

#line 273 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                    }
                    else
                    {

#line default
#line hidden
            Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment, 0, 0, new { @class = "k-textarea control-form mt-2", value = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment, disabled = "disabled" }));

#line 276 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                    }

#line default
#line hidden
            WriteLiteral("                </div>\r\n            </div>\r\n");
#line 278 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
        }

#line default
#line hidden
            WriteLiteral("    </div>\r\n");
#line 280 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
        // Advances after the group's markup is complete, keeping the index in step with the
        // foreach over EvaluationFormTargetGroupList.
        targetGroupCounter++;
    }

#line default
#line hidden
            WriteLiteral("\r\n\r\n");
            // The general evaluation block is written once, after all groups, even when the group
            // list is empty.
            WriteLiteral(@"    <div class=""form-row target-content"">
        <div class=""col-lg-12"">
            <label>");
#line 284 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
              Write(Localizer.Get("GeneralEvaluation"));

#line default
#line hidden
            WriteLiteral("</label>\r\n");
#line 285 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                // The employee's overall comment comes from EvaluatedEvaluation under the same
                // visibility flag as the per-target comments.
                if (canSeeOtherSeasonResults)
                {

#line default
#line hidden
            WriteLiteral(@"                <div class=""italic-gray"">
                    <span class=""fw-500"">");
#line 287 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                    Write(Localizer.Get("CommentOfEmployee"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#line 287 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                                                                             Write(Model.EvaluatedEvaluation.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                </div>\r\n");
#line 288 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
                }

#line default
#line hidden
            WriteLiteral("\r\n");
#line 290 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
            // This rule differs from the per-target one: the general comment is editable in every
            // mode except ReviewState and MbysReview. So MbysEvaluationStart allows editing and
            // ReviewState does not.
            if (Model.Mode != PerformanceEvaluationFormEnum.ReviewState && Model.Mode != PerformanceEvaluationFormEnum.MbysReview)
            {

#line default
#line hidden
            Write(Html.HrKendo().TextAreaFor(i => i.EmployeeEvaluation.Comment, 0, 0, new { @class = "k-textarea control-form mt-2", value = Model.EmployeeEvaluation.Comment }));

            WriteLiteral("\r\n");
#line 292 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
            }
            else
            {

#line default
#line hidden
            // A disabled box still shows the stored comment but is not submitted with the form.
            Write(Html.HrKendo().TextAreaFor(i => i.EmployeeEvaluation.Comment, 0, 0, new { @class = "k-textarea control-form mt-2", value = Model.EmployeeEvaluation.Comment, disabled = "disabled" }));

            WriteLiteral("\r\n");
#line 295 "C:\HRMOdul-Dotcore\HRM_Internal-Core\UI\ObreVio.UI\Views\Performance\SupervisorEvaluatorTargetGroups.cshtml"
            }

#line default
#line hidden
            WriteLiteral("        </div>\r\n    </div>\r\n</div>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Localizer supplies the Get calls used for every label and the combo NoDataTemplate; it
        /// is set by injection before the page runs.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to PerformanceEvaluationFormDTO, so HiddenFor, LabelFor, Kendo() and
        /// HrKendo() expressions are checked against the DTO's members.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
