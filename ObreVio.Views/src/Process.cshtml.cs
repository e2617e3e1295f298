/*
 * Renders the approve-or-reject dialog for one approval step as an HTML fragment whose model is an
 * ApprovalInsDetailDTO. ExecuteAsync writes everything in document order. An inline script shows
 * only the button that matches the ViewBag approval status. The script also posts the serialized
 * form to the Home Process action, then reports the result, may redirect to the absence PDF print,
 * and reloads the waiting-operations grid. The form itself goes through a tag helper execution
 * context taken from the lazily built scope manager, with form, end-of-form and Kendo validator
 * helpers attached before it runs. The view engine sets the injected Localizer, Url and Html
 * properties before rendering.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.Localization;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.Objects.Enums;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.Approval;
    using ObreVio.Objects.Domain.Employee;
    using ObreVio.Objects.Domain.Organization;
    #line 1 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\_ViewImports.cshtml"
    using System.Linq

#line default
#line hidden
;
    using System;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.Localization;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.Objects.Enums;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.Approval;
    using ObreVio.Objects.Domain.Employee;
    using ObreVio.Objects.Domain.Organization;
    #line 2 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"

#line default
#line hidden
    using ObreVio.Objects.Enums;
    using Microsoft.AspNetCore.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Html;
    using System.Buffers;
    using System.Threading.Tasks;
    /// <summary>
    /// Each attribute records a hash algorithm, a hash and the source path of the view, so the
    /// hosting layer can match this class to its view source files.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"6c2cf876695363cee25aa8454f3814164ccf64ae096441793c67c116a3abf4ab", @"/Views/Home/Process.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_Process : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Approval.ApprovalInsDetailDTO>
    {
        /// <summary>
        /// The id "ProcessForm" is what the inline script passes to $('#ProcessForm').serialize(),
        /// so the script only finds the form if these two names stay the same.
        /// </summary>
        private static readonly Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new Microsoft.AspNetCore.Html.HtmlString("ProcessForm"), Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// A single runner is reused for the one form element rendered by ExecuteAsync.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// The scope manager is created on first use and then cached. It is built from the page's
        /// Start/EndTagHelperWritingScope, so Begin and End can push and pop output buffers around
        /// tag helper content.
        /// </summary>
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
        /// <summary>
        /// These helper fields are filled each time ExecuteAsync runs, just before they are added
        /// to the form's execution context.
        /// </summary>
        private Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the dialog in one pass: script, modal header, the tag-helper form with hidden
        /// fields, editor and description, then the footer buttons. The order of the Write calls is
        /// the order of the markup, so moving a call moves the HTML it writes.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 4 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
  
    // An empty layout makes the view render as a bare fragment, ready to be placed inside a modal,
    // not as a full page.
    Layout = "";
    // approvalStatus is dynamic and is written straight into the script as a JavaScript literal.
    // For example, a status equal to (int)ApprovalStatusEnum.Approved yields "if (n == n)" with
    // the same number on both sides, which shows the Approve button.
    var approvalStatus = ViewBag.ApprovalStatus;
    // Used below as the editor template name for ProcessObject, so the caller decides which
    // partial editor renders the object.
    string processObjectType = ViewBag.ProcessObjectType;

#line default
#line hidden
            // BeginContext/EndContext pairs mark the source position and length of each chunk, and
            // whether it is literal text, for the framework's instrumentation. They do not change
            // the output.
            BeginContext(286, 131, true);
            // Both buttons start hidden. If the status equals neither Approved nor Rejected,
            // neither button is shown and the dialog can only be aborted.
            WriteLiteral("\r\n    <script>\r\n\r\n    $(document).ready(function ($) {\r\n        $(\"#Approve\").hide();\r\n        $(\"#Reject\").hide();\r\n\r\n        if (");
            EndContext();
            BeginContext(418, 14, false);
#line 10 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
       Write(approvalStatus);

#line default
#line hidden
            EndContext();
            BeginContext(432, 4, true);
            WriteLiteral(" == ");
            EndContext();
            BeginContext(438, 41, false);
            // The enum is cast to int so the script compares two numbers. Writing the enum itself
            // would output its name and break the comparison.
            Write((int)ApprovalStatusEnum.Approved);
            EndContext();
            BeginContext(480, 55, true);
            WriteLiteral(")\r\n            $(\"#Approve\").show();\r\n        else if (");
            EndContext();
            BeginContext(536, 14, false);
#line 12 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
       Write(approvalStatus);

#line default
#line hidden
            EndContext();
            BeginContext(550, 4, true);
            WriteLiteral(" == ");
            EndContext();
            BeginContext(556, 40, false);
#line 12 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                                    Write((int)ApprovalStatusEnum.Rejected);

#line default
#line hidden
            EndContext();
            BeginContext(597, 116, true);
            // ProcessAction is the single handler for both buttons, and it sends one AJAX request.
            WriteLiteral(")\r\n            $(\"#Reject\").show();\r\n    });\r\n\r\n    function ProcessAction() {\r\n        $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(714, 29, false);
#line 17 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
              // Url.Action resolves the route for Home/Process on the server. The processType
              // query string is then appended in the script.
              Write(Url.Action("Process", "Home"));

#line default
#line hidden
            EndContext();
            BeginContext(743, 22, true);
            WriteLiteral("\' + \'?processType=\' + ");
            EndContext();
            BeginContext(766, 14, false);
#line 17 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                                                               // processType carries the ViewBag status, not the
                                                               // button that was clicked. The server's choice of
                                                               // action therefore depends only on the status the
                                                               // view was rendered with.
                                                               Write(approvalStatus);

#line default
#line hidden
            EndContext();
            BeginContext(780, 333, true);
            // A POST with caching turned off sends the serialized hidden fields and description.
            // On success the script closes the window first, then shows a notification based on
            // result.IsSuccessful and result.Message.
            WriteLiteral(@",
            type: 'POST',
            cache: false,
            data: $('#ProcessForm').serialize(),
            success: function (result) {
                closeWindow();

                if (result.IsSuccessful) {
                    notification.show({ message: result.Message }, ""success"");

                    if (");
            EndContext();
            BeginContext(1114, 14, false);
#line 26 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                   Write(approvalStatus);

#line default
#line hidden
            EndContext();
            BeginContext(1128, 4, true);
            WriteLiteral(" == ");
            EndContext();
            BeginContext(1134, 41, false);
#line 26 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                                           Write((int)ApprovalStatusEnum.Approved);

#line default
#line hidden
            EndContext();
            BeginContext(1176, 35, true);
            WriteLiteral(" && result.InfoMessage != null && \'");
            EndContext();
            BeginContext(1213, 49, false);
#line 26 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                                                                                                    // The server-side AbsenceFormAutomaticPrint setting
                                                                                                    // is written inside quotes, so the script compares
                                                                                                    // it as a string. The redirect happens only when all
                                                                                                    // three checks pass: the status is Approved,
                                                                                                    // result.InfoMessage is non-null, and the setting's
                                                                                                    // text equals 'RequestApproval'.
                                                                                                    Write(SettingsHelper.Instance.AbsenceFormAutomaticPrint);

#line default
#line hidden
            EndContext();
            BeginContext(1263, 70, true);
            WriteLiteral("\' == \'RequestApproval\') {\r\n                        window.location = \'");
            EndContext();
            BeginContext(1334, 44, false);
#line 27 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                                       // The print URL becomes the PrintReport route plus "?id=" +
                                       // InfoMessage + "&contentType=" + the enum name.
                                       // InfoMessage is used as the document id here.
                                       Write(Url.Action("PrintReport", "AbsenceDocument"));

#line default
#line hidden
            EndContext();
            BeginContext(1378, 48, true);
            WriteLiteral("?id=\' + result.InfoMessage + \'&contentType=\' + \'");
            EndContext();
            BeginContext(1427, 25, false);
#line 27 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                                                                                                                                    // Unlike the status comparisons, this writes the
                                                                                                                                    // enum by name, so contentType receives "Pdf" and
                                                                                                                                    // not its numeric value.
                                                                                                                                    Write(ReportContentTypeEnum.Pdf);

#line default
#line hidden
            EndContext();
            BeginContext(1452, 924, true);
            // The grid reload sits inside the success callback, so it runs whether
            // result.IsSuccessful is true or false, but not on a transport error, which only
            // raises an alert with errorThrown.
            WriteLiteral(@"';
                    }
                }
                else {
                    notification.show({ message: result.Message }, ""error"");
                }

                var grid = $(""#waitingOperationsGrid"").data(""kendoGrid"");
                grid.dataSource.read();
            }
            ,
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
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
            BeginContext(2376, 1614, false);
            // Begin opens a new writing scope for the form element. The async lambda is the form's
            // child content, and it runs only when the output content is requested.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "6c2cf876695363cee25aa8454f3814164ccf64ae096441793c67c116a3abf4ab11652", async() => {
                BeginContext(2422, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2441, 33, false);
                // Each HiddenFor writes an input named after the model property with its current
                // value. These inputs let serialize() send the step's identity and settings back
                // to Process unchanged.
                Write(Html.HiddenFor(model => model.Id));
                EndContext();
                BeginContext(2474, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2493, 41, false);
                Write(Html.HiddenFor(model => model.EmployeeId));
                EndContext();
                BeginContext(2534, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2553, 45, false);
                Write(Html.HiddenFor(model => model.AppInsMasterId));
                EndContext();
                BeginContext(2598, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2617, 38, false);
                Write(Html.HiddenFor(model => model.OrderNo));
                EndContext();
                BeginContext(2655, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2674, 45, false);
                Write(Html.HiddenFor(model => model.ApprovalTypeId));
                EndContext();
                BeginContext(2719, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2738, 46, false);
                Write(Html.HiddenFor(model => model.ProcessObjectId));
                EndContext();
                BeginContext(2784, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2803, 44, false);
                Write(Html.HiddenFor(model => model.ProcessTypeId));
                EndContext();
                BeginContext(2847, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2866, 53, false);
                Write(Html.HiddenFor(model => model.StepCreationDateString));
                EndContext();
                BeginContext(2919, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2938, 37, false);
                Write(Html.HiddenFor(model => model.RoleId));
                EndContext();
                BeginContext(2975, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(2994, 46, false);
                Write(Html.HiddenFor(model => model.SubstitueRoleId));
                EndContext();
                BeginContext(3040, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(3059, 45, false);
                Write(Html.HiddenFor(model => model.IsRemainderSet));
                EndContext();
                BeginContext(3104, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(3123, 48, false);
                Write(Html.HiddenFor(model => model.RemainderDuration));
                EndContext();
                BeginContext(3171, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(3190, 45, false);
                Write(Html.HiddenFor(model => model.InformEmployee));
                EndContext();
                BeginContext(3235, 115, true);
                WriteLiteral("\r\n\r\n\r\n                <div id=\"ProcessGroup\">\r\n                    <div class=\"form-row\">\r\n                        ");
                EndContext();
                BeginContext(3351, 55, false);
                // EditorFor looks up a template named by processObjectType for ProcessObject. The
                // markup inside ProcessGroup therefore changes with the object type the caller
                // passes.
                Write(Html.EditorFor(m => m.ProcessObject, processObjectType));
                EndContext();
                BeginContext(3406, 162, true);
                WriteLiteral("\r\n                    </div>\r\n                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-12\">\r\n                            ");
                EndContext();
                BeginContext(3569, 125, false);
                // The label text comes from the localizer key "Description", with the placeholder
                // below from "PleaseEnterDescription". A missing key shows up as whatever
                // Localizer.Get returns for it.
                Write(Html.LabelFor(m => m.Description, Localizer.Get("Description"), new { @class = "data-display-label" }));
                EndContext();
                BeginContext(3694, 30, true);
                WriteLiteral("\r\n                            ");
                EndContext();
                BeginContext(3725, 158, false);
                // The textarea is bound to Description, so its name matches the property and the
                // text the user types is part of the serialized POST data.
                Write(Html.HrKendo()
                      .TextAreaFor(m => m.Description, 0, 0, new { @class = "k-textarea control-form", placeholder = Localizer.Get("PleaseEnterDescription") }));
                EndContext();
                BeginContext(3883, 100, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n\r\n            ");
                EndContext();
            }
            );
            // Helpers are created and added in this order, the form helper first, and the
            // execution context runs them in the order they were added.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Enabling the Kendo validator also records kendo-validator as a bound attribute on
            // the element, so the validator helper processes this form.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // The runner lets every attached helper process the form element before its output is
            // read.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no helper replaced the content, the child-content lambda is run now, which writes
            // the hidden fields and editors into the form.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished form tag, attributes and content. End then restores the previous
            // execution context so later output is written outside the form.
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(3990, 128, true);
            // The Abort button closes the modal through data-dismiss and never sends a request.
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(4119, 29, false);
#line 92 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                                                                      Write(Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(4148, 111, true);
            // Approve and Reject both call ProcessAction. Only one of them is visible at a time,
            // chosen by the ready handler from approvalStatus.
            WriteLiteral("</button>\r\n            <button id=\"Approve\" type=\"button\" onclick=\"ProcessAction()\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(4260, 31, false);
#line 93 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                                                                                          Write(Localizer.Get("Approve"));

#line default
#line hidden
            EndContext();
            BeginContext(4291, 110, true);
            WriteLiteral("</button>\r\n            <button id=\"Reject\" type=\"button\" onclick=\"ProcessAction()\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(4402, 30, false);
#line 94 "E:\GarneTiaMain\GarneTiaHumanResources\UI\Views\Home\Process.cshtml"
                                                                                          Write(Localizer.Get("Reject"));

#line default
#line hidden
            EndContext();
            BeginContext(4432, 45, true);
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998

        /// <summary>
        /// The view engine sets each injected property before ExecuteAsync. Localizer supplies
        /// every visible label in the dialog through Get.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url is used to build both the Process POST address and the PrintReport redirect address.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to ApprovalInsDetailDTO, which lets the HiddenFor, EditorFor and LabelFor
        /// lambdas name the model's properties.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Approval.ApprovalInsDetailDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
