/*
 * Renders the target-group part of a performance evaluation form as an HTML fragment for a
 * PerformanceEvaluationFormDTO. ExecuteAsync walks EvaluationFormTargetGroupList with a group
 * counter, and walks each group's detail list with a detail counter. It uses those counters to
 * index the parallel EvaluationFormTargetGroupEvaluationList and its per-detail lists, so field
 * names come out as indexed paths that MVC model binding can read back on post. Settings from
 * SettingsHelper and the Mode, FormEdit, ScoreScale and GeneralScoring values of the model decide
 * which score or scale inputs, realization details and comment boxes appear, and whether they are
 * editable. Script functions named in the markup recalculate totals as the user types a score or
 * picks a scale.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    #line hidden
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Extensions;

    /// <summary>
    /// Records SHA256 checksums of the view file and of _ViewImports.cshtml, one attribute per
    /// file; they are metadata for the Razor hosting layer and are not read by any code in this
    /// class.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"98f0ccd4221644425987b0650cef2e39c4585767e6977e65fae5e3482be29753", @"/Views/Performance/EvaluationFormTargetGroups.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_EvaluationFormTargetGroups : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole fragment in one pass, in document order. Every Write and WriteLiteral
        /// call appends to the output at once, so the order of statements below is the order of the
        /// HTML. The method is async to satisfy the RazorPage contract but awaits nothing, which is
        /// why warning 1998 is turned off around it.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // An empty Layout renders the page without a layout page, so the response is only this
            // fragment. The recalculation calls pass the selector #evaluation-form, so the page
            // hosting this fragment is expected to contain that element.
            Layout = string.Empty;

            // Read once from the SettingsHelper singleton. When true, scoring is shown per target
            // detail rather than per group: the group-level score area is hidden and the
            // detail-level one may be shown, through the two style strings below.
            bool WeightValueByTarget = ObreVio.B2E.UI.SettingsHelper.Instance.WeightValueByTarget;
            // A null isInEvaluationProcess counts as false, which hides the detail-level score
            // area. PerformanceEmployee is dereferenced directly, so the model must always carry
            // it.
            bool hasEvaluatorMode = Model.PerformanceEmployee.isInEvaluationProcess ?? false;
            // Inputs are editable in every mode except IsManager and IsViewer. canEdit feeds the
            // Enable call of the group score box, the detail score box and the editable scale
            // combo boxes. The comment text areas do not use it; they apply their own mode tests.
            bool canEdit = Model.Mode != ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.IsManager && Model.Mode != ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.IsViewer;
            // This is an inline style value, not a CSS class. An empty string leaves the
            // group-level score area visible and "display: none" hides it, so that area shows only
            // when WeightValueByTarget is false.
            string weightValueClassByTarget = !WeightValueByTarget ? "" : "display: none";
            // Inline style for each detail-level score area: it is visible only when both
            // hasEvaluatorMode and WeightValueByTarget are true. For example, WeightValueByTarget
            // true with isInEvaluationProcess null gives "display: none".
            string weightValueClassByEvaluator = hasEvaluatorMode && WeightValueByTarget ? "" : "display: none";
            // True only when the form has a self-evaluator and the mode is IsCurrentUser or
            // IsViewer. It gates the display of the employee's own comments at detail, group and
            // general level; it does not create or enable any input.
            bool showEvaluatorCommentInputs = Model.HasSelfEvaluator && (Model.Mode == ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.IsCurrentUser || Model.Mode == ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.IsViewer);

#line default
#line hidden

            // Defines the two change handlers that the scale combo boxes register by name. The
            // group-level combo calls onTargetGroupScaleChange and the editable detail-level combo
            // calls onTargetScaleChange. Each delegates to a recalculation function scoped to
            // #evaluation-form, so renaming either handler means changing the matching Events call
            // below.
            WriteLiteral("\r\n<script>\r\n\r\n    function onTargetGroupScaleChange() {\r\n        calculateTargetGroupBasedPerformanceScoreForScale(\"#evaluation-form\");\r\n    }\r\n\r\n    function onTargetScaleChange() {\r\n        calculateTargetBasedPerformanceScoreForScale(\"#evaluation-form\");\r\n    }\r\n\r\n</script>\r\n\r\n\r\n");

#nullable restore
#line 29 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
// Each hidden field posts a form-wide flag or id back with the form. HiddenFor names the input
// after its expression path, such as GeneralScoring or MainPeriod.MainPeriodId, so the posted
// value binds back onto the same DTO property.
Write(Html.HiddenFor(i => i.GeneralScoring));

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 30 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
Write(Html.HiddenFor(i => i.ScoreScale));

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 31 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
// MainPeriodId is also the argument to every showEvaluationScalesPopUp call written further down.
Write(Html.HiddenFor(i => i.MainPeriod.MainPeriodId));

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 32 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployee.InterimPeriodEmployeeId));

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 33 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
Write(Html.HiddenFor(i => i.EmployeeEvaluator.EvaluatorId));

#line default
#line hidden

            // Emits an empty span with the id error-message and Kendo's validation tooltip class,
            // then opens the target-group-list-wrapper div. The last literal of the page closes
            // that div.
            WriteLiteral(@"

<span class=""k-tooltip-validation"" id=""error-message""></span>
<div class=""target-group-list-wrapper"">

");

#nullable restore
#line 38 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
     // Holds the position of the current group in EvaluationFormTargetGroupList. It doubles as the
     // index into EvaluationFormTargetGroupEvaluationList, so the two lists must be in the same
     // order. Several lookups below index the evaluation list without a bounds check, so it must
     // also be at least as long as the group list.
     int targetGroupCounter = 0;
    

#line default
#line hidden

#nullable restore
#line 40 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
     // Makes one outer pass per target group. The counter is advanced only at the very end of the
     // body, so every input of a group, including those in its detail loop, shares the same group
     // index.
     foreach (var item in Model.EvaluationFormTargetGroupList)
    {
        // Reset for each group, so detail indexes restart at 0 in every group's name paths.
        int targetGroupDetailCounter = 0;
        // The lambda captures the counter, so the input name carries its current value. For
        // example, the second group gets EvaluationFormTargetGroupList[1].EmployeeTargetGroupId.
        // These indexed names are what let the posted list bind back by position.
        Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].EmployeeTargetGroupId));
        // The group weight and the evaluator-specific weight on the next line are carried as
        // hidden values; nothing on this page edits them.
        Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].TargetGroup.Weight));
        Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].TargetGroupEvaluator.Weight));

#line default
#line hidden

            WriteLiteral("        <div class=\"target-group-wrapper\"");

            // Builds the attribute id="target-group-" followed by EmployeeTargetGroupId, for
            // example target-group-42 for id 42, so each group wrapper gets an element id derived
            // from its EmployeeTargetGroupId.
            BeginWriteAttribute("id", " id=\"", 2115, "\"", 2167, 2);
            WriteAttributeValue("", 2120, "target-group-", 2120, 13, true);
#nullable restore
#line 43 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
WriteAttributeValue("", 2133, item.EmployeeTargetGroupId, 2133, 34, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""target-group-header"">
                <div class=""form-row target-group-header-row"">
                    <div class=""col-lg-9 col-md-8"">
                        <span class=""label"">");
#nullable restore
#line 46 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                      // Reads the name through TargetGroup.TargetGroup directly,
                                      // so both levels must be non-null for every group in the
                                      // list.
                                      Write(item.TargetGroup.TargetGroup.Name);

#line default
#line hidden
            WriteLiteral("</span>\r\n                    </div>\r\n                    <div class=\"col-lg-3 col-md-4 scale-score-container text-right\">\r\n");

#nullable restore
#line 48 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                         // The group score area is written only when FormEdit is false; in edit
                         // mode the header holds the name alone.
                         if (!Model.FormEdit)
                        {

#line default
#line hidden

            WriteLiteral("                            <div");

            // Wraps the group score area in the style from weightValueClassByTarget, so the area
            // is present in the HTML but hidden whenever WeightValueByTarget is true.
            BeginWriteAttribute("style", " style=\"", 2649, "\"", 2689, 1);
#nullable restore
#line 50 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
WriteAttributeValue("", 2657, weightValueClassByTarget, 2657, 32, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">\r\n");

#nullable restore
#line 51 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                
                                // ScoreScale picks the input style for the whole form: true gives
                                // a free numeric score and false gives a choice from ScaleList.
                                // The same flag is posted back through the hidden field written
                                // above.
                                if (Model.ScoreScale)
                                {


#line default
#line hidden

            WriteLiteral(@"                                    <div class=""score"">
                                        <div class=""w-50"">
                                            ");

#nullable restore
#line 56 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                       // Group score box bound to the group evaluation at the same
                                       // index, with the shown value set explicitly from the
                                       // model. Each keypress triggers the group-based total
                                       // recalculation. Each keyup runs numbersOnly with MaxScore
                                       // inlined, so MaxScore 100 yields numbersOnly(this, event,
                                       // 100, dec); dec must exist as a script variable on the
                                       // page.
                                       Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Score)
                                                .HtmlAttributes(new { @class = "control-form target-group-score-textbox", onkeypress = "calculateTargetGroupBasedPerformanceScoreForScore('#evaluation-form');", onkeyup = "numbersOnly(this, event, " + Model.MaxScore.ToString() + ", dec);" })
                                                .Value(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Score)
                                                .Enable(canEdit)
                                            );

#line default
#line hidden

            WriteLiteral(@"
                                        </div>
                                        <div class=""w-50"">
                                            ");

#nullable restore
#line 62 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                       // Read-only companion box that shows the ceiling, for
                                       // example "/100" for MaxScore 100. It is named from the
                                       // group id rather than a model path, so it has no DTO
                                       // property to bind to.
                                       Write(Html.Kendo().TextBox()
                                    .Name("target-group-max-score-" + item.EmployeeTargetGroupId)
                                    .HtmlAttributes(new { @class = "control-form" })
                                    .Value("/" + Model.MaxScore.ToString())
                                    .Enable(false)
                                );

#line default
#line hidden

            WriteLiteral("\r\n\r\n                                        </div>\r\n                                    </div>\r\n");

#nullable restore
#line 68 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                }
                                else
                                {

#line default
#line hidden

            WriteLiteral(@"                                    <div class=""scale"">
                                        ");

#nullable restore
#line 71 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                   // Scale combo for the group. It is bound to ScaleList items
                                   // through their Text and Value properties and can be filtered
                                   // by substring. It sets index 0 as the selection and is enabled
                                   // by canEdit. Changing the choice calls
                                   // onTargetGroupScaleChange from the script block, closing the
                                   // list calls resetCombobox, and an empty filter result shows
                                   // the localized NoDataFound text.
                                   Write(Html.Kendo().ComboBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Scale)
                                                        .Filter(FilterType.Contains)
                                                        .DataTextField("Text")
                                                        .DataValueField("Value")
                                                        .BindTo(Model.ScaleList)
                                                        .HtmlAttributes(new { @class = "control-form" })
                                                        .SelectedIndex(0)
                                                        .Enable(canEdit)
                                                        .Events(events =>
                                                        {
                                                            events.Change("onTargetGroupScaleChange").Close("resetCombobox");
                                                        })
                                                        .NoDataTemplate((string)Localizer.Get("NoDataFound"))
                                                        );

#line default
#line hidden

            WriteLiteral("\r\n                                        <i class=\"logo-information-circle\"");

            // Writes an info icon whose onclick is showEvaluationScalesPopUp with the main period
            // id as argument, for example showEvaluationScalesPopUp(7) for period 7.
            BeginWriteAttribute("onclick", " onclick=\"", 5677, "\"", 5744, 3);
            WriteAttributeValue("", 5687, "showEvaluationScalesPopUp(", 5687, 26, true);
#nullable restore
#line 82 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
WriteAttributeValue("", 5713, Model.MainPeriod.MainPeriodId, 5713, 30, false);

#line default
#line hidden
            WriteAttributeValue("", 5743, ")", 5743, 1, true);
            EndWriteAttribute();
            WriteLiteral(" />\r\n                                    </div>\r\n");

#nullable restore
#line 84 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                }

#line default
#line hidden

            WriteLiteral("                            </div>\r\n");

#nullable restore
#line 86 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                        }

#line default
#line hidden

            WriteLiteral(@"                    </div>
                </div>
            </div>

            <div class=""target-group-content"">
");

#nullable restore
#line 91 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                 // Makes an inner pass over the group's target details. The detail counter indexes
                 // this list and, within the group evaluation, TargetDetailEvaluationList,
                 // EmployeeTargetDetailEvaluationList and the supervisor lists, so all of these
                 // are expected in the same detail order.
                 foreach (var targetDetail in item.EvaluationFormTargetGroupDetailList)
                {
                    Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].EvaluationFormTargetGroupDetailList[targetGroupDetailCounter].EmployeeTargetGroupDetId));
                    Write(Html.HiddenFor(i => i.EvaluationFormTargetGroupList[targetGroupCounter].EvaluationFormTargetGroupDetailList[targetGroupDetailCounter].Weight));

#line default
#line hidden

            WriteLiteral("                    <div class=\"form-row target-content\"");

            // Gives the detail row the id target-group-detail- followed by
            // EmployeeTargetGroupDetId, for example target-group-detail-15.
            BeginWriteAttribute("id", " id=\"", 6633, "\"", 6701, 2);
            WriteAttributeValue("", 6638, "target-group-detail-", 6638, 20, true);
#nullable restore
#line 93 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
WriteAttributeValue("", 6658, targetDetail.EmployeeTargetGroupDetId, 6658, 43, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(@">
                        <div class=""col-lg-12"">
                            <div class=""form-row target-general-info"">
                                <div class=""col-lg-4 col-md-12"">
");

#nullable restore
#line 96 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                     // The realization icon column is written only outside edit
                                     // mode.
                                     if(!Model.FormEdit){

#line default
#line hidden

            WriteLiteral("                                        <div class=\"realization-icon\">\r\n");

#nullable restore
#line 98 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                             // RealValueDesc also carries a status marker. $$OK$$
                                             // selects the check icon, $$NOTOK$$ selects the
                                             // delete icon, and any other text selects the
                                             // information icon; a null or empty value also gives
                                             // the information icon. Neither marker contains the
                                             // other, so the order of the two tests does not
                                             // change the result.
                                             if (!string.IsNullOrEmpty(targetDetail.RealValueDesc))
                                            {
                                                if (targetDetail.RealValueDesc.ToString().Contains("$$OK$$"))
                                                {

#line default
#line hidden

            WriteLiteral("                                                    <i class=\"logo-check-circle-1\" />\r\n");

#nullable restore
#line 101 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                }
                                                else if (targetDetail.RealValueDesc.ToString().Contains("$$NOTOK$$"))
                                                {

#line default
#line hidden

            WriteLiteral("                                                    <i class=\"logo-delete-2\" />\r\n");

#nullable restore
#line 104 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                }
                                                else
                                                {

#line default
#line hidden

            WriteLiteral("                                                    <i class=\"logo-information-circle\" />\r\n");

#nullable restore
#line 107 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                }
                                            }
                                            else
                                            {

#line default
#line hidden

            WriteLiteral("                                                <i class=\"logo-information-circle\" />\r\n");

#nullable restore
#line 111 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                            }

#line default
#line hidden

            WriteLiteral("                                        </div>\r\n");

#nullable restore
#line 113 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                    }

#line default
#line hidden

            WriteLiteral("                                    <div class=\"info\">\r\n                                        <div class=\"number\">");
#nullable restore
#line 115 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                       // Writes a heading such as "3. Target", where the
                                                       // number is SequenceNo and the word comes from the
                                                       // localizer.
                                                       Write(targetDetail.SequenceNo);

#line default
#line hidden
            WriteLiteral(". ");
#nullable restore
#line 115 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                              Write((string)Localizer.Get("Target"));

#line default
#line hidden
            WriteLiteral("</div>\r\n                                        <div class=\"description\">");
#nullable restore
#line 116 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                            Write(targetDetail.Explanation);

#line default
#line hidden
            WriteLiteral("</div>\r\n                                        <div class=\"target-scale-explanation italic-gray\">");
#nullable restore
#line 117 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                                     Write(targetDetail.EmployeeTargetScaleExplanation);

#line default
#line hidden
            WriteLiteral(@"</div>
                                    </div>
                                </div>

                                <div class=""form-group col-lg-2 col-md-4"">
");

#nullable restore
#line 121 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                     // The realization value is shown only when per-target numeric
                                     // scoring is in use: no general scoring, ScoreScale on,
                                     // WeightValueByTarget on, and HasCondition set on the detail.
                                     // Otherwise this column stays empty.
                                     if (!Model.GeneralScoring && Model.ScoreScale && WeightValueByTarget && targetDetail.HasCondition)
                                    {

#line default
#line hidden

#nullable restore
#line 123 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                   // LabelFor takes its text from the property's display metadata,
                                   // falling back to the property name, not from a localizer call.
                                   Write(Html.LabelFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue, new { @class = "fw-500" }));

#line default
#line hidden

#nullable restore
#line 124 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                   // Disabled, so the realization value is for display only and
                                   // cannot be changed here.
                                   Write(Html.Kendo().TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue)
                                                .HtmlAttributes(new { @class = "control-form" })
                                                .Value(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].RealizationValue)
                                                .Enable(false)
                                            );

#line default
#line hidden

#nullable restore
#line 128 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                    }

#line default
#line hidden

            WriteLiteral(@"                                </div>

                                <div class=""col-lg-3 col-md-6 realization-status ml-auto text-right"">
");

#nullable restore
#line 131 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                     // The realization status block appears only outside edit mode
                                     // and only when RealValueDesc has text.
                                     if (!Model.FormEdit && targetDetail != null && !string.IsNullOrEmpty(targetDetail.RealValueDesc))
                                    {

#line default
#line hidden

            WriteLiteral("                                            <div class=\"title\">");
#nullable restore
#line 133 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                          Write((string)Localizer.Get("RealizationState"));

#line default
#line hidden
            WriteLiteral("</div>\r\n                                            <div>\r\n");
#nullable restore
#line 135 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                 // Strips the marker before display: "$$OK$$ 95%
                                                 // achieved" prints " 95% achieved", keeping the
                                                 // leading space. Replace removes every occurrence,
                                                 // and text without a marker is written unchanged.
                                                 // Write HTML-encodes the string.
                                                 if (targetDetail.RealValueDesc.ToString().Contains("$$OK$$"))
                                                {
                                                    Write(targetDetail.RealValueDesc.ToString().Replace("$$OK$$", ""));
                                                }
                                                else if (targetDetail.RealValueDesc.ToString().Contains("$$NOTOK$$"))
                                                {
                                                    Write(targetDetail.RealValueDesc.ToString().Replace("$$NOTOK$$", ""));
                                                }
                                                else
                                                {
                                                    Write(targetDetail.RealValueDesc);
                                                }

#line default
#line hidden

            WriteLiteral("                                            </div>\r\n");

#nullable restore
#line 147 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                    }

#line default
#line hidden

            WriteLiteral("\r\n                                </div>\r\n                                <div class=\"col-lg-3 col-md-6 scale-score-container text-right\"");

            // The detail score area is styled by weightValueClassByEvaluator, so it is visible
            // only when the employee is in the evaluation process and WeightValueByTarget is on.
            BeginWriteAttribute("style", " style=\"", 11855, "\"", 11890, 1);
#nullable restore
#line 149 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
WriteAttributeValue("", 11863, weightValueClassByEvaluator, 11863, 27, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">\r\n");

#nullable restore
#line 150 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                    // With GeneralScoring the detail score area stays empty.
                                    // Otherwise ScoreScale chooses between a numeric box and a
                                    // scale combo, and the combo is written only outside edit
                                    // mode.
                                    if (!Model.GeneralScoring)
                                    {
                                        if (Model.ScoreScale)
                                        {

#line default
#line hidden

            WriteLiteral(@"                                            <div class=""score"">
                                                <div class=""w-50"">
");

#nullable restore
#line 153 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                 
                                                    // Takes the saved detail evaluations for this group
                                                    // by position from the group evaluation list.
                                                    List<ObreVio.Objects.Domain.Performance.PerformanceEmpTargetDetailsEvaluationDTO> targetDetailEvaluationList = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList;
                                                    // Falls back to 0 when the list has no entry at this
                                                    // detail position. For example, with two saved
                                                    // detail evaluations the third detail (counter 2)
                                                    // starts at 0 instead of indexing past the end of
                                                    // the list.
                                                    double? targetDetailScore = 
                                                        targetGroupCounter <= Model.EvaluationFormTargetGroupEvaluationList.Count && targetGroupDetailCounter < targetDetailEvaluationList.Count && targetDetailEvaluationList.Count > 0 
                                                        ? targetDetailEvaluationList[targetGroupDetailCounter].Score 
                                                        : 0;

#line default
#line hidden

            WriteLiteral("                                                    ");
#nullable restore
#line 157 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                               // Detail score box bound through both counters and
                                               // preset to targetDetailScore. Each keypress runs
                                               // the target-based recalculation. Keyup returns
                                               // numbersOnly's result with MaxScore inlined, but
                                               // without the dec argument that the group box
                                               // passes.
                                               Write(Html.Kendo()
                                                    .TextBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Score)
                                                    .HtmlAttributes(new { @class = "control-form target-score-textbox", onkeypress = "calculateTargetBasedPerformanceScoreForScore('#evaluation-form');", onkeyup = "return numbersOnly(this, event, " + Model.MaxScore.ToString() + ");" })
                                                    .Value(targetDetailScore)
                                                    .Enable(canEdit)
                                                );

#line default
#line hidden

            WriteLiteral("\r\n                                                </div>\r\n                                                <div class=\"w-50\">\r\n                                                    ");

#nullable restore
#line 163 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                               // Disabled ceiling box like the group one, named
                                               // target-group-detail-max-score- followed by the
                                               // detail id, so it binds to no model property.
                                               Write(Html.Kendo().TextBox()
                                                    .Name("target-group-detail-max-score-" + targetDetail.EmployeeTargetGroupDetId)
                                                    .HtmlAttributes(new { @class = "control-form" })
                                                    .Value("/" + Model.MaxScore.ToString())
                                                    .Enable(false)
                                                );

#line default
#line hidden

            WriteLiteral("\r\n\r\n                                                </div>\r\n                                            </div>\r\n");

#nullable restore
#line 171 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                        }
                                        else if (!Model.FormEdit)
                                        {
                                            // A manager gets the detail scale combo disabled, with
                                            // SelectedIndex(0) and only the close handler. No
                                            // change event is registered, so no recalculation is
                                            // wired for this mode.
                                            if (Model.Mode == ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.IsManager)
                                            {

#line default
#line hidden

#nullable restore
#line 175 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                               Write(Html.Kendo()
                                                                .ComboBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Scale)
                                                                .Filter(FilterType.Contains)
                                                                .DataTextField("Text")
                                                                .DataValueField("Value")
                                                                .BindTo(Model.ScaleList)
                                                                .SelectedIndex(0)
                                                                .HtmlAttributes(new { @class = "control-form" })
                                                                .Events(e =>
                                                                {
                                                                    e.Close("resetCombobox");
                                                                })
                                                                .NoDataTemplate((string)Localizer.Get("NoDataFound"))
                                                                .Enable(false)
                                                            );

#line default
#line hidden

#nullable restore
#line 188 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                            }
                                            else
                                            {
                                                // A nonzero PerfEmpTargetGroupEvaNo is treated as a
                                                // saved evaluation for this group, and it decides
                                                // which source preselects the scale.
                                                bool hasTargetGroupEvaluation = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.PerfEmpTargetGroupEvaNo != 0;

                                                // The default selection is the first scale value, or
                                                // an empty string when ScaleList has no items.
                                                string strScale = Model.ScaleList.Count > 0 ? Model.ScaleList[0].Value : string.Empty;

                                                // With a saved group evaluation, the detail's own
                                                // saved Scale is matched against the ScaleList
                                                // values by its string form. Otherwise, if the
                                                // employee list has an entry at this position, the
                                                // employee's Scale is matched instead. The last
                                                // matching item wins, and if none match the default
                                                // stays. With values "1","2","3", a saved Scale of 2
                                                // gives "2" and a saved Scale of 5 leaves "1".
                                                if (hasTargetGroupEvaluation)
                                                {
                                                    foreach (var scaleItem in Model.ScaleList)
                                                    {
                                                        if (Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Scale.ToString() == scaleItem.Value)
                                                        {
                                                            strScale = scaleItem.Value;
                                                        }
                                                    }
                                                }
                                                else if (targetGroupDetailCounter < Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetDetailEvaluationList.Count)
                                                {
                                                    foreach (var scaleItem in Model.ScaleList)
                                                    {
                                                        if (Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetDetailEvaluationList[targetGroupDetailCounter].Scale.ToString() == scaleItem.Value)
                                                        {
                                                            strScale = scaleItem.Value;
                                                        }
                                                    }
                                                }

#line default
#line hidden

            WriteLiteral("                                                    <div class=\"scale\">\r\n                                                        ");
#nullable restore
#line 220 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                               // Editable scale combo for modes other than manager,
                                               // preselected with strScale. Its enabled state still
                                               // follows canEdit, so IsViewer sees it disabled.
                                               // Changing it calls onTargetScaleChange, and closing
                                               // it calls resetCombobox.
                                               Write(Html.Kendo()
                                                                .ComboBoxFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Scale)
                                                                .Filter(FilterType.Contains)
                                                                .DataTextField("Text")
                                                                .DataValueField("Value")
                                                                .BindTo(Model.ScaleList)
                                                                .Value(strScale)
                                                                .HtmlAttributes(new { @class = "control-form" })
                                                                .Enable(canEdit)
                                                                .Events(events =>
                                                                {
                                                                    events.Change("onTargetScaleChange").Close("resetCombobox");
                                                                })
                                                                .NoDataTemplate((string)Localizer.Get("NoDataFound"))
                                                            );

#line default
#line hidden

            WriteLiteral("\r\n                                                        <i class=\"logo-information-circle\"");

            BeginWriteAttribute("onclick", " onclick=\"", 21531, "\"", 21598, 3);
            WriteAttributeValue("", 21541, "showEvaluationScalesPopUp(", 21541, 26, true);
#nullable restore
#line 242 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
WriteAttributeValue("", 21567, Model.MainPeriod.MainPeriodId, 21567, 30, false);

#line default
#line hidden
            WriteAttributeValue("", 21597, ")", 21597, 1, true);
            EndWriteAttribute();
            WriteLiteral(" />\r\n                                                    </div>\r\n");

#nullable restore
#line 244 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                            }
                                        }
                                    }

#line default
#line hidden

            WriteLiteral(@"                                </div>

                            </div>
                            <div class=""comment-of-employee-info pt-2"">
");

#nullable restore
#line 249 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                 // The comment section of a detail exists only outside edit mode;
                                 // in edit mode the detail row ends after its scores.
                                 if (!Model.FormEdit)
                                {
                                    // Both the group index and the detail index are checked before
                                    // indexing the employee's detail evaluations, so a missing or
                                    // shorter list simply shows no employee comment.
                                    if (showEvaluatorCommentInputs
                                        && targetGroupCounter < Model.EvaluationFormTargetGroupEvaluationList.Count)
                                    {
                                        int detailCount = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter]
                                            .EmployeeTargetDetailEvaluationList.Count;

                                        if (targetGroupDetailCounter < detailCount && detailCount != 0)
                                        {
                                            ObreVio.Objects.Domain.Performance.PerformanceEmpTargetDetailsEvaluationDTO detailEvaluation = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter]
                                                .EmployeeTargetDetailEvaluationList[targetGroupDetailCounter];

                                            // An EmployeeTargetDetailCode of 0 is treated as no
                                            // saved employee evaluation, and its comment is
                                            // skipped.
                                            if (detailEvaluation.EmployeeTargetDetailCode != 0)
                                            {

#line default
#line hidden

            WriteLiteral("                                                    <div class=\"italic-gray pt" +
"-3\">\r\n                                                        <span class=\"fw-500\">");
#nullable restore
#line 266 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                        Write((string)Localizer.Get("CommentOfEmployee"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#nullable restore
#line 266 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                                                                 Write(detailEvaluation.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                                                    </div>\r\n");

#nullable restore
#line 268 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                            }
                                        }
                                    }

                                    // The supervisor and upper-supervisor comments index their
                                    // lists through both counters with no bounds check. When the
                                    // matching flag is set, those lists must have an entry for
                                    // every detail.
                                    if (Model.HasSupervisorEvaluator)
                                    {

#line default
#line hidden

            WriteLiteral(@"                                        <div class=""italic-gray pt-3"">
                                            <span class=""fw-500"">");
#nullable restore
#line 272 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                            Write((string)Localizer.Get("CommentOfSupervisor"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#nullable restore
#line 272 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                                                   Write(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].SupervisorTargetDetailEvaluationList[targetGroupDetailCounter].Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                                        </div>\r\n");

#nullable restore
#line 274 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                    }

                                    if (Model.HasUpperSupervisorEvaluator)
                                    {

#line default
#line hidden

            WriteLiteral(@"                                        <div class=""italic-gray"">
                                            <span class=""fw-500"">");
#nullable restore
#line 277 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                            Write((string)Localizer.Get("CommentOfUpperSupervisor"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#nullable restore
#line 277 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                                                        Write(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].UpperSupervisorTargetDetailEvaluationList[targetGroupDetailCounter].Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                                        </div>\r\n");

#nullable restore
#line 279 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                    }

                                    // The detail comment box is editable in Bireysel,
                                    // IsCurrentUser and IsEvaluator modes and disabled in any
                                    // other mode. Browsers do not submit disabled form controls,
                                    // so the other modes never post a detail comment. The current
                                    // comment is also set as the placeholder.
                                    if (Model.Mode == ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.Bireysel
                                    || Model.Mode == ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.IsCurrentUser
                                    || Model.Mode == ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.IsEvaluator)
                                    {
                                        Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, 0, 0,
                                                                new { @class = "k-textarea control-form mt-2", @placeholder = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment }));
                                    }
                                    else
                                    {
                                        Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, 0, 0,
                                                                new { @class = "k-textarea control-form mt-2", @placeholder = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetDetailEvaluationList[targetGroupDetailCounter].Comment, @disabled = "disabled" }));
                                    }
                                }

#line default
#line hidden

            WriteLiteral("                            </div>\r\n                        </div>\r\n\r\n                    </div>\r\n");

#nullable restore
#line 305 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                    // Must stay the last statement of the detail loop. Every name path above uses
                    // the current value, and a skipped increment, for example through continue,
                    // would shift later details onto the wrong indexes.
                    targetGroupDetailCounter++;
                }

#line default
#line hidden

            WriteLiteral("            </div>\r\n\r\n");

#nullable restore
#line 309 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
             

                // Sets the heading label for the group comment block: the group name when the item
                // and both TargetGroup levels are present, otherwise the localized TargetGroup
                // text.
                var label = "";
                if (item != null && item.TargetGroup != null && item.TargetGroup.TargetGroup != null)
                {
                    label = item.TargetGroup.TargetGroup.Name;                                    
                } 
                else 
                { 
                    label = (string)Localizer.Get("TargetGroup");
                }

                

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 324 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
             // The group-level comment block needs both outside-edit mode and the
             // EnterTargetGroupEvaluationComment setting.
             if (!Model.FormEdit && SettingsHelper.Instance.EnterTargetGroupEvaluationComment)
            {

#line default
#line hidden

            WriteLiteral("                <div class=\"form-row target-content\">\r\n                    <div c" +
"lass=\"col-lg-12\">\r\n                        <label>");
#nullable restore
#line 327 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                          // Together with the next two writes, this prints a heading such as
                          // "Sales Evaluation": the label, a space, then the localized Evaluation
                          // word.
                          Write(label);

#line default
#line hidden
            WriteLiteral(" ");
#nullable restore
#line 327 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                       Write((string)Localizer.Get("Evaluation"));

#line default
#line hidden
            WriteLiteral("</label>\r\n");

#nullable restore
#line 328 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                        // Reads the employee's group comment from EmployeeTargetGroupEvaluation at
                        // the group index. As with the supervisor lines below, no bounds check
                        // guards this index.
                        if (showEvaluatorCommentInputs)
                        {

#line default
#line hidden

            WriteLiteral(@"                            <div class=""italic-gray"">
                                <span class=""fw-500"">");
#nullable restore
#line 330 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                Write((string)Localizer.Get("CommentOfEmployee"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#nullable restore
#line 330 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                                         Write(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].EmployeeTargetGroupEvaluation.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                            </div>\r\n");

#nullable restore
#line 332 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                        }

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 334 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                        if (Model.HasSupervisorEvaluator)
                        {

#line default
#line hidden

            WriteLiteral(@"                            <div class=""italic-gray"">
                                <span class=""fw-500"">");
#nullable restore
#line 336 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                Write((string)Localizer.Get("CommentOfSupervisor"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#nullable restore
#line 336 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                                       Write(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].SupervisorTargetGroupEvaluation.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                            </div>\r\n");

#nullable restore
#line 338 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                        }

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 340 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                        if (Model.HasUpperSupervisorEvaluator)
                        {

#line default
#line hidden

            WriteLiteral(@"                            <div class=""italic-gray"">
                                <span class=""fw-500"">");
#nullable restore
#line 342 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                Write((string)Localizer.Get("CommentOfUpperSupervisor"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#nullable restore
#line 342 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                                            Write(Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].UpperSupervisorTargetGroupEvaluation.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                            </div>\r\n");

#nullable restore
#line 344 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                        }

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 346 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                         // Only IsCurrentUser may edit the group comment. This rule is narrower
                         // than the one for detail comments, which also allows Bireysel and
                         // IsEvaluator.
                         if (Model.Mode == ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.IsCurrentUser)
                        {
                            Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment, 0, 0,
                                                new { @class = "k-textarea control-form mt-2", @placeholder = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment }));
                        }
                        else
                        {
                            Write(Html.HrKendo().TextAreaFor(i => i.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment, 0, 0,
                                                new { @class = "k-textarea control-form mt-2", @placeholder = Model.EvaluationFormTargetGroupEvaluationList[targetGroupCounter].TargetGroupEvaluation.Comment, @disabled = "disabled" }));
                        }

#line default
#line hidden

            WriteLiteral("                    </div>\r\n                </div>\r\n");

#nullable restore
#line 360 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
            }

#line default
#line hidden

            WriteLiteral("        </div>\r\n");

#nullable restore
#line 362 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
        // Must stay last in the group loop, so every index for this group, including those in the
        // group comment block, uses the same position.
        targetGroupCounter++;
    }

#line default
#line hidden

            WriteLiteral("\r\n\r\n");

#nullable restore
#line 365 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
     // The general evaluation block ends the fragment outside edit mode. It reads whole-form
     // evaluation objects rather than per-group lists.
     if (!Model.FormEdit)
    {

#line default
#line hidden

            WriteLiteral(@"        <div class=""form-row target-content"">
            <div class=""col-lg-12"">
                <label>");
#nullable restore
#line 368 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                  Write((string)Localizer.Get("GeneralEvaluation"));

#line default
#line hidden
            WriteLiteral("</label>\r\n");

#nullable restore
#line 369 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                if (showEvaluatorCommentInputs)
                {

#line default
#line hidden

            WriteLiteral(@"                    <div class=""italic-gray"">
                        <span class=""fw-500"">");
#nullable restore
#line 371 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                        Write((string)Localizer.Get("CommentOfEmployee"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#nullable restore
#line 371 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                                 // Shows the employee's own comment from
                                                                                 // EvaluatedEvaluation, while the editable box below
                                                                                 // binds EmployeeEvaluation.Comment.
                                                                                 Write(Model.EvaluatedEvaluation.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                    </div>\r\n");

#nullable restore
#line 373 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                }

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 375 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                if (Model.HasSupervisorEvaluator)
                {

#line default
#line hidden

            WriteLiteral(@"                    <div class=""italic-gray"">
                        <span class=""fw-500"">");
#nullable restore
#line 377 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                        Write((string)Localizer.Get("CommentOfSupervisor"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#nullable restore
#line 377 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                               Write(Model.SupervisorEvaluation.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                    </div>\r\n");

#nullable restore
#line 379 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                }

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 381 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                if (Model.HasUpperSupervisorEvaluator)
                {

#line default
#line hidden

            WriteLiteral(@"                    <div class=""italic-gray"">
                        <span class=""fw-500"">");
#nullable restore
#line 383 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                        Write((string)Localizer.Get("CommentOfUpperSupervisor"));

#line default
#line hidden
            WriteLiteral(": </span><span>");
#nullable restore
#line 383 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                                                                                    Write(Model.UpperSupervisorEvaluation.Comment);

#line default
#line hidden
            WriteLiteral("</span>\r\n                    </div>\r\n");

#nullable restore
#line 385 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                }

#line default
#line hidden

            WriteLiteral("\r\n");

#nullable restore
#line 387 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
                 // Editable only for IsCurrentUser. In every other mode the box is disabled, so
                 // its value is not posted with the form.
                 if (Model.Mode == ObreVio.Objects.Enums.Performance.PerformanceEvaluationFormEnum.IsCurrentUser)
                {
                    Write(Html.HrKendo().TextAreaFor(i => i.EmployeeEvaluation.Comment, 0, 0,
                                        new { @class = "k-textarea control-form mt-2", @placeholder = Model.EmployeeEvaluation.Comment }));
                }
                else
                {
                    Write(Html.HrKendo().TextAreaFor(i => i.EmployeeEvaluation.Comment, 0, 0,
                                        new { @class = "k-textarea control-form mt-2", @placeholder = Model.EmployeeEvaluation.Comment, @disabled="disabled" }));
                }

#line default
#line hidden

            WriteLiteral("            </div>\r\n        </div>\r\n");

#nullable restore
#line 400 "/Views/Performance/EvaluationFormTargetGroups.cshtml"
    }

#line default
#line hidden

            // Closes the target-group-list-wrapper div opened before the group loop.
            WriteLiteral("</div>\r\n\r\n\r\n");

        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled from dependency injection when the page is
        /// activated, before ExecuteAsync runs. Localizer supplies every localized text through
        /// Get, and each result is cast to string before it is written or used in a template.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to the form DTO, which lets HiddenFor, LabelFor and the Kendo and HrKendo
        /// builders take lambda paths over the model and turn them into input names.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
