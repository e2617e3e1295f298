/*
 * Renders the HTML fragment of a form for editing one competence target-group detail, bound to the
 * PerformanceEmployeeTargetGroupDetail member of the model. It writes, in order: a script block
 * with data-source URL and parameter functions plus initEditVisibility, hidden identifier fields,
 * Kendo comboboxes for target type, quality, condition and subcondition, text inputs for target
 * value, explanation, sequence and weight, and an indexed row per target scale entry. The
 * condition and subcondition comboboxes start empty; initEditVisibility fills them using values
 * cached from the quality and condition comboboxes. A closing script calls
 * initTargetGroupDetailForm on document ready, after all of this markup exists.
 */
#pragma checksum "/Views/Performance/CompetenceTargetGroupDetail.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "517cea80f65ef16157bd2da2254befef29fd182f831b938e76416da2d3aa0a64"
namespace AspNetCore
{
    using System;
    using System.Linq;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Enums.Performance;

    /// <summary>
    /// Each attribute pairs a template path with the SHA256 hash of its content, so the page can be
    /// matched to the exact .cshtml source it renders, including the shared _ViewImports file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"517cea80f65ef16157bd2da2254befef29fd182f831b938e76416da2d3aa0a64", @"/Views/Performance/CompetenceTargetGroupDetail.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_CompetenceTargetGroupDetail : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEmployeeTargetGroupDetailFormDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole output sequentially with no await, which is why warning 1998 (async
        /// method without await) is switched off around it. Output order is the markup order, so
        /// the scripts at the top are defined before the controls below them are created.
        /// </summary>
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
            // An empty layout means no layout page wraps this output, so the response holds only
            // this form fragment.
            Layout = string.Empty;

#line default
#line hidden
            // BeginContext takes the position and length of the piece in the template and whether
            // it is literal text; each call is closed by the EndContext after the write.
            BeginContext(165, 74, true);
            WriteLiteral("\r\n<script>\r\n\r\n    function getConditionDataSourceUrl() {\r\n        return \'");
            EndContext();
            BeginContext(240, 47, false);
#line 12 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
             // Url.Action builds the route URL of the GetQualityConditionList action on Common;
             // Write HTML-encodes it before it lands inside the quoted JavaScript string.
             Write(Url.Action("GetQualityConditionList", "Common"));

#line default
#line hidden
            EndContext();
            BeginContext(287, 158, true);
            // Condition lists are loaded with no extra query parameters, so
            // getConditionDataSourceParameters returns null, while the subcondition URL comes from
            // a second action on Common.
            WriteLiteral("\';\r\n    }\r\n\r\n    function getConditionDataSourceParameters() {\r\n        return null;\r\n    }\r\n\r\n    function getSubconditionDataSourceUrl() {\r\n        return \'");
            EndContext();
            BeginContext(446, 50, false);
#line 20 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
             Write(Url.Action("GetQualitySubconditionList", "Common"));

#line default
#line hidden
            EndContext();
            BeginContext(496, 614, true);
            // The subcondition request sends the cached quality code and condition, so those
            // caches must be set before the subcondition list loads. initEditVisibility does this
            // first: it caches both combobox values, loads the condition list and reselects the
            // cached condition, then shows the condition container. The subcondition list is only
            // loaded and shown when the cached condition equals the enum value written next.
            WriteLiteral(@"';
    }

    function getSubconditionDataSourceParameters() {
        return {
            qualityCode: cachedSelectedCode,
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
            BeginContext(1112, 48, false);
#line 36 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
                                    // The enum is cast to int so the script compares against the
                                    // same number the server uses; with ==, a string combobox
                                    // value such as "2" still equals a written 2.
                                    Write((int)RealizationConditionEnum.OneOfSubconditions);

#line default
#line hidden
            EndContext();
            BeginContext(1161, 276, true);
            // For the one-of-subconditions case the subcondition combobox is reselected from the
            // target value textbox, so that textbox holds the chosen subcondition value.
            WriteLiteral(@") {
            setKendoComponentDataSourceWithAjaxAndSetValue(getSubconditionCombobox(), getSubconditionDataSourceUrl(), getSubconditionDataSourceParameters(), getTargetValueTextbox().val());
            getSubconditionContainer().show();
        }
    }

</script>

");
            EndContext();
            BeginContext(1438, 70, false);
#line 46 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
// These four hidden inputs post ObjectType, the detail id, the group code and DisplayOption back
// with the form so they round-trip without being editable.
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectType));

#line default
#line hidden
            EndContext();
            BeginContext(1508, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1511, 84, false);
#line 47 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupDetId));

#line default
#line hidden
            EndContext();
            BeginContext(1595, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1598, 83, false);
#line 48 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode));

#line default
#line hidden
            EndContext();
            BeginContext(1681, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1684, 73, false);
#line 49 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.DisplayOption));

#line default
#line hidden
            EndContext();
            BeginContext(1757, 82, true);
            WriteLiteral("\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(1840, 34, false);
#line 53 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
           Write(Localizer.Get("TargetType"));

#line default
#line hidden
            EndContext();
            BeginContext(1874, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(1894, 955, false);
#line 54 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   // Created by name rather than bound to a model member, so its selection is not posted under
   // ObjectType; the hidden ObjectType field above carries that. The enum is converted to its int
   // text so it matches the Value field of the items from GetTargetGroupDetailObjectTypes.
   // ServerFiltering(false) makes Contains filtering run in the browser over items already read.
   Write(Html.Kendo().ComboBox()
        .Name("target-object-type")
        .Filter(FilterType.Contains)
        .DataTextField("Text")
        .DataValueField("Value")
        .Value(((int)Model.PerformanceEmployeeTargetGroupDetail.ObjectType).ToString())
        .DataSource(source => source
        .Read(read =>
        {
            // The object-type list comes from the GetTargetGroupDetailObjectTypes action on the
            // Performance controller.
            read.Action("GetTargetGroupDetailObjectTypes", "Performance");
        })
        .ServerFiltering(false))
        .HtmlAttributes(new { @class = "control-form" })
        .Events(events => events.Change("onTargetObjectTypeComboBoxSelect").Close("resetCombobox"))
        .NoDataTemplate(Localizer.Get("NoDataFound").ToString()));

#line default
#line hidden
            EndContext();
            BeginContext(2850, 68, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(2919, 31, false);
#line 68 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
           Write(Localizer.Get("Quality"));

#line default
#line hidden
            EndContext();
            BeginContext(2950, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(2970, 687, false);
#line 69 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   // Bound to ObjectValue, the quality's Code is what gets posted, while Name is only shown;
   // onCodeChange runs on each change.
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectValue)
        .Filter(FilterType.Contains)
        .DataTextField("Name")
        .DataValueField("Code")
        .DataSource(source => source
        .Read(read =>
        {
            // Quality items are read once from GetQualityList on Common and then filtered in the
            // browser.
            read.Action("GetQualityList", "Common");
        })
        .ServerFiltering(false))
        .HtmlAttributes(new { @class = "control-form" })
        .Events(events => events.Change("onCodeChange").Close("resetCombobox"))
        .NoDataTemplate(Localizer.Get("NoDataFound").ToString()));

#line default
#line hidden
            EndContext();
            BeginContext(3658, 120, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\" id=\"condition-container\">\r\n        ");
            EndContext();
            BeginContext(3779, 68, false);
#line 84 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition));

#line default
#line hidden
            EndContext();
            BeginContext(3847, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(3859, 501, false);
#line 85 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   // No data source is set here and AutoBind(false) stops any load on creation; the list only gets
   // items when initEditVisibility assigns a source, and SelectedIndex(0) then applies to the
   // first item returned.
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition)
        .Filter(FilterType.Contains)
        .DataTextField("Text")
        .DataValueField("Value")
        .SelectedIndex(0)
        .HtmlAttributes(new { @class = "control-form" })
        .Events(events => events.Change("onConditionChange").Close("resetCombobox"))
        .NoDataTemplate(Localizer.Get("NoDataFound").ToString())
        .AutoBind(false));

#line default
#line hidden
            EndContext();
            BeginContext(4361, 96, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\" id=\"subcondition-container\">\r\n        <label>");
            EndContext();
            BeginContext(4458, 35, false);
#line 96 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
           Write(Localizer.Get("TargetValue"));

#line default
#line hidden
            EndContext();
            BeginContext(4493, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(4513, 496, false);
#line 97 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   // The subcondition combobox sits in subcondition-container, which initEditVisibility shows; it
   // is not bound to a model member, so its choice reaches the form only through script such as
   // onSubconditionChange.
   Write(Html.Kendo().ComboBox()
        .Name("subcondition-combobox")
		.Filter(FilterType.Contains)
        .DataTextField("Text")
        .DataValueField("Value")
        .SelectedIndex(0)
        .HtmlAttributes(new { @class = "control-form" })
        .Events(events => events.Change("onSubconditionChange").Close("resetCombobox"))
        .NoDataTemplate(Localizer.Get("NoDataFound").ToString())
        .AutoBind(false));

#line default
#line hidden
            EndContext();
            BeginContext(5010, 96, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\" id=\"target-value-container\">\r\n        <label>");
            EndContext();
            BeginContext(5107, 35, false);
#line 106 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
           Write(Localizer.Get("TargetValue"));

#line default
#line hidden
            EndContext();
            BeginContext(5142, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(5161, 181, false);
#line 107 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   // The target value textbox calls onTargetValueChange through an inline onchange attribute; its
   // target-value class gives script a second way to find it.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.TargetValue)
        .HtmlAttributes(new { @class = "control-form target-value", @onchange = "onTargetValueChange();" }));

#line default
#line hidden
            EndContext();
            BeginContext(5342, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(5439, 70, false);
#line 112 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation));

#line default
#line hidden
            EndContext();
            BeginContext(5509, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(5520, 199, false);
#line 113 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   // Explanation is a free-text area whose placeholder is localized; the class list adds
   // k-textarea to the usual control-form style.
   Write(Html.HrKendo().TextAreaFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation, 0, 0,
        new { @class = "k-textarea control-form", @placeholder = Localizer.Get("DescriptionCanBePlacedHere") }));

#line default
#line hidden
            EndContext();
            BeginContext(5719, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(5816, 69, false);
#line 118 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo));

#line default
#line hidden
            EndContext();
            BeginContext(5885, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(5896, 129, false);
#line 119 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   // SequenceNo is a plain text input, so any range or number checks must happen in model
   // validation or script.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo)
        .HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(6025, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 124 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
 // The RealizationCondition partial is rendered only when IsConditionOperationsAllowed is true;
 // otherwise nothing is written in its place.
 if (Model.IsConditionOperationsAllowed)
{

#line default
#line hidden
            BeginContext(6099, 36, false);
#line 126 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
// Html.Partial renders synchronously and looks the partial up by name from this view's location.
Write(Html.Partial("RealizationCondition"));

#line default
#line hidden
            EndContext();
#line 127 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(6140, 99, true);
            WriteLiteral("\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        <label class=\"input-tip\">");
            EndContext();
            BeginContext(6240, 100, false);
#line 131 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
                            // Localized hint shown above Weight; its text says the value is a
                            // percentage used as the target-group weight.
                            Write(Localizer.Get("PleaseEnterWeightRateByPercentageThisValueWillBeEvaluatedAsTargetGroupWeight"));

#line default
#line hidden
            EndContext();
            BeginContext(6340, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(6359, 65, false);
#line 132 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight));

#line default
#line hidden
            EndContext();
            BeginContext(6424, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(6435, 125, false);
#line 133 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
   // Weight is a plain text input posted under the detail's Weight member.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight)
        .HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(6560, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 138 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
 // The scale header is written only when at least one scale entry exists; with an empty list
 // neither the header nor any scale row appears.
 if (Model.PerformanceEmployeeTargetScaleList.Count > 0)
{

#line default
#line hidden
            BeginContext(6645, 109, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-12\">\r\n            <label class=\"input-tip\">");
            EndContext();
            BeginContext(6755, 77, false);
#line 141 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
                                Write(Localizer.Get("PleaseEnterScaleExplanationsAccordingToTheValuesBelow"));

#line default
#line hidden
            EndContext();
            BeginContext(6832, 38, true);
            WriteLiteral("</label>\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 144 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(6873, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 146 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
 // An index loop is used so each expression yields names like
 // PerformanceEmployeeTargetScaleList[0].Explanation, which model binding maps back to the same
 // list position on post.
 for (int i = 0; i < Model.PerformanceEmployeeTargetScaleList.Count; i++)
{

#line default
#line hidden
            BeginContext(6953, 108, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-2\">\r\n            <span class=\"side-label\">");
            EndContext();
            BeginContext(7062, 59, false);
#line 149 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
                                // MainExplanation is written as encoded text inside a span, so it
                                // is shown but never posted.
                                Write(Model.PerformanceEmployeeTargetScaleList[i].MainExplanation);

#line default
#line hidden
            EndContext();
            BeginContext(7121, 80, true);
            WriteLiteral("</span>\r\n        </div>\r\n        <div class=\"form-group col-lg-4\">\r\n            ");
            EndContext();
            BeginContext(7202, 202, false);
#line 151 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
       // The explicit Value puts the entry's current Explanation into the input, the field the
       // user edits for that scale row.
       Write(Html.HrKendo().TextBoxFor(model => model.PerformanceEmployeeTargetScaleList[i].Explanation)
           .HtmlAttributes(new { @class = "control-form" })
           .Value(Model.PerformanceEmployeeTargetScaleList[i].Explanation));

#line default
#line hidden
            EndContext();
            BeginContext(7404, 14, true);
            WriteLiteral("\r\n            ");
            EndContext();
            BeginContext(7419, 79, false);
#line 154 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
       // ScaleValue is posted hidden beside each explanation, so every edited explanation keeps
       // the scale value it belongs to.
       Write(Html.HiddenFor(model => model.PerformanceEmployeeTargetScaleList[i].ScaleValue));

#line default
#line hidden
            EndContext();
            BeginContext(7498, 30, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 156 "/Views/Performance/CompetenceTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(7531, 109, true);
            // initTargetGroupDetailForm is deferred to document ready, so it runs only once every
            // control above has been created.
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        initTargetGroupDetailForm();\r\n    });\r\n\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties with RazorInject are filled by the view engine before ExecuteAsync runs;
        /// Localizer supplies all label texts, Url the script URLs and Html, typed to the DTO, the
        /// bound inputs.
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
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEmployeeTargetGroupDetailFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
