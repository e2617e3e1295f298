#pragma warning disable 1591

namespace AspNetCore
{
    #line 1 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http.Extensions;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewComponents;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.Extensions.Localization;
    using ObreVio;
    using ObreVio.Lib;
    using ObreVio.Objects;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.Employee;
    using ObreVio.Objects.Domain.Performance;
    using ObreVio.Objects.Enums;
    using ObreVio.Objects.Enums.Performance;
    using ObreVio.Resources;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Models;
    using ObreVio.B2E.UI.CustomLocalizationServices;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"c7f810512bdf71f9644bb685e5560fc783e9d7297d8fa862da71a427ff4b93bc", @"/Views/Performance/EvaluationForm.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_EvaluationForm : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceEvaluationRootDTO>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("performance-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("evaluation-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#line 3 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
  
    Layout = string.Empty;

#line default
#line hidden
            BeginContext(174, 4, true);
            WriteLiteral("\r\n\r\n");
            EndContext();
            BeginContext(178, 2043, false);
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "c7f810512bdf71f9644bb685e5560fc783e9d7297d8fa862da71a427ff4b93bc6071", async() => {
                BeginContext(253, 106, true);
                WriteLiteral("\r\n\r\n    <div class=\"tabstrip-content-wrapper\">\r\n\r\n        <div class=\"left-content-wrapper\">\r\n            ");
                EndContext();
                BeginContext(360, 95, false);
                Write(Html.Partial("~/Views/Employee/EmployeeProfileCard.cshtml", Model.EvaluatedEmployeeProfileCard));

                EndContext();
                BeginContext(455, 112, true);
                WriteLiteral("\r\n            <div class=\"print-performance-page\" onclick=\"window.print();\"><i class=\"logo-print-text\" /> <span>");
                EndContext();
                BeginContext(568, 37, false);
                Write(Localizer.Get("PrintThisPage"));

                EndContext();
                BeginContext(605, 80, true);
                WriteLiteral("</span></div>\r\n\r\n        </div>\r\n\r\n        <div class=\"general-score-wrapper\">\r\n");
                EndContext();
#line 41 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
             if (!Model.PerformanceEvaluationForm.FormEdit)
            {

#line default
#line hidden
                BeginContext(778, 73, false);
                Write(Html.Partial("EvaluationGeneralScoring", Model.PerformanceEvaluationForm));

                EndContext();
#line 43 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                                                                                                 
            }

#line default
#line hidden
                BeginContext(868, 75, true);
                WriteLiteral("        </div>\r\n\r\n        <div class=\"right-content-wrapper\">\r\n            ");
                EndContext();
                BeginContext(944, 75, false);
                Write(Html.Partial("EvaluationFormTargetGroups", Model.PerformanceEvaluationForm));

                EndContext();
                BeginContext(1019, 183, true);
                WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"footer-wrapper\">\r\n            <div class=\"form-group\">\r\n                <button type=\"button\" class=\"k-button\" onclick=\"closeEvaluationForm()\">");
                EndContext();
                BeginContext(1203, 29, false);
                Write(Localizer.Get("Abort"));

                EndContext();
                BeginContext(1232, 11, true);
                WriteLiteral("</button>\r\n");
                EndContext();
#line 52 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                 if (Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.GeneralManager
                    || Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.InterimPeriodMaterInput
                    || Model.PerformanceEvaluationForm.Mode == PerformanceEvaluationFormEnum.InterimPeriodMaterInputBySupervisor)
                {
                    if (!Model.PerformanceEvaluationForm.FormEdit)
                    {

#line default
#line hidden
                        BeginContext(1619, 97, true);
                        WriteLiteral("                    <button type=\"button\" class=\"k-button k-primary\" onclick=\"saveEvaluations()\">");
                        EndContext();
                        BeginContext(1717, 28, false);
                        Write(Localizer.Get("Save"));

                        EndContext();
                        BeginContext(1745, 118, true);
                        WriteLiteral("</button>\r\n                    <button type=\"button\" class=\"k-button k-primary\" onclick=\"saveAndConfirmEvaluations()\">");
                        EndContext();
                        BeginContext(1864, 38, false);
                        Write(Localizer.Get("ConfirmAndSend"));

                        EndContext();
                        BeginContext(1902, 11, true);
                        WriteLiteral("</button>\r\n");
                        EndContext();
#line 59 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                    }

                }

#line default
#line hidden
                BeginContext(1932, 2, true);
                WriteLiteral("\r\n");
                EndContext();
#line 63 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                 if (Model.PerformanceEvaluationForm.LastConfirm)
                {

#line default
#line hidden
                    BeginContext(2020, 123, true);
                    WriteLiteral("                    <button type=\"button\" class=\"k-button k-primary\" onclick=\"lastConfirmEvaluations()\">Son Onay</button>\r\n");
                    EndContext();
#line 66 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                }

#line default
#line hidden
                BeginContext(2162, 52, true);
                WriteLiteral("            </div>\r\n        </div>\r\n\r\n    </div>\r\n\r\n");
                EndContext();
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
#line 7 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
__Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;

#line default
#line hidden
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(2221, 65, true);
            WriteLiteral("\r\n\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        if(\"");
            EndContext();
            BeginContext(2287, 40, false);
#line 251 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                Write(Model.PerformanceEvaluationForm.FormEdit);

#line default
#line hidden
            EndContext();
            BeginContext(2327, 339, true);
            WriteLiteral(@""" == ""False"")
            refreshPerformanceScore();
    })

    function refreshPerformanceScore() {

        // remove disabled attributes from form temporarily so that when we serialize the form, input values will be read
        var disabledInputs = $(""#evaluation-form :input:disabled"").removeAttr('disabled');

        if (""");
            EndContext();
            BeginContext(2668, 43, false);
#line 261 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
        Write(SettingsHelper.Instance.WeightValueByTarget);

#line default
#line hidden
            EndContext();
            BeginContext(2712, 35, true);
            WriteLiteral("\" == \"True\") {\r\n\r\n            if (\"");
            EndContext();
            BeginContext(2749, 42, false);
#line 263 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                Write(Model.PerformanceEvaluationForm.ScoreScale);

#line default
#line hidden
            EndContext();
            BeginContext(2792, 278, true);
            WriteLiteral(@""" == ""True"") {
                calculateTargetBasedPerformanceScoreForScore(""#evaluation-form"");
            }
            else {
                calculateTargetBasedPerformanceScoreForScale(""#evaluation-form"");
            }
        }
        else {

            if (""");
            EndContext();
            BeginContext(3072, 42, false);
#line 269 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                Write(Model.PerformanceEvaluationForm.ScoreScale);

#line default
#line hidden
            EndContext();
            BeginContext(3115, 369, true);
            WriteLiteral(@""" == ""True"") {
                calculateTargetGroupBasedPerformanceScoreForScore(""#evaluation-form"");
            }
            else {
                calculateTargetGroupBasedPerformanceScoreForScale(""#evaluation-form"");
            }
        }

        disabledInputs.attr('disabled', 'disabled');
    }



    function saveEvaluations() {
        if (""");
            EndContext();
            BeginContext(3485, 42, false);
#line 281 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                Write(Model.PerformanceEvaluationForm.ScoreScale);

#line default
#line hidden
            EndContext();
            BeginContext(3527, 64, true);
            WriteLiteral("\" == \"True\" && formHasEmptyScoreInputs()) {\r\n            alert(\'");
            EndContext();
            BeginContext(3592, 61, false);
#line 282 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
              Write(Html.Raw(Localizer.Get("UnevaluatedTargetsSaveAlert")));

#line default
#line hidden
            EndContext();
            BeginContext(3653, 54, true);
            WriteLiteral("\');\r\n        }\r\n\r\n        $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(3708, 44, false);
#line 286 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
             Write(Url.Action("SaveEvaluations", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(3752, 687, true);
            WriteLiteral(@"',
            type: 'POST',
            data: $('#evaluation-form').serialize(),
            cache: false,
            success: function (result) {
                if (result.IsSuccessful) {
                    notification.show({ message: result.Message }, ""success"");
                    refreshEvaluationEvaluateForm();
                }
                else {
                    $('#error-message')[0].innerHTML = result.Message;
                }
            },
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
            }
        });
    }

     function saveAndConfirmEvaluations() {
        if (""");
            EndContext();
            BeginContext(4440, 42, false);
#line 305 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                Write(Model.PerformanceEvaluationForm.ScoreScale);

#line default
#line hidden
            EndContext();
            BeginContext(4482, 64, true);
            WriteLiteral("\" == \"True\" && formHasEmptyScoreInputs()) {\r\n            alert(\'");
            EndContext();
            BeginContext(4547, 71, false);
#line 306 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
              Write(Html.Raw(Localizer.Get("UnevaluatedTargetsSaveAndConFirmAlert")));

#line default
#line hidden
            EndContext();
            BeginContext(4618, 76, true);
            WriteLiteral("\');\r\n        }\r\n        else {\r\n            $.ajax({\r\n                url: \'");
            EndContext();
            BeginContext(4695, 54, false);
#line 310 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                 Write(Url.Action("SaveAndConfirmEvaluations", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(4749, 800, true);
            WriteLiteral(@"',
                type: 'POST',
                data: $('#evaluation-form').serialize(),
                cache: false,
                success: function (result) {
                    if (result.IsSuccessful) {
                        notification.show({ message: result.Message }, ""success"");
                        refreshEvaluationEvaluateFormWithNotEdit();
                    }
                    else {
                        $('#error-message')[0].innerHTML = result.Message;
                    }
                },
                error: function (jqXHR, textStatus, errorThrown) {
                    alert(errorThrown);
                }
            });
        }

    }

   function lastConfirmEvaluations() {

         $.ajax({
                url: '");
            EndContext();
            BeginContext(5550, 51, false);
#line 334 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                 Write(Url.Action("LastConfirmEvaluations", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(5601, 34, true);
            WriteLiteral("\' + \'?interimPeriodEmployeeId=\' + ");
            EndContext();
            BeginContext(5636, 75, false);
#line 334 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                                                                                                                                   Write(Model.PerformanceEvaluationForm.PerformanceEmployee.InterimPeriodEmployeeId);

#line default
#line hidden
            EndContext();
            BeginContext(5711, 680, true);
            WriteLiteral(@",
                type: 'POST',
                cache: false,
                success: function (result) {

                    if (result.IsSuccessful) {
                        notification.show({ message: result.Message }, ""success"");
                        closeEvaluationForm();
                    }
                    else {
                        $('#error-message')[0].innerHTML = result.Message;
                    }
                },
                error: function (jqXHR, textStatus, errorThrown) {
                    alert(errorThrown);
                }
            });
    }

    
    function formHasEmptyScoreInputs() {

        if (""");
            EndContext();
            BeginContext(6392, 46, false);
#line 359 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
            Write(Model.PerformanceEvaluationForm.GeneralScoring);

#line default
#line hidden
            EndContext();
            BeginContext(6438, 114, true);
            WriteLiteral("\" == \"True\") {\r\n            return $.trim($(\"#EmployeeEvaluation_Score\").val()) == \"\";\r\n        }\r\n\r\n        if (\"");
            EndContext();
            BeginContext(6553, 43, false);
#line 363 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
             Write(SettingsHelper.Instance.WeightValueByTarget);

#line default
#line hidden
            EndContext();
            BeginContext(6596, 337, true);
            WriteLiteral(@""" == ""False"") {
            var targetGroupScoreInputs = $("".target-group-score-textbox"");
            for (var i = 0; i < targetGroupScoreInputs.length; i++) {
                if ($.trim($(targetGroupScoreInputs[i]).val()) == """")
                    return true;
            }
            return false;
        }

        if (""");
            EndContext();
            BeginContext(6934, 43, false);
#line 371 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
         Write(SettingsHelper.Instance.WeightValueByTarget);

#line default
#line hidden
            EndContext();
            BeginContext(6977, 414, true);
            WriteLiteral(@""" == ""True"") {
            var targetScoreInputs = $("".target-score-textbox"");
            for (var i = 0; i < targetScoreInputs.length; i++) {
                if ($.trim($(targetScoreInputs[i]).val()) == """")
                    return true;
            }
            return false;
        }

        return true;
    }

     function closeEvaluationForm() {
        var actionUrl = """";

        if(");
            EndContext();
            BeginContext(7392, 20, false);
#line 386 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
      Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(7412, 33, true);
            WriteLiteral(" == 0)\r\n            actionUrl = \'");
            EndContext();
            BeginContext(7446, 179, false);
#line 387 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                     Write(Html.Raw(Url.Action("WaitingEvaluationOperationsTab", "Performance") + "?selectedButtonTabIndex=selectedButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(7625, 43, true);
            WriteLiteral("\';\r\n        else\r\n            actionUrl = \'");
            EndContext();
            BeginContext(7669, 174, false);
#line 389 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                     Write(Html.Raw(Url.Action("DefineTargetOperationsTab", "Performance") + "?selectedButtonTabIndex=selectedButtonTabIndexValue&selectedInterimPeriodId=selectedInterimPeriodIdValue"));

#line default
#line hidden
            EndContext();
            BeginContext(7843, 73, true);
            WriteLiteral("\';\r\n        actionUrl = actionUrl.replace(\"selectedButtonTabIndexValue\", ");
            EndContext();
            BeginContext(7917, 26, false);
#line 391 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                                                                                Write(Model.ReturnButtonTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(7943, 73, true);
            WriteLiteral(")\r\n                             .replace(\"selectedInterimPeriodIdValue\", ");
            EndContext();
            BeginContext(8017, 29, false);
#line 392 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                                                                                                 Write(Model.SelectedInterimPeriodId);

#line default
#line hidden
            EndContext();
            BeginContext(8046, 97, true);
            WriteLiteral(");\r\n        var performanceTab = $(\"#performance-tabstrip\").data(\"kendoTabStrip\").contentElement(");
            EndContext();
            BeginContext(8144, 20, false);
#line 393 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                                                                                              Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(8164, 209, true);
            WriteLiteral(");\r\n         loadWithProgress(performanceTab, actionUrl);\r\n    }\r\n\r\n    function refreshEvaluationEvaluateForm() {\r\n        var performanceTab = $(\"#performance-tabstrip\").data(\"kendoTabStrip\").contentElement(");
            EndContext();
            BeginContext(8374, 46, false);
#line 397 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                                                                                              Write(Model.PerformanceEvaluationForm.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(8420, 29, true);
            WriteLiteral(");\r\n        var returnUrl = \"");
            EndContext();
            BeginContext(8450, 51, false);
#line 398 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                     Write(Html.Raw(global::System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(Model.PerformanceEvaluationForm.ReturnUrl ?? string.Empty)));

#line default
#line hidden
            EndContext();
            BeginContext(8501, 232, true);
            WriteLiteral("\";\r\n        var actionUrl = returnUrl + \"&returnUrl=\" + encodeURIComponent(returnUrl);\r\n        loadWithProgress(performanceTab, actionUrl);\r\n    }\r\n\r\n    function refreshEvaluationEvaluateFormWithNotEdit() {\r\n        var oldMode = ");
            EndContext();
            BeginContext(8735, 41, false);
#line 404 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                Write((int)Model.PerformanceEvaluationForm.Mode.Value);

#line default
#line hidden
            EndContext();
            BeginContext(8777, 60, true);
            WriteLiteral(";\r\n        var newMode = oldMode;\r\n\r\n        if (oldMode == ");
            EndContext();
            BeginContext(8839, 46, false);
#line 407 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                Write((int)PerformanceEvaluationFormEnum.GeneralManager);

#line default
#line hidden
            EndContext();
            BeginContext(8886, 25, true);
            WriteLiteral(")\r\n            newMode = ");
            EndContext();
            BeginContext(8913, 49, false);
#line 408 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                  Write((int)PerformanceEvaluationFormEnum.GeneralManagerEngaged);

#line default
#line hidden
            EndContext();
            BeginContext(8963, 31, true);
            WriteLiteral(";\r\n        else if (oldMode == ");
            EndContext();
            BeginContext(8996, 52, false);
#line 409 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                Write((int)PerformanceEvaluationFormEnum.InterimPeriodMaterInput);

#line default
#line hidden
            EndContext();
            BeginContext(9049, 25, true);
            WriteLiteral(")\r\n            newMode = ");
            EndContext();
            BeginContext(9076, 55, false);
#line 410 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                  Write((int)PerformanceEvaluationFormEnum.InterimPeriodMaterEngaged);

#line default
#line hidden
            EndContext();
            BeginContext(9132, 31, true);
            WriteLiteral(";\r\n        else if (oldMode == ");
            EndContext();
            BeginContext(9165, 56, false);
#line 411 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                Write((int)PerformanceEvaluationFormEnum.InterimPeriodMaterInputBySupervisor);

#line default
#line hidden
            EndContext();
            BeginContext(9222, 25, true);
            WriteLiteral(")\r\n            newMode = ");
            EndContext();
            BeginContext(9249, 59, false);
#line 412 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                  Write((int)PerformanceEvaluationFormEnum.InterimPeriodMaterEngagedBySupervisor);

#line default
#line hidden
            EndContext();
            BeginContext(9309, 98, true);
            WriteLiteral(";\r\n\r\n        var performanceTab = $(\"#performance-tabstrip\").data(\"kendoTabStrip\").contentElement(");
            EndContext();
            BeginContext(9408, 46, false);
#line 414 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                                                                                              Write(Model.PerformanceEvaluationForm.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(9454, 29, true);
            WriteLiteral(");\r\n        var returnUrl = \"");
            EndContext();
            BeginContext(9484, 51, false);
#line 415 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                     Write(Html.Raw(global::System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(Model.PerformanceEvaluationForm.ReturnUrl ?? string.Empty)));

#line default
#line hidden
            EndContext();
            BeginContext(9535, 335, true);
            WriteLiteral("\";\r\n        returnUrl = returnUrl.replace(\"mode=\" + oldMode, \"mode=\" + newMode);\r\n        var actionUrl = returnUrl + \"&returnUrl=\" + encodeURIComponent(returnUrl);\r\n        loadWithProgress(performanceTab, actionUrl);\r\n    }\r\n\r\n    function showEvaluationScalesPopUp(mainPeriodId) {\r\n        HRPopup.Show(\"evaluation-scales-window\", \'");
            EndContext();
            BeginContext(9871, 50, false);
#line 420 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                                            Write(Url.Action("EvaluationScalesPopUp", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(9921, 39, true);
            WriteLiteral("\' + \"?mainPeriodId=\" + mainPeriodId , \"");
            EndContext();
            BeginContext(9961, 49, false);
#line 420 "D:\Projeler\B2E_WebTest\staging_backup\ObreVio.B2E.UI\Views\Performance\EvaluationForm.cshtml"
                                                                                                                                         Write(Html.Raw(Localizer.Get("EvaluationScale")));

#line default
#line hidden
            EndContext();
            BeginContext(10010, 31, true);
            WriteLiteral("\", 530, 385);\r\n    }\r\n</script>");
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceEvaluationRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
