/*
 * Renders an HTML fragment, with no layout page, holding the form for a language target-group
 * detail. An inline script comes first. It defines functions that give the URLs and parameters
 * used to load the condition and subcondition lists, and a function that restores which of those
 * fields are visible when an existing record is edited. Next come hidden fields that carry the
 * record's identifiers, comboboxes for target type, language, condition and subcondition, and
 * boxes for target value, explanation, sequence number and weight. An optional
 * realization-condition partial and one editable row per scale item follow. A closing script calls
 * initTargetGroupDetailForm once the document is ready, after all of these elements exist.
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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Localization;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Resources.Resources;
    using Microsoft.AspNetCore.Http.Extensions;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Enums.Performance;
    #line 1 "C:\Git\PAK_ED\ObreVio.Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 2 "C:\Git\PAK_ED\ObreVio.Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 4 "C:\Git\PAK_ED\ObreVio.Views\_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #line 6 "C:\Git\PAK_ED\ObreVio.Views\_ViewImports.cshtml"
    using ObreVio;

    #line default
    #line hidden
    #line 7 "C:\Git\PAK_ED\ObreVio.Views\_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Performance;

    #line default
    #line hidden
    #line 8 "C:\Git\PAK_ED\ObreVio.Views\_ViewImports.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// Each attribute pairs a source view path with a SHA256 checksum of that file's contents,
    /// which the Razor runtime can use to tell whether the view source has changed.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"d8cd1c0e1f431362a50f6ade6082cee88e52bffe507d95d5605d337cc555a8db", @"/Views/Performance/LanguageTargetGroupDetail.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_LanguageTargetGroupDetail : Microsoft.AspNetCore.Mvc.Razor.RazorPage<PerformanceEmployeeTargetGroupDetailFormDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in document order: literal markup is written as is, and
        /// expression results go through Write, which HTML-encodes them. It never awaits, which is
        /// why warning 1998 (an async method with no await) is turned off around it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // An empty Layout means no layout page wraps the output, so the response is only the
            // markup and scripts below.
            Layout = string.Empty;
            // Each BeginContext/EndContext pair marks the position and length of one chunk in the
            // view source. The final flag is true for literal text and false for written
            // expressions.
            BeginContext(165, 74, true);
            // Opens the script and getConditionDataSourceUrl. The function's return string is left
            // open so the next Write can put the URL between the quote characters.
            WriteLiteral("\r\n<script>\r\n\r\n    function getConditionDataSourceUrl() {\r\n        return \'");
            EndContext();
            BeginContext(240, 48, false);
#line 12 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
           // Url.Action builds the route URL for the GetLanguageConditionList action on the Common
           // controller. That URL becomes the text of the JavaScript string literal.
           Write(Url.Action("GetLanguageConditionList", "Common"));

#line default
#line hidden
            EndContext();
            BeginContext(288, 158, true);
            // getConditionDataSourceParameters returns null, so the condition list is requested
            // without extra parameters. Unlike the condition list, the subcondition list depends
            // on earlier choices, as the parameters below show.
            WriteLiteral("\';\r\n    }\r\n\r\n    function getConditionDataSourceParameters() {\r\n        return null;\r\n    }\r\n\r\n    function getSubconditionDataSourceUrl() {\r\n        return \'");
            EndContext();
            BeginContext(447, 51, false);
#line 20 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
           // The URL for the subcondition list is embedded the same way, inside the string left
           // open by the previous literal.
           Write(Url.Action("GetLanguageSubconditionList", "Common"));

#line default
#line hidden
            EndContext();
            BeginContext(498, 615, true);
            // getSubconditionDataSourceParameters sends the cached language code and condition as
            // languageCode and condition, so the subcondition list is filtered by both.
            // initEditVisibility first caches both values, because the parameter function reads
            // the cache and not the comboboxes. It then loads the condition list, reselects the
            // cached condition and shows its container. The if condition is left open and finished
            // by the writes that follow.
            WriteLiteral(@"';
    }

    function getSubconditionDataSourceParameters() {
        return {
            languageCode: cachedSelectedCode,
            condition: cachedSelectedCondition
        };
    }

    function initEditVisibility() {
        cachedSelectedCode = getCodeCombobox().value();
        cachedSelectedCondition = getConditionCombobox().value();
        setKendoComponentDataSourceWithAjaxAndSetValue(getConditionCombobox(), getConditionDataSourceUrl(), getConditionDataSourceParameters(), cachedSelectedCondition);
        getConditionContainer().show();

        if (cachedSelectedCondition == ");
            EndContext();
            BeginContext(1115, 40, false);
#line 40 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
                                 // Casting the enum member to int writes its number into the
                                 // script. The three writes together produce
                                 // "cachedSelectedCondition == n1 || cachedSelectedCondition == n2
                                 // || cachedSelectedCondition == n3". JavaScript's loose == lets a
                                 // string combobox value match these numbers.
                                 Write((int)TargetGroupCondEnum.IsOgrendi);

#line default
#line hidden
            EndContext();
            BeginContext(1156, 31, true);
            // Only the separator goes here; the second enum number follows.
            WriteLiteral(" || cachedSelectedCondition == ");
            EndContext();
            BeginContext(1189, 41, false);
#line 40 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
                                                                    Write((int)TargetGroupCondEnum.IsToefl);

#line default
#line hidden
            EndContext();
            BeginContext(1231, 31, true);
            WriteLiteral(" || cachedSelectedCondition == ");
            EndContext();
            BeginContext(1264, 40, false);
#line 40 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
                                                                                                     // This is the last of the three compared values; the
                                                                                                     // literal after it closes the condition.
                                                                                                     Write((int)TargetGroupCondEnum.IsYds);

#line default
#line hidden
            EndContext();
            BeginContext(1305, 277, true);
            // Only when the condition is one of those three values is the subcondition combobox
            // loaded, with the target-value textbox's current value passed as the value to select,
            // and its container shown. For any other condition the subcondition container is left
            // as it was. The script block ends here.
            WriteLiteral(@" ) {
            setKendoComponentDataSourceWithAjaxAndSetValue(getSubconditionCombobox(), getSubconditionDataSourceUrl(), getSubconditionDataSourceParameters(), getTargetValueTextbox().val());
            getSubconditionContainer().show();
        }
    }

</script>

");
            EndContext();
            BeginContext(1583, 70, false);
#line 53 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
// Hidden inputs post these identifying fields back unchanged, so the model bound on submit still
// carries the object type, ids, code and display option, even though none of them has an editable
// control.
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectType));

#line default
#line hidden
            EndContext();
            BeginContext(1653, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1656, 84, false);
#line 54 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupDetId));

#line default
#line hidden
            EndContext();
            BeginContext(1740, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1743, 83, false);
#line 55 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode));

#line default
#line hidden
            EndContext();
            BeginContext(1826, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1829, 73, false);
#line 56 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
// DisplayOption is the last hidden field; the visible form rows start after it.
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.DisplayOption));

#line default
#line hidden
            EndContext();
            BeginContext(1902, 82, true);
            WriteLiteral("\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(1985, 34, false);
#line 59 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
          // Label text comes from the localizer by resource key, not from model metadata.
          Write(Localizer.Get("TargetType"));

#line default
#line hidden
            EndContext();
            BeginContext(2019, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(2039, 955, false);
#line 60 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   // This combobox is built with a fixed Name, not a model expression, so it posts as
   // "target-object-type" and not as a model property. Its initial value is ObjectType cast to int
   // and then to string, so it can match the items' Value field. Items come from
   // Performance/GetTargetGroupDetailObjectTypes. Because server filtering is off, the "contains"
   // filter runs on the items already loaded.
   Write(Html.Kendo().ComboBox()
                    .Name("target-object-type")
                    .Filter(FilterType.Contains)
                    .DataTextField("Text")
                    .DataValueField("Value")
                    .Value(((int)Model.PerformanceEmployeeTargetGroupDetail.ObjectType).ToString())
                    .DataSource(source => source.Read(read => read.Action("GetTargetGroupDetailObjectTypes", "Performance")).ServerFiltering(false))
                    .HtmlAttributes(new { @class = "control-form" })
                    .Events(events =>  {
                        // Change and Close are tied to JavaScript functions by name, and those
                        // names are resolved in the browser when the events fire.
                        events
                            .Change("onTargetObjectTypeComboBoxSelect")
                            .Close("resetCombobox");
                    })
                    .NoDataTemplate(@Localizer.Get("NoDataFound"))
    );

#line default
#line hidden
            EndContext();
            BeginContext(2995, 68, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(3064, 32, false);
#line 73 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
          Write(Localizer.Get("Language"));

#line default
#line hidden
            EndContext();
            BeginContext(3096, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(3116, 1109, false);
#line 74 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   // Bound to ObjectValue: the selected item's Code is posted as that property and its Name is
   // shown. The language list comes from Common/ForeignLanguageLookUp and is filtered on the
   // client.
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectValue)
                .Filter(FilterType.Contains)
                .DataTextField("Name")
                .DataValueField("Code")
                .DataSource(source => source.Read(read => read.Action("ForeignLanguageLookUp", "Common")).ServerFiltering(false))
                .HtmlAttributes(new { @class = "control-form" })
                .Events(events =>  {
                    events
                        .Change("onCodeChange")
                        .Close("resetCombobox");
                })
                .NoDataTemplate(@Localizer.Get("NoDataFound"))
    );

#line default
#line hidden
            EndContext();
            BeginContext(4226, 120, true);
            // The id on this wrapper lets the condition field and its label be shown or hidden
            // together.
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\" id=\"condition-container\">\r\n        ");
            EndContext();
            BeginContext(4347, 68, false);
#line 89 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition));

#line default
#line hidden
            EndContext();
            BeginContext(4415, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(4427, 725, false);
#line 90 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   // No data source is set here, and AutoBind(false) stops a request when the page renders. The
   // list stays empty until script code, such as initEditVisibility, gives it a data source.
   // SelectedIndex(0) picks the first item once data arrives.
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition)
                    .Filter(FilterType.Contains)
                    .DataTextField("Text")
                    .DataValueField("Value")
                    .SelectedIndex(0)
                    .HtmlAttributes(new { @class = "control-form" })
                    .Events(events =>  {
                        events
                            .Change("onConditionChange")
                            .Close("resetCombobox");
                    })
                    .NoDataTemplate(@Localizer.Get("NoDataFound"))
                    .AutoBind(false)
    );

#line default
#line hidden
            EndContext();
            BeginContext(5153, 96, true);
            // The subcondition wrapper has its own id so it can be toggled on its own. Its label
            // uses the same TargetValue key as the target-value field below it.
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\" id=\"subcondition-container\">\r\n        <label>");
            EndContext();
            BeginContext(5250, 35, false);
#line 104 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
          Write(Localizer.Get("TargetValue"));

#line default
#line hidden
            EndContext();
            BeginContext(5285, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(5305, 752, false);
#line 105 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   // The subcondition combobox is not model-bound and posts under its Name. It loads nothing at
   // render, and is filled through the subcondition URL, which carries the cached language code
   // and condition.
   Write(Html.Kendo().ComboBox()
                    .Name("subcondition-combobox")
                    .Filter(FilterType.Contains)
                    .DataTextField("Text")
                    .DataValueField("Value")
                    .SelectedIndex(0)
                    .HtmlAttributes(new { @class = "control-form" })
                    .Events(events =>  {
                        events
                            .Change("onSubconditionChange")
                            .Close("resetCombobox");
                    })
                    .NoDataTemplate(@Localizer.Get("NoDataFound")).AutoBind(false)
    );

#line default
#line hidden
            EndContext();
            BeginContext(6058, 96, true);
            // The target-value field sits in its own container next to the subcondition one, so
            // each can be shown or hidden separately.
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\" id=\"target-value-container\">\r\n        <label>");
            EndContext();
            BeginContext(6155, 35, false);
#line 119 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
          Write(Localizer.Get("TargetValue"));

#line default
#line hidden
            EndContext();
            BeginContext(6190, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(6209, 181, false);
#line 120 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   // The textbox is bound to TargetValue. The inline onchange calls onTargetValueChange() whenever
   // its text changes.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.TargetValue).HtmlAttributes(new { @class = "control-form target-value", onchange = "onTargetValueChange();" })
    );

#line default
#line hidden
            EndContext();
            BeginContext(6390, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(6487, 70, false);
#line 125 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation));

#line default
#line hidden
            EndContext();
            BeginContext(6557, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(6568, 199, false);
#line 126 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   // The explanation text area shows a localized placeholder while it is empty.
   Write(Html.HrKendo().TextAreaFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation, 0, 0, new { @class = "k-textarea control-form", placeholder = Localizer.Get("DescriptionCanBePlacedHere") })
    );

#line default
#line hidden
            EndContext();
            BeginContext(6767, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(6864, 69, false);
#line 131 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo));

#line default
#line hidden
            EndContext();
            BeginContext(6933, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(6944, 129, false);
#line 132 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   // SequenceNo is posted as typed from this textbox, and nothing in this view checks its value.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo)
                   .HtmlAttributes(new { @class = "control-form" })
    );

#line default
#line hidden
            EndContext();
            BeginContext(7073, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 136 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
  
    // The realization-condition partial renders only when IsConditionOperationsAllowed is true.
    // Html.Partial without a model argument passes the current model to that view.
    if (Model.IsConditionOperationsAllowed)
    {

#line default
#line hidden
            BeginContext(7146, 36, false);
#line 138 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   Write(Html.Partial("RealizationCondition"));

#line default
#line hidden
            EndContext();
#line 138 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
                                            
    }

#line default
#line hidden
            BeginContext(7187, 99, true);
            // The localized hint above Weight explains that the value is a percentage used as the
            // target-group weight.
            WriteLiteral("\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        <label class=\"input-tip\">");
            EndContext();
            BeginContext(7287, 100, false);
#line 141 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
                            Write(Localizer.Get("PleaseEnterWeightRateByPercentageThisValueWillBeEvaluatedAsTargetGroupWeight"));

#line default
#line hidden
            EndContext();
            BeginContext(7387, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(7406, 65, false);
#line 142 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight));

#line default
#line hidden
            EndContext();
            BeginContext(7471, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(7482, 125, false);
#line 143 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
   // Weight is posted from this textbox as entered.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight)
                    .HtmlAttributes(new { @class = "control-form" })
    );

#line default
#line hidden
            EndContext();
            BeginContext(7607, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 147 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
    // The scale hint appears only when the list has items. With an empty list neither the hint nor
    // any scale rows are rendered.
    if (Model.PerformanceEmployeeTargetScaleList.Count > 0)
    {

#line default
#line hidden
            BeginContext(7692, 109, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-12\">\r\n            <label class=\"input-tip\">");
            EndContext();
            BeginContext(7802, 77, false);
#line 149 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
                                Write(Localizer.Get("PleaseEnterScaleExplanationsAccordingToTheValuesBelow"));

#line default
#line hidden
            EndContext();
            BeginContext(7879, 38, true);
            WriteLiteral("</label>\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 152 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
    }

#line default
#line hidden
            BeginContext(7920, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 154 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
 // An index loop, not foreach, lets each expression contain [i], which gives input names that
 // model binding maps back to list items. For example, with three scale items the explanations
 // post as PerformanceEmployeeTargetScaleList[0].Explanation through [2].Explanation.
 for (int i = 0; i < Model.PerformanceEmployeeTargetScaleList.Count; i++ ) {

#line default
#line hidden
            BeginContext(8000, 108, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-2\">\r\n            <span class=\"side-label\">");
            EndContext();
            BeginContext(8109, 59, false);
#line 156 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
                                // MainExplanation is shown as encoded text in a span, so it is
                                // displayed but not posted.
                                Write(Model.PerformanceEmployeeTargetScaleList[i].MainExplanation);

#line default
#line hidden
            EndContext();
            BeginContext(8168, 80, true);
            WriteLiteral("</span>\r\n        </div>\r\n        <div class=\"form-group col-lg-4\">\r\n            ");
            EndContext();
            BeginContext(8249, 202, false);
#line 158 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
       // The textbox is bound by index, and its value is also set explicitly from the same list
       // item's Explanation.
       Write(Html.HrKendo().TextBoxFor(model => model.PerformanceEmployeeTargetScaleList[i].Explanation)
                       .HtmlAttributes(new { @class = "control-form" })
                       .Value(Model.PerformanceEmployeeTargetScaleList[i].Explanation));

#line default
#line hidden
            EndContext();
            BeginContext(8451, 14, true);
            WriteLiteral("\r\n            ");
            EndContext();
            BeginContext(8466, 79, false);
#line 160 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
       // ScaleValue goes in a hidden input with the same index, so each posted explanation stays
       // paired with its scale value.
       Write(Html.HiddenFor(model => model.PerformanceEmployeeTargetScaleList[i].ScaleValue));

#line default
#line hidden
            EndContext();
            BeginContext(8545, 30, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 162 "C:\Git\PAK_ED\ObreVio.Views\Views\Performance\LanguageTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(8578, 109, true);
            // This script is written last and waits for document ready, so
            // initTargetGroupDetailForm runs only after every field above is in the DOM.
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        initTargetGroupDetailForm();\r\n    });\r\n\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are set from dependency injection before ExecuteAsync
        /// runs. Localizer is the custom ViewLocalizerService whose Get supplies every localized
        /// text in this view.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds the two data-source URLs written into the script above.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to PerformanceEmployeeTargetGroupDetailFormDTO, so the lambdas in
        /// HiddenFor, LabelFor and the Kendo builders resolve against that model and produce its
        /// property names.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<PerformanceEmployeeTargetGroupDetailFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
