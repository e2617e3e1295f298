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
    using ObreVio.B2E.UI.Extensions;
#line 1 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
#line 2 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 3 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"
using Microsoft.Extensions.Configuration;

#line default
#line hidden
#line 4 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"
using Microsoft.Extensions.Options;

#line default
#line hidden
#line 5 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 6 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 7 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 8 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 9 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 10 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 11 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 12 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 13 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 14 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 15 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 16 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 17 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 18 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 19 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 20 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 21 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 22 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 23 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 24 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 25 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 26 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 27 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 28 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 29 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 30 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 31 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 32 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 33 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 34 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 35 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 36 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 37 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Fluent;

#line default
#line hidden
#line 38 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 39 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"
using Newtonsoft.Json.Linq;

#line default
#line hidden
#line 40 "C:\src\HR\HR.UI\Views\_ViewImports.cshtml"

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"2c6b9bc50866bd0eb743babaa4f831d11ba90f0a2447c7020cdf032ad78fdc53", @"/Views/Performance/ExamTargetGroupDetail.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_ExamTargetGroupDetail : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEmployeeTargetGroupDetailFormDTO>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            Layout = string.Empty;
            BeginContext(165, 74, true);
            WriteLiteral(@"
<script>

    function getConditionDataSourceUrl() {
        return '");
            EndContext();
            BeginContext(240, 47, false);
#line 10 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
                 Write(Url.Action("GetExamConditionList", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(287, 158, true);
            WriteLiteral(@"';
    }

    function getConditionDataSourceParameters() {
        return null;
    }

    function getSubconditionDataSourceUrl() {
        return '");
            EndContext();
            BeginContext(446, 50, false);
#line 18 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
                 Write(Url.Action("GetExamSubconditionList", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(496, 623, true);
            WriteLiteral(@"';
    }

    function getSubconditionDataSourceParameters() {
        return {
            examDefinitionCode: cachedSelectedCode,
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
            BeginContext(1121, 39, false);
#line 34 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
                               Write((int)ObreVio.Objects.Enums.Performance.TargetGroupCondEnum.Subvalue);

#line default
#line hidden
            EndContext();
            BeginContext(1161, 291, true);
            WriteLiteral(@") {
            getSubconditionContainer().show();
            setKendoComponentDataSourceWithAjaxAndSetValue(getSubconditionCombobox(), getSubconditionDataSourceUrl(), getSubconditionDataSourceParameters(), getTargetValueTextbox().val());
        }
        else if (cachedSelectedCondition == ");
            EndContext();
            BeginContext(1454, 39, false);
#line 38 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
                                    Write((int)ObreVio.Objects.Enums.Performance.TargetGroupCondEnum.Value);

#line default
#line hidden
            EndContext();
            BeginContext(1494, 85, true);
            WriteLiteral(@") {
            getTargetValueContainer().show();
        }
    }

</script>

");
            EndContext();
            BeginContext(1580, 70, false);
#line 47 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectType));

#line default
#line hidden
            EndContext();
            BeginContext(1650, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1653, 84, false);
#line 48 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupDetId));

#line default
#line hidden
            EndContext();
            BeginContext(1737, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1740, 83, false);
#line 49 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode));

#line default
#line hidden
            EndContext();
            BeginContext(1823, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1826, 73, false);
#line 50 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.DisplayOption));

#line default
#line hidden
            EndContext();
            BeginContext(1899, 82, true);
            WriteLiteral("\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(1982, 34, false);
#line 53 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
       Write(Localizer.Get("TargetType"));

#line default
#line hidden
            EndContext();
            BeginContext(2016, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(2036, 955, false);
#line 54 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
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
                        .HtmlAttributes(new { @class = "control-form" })
                        .Events(events =>
                        {
                            events.Change("onTargetObjectTypeComboBoxSelect")
                                  .Close("resetCombobox");
                        })
                        .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(2992, 68, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(3061, 32, false);
#line 76 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
       Write(Localizer.Get("ExamCode"));

#line default
#line hidden
            EndContext();
            BeginContext(3093, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(3113, 824, false);
#line 77 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectValue)
                        .Filter(FilterType.Contains)
                        .DataTextField("Name")
                        .DataValueField("Code")
                        .DataSource(source =>
                        {
                            source.Read(read =>
                            {
                                read.Action("GetExamDefinitionList", "Education");
                            }).ServerFiltering(false);
                        })
                        .HtmlAttributes(new { @class = "control-form" })
                        .Events(events =>
                        {
                            events.Change("onCodeChange")
                                  .Close("resetCombobox");
                        })
                        .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(3938, 120, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\" id=\"condition-container\">\r\n        ");
            EndContext();
            BeginContext(4059, 68, false);
#line 100 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition));

#line default
#line hidden
            EndContext();
            BeginContext(4127, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(4139, 557, false);
#line 101 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition)
                            .Filter(FilterType.Contains)
                            .DataTextField("Text")
                            .DataValueField("Value")
                            .SelectedIndex(0)
                            .HtmlAttributes(new { @class = "control-form" })
                            .Events(events =>
                            {
                                events.Change("onConditionChange")
                                      .Close("resetCombobox");
                            })
                            .NoDataTemplate(Localizer.Get("NoDataFound"))
                            .AutoBind(false));

#line default
#line hidden
            EndContext();
            BeginContext(4697, 96, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\" id=\"subcondition-container\">\r\n        <label>");
            EndContext();
            BeginContext(4794, 35, false);
#line 111 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
       Write(Localizer.Get("TargetValue"));

#line default
#line hidden
            EndContext();
            BeginContext(4829, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(4849, 560, false);
#line 112 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.Kendo().ComboBox()
                            .Name("subcondition-combobox")
                            .Filter(FilterType.Contains)
                            .DataTextField("Text")
                            .DataValueField("Value")
                            .SelectedIndex(0)
                            .HtmlAttributes(new { @class = "control-form" })
                            .Events(events =>
                            {
                                events.Change("onSubconditionChange")
                                      .Close("resetCombobox");
                            })
                            .NoDataTemplate(Localizer.Get("NoDataFound"))
                            .AutoBind(false));

#line default
#line hidden
            EndContext();
            BeginContext(5410, 96, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\" id=\"target-value-container\">\r\n        <label>");
            EndContext();
            BeginContext(5507, 35, false);
#line 124 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
       Write(Localizer.Get("TargetValue"));

#line default
#line hidden
            EndContext();
            BeginContext(5542, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(5561, 181, false);
#line 125 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.TargetValue)
                            .HtmlAttributes(new { @class = "control-form target-value", onchange = "onTargetValueChange();" }));

#line default
#line hidden
            EndContext();
            BeginContext(5742, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(5839, 70, false);
#line 131 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation));

#line default
#line hidden
            EndContext();
            BeginContext(5909, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(5920, 199, false);
#line 132 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.HrKendo().TextAreaFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation, 0, 0,
                            new { @class = "k-textarea control-form", placeholder = Localizer.Get("DescriptionCanBePlacedHere") }));

#line default
#line hidden
            EndContext();
            BeginContext(6119, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(6216, 69, false);
#line 139 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo));

#line default
#line hidden
            EndContext();
            BeginContext(6285, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(6296, 129, false);
#line 140 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo)
                            .HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(6425, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 143 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
 if (Model.IsConditionOperationsAllowed)
{
    
#line default
#line hidden
            BeginContext(6499, 36, false);
#line 145 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
Write(Html.Partial("RealizationCondition"));

#line default
#line hidden
            EndContext();
#line 146 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(6540, 99, true);
            WriteLiteral("\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        <label class=\"input-tip\">");
            EndContext();
            BeginContext(6640, 100, false);
#line 149 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
                                 Write(Localizer.Get("PleaseEnterWeightRateByPercentageThisValueWillBeEvaluatedAsTargetGroupWeight"));

#line default
#line hidden
            EndContext();
            BeginContext(6740, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(6759, 65, false);
#line 150 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight));

#line default
#line hidden
            EndContext();
            BeginContext(6824, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(6835, 125, false);
#line 151 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight)
                            .HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(6960, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 155 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
 if (Model.PerformanceEmployeeTargetScaleList.Count > 0)
{
    
#line default
#line hidden
            BeginContext(7045, 109, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-12\">\r\n            <label class=\"input-tip\">");
            EndContext();
            BeginContext(7155, 77, false);
#line 159 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
                                     Write(Localizer.Get("PleaseEnterScaleExplanationsAccordingToTheValuesBelow"));

#line default
#line hidden
            EndContext();
            BeginContext(7232, 38, true);
            WriteLiteral("</label>\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 161 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(7273, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 163 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
 for (var i = 0; i < Model.PerformanceEmployeeTargetScaleList.Count; i++)
{
    
#line default
#line hidden
            BeginContext(7353, 108, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-2\">\r\n            <span class=\"side-label\">");
            EndContext();
            BeginContext(7462, 59, false);
#line 166 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
                                 Write(Model.PerformanceEmployeeTargetScaleList[i].MainExplanation);

#line default
#line hidden
            EndContext();
            BeginContext(7521, 80, true);
            WriteLiteral("</span>\r\n        </div>\r\n        <div class=\"form-group col-lg-4\">\r\n            ");
            EndContext();
            BeginContext(7602, 202, false);
#line 168 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
       Write(Html.HrKendo()
                            .TextBoxFor(model => model.PerformanceEmployeeTargetScaleList[i].Explanation)
                            .HtmlAttributes(new { @class = "control-form" })
                            .Value(Model.PerformanceEmployeeTargetScaleList[i].Explanation));

#line default
#line hidden
            EndContext();
            BeginContext(7804, 14, true);
            WriteLiteral("\r\n            ");
            EndContext();
            BeginContext(7819, 79, false);
#line 171 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
       Write(Html.HiddenFor(model => model.PerformanceEmployeeTargetScaleList[i].ScaleValue));

#line default
#line hidden
            EndContext();
            BeginContext(7898, 30, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 173 "C:\src\HR\HR.UI\Views\Performance\ExamTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(7931, 109, true);
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        initTargetGroupDetailForm();\r\n    });\r\n\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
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
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEmployeeTargetGroupDetailFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
