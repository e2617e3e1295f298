/*
 * Renders the education target-group detail form as an HTML fragment with inline script, typed to
 * a form model that holds one target-group detail and its list of scale entries. ExecuteAsync
 * writes markup in a fixed order: a script block with server-resolved URLs and condition numbers,
 * hidden fields, combo boxes for target type, education, condition and subcondition, text inputs,
 * an optional partial, and one row per scale entry. The emitted functions share the page-level
 * variables cachedSelectedCode and cachedSelectedCondition, so initEditVisibility must set them
 * before the parameter functions are called. A document-ready call at the end starts form
 * initialization once all of this markup exists.
 */
#pragma checksum "/Views/Performance/EducationTargetGroupDetail.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "120031d07a9d0fce8bebb04dc525b7d28c125edfdfb556b5ab82eefd8f25cb0a"
namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using System.Threading.Tasks;
    
    #line 1 "/Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 2 "/Views/_ViewImports.cshtml"
    using System;
    
    #line default
    #line hidden
    #line 3 "/Views/_ViewImports.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    #line 4 "/Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 5 "/Views/_ViewImports.cshtml"
    using System.Threading.Tasks;
    
    #line default
    #line hidden
    #line 6 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Html;
    
    #line default
    #line hidden
    #line 7 "/Views/_ViewImports.cshtml"
    using ObreVio.Resources;
    
    #line default
    #line hidden
    #line 8 "/Views/_ViewImports.cshtml"
    using ObreVio.Lib;
    
    #line default
    #line hidden
    #line 9 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;
    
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
    using ObreVio.Objects.Enums.Performance;
    
    #line default
    #line hidden
    #line 19 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Fluent;
    
    #line default
    #line hidden
    #line 1 "/Views/Performance/EducationTargetGroupDetail.cshtml"
    using Kendo.Mvc.UI;
    
    #line default
    #line hidden
    #line 2 "/Views/Performance/EducationTargetGroupDetail.cshtml"
    using Kendo.Mvc.UI.Fluent;
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"120031d07a9d0fce8bebb04dc525b7d28c125edfdfb556b5ab82eefd8f25cb0a", @"/Views/Performance/EducationTargetGroupDetail.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_EducationTargetGroupDetail : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEmployeeTargetGroupDetailFormDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in a single pass, alternating literal text with values computed
        /// from the model and helpers. Each BeginContext/EndContext pair brackets one written
        /// segment with its offset, its length and a flag telling whether it is literal text. The
        /// method contains no await, which is why warning 1998 is suppressed around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // An empty layout means no surrounding layout page is applied, so the output is a bare
            // fragment of form rows and scripts.
            Layout = string.Empty;
            BeginContext(165, 74, true);
            // The returned URL is emitted inside single quotes, and the server-side Url.Action
            // value that follows is written between them, so the browser sees a plain string
            // literal.
            WriteLiteral("\r\n<script>\r\n\r\n    function getConditionDataSourceUrl() {\r\n        return \'");
            EndContext();
            BeginContext(240, 52, false);
#line 35 "/Views/Performance/EducationTargetGroupDetail.cshtml"
           // Url.Action resolves the route for GetEducationConditionList on the Education
           // controller at render time, and Write HTML-encodes the result before it lands inside
           // the script string.
           Write(Url.Action("GetEducationConditionList", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(292, 223, true);
            // Both parameter functions read cachedSelectedCode at call time rather than capturing
            // it now, so they send whatever code was cached most recently, for example by
            // initEditVisibility below.
            WriteLiteral("\';\r\n    }\r\n\r\n    function getConditionDataSourceParameters() {\r\n        return {\r\n            educationDefinitionCode: cachedSelectedCode\r\n        };\r\n    }\r\n\r\n    function getSubconditionDataSourceUrl() {\r\n        return \'");
            EndContext();
            BeginContext(516, 55, false);
#line 44 "/Views/Performance/EducationTargetGroupDetail.cshtml"
           Write(Url.Action("GetEducationSubconditionList", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(571, 628, true);
            // initEditVisibility first caches the code and condition from their combo boxes, then
            // reloads the condition list by AJAX with that code and reselects the cached
            // condition, and finally shows the condition container. The order matters: the
            // data-source parameters read the cached variables, so caching must come before the
            // reload.
            WriteLiteral("\';\r\n    }\r\n\r\n    function getSubconditionDataSourceParameters() {\r\n        return {\r\n            educationDefinitionCode: cachedSelectedCode,\r\n            condition: cachedSelectedCondition\r\n        };\r\n    }\r\n\r\n    function initEditVisibility() {\r\n\r\n        cachedSelectedCode = getCodeCombobox().value();\r\n        cachedSelectedCondition = getConditionCombobox().value();\r\n        setKendoComponentDataSourceWithAjaxAndSetValue(getConditionCombobox(), getConditionDataSourceUrl(), getConditionDataSourceParameters(), cachedSelectedCondition);\r\n        getConditionContainer().show();\r\n\r\n        if (cachedSelectedCondition == ");
            EndContext();
            BeginContext(1201, 44, false);
#line 59 "/Views/Performance/EducationTargetGroupDetail.cshtml"
                                   // The enum is cast to int so the script receives a bare number.
                                   // The emitted test becomes cachedSelectedCondition == N, and
                                   // JavaScript's loose equality matches the combo box's string
                                   // value "N" against the number N.
                                   Write((int)TargetGroupCondEnum.EQUALS);

#line default
#line hidden
            EndContext();
            BeginContext(1246, 298, true);
            // For EQUALS, the subcondition list is loaded with both the cached code and the cached
            // condition. The value to reselect comes from the target-value textbox, so that
            // textbox holds the stored subcondition choice.
            WriteLiteral(") {\r\n            setKendoComponentDataSourceWithAjaxAndSetValue(getSubconditionCombobox(), getSubconditionDataSourceUrl(), getSubconditionDataSourceParameters(), getTargetValueTextbox().val());\r\n            getSubconditionContainer().show();\r\n        }\r\n        else if (cachedSelectedCondition == ");
            EndContext();
            BeginContext(1546, 44, false);
#line 62 "/Views/Performance/EducationTargetGroupDetail.cshtml"
                                        // For COMES_BETWEEN, the free-text target value container
                                        // is shown instead of the subcondition list. Any other
                                        // condition shows neither container.
                                        Write((int)TargetGroupCondEnum.COMES_BETWEEN);

#line default
#line hidden
            EndContext();
            BeginContext(1591, 85, true);
            WriteLiteral(") {\r\n            getTargetValueContainer().show();\r\n        }\r\n    }\r\n\r\n</script>\r\n\r\n");
            EndContext();
            BeginContext(1677, 70, false);
#line 68 "/Views/Performance/EducationTargetGroupDetail.cshtml"
// These hidden fields carry the object type, the detail id, the group code and the display option
// back on form submit without giving the user a visible input for them.
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectType));

#line default
#line hidden
            EndContext();
            BeginContext(1747, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1750, 84, false);
#line 69 "/Views/Performance/EducationTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupDetId));

#line default
#line hidden
            EndContext();
            BeginContext(1834, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1837, 83, false);
#line 70 "/Views/Performance/EducationTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode));

#line default
#line hidden
            EndContext();
            BeginContext(1920, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1923, 73, false);
#line 71 "/Views/Performance/EducationTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.DisplayOption));

#line default
#line hidden
            EndContext();
            BeginContext(1996, 82, true);
            WriteLiteral("\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(2079, 34, false);
#line 75 "/Views/Performance/EducationTargetGroupDetail.cshtml"
           // Localizer.Get looks up display text by key, and this page takes every label and
           // message text through it.
           Write(Localizer.Get("TargetType"));

#line default
#line hidden
            EndContext();
            BeginContext(2113, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(2133, 955, false);
#line 76 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   // The target type box uses a fixed name rather than a model binding, so it does not post back
   // as ObjectType; the hidden field above does that. Its initial value is the enum cast to int
   // and then to string, so it can match the Value field of the loaded items. Because
   // ServerFiltering is off, the list is read once from GetTargetGroupDetailObjectTypes and
   // Contains filtering then runs in the browser on that list. Changing it calls
   // onTargetObjectTypeComboBoxSelect, and closing it calls resetCombobox.
   Write(Html.Kendo().ComboBox()
            .Name("target-object-type")
            .Filter(FilterType.Contains)
            .DataTextField("Text")
            .DataValueField("Value")
            .Value(((int)Model.PerformanceEmployeeTargetGroupDetail.ObjectType).ToString())
            .DataSource(source =>
            {
                source.Read(read =>
                {
                    read.Action("GetTargetGroupDetailObjectTypes", "Performance");
                }).ServerFiltering(false);
            })
            .HtmlAttributes(new
            {
                @class = "control-form"
            })
            .Events(events =>
            {
                events.Change("onTargetObjectTypeComboBoxSelect").Close("resetCombobox");
            })
            .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(3089, 68, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(3158, 33, false);
#line 93 "/Views/Performance/EducationTargetGroupDetail.cshtml"
           Write(Localizer.Get("Education"));

#line default
#line hidden
            EndContext();
            BeginContext(3191, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(3211, 828, false);
#line 94 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   // The education box is bound to ObjectValue, showing each definition's Name and storing its
   // Code. That stored code is what initEditVisibility reads through getCodeCombobox and caches as
   // cachedSelectedCode. A change raises onCodeChange.
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectValue)
            .Filter(FilterType.Contains)
            .DataTextField("Name")
            .DataValueField("Code")
            .DataSource(source =>
            {
                source.Read(read =>
                {
                    read.Action("EducationDefinitionLookUp", "Education");
                }).ServerFiltering(false);
            })
            .HtmlAttributes(new
            {
                @class = "control-form"
            })
            .Events(events =>
            {
                events.Change("onCodeChange").Close("resetCombobox");
            })
            .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(4040, 120, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\" id=\"condition-container\">\r\n        ");
            EndContext();
            BeginContext(4161, 68, false);
#line 111 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   // LabelFor takes its label text from the model metadata of Condition, not from the localizer.
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition));

#line default
#line hidden
            EndContext();
            BeginContext(4229, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(4241, 557, false);
#line 112 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   // No Read action is configured here, and AutoBind(false) stops the box from requesting data on
   // creation. Its items arrive only when script such as initEditVisibility sets its data source.
   // SelectedIndex(0) applies to the first item once data is present. A change raises
   // onConditionChange.
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition)
            .Filter(FilterType.Contains)
            .DataTextField("Text")
            .DataValueField("Value")
            .SelectedIndex(0)
            .HtmlAttributes(new
            {
                @class = "control-form"
            })
            .Events(events =>
            {
                events.Change("onConditionChange").Close("resetCombobox");
            })
            .NoDataTemplate(Localizer.Get("NoDataFound"))
            .AutoBind(false));

#line default
#line hidden
            EndContext();
            BeginContext(4799, 96, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\" id=\"subcondition-container\">\r\n        <label>");
            EndContext();
            BeginContext(4896, 35, false);
#line 127 "/Views/Performance/EducationTargetGroupDetail.cshtml"
           Write(Localizer.Get("TargetValue"));

#line default
#line hidden
            EndContext();
            BeginContext(4931, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(4951, 560, false);
#line 128 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   // The subcondition box is named but not bound to a model property, so its choice is not posted
   // under its own name. initEditVisibility seeds its selection from the target-value textbox.
   // Like the condition box, it loads nothing until its data source is set by script.
   Write(Html.Kendo().ComboBox()
            .Name("subcondition-combobox")
            .Filter(FilterType.Contains)
            .DataTextField("Text")
            .DataValueField("Value")
            .SelectedIndex(0)
            .HtmlAttributes(new
            {
                @class = "control-form"
            })
            .Events(events =>
            {
                events.Change("onSubconditionChange").Close("resetCombobox");
            })
            .NoDataTemplate(Localizer.Get("NoDataFound"))
            .AutoBind(false));

#line default
#line hidden
            EndContext();
            BeginContext(5512, 96, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\" id=\"target-value-container\">\r\n        <label>");
            EndContext();
            BeginContext(5609, 35, false);
#line 144 "/Views/Performance/EducationTargetGroupDetail.cshtml"
           Write(Localizer.Get("TargetValue"));

#line default
#line hidden
            EndContext();
            BeginContext(5644, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(5663, 181, false);
#line 145 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   // TargetValue is bound to the model and posts back. Its inline onchange calls
   // onTargetValueChange, and it serves both as the typed value for COMES_BETWEEN and as the
   // stored subcondition value read by initEditVisibility.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.TargetValue).HtmlAttributes(new
            {
                @class = "control-form target-value",
                onchange = "onTargetValueChange();"
            }));

#line default
#line hidden
            EndContext();
            BeginContext(5844, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(5941, 70, false);
#line 156 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation));

#line default
#line hidden
            EndContext();
            BeginContext(6011, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(6022, 199, false);
#line 157 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   // The placeholder text is localized, so an empty explanation shows the localized hint rather
   // than a blank area.
   Write(Html.HrKendo().TextAreaFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation, 0, 0, new { @class = "k-textarea control-form", placeholder = Localizer.Get("DescriptionCanBePlacedHere") }));

#line default
#line hidden
            EndContext();
            BeginContext(6221, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(6318, 69, false);
#line 163 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo));

#line default
#line hidden
            EndContext();
            BeginContext(6387, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(6398, 129, false);
#line 164 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   // SequenceNo is a plain text box, so it has no numeric input constraint on this page.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(6527, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 167 "/Views/Performance/EducationTargetGroupDetail.cshtml"
     // The realization-condition partial is rendered only when the model allows condition
     // operations. Html.Partial renders it synchronously with the current model.
     if (Model.IsConditionOperationsAllowed)
    {

#line default
#line hidden
            BeginContext(6601, 36, false);
#line 169 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   Write(Html.Partial("RealizationCondition"));

#line default
#line hidden
            EndContext();
#line 170 "/Views/Performance/EducationTargetGroupDetail.cshtml"

    }

#line default
#line hidden
            BeginContext(6642, 99, true);
            WriteLiteral("\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        <label class=\"input-tip\">");
            EndContext();
            BeginContext(6742, 100, false);
#line 171 "/Views/Performance/EducationTargetGroupDetail.cshtml"
                           // The tip above the weight field tells the user to enter a percentage
                           // that is used as the target group's weight.
                           Write(Localizer.Get("PleaseEnterWeightRateByPercentageThisValueWillBeEvaluatedAsTargetGroupWeight"));

#line default
#line hidden
            EndContext();
            BeginContext(6842, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(6861, 65, false);
#line 172 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight));

#line default
#line hidden
            EndContext();
            BeginContext(6926, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(6937, 125, false);
#line 173 "/Views/Performance/EducationTargetGroupDetail.cshtml"
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(7062, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 176 "/Views/Performance/EducationTargetGroupDetail.cshtml"
 // The scale heading tip appears only when there is at least one scale entry. With an empty list
 // the loop below writes no rows either.
 if (Model.PerformanceEmployeeTargetScaleList.Count > 0)
{

#line default
#line hidden
            BeginContext(7147, 109, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-12\">\r\n            <label class=\"input-tip\">");
            EndContext();
            BeginContext(7257, 77, false);
#line 179 "/Views/Performance/EducationTargetGroupDetail.cshtml"
                               Write(Localizer.Get("PleaseEnterScaleExplanationsAccordingToTheValuesBelow"));

#line default
#line hidden
            EndContext();
            BeginContext(7334, 38, true);
            WriteLiteral("</label>\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 182 "/Views/Performance/EducationTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(7375, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 183 "/Views/Performance/EducationTargetGroupDetail.cshtml"
 // An indexed loop is used so each expression yields field names such as
 // PerformanceEmployeeTargetScaleList[0].Explanation. MVC model binding maps those indexed names
 // back into the list on post, and a foreach would lose the index.
 for (int i = 0; i < Model.PerformanceEmployeeTargetScaleList.Count; i++)
{

#line default
#line hidden
            BeginContext(7455, 108, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-2\">\r\n            <span class=\"side-label\">");
            EndContext();
            BeginContext(7564, 59, false);
#line 186 "/Views/Performance/EducationTargetGroupDetail.cshtml"
                                // MainExplanation is written as encoded display text only, with no
                                // input, so it is not part of the posted form.
                                Write(Model.PerformanceEmployeeTargetScaleList[i].MainExplanation);

#line default
#line hidden
            EndContext();
            BeginContext(7623, 80, true);
            WriteLiteral("</span>\r\n        </div>\r\n        <div class=\"form-group col-lg-4\">\r\n            ");
            EndContext();
            BeginContext(7704, 202, false);
#line 188 "/Views/Performance/EducationTargetGroupDetail.cshtml"
       // Each row's editable explanation is bound by index, and Value explicitly sets the box to
       // that entry's current Explanation.
       Write(Html.HrKendo().TextBoxFor(model => model.PerformanceEmployeeTargetScaleList[i].Explanation).HtmlAttributes(new { @class = "control-form" }).Value(Model.PerformanceEmployeeTargetScaleList[i].Explanation));

#line default
#line hidden
            EndContext();
            BeginContext(7906, 14, true);
            WriteLiteral("\r\n            ");
            EndContext();
            BeginContext(7921, 79, false);
#line 189 "/Views/Performance/EducationTargetGroupDetail.cshtml"
       // The hidden ScaleValue posts with the same index as its explanation, so after binding each
       // explanation stays paired with its scale value.
       Write(Html.HiddenFor(model => model.PerformanceEmployeeTargetScaleList[i].ScaleValue));

#line default
#line hidden
            EndContext();
            BeginContext(8000, 30, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 191 "/Views/Performance/EducationTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(8033, 109, true);
            // initTargetGroupDetailForm is deferred to document ready, so it runs only after the
            // combo boxes and containers above exist in the page.
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        initTargetGroupDetailForm();\r\n    });\r\n\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with RazorInject are assigned when the page is activated, before
        /// ExecuteAsync runs. Localizer is the custom localization service behind every
        /// Localizer.Get call on this page.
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
        /// Html is typed to the form model, which lets the expression helpers such as HiddenFor,
        /// LabelFor and ComboBoxFor resolve member paths like
        /// PerformanceEmployeeTargetGroupDetail.Weight into field names and values.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEmployeeTargetGroupDetailFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
