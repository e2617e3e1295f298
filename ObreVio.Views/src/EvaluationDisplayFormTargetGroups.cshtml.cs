/*
 * Renders the target-group section of a performance evaluation form as an HTML fragment built from
 * a PerformanceEvaluationFormDTO. ExecuteAsync first derives a few flags from settings and
 * Model.Mode. It then walks Model.EvaluationFormTargetGroupList, writing for each group a header
 * with a score box or scale combo box, then every target detail with its status icon, realization
 * value and the evaluators' comments and notes, and finally optional group-level comments. After
 * the loop it writes the general evaluation comments. The loop positions are used as indexes into
 * Model.EvaluationFormTargetGroupEvaluationList and into each evaluator's lists, so those lists
 * must follow the same order as the group and detail lists.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using ObreVio.B2E.UI;
    #line 1 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\_ViewImports.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden
    #line 2 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #line 3 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI.Helpers;

    #line default
    #line hidden
    #line 4 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI.Models;

    #line default
    #line hidden
    #line 5 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;

    #line default
    #line hidden
    #line 6 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

    #line default
    #line hidden
    #line 7 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 8 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\_ViewImports.cshtml"
    using ObreVio.Objects.Enums.Performance;

    #line default
    #line hidden
    #line 9 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\_ViewImports.cshtml"
    using System.Security.Claims;

    #line default
    #line hidden
    #line 2 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
    using ObreVio.B2E.UI.Extensions;

    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"ea174f7b09e9dfc9206c51e94c30a1ba49f0aaf9916abf3c24dc3d8ccd90a391", @"/Views/Performance/EvaluationDisplayFormTargetGroups.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_EvaluationDisplayFormTargetGroups : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // An empty Layout means no layout page wraps this output, so only the markup written
            // below is produced and the page can be embedded inside a larger form.
            Layout = string.Empty;
            // Read once here and reused in several visibility and display checks below, so every
            // group and detail sees the same value during one render.
            var weightValueByTarget = SettingsHelper.Instance.WeightValueByTarget;
            // isInEvaluationProcess is nullable; a null value is treated the same as false.
            var targetGroupScore = (Model.PerformanceEmployee.isInEvaluationProcess ?? false);
            // Despite the name, this flag also enables or disables the score text box and the
            // scale combo box. It is false in exactly three modes (EvaluatorTargetGroupsDisplay,
            // RealizationEvaluationStandart, RealizationEvaluationCalibration) and true in every
            // other mode.
            var canEditComment = Model.Mode != PerformanceEvaluationFormEnum.EvaluatorTargetGroupsDisplay && Model.Mode != PerformanceEvaluationFormEnum.RealizationEvaluationStandart && Model.Mode != PerformanceEvaluationFormEnum.RealizationEvaluationCalibration;

            // Inline style for the score/scale container: when WeightValueByTarget is true the
            // container gets "display: none", otherwise the style is empty and the container
            // shows. For example, WeightValueByTarget = false gives "" and the input is visible.
            var scoreScaleVisibility = !weightValueByTarget ? "" : "display: none";

            // Empty (visible) only when both targetGroupScore and weightValueByTarget are true;
            // any other combination yields "display: none".
            var supervisorEvaluatorTargetGroupVisibility = targetGroupScore && weightValueByTarget ? "" : "display: none";

            #line 17 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
  
            // Position of the current group in the outer loop. It indexes
            // Model.EvaluationFormTargetGroupEvaluationList and each evaluator's
            // EvaluationFormTargetGroupEvaluationList, and is advanced only at the very end of
            // each group iteration, so it stays fixed while that group's details are written.
            int targetGroupCounter = 0;

            #line default
            #line hidden
            // BeginContext/EndContext pairs bracket each write for Razor page instrumentation;
            // they carry position and length values but do not change the produced HTML.
            BeginContext(849, 210, true);
            // Opens the outer wrapper div that is closed by the final literal of the method. The
            // script defines onTargetGroupScaleChange, which the scale combo boxes below use as
            // their Change handler to recalculate scores for the element with id
            // evaluation-display-form.
            WriteLiteral("\r\n\r\n<script>\r\n    function onTargetGroupScaleChange() {\r\n        calculateTargetGroupBasedPerformanceScoreForScale(\"#evaluation-display-form\");\r\n    }\r\n</script>\r\n\r\n\r\n<div class=\"target-group-list-wrapper\">\r\n\r\n");
            EndContext();
            BeginContext(1111, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 34 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
             // One pass per target group, in list order; this order must match the order of
             // Model.EvaluationFormTargetGroupEvaluationList because both are addressed with
             // targetGroupCounter.
             foreach (var evaluationFormTargetGroupDTO in Model.EvaluationFormTargetGroupList)
            {
                // Reset to 0 for every group so it indexes TargetDetailEvaluationList and
                // EmployeeTargetDetailEvaluationList within the current group only.
                int targetGroupDetailCounter = 0;

                

#line default
#line hidden
            BeginContext(1191, 41, true);
            WriteLiteral("        <div class=\"target-group-wrapper\"");
            EndContext();
            // Builds the id attribute from two parts, the literal prefix and the group id, so a
            // group with EmployeeTargetGroupId 42 gets id="target-group-42".
            BeginWriteAttribute("id", " id=\"", 1232, "\"", 1284, 2);
            WriteAttributeValue("", 1237, "target-group-", 1237, 13, true);
#line 38 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
WriteAttributeValue("", 1250, evaluationFormTargetGroupDTO.EmployeeTargetGroupId, 1250, 34, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(1285, 211, true);
            WriteLiteral(">\r\n            <div class=\"target-group-header\">\r\n                <div class=\"form-row target-group-header-row\">\r\n                    <div class=\"col-lg-9 col-md-8\">\r\n                        <span class=\"label\">");
            EndContext();
            BeginContext(1497, 40, false);
#line 41 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                      // The group name is written through Write, which
                                      // HTML-encodes the value before output.
                                      Write(evaluationFormTargetGroupDTO.TargetGroup.TargetGroup.Name);

#line default
#line hidden
            EndContext();
            BeginContext(1537, 123, true);
            WriteLiteral("</span>\r\n                    </div>\r\n                    <div class=\"col-lg-3 col-md-4 scale-score-container text-right\">\r\n");
            EndContext();
#line 44 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                         // The score/scale input is only shown when the form is not in FormEdit
                         // mode and general scoring is off; otherwise the header's right column
                         // stays empty.
                         if (Model.FormEdit == false && Model.GeneralScoring == false)
                        {

#line default
#line hidden
            BeginContext(1821, 36, true);
            WriteLiteral("                                <div");
            EndContext();
            BeginWriteAttribute("style", " style=\"", 1857, "\"", 1897, 1);
#line 46 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
// Applies scoreScaleVisibility, so the whole score/scale block can be hidden by the
// WeightValueByTarget setting while still being present in the page.
WriteAttributeValue("", 1865, scoreScaleVisibility, 1865, 32, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(1898, 3, true);
            WriteLiteral(">\r\n");
            EndContext();
#line 47 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                     // ScoreScale chooses between free numeric scoring (text box
                                     // plus maximum) and picking a value from ScaleList (combo
                                     // box).
                                     if (Model.ScoreScale)
                                    {

#line default
#line hidden
            BeginContext(2021, 160, true);
            WriteLiteral("                                        <div class=\"score\">\r\n                                            <div>\r\n                                                ");
            EndContext();
            BeginContext(2183, 802, false);
#line 50 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                           Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Score)
                                            .HtmlAttributes(new { @class = "control-form target-group-score-textbox", onchange = "calculateTargetGroupBasedPerformanceScoreForScore('#evaluation-display-form');", onkeyup = $"return numbersOnly(this, event, {Model.MaxScore.ToString()});" })
                                            .Value(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Score)
                                            .Enable(canEditComment)
                                        );

#line default
#line hidden
            EndContext();
            BeginContext(2986, 153, true);
            WriteLiteral("\r\n                                            </div>\r\n                                            <div>\r\n                                                ");
            EndContext();
            BeginContext(3141, 494, false);
#line 56 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                           // Read-only companion box showing the maximum after a
                                           // slash; with MaxScore 100 it displays "/100". Its name
                                           // includes the group id so each group's box is
                                           // distinct.
                                           Write(Html.Kendo().TextBox()
                                            .Name("target-group-max-score-" + evaluationFormTargetGroupDTO.EmployeeTargetGroupId)
                                            .HtmlAttributes(new { @class = "control-form" })
                                            .Value("/" + Model.MaxScore.ToString())
                                            .Enable(false)
                                        );

#line default
#line hidden
            EndContext();
            BeginContext(3636, 104, true);
            WriteLiteral("\r\n\r\n                                            </div>\r\n                                        </div>\r\n");
            EndContext();
#line 64 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                    }
                                    else
                                    {

#line default
#line hidden
            BeginContext(3883, 105, true);
            WriteLiteral("                                        <div class=\"scale\">\r\n                                            ");
            EndContext();
            BeginContext(3990, 1028, false);
#line 67 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                       // Scale picker bound to Model.ScaleList using each item's
                                       // Text for display and Value for the posted value.
                                       // SelectedIndex(0) preselects the first entry, Change runs
                                       // the script defined above and Close calls resetCombobox;
                                       // when filtering with Contains finds nothing, the localized
                                       // NoDataFound text is shown.
                                       Write(Html.Kendo().ComboBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Scale)
                                            .Filter(FilterType.Contains)
                                            .DataTextField("Text")
                                            .DataValueField("Value")
                                            .BindTo(Model.ScaleList)
                                            .SelectedIndex(0)
                                            .HtmlAttributes(new { @class = "control-form" })
                                            .Enable(canEditComment)
                                            .Events(events => events.Change("onTargetGroupScaleChange").Close("resetCombobox"))
                                            .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(5019, 133, true);
            WriteLiteral("\r\n                                            <i class=\"logo-information-circle\" />\r\n                                        </div>\r\n");
            EndContext();
#line 75 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                    }

#line default
#line hidden
            BeginContext(5191, 40, true);
            WriteLiteral("                                </div>\r\n");
            EndContext();
#line 77 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                        }

#line default
#line hidden
            BeginContext(5291, 122, true);
            WriteLiteral("                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"target-group-content\">\r\n");
            EndContext();
#line 83 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                 // Writes each target detail of the current group in list order;
                 // targetGroupDetailCounter tracks the same position for the parallel evaluation
                 // lists.
                 foreach (var evaluationFormTargetGroupDetailDTO in evaluationFormTargetGroupDTO.EvaluationFormTargetGroupDetailList)
                {

#line default
#line hidden
            BeginContext(5627, 56, true);
            WriteLiteral("                    <div class=\"form-row target-content\"");
            EndContext();
            // The row id joins the literal prefix with the detail id, so EmployeeTargetGroupDetId
            // 7 gives id="target-group-detail-7".
            BeginWriteAttribute("id", " id=\"", 5683, "\"", 5751, 2);
            WriteAttributeValue("", 5688, "target-group-detail-", 5688, 20, true);
#line 85 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
WriteAttributeValue("", 5708, evaluationFormTargetGroupDetailDTO.EmployeeTargetGroupDetId, 5708, 43, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(5752, 258, true);
            WriteLiteral(">\r\n                        <div class=\"col-lg-12\">\r\n                            <div class=\"form-row target-general-info\">\r\n                                <div class=\"col-lg-7 col-md-12\">\r\n                                    <div class=\"realization-icon\">\r\n");
            EndContext();
#line 89 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                         // RealValueDesc can carry a marker that selects the icon:
                                         // text containing $$OK$$ gets a check icon, $$NOTOK$$ a
                                         // delete icon, and any other non-empty text or an empty
                                         // value gets the information icon.
                                         if (!string.IsNullOrEmpty(evaluationFormTargetGroupDetailDTO.RealValueDesc))
                                        {
                                            // $$OK$$ is tested first, so a text containing both
                                            // markers is shown with the check icon.
                                            if (evaluationFormTargetGroupDetailDTO.RealValueDesc.ToString().Contains("$$OK$$"))
                                            {

#line default
#line hidden
            BeginContext(6314, 83, true);
            WriteLiteral("                                                <i class=\"logo-check-circle-1\" />\r\n");
            EndContext();
#line 92 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                            }
                                            else if (evaluationFormTargetGroupDetailDTO.RealValueDesc.ToString().Contains("$$NOTOK$$"))
                                            {

#line default
#line hidden
            BeginContext(6611, 77, true);
            WriteLiteral("                                                <i class=\"logo-delete-2\" />\r\n");
            EndContext();
#line 95 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                            }
                                            else
                                            {

#line default
#line hidden
            BeginContext(6832, 87, true);
            WriteLiteral("                                                <i class=\"logo-information-circle\" />\r\n");
            EndContext();
#line 98 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                            }
                                        }
                                        else
                                        {

#line default
#line hidden
            BeginContext(7098, 83, true);
            WriteLiteral("                                            <i class=\"logo-information-circle\" />\r\n");
            EndContext();
#line 101 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                        }

#line default
#line hidden
            BeginContext(7224, 160, true);
            WriteLiteral("                                    </div>\r\n                                    <div class=\"info\">\r\n                                        <div class=\"number\">");
            EndContext();
            BeginContext(7385, 28, false);
#line 103 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                       // Produces a heading such as "3. Target" from
                                                       // SequenceNo and the localized "Target" label.
                                                       Write(evaluationFormTargetGroupDetailDTO.SequenceNo);

#line default
#line hidden
            EndContext();
            BeginContext(7413, 2, true);
            WriteLiteral(". ");
            EndContext();
            BeginContext(7416, 30, false);
#line 103 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                          Write(Localizer.Get("Target"));

#line default
#line hidden
            EndContext();
            BeginContext(7446, 73, true);
            WriteLiteral("</div>\r\n                                        <div class=\"description\">");
            EndContext();
            BeginContext(7520, 29, false);
#line 104 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                           Write(evaluationFormTargetGroupDetailDTO.Explanation);

#line default
#line hidden
            EndContext();
            BeginContext(7549, 98, true);
            WriteLiteral("</div>\r\n                                        <div class=\"target-scale-explanation italic-gray\">");
            EndContext();
            BeginContext(7648, 48, false);
#line 105 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                   Write(evaluationFormTargetGroupDetailDTO.EmployeeTargetScaleExplanation);

#line default
#line hidden
            EndContext();
            BeginContext(7696, 170, true);
            WriteLiteral("</div>\r\n                                    </div>\r\n                                </div>\r\n\r\n                                <div class=\"form-group col-lg-2 col-md-4\">\r\n");
            EndContext();
#line 109 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                    // The read-only realization value is written only when general
                                    // scoring is off, ScoreScale is on, WeightValueByTarget is on
                                    // and this detail HasCondition; if any of these is false the
                                    // column is left empty.
                                    if (Model.GeneralScoring == false && Model.ScoreScale && weightValueByTarget && evaluationFormTargetGroupDetailDTO.HasCondition)
                                    {

#line default
#line hidden
            BeginContext(8083, 194, false);
#line 111 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                               // Label and text box below use the same indexed expression, so the
                               // label points at the text box for this group and detail position.
                               Write(Html.LabelFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue, new { @class = "fw-500" }));

#line default
#line hidden
            EndContext();
            BeginContext(8321, 540, false);
#line 112 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                               // Disabled, so the realization value is display-only
                                               // here; it is populated from the matching entry of
                                               // Model.EvaluationFormTargetGroupEvaluationList.
                                               Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue)
                                                .HtmlAttributes(new { @class = "control-form"})
                                                .Value(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue)
                                                .Enable(false)
                                            );

#line default
#line hidden
            EndContext();
#line 116 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                    }

#line default
#line hidden
            BeginContext(8903, 119, true);
            WriteLiteral("                                </div>\r\n\r\n                                <div class=\"col-lg-3 col-md-12 text-right\">\r\n");
            EndContext();
#line 120 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                     // The realization status column is written only for a
                                     // non-empty RealValueDesc, matching the icon choice made for
                                     // the same text above.
                                     if (evaluationFormTargetGroupDetailDTO != null && !string.IsNullOrEmpty(evaluationFormTargetGroupDetailDTO.RealValueDesc))
                                    {

#line default
#line hidden
            BeginContext(9190, 150, true);
            WriteLiteral("                                        <div class=\"realization-status ml-auto pr-5\">\r\n                                            <div class=\"title\">");
            EndContext();
            BeginContext(9341, 40, false);
#line 122 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                          Write(Localizer.Get("RealizationState"));

#line default
#line hidden
            EndContext();
            BeginContext(9381, 59, true);
            WriteLiteral("</div>\r\n                                            <div>\r\n");
            EndContext();
#line 124 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                 // Markers are removed before display: "85$$OK$$" is
                                                 // written as "85" and "85$$NOTOK$$" also as "85";
                                                 // only the $$OK$$ branch runs when both markers are
                                                 // present.
                                                 if (evaluationFormTargetGroupDetailDTO.RealValueDesc.ToString().Contains("$$OK$$"))
                                                { 

#line default
#line hidden
            BeginContext(9661, 64, false);
#line 125 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                           Write(evaluationFormTargetGroupDetailDTO.RealValueDesc.ToString().Replace("$$OK$$", ""));

#line default
#line hidden
            EndContext();
#line 125 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                                                                   }
                                                else if (evaluationFormTargetGroupDetailDTO.RealValueDesc.ToString().Contains("$$NOTOK$$"))
                                                { 

#line default
#line hidden
            BeginContext(10006, 67, false);
#line 127 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                           Write(evaluationFormTargetGroupDetailDTO.RealValueDesc.ToString().Replace("$$NOTOK$$", ""));

#line default
#line hidden
            EndContext();
#line 127 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                                                                     }
                                                                                else
                                                { 

#line default
#line hidden
            BeginContext(10284, 31, false);
#line 129 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                           // Text without either marker is written unchanged.
                                           Write(evaluationFormTargetGroupDetailDTO.RealValueDesc);

#line default
#line hidden
            EndContext();
#line 129 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                                                                 }

#line default
#line hidden
            BeginContext(10368, 100, true);
            WriteLiteral("                                            </div>\r\n                                        </div>\r\n");
            EndContext();
#line 131 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                    }

#line default
#line hidden
            BeginContext(10507, 166, true);
            WriteLiteral("                                </div>\r\n                            </div>\r\n                            <div class=\"target-evaluator-evaluation-info italic-gray\">\r\n\r\n");
            EndContext();
#line 135 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                 // Lists, under this target detail, each evaluator's comment and
                                 // note for it, subject to the filters below.
                                 foreach (var evaluatorEvaluationDTO in Model.EvaluatorEvaluationList)
                                {
                                    // An evaluator is skipped when its EvaluatorEmployeeCode is 0,
                                    // when it has no group evaluations, or when its evaluation
                                    // list for the current group position has no detail entries.
                                    // The entries are read by position, so each evaluator's lists
                                    // must follow the same group and detail order as the model.
                                    if (evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorEmployeeCode != 0 && evaluatorEvaluationDTO.EvaluationFormTargetGroupEvaluationList.Count > 0 && evaluatorEvaluationDTO.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetDetailEvaluationList.Count > 0)
                                    {
                                        // Because && binds tighter than ||, this reads as
                                        // (supervisor notes setting on AND mode
                                        // RealizationEvaluationStandart AND evaluator is a
                                        // Supervisor) OR (evaluator has the model's
                                        // EvaluatorGroupType AND the same EvaluatorEmployeeCode as
                                        // Model.EmployeeEvaluator). So in that mode supervisors'
                                        // notes appear when the setting is on, and otherwise only
                                        // the current evaluator's own entries are shown.
                                        if (SettingsHelper.Instance.SupervisorSeeEvaluationNotesOfPerson && Model.Mode == PerformanceEvaluationFormEnum.RealizationEvaluationStandart && evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorGroupType == EvaluatorTypeEnum.Supervisor || evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorGroupType == Model.EvaluatorGroupType && evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorEmployeeCode == Model.EmployeeEvaluator.EvaluatorEmployeeCode)
                                        {
                                           // Text for the evaluator's chosen scale value; it stays
                                           // empty when no ScaleList item matches.
                                           string score = "";
                                            // Compares the stored Scale, as a string, with each
                                            // item's Value; the loop does not stop at a match, so
                                            // if several items share a value the last one's Text
                                            // is used. For example, Scale 3 matches the item whose
                                            // Value is "3".
                                            foreach(var item in Model.ScaleList)
                                            {
                                                if (evaluatorEvaluationDTO.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetDetailEvaluationList[targetGroupDetailCounter].Scale.ToString() == item.Value)
                                                {
                                                    score = item.Text;
                                                }
                                            }

#line default
#line hidden
            BeginContext(12643, 128, true);
            WriteLiteral("                                                <div>\r\n                                                    <span class=\"fw-500\">");
            EndContext();
            BeginContext(12772, 74, false);
#line 152 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                    // Evaluator line format is "Name (group type):
                                                                    // comment", followed by a note line below.
                                                                    Write(evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorEmployee.NameSurname);

#line default
#line hidden
            EndContext();
            BeginContext(12846, 2, true);
            WriteLiteral(" (");
            EndContext();
            BeginContext(12849, 70, false);
#line 152 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                                                               Write(evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorGroupTypeDisplay);

#line default
#line hidden
            EndContext();
            BeginContext(12919, 16, true);
            WriteLiteral("): </span><span>");
            EndContext();
            BeginContext(12936, 148, false);
#line 152 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                                                                                                                                                Write(evaluatorEvaluationDTO.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetDetailEvaluationList[targetGroupDetailCounter].Comment);

#line default
#line hidden
            EndContext();
            BeginContext(13084, 66, true);
            WriteLiteral("</span>\r\n                                                    <div>");
            EndContext();
            BeginContext(13151, 38, false);
#line 153 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                     Write(Localizer.Get("EvaluationNote"));

#line default
#line hidden
            EndContext();
            BeginContext(13189, 2, true);
            WriteLiteral(": ");
            EndContext();
            BeginContext(13193, 192, false);
#line 153 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                        // With ScoreScale on, the note is the evaluator's
                                                                                        // numeric Score; otherwise it is the scale text
                                                                                        // resolved above, which may be empty.
                                                                                        Write(Model.ScoreScale ? evaluatorEvaluationDTO.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetDetailEvaluationList[targetGroupDetailCounter].Score.ToString() : score);

#line default
#line hidden
            EndContext();
            BeginContext(13386, 64, true);
            WriteLiteral("</div>\r\n                                                </div>\r\n");
            EndContext();
#line 155 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                        }
                                    }
                                }

#line default
#line hidden
            BeginContext(13581, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 158 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                 // The editable comment box for this detail is added only when the
                                 // form is not in FormEdit mode and Mode is EvaluatorTargetGroups;
                                 // in every other case evaluators' comments appear only as
                                 // read-only text above.
                                 if (Model.FormEdit == false && Model.Mode == PerformanceEvaluationFormEnum.EvaluatorTargetGroups)
                                {

#line default
#line hidden
            BeginContext(13769, 348, false);
#line 160 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                               // The value attribute is filled from the current comment in
                               // Model.EvaluationFormTargetGroupEvaluationList, so a previously
                               // saved comment appears in the box.
                               Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, 0, 0, new { @class = "k-textarea control-form mt-2", value = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment }));

#line default
#line hidden
            EndContext();
#line 161 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                }

#line default
#line hidden
            BeginContext(14154, 102, true);
            WriteLiteral("\r\n                            </div>\r\n\r\n                        </div>\r\n\r\n                    </div>\r\n");
            EndContext();
#line 169 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                    // Advanced at the end of each detail iteration so the next detail reads the
                    // next position in the parallel evaluation lists.
                    targetGroupDetailCounter++;
                }

#line default
#line hidden
            BeginContext(14326, 22, true);
            WriteLiteral("            </div>\r\n\r\n");
            EndContext();
#line 172 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
             // Group-level comments are only considered outside FormEdit mode.
             if (Model.FormEdit == false)
            {
                // Falls back to the localized "TargetGroup" text when the group or its nested
                // TargetGroup is null.
                string targetGroupName = "";
                if (evaluationFormTargetGroupDTO != null && evaluationFormTargetGroupDTO.TargetGroup != null && evaluationFormTargetGroupDTO.TargetGroup.TargetGroup != null)
                {
                    targetGroupName = evaluationFormTargetGroupDTO.TargetGroup.TargetGroup.Name;
                }
                else
                {
                    targetGroupName = Localizer.Get("TargetGroup");
                }
                // The group comment block is shown only when the EnterTargetGroupEvaluationComment
                // setting is true; otherwise targetGroupName is computed but not written.
                if (SettingsHelper.Instance.EnterTargetGroupEvaluationComment == true)
                {

#line default
#line hidden
            BeginContext(14988, 143, true);
            WriteLiteral("                    <div class=\"form-row target-content\">\r\n                        <div class=\"col-lg-12\">\r\n                            <label>");
            EndContext();
            BeginContext(15132, 15, false);
#line 184 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                              // Forms a label such as "<group name> Evaluation" from the group
                              // name and the localized "Evaluation" text.
                              Write(targetGroupName);

#line default
#line hidden
            EndContext();
            BeginContext(15147, 1, true);
            WriteLiteral(" ");
            EndContext();
            BeginContext(15149, 34, false);
#line 184 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                              Write(Localizer.Get("Evaluation"));

#line default
#line hidden
            EndContext();
            BeginContext(15183, 104, true);
            WriteLiteral("</label>\r\n                            <div class=\"target-group-evaluator-evaluation-info italic-gray\">\r\n");
            EndContext();
#line 186 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                 // Writes each evaluator's comment on the group as a whole, using
                                 // the same filters and visibility rule as the detail comments.
                                 foreach (var evaluatorEvaluationDTO in Model.EvaluatorEvaluationList)
                                {
                                    // Unlike the detail loop, this requires the evaluator to have
                                    // a non-null EmployeeTargetGroupEvaluation at the current
                                    // group position, since its Comment is read below.
                                    if (evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorEmployeeCode != 0 && evaluatorEvaluationDTO.EvaluationFormTargetGroupEvaluationList.Count > 0 && evaluatorEvaluationDTO.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetGroupEvaluation != null)
                                    {
                                        // Same grouping as the detail rule: (supervisor notes
                                        // setting, RealizationEvaluationStandart mode, Supervisor
                                        // evaluator) OR (same evaluator group type and same
                                        // evaluator employee code as the model).
                                        if (SettingsHelper.Instance.SupervisorSeeEvaluationNotesOfPerson && Model.Mode == PerformanceEvaluationFormEnum.RealizationEvaluationStandart && evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorGroupType == EvaluatorTypeEnum.Supervisor || evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorGroupType == Model.EvaluatorGroupType && evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorEmployeeCode == Model.EmployeeEvaluator.EvaluatorEmployeeCode)
                                        {

#line default
#line hidden
            BeginContext(16497, 120, true);
            WriteLiteral("                                            <div>\r\n                                                <span class=\"fw-500\">");
            EndContext();
            BeginContext(16618, 74, false);
#line 189 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                Write(evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorEmployee.NameSurname);

#line default
#line hidden
            EndContext();
            BeginContext(16692, 2, true);
            WriteLiteral(" (");
            EndContext();
            BeginContext(16695, 70, false);
#line 189 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                                                           Write(evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorGroupTypeDisplay);

#line default
#line hidden
            EndContext();
            BeginContext(16765, 16, true);
            WriteLiteral("): </span><span>");
            EndContext();
            BeginContext(16782, 117, false);
#line 189 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                                                                                                                              // Written as "Name (group type): comment" with the
                                                                                                                                                                                              // group-level comment text.
                                                                                                                                                                                              Write(evaluatorEvaluationDTO.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetGroupEvaluation.Comment);

#line default
#line hidden
            EndContext();
            BeginContext(16899, 61, true);
            WriteLiteral("</span>\r\n                                            </div>\r\n");
            EndContext();
#line 191 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                        }
                                    }
                                }

#line default
#line hidden
            BeginContext(17077, 96, true);
            WriteLiteral("                            </div>\r\n                        </div>\r\n                    </div>\r\n");
            EndContext();
#line 197 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                }
            }

#line default
#line hidden
            BeginContext(17208, 18, true);
            WriteLiteral("\r\n        </div>\r\n");
            EndContext();
#line 200 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
            // Moves to the next group position only after the group's header, details and group
            // comments are all written.
            targetGroupCounter++;
        }

#line default
#line hidden
            BeginContext(17264, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 203 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
         // After all groups, the general evaluation comments are added once, again only outside
         // FormEdit mode.
         if (Model.FormEdit == false)
        {

#line default
#line hidden
            BeginContext(17329, 107, true);
            WriteLiteral("        <div class=\"form-row target-content\">\r\n            <div class=\"col-lg-12\">\r\n                <label>");
            EndContext();
            BeginContext(17437, 41, false);
#line 206 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                  Write(Localizer.Get("GeneralEvaluation"));

#line default
#line hidden
            EndContext();
            BeginContext(17478, 87, true);
            WriteLiteral("</label>\r\n                <div class=\"general-evaluator-evaluation-info italic-gray\">\r\n");
            EndContext();
#line 208 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                     // Lists every evaluator's overall comment that passes the filters below.
                     foreach (var evaluatorEvaluationDTO in Model.EvaluatorEvaluationList)
                    {
                        // Evaluators with code 0 or without an EmployeeGeneralEvaluation are
                        // skipped, since its Comment is read below.
                        if (evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorEmployeeCode != 0 && evaluatorEvaluationDTO.EmployeeGeneralEvaluation != null)
                        {
                            // Same visibility rule as the group and detail comments, so a viewer
                            // sees the same set of evaluators in all three places.
                            if (SettingsHelper.Instance.SupervisorSeeEvaluationNotesOfPerson && Model.Mode == PerformanceEvaluationFormEnum.RealizationEvaluationStandart && evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorGroupType == EvaluatorTypeEnum.Supervisor || evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorGroupType == Model.EvaluatorGroupType && evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorEmployeeCode == Model.EmployeeEvaluator.EvaluatorEmployeeCode)
                            {

#line default
#line hidden
            BeginContext(18518, 96, true);
            WriteLiteral("                                <div>\r\n                                    <span class=\"fw-500\">");
            EndContext();
            BeginContext(18615, 74, false);
#line 211 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                    Write(evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorEmployee.NameSurname);

#line default
#line hidden
            EndContext();
            BeginContext(18689, 2, true);
            WriteLiteral(" (");
            EndContext();
            BeginContext(18692, 70, false);
#line 211 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                                               Write(evaluatorEvaluationDTO.EmployeeGeneralEvaluator.EvaluatorGroupTypeDisplay);

#line default
#line hidden
            EndContext();
            BeginContext(18762, 16, true);
            WriteLiteral("): </span><span>");
            EndContext();
            BeginContext(18779, 53, false);
#line 211 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                                                                                                                                                                    Write(evaluatorEvaluationDTO.EmployeeGeneralEvaluation.Comment);

#line default
#line hidden
            EndContext();
            BeginContext(18832, 49, true);
            WriteLiteral("</span>\r\n                                </div>\r\n");
            EndContext();
#line 213 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
                            }
                        }
                    }

#line default
#line hidden
            BeginContext(18962, 60, true);
            WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n");
            EndContext();
#line 218 "C:\JalvaTia\ObreVio\2022_09_17\ObreVio.B2E\Views\Performance\EvaluationDisplayFormTargetGroups.cshtml"
        }

#line default
#line hidden
            BeginContext(19029, 8, true);
            // Closes the target-group-list-wrapper div opened at the start of the method.
            WriteLiteral("</div>\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Localization service used for every label and text written by this page, including the
        /// combo box's no-data text.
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
        /// <summary>
        /// Typed to PerformanceEvaluationFormDTO, so the lambda expressions in LabelFor, TextBoxFor
        /// and ComboBoxFor are checked against the model's properties.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
