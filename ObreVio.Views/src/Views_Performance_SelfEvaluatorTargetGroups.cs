/*
 * Renders the target-group part of a performance evaluation form as an HTML fragment from a
 * PerformanceEvaluationFormDTO, for the evaluator filling in or viewing a self-evaluation. For
 * each target group it writes hidden id and weight fields, a header with a group-level score box
 * or scale combo, and then one row per target with its realization icon and status, an optional
 * realization value, a per-target score or scale, and a comment. Two counters index
 * EvaluationFormTargetGroupList and the parallel EvaluationFormTargetGroupEvaluationList in step,
 * so every input gets an indexed name that model binding can map back to the same group and target
 * on submit. Mode decides which inputs are editable (Approval) or disabled, and the
 * WeightValueByTarget and EnterTargetGroupEvaluationComment settings decide which score containers
 * and comment boxes appear. A general evaluation comment closes the fragment.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Domain.Performance;
    using ObreVio.Objects.Enums.Performance;

    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"2a0949a89c908efd616c11bcc411bc4c4dba18eb308a3df182925bea91d66f15", @"/Views/Performance/SelfEvaluatorTargetGroups.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_SelfEvaluatorTargetGroups : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Builds the whole markup in one pass with Write and WriteLiteral calls and never awaits,
        /// which is why warning 1998 is switched off around it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
    // An empty Layout renders this view on its own, without a surrounding layout page, so its
    // markup can be inserted into the form with id evaluation-evaluate-form that the script calls
    // target.
    Layout = String.Empty;
    bool weightValueByTarget = SettingsHelper.Instance.WeightValueByTarget;

    // The group-level score container is visible only when the employee is in the evaluation
    // process (a null flag counts as false), scoring is not general, and weighting is not by
    // target. For example, true, false and false give "" and the box shows; any other combination
    // gives "display: none".
    string displayDevPerformanceScore = ((this.Model.PerformanceEmployee.isInEvaluationProcess ?? false) && !this.Model.GeneralScoring && !weightValueByTarget) ? "" : "display: none";
    // The per-target score container needs the opposite WeightValueByTarget value from the
    // group-level one, so at most one of the two score levels is ever visible at a time.
    string takeWeightValueForTargetGroupEval = ((this.Model.PerformanceEmployee.isInEvaluationProcess ?? false) && weightValueByTarget) ? "" : "display: none";

    // Score, scale and realization inputs are enabled only in Approval mode and are read-only in
    // every other mode.
    bool isModeApproval = this.Model.Mode == PerformanceEvaluationFormEnum.Approval;
    // Index of the current group in both group lists. It is captured by the HiddenFor and
    // TextBoxFor lambdas, which read its current value when they run, giving names such as
    // EvaluationFormTargetGroupList[0].EmployeeTargetGroupId.
    int targetGroupCounter = 0;
    // Index of the current target inside a group. It is reset to 0 at the start of each group's
    // target loop.
    int targetGroupDetailCounter;

            // These two wrappers let the scale combo boxes name a change handler with no arguments
            // while the calculation still receives the form selector. The group combo uses the
            // first wrapper and the per-target combo uses the second.
            WriteLiteral("\r\n<script>\r\n    function onTargetGroupScaleChange() {\r\n        calculateTargetGroupBasedPerformanceScoreForScale(\"#evaluation-evaluate-form\");\r\n    }\r\n\r\n    function onTargetScaleChange() {\r\n        calculateTargetBasedPerformanceScoreForScale(\"#evaluation-evaluate-form\");\r\n    }\r\n</script>\r\n\r\n");
// The hidden form-level values post back with the form, so the server receives scoring mode,
// period, employee period and evaluator along with the entered scores.
Write(Html.HiddenFor(i => i.GeneralScoring));
            WriteLiteral("\r\n");
Write(Html.HiddenFor(i => i.ScoreScale));
            WriteLiteral("\r\n");
Write(Html.HiddenFor(i => i.MainPeriod.MainPeriodId));
            WriteLiteral("\r\n");
Write(Html.HiddenFor(i => i.PerformanceEmployee.InterimPeriodEmployeeId));
            WriteLiteral("\r\n");
Write(Html.HiddenFor(i => i.EmployeeEvaluator.EvaluatorId));
            // The error-message span is written empty once, before the group list, so client
            // script has a single place to show validation text.
            WriteLiteral("\r\n\r\n<span class=\"k-tooltip-validation\" id=\"error-message\"></span>\r\n<div class=\"target-group-list-wrapper\">\r\n\r\n");
            WriteLiteral("\r\n");
     // targetGroupCounter moves in step with this loop: it starts at 0 and is incremented at the
     // end of each iteration. Every indexed expression inside the loop therefore points at the
     // same position as item.
     foreach (ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormTargetGroupDTO item in Model.EvaluationFormTargetGroupList)
    {
   // Ids and weights are posted under the group's index so the server can match the submitted
   // scores to the stored target group and weight them.
   Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].EmployeeTargetGroupId));
   Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].TargetGroup.Weight));
   Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].TargetGroupEvaluator.Weight));
            WriteLiteral("    <div class=\"target-group-wrapper\"");
            // The element id "target-group-" plus EmployeeTargetGroupId gives each group a unique
            // handle in the page, for example target-group-42.
            BeginWriteAttribute("id", " id=\"", 1900, "\"", 1952, 2);
            WriteAttributeValue("", 1905, "target-group-", 1905, 13, true);
WriteAttributeValue("", 1918, item.EmployeeTargetGroupId, 1918, 34, false);
            EndWriteAttribute();
            WriteLiteral(">\r\n        <div class=\"target-group-header\">\r\n            <div class=\"form-row target-group-header-row\">\r\n                <div class=\"col-lg-9 col-md-8\">\r\n                    <span class=\"label\">");
                                       // Write HTML-encodes the group name before it is placed
                                       // inside the label span.
                                       Write(item.TargetGroup.TargetGroup.Name);
            WriteLiteral("</span>\r\n                </div>\r\n                <div class=\"col-lg-3 col-md-4 scale-score-container text-right\">\r\n                    <div");
            BeginWriteAttribute("style", " style=\"", 2328, "\"", 2368, 1);
// Applies the group-level visibility chosen at the top of the method, either "" or "display:
// none".
WriteAttributeValue("", 2336, displayDevPerformanceScore, 2336, 32, false);
            EndWriteAttribute();
            WriteLiteral(">\r\n\r\n");
                             // ScoreScale true shows a numeric score box with a fixed "/max"
                             // suffix. False shows a combo box of scale entries from ScaleList
                             // instead.
                             if (Model.ScoreScale)
                            {
            WriteLiteral("                            <div class=\"score\">\r\n                                <div>\r\n                                    ");
                                   // Binds to the evaluation list at the same group index, so
                                   // EvaluationFormTargetGroupEvaluationList must hold at least as
                                   // many entries as the target group list. The keypress filter
                                   // passes MaxScore to numbersOnly, and any change recalculates
                                   // the score over the whole form.
                                   Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Score)
                                    .HtmlAttributes(new
                                    {
                                        @class = "control-form target-group-score-textbox",
                                        onchange = "calculateTargetGroupBasedPerformanceScoreForScore('#evaluation-evaluate-form');",
                                        onkeypress = $"return numbersOnly(this, event, {Model.MaxScore});"
                                    })
                                    .Value(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Score)
                                    .Enable(isModeApproval));
            WriteLiteral("\r\n                                </div>\r\n                                <div>\r\n                                    ");
                                   // A disabled box shows the upper bound next to the score. With
                                   // MaxScore 100 it reads "/100", and its name carries the group
                                   // id so each group's suffix box is unique.
                                   Write(Html.Kendo().TextBox()
                                    .Name("target-group-max-score-" + item.EmployeeTargetGroupId)
                                    .HtmlAttributes(new { @class = "control-form" })
                                    .Value("/" + Model.MaxScore.ToString())
                                    .Enable(false));
            WriteLiteral("\r\n\r\n                                </div>\r\n                            </div>\r\n");
                            }
                            else
                            {
            WriteLiteral("                            <div class=\"scale\">\r\n                                ");
                               // The Contains filter matches typed text anywhere in a scale's
                               // Text. SelectedIndex(0) preselects the first ScaleList entry,
                               // Change recalculates the group-based score, and Close calls
                               // resetCombobox.
                               Write(Html.Kendo().ComboBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Scale)
                                    .Filter(FilterType.Contains)
                                    .DataTextField("Text")
                                    .DataValueField("Value")
                                    .BindTo(Model.ScaleList)
                                    .SelectedIndex(0)
                                    .HtmlAttributes(new { @class = "control-form" })
                                    .Enable(isModeApproval)
                                    .Events(events => events.Change("onTargetGroupScaleChange").Close("resetCombobox"))
                                    .NoDataTemplate((string)Localizer.Get("NoDataFound")));
            WriteLiteral("\r\n                                <i class=\"logo-information-circle\"");
            // The info icon opens the scale descriptions for the current main period by passing
            // MainPeriodId to showEvaluationScalesPopUp.
            BeginWriteAttribute("onclick", " onclick=\"", 5265, "\"", 5332, 3);
            WriteAttributeValue("", 5275, "showEvaluationScalesPopUp(", 5275, 26, true);
WriteAttributeValue("", 5301, Model.MainPeriod.MainPeriodId, 5301, 30, false);
            WriteAttributeValue("", 5331, ")", 5331, 1, true);
            EndWriteAttribute();
            WriteLiteral(" />\r\n                            </div>\r\n");
                            }
            WriteLiteral("                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <div class=\"target-group-content\">\r\n");
             // Restarts target numbering for each group, so target indexes begin at 0 inside every
             // EvaluationFormTargetGroupDetailList.
             targetGroupDetailCounter = 0;
                foreach (ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormTargetGroupDetailDTO subItem in item.EvaluationFormTargetGroupDetailList)
                {
               // Hidden target id and weight post under both indexes, for example
               // EvaluationFormTargetGroupList[1].EvaluationFormTargetGroupDetailList[0].Weight.
               Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].EvaluationFormTargetGroupDetailList[targetGroupDetailCounter].EmployeeTargetGroupDetId));
               Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].EvaluationFormTargetGroupDetailList[targetGroupDetailCounter].Weight));
            WriteLiteral("                <div class=\"form-row target-content\"");
            BeginWriteAttribute("id", " id=\"", 6122, "\"", 6190, 2);
            WriteAttributeValue("", 6127, "target-group-detail-", 6127, 20, true);
WriteAttributeValue("", 6147, subItem.EmployeeTargetGroupDetId, 6147, 43, false);
            EndWriteAttribute();
            WriteLiteral(">\r\n                    <div class=\"col-lg-12\">\r\n                        <div class=\"form-row target-general-info\">\r\n                            <div class=\"col-lg-4 col-md-12\">\r\n                                <div class=\"realization-icon\">\r\n");
                                    // The icon depends on markers embedded in RealValueDesc:
                                    // "$$OK$$" gives a check icon, "$$NOTOK$$" gives a delete
                                    // icon, and any other text, null or empty gives an info icon.
                                    // "$$NOTOK$$" does not contain "$$OK$$", so the order of the
                                    // two tests does not change the result.
                                    if (!string.IsNullOrEmpty(subItem.RealValueDesc))
                                    {
                                        if (subItem.RealValueDesc.ToString().Contains("$$OK$$"))
                                        {
            WriteLiteral("                                            <i class=\"logo-check-circle-1\" />\r\n");
                                        }
                                        else if (subItem.RealValueDesc.ToString().Contains("$$NOTOK$$"))
                                        {
            WriteLiteral("                                            <i class=\"logo-delete-2\" />\r\n");
                                        }
                                        else
                                        {
            WriteLiteral("                                            <i class=\"logo-information-circle\" />\r\n");
                                        }
                                    }
                                    else
                                    {
            WriteLiteral("                                        <i class=\"logo-information-circle\" />\r\n");
                                    }
            WriteLiteral("                                </div>\r\n                                <div class=\"info\">\r\n                                    <div class=\"number\">");
                                                  // Prints the target heading as "3. Target", using
                                                  // SequenceNo and the localized word.
                                                  Write(subItem.SequenceNo);
            WriteLiteral(". ");
                                                              Write((string)Localizer.Get("Target"));
            WriteLiteral("</div>\r\n                                    <div class=\"description\">");
                                                        Write(subItem.Explanation);
            WriteLiteral("</div>\r\n                                    <div class=\"target-scale-explanation italic-gray\">");
                                                                                 Write(subItem.EmployeeTargetScaleExplanation);
            WriteLiteral("</div>\r\n                                </div>\r\n                            </div>\r\n\r\n                            <div class=\"form-group col-lg-2 col-md-4\">\r\n");
                                // The realization value input appears only under per-target
                                // numeric scoring with weighting by target, and only for targets
                                // that have a condition. It is editable in Approval mode unless
                                // the target's object type is CompetancyLevel.
                                if (!Model.GeneralScoring && Model.ScoreScale && weightValueByTarget && subItem.HasCondition)
                                {
                                   Write(Html.LabelFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue,
                                        new { @class = "fw-500" }));
                                   // On keyup, the target's EmployeeTargetGroupDetId is read from
                                   // the model by both indexes and passed to
                                   // onRealizationValueKeyUp.
                                   Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue)
                                        .HtmlAttributes(new { @class = "control-form", onkeyup = $"onRealizationValueKeyUp(this, {Model.EvaluationFormTargetGroupList[targetGroupCounter].EvaluationFormTargetGroupDetailList[targetGroupDetailCounter].EmployeeTargetGroupDetId})" })
                                        .Value(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue)
                                        .Enable(Model.Mode == PerformanceEvaluationFormEnum.Approval && subItem.ObjectType != TargetGroupObjectTypeEnum.CompetancyLevel));
                                }
            WriteLiteral("                            </div>\r\n\r\n                            <div class=\"col-lg-3 col-md-6 realization-status ml-auto text-right\">\r\n");
                                // Shows the realization text with its marker removed. For example,
                                // "85%$$OK$$" is shown as "85%"; text without either marker is
                                // shown unchanged.
                                if (subItem != null && !string.IsNullOrEmpty(subItem.RealValueDesc))
                                {
            WriteLiteral("                                    <div class=\"title\">");
                                                  Write((string)Localizer.Get("RealizationState"));
            WriteLiteral("</div>\r\n                                    <div>\r\n");
                                        if (subItem.RealValueDesc.ToString().Contains("$$OK$$"))
                                        {
                                       Write(subItem.RealValueDesc.ToString().Replace("$$OK$$", ""));
                                        }
                                        else if (subItem.RealValueDesc.ToString().Contains("$$NOTOK$$"))
                                        {
                                       Write(subItem.RealValueDesc.ToString().Replace("$$NOTOK$$", ""));
                                        }
                                        else
                                        {
                                       Write(subItem.RealValueDesc);
                                        }
            WriteLiteral("                                    </div>\r\n");
                                }
            WriteLiteral("                            </div>\r\n                            <div class=\"col-lg-3 col-md-6 scale-score-container text-right\"");
            BeginWriteAttribute("style", " style=\"", 10995, "\"", 11030, 1);
// Applies the per-target visibility chosen at the top of the method, so this container shows only
// when weighting is by target.
WriteAttributeValue("", 11003, takeWeightValueForTargetGroupEval, 11003, 27, false);
            EndWriteAttribute();
            WriteLiteral(">\r\n");
                                // Under general scoring no per-target score or scale input is
                                // rendered; only the group and general comments remain.
                                if (!Model.GeneralScoring)
                                {
                                    if (Model.ScoreScale)
                                    {
            WriteLiteral("                                        <div class=\"score\">\r\n                                            <div>\r\n");
                                                  var targetDetailEvaluationList = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList;
                                                    // Falls back to 0 when the target index is past the
                                                    // end of the group's evaluation list or the list is
                                                    // empty. For example, with 2 evaluations and
                                                    // targetGroupDetailCounter 2, the box starts at 0.
                                                    var targetDetailScore = targetGroupCounter < Model.EvaluationFormTargetGroupEvaluationList.Count && targetGroupDetailCounter < targetDetailEvaluationList.Count && targetDetailEvaluationList.Count > 0 ? targetDetailEvaluationList[targetGroupDetailCounter].Score : 0;
            WriteLiteral("                                                ");
                                           // The bound expression keeps the indexed name for
                                           // posting, while Value supplies the checked score from
                                           // the line above.
                                           Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Score)
                                                .HtmlAttributes(new { @class = "control-form target-score-textbox", onchange = "calculateTargetBasedPerformanceScoreForScore('#evaluation-evaluate-form');", onkeypress = $"return numbersOnly(this, event, {Model.MaxScore.ToString()});" })
                                                .Value(targetDetailScore)
                                                .Enable(isModeApproval));
            WriteLiteral("\r\n                                            </div>\r\n                                            <div>\r\n                                                ");
                                           // This suffix box is named with the target id, for
                                           // example target-group-detail-max-score-7, and it is
                                           // disabled so it is shown but never edited.
                                           Write(Html.Kendo().TextBox()
                                                .Name("target-group-detail-max-score-" + subItem.EmployeeTargetGroupDetId)
                                                .HtmlAttributes(new { @class = "control-form" })
                                                .Value("/" + Model.MaxScore.ToString())
                                                .Enable(false));
            WriteLiteral("\r\n\r\n                                            </div>\r\n                                        </div>\r\n");
                                    }
                                    else
                                    {
            WriteLiteral("                                        <div class=\"scale\">\r\n                                            <div>\r\n                                                ");
                                           // Same combo setup as the group level, but its Change
                                           // event recalculates the target-based score through
                                           // onTargetScaleChange.
                                           Write(Html.Kendo().ComboBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Scale)
                                                .Filter(FilterType.Contains)
                                                .DataTextField("Text")
                                                .DataValueField("Value")
                                                .BindTo(Model.ScaleList)
                                                .SelectedIndex(0)
                                                .HtmlAttributes(new { @class = "control-form" })
                                                .Enable(isModeApproval)
                                                .Events(events => events.Change("onTargetScaleChange").Close("resetCombobox"))
                                                .NoDataTemplate((string)Localizer.Get("NoDataFound")));
            WriteLiteral("\r\n                                            </div>\r\n                                            <div>\r\n                                                <i class=\"logo-information-circle\"");
            BeginWriteAttribute("onclick", " onclick=\"", 15794, "\"", 15861, 3);
            WriteAttributeValue("", 15804, "showEvaluationScalesPopUp(", 15804, 26, true);
WriteAttributeValue("", 15830, Model.MainPeriod.MainPeriodId, 15830, 30, false);
            WriteAttributeValue("", 15860, ")", 15860, 1, true);
            EndWriteAttribute();
            WriteLiteral(" />\r\n                                            </div>\r\n                                        </div>\r\n");
                                    }
                                }
            WriteLiteral("                            </div>\r\n\r\n                        </div>\r\n                        <div class=\"comment-of-employee-info pt-2\">\r\n");
                             // Per-target comments appear only in Approval or Result mode and only
                             // when the form has a self-evaluator. They are editable in Approval
                             // mode and disabled in Result mode.
                             if (Model.Mode == PerformanceEvaluationFormEnum.Approval || Model.Mode == PerformanceEvaluationFormEnum.Result)
                            {
                                if (Model.HasSelfEvaluator)
                                {
                                    if (Model.Mode == PerformanceEvaluationFormEnum.Approval)
                                    {
                                   // In Approval mode the initial text falls back to null when
                                   // this target has no matching evaluation entry at the current
                                   // index.
                                   Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, 0, 0,
                                        new { @class = "k-textarea control-form mt-2", value = targetGroupDetailCounter < Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList.Count ? Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment : default }));
                                    }
                                    else
                                    {
                                   // A disabled textarea is shown but not submitted with the form,
                                   // so in Result mode the comment is display-only.
                                   Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, 0, 0,
                                        new { @class = "k-textarea control-form mt-2", value = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, @disabled = "disabled" }));
                                    }
                                }
                            }
            WriteLiteral("                        </div>\r\n                    </div>\r\n\r\n                </div>\r\n");
                    // Advances the target index after the row is written, so the next target's
                    // inputs use the next position.
                    targetGroupDetailCounter++;
                }
            WriteLiteral("        </div>\r\n\r\n");
            string title = "";

            // Uses the group's name as the comment label only when the whole
            // item.TargetGroup.TargetGroup chain is present. Otherwise it uses the localized
            // "TargetGroup" text.
            if (item != null && item.TargetGroup != null && item.TargetGroup.TargetGroup != null) 
            {
                title = item.TargetGroup.TargetGroup.Name;
            }
            else
            {
                title = (string)Localizer.Get("TargetGroup");
            }

            // The group-level comment box is rendered only when the
            // EnterTargetGroupEvaluationComment setting is on. Its label reads the title followed
            // by the localized "Evaluation".
            if(SettingsHelper.Instance.EnterTargetGroupEvaluationComment)
            {
            WriteLiteral("            <div class=\"form-row target-content\">\r\n                <div class=\"col-lg-12\">\r\n                    <label>");
                      Write(title);
            WriteLiteral(" ");
                               Write((string)Localizer.Get("Evaluation"));
            WriteLiteral("</label>\r\n");
                        // Unlike the per-target comments, this box appears in every mode: editable
                        // in Approval and disabled in all others.
                        if (Model.Mode == PerformanceEvaluationFormEnum.Approval)
                        {
                       Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment, 0, 0,
                            new { @class = "k-textarea control-form mt-2", value = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment }));
                        }
                        else
                        {
                       Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment, 0, 0,
                            new { @class = "k-textarea control-form mt-2", value = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment, @disabled = "disabled" }));
                        }
            WriteLiteral("                </div>\r\n            </div>\r\n");
            }
            WriteLiteral("    </div>\r\n");
        // Moves to the next group index only after all of this group's fields are written, which
        // keeps both lists aligned with item.
        targetGroupCounter++;
    }
            WriteLiteral("\r\n\r\n");
            // The general evaluation comment is always rendered, after all groups, bound to
            // EmployeeEvaluation.Comment. It is editable only in Approval mode.
            WriteLiteral("    <div class=\"form-row target-content\">\r\n        <div class=\"col-lg-12\">\r\n            <label>");
              Write((string)Localizer.Get("GeneralEvaluation"));
            WriteLiteral("</label>\r\n");
                if (Model.Mode == PerformanceEvaluationFormEnum.Approval)
                {
               Write(Html.HrKendo().TextAreaFor(i => i.EmployeeEvaluation.Comment, 0, 0,
                    new { @class = "k-textarea control-form mt-2", value = Model.EmployeeEvaluation.Comment }));
                }
                else
                {
               Write(Html.HrKendo().TextAreaFor(i => i.EmployeeEvaluation.Comment, 0, 0,
                    new { @class = "k-textarea control-form mt-2", value = Model.EmployeeEvaluation.Comment, @disabled = "disabled" }));
                }
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The localization service supplies every translated label and the combo boxes' no-data
        /// text through Get.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The helper is typed to PerformanceEvaluationFormDTO, which lets the lambdas in
        /// HiddenFor, TextBoxFor and ComboBoxFor produce indexed field names from the model's
        /// properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
