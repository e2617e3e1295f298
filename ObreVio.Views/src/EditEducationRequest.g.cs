#pragma warning disable 1591

namespace AspNetCore
{
    #line 2 "/Views/Education/EditEducationRequest.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    using System;
    using System.Threading.Tasks;

    #line 5 "/Views/Education/EditEducationRequest.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden

    #line 2 "/Views/Education/EditEducationRequest.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.Extensions.Localization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Controllers;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Resources;
    using ObreVio.Objects.Domain.Common;
    using ObreVio.Service.Client;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using System.Net.Http;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using ObreVio.Objects.Domain.Common;
    using System.Linq;
    using System.Web;
    using ObreVio.B2E.UI.Extensions;

    #line default
    #line hidden
    #line 1 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
#line 2 "/Views/Education/EditEducationRequest.cshtml"
    using ObreVio.Objects.Domain.Education;

    #line default
    #line hidden
#line 3 "/Views/Education/EditEducationRequest.cshtml"

    #line default
    #line hidden
#line 4 "/Views/Education/EditEducationRequest.cshtml"

    #line default
    #line hidden
#line 6 "/Views/Education/EditEducationRequest.cshtml"
    using Microsoft.AspNetCore.Html;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"40f10b269de7c9cbaf8b5441caa0550f771dd3abf7f117d530881ac180fb0e3c", @"/Views/Education/EditEducationRequest.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_EditEducationRequest : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Education.B2EEducationRequestDTO>
    {
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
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
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#line 6 "/Views/Education/EditEducationRequest.cshtml"
  
    Layout = string.Empty;
    var comeFromMyTeam = Model.DemandantEmployeeId != Model.RequestEmployeeId;

#line default
#line hidden
            BeginContext(179, 60, true);
            WriteLiteral("<script>\r\n    $(document).ready(function ($) {\r\n        if (");
            EndContext();
            BeginContext(240, 12, false);
#line 23 "/Views/Education/EditEducationRequest.cshtml"
      Write(Model.TypeId);

#line default
#line hidden
            EndContext();
            BeginContext(252, 10, true);
            WriteLiteral(" == 1 || \'");
            EndContext();
            BeginContext(263, 14, false);
#line 23 "/Views/Education/EditEducationRequest.cshtml"
                                 Write(comeFromMyTeam);

#line default
#line hidden
            EndContext();
            BeginContext(277, 179, true);
            WriteLiteral("\' == \'True\') {\r\n            $(\"#defined-education\").show();\r\n            $(\"#new-education\").hide();\r\n            $(\'#TypeId_2\').attr(\'disabled\', \'disabled\');\r\n        } else if (");
            EndContext();
            BeginContext(457, 12, false);
#line 27 "/Views/Education/EditEducationRequest.cshtml"
          Write(Model.TypeId);

#line default
#line hidden
            EndContext();
            BeginContext(469, 1754, true);
            WriteLiteral(@" == 2) {
            $(""#defined-education"").hide();
            $(""#new-education"").show();
            $('#TypeId_1').attr('disabled', 'disabled');
        }
    });
    function EducationTypeChanged(typeId) {
        if (typeId == 1) {
            $(""#defined-education"").show();
            $(""#new-education"").hide();
        } else if (typeId == 2) {
            $(""#defined-education"").hide();
            $(""#new-education"").show();
        }
    }

    function editEducationRequest() {
        var beginDateVal = $('#PlanRequestBegin').data('kendoDatePicker').value();
        var beginDate = new Date(beginDateVal);
        var endDateVal = $('#PlanRequestEnd').data('kendoDatePicker').value();
        var endDate = new Date(endDateVal);

        customValidatorHandler(endDate < beginDate, '.custom-validation-msg.date-err');

        if ($('#defined-education').is("":visible"")) {
            var isEducationValid = isInputValid('EditEducationRequestForm', 'EducationCode');
            var isBeginDateValid = isInputValid('EditEducationRequestForm', 'PlanReq");
            WriteLiteral(@"uestBegin');
            var isEndDateValid = isInputValid('EditEducationRequestForm', 'PlanRequestEnd');
            if (endDate < beginDate || !isEducationValid || !isBeginDateValid || !isEndDateValid) {
                return false;
            }
        } else {
            var isNameValid = isInputValid('EditEducationRequestForm', 'Name');
            var isDescriptionValid = isInputValid('EditEducationRequestForm', 'EducationDescription');
            if (endDate < beginDate || !isNameValid || !isDescriptionValid) {
                return false;
            }
        }

        showLoading();
        $.ajax({
            url: '");
            EndContext();
            BeginContext(2224, 47, false);
#line 75 "/Views/Education/EditEducationRequest.cshtml"
             Write(Url.Action("EditEducationRequest", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(2271, 779, true);
            WriteLiteral(@"',
            type: 'POST',
            data: $('#EditEducationRequestForm').serialize(),
            cache: false,
            success: function (result) {
                hideLoading();
                if (result.IsSuccessful) {
                    closeWindow();
                    $('#EducationReqGrid').data('kendoGrid').dataSource.read();
                } else {
                    notification.show({
                            message: result.Message
                        },
                        ""error"");
                    closeWindow();
                }
            },
            error: function () {
                hideLoading();
                closeWindow();
                notification.show({
                        message: '");
            EndContext();
            BeginContext(3051, 46, false);
#line 104 "/Views/Education/EditEducationRequest.cshtml"
                            Write((string)Localizer.Get("UnexpectedErrorOccured"));

#line default
#line hidden
            EndContext();
            BeginContext(3097, 560, true);
            WriteLiteral(@"'
                    },
                    ""error"");
            }
        });
    }
</script>

<div class=""modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom"" role=""document"">

    <div class=""modal-content"">
        <div class=""modal-header"">
            <h5 class=""modal-title""></h5>
            <button type=""button"" class=""close"" data-dismiss=""modal"" aria-label=""Close"">
                <span aria-hidden=""true"">&times;</span>
            </button>
        </div>
        <div class=""modal-body"">
            ");
            EndContext();
            BeginContext(3657, 6403, false);
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "40f10b269de7c9cbaf8b5441caa0550f771dd3abf7f117d530881ac180fb0e3c10921", async() => {
                BeginContext(3765, 63, true);
                WriteLiteral("\r\n                <span class=\"custom-validation-msg date-err\">");
                EndContext();
                BeginContext(3829, 57, false);
                Write((string)Localizer.Get("EndDateMustBeGreaterThanBeginDate"));
                EndContext();
                BeginContext(3886, 27, true);
                WriteLiteral("</span>\r\n\r\n                ");
                EndContext();
                BeginContext(3914, 42, false);
                Write(Html.HiddenFor(i => i.DemandantEmployeeId));
                EndContext();
                BeginContext(3956, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(3975, 34, false);
                Write(Html.HiddenFor(i => i.RequestDate));
                EndContext();
                BeginContext(4009, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(4028, 40, false);
                Write(Html.HiddenFor(i => i.RequestEmployeeId));
                EndContext();
                BeginContext(4068, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(4087, 37, false);
                Write(Html.HiddenFor(i => i.HrConfirmation));
                EndContext();
                BeginContext(4124, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(4143, 27, false);
                Write(Html.HiddenFor(i => i.Code));
                EndContext();
                BeginContext(4170, 4, true);
                WriteLiteral("\r\n\r\n");
                EndContext();
                if (comeFromMyTeam)
                {
                    BeginContext(4231, 135, true);
                    WriteLiteral("                    <div class=\"row data-display\">\r\n                        <div class=\"col-lg-3\">\r\n                            <label>");
                    EndContext();
                    BeginContext(4367, 35, false);
                    Write((string)Localizer.Get("NameSurname"));
                    EndContext();
                    BeginContext(4402, 143, true);
                    WriteLiteral(" :</label>\r\n                        </div>\r\n                        <div class=\"col-lg-9 data-display-label\">\r\n                            <img");
                    EndContext();
                    BeginWriteAttribute("src", " src=\"", 4545, "\"", 4604, 2);
                    WriteAttributeValue("", 4551, "data:image/jpeg;base64,", 4551, 23, true);
                    WriteAttributeValue("", 4574, Model.DemandantEmployee.Image, 4574, 30, false);
                    EndWriteAttribute();
                    BeginContext(4605, 33, true);
                    WriteLiteral(" class=\"circle-profile-photo\" /> ");
                    EndContext();
                    BeginContext(4639, 53, false);
                    Write(Html.DisplayFor(i => i.DemandantEmployee.Description));
                    EndContext();
                    BeginContext(4692, 62, true);
                    WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                    EndContext();
                }
                else
                {
                    BeginContext(4814, 142, true);
                    WriteLiteral("                    <div class=\"form-group\">\r\n                        <div class=\"form-check form-check-inline\">\r\n                            ");
                    EndContext();
                    BeginContext(4957, 163, false);
                    Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label((string)Localizer.Get("DefinedEducation")).Value("1").HtmlAttributes(new { @class = "control-form" }).Checked(true));
                    EndContext();
                    BeginContext(5120, 130, true);
                    WriteLiteral("\r\n                        </div>\r\n                        <div class=\"form-check form-check-inline\">\r\n                            ");
                    EndContext();
                    BeginContext(5251, 145, false);
                    Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label((string)Localizer.Get("NewEducation")).Value("2").HtmlAttributes(new { @class = "control-form" }));
                    EndContext();
                    BeginContext(5396, 62, true);
                    WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");
                    EndContext();
                }
                BeginContext(5477, 222, true);
                WriteLiteral("                <div id=\"defined-education\">\r\n                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-12\">\r\n                            <label for=\"EducationCode\" class=\"required\">");
                EndContext();
                BeginContext(5700, 42, false);
                Write((string)Localizer.Get("RequestedEducation"));
                EndContext();
                BeginContext(5742, 40, true);
                WriteLiteral("</label>\r\n\r\n                            ");
                EndContext();
                BeginContext(5784, 1493, false);
                Write(Html.Kendo().ComboBoxFor(i => i.EducationCode)
                    .Filter(FilterType.Contains)
                    .DataTextField("Name")
                    .DataValueField("Code")
                    .DataSource(source =>
                    {
                        source.Read(read =>
                        {
                            read.Action("RequestableEducationDefinitionLookUp", "Education");
                        }).ServerFiltering(false);
                    })
                    .HtmlAttributes(new { @class = "control-form", required = "required", validationMessage = string.Format((string)Localizer.Get("IsRequired"), Localizer.Get("RequestedEducation")) })
                    .Events(e =>
                    {
                        e.Close("resetCombobox");
                    })
                    .NoDataTemplate((string)Localizer.Get("NoDataFound")));
                EndContext();
                BeginContext(7278, 385, true);
                WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"EducationCode\"></span>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div id=\"new-education\">\r\n                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-12\">\r\n                            <label for=\"Name\" class=\"required\">");
                EndContext();
                BeginContext(7664, 42, false);
                Write((string)Localizer.Get("RequestedEducation"));
                EndContext();
                BeginContext(7706, 38, true);
                WriteLiteral("</label>\r\n                            ");
                EndContext();
                BeginContext(7745, 226, false);
                Write(Html.HrKendo().TextBoxFor(i => i.Name).HtmlAttributes(new { @class = "control-form", required = "required", validationMessage = string.Format((string)Localizer.Get("IsRequired"), Localizer.Get("RequestedEducation")) }));
                EndContext();
                BeginContext(7971, 326, true);
                WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"Name\"></span>\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-12\">\r\n                            <label for=\"EducationDescription\" class=\"required\">");
                EndContext();
                BeginContext(8298, 44, false);
                Write((string)Localizer.Get("EducationDescription"));
                EndContext();
                BeginContext(8342, 38, true);
                WriteLiteral("</label>\r\n                            ");
                EndContext();
                BeginContext(8381, 244, false);
                Write(Html.HrKendo().TextBoxFor(i => i.EducationDescription).HtmlAttributes(new { @class = "control-form", required = "required", validationMessage = string.Format((string)Localizer.Get("IsRequired"), Localizer.Get("EducationDescription")) }));
                EndContext();
                BeginContext(8625, 311, true);
                WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"EducationDescription\"></span>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-12\">\r\n                        <label");
                EndContext();
                BeginWriteAttribute("class", " class=\"", 8936, "\"", 8944, 0);
                EndWriteAttribute();
                BeginContext(8945, 1, true);
                WriteLiteral(">");
                EndContext();
                BeginContext(8947, 37, false);
                Write((string)Localizer.Get("RequestReason"));
                EndContext();
                BeginContext(8984, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(9019, 92, false);
                Write(Html.HrKendo().TextAreaFor(i => i.RequestReason, new { @class = "control-form k-textarea" }));
                EndContext();
                BeginContext(9111, 175, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-6\">\r\n                        ");
                EndContext();
                BeginContext(9287, 67, false);
                Write(Html.LabelFor(i => i.PlanRequestBegin, new { @class = "required" }));
                EndContext();
                BeginContext(9354, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(9381, 125, false);
                Write(Html.HrKendo().DatePickerFor(i => i.PlanRequestBegin).HtmlAttributes(new { @class = "control-form", required = "required" }));
                EndContext();
                BeginContext(9506, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(9533, 50, false);
                Write(Html.ValidationMessageFor(i => i.PlanRequestBegin));
                EndContext();
                BeginContext(9583, 111, true);
                WriteLiteral("\r\n                    </div>\r\n\r\n                    <div class=\"form-group col-lg-6\">\r\n                        ");
                EndContext();
                BeginContext(9695, 65, false);
                Write(Html.LabelFor(i => i.PlanRequestEnd, new { @class = "required" }));
                EndContext();
                BeginContext(9760, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(9787, 123, false);
                Write(Html.HrKendo().DatePickerFor(i => i.PlanRequestEnd).HtmlAttributes(new { @class = "control-form", required = "required" }));
                EndContext();
                BeginContext(9910, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(9937, 48, false);
                Write(Html.ValidationMessageFor(i => i.PlanRequestEnd));
                EndContext();
                BeginContext(9985, 68, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n            ");
                EndContext();
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            AddHtmlAttributeValue("", 3701, Url.Action("EditEducationRequest", "Education"), 3701, 48, false);
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(10060, 128, true);
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(10189, 29, false);
#line 168 "/Views/Education/EditEducationRequest.cshtml"
                                                             Write((string)Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(10218, 137, true);
            WriteLiteral("</button>\r\n            <button type=\"button\" form=\"EditEducationRequestForm\" class=\"k-primary k-button\" onclick=\"editEducationRequest()\">");
            EndContext();
            BeginContext(10356, 30, false);
#line 169 "/Views/Education/EditEducationRequest.cshtml"
                                                                                                                                                                  Write((string)Localizer.Get("Update"));

#line default
#line hidden
            EndContext();
            BeginContext(10386, 53, true);
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Education.B2EEducationRequestDTO> Html { get; private set; }
        private static readonly TagHelperAttribute __tagHelperAttribute_0 = new TagHelperAttribute("id", new HtmlString("EditEducationRequestForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_1 = new TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
