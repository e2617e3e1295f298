#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Abstractions;
    using Microsoft.AspNetCore.Mvc.ActionConstraints;
    using Microsoft.AspNetCore.Mvc.Filters;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.Routing;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    
    
    #line 1 "/Views/PersonalInformation/EditPhoto.cshtml"
    using System.Security.Claims;
    
    #line default
    #line hidden
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Features;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http.Authentication;
    using Microsoft.Extensions.Localization;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Objects.Domain.Employee;
    using Kendo.Mvc.UI;

#line default
#line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"c32f0b23d3cc72f5f0d9f36ddac119f5718fff127506476dda6da4adeb0218ca", @"/Views/PersonalInformation/EditPhoto.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_PersonalInformation_EditPhoto : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Employee.EmployeeProfilePhotoDTO>
    {
        private static readonly Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new Microsoft.AspNetCore.Html.HtmlString("edit-photo-form"), Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            #line 1 "/Views/PersonalInformation/EditPhoto.cshtml"
  
    Layout = string.Empty;


#line default
#line hidden
            BeginContext(99, 167, true);
            WriteLiteral("\r\n<script>\r\n    $(document).ready(function () {\r\n        initCropit();\r\n    });\r\n\r\n    function initCropit() {\r\n        var modelProfileImage = \'data:image/png;base64,");
            EndContext();
            BeginContext(267, 28, false);
#line 10 "/Views/PersonalInformation/EditPhoto.cshtml"
                                                         Write(Html.Raw(System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(Model.ProfilePhoto ?? string.Empty)));

#line default
#line hidden
            EndContext();
            BeginContext(295, 1170, true);
            WriteLiteral(@"';
        $('#image-cropper').cropit({
            allowDragNDrop: false,
            imageState: {
                src: modelProfileImage,
                offset: { x: 0, y: 0 },
            },
            smallImage: 'allow',
            'maxZoom': 2
        });

        $('#select-image-btn').click(function () {
            $('.cropit-image-input').click();
        });

        $('.rotate-cw-btn').click(function () {
            $('#image-cropper').cropit('rotateCW');
        });

        $('.rotate-ccw-btn').click(function () {
            $('#image-cropper').cropit('rotateCCW');
        });

    }

    function uploadEmployeeProfilePhoto() {
        kendo.ui.progress($('#HrModal'), true);
        var employeeId = $('#EmployeeId').val();
        var croppedImageData = $('#image-cropper').cropit('export', {
            originalSize: true
        })
        .replace('data:image/png;base64,', '')
        .replace('data:image/jpeg;base64,', '');

        let employeeProfilePhoto = {
            ""EmployeeId"" : employeeId,
            ""ProfilePhoto"": croppedImageData
        };

        $.ajax({
            url: '");
            EndContext();
            BeginContext(1466, 46, false);
#line 51 "/Views/PersonalInformation/EditPhoto.cshtml"
             Write(Url.Action("EditPhoto", "PersonalInformation"));

#line default
#line hidden
            EndContext();
            BeginContext(1512, 1316, true);
            WriteLiteral(@"',
            type: 'POST',
            dataType: 'json',
            contentType: 'application/json; charset=utf-8',
            data: JSON.stringify(employeeProfilePhoto),
            success: function (result) {
                if (result.IsSuccessful) {
                    closeWindow();
                    customValidatorHandler(false, "".custom-validation-msg"");
                    location.reload();
                }
                else {
                    appendMultiLineErrorMessage(""#error-message"", result.Message);
                    customValidatorHandler(true, ""#error-message"");
                }
                kendo.ui.progress($('#HrModal'), false);
            },
            error: function (e) {
                location.reload();
            }
        });


    }

</script>

<div class=""modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom"" role=""document"">

    <div class=""modal-content"" id=""upload-photo-container"">
        <div class");
            WriteLiteral(@"=""modal-header"">
            <h5 class=""modal-title""></h5>
            <button type=""button"" class=""close"" data-dismiss=""modal"" aria-label=""Close"">
                <span aria-hidden=""true"">&times;</span>
            </button>
        </div>
        <div class=""modal-body"">
            ");
            EndContext();
            BeginContext(2828, 1487, false);
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "c32f0b23d3cc72f5f0d9f36ddac119f5718fff127506476dda6da4adeb0218ca8951", async() => {
                BeginContext(2878, 98, true);
                WriteLiteral("\r\n                <div class=\"custom-validation-msg\" id=\"error-message\"></div>\r\n\r\n                ");
                EndContext();
                BeginContext(2977, 41, false);
#line 78 "/Views/PersonalInformation/EditPhoto.cshtml"
           Write(Html.HiddenFor(model => model.EmployeeId));

#line default
#line hidden
                EndContext();
                BeginContext(3018, 179, true);
                WriteLiteral("\r\n                <div id=\"image-cropper\">\r\n                    <div class=\"cropit-preview\"></div>\r\n                    <div class=\"button-and-controls\">\r\n                        ");
                EndContext();
                BeginContext(3199, 272, false);
#line 81 "/Views/PersonalInformation/EditPhoto.cshtml"
                   Write(Html.Kendo().Button().Name("select-image-btn").HtmlAttributes(new { @class = "k-dark", id = "button" }).Content(Localizer.Get("UploadPhoto")));

#line default
#line hidden
                EndContext();
                BeginContext(3472, 80, true);
                WriteLiteral("\r\n                        <div class=\"controls\">\r\n                            <i");
                EndContext();
                BeginWriteAttribute("onclick", " onclick=\"", 3552, "\"", 3562, 0);
                EndWriteAttribute();
                BeginContext(3563, 77, true);
                WriteLiteral(" class=\"logo-rotate-back rotate-ccw-btn\"></i>\r\n                            <i");
                EndContext();
                BeginWriteAttribute("onclick", " onclick=\"", 3640, "\"", 3650, 0);
                EndWriteAttribute();
                BeginContext(3651, 79, true);
                WriteLiteral(" class=\"logo-rotate-forward rotate-cw-btn\"></i>\r\n                            <i");
                EndContext();
                BeginWriteAttribute("onclick", " onclick=\"", 3730, "\"", 3740, 0);
                EndWriteAttribute();
                BeginContext(3741, 197, true);
                WriteLiteral(" class=\"logo-picture-landscape small-image\"></i>\r\n                            <input type=\"range\" class=\"cropit-image-zoom-input custom\" min=\"0\" max=\"1\" step=\"0.01\">\r\n                            <i");
                EndContext();
                BeginWriteAttribute("onclick", " onclick=\"", 3938, "\"", 3948, 0);
                EndWriteAttribute();
                BeginContext(3949, 250, true);
                WriteLiteral(" class=\"logo-picture-landscape large-image\"></i>\r\n                        </div>\r\n                    </div>\r\n                    <input type=\"file\" name=\"imageFile\" class=\"cropit-image-input\" />\r\n                    <img class=\"profile-photo-holder\"");
                EndContext();
                BeginWriteAttribute("src", " src=\"", 4199, "\"", 4247, 2);
                WriteAttributeValue("", 4205, "data:image/jpeg;base64,", 4205, 23, true);
#line 90 "/Views/PersonalInformation/EditPhoto.cshtml"
WriteAttributeValue("", 4228, Model.ProfilePhoto, 4228, 19, false);

#line default
#line hidden
                EndWriteAttribute();
                BeginContext(4248, 60, true);
                WriteLiteral(" style=\"display:none\">\r\n                </div>\r\n            ");
                EndContext();
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(4315, 128, true);
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(4444, 29, false);
#line 98 "/Views/PersonalInformation/EditPhoto.cshtml"
                                                                        Write(Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(4473, 44, true);
            WriteLiteral("</button>\r\n            <button type=\"button\"");
            EndContext();
            BeginWriteAttribute("formaction", " formaction=", 4517, "", 4575, 1);
#line 99 "/Views/PersonalInformation/EditPhoto.cshtml"
WriteAttributeValue("", 4529, Url.Action("EditPhoto", "PersonalInformation"), 4529, 46, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(4575, 85, true);
            WriteLiteral(" formmethod=\"post\" class=\"k-primary k-button\" onclick=\"uploadEmployeeProfilePhoto()\">");
            EndContext();
            BeginContext(4661, 28, false);
#line 99 "/Views/PersonalInformation/EditPhoto.cshtml"
                                                                                                                                        Write(Localizer.Get("Save"));

#line default
#line hidden
            EndContext();
            BeginContext(4689, 47, true);
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Employee.EmployeeProfilePhotoDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
