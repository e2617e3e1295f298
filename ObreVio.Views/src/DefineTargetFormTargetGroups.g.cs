#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.ViewComponents;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Lib;
    using ObreVio.Objects.Enums;

    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"34defa831910f0bdf482cbeeb915047204d5ed49bff1a4179d9a94a739e01fe8", @"/Views/Performance/DefineTargetFormTargetGroups.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_DefineTargetFormTargetGroups : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceDefineTargetFormDTO>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            Layout = string.Empty;
            BeginContext(152, 2483, true);
            // The colours are var, not const: the form is loaded into its tab again after a target is
            // added, edited or deleted, and a second const of a name in the page's scope throws.
            WriteLiteral(@"
<script>
    var RED_WEIGHT_COLOR_HEX = ""#BF2600"";
    var GREEN_WEIGHT_COLOR_HEX = ""#00875A"";

    function updateWeightDisplays() {
        updateTargetGroupWeightDisplays();
        updateTotalTargetGroupWeightDisplay();
    }

    function updateTargetGroupWeightDisplays() {
        $(""#define-target-form .target-group-wrapper"").each(function () {
            var targetGroupSelector = ""#define-target-form #"" + $(this).attr(""id"");
            updateTargetGroupWeightDisplay(targetGroupSelector);
        })

    }

    function updateTargetGroupWeightDisplay(targetGroupSelector) {
        var targetGroupCurrentWeight = getTotalTargetWeight(targetGroupSelector);
        var targetGroupMaxWeight = $(targetGroupSelector).attr(""data-max-weight"");
        $(targetGroupSelector).find("".progress-bar"").css(""width"", targetGroupCurrentWeight * 100 / targetGroupMaxWeight + ""%"");

        var displayColor = targetGroupCurrentWeight < targetGroupMaxWeight ? RED_WEIGHT_COLOR_HEX : GREEN_WEIGHT_");
            WriteLiteral(@"COLOR_HEX;
        $(targetGroupSelector).find("".target-group-current-weight-display"").css(""color"", displayColor);
        $(targetGroupSelector).find("".progress-bar"").css(""background-color"", displayColor);
        $(targetGroupSelector).find("".progress-bar"").attr(""data-original-title"", targetGroupCurrentWeight + ""/"" + targetGroupMaxWeight);

    }

    function updateTotalTargetGroupWeightDisplay() {
        var currentTotalTargetGroupWeightDisplaySelector = ""#define-target-form .current-total-target-group-weight-display"";
        var targetGroupsCurrentTotalWeight = getTotalTargetWeight(""#define-target-form .target-group-list-wrapper"");
        $(currentTotalTargetGroupWeightDisplaySelector).find("".weight-value"").text(targetGroupsCurrentTotalWeight);

        var displayColor = targetGroupsCurrentTotalWeight < 100 ? RED_WEIGHT_COLOR_HEX : GREEN_WEIGHT_COLOR_HEX;
        $(currentTotalTargetGroupWeightDisplaySelector).css(""color"", displayColor);
    }

    function getTotalTargetWeight(parent");
            WriteLiteral(@"Selector) {
        var weightSum = 0;
        $(parentSelector).find("".target-content"").each(function () {
            var weight = parseFloat($(this).attr(""data-weight"") || 0);
            weightSum += weight;
        });

        return weightSum;
    }

    function showAddPerformanceEmployeeTargetGroupDetailPopUp(employeeTargetGroupCode) {
        HRPopup.Show(""add-performance-employee-target-group-detail-window"", '");
            EndContext();
            BeginContext(2636, 73, false);
#line 61 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                 Write(Url.Action("AddPerformanceEmployeeTargetGroupDetailPopUp", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(2709, 81, true);
            WriteLiteral("\' + \"?employeeTargetGroupCode=\" + employeeTargetGroupCode + \"&returnTabIndex=\" + ");
            EndContext();
            BeginContext(2791, 20, false);
#line 61 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                       Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(2811, 38, true);
            WriteLiteral(" +\"&returnUrl=\" + encodeURIComponent(\'");
            EndContext();
            BeginContext(2850, 25, false);
#line 61 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                                                                                Write(Html.Raw(JavaScriptEncoder.Default.Encode(Model.ReturnUrl ?? string.Empty)));

#line default
#line hidden
            EndContext();
            BeginContext(2875, 5, true);
            WriteLiteral("\'), \"");
            EndContext();
            BeginContext(2881, 46, false);
#line 61 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                                                                                                         Write(Html.Raw(Localizer.Get("AddNewTarget")));

#line default
#line hidden
            EndContext();
            BeginContext(2927, 219, true);
            WriteLiteral("\", 800, 750);\r\n    }\r\n\r\n    function showEditPerformanceEmployeeTargetGroupDetailPopUp(employeeTargetGroupDetId, employeeTargetGroupCode) {\r\n        HRPopup.Show(\"edit-performance-employee-target-group-detail-window\", \'");
            EndContext();
            BeginContext(3147, 74, false);
#line 64 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                Write(Url.Action("EditPerformanceEmployeeTargetGroupDetailPopUp", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(3221, 139, true);
            WriteLiteral("\' + \"?employeeTargetGroupDetId=\" + employeeTargetGroupDetId + \"&employeeTargetGroupCode=\" + employeeTargetGroupCode + \"&returnTabIndex=\" + ");
            EndContext();
            BeginContext(3361, 20, false);
#line 64 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                                                                                                                                                        Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(3381, 38, true);
            WriteLiteral(" +\"&returnUrl=\" + encodeURIComponent(\'");
            EndContext();
            BeginContext(3420, 25, false);
#line 64 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                                                                                                                                                                                                         Write(Html.Raw(JavaScriptEncoder.Default.Encode(Model.ReturnUrl ?? string.Empty)));

#line default
#line hidden
            EndContext();
            BeginContext(3445, 5, true);
            WriteLiteral("\'), \"");
            EndContext();
            BeginContext(3451, 44, false);
#line 64 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                                                                                                                                                                                                                              Write(Html.Raw(Localizer.Get("EditTarget")));

#line default
#line hidden
            EndContext();
            BeginContext(3495, 198, true);
            WriteLiteral("\", 800, 750);\r\n    }\r\n\r\n    function showDeletePerformanceEmployeeTargetGroupDetailPopUp(employeeTargetGroupDetId) {\r\n        HRPopup.Show(\"delete-performance-employee-target-group-detail-window\", \'");
            EndContext();
            BeginContext(3694, 76, false);
#line 67 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                   Write(Url.Action("DeletePerformanceEmployeeTargetGroupDetailPopUp", "Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(3770, 83, true);
            WriteLiteral("\' + \"?employeeTargetGroupDetId=\" + employeeTargetGroupDetId + \"&returnTabIndex=\" + ");
            EndContext();
            BeginContext(3854, 20, false);
#line 67 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                                                                                                               Write(Model.ReturnTabIndex);

#line default
#line hidden
            EndContext();
            BeginContext(3874, 38, true);
            WriteLiteral(" +\"&returnUrl=\" + encodeURIComponent(\'");
            EndContext();
            BeginContext(3913, 25, false);
#line 67 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                                                                                                                                                 Write(Html.Raw(JavaScriptEncoder.Default.Encode(Model.ReturnUrl ?? string.Empty)));

#line default
#line hidden
            EndContext();
            BeginContext(3938, 172, true);
            WriteLiteral("\'), \"\", 390, 250);\r\n    }\r\n\r\n</script>\r\n\r\n\r\n<div class=\"target-group-list-wrapper\">\r\n\r\n    <div class=\"pt-3 pb-3\">\r\n        <div class=\"weight-display\">\r\n            <span>");
            EndContext();
            BeginContext(4111, 41, false);
#line 77 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
             Write(Localizer.Get("TotalTargetWeight"));

#line default
#line hidden
            EndContext();
            BeginContext(4152, 199, true);
            WriteLiteral(":  </span>\r\n            <span class=\"current-total-target-group-weight-display\">\r\n                <span>%</span><span class=\"weight-value\"></span>\r\n            </span>\r\n        </div>\r\n    </div>\r\n\r\n");
            EndContext();
#line 83 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
     foreach (var targetGroup in Model.TargetGroupList)
    {

#line default
#line hidden
            BeginContext(4415, 41, true);
            WriteLiteral("        <div class=\"target-group-wrapper\"");
            EndContext();
            BeginWriteAttribute("id", " id=\"", 4456, "\"", 4508, 2);
            WriteAttributeValue("", 4461, "target-group-", 4461, 13, true);
#line 85 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
WriteAttributeValue("", 4474, targetGroup.EmployeeTargetGroupId, 4474, 34, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(4509, 18, true);
            WriteLiteral(" data-max-weight=\"");
            EndContext();
            BeginContext(4528, 18, false);
#line 85 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                        Write(targetGroup.Weight);

#line default
#line hidden
            EndContext();
            BeginContext(4546, 146, true);
            WriteLiteral("\">\r\n            <div class=\"target-group-header\">\r\n                <div class=\"target-group-header-row\">\r\n                    <span class=\"label\">");
            EndContext();
            BeginContext(4693, 27, false);
#line 89 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                   Write(targetGroup.TargetGroupName);

#line default
#line hidden
            EndContext();
            BeginContext(4720, 9, true);
            WriteLiteral("</span>\r\n");
            EndContext();
#line 90 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                     if (targetGroup.CanBeEditedByEmployee)
                    {

#line default
#line hidden
                BeginContext(4813, 29, true);
                WriteLiteral("                        <span");
                EndContext();
                BeginWriteAttribute("onclick", " onclick=\"", 4842, "\"", 4936, 3);
                WriteAttributeValue("", 4852, "showAddPerformanceEmployeeTargetGroupDetailPopUp(", 4852, 49, true);
#line 92 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
WriteAttributeValue("", 4901, targetGroup.EmployeeTargetGroupId, 4901, 34, false);

#line default
#line hidden
                WriteAttributeValue("", 4935, ")", 4935, 1, true);
                EndWriteAttribute();
                BeginContext(4937, 86, true);
                WriteLiteral("><button type=\"button\" class=\"k-button btn-sm ml-4\"><i class=\"logo-add-circle-bold\" />");
                EndContext();
                BeginContext(5024, 30, false);
#line 92 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                        Write(Localizer.Get("AddNew"));

#line default
#line hidden
                EndContext();
                BeginContext(5054, 18, true);
                WriteLiteral("</button></span>\r\n");
                EndContext();
#line 93 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                    }

#line default
#line hidden
                BeginContext(5095, 90, true);
                WriteLiteral("                    <div class=\"target-group-current-weight-display weight-display\"><span>");
                EndContext();
                BeginContext(5186, 30, false);
#line 94 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                        Write(Localizer.Get("Weight"));

#line default
#line hidden
                EndContext();
                BeginContext(5216, 37, true);
                WriteLiteral(": %</span><span class=\"weight-value\">");
                EndContext();
                BeginContext(5254, 18, false);
#line 94 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                                                      Write(targetGroup.Weight);

#line default
#line hidden
                EndContext();
                BeginContext(5272, 325, true);
                WriteLiteral(@"</span></div>
                    <div class=""weight-bar"">
                        <div class=""progress-bar"" data-original-title="""" data-toggle=""tooltip"" data-container=""body"" data-placement=""top"" />
                    </div>
                </div>
            </div>

            <div class=""target-group-content"">
");
                EndContext();
#line 101 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                 foreach (var targetDetail in targetGroup.TargetGroupDetailList)
                {

#line default
#line hidden
                    BeginContext(5703, 56, true);
                    WriteLiteral("                    <div class=\"form-row target-content\"");
                    EndContext();
                    BeginWriteAttribute("id", " id=\"", 5759, "\"", 5827, 2);
                    WriteAttributeValue("", 5764, "target-group-detail-", 5764, 20, true);
#line 103 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
WriteAttributeValue("", 5784, targetDetail.EmployeeTargetGroupDetId, 5784, 43, false);

#line default
#line hidden
                    EndWriteAttribute();
                    BeginContext(5828, 14, true);
                    WriteLiteral(" data-weight=\"");
                    EndContext();
                    BeginContext(5843, 24, false);
#line 103 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                Write(targetDetail.Weight);

#line default
#line hidden
                    EndContext();
                    BeginContext(5867, 253, true);
                    WriteLiteral(@""">
                        <div class=""col-lg-12"">
                            <div class=""form-row target-general-info"">
                                <div class=""info col-lg-10 col-md-10"">
                                    <div class=""number"">");
                    EndContext();
                    BeginContext(6121, 28, false);
#line 108 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                  Write(targetDetail.SequenceNo);

#line default
#line hidden
                    EndContext();
                    BeginContext(6149, 2, true);
                    WriteLiteral(". ");
                    EndContext();
                    BeginContext(6152, 30, false);
#line 108 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                        Write(Localizer.Get("Target"));

#line default
#line hidden
                    EndContext();
                    BeginContext(6182, 8, true);
                    WriteLiteral(" (<span>");
                    EndContext();
                    BeginContext(6191, 30, false);
#line 108 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                        Write(Localizer.Get("Weight"));

#line default
#line hidden
                    EndContext();
                    BeginContext(6221, 37, true);
                    WriteLiteral(": %</span><span class=\"weight-value\">");
                    EndContext();
                    BeginContext(6259, 24, false);
#line 108 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                                              Write(targetDetail.Weight);

#line default
#line hidden
                    EndContext();
                    BeginContext(6283, 77, true);
                    WriteLiteral("</span>)</div>\r\n                                    <div class=\"description\">");
                    EndContext();
                    BeginContext(6361, 29, false);
#line 110 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                           Write(targetDetail.Explanation);

#line default
#line hidden
                    EndContext();
                    BeginContext(6390, 94, true);
                    WriteLiteral("</div>\r\n                                    <div class=\"target-scale-explanation italic-gray\">");
                    EndContext();
                    BeginContext(6485, 48, false);
#line 111 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                Write(targetDetail.EmployeeTargetScaleExplanation);

#line default
#line hidden
                    EndContext();
                    BeginContext(6533, 48, true);
                    WriteLiteral("</div>\r\n                                </div>\r\n");
                    EndContext();
#line 113 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                 if (targetGroup.CanBeEditedByEmployee)
                                {

#line default
#line hidden
                        BeginContext(6689, 223, true);
                        WriteLiteral("                                    <div class=\"actions col-lg-2 col-md-2 text-right\">\r\n                                        <div>\r\n                                            <i class=\"logo-pencil\" data-original-title=\"");
                        EndContext();
                        BeginContext(6913, 34, false);
#line 117 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                             Write(Localizer.Get("EditTarget"));

#line default
#line hidden
                        EndContext();
                        BeginContext(6947, 66, true);
                        WriteLiteral("\" data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"top\"");
                        EndContext();
                        BeginWriteAttribute("onclick", " onclick=\"", 7013, "\"", 7153, 5);
                        WriteAttributeValue("", 7023, "showEditPerformanceEmployeeTargetGroupDetailPopUp(", 7023, 50, true);
#line 117 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
WriteAttributeValue("", 7073, targetDetail.EmployeeTargetGroupDetId, 7073, 43, false);

#line default
#line hidden
                        WriteAttributeValue("", 7116, ",", 7116, 1, true);
#line 117 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
WriteAttributeValue(" ", 7117, targetGroup.EmployeeTargetGroupId, 7118, 34, false);

#line default
#line hidden
                        WriteAttributeValue("", 7152, ")", 7152, 1, true);
                        EndWriteAttribute();
                        BeginContext(7154, 105, true);
                        WriteLiteral("></i>\r\n                                            <i class=\"logo-bin-paper-1 pl-3\" data-original-title=\"");
                        EndContext();
                        BeginContext(7260, 36, false);
#line 118 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                                                                                                                 Write(Localizer.Get("DeleteTarget"));

#line default
#line hidden
                        EndContext();
                        BeginContext(7296, 66, true);
                        WriteLiteral("\" data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"top\"");
                        EndContext();
                        BeginWriteAttribute("onclick", " onclick=\"", 7362, "\"", 7468, 3);
                        WriteAttributeValue("", 7372, "showDeletePerformanceEmployeeTargetGroupDetailPopUp(", 7372, 52, true);
#line 118 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
WriteAttributeValue("", 7424, targetDetail.EmployeeTargetGroupDetId, 7424, 43, false);

#line default
#line hidden
                        WriteAttributeValue("", 7467, ")", 7467, 1, true);
                        EndWriteAttribute();
                        BeginContext(7469, 99, true);
                        WriteLiteral("></i>\r\n                                        </div>\r\n                                    </div>\r\n");
                        EndContext();
#line 121 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                                }

#line default
#line hidden
                    BeginContext(7603, 96, true);
                    WriteLiteral("                            </div>\r\n                        </div>\r\n                    </div>\r\n");
                    EndContext();
#line 126 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
                }

#line default
#line hidden
                BeginContext(7720, 38, true);
                WriteLiteral("            </div>\r\n\r\n        </div>\r\n");
                EndContext();
#line 130 "/Views/Performance/DefineTargetFormTargetGroups.cshtml"
    }

#line default
#line hidden
            BeginContext(7765, 6, true);
            WriteLiteral("</div>");
            EndContext();
        }
        #pragma warning restore 1998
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
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceDefineTargetFormDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
