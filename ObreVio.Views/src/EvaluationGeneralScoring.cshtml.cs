/*
 * Renders the general-scoring part of a performance evaluation form as an HTML fragment: three
 * columns, a hint row and a block of client script. The form mode decides whether the inputs are
 * editable, read-only or left out. The model's GeneralScoring, ScoreScale and ScoreWithScale flags
 * choose between a numeric score box and a scale combo box. The first column sets the local
 * hasScale flag, and the second column reads it to pick a scale description for its tooltip, so
 * the columns must stay in this order. The third column holds an empty span that the script
 * functions fill with the message returned after posting a form to Performance controller actions.
 */
#pragma checksum "/Views/Performance/EvaluationGeneralScoring.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "f34cd52a608fefd236903dc590723f305ae0199bf04bc3e293c0d9bd5d7cecdd"
namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Objects.Domain.Performance;
    using ObreVio.Objects.Enums.Performance;
    using Kendo.Mvc.UI;
    using ObreVio.Lib.Extensions;
    #line hidden
    /// <summary>
    /// Ties this class to SHA256 hashes of the view file and of _ViewImports. A change to either
    /// .cshtml file produces a different hash.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f34cd52a608fefd236903dc590723f305ae0199bf04bc3e293c0d9bd5d7cecdd", @"/Views/Performance/EvaluationGeneralScoring.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_EvaluationGeneralScoring : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole fragment in one top-to-bottom pass. Literal markup and Kendo widget
        /// output are appended in source order, and the four locals declared first carry decisions
        /// from the first column into the second.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 1 "/Views/Performance/EvaluationGeneralScoring.cshtml"
  
    // An empty layout means no layout page wraps this output. The result is only the fragment,
    // ready to sit inside a larger evaluation page.
    Layout = string.Empty;
    // Only these three modes produce an enabled score input or scale input. In every other mode,
    // any widget that is shown is rendered with Enable(false).
    bool editable = Model.Mode == PerformanceEvaluationFormEnum.UpdateEmployee
                                       || Model.Mode == PerformanceEvaluationFormEnum.UpdateSuperior
                                       || Model.Mode == PerformanceEvaluationFormEnum.ApproveEmployee;
    // View and BenchmarkView show the same widgets as the editable modes, but read-only. Any mode
    // outside these five leaves the first two columns as empty containers.
    bool disabledCanSee = Model.Mode == PerformanceEvaluationFormEnum.View || Model.Mode == PerformanceEvaluationFormEnum.BenchmarkView;
    // Set to true only in branches that show PerformanceEmployee.Scale. The second column uses it
    // to decide whether to search ScaleDtoList for a tooltip description.
    bool hasScale = false;
    // Stays empty unless the second column finds a matching scale entry. An empty value gives the
    // help icon an empty title attribute.
    string description = string.Empty;


#line default
#line hidden
            // Each BeginContext/EndContext pair wraps one write and passes its offset and length
            // in the .cshtml view. The final flag marks whether the content is literal markup or
            // an evaluated expression.
            BeginContext(632, 118, true);
            WriteLiteral("\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"col-lg-4 general-evaluation-score-container\">\r\n        <div class=\"title\">");
            EndContext();
            BeginContext(751, 49, false);
#line 17 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                      // The column title is a localized string looked up by key through the
                      // injected Localizer.
                      Write((string)Localizer.Get("YourGeneralEvaluationNote"));

#line default
#line hidden
            EndContext();
            BeginContext(800, 68, true);
            WriteLiteral("</div>\r\n        <div class=\"scale-score-container d-inline-block\">\r\n");
            EndContext();
#line 19 "/Views/Performance/EvaluationGeneralScoring.cshtml"
             // The first column's widgets are rendered only when the mode is one of the five
             // listed above.
             if (editable || disabledCanSee)
            {
                // With GeneralScoring on, an unsaved value is shown as an input (editable or not,
                // depending on the mode), and a stored result is shown read-only. With it off,
                // only the stored PerformanceEmployee values are displayed.
                if(Model.GeneralScoring)
                {
                    // ScoreScale picks the numeric-score layout, an input plus a "/max" box.
                    // Otherwise a scale combo box is shown.
                    if (Model.ScoreScale)
                    {

#line default
#line hidden
            BeginContext(1183, 93, true);
            WriteLiteral("                        <div class=\"score\">\r\n                            <div class=\"w-70\">\r\n");
            EndContext();
#line 25 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                                 // A null stored score means no result has been recorded yet, so
                                 // the input is bound to the evaluator's own
                                 // EmployeeEvaluation.Score. A stored score is shown through
                                 // ScoreDetailDisplay instead.
                                 if (Model.PerformanceEmployee.Score == null)
                                {

#line default
#line hidden
            BeginContext(1428, 593, false);
#line 27 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                                // The keypress handler passes MaxScore into the page's numbersOnly
                                // function. For example, MaxScore 100 yields "return
                                // numbersOnly(this, event, 100);". A false return cancels the key.
                                // The box is enabled only in the editable modes.
                                Write(Kendo.Mvc.UI.HtmlHelperExtension.Kendo(Html).TextBoxFor(i => i.EmployeeEvaluation.Score)
                                .HtmlAttributes(new { @class = "control-form", onkeypress = "return numbersOnly(this, event, " + Model.MaxScore + ");" })
                                .Value(Model.EmployeeEvaluation.Score)
                                .Enable(editable));

#line default
#line hidden
            EndContext();
#line 30 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                                }
                                else
                                {

#line default
#line hidden
            BeginContext(2170, 477, false);
#line 33 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                                // The name PerformanceEmployeeScoreDetail is also used in the
                                // non-general branch below. Those branches exclude each other, so
                                // only one element with this name is rendered per page.
                                Write(Kendo.Mvc.UI.HtmlHelperExtension.Kendo(Html).TextBox()
                                .Name("PerformanceEmployeeScoreDetail")
                                .HtmlAttributes(new { @class = "control-form" })
                                .Value(Model.PerformanceEmployee.ScoreDetailDisplay)
                                .Enable(false));

#line default
#line hidden
            EndContext();
#line 36 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                                }

#line default
#line hidden
            BeginContext(2685, 116, true);
            WriteLiteral("                            </div>\r\n                            <div class=\"w-30\">\r\n                                ");
            EndContext();
            BeginContext(2803, 564, false);
#line 38 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                           // Displays the upper bound as text with a leading slash. For example,
                           // MaxScore 100 shows "/100". The box is always disabled, so it only
                           // labels the score input beside it.
                           Write(Kendo.Mvc.UI.HtmlHelperExtension.Kendo(Html).TextBox()
                                .Name("general-max-score")
                                .HtmlAttributes(new { @class = "control-form" })
                                .Value("/" + Model.MaxScore)
                                .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(3368, 70, true);
            WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");
            EndContext();
#line 45 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                    }
                    else
                    {

#line default
#line hidden
            BeginContext(3510, 45, true);
            WriteLiteral("                        <div class=\"scale\">\r\n");
            EndContext();
#line 48 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                             // Same rule as for scores. A null stored scale binds the combo box to
                             // EmployeeEvaluation.Scale for entry, and a stored scale is shown
                             // read-only.
                             if (Model.PerformanceEmployee.Scale == null)
                            {

#line default
#line hidden
            BeginContext(3695, 1454, false);
#line 50 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                            // Lists ScaleList items by their Text and Value fields, with substring
                            // filtering as the user types. The localized NoDataFound text appears
                            // when the filter matches nothing.
                            Write(Kendo.Mvc.UI.HtmlHelperExtension.Kendo(Html).ComboBoxFor(i => i.EmployeeEvaluation.Scale)
                            .Filter(Kendo.Mvc.UI.FilterType.Contains)
                            .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(Model.ScaleList)
                                .Value(Model.EmployeeEvaluation.Scale.ToString())
                                 .HtmlAttributes(new { @class = "control-form" })
                                .NoDataTemplate((string)Localizer.Get("NoDataFound"))

                                        .Events(e =>
                                {
                                    // On close, the widget calls a client-side function named
                                    // resetCombobox. That function has to exist on the page that
                                    // hosts this fragment.
                                    e.Close(@"resetCombobox");
                                })


                                .Enable(editable));

#line default
#line hidden
            EndContext();
#line 64 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                            }
                            else
                            {

#line default
#line hidden
            BeginContext(5282, 1437, false);
#line 67 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                                // Shows the stored scale read-only from the same ScaleList. The
                                // widget is disabled whatever the mode.
                                Write(Kendo.Mvc.UI.HtmlHelperExtension.Kendo(Html).ComboBoxFor(i => i.PerformanceEmployee.Scale)
                                .Filter(Kendo.Mvc.UI.FilterType.Contains)
                                .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(Model.ScaleList)
                                .Value(Model.PerformanceEmployee.Scale.ToString())
                                 .HtmlAttributes(new { @class = "control-form" })
                                .NoDataTemplate((string)Localizer.Get("NoDataFound"))

                                        .Events(e =>
                                {
                                    e.Close(@"resetCombobox");
                                })


                                .Enable(false));

#line default
#line hidden
            EndContext();
#line 83 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                                // Only this scale branch, the one that displays a stored
                                // PerformanceEmployee.Scale, enables the tooltip lookup. The
                                // editable branch above leaves hasScale false.
                                hasScale = true;
                            }

#line default
#line hidden
            BeginContext(6815, 32, true);
            WriteLiteral("                        </div>\r\n");
            EndContext();
#line 85 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                    }
                }
                else if(Model.ScoreScale)
                {

#line default
#line hidden
            BeginContext(7023, 125, true);
            WriteLiteral("                        <div class=\"score\">\r\n                            <div class=\"w-70\">\r\n                                ");
            EndContext();
            BeginContext(7150, 457, false);
#line 89 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                           // Reached when GeneralScoring is off but ScoreScale is on. Only the
                           // stored score and the maximum are displayed, both disabled, and no
                           // input is offered.
                           Write(Kendo.Mvc.UI.HtmlHelperExtension.Kendo(Html).TextBox()
                                .Name("PerformanceEmployeeScoreDetail")
                                .HtmlAttributes(new { @class = "control-form" })
                                .Value(Model.PerformanceEmployee.ScoreDetailDisplay)
                                .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(7608, 118, true);
            WriteLiteral("\r\n                            </div>\r\n                            <div class=\"w-30\">\r\n                                ");
            EndContext();
            BeginContext(7728, 564, false);
#line 94 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                           Write(Kendo.Mvc.UI.HtmlHelperExtension.Kendo(Html).TextBox()
                                .Name("general-max-score")
                                .HtmlAttributes(new { @class = "control-form" })
                                .Value("/" + Model.MaxScore)
                                .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(8293, 70, true);
            WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");
            EndContext();
#line 101 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                }
                else
                {
                    // With both GeneralScoring and ScoreScale off, the stored scale is always
                    // displayed, so the tooltip lookup is enabled here.
                    hasScale = true;

#line default
#line hidden
            BeginContext(8489, 73, true);
            WriteLiteral("                        <div class=\"scale\">\r\n                            ");
            EndContext();
            BeginContext(8564, 1389, false);
#line 103 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                       // Read-only display of PerformanceEmployee.Scale for the non-general scale
                       // case.
                       Write(Kendo.Mvc.UI.HtmlHelperExtension.Kendo(Html).ComboBoxFor(i => i.PerformanceEmployee.Scale)
                            .Filter(Kendo.Mvc.UI.FilterType.Contains)
                            .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(Model.ScaleList)
                                .Value(Model.PerformanceEmployee.Scale.ToString())
                                 .HtmlAttributes(new { @class = "control-form" })
                                .NoDataTemplate((string)Localizer.Get("NoDataFound"))

                                        .Events(e =>
                                {
                                    e.Close(@"resetCombobox");
                                })


                                .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(9954, 34, true);
            WriteLiteral("\r\n                        </div>\r\n");
            EndContext();
#line 119 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                }

#line default
#line hidden
#line 120 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                 // Independent of GeneralScoring, this adds a second, scale view next to the score
                 // when both flags are set. It also enables the tooltip lookup.
                 if (Model.ScoreScale && Model.ScoreWithScale)
                {
                    hasScale = true;

#line default
#line hidden
            BeginContext(10229, 75, true);
            WriteLiteral("                    <div class=\"scale pt-2 ml-4\">\r\n                        ");
            EndContext();
            BeginContext(10306, 1376, false);
#line 123 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                   // The data_name attribute is written as data-name="score-with-scale-combobox".
                   // It marks this combo box apart from the other scale combo boxes, which share
                   // the same bound property.
                   Write(Kendo.Mvc.UI.HtmlHelperExtension.Kendo(Html).ComboBoxFor(i => i.PerformanceEmployee.Scale)
                        .Filter(Kendo.Mvc.UI.FilterType.Contains)
                        .DataTextField("Text")
                            .DataValueField("Value")
                            .BindTo(Model.ScaleList)
                            .Value(Model.PerformanceEmployee.Scale.ToString())
                             .HtmlAttributes(new { @class = "control-form", data_name = "score-with-scale-combobox" })
                            .NoDataTemplate((string)Localizer.Get("NoDataFound"))

                                        .Events(e =>
                            {
                                e.Close(@"resetCombobox");
                            })


                            .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(11683, 30, true);
            WriteLiteral("\r\n                    </div>\r\n");
            EndContext();
#line 141 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                }

#line default
#line hidden
#line 142 "/Views/Performance/EvaluationGeneralScoring.cshtml"
            }

#line default
#line hidden
            BeginContext(11747, 119, true);
            WriteLiteral("        </div>\r\n    </div>\r\n    <div class=\"col-lg-4 general-performance-score-container\">\r\n        <div class=\"title\">");
            EndContext();
            BeginContext(11867, 46, false);
#line 146 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                      // The second column shows the combined result together with a help icon.
                      Write((string)Localizer.Get("GeneralPerformanceNote"));

#line default
#line hidden
            EndContext();
            BeginContext(11913, 53, true);
            WriteLiteral("</div>\r\n        <div class=\"scale-score-container\">\r\n");
            EndContext();
#line 148 "/Views/Performance/EvaluationGeneralScoring.cshtml"
             // Uses the same mode check as the first column. In other modes this column stays
             // empty.
             if (editable || disabledCanSee)
            {
                if (hasScale)
                {
                    // Both the stored scale and the scale DTO list must be present before
                    // searching. Otherwise the description stays empty.
                    if (Model.PerformanceEmployee.Scale != null && Model.ScaleDtoList != null)
                    {
                        // Takes the first DTO whose ScaleValue equals the stored scale. If nothing
                        // matches, no description is set.
                        var selectedItem = Model.ScaleDtoList.Where(i => i.ScaleValue == Model.PerformanceEmployee.Scale).FirstOrDefault();
                        if (selectedItem != null)
                        {
                            // Caps the tooltip at 50 characters. An 80-character description keeps
                            // its first 50 characters, and a 30-character one is used whole.
                            description = selectedItem.Description.Length > 50 ? selectedItem.Description.Substring(0, 50) : selectedItem.Description;
                        }
                    }
                }

                // The score span and icon appear only when the Assigned() extension returns true
                // for ExtendedScoreDetailDisplay. This is checked even when hasScale is false, in
                // which case the icon's title is empty.
                if (Model.PerformanceEmployee.ExtendedScoreDetailDisplay.Assigned())
                {

#line default
#line hidden
            BeginContext(12896, 40, true);
            WriteLiteral("                    <span class=\"score\">");
            EndContext();
            BeginContext(12937, 52, false);
#line 163 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                                    // Writes the combined score text with Razor's HTML encoding.
                                    Write(Model.PerformanceEmployee.ExtendedScoreDetailDisplay);

#line default
#line hidden
            EndContext();
            BeginContext(12989, 81, true);
            WriteLiteral("</span><i class=\"logo-question-circle\" data-toggle=\'tooltip\' data-placement=\'top\'");
            EndContext();
            BeginWriteAttribute("title", " title=\'", 13070, "\'", 13115, 1);
#line 163 "/Views/Performance/EvaluationGeneralScoring.cshtml"
// The truncated description becomes the icon's title attribute, which the Bootstrap tooltip
// attributes above show on hover.
WriteAttributeValue("", 13078, description, 13078, 37, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(13116, 5, true);
            WriteLiteral(" />\r\n");
            EndContext();
#line 164 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                }
            }

#line default
#line hidden
            BeginContext(13155, 111, true);
            WriteLiteral("        </div>\r\n    </div>\r\n    <div class=\"col-lg-4 performance-score-container\">\r\n        <div class=\"title\">");
            EndContext();
            BeginContext(13267, 39, false);
#line 168 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                      // The third column is a placeholder for the live score that the script
                      // computes.
                      Write((string)Localizer.Get("PerformanceNote"));

#line default
#line hidden
            EndContext();
            BeginContext(13306, 53, true);
            WriteLiteral("</div>\r\n        <div class=\"scale-score-container\">\r\n");
            EndContext();
#line 170 "/Views/Performance/EvaluationGeneralScoring.cshtml"
             // The live-score span exists only when GeneralScoring is off. In that case the
             // script's results have somewhere to go.
             if (!Model.GeneralScoring)
            {
                if (Model.ShowCurrentScore)
                {

#line default
#line hidden
            BeginContext(13441, 75, true);
            // The id is spelled current-peformance-score. Every script function below looks up
            // exactly this spelling, so any rename must change both places.
            WriteLiteral("                <span class=\"score\" id=\"current-peformance-score\"></span>\r\n");
            EndContext();
#line 173 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                }
            }

#line default
#line hidden
            BeginContext(13531, 116, true);
            WriteLiteral(@"
        </div>
    </div>
</div>
<div class=""form-row description"">
    <div class=""col-lg-12"">
        <div>");
            EndContext();
            BeginContext(13648, 44, false);
#line 181 "/Views/Performance/EvaluationGeneralScoring.cshtml"
                      // The full-width row below the columns shows one localized explanatory text.
                      Write((string)Localizer.Get("PerformanceScoreInfo"));

#line default
#line hidden
            EndContext();
            BeginContext(13692, 162, true);
            // Each of the four functions posts the serialized form selected by formSelector to a
            // different action, with caching disabled. On success it writes result.Message into
            // the live-score span. If the span was not rendered, the jQuery selector matches
            // nothing and the text is dropped.
            WriteLiteral(@"</div>
    </div>
</div>




<script>
    function calculateTargetGroupBasedPerformanceScoreForScore(formSelector) {
        $.ajax({
            url: '");
            EndContext();
            BeginContext(13855, 78, false);
#line 190 "/Views/Performance/EvaluationGeneralScoring.cshtml"
             // Url.Action resolves the route to this Performance controller action on the server.
             // The URL is then placed inside the script as a quoted literal.
             Write(Url.Action("CalculateTargetGroupBasedPerformanceScoreForScore", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(13933, 676, true);
            // A response with IsSuccessful false sends its Message to the page-level notification
            // object as an error. A transport failure only raises a browser alert with the error
            // text.
            WriteLiteral(@"',
            type: 'POST',
            data: $(formSelector).serialize(),
            cache: false,
            success: function (result) {
                if (result.IsSuccessful) {
                    $(""#current-peformance-score"").text(result.Message);
                }
                else {
                    notification.show({ message: result.Message }, ""error"");
                }
            },
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
            }
        });
    }

    function calculateTargetGroupBasedPerformanceScoreForScale(formSelector) {
        $.ajax({
            url: '");
            EndContext();
            BeginContext(14610, 78, false);
#line 211 "/Views/Performance/EvaluationGeneralScoring.cshtml"
             // Same request and handling as above, sent to the target-group variant for
             // scale-based evaluation.
             Write(Url.Action("CalculateTargetGroupBasedPerformanceScoreForScale", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(14688, 675, true);
            WriteLiteral(@"',
            type: 'POST',
            data: $(formSelector).serialize(),
            cache: false,
            success: function (result) {
                if (result.IsSuccessful) {
                    $(""#current-peformance-score"").text(result.Message);
                }
                else {
                    notification.show({ message: result.Message }, ""error"");
                }
            },
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
            }
        });
    }



    function calculateTargetBasedPerformanceScoreForScore(formSelector) {
        $.ajax({
            url: '");
            EndContext();
            BeginContext(15364, 73, false);
#line 232 "/Views/Performance/EvaluationGeneralScoring.cshtml"
             // Variant for target-based evaluation with numeric scores. Only the action name
             // differs from the other three functions.
             Write(Url.Action("CalculateTargetBasedPerformanceScoreForScore", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(15437, 671, true);
            WriteLiteral(@"',
            type: 'POST',
            data: $(formSelector).serialize(),
            cache: false,
            success: function (result) {
                if (result.IsSuccessful) {
                    $(""#current-peformance-score"").text(result.Message);
                }
                else {
                    notification.show({ message: result.Message }, ""error"");
                }
            },
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
            }
        });
    }

    function calculateTargetBasedPerformanceScoreForScale(formSelector) {
        $.ajax({
            url: '");
            EndContext();
            BeginContext(16109, 73, false);
#line 253 "/Views/Performance/EvaluationGeneralScoring.cshtml"
             Write(Url.Action("CalculateTargetBasedPerformanceScoreForScale", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(16182, 569, true);
            // Last of the four copies. A change to the response handling has to be made in all
            // four functions to keep them consistent.
            WriteLiteral(@"',
            type: 'POST',
            data: $(formSelector).serialize(),
            cache: false,
            success: function (result) {
                if (result.IsSuccessful) {
                    $(""#current-peformance-score"").text(result.Message);
                }
                else {
                    notification.show({ message: result.Message }, ""error"");
                }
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
        /// Supplies the localized titles, hint text and NoDataTemplate strings used throughout the
        /// fragment.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Used to build the four AJAX endpoint URLs in the script block.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to the form DTO, so Kendo's ComboBoxFor and TextBoxFor expressions bind to its
        /// properties by name.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEvaluationFormDTO> Html { get; private set; }
    }
}
