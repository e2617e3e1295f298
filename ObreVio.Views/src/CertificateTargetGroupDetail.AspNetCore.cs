/*
 * Renders the editing form for one certificate-based target group detail as a bare HTML fragment.
 * It writes literal markup and script in a fixed order, mixed with values from the model, the URL
 * helper and the localizer. The inline script sets up hooks for the condition data source, and
 * `initEditVisibility` uses them to reload the condition list and show the matching containers.
 * Hidden fields and model-bound inputs carry the detail's identity and editable values. An
 * optional realization-condition partial and one indexed row per scale entry follow, and
 * `initTargetGroupDetailForm` runs once the document is ready.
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
    using Kendo.Mvc;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.B2E.UI.Fluent;
    #line 1 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
    using ObreVio.Objects;
    
    #line default
    #line hidden
    #line 2 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
    using ObreVio.Objects.Domain.Performance;
    
    #line default
    #line hidden
    #line 4 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
    
    #line default
    #line hidden
    #line 3 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
    using ObreVio.Objects.Enums.Performance;
    
    #line default
    #line hidden
    #line 6 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
    
    #line default
    #line hidden
    #line 1 "/Views/_ViewImports.cshtml"
    using ObreVio.Resources;
    
    #line default
    #line hidden
    #line 5 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
    
    #line default
    #line hidden
    #line 7 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
    
    #line default
    #line hidden
    #line 1 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
    
    #line default
    #line hidden
    /// <summary>
    /// Each attribute pairs a view path with a SHA-256 hash of that view's content, which the Razor
    /// hosting layer can use to tell whether the view source has changed.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"e0cc8ca38b55c33bdeba0b7c224fa85d6b5b1bb5ee32d0840292943d14238fe6", @"/Views/Performance/CertificateTargetGroupDetail.cshtml")]
    public class Views_Performance_CertificateTargetGroupDetail : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEmployeeTargetGroupDetailFormDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Everything is written synchronously in document order with no awaits, which is why the
        /// async-without-await warning is switched off around this method; moving a block changes
        /// where it appears in the output.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            #line 5 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
  
    // An empty layout means no layout page wraps this output, so the response holds only the form
    // markup and scripts below.
    Layout = string.Empty;

#line default
#line hidden
            // Each BeginContext/EndContext pair brackets one write with a position, a length and a
            // flag that is true for literal text and false for an evaluated expression.
            BeginContext(165, 74, true);
            WriteLiteral("\r\n<script>\r\n\r\n    function getConditionDataSourceUrl() {\r\n        return \'");
            EndContext();
            BeginContext(240, 51, false);
#line 10 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
             // The action URL is written between the single quotes of the script literal, so
             // `getConditionDataSourceUrl` returns the route to `GetCertificateConditionList` on
             // the `Common` controller.
             Write(Url.Action("GetCertificateConditionList", "Common"));

#line default
#line hidden
            EndContext();
            BeginContext(291, 674, true);
            // `initEditVisibility` caches the current code and condition values before reloading
            // the condition combo box via Ajax, so the cached condition can be restored once the
            // new data arrives. The subcondition hooks return null, so this form supplies no
            // subcondition source.
            WriteLiteral(@"';
    }

    function getConditionDataSourceParameters() {
        return null;
    }

    function getSubconditionDataSourceUrl() {
        return null;
    }

    function getSubconditionDataSourceParameters() {
        return null;
    }

    function initEditVisibility() {

        cachedSelectedCode = getCodeCombobox().value();
        cachedSelectedCondition = getConditionCombobox().value();
        setKendoComponentDataSourceWithAjaxAndSetValue(getConditionCombobox(), getConditionDataSourceUrl(), getConditionDataSourceParameters(), cachedSelectedCondition);
        getConditionContainer().show();

        if (cachedSelectedCondition == ");
            EndContext();
            BeginContext(967, 46, false);
#line 34 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
                                   // The enum is cast to int so the script compares the combo box
                                   // value against a number rather than an enum name. The loose
                                   // `==` lets a string value such as "5" still match the number
                                   // 5.
                                   Write((int) TargetGroupCondEnum.TargetValue);

#line default
#line hidden
            EndContext();
            BeginContext(1014, 85, true);
            WriteLiteral(") {\r\n            getTargetValueContainer().show();\r\n        }\r\n    }\r\n\r\n</script>\r\n\r\n");
            EndContext();
            BeginContext(1100, 70, false);
#line 40 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
// `ObjectType` is posted from this hidden field rather than from the target type combo box,
// because that combo box has a fixed name that is not bound to the model.
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectType));

#line default
#line hidden
            EndContext();
            BeginContext(1170, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1173, 84, false);
#line 41 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
// The detail id travels as a hidden field so that the post identifies which existing detail is
// being edited.
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupDetId));

#line default
#line hidden
            EndContext();
            BeginContext(1257, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1260, 83, false);
#line 42 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
// The group code and display option are not editable here, but they are echoed back in hidden
// fields so they survive the round trip unchanged.
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.EmployeeTargetGroupCode));

#line default
#line hidden
            EndContext();
            BeginContext(1343, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(1346, 73, false);
#line 43 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
Write(Html.HiddenFor(i => i.PerformanceEmployeeTargetGroupDetail.DisplayOption));

#line default
#line hidden
            EndContext();
            BeginContext(1419, 82, true);
            WriteLiteral("\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(1502, 34, false);
#line 46 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
          // Label texts come from the injected localizer by key, so the visible wording depends on
          // the current culture's resources.
          Write(Localizer.Get("TargetType"));

#line default
#line hidden
            EndContext();
            BeginContext(1536, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(1556, 955, false);
#line 47 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   // The value is the enum cast to int and then turned into a string, so it matches the string
   // `Value` field of the items returned by `GetTargetGroupDetailObjectTypes`.
   // `ServerFiltering(false)` loads the whole list once and filters it in the browser with a
   // contains match. Changing the selection calls `onTargetObjectTypeComboBoxSelect`, and closing
   // the dropdown calls `resetCombobox`.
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
           })
           .ServerFiltering(false);
       })
       .HtmlAttributes(new { @class = "control-form" })
       .Events(events => events.Change("onTargetObjectTypeComboBoxSelect").Close("resetCombobox"))
       .NoDataTemplate(Localizer.Get("NoDataFound"))
);

#line default
#line hidden
            EndContext();
            BeginContext(2512, 68, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\">\r\n        <label>");
            EndContext();
            BeginContext(2581, 39, false);
#line 61 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
          Write(Localizer.Get("CertificateName"));

#line default
#line hidden
            EndContext();
            BeginContext(2620, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(2640, 818, false);
#line 62 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   // The certificate combo box is bound to `ObjectValue`: it shows each certificate's `Name` but
   // stores its `Code`, and it posts under the model property name. The list is read once from
   // `GetCertificateList` and filtered on the client.
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.ObjectValue)
       .Filter(FilterType.Contains)
       .DataTextField("Name")
       .DataValueField("Code")
       .DataSource(source =>
       {
           source.Read(read =>
           {
               read.Action("GetCertificateList", "Common");
           })
           .ServerFiltering(false);
       })
       .HtmlAttributes(new { @class = "control-form" })
       .Events(events => events.Change("onCodeChange").Close("resetCombobox"))
       .NoDataTemplate(Localizer.Get("NoDataFound"))
);

#line default
#line hidden
            EndContext();
            BeginContext(3459, 120, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-6\" id=\"condition-container\">\r\n        ");
            EndContext();
            BeginContext(3580, 68, false);
#line 76 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition));

#line default
#line hidden
            EndContext();
            BeginContext(3648, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(3660, 557, false);
#line 77 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   // This combo box has no data source of its own, and `AutoBind(false)` keeps it from requesting
   // data at render. Its items are filled by `initEditVisibility` through the condition URL hook,
   // which then restores the cached value. `SelectedIndex(0)` asks for the first item when no
   // value is set.
   Write(Html.Kendo().ComboBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Condition)
       .Filter(FilterType.Contains)
       .DataTextField("Text")
       .DataValueField("Value")
       .SelectedIndex(0)
       .HtmlAttributes(new { @class = "control-form" })
       .Events(events => events.Change("onConditionChange").Close("resetCombobox"))
       .NoDataTemplate(Localizer.Get("NoDataFound"))
       .AutoBind(false)
);

#line default
#line hidden
            EndContext();
            BeginContext(4218, 96, true);
            // `initEditVisibility` looks for the `condition-container` and
            // `target-value-container` ids, so renaming either breaks the show logic in the script
            // above.
            WriteLiteral("\r\n    </div>\r\n    <div class=\"form-group col-lg-6\" id=\"target-value-container\">\r\n        <label>");
            EndContext();
            BeginContext(4315, 35, false);
#line 87 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
          Write(Localizer.Get("TargetValue"));

#line default
#line hidden
            EndContext();
            BeginContext(4350, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(4369, 181, false);
#line 88 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   // The target value box calls `onTargetValueChange` on every change. Its container is shown by
   // `initEditVisibility` only when the selected condition equals
   // `TargetGroupCondEnum.TargetValue`.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.TargetValue)
       .HtmlAttributes(new { @class = "control-form target-value", onchange = "onTargetValueChange();" })
);

#line default
#line hidden
            EndContext();
            BeginContext(4550, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(4647, 70, false);
#line 94 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation));

#line default
#line hidden
            EndContext();
            BeginContext(4717, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(4728, 199, false);
#line 95 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   // The explanation area gets the `k-textarea` class and a localized placeholder text.
   Write(Html.HrKendo().TextAreaFor(i => i.PerformanceEmployeeTargetGroupDetail.Explanation, 0, 0,
       new { @class = "k-textarea control-form", placeholder = Localizer.Get("DescriptionCanBePlacedHere") })
);

#line default
#line hidden
            EndContext();
            BeginContext(4927, 96, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        ");
            EndContext();
            BeginContext(5024, 69, false);
#line 100 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo));

#line default
#line hidden
            EndContext();
            BeginContext(5093, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(5104, 129, false);
#line 101 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   // `SequenceNo` is entered as free text here, and this form does no range or format check on it
   // before posting.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.SequenceNo)
       .HtmlAttributes(new { @class = "control-form" })
);

#line default
#line hidden
            EndContext();
            BeginContext(5233, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 105 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
 // The realization-condition partial is rendered synchronously, and only when the model allows
 // condition operations. Otherwise its markup is left out of the output entirely.
 if (Model.IsConditionOperationsAllowed)
{

#line default
#line hidden
            BeginContext(5307, 36, false);
#line 107 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
Write(Html.Partial("RealizationCondition"));

#line default
#line hidden
            EndContext();
#line 108 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(5348, 99, true);
            WriteLiteral("\r\n<div class=\"form-row\">\r\n    <div class=\"form-group col-lg-12\">\r\n        <label class=\"input-tip\">");
            EndContext();
            BeginContext(5448, 100, false);
#line 111 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
                            // A localized tip above the weight field tells the user to enter the
                            // weight as a percentage, and that value is evaluated as the target
                            // group weight.
                            Write(Localizer.Get("PleaseEnterWeightRateByPercentageThisValueWillBeEvaluatedAsTargetGroupWeight"));

#line default
#line hidden
            EndContext();
            BeginContext(5548, 18, true);
            WriteLiteral("</label>\r\n        ");
            EndContext();
            BeginContext(5567, 65, false);
#line 112 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   Write(Html.LabelFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight));

#line default
#line hidden
            EndContext();
            BeginContext(5632, 10, true);
            WriteLiteral("\r\n        ");
            EndContext();
            BeginContext(5643, 125, false);
#line 113 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
   // `Weight` posts under its model name like the other bound fields, and this form does no
   // percentage range check on it.
   Write(Html.HrKendo().TextBoxFor(i => i.PerformanceEmployeeTargetGroupDetail.Weight)
       .HtmlAttributes(new { @class = "control-form" })
);

#line default
#line hidden
            EndContext();
            BeginContext(5768, 24, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
#line 117 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
 // The scale heading appears only when at least one scale entry exists. The list must not be null,
 // since `Count` is read both here and in the loop below.
 if (Model.PerformanceEmployeeTargetScaleList.Count > 0)
{

#line default
#line hidden
            BeginContext(5853, 109, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-12\">\r\n            <label class=\"input-tip\">");
            EndContext();
            BeginContext(5963, 77, false);
#line 120 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
                                Write(Localizer.Get("PleaseEnterScaleExplanationsAccordingToTheValuesBelow"));

#line default
#line hidden
            EndContext();
            BeginContext(6040, 38, true);
            WriteLiteral("</label>\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 122 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(6081, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 123 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
 // The loop index is used inside the lambdas, so the field names come out indexed. With three
 // entries, for example, they run from `PerformanceEmployeeTargetScaleList[0].Explanation` to
 // `PerformanceEmployeeTargetScaleList[2].Explanation`. The model binder maps these back to the
 // list in the same order.
 for (int i = 0; i < Model.PerformanceEmployeeTargetScaleList.Count; i++)
{

#line default
#line hidden
            BeginContext(6161, 108, true);
            WriteLiteral("    <div class=\"form-row\">\r\n        <div class=\"form-group col-lg-2\">\r\n            <span class=\"side-label\">");
            EndContext();
            BeginContext(6270, 59, false);
#line 126 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
                                // `MainExplanation` is shown as plain text only. It is not an
                                // input, so it is not posted back with the form.
                                Write(Model.PerformanceEmployeeTargetScaleList[i].MainExplanation);

#line default
#line hidden
            EndContext();
            BeginContext(6329, 80, true);
            WriteLiteral("</span>\r\n        </div>\r\n        <div class=\"form-group col-lg-4\">\r\n            ");
            EndContext();
            BeginContext(6410, 202, false);
#line 128 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
       // Besides the binding expression, the value is set explicitly from the same list item, so
       // the textbox opens with that entry's current explanation.
       Write(Html.HrKendo().TextBoxFor(model => model.PerformanceEmployeeTargetScaleList[i].Explanation)
           .HtmlAttributes(new { @class = "control-form" })
           .Value(Model.PerformanceEmployeeTargetScaleList[i].Explanation)
);

#line default
#line hidden
            EndContext();
            BeginContext(6612, 14, true);
            WriteLiteral("\r\n            ");
            EndContext();
            BeginContext(6627, 79, false);
#line 131 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
       // `ScaleValue` rides along as a hidden field with the same index, so each posted
       // explanation stays paired with the scale value it describes.
       Write(Html.HiddenFor(model => model.PerformanceEmployeeTargetScaleList[i].ScaleValue));

#line default
#line hidden
            EndContext();
            BeginContext(6706, 30, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n");
            EndContext();
#line 133 "/Views/Performance/CertificateTargetGroupDetail.cshtml"
}

#line default
#line hidden
            BeginContext(6739, 109, true);
            // `initTargetGroupDetailForm` is called only after the document is ready, because it
            // may refer to any of the inputs written above.
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        initTargetGroupDetailForm();\r\n    });\r\n\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The injected properties are set by the Razor page activator before `ExecuteAsync` runs.
        /// `Localizer` is the custom service that supplies every label and placeholder text by key.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// `Url` builds the condition data source route that is written into the inline script.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// `Html` is typed to the form DTO, so the lambda expressions in `HiddenFor`, `LabelFor`
        /// and the Kendo builders resolve against its members and produce matching field names.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEmployeeTargetGroupDetailFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
