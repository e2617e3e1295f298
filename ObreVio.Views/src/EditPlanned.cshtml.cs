/*
 * Renders a modal dialog for editing a planned leave from a LeaveDTO model. ExecuteAsync writes an
 * inline script block and the dialog shell, then builds a form with id LeaveForm that posts to
 * AddAbsenteeRequestFromAbsenteePlan with the model's LeaveId. It hands RenderFormContentAsync to
 * the tag helper scope as the form's body, so the fields are written inside the form tag. After
 * the form it writes a footer with Delete, Abort and DoRequest buttons. In the browser, DoRequest
 * calls validateLeave, which posts the serialized form to ValidateLeave and submits the form only
 * when the reply is empty; any other reply is shown or opens a warning popup. The injected
 * Localizer, Url and Html properties supply every label, endpoint URL and input control.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI.Extensions;
    /// <summary>
    /// Each attribute pairs a SHA256 checksum with the source path it covers, so the hosting
    /// runtime can match this class to the view files.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"648a6fcb60a744dd2e2529f6432cccfcf21044da216f139cd95daf01a042ad02", @"/Views/Leave/EditPlanned.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_EditPlanned : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.LeaveDTO>
    {
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        /// <summary>
        /// Holds the tag helper context for the element being rendered. Begin assigns it and End
        /// restores the enclosing one, so it is only meaningful between those two calls.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        /// <summary>
        /// Runs the process step of every tag helper added to the current execution context.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created lazily on first use. It is wired to the page's writing-scope callbacks so a tag
        /// helper's body content is buffered instead of being written straight to the response.
        /// </summary>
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
        /// <summary>
        /// Per-render tag helper instances for the single form element; each is replaced by
        /// CreateTagHelper on every ExecuteAsync call.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        /// <summary>
        /// The client script looks up the form by this LeaveForm id to serialize and submit it, so
        /// the id must match the selectors in the script block.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("LeaveForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Its value also sets FormTagHelper.Method, so the form posts rather than using GET.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole dialog in document order: the script, the opening modal markup, the
        /// form with its fields, then the footer buttons.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // An empty layout makes the view render as a bare fragment, which suits content loaded
            // into a modal rather than a full page.
            Layout = string.Empty;
            // Each BeginContext/EndContext pair brackets one write with its source offset and
            // length; the flag is true for literal text and false for evaluated expressions.
            BeginContext(84, 228, true);
            // calculateDuration reads the begin date, back-to-work date and absence type from
            // their inputs and posts them. The URL written next lands inside the open quote of
            // $.post, so the literal split points must stay where they are.
            WriteLiteral("\r\n<script>\r\n    function calculateDuration() {\r\n        var beginDate = $(\'#BeginDate\').val();\r\n        var backToWorkDate = $(\'#BackToWorkDate\').val();\r\n        var absenceTypeId = $(\'#AbsenceTypeId\').val();\r\n\r\n        $.post(\'");
            EndContext();
            BeginContext(314, 34, false);
            Write(Url.Action("GetDuration", "Leave"));
            EndContext();
            BeginContext(349, 276, true);
            // On success the Duration box gets result.Duration. On failure the localized error
            // text is put into the validate_message span.
            WriteLiteral("\', { absenceTypeId: absenceTypeId, beginDate: beginDate, backToWorkDate: backToWorkDate })\r\n            .done(function (result) {\r\n                $(\'#Duration\').val(result.Duration);\r\n            }).fail(function (e) {\r\n                $(\'#validate_message\')[0].innerHTML = \'");
            EndContext();
            BeginContext(626, 56, false);
            // Html.Raw writes the localized text without HTML encoding, directly into the
            // single-quoted script string.
            Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));
            EndContext();
            BeginContext(682, 98, true);
            WriteLiteral("\';\r\n            });\r\n    }\r\n\r\n    function validateLeave() {\r\n        $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(781, 36, false);
            Write(Url.Action("ValidateLeave", "Leave"));
            EndContext();
            BeginContext(817, 276, true);
            // validateLeave posts the serialized LeaveForm with caching off and branches on the
            // reply text. The first branch runs when the reply contains AlertAndContinueProcess.
            WriteLiteral("\',\r\n            type: \'POST\',\r\n            data: $(\'#LeaveForm\').serialize(),\r\n            cache: false,\r\n            success: function (message) {\r\n                if (message.indexOf(\"AlertAndContinueProcess\") > -1) {\r\n                    HRPopup.Show(\"MaxControlWarning\", \'");
            EndContext();
            BeginContext(1094, 40, false);
            // The popup URL gets a tabIndex=0 query string appended in script. The popup opens at
            // 390 by 250.
            Write(Url.Action("MaxControlWarning", "Leave"));
            EndContext();
            BeginContext(1134, 650, true);
            // A non-empty reply without the marker is shown as the validation message. Only an
            // empty reply clears the message and submits the form. deletePlan reads the text of
            // the leave-id-holder element and opens a popup on DeletePlan with ?id= appended.
            WriteLiteral("\' + \'?\' + \'tabIndex=0\', \'\', 390, 250);\r\n                } else if (message != \"\") {\r\n                    $(\'#validate_message\')[0].innerHTML = message;\r\n                } else {\r\n                    $(\'#validate_message\')[0].innerHTML = \"\";\r\n                    $(\'#LeaveForm\').submit();\r\n                }\r\n            }\r\n            ,\r\n            error: function (jqXHR, textStatus, errorThrown) {                \r\n                $(\'#validate_message\')[0].innerHTML = errorThrown;\r\n            }\r\n        });\r\n    }\r\n\r\n    function deletePlan() {\r\n        var planId = $(\"#leave-id-holder\").text();\r\n        HRPopup.Show(\"delete-absentee-plan\", \'");
            EndContext();
            BeginContext(1785, 33, false);
            Write(Url.Action("DeletePlan", "Leave"));
            EndContext();
            BeginContext(1818, 991, true);
            // beginDateChanged sets the return date to the begin date plus 86400000 ms, one day,
            // so a begin on day N gives a return on day N+1, then recalculates the duration.
            // doAfterMaxControl submits the form with no further validation. The modal header and
            // the start of the body follow.
            WriteLiteral("\' + \"?id=\" + planId,\"\", 390, \"226\");\r\n\r\n    }\r\n\r\n    function beginDateChanged() {\r\n        var datepicker = $(\'#BeginDate\').data(\'kendoDatePicker\');\r\n        var date = datepicker.value();\r\n        var myDate = new Date();\r\n        \r\n        myDate.setTime(date.getTime() + 1 * 86400000);\r\n        var returndate = $(\'#BackToWorkDate\').data(\'kendoDatePicker\');\r\n        returndate.value(myDate);\r\n         \r\n        calculateDuration();\r\n    }\r\n    function doAfterMaxControl() {\r\n        $(\'#LeaveForm\').submit();\r\n    }\r\n</script>\r\n\r\n<div class=\"modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom\" role=\"document\">\r\n\r\n    <div class=\"modal-content\">\r\n        <div class=\"modal-header\">\r\n            <h5 class=\"modal-title\"></h5>\r\n            <button type=\"button\" class=\"close\" data-dismiss=\"modal\" aria-label=\"Close\">\r\n                <span aria-hidden=\"true\">&times;</span>\r\n            </button>\r\n        </div>\r\n        <div class=\"modal-body\">\r\n            ");
            EndContext();
            BeginContext(2809, 8113, false);
            // Opens a scope for the form element under a unique id. The lambda renders the fields
            // only when the output content is requested after the helpers run.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "648a6fcb60a744dd2e2529f6432cccfcf21044da216f139cd95daf01a042ad0210047", async() => {
                await RenderFormContentAsync();
            }
            );
            // Three helpers are attached to the same form element: the MVC form helper, the
            // end-of-form renderer and the Kendo validator.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            // Adds id="LeaveForm" as a plain HTML attribute, so it passes through to the output
            // unchanged.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Enables the Kendo validator and records it as the kendo-validator attribute on the
            // element.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // The action attribute is built from one value: the URL for
            // AddAbsenteeRequestFromAbsenteePlan with route value id set to Model.LeaveId. A
            // LeaveId of 42 gives id = 42 in the route values.
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            AddHtmlAttributeValue("", 2861, Url.Action("AddAbsenteeRequestFromAbsenteePlan", "Leave", new { id = Model.LeaveId }), 2861, 98, false);
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            // Runs the helpers first. If none of them replaced the content, SetOutputContentAsync
            // invokes the body callback so RenderFormContentAsync writes the fields.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // The form output is written before End, because End pops this scope and restores the
            // previous context.
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(10922, 182, true);
            // The Delete button only calls deletePlan in script; no form submission happens here.
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <div class=\"flex-column\">\r\n                <button type=\"button\" class=\"k-danger k-button\" onclick=\"deletePlan()\">");
            EndContext();
            BeginContext(11105, 30, false);
            Write(Localizer.Get("Delete"));
            EndContext();
            BeginContext(11135, 157, true);
            // Abort closes the modal through data-dismiss and sends nothing.
            WriteLiteral("</button>\r\n            </div>\r\n            <div class=\"flex-column text-right\">\r\n                <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(11293, 29, false);
            Write(Localizer.Get("Abort"));
            EndContext();
            BeginContext(11322, 102, true);
            // This button is type="button", so clicking it never submits directly; validateLeave
            // decides whether LeaveForm is submitted.
            WriteLiteral("</button><button type=\"button\" onclick=\"validateLeave()\" formmethod=\"post\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(11425, 33, false);
            Write(Localizer.Get("DoRequest"));
            EndContext();
            BeginContext(11458, 71, true);
            WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Writes the body of LeaveForm. It is called only from the body callback in ExecuteAsync,
        /// so its output always falls between the form's start and end tags.
        /// </summary>
        private async System.Threading.Tasks.Task RenderFormContentAsync()
        {
            BeginContext(2975, 60, true);
            // deletePlan reads the text of this hidden span to get the plan id.
            WriteLiteral("\r\n                <span class=\"d-none\" id=\"leave-id-holder\">");
            EndContext();
            BeginContext(3036, 13, false);
            Write(Model.LeaveId);
            EndContext();
            BeginContext(3049, 25, true);
            WriteLiteral("</span>\r\n                ");
            EndContext();
            BeginContext(3075, 29, false);
            // DailyHourly is always posted as 0 from this form.
            Write(Html.Hidden("DailyHourly", 0));
            EndContext();
            BeginContext(3104, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(3123, 62, false);
            // This hidden input also has id leave-id-holder. jQuery's id selector returns the
            // first match, which is the span above because it comes earlier in the document.
            Write(Html.HiddenFor(i => i.LeaveId, new { id = "leave-id-holder" }));
            EndContext();
            BeginContext(3185, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(3204, 40, false);
            // These hidden fields carry model values through both the serialized ValidateLeave
            // call and the final form post.
            Write(Html.HiddenFor(i => i.AbsenceTypeIdTemp));
            EndContext();
            BeginContext(3244, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(3263, 37, false);
            Write(Html.HiddenFor(i => i.EmployeeIdTemp));
            EndContext();
            BeginContext(3300, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(3319, 36, false);
            Write(Html.HiddenFor(i => i.RequestedDays));
            EndContext();
            BeginContext(3355, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(3374, 37, false);
            Write(Html.HiddenFor(i => i.RequestedHours));
            EndContext();
            BeginContext(3411, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(3430, 44, false);
            Write(Html.HiddenFor(i => i.RequestedDurationType));
            EndContext();
            BeginContext(3474, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(3493, 38, false);
            Write(Html.HiddenFor(i => i.RequestedMinute));
            EndContext();
            BeginContext(3531, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(3550, 29, false);
            Write(Html.HiddenFor(i => i.IsPlan));
            EndContext();
            BeginContext(3579, 216, true);
            WriteLiteral("\r\n\r\n                <span class=\"k-tooltip-validation\" id=\"validate_message\"></span>\r\n                <div class=\"form-group\">\r\n                    <div class=\"form-check form-check-inline\">\r\n                        ");
            EndContext();
            BeginContext(3796, 154, false);
            // The Request option (value 1) is disabled and the Plan option (value 2) is
            // pre-checked, so TypeId can only be posted as Plan.
            Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Request")).Value("1").HtmlAttributes(new { @class = "control-form" }).Enable(false));
            EndContext();
            BeginContext(3950, 118, true);
            WriteLiteral("\r\n                    </div>\r\n                    <div class=\"form-check form-check-inline\">\r\n                        ");
            EndContext();
            BeginContext(4069, 151, false);
            Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Plan")).Value("2").HtmlAttributes(new { @class = "control-form" }).Checked(true));
            EndContext();
            BeginContext(4220, 219, true);
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-6\">\r\n                        <label for=\"AbsenceTypeId\" class=\"required\">");
            EndContext();
            BeginContext(4440, 35, false);
            Write(Localizer.Get("AbsenceType"));
            EndContext();
            BeginContext(4475, 36, true);
            WriteLiteral("</label>\r\n\r\n                        ");
            EndContext();
            BeginContext(4513, 1572, false);
            // The absence type combobox loads from AbsenceTypeLookUp with server-side filtering
            // and is disabled. calculateDuration still reads its value through jQuery.
            Write(Html.Kendo().ComboBoxFor(i => i.AbsenceTypeId).Filter(FilterType.Contains).DataTextField("Name").DataValueField("AbsenceTypeId").DataSource(source =>
                            {
                                source.Read(read => read.Action("AbsenceTypeLookUp", "Leave")).ServerFiltering(true);
                            }).Enable(false).HtmlAttributes(new { @class = "control-form" }).Events(e => e.Close("resetCombobox")).NoDataTemplate(Localizer.Get("NoDataFound")));
            EndContext();
            BeginContext(6086, 215, true);
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-4\">\r\n                        <label for=\"BeginDate\" class=\"required\">");
            EndContext();
            BeginContext(6302, 40, false);
            Write(Localizer.Get("AbsenceBeginDate"));
            EndContext();
            BeginContext(6342, 34, true);
            WriteLiteral("</label>\r\n                        ");
            EndContext();
            BeginContext(6377, 232, false);
            // Changing the begin date runs beginDateChanged, which moves the return date and
            // recalculates the duration.
            Write(Html.HrKendo().DatePickerFor(i => i.BeginDate).HtmlAttributes(new { @class = "control-form" }).Events(e => e.Change("beginDateChanged")));
            EndContext();
            BeginContext(6609, 236, true);
            WriteLiteral("\r\n                        <span class=\"k-invalid-msg\" data-for=\"BeginDate\"></span>\r\n                    </div>\r\n                    <div class=\"form-group col-lg-4\">\r\n                        <label for=\"BackToWorkDate\" class=\"required\">");
            EndContext();
            BeginContext(6846, 38, false);
            Write(Localizer.Get("BackToWorkDate"));
            EndContext();
            BeginContext(6884, 34, true);
            WriteLiteral("</label>\r\n                        ");
            EndContext();
            BeginContext(6919, 225, false);
            // Changing the return date only recalculates the duration; the begin date is left
            // untouched.
            Write(Html.HrKendo().DatePickerFor(i => i.BackToWorkDate).HtmlAttributes(new { @class = "control-form" }).Events(e => e.Change("calculateDuration")));
            EndContext();
            BeginContext(7144, 262, true);
            WriteLiteral("\r\n                        <span class=\"k-invalid-msg\" data-for=\"BackToWorkDate\"></span>\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-4\">\r\n                        ");
            EndContext();
            BeginContext(7407, 64, false);
            Write(Html.LabelFor(i => i.Duration, Localizer.Get("Duration")));
            EndContext();
            BeginContext(7471, 81, true);
            WriteLiteral("\r\n                        <div class=\"input-group\">\r\n                            ");
            EndContext();
            BeginContext(7553, 110, false);
            // Because of the disabled HTML attribute, the browser omits this input from form
            // submission and from jQuery serialize. The duration shown here is for display, and
            // RequestedDays, RequestedHours and RequestedMinute travel in the hidden fields.
            Write(Html.HrKendo().TextBoxFor(i => i.Duration).HtmlAttributes(new { @class = "form-control", disabled = "true" }));
            EndContext();
            BeginContext(7663, 127, true);
            WriteLiteral("\r\n                            <div class=\"input-group-append\">\r\n                                <span class=\"input-group-text\">");
            EndContext();
            BeginContext(7791, 27, false);
            // RequestedDurationType is printed as the unit suffix beside the duration box.
            Write(Model.RequestedDurationType);
            EndContext();
            BeginContext(7818, 284, true);
            WriteLiteral("</span>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-6\">\r\n                        <label for=\"SubstituteEmployeeId\">");
            EndContext();
            BeginContext(8103, 42, false);
            Write(Localizer.Get("SubstituteEmployee"));
            EndContext();
            BeginContext(8145, 34, true);
            WriteLiteral("</label>\r\n                        ");
            EndContext();
            BeginContext(8181, 1534, false);
            // The substitute list loads from EmployeeLookUp with server filtering off, so the
            // Contains filter runs in the browser over the loaded items.
            Write(Html.Kendo().ComboBoxFor(i => i.SubstituteEmployeeId).HtmlAttributes(new { data_placeholder = Localizer.Get("EnterSubstituteEmployee"), @class = "control-form" }).Filter(FilterType.Contains).DataTextField("FullName").DataValueField("EmployeeId").DataSource(source =>
                                                                    {
                                                                        source.Read(read => read.Action("EmployeeLookUp", "Employee")).ServerFiltering(false);
                                                                    }).Events(e => e.Close("resetCombobox")).NoDataTemplate(Localizer.Get("NoDataFound")));
            EndContext();
            BeginContext(9716, 118, true);
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-group\">\r\n                    ");
            EndContext();
            BeginContext(9835, 76, false);
            Write(Html.LabelFor(i => i.AbsenteeReason, Localizer.Get("AbsenteeReason")));
            EndContext();
            BeginContext(9911, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            BeginContext(9934, 158, false);
            Write(Html.HrKendo().TextAreaFor(i => i.AbsenteeReason, 0, 0, new { @class = "k-textarea control-form", placeholder = Localizer.Get("EnterAbsenteeReason") }));
            EndContext();
            BeginContext(10092, 147, true);
            WriteLiteral("\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-4\">\r\n                        ");
            EndContext();
            BeginContext(10240, 80, false);
            Write(Html.LabelFor(i => i.PhoneDuringLeave, Localizer.Get("PhoneDuringLeave")));
            EndContext();
            BeginContext(10320, 26, true);
            WriteLiteral("\r\n                        ");
            EndContext();
            BeginContext(10347, 158, false);
            // Phone and address placeholders come from the localizer, like every other label on
            // the form.
            Write(Html.HrKendo().TextBoxFor(i => i.PhoneDuringLeave).HtmlAttributes(new { placeholder = Localizer.Get("EnterYourPhoneNumber"), @class = "control-form" }));
            EndContext();
            BeginContext(10505, 150, true);
            WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-group\">\r\n                    <label for=\"AddressDuringLeave\">");
            EndContext();
            BeginContext(10656, 31, false);
            Write(Localizer.Get("Address"));
            EndContext();
            BeginContext(10687, 30, true);
            WriteLiteral("</label>\r\n                    ");
            EndContext();
            BeginContext(10718, 157, false);
            Write(Html.HrKendo().TextBoxFor(i => i.AddressDuringLeave).HtmlAttributes(new { placeholder = Localizer.Get("EnterYourAddress"), @class = "control-form" }));
            EndContext();
            BeginContext(10875, 40, true);
            WriteLiteral("\r\n                </div>\r\n\r\n            ");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected before ExecuteAsync runs. Localizer supplies every visible string and the
        /// script's error text.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds every endpoint written into the script and the form action, so route changes
        /// to those actions surface here.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to LeaveDTO, which lets the lambda-based helpers bind field names and ids
        /// to model properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Absentee.LeaveDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
