/*
 * Renders the modal dialog for entering an absence for a team member, either as a leave request or
 * as an absence plan, along with the browser script that drives it. ExecuteAsync writes the script
 * first, then the modal shell. The script has integer values of Leaveprocess members, localized
 * messages and action URLs spliced in. The form body is produced through the form tag helpers. In
 * the browser, the shared variable selectedTypeId decides which of the two input groups is shown
 * and validated. Date, time and absence type events recompute dates and durations, partly by
 * calling the GetDuration action. Submitting goes through validateLeave, which runs the client
 * validator, then ValidateLeaveWithRoot or ValidatePlan, and posts the form to AddForMyTeam when
 * the server replies with an empty message.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Html;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.B2E.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using ObreVio.Objects.Domain.Absentee;

    /// <summary>
    /// The page renders with LeaveAddForMyTeamRootDTO as its model.
    /// Model.MyTeamAbsenteeRequestFilter is dereferenced for MaxLevel inside the script on every
    /// render, so it must be non-null even when the team-level dropdowns are not shown. Its Levels
    /// list is read only inside the branches guarded by the session flag.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"dcded5edefa58e3db8d0dec267456c97adf53af080c78a6b337109933ee88cbc", @"/Views/Leave/AddForMyTeam.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_AddForMyTeam : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.LeaveAddForMyTeamRootDTO>
    {
        /// <summary>
        /// Shared, immutable id attribute for the form element. The script depends on this exact
        /// id: validateLeave builds the kendoValidator from it, serializes it and submits it, and
        /// doAfterMaxControl submits it. Renaming it here without changing those selectors breaks
        /// validation and submission without any error on the server side.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("AddLeaveForMyTeamForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Static method attribute holding post. Its Value is copied into FormTagHelper.Method
        /// before the helpers run, and it is also added to the context as a helper attribute. One
        /// instance is reused by every render because it holds no per-request state.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Execution context of the form element being rendered. The scope manager's Begin assigns
        /// it, and it then collects the three helpers and the form's attributes. After the form
        /// output is written, End replaces it with the enclosing context.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every helper added to the current execution context. Each page instance has one
        /// runner, and it is used once per render, for the form element.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created on first access and reused afterwards. The StartTagHelperWritingScope and
        /// EndTagHelperWritingScope callbacks let the form body lambda write into its own buffer
        /// instead of straight into the page output. That buffer is how the helpers receive the
        /// form body as child content.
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
        /// The three helpers attached to the single form element. Each one is created through
        /// CreateTagHelper near the end of ExecuteAsync on every render, so these fields hold only
        /// the current render's instances.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the response in one pass: the client script, the modal header, the form, then the
        /// footer buttons. Most output is literal text. The interleaved Write calls insert enum
        /// integers, localized strings and URLs, and those values are HTML-encoded unless wrapped
        /// in Html.Raw. BeginContext and EndContext bracket each chunk with its position, length
        /// and a literal flag for instrumentation; they do not change the text produced.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(0, 1, true);
            // Writes a byte order mark character ahead of the script block.
            WriteLiteral("\uFEFF");
            EndContext();
            Layout = string.Empty;
            BeginContext(154, 2762, true);
            // Script state: selectedTypeId is 1 while the Request group is active and 2 for the
            // Plan group, and every later function branches on it. On load the Plan group and the
            // hour and minute inputs are hidden. The three plan inputs get data-validate set to
            // false, so the kendoValidator in validateLeave leaves out fields the user cannot see.
            // AbsenceTypeChanged always flips the visible group and the data-validate flags
            // together. Changing only one would let hidden inputs block submission or leave
            // visible ones unchecked.
            WriteLiteral(@"
<script>
    var selectedTypeId = 1;

    $(document).ready(function ($) {
        $(""#AbsenteeRequestGroup"").show();
        $(""#AbsenteePlanGroup"").hide();
        $('#beginTimeElement').hide();
        $('#backToWorkTimeElement').hide();
        $('#minuteElement').hide();
        //İlk açılışta Plan kapalı geldiğinden validate'i false yapılıyor
        $('#AbsenteePlanDTO_PlanBeginDate').attr('data-validate', 'false');
        $('#AbsenteePlanDTO_PlanEndDate').attr('data-validate', 'false');
        $('#AbsenteePlanDTO_EmployeeId').attr('data-validate', 'false');
    });

    function AbsenceTypeChanged(typeId) {
        $('.custom-validation-msg').css('display', 'none');
        if (typeId == 1) {
            selectedTypeId = 1;
            $(""#AbsenteeRequestGroup"").show();
            $(""#AbsenteePlanGroup"").hide();
            $('#LeaveDTO_AbsenceTypeId').attr('data-validate', 'true');
            $('#LeaveDTO_BeginDate').attr('data-validate', 'true');
            $('#LeaveDTO");
            // Plan branch of AbsenceTypeChanged, mirroring the request branch. It marks the three
            // plan inputs for validation and the four request inputs as excluded, then hides the
            // request group and shows the plan group. Before either branch runs, every
            // custom-validation message is hidden, so an error left over from the other mode does
            // not stay on screen after switching.
            WriteLiteral("_BackToWorkDate\').attr(\'data-validate\', \'true\');\r\n            $(\'#LeaveDTO_EmployeeId\').attr(\'data-validate\', \'true\');\r\n            $(\'#AbsenteePlanDTO_PlanBeginDate\').attr(\'data-validate\', \'false\');\r\n            $(\'#AbsenteePlanDTO_PlanEndDate\').attr(\'data-validate\', \'false\');\r\n            $(\'#AbsenteePlanDTO_EmployeeId\').attr(\'data-validate\', \'false\');\r\n\r\n        } else if (typeId == 2) {\r\n            selectedTypeId = 2;\r\n            $(\'#AbsenteePlanDTO_PlanBeginDate\').attr(\'data-validate\', \'true\');\r\n            $(\'#AbsenteePlanDTO_PlanEndDate\').attr(\'data-validate\', \'true\');\r\n            $(\'#AbsenteePlanDTO_EmployeeId\').attr(\'data-validate\', \'true\');\r\n            $(\'#LeaveDTO_AbsenceTypeId\').attr(\'data-validate\', \'false\');\r\n            $(\'#LeaveDTO_BeginDate\').attr(\'data-validate\', \'false\');\r\n            $(\'#LeaveDTO_BackToWorkDate\').attr(\'data-validate\', \'false\');\r\n            $(\'#LeaveDTO_EmployeeId\').attr(\'data-validate\', \'false\');\r\n            $(\"#AbsenteeRequestGroup\").hide();\r\n            $(\"#Absente");
            // beginDateChanged picks the begin and end date pickers of the active group, then
            // proposes a back-to-work date. For a request whose DailyHourly kind is DailyPayment,
            // HourInDay or MinuteInHour, the end is set to the same day as the begin. Every other
            // case, including every plan, gets the begin plus 86400000 milliseconds, which is one
            // day. Example: a Monday begin date in plan mode yields a Tuesday end date.
            WriteLiteral(@"ePlanGroup"").show();
        }
    }

    function beginDateChanged() {
        var beginDate;
        var backToWorkDate;

        if (selectedTypeId == 1) {
            beginDate = $('#LeaveDTO_BeginDate').data('kendoDatePicker');
            backToWorkDate = $('#LeaveDTO_BackToWorkDate').data('kendoDatePicker');
        } else if (selectedTypeId == 2) {
            beginDate = $('#AbsenteePlanDTO_PlanBeginDate').data('kendoDatePicker');
            backToWorkDate = $('#AbsenteePlanDTO_PlanEndDate').data('kendoDatePicker');
        }

        var date = beginDate.value();
        var myDate = new Date();
        var dailyHourly = $('#DailyHourly').val();

        if ((dailyHourly == ");
            EndContext();
            BeginContext(2918, 30, false);
         // Writes the enum member as a bare integer into the script, so comparisons with the
         // DailyHourly hidden field follow the server's numbering; renumbering Leaveprocess
         // changes the script without any edit here. jQuery's val() returns a string, and the
         // loose == comparison converts it so the string and the number match.
         Write((int)Leaveprocess.DailyPayment);
            EndContext();
            BeginContext(2949, 33, true);
            WriteLiteral("\r\n             || dailyHourly == ");
            EndContext();
            BeginContext(2984, 30, false);
                         Write((int)Leaveprocess.HourInDay);
            EndContext();
            BeginContext(3015, 33, true);
            WriteLiteral("\r\n             || dailyHourly == ");
            EndContext();
            BeginContext(3050, 36, false);
                         Write((int)Leaveprocess.MinuteInHour);
            EndContext();
            // After setting the end date, the function hides the validation messages of both
            // end-date fields, because the field now holds a value. The getElementById checks skip
            // a message element that is not present in the page. It then calls calculateDuration,
            // so every begin-date change also refreshes the duration.
            BeginContext(3087, 2356, true);
            WriteLiteral(@")
            && selectedTypeId == 1) {

            myDate.setTime(date.getTime());
            backToWorkDate.value(myDate);
         }
         else {
            myDate.setTime(date.getTime() + 1 * 86400000);
            backToWorkDate.value(myDate);
        }
        //BackToWorkDate otomatik set edildiğinden validasyon mesajı kapatılıyor.
        if (document.getElementById(""LeaveDTO.BackToWorkDate_validationMessage"") != null) {
            document.getElementById(""LeaveDTO.BackToWorkDate_validationMessage"").style.display = ""none"";
        }
        if (document.getElementById(""AbsenteePlanDTO.PlanEndDate_validationMessage"") != null) {
            document.getElementById(""AbsenteePlanDTO.PlanEndDate_validationMessage"").style.display = ""none"";
        }
        calculateDuration();
     }

    function calculateDuration() {
        $('#validate_message')[0].innerHTML = """";
        customValidatorHandler(false, '.custom-validation-msg');
        var beginDate;
        var backToWor");
            // calculateDuration clears the message area and reads the active group's inputs twice.
            // val() gives the display text that is sent to GetDuration, and the picker's value()
            // gives Date objects for the order check. For plans the absence type is fixed to 1,
            // matching the single disabled option in the plan group. If the end date is before the
            // begin date, the localized error is shown and the function returns before any request
            // is made.
            WriteLiteral(@"kDate;
        var beginDateFormatted;
        var backToWorkDateFormatted;
        var dailyHourly;
        var absenceTypeId;
        var employeeId;

        if (selectedTypeId == 1) {
            beginDate = $('#LeaveDTO_BeginDate').val();
            beginDateFormatted = $('#LeaveDTO_BeginDate').data('kendoDatePicker').value();
            backToWorkDate = $('#LeaveDTO_BackToWorkDate').val();
            backToWorkDateFormatted = $('#LeaveDTO_BackToWorkDate').data('kendoDatePicker').value();
            absenceTypeId = $('#LeaveDTO_AbsenceTypeId').val();
            employeeId = $('#LeaveDTO_EmployeeId').val();
        } else if (selectedTypeId == 2) {
            beginDate = $('#AbsenteePlanDTO_PlanBeginDate').val();
            beginDateFormatted = $('#AbsenteePlanDTO_PlanBeginDate').data('kendoDatePicker').value();
            backToWorkDate = $('#AbsenteePlanDTO_PlanEndDate').val();
            backToWorkDateFormatted = $('#AbsenteePlanDTO_PlanEndDate').data('kendoDatePicker').value");
            WriteLiteral(@"();
            absenceTypeId = 1; //Sadece yıllık izin
            employeeId = $('#AbsenteePlanDTO_EmployeeId').val();
        }

        dailyHourly = $('#DailyHourly').val();

        if (backToWorkDateFormatted < beginDateFormatted)
        {
            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(5444, 74, false);
            Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));
            EndContext();
            BeginContext(5518, 227, true);
            // Request-only adjustments follow. When the kind is WithOutHour and both dates have
            // the same text, the back-to-work date is moved one day past the begin date.
            // backToWorkDate is then read again so the value sent to GetDuration matches the
            // picker. Example: begin and end both on a Wednesday become Wednesday to Thursday
            // before the duration is requested.
            WriteLiteral("\';\r\n            customValidatorHandler(true, \'.custom-validation-msg\');\r\n            return false;\r\n        }\r\n\r\n        //İzin Talebinde Yapılacak Kontroller\r\n        if (selectedTypeId == 1) {\r\n            if (dailyHourly == ");
            EndContext();
            BeginContext(5747, 29, false);
                         Write((int)Leaveprocess.WithOutHour);
            EndContext();
            BeginContext(5777, 528, true);
            WriteLiteral(@" && beginDate == backToWorkDate) {
                var datepicker = $('#LeaveDTO_BeginDate').data('kendoDatePicker');
                var date = datepicker.value();
                var myDate = new Date();

                myDate.setTime(date.getTime() + 1 * 86400000);
                var returndate = $('#LeaveDTO_BackToWorkDate').data('kendoDatePicker');
                returndate.value(myDate);
                backToWorkDate = $('#LeaveDTO_BackToWorkDate').val();
            }

            if ((dailyHourly == ");
            EndContext();
            BeginContext(6307, 30, false);
                         Write((int)Leaveprocess.DailyPayment);
            EndContext();
            BeginContext(6338, 40, true);
            WriteLiteral("\r\n                    || dailyHourly == ");
            EndContext();
            BeginContext(6380, 30, false);
                                 Write((int)Leaveprocess.HourInDay);
            EndContext();
            BeginContext(6411, 40, true);
            WriteLiteral("\r\n                    || dailyHourly == ");
            EndContext();
            BeginContext(6453, 36, false);
                                 Write((int)Leaveprocess.MinuteInHour);
            EndContext();
            // For DailyPayment, HourInDay and MinuteInHour the opposite rule applies: if the two
            // dates differ, the back-to-work date is set back to the begin date. Together with
            // beginDateChanged, this keeps these kinds on a single day in request mode, whatever
            // end date the user picks. backToWorkDate is read again for the same reason as above.
            BeginContext(6490, 533, true);
            WriteLiteral(@")
                && beginDate != backToWorkDate) {

                var datepicker = $('#LeaveDTO_BeginDate').data('kendoDatePicker');
                var date = datepicker.value();
                var myDate = new Date();

                myDate.setTime(date.getTime());
                var returndate = $('#LeaveDTO_BackToWorkDate').data('kendoDatePicker');
                returndate.value(myDate);
                backToWorkDate = $('#LeaveDTO_BackToWorkDate').val();
            }

            if ((dailyHourly == ");
            EndContext();
            // Minute input visibility is decided after the two adjustments above, so the date
            // comparison uses the corrected values. The minute box is shown only when the request
            // stays within one day and the kind is WithOutHourToMinute, HourInMinute, HourInDay or
            // MinuteInHour; otherwise it is hidden. Plan mode skips this whole block, so the
            // minute box keeps whatever visibility it had.
            BeginContext(7025, 41, false);
                         Write((int)Leaveprocess.WithOutHourToMinute);
            EndContext();
            BeginContext(7067, 40, true);
            WriteLiteral("\r\n                    || dailyHourly == ");
            EndContext();
            BeginContext(7109, 35, false);
                                 Write((int)Leaveprocess.HourInMinute);
            EndContext();
            BeginContext(7145, 40, true);
            WriteLiteral("\r\n                    || dailyHourly == ");
            EndContext();
            BeginContext(7187, 30, false);
                                 Write((int)Leaveprocess.HourInDay);
            EndContext();
            BeginContext(7218, 40, true);
            WriteLiteral("\r\n                    || dailyHourly == ");
            EndContext();
            BeginContext(7260, 36, false);
                                 Write((int)Leaveprocess.MinuteInHour);
            EndContext();
            BeginContext(7297, 225, true);
            WriteLiteral(@")
                && beginDate == backToWorkDate) {

                $('#minuteElement').show();
            }
            else {
                $('#minuteElement').hide();
            }
        }

        $.post('");
            EndContext();
            BeginContext(7524, 34, false);
              // GetDuration on the Leave controller receives both dates as the pickers' display
              // text, plus the absence type id and the employee id. The reply is expected to carry
              // a numeric Duration. The reply fills LeaveDTO_Duration and
              // AbsenteePlanDTO_PlannedDays whichever group is active, but only request mode looks
              // at the sign of the value.
              Write(Url.Action("GetDuration", "Leave"));
            EndContext();
            BeginContext(7559, 635, true);
            // Request-mode reading of Duration: a negative value is an error. -100 zeroes
            // RequestedDays and the duration and shows the AbsenceCannotBeAddedForWeeklyOffDay
            // message; any other negative value shows the date-order message. A positive value is
            // a day count: RequestedDays takes it, RequestedHours becomes 0, and both time pickers
            // are hidden. Zero, or a value that is not a number, falls through to the last branch,
            // which switches the form to hourly entry.
            WriteLiteral("', { absenceTypeId: absenceTypeId, beginDate: beginDate, backToWorkDate: backToWorkDate, employeeId: employeeId })\r\n            .done(function (result) {\r\n                $(\'#LeaveDTO_Duration\').val(result.Duration);\r\n                $(\'#AbsenteePlanDTO_PlannedDays\').val(result.Duration);\r\n\r\n                if (selectedTypeId == 1) {\r\n                    if (result.Duration < 0) {\r\n                        if (result.Duration == -100) {\r\n                            $(\'#LeaveDTO_RequestedDays\').val(0);\r\n                            $(\'#LeaveDTO_Duration\').val(0);\r\n                            $(\'#validate_message\')[0].innerHTML = \'");
            EndContext();
            BeginContext(8195, 69, false);
                                                       Write(Html.Raw(Localizer.Get("AbsenceCannotBeAddedForWeeklyOffDay")));
            EndContext();
            BeginContext(8264, 128, true);
            WriteLiteral("\';\r\n                        }\r\n                        else\r\n                            $(\'#validate_message\')[0].innerHTML = \'");
            EndContext();
            BeginContext(8393, 74, false);
                                                                   Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));
            EndContext();
            BeginContext(8467, 410, true);
            WriteLiteral(@"';
                        customValidatorHandler(true, '.custom-validation-msg');
                    }
                    else if (result.Duration > 0) {
                        $('#LeaveDTO_RequestedDays').val(result.Duration);
                        $('#beginTimeElement').hide();
                        $('#backToWorkTimeElement').hide();
                        $('#durationTypeElement').html('");
            EndContext();
            BeginContext(8878, 37, false);
                                                 Write(Html.Raw(Localizer.Get("Day")));
            EndContext();
            BeginContext(8915, 509, true);
            // Hourly branch: RequestedDays becomes 0, RequestedHours takes the returned value, the
            // begin and end time pickers appear, and the unit label switches to Hour. For the
            // HourInDay kind the duration box is also reset to 0, since that kind records only
            // minutes through endTimeChanged.
            WriteLiteral(@"');
                        $('#LeaveDTO_RequestedHours').val(""0"");
                    }
                    else {
                        $('#LeaveDTO_RequestedDays').val(0);
                        $('#LeaveDTO_RequestedHours').val(result.Duration);
                        $('#beginTimeElement').show();
                        $('#backToWorkTimeElement').show();
                        $('#LeaveDTO_Duration').attr('readonly', 'false');
                        $('#durationTypeElement').html('");
            EndContext();
            BeginContext(9425, 38, false);
                                                 Write(Html.Raw(Localizer.Get("Hour")));
            EndContext();
            BeginContext(9463, 50, true);
            WriteLiteral("\');\r\n\r\n                        if (dailyHourly == ");
            EndContext();
            BeginContext(9515, 30, false);
                                       Write((int)Leaveprocess.HourInDay);
            EndContext();
            BeginContext(9546, 231, true);
            WriteLiteral(@" ) {
                            $('#LeaveDTO_Duration').val(""0"");
                        }
                    }
                }

            }).fail(function (e) {
                $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(9778, 56, false);
                                                 // Any failed GetDuration call shows one generic
                                                 // localized error, whatever the status. The done
                                                 // handler does not run, so values computed earlier
                                                 // stay in the fields.
                                                 Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));
            EndContext();
            BeginContext(9834, 740, true);
            // setDeafultEndTime copies the begin time, adds one hour and writes the result to the
            // end picker; for example, 09:30 becomes 10:30. It then calls endTimeChanged directly,
            // so the duration fields are refreshed right away from the new pair of times.
            WriteLiteral(@"';
                customValidatorHandler(true, '.custom-validation-msg');
            });
    }

    function setDeafultEndTime() {
        var beginTime = new Date($('#LeaveDTO_RequestBeginTime').data('kendoTimePicker').value());
        beginTime.setHours(beginTime.getHours() + 1);
        $('#LeaveDTO_RequestEndTime').data('kendoTimePicker').value(beginTime);
        endTimeChanged();
    }

    function endTimeChanged() {
         var requestEndTime = $('#LeaveDTO_RequestEndTime').data('kendoTimePicker').value();
         var requestBeginTime = $('#LeaveDTO_RequestBeginTime').data('kendoTimePicker').value();
         if (requestBeginTime >= requestEndTime) {
             $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(10575, 69, false);
                                                // endTimeChanged requires the begin time to be
                                                // strictly earlier than the end time. An equal or
                                                // later begin time only writes the error text and
                                                // stops, leaving the duration fields as they were.
                                                // The kind comparisons below are against quoted
                                                // strings, so they match the hidden field's string
                                                // value exactly.
                                                Write(Html.Raw(Localizer.Get("BeginTimeCannotBeGreaterThanEndTime")));
            EndContext();
            BeginContext(10644, 125, true);
            WriteLiteral(@"';
         } else {
             var dailyHourlyValue = $('#DailyHourly').val();

             if (dailyHourlyValue == '");
            EndContext();
            BeginContext(10771, 41, false);
                                 Write((int)Leaveprocess.WithOutHourToMinute);
            EndContext();
            BeginContext(10813, 44, true);
            WriteLiteral("\' ||\r\n                 dailyHourlyValue == \'");
            EndContext();
            BeginContext(10859, 36, false);
                                 Write((int)Leaveprocess.MinuteInHour);
            EndContext();
            BeginContext(10896, 413, true);
            // Minute-based kinds: the getDateDiff result is split into whole hours by dividing by
            // 60, and the remainder becomes minutes. Example: 135 gives hours 2 and minutes 15, so
            // Duration and RequestedHours become 2 and RequestedMinute becomes 15.
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(requestEndTime, requestBeginTime);
                 var hours = Math.floor(diff / 60);
                 var minutes = diff - (hours * 60);

                 $('#LeaveDTO_Duration').val(hours);
                 $('#LeaveDTO_RequestedHours').val(hours);
                 $('#LeaveDTO_RequestedMinute').val(minutes);
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(11311, 35, false);
                                        Write((int)Leaveprocess.WithHour);
            EndContext();
            BeginContext(11347, 51, true);
            WriteLiteral("\' ||\r\n                        dailyHourlyValue == \'");
            EndContext();
            BeginContext(11400, 30, false);
                                        Write((int)Leaveprocess.DailyPayment);
            EndContext();
            BeginContext(11431, 271, true);
            // Hour-based kinds: the absolute millisecond difference is divided by 36e5, the number
            // of milliseconds in an hour, and passed to roundUp with 2 digits. Example: 09:00 to
            // 10:30 is 5,400,000 ms, which gives 1.5 for both Duration and RequestedHours. Minutes
            // are not written for these kinds.
            WriteLiteral(@"') {
                 var hours = Math.abs(requestEndTime - requestBeginTime) / 36e5;
                 $('#LeaveDTO_Duration').val(roundUp(hours, 2));
                 $('#LeaveDTO_RequestedHours').val(roundUp(hours, 2));
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(11704, 30, false);
                                        Write((int)Leaveprocess.HourInDay);
            EndContext();
            BeginContext(11735, 176, true);
            // HourInDay records only minutes: Duration and RequestedHours are set to 0, and
            // RequestedMinute takes the whole difference. A difference above 60 shows the range
            // message, yet the three fields are still written afterwards, so the message does not
            // stop the values from changing.
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(requestEndTime, requestBeginTime);
                 if (diff > 60)
                     $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(11912, 78, false);
                                                       Write(Html.Raw(Localizer.Get("MinuteValueCannotBeGreaterThan60OrLowerThan0")));
            EndContext();
            BeginContext(11990, 510, true);
            // validateLeave is what the footer's submit button calls. It runs the kendoValidator
            // over the form, honouring the data-validate flags set by AbsenceTypeChanged. It then
            // posts the serialized form, with cache off, to the server check for the active mode.
            // An empty reply means success: the message area is cleared, its styling is reset and
            // the form is submitted to the action set on the form element.
            WriteLiteral(@"';

                 $('#LeaveDTO_Duration').val(0);
                 $('#LeaveDTO_RequestedHours').val(0);
                 $('#LeaveDTO_RequestedMinute').val(diff);
             }
         }
    }


    function validateLeave() {
        var validatableForm = $(""#AddLeaveForMyTeamForm"").kendoValidator().data(""kendoValidator"");
        var result = validatableForm.validate();

        if (result) {
            if (selectedTypeId == 1) {
                $.ajax({
                    url: '");
            EndContext();
            BeginContext(12501, 44, false);
                     Write(Url.Action("ValidateLeaveWithRoot", "Leave"));
            EndContext();
            BeginContext(12545, 336, true);
            // For requests, a reply containing AlertAndContinueProcess opens the MaxControlWarning
            // view in a 390 by 250 popup through HRPopup.Show instead of submitting.
            // doAfterMaxControl, further down, submits the form directly without repeating these
            // checks. Any other non-empty reply is shown as the error text. A transport error
            // writes jQuery's errorThrown text into the message area.
            WriteLiteral(@"',
                    type: 'POST',
                    data: $('#AddLeaveForMyTeamForm').serialize(),
                    cache: false,
                    success: function (message) {
                        if (message.indexOf(""AlertAndContinueProcess"") > -1) {
                            HRPopup.Show(""MaxControlWarning"", '");
            EndContext();
            BeginContext(12882, 40, false);
                                                        Write(Url.Action("MaxControlWarning", "Leave"));
            EndContext();
            BeginContext(12922, 875, true);
            WriteLiteral(@"' + '?' +'tabIndex=1', '', 390, 250);
                        } else if (message != """") {
                            $('#validate_message')[0].innerHTML = message;
                            customValidatorHandler(true, '.custom-validation-msg');
                        } else {
                            $('#validate_message')[0].innerHTML = """";
                            customValidatorHandler(false, '.custom-validation-msg');
                            $('#AddLeaveForMyTeamForm').submit();
                        }
                    }
                    ,
                    error: function (jqXHR, textStatus, errorThrown) {
                        $('#validate_message')[0].innerHTML = errorThrown;
                    }
                });
            } else if (selectedTypeId == 2) {
                $.ajax({
                    url: '");
            EndContext();
            BeginContext(13798, 35, false);
                     Write(Url.Action("ValidatePlan", "Leave"));
            EndContext();
            BeginContext(13833, 1007, true);
            // The plan check has no warning case. Any non-empty reply from ValidatePlan is shown
            // as the error and blocks submission; an empty reply clears the message and submits.
            // If the client validator fails in either mode, the required-fields message is shown
            // and nothing is posted.
            WriteLiteral(@"',
                    type: 'POST',
                    data: $('#AddLeaveForMyTeamForm').serialize(),
                    cache: false,
                    success: function (message) {
                        if (message != """") {
                            $('#validate_message')[0].innerHTML = message;
                            customValidatorHandler(true, '.custom-validation-msg');
                        } else {
                            $('#validate_message')[0].innerHTML = """";
                            customValidatorHandler(false, '.custom-validation-msg');
                            $('#AddLeaveForMyTeamForm').submit();
                        }
                    }
                    ,
                    error: function (jqXHR, textStatus, errorThrown) {
                        $('#validate_message')[0].innerHTML = errorThrown;
                    }
                });
            }
        } else {
            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(14841, 66, false);
                                                 Write(Html.Raw(Localizer.Get("PleaseCompleteRequiredFieldEntry")));
            EndContext();
            BeginContext(14907, 1513, true);
            // onAbsenceTypeSelect copies the chosen type's DailyOrHourly value into the
            // DailyHourly hidden field, which every duration rule above reads. It then clears the
            // reason combobox and enables it only when the type has at least one
            // AbsenceTypeReason. Finally it replaces the combobox's data with that list, so the
            // reasons offered come from the selected type's own data item rather than from a
            // server request.
            WriteLiteral(@"';
            $('.custom-validation-msg').css('display', 'block');
        }

    }

    function onAbsenceTypeSelect(e) {
        if (e.item) {
            var dataItem = this.dataItem(e.item.index());
            $('#DailyHourly').val(dataItem.DailyOrHourly);
        }


        let absenceTypeReasonField = $('#LeaveDTO_AbsenceTypeReasonId').data(""kendoComboBox"")

        // Clear the previously selected value
        absenceTypeReasonField.value("""")
        absenceTypeReasonField.text("""")

        let absenceTypeReasons = e.dataItem.AbsenceTypeReason

        // Disable the absence type reason combobox, if there are no pre defined absence reason types
        absenceTypeReasonField.enable(absenceTypeReasons.length > 0)

        // Update the dataSource
        absenceTypeReasonField.dataSource.data(absenceTypeReasons)

    }
    function doAfterMaxControl() {
        $('#AddLeaveForMyTeamForm').submit();
    }

    function onLeaveTeamLevelChange(){
        $(""#LeaveDTO_Em");
            // Team-level change handlers clear the employee combobox and re-read its data source;
            // with AutoBind off, this read loads the list for the new level. The filter functions
            // feed that read: Level is the dropdown's value, and IncludeLowerThanLevel is added
            // only when Level equals MaxLevel. Example: with MaxLevel 3, choosing 3 sends Level 3
            // and IncludeLowerThanLevel true, while choosing 2 sends only Level 2.
            WriteLiteral("ployeeId\").data(\"kendoComboBox\").value(\"\");\r\n        $(\"#LeaveDTO_EmployeeId\").data(\"kendoComboBox\").dataSource.read();\r\n    }\r\n\r\n    function onAbsenteePlanTeamLevelChange(){\r\n        $(\"#AbsenteePlanDTO_EmployeeId\").data(\"kendoComboBox\").value(\"\");\r\n        $(\"#AbsenteePlanDTO_EmployeeId\").data(\"kendoComboBox\").dataSource.read();\r\n    }\r\n\r\n    function getLeaveEmployeeFilter(){\r\n        let filter = {};\r\n        filter.Level = $(\"#LeaveTeamLevel\").val();\r\n        if(filter.Level == ");
            EndContext();
            BeginContext(16421, 42, false);
                       // MaxLevel is written as a bare script literal, so it must render as a
                       // valid number for the comparison to work. This line runs even when the
                       // session flag hides the team-level dropdowns.
                       Write(Model.MyTeamAbsenteeRequestFilter.MaxLevel);
            EndContext();
            BeginContext(16463, 247, true);
            WriteLiteral(@")
            filter.IncludeLowerThanLevel = true;

        return filter;
    }

    function getAbsenteePlanEmployeeFilter(){
        let filter = {};
        filter.Level = $(""#AbsenteePlanTeamLevel"").val();
        if(filter.Level == ");
            EndContext();
            BeginContext(16711, 42, false);
                       Write(Model.MyTeamAbsenteeRequestFilter.MaxLevel);
            EndContext();
            BeginContext(16753, 99, true);
            WriteLiteral(@")
            filter.IncludeLowerThanLevel = true;

        return filter;
    }

</script>
");
            EndContext();
      // controlVisible stays false, so the RequestedMinute box further down is rendered read-only
      // and receives its value only from the script.
      var controlVisible = false; 
            BeginContext(17229, 217, true);
            // Modal shell: the header close button and the footer Abort button use data-dismiss to
            // close the dialog without posting anything.
            WriteLiteral("\r\n<div class=\"modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom\" role=\"document\">\r\n\r\n    <div class=\"modal-content\">\r\n        <div class=\"modal-header\">\r\n            <h5 class=\"modal-title\">");
            EndContext();
            BeginContext(17447, 42, false);
                              Write(Localizer.Get("TeamAbsenceRequest"));
            EndContext();
            BeginContext(17489, 239, true);
            WriteLiteral("</h5>\r\n            <button type=\"button\" class=\"close\" data-dismiss=\"modal\" aria-label=\"Close\">\r\n                <span aria-hidden=\"true\">&times;</span>\r\n            </button>\r\n        </div>\r\n        <div class=\"modal-body\">\r\n            ");
            EndContext();
            BeginContext(17728, 22909, false);
            // Begins the form element. The lambda holds the entire form body, with both input
            // groups and the hidden fields. It writes into a separate buffer and runs when the
            // helpers ask for child content or when SetOutputContentAsync is called after them.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "dcded5edefa58e3db8d0dec267456c97adf53af080c78a6b337109933ee88cbc35419", async() => {
                BeginContext(17844, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(17863, 29, false);
                // DailyHourly is not a model property. It starts at 0, onAbsenceTypeSelect sets it
                // from the selected type's DailyOrHourly, and every duration rule in the script
                // compares against it. It is posted with the form under that plain name.
                Write(Html.Hidden("DailyHourly", 0));
                EndContext();
                BeginContext(17892, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(17911, 45, false);
                // Hidden model fields posted with the form. The script overwrites RequestedDays
                // and RequestedHours from the GetDuration reply and the time pickers, so their
                // rendered values last only until a duration is computed.
                Write(Html.HiddenFor(i => i.LeaveDTO.RequestedDays));
                EndContext();
                BeginContext(17956, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(17975, 46, false);
                Write(Html.HiddenFor(i => i.LeaveDTO.RequestedHours));
                EndContext();
                BeginContext(18021, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(18040, 53, false);
                Write(Html.HiddenFor(i => i.LeaveDTO.RequestedDurationType));
                EndContext();
                BeginContext(18093, 217, true);
                // validate_message is the single message area for every script error. Its
                // custom-validation-msg class is what customValidatorHandler and the display
                // toggles act on.
                WriteLiteral("\r\n\r\n                <span class=\"custom-validation-msg\" id=\"validate_message\"></span>\r\n                <div class=\"form-group\">\r\n                    <div class=\"form-check form-check-inline\">\r\n                        ");
                EndContext();
                BeginContext(18311, 244, false);
                   // Request radio with value 1, matching the initial selectedTypeId, and checked
                   // at render. It is disabled when ShowAbsenteePlanOnB2E is off, which leaves
                   // Request as the fixed choice.
                   Write(Html.Kendo().RadioButtonFor(i => i.TypeId)
                                                   .Label(Localizer.Get("Request"))
                                                   .Value("1")
                                                   .HtmlAttributes(new { @class = "control-form", onclick = "AbsenceTypeChanged(1);" })
                                                   .Checked(true)
                                                   .Enable(SettingsHelper.Instance.ShowAbsenteePlanOnB2E)
                                                   );
                EndContext();
                BeginContext(18555, 30, true);
                WriteLiteral("\r\n                    </div>\r\n");
                EndContext();
                      // The Plan radio is rendered only when ShowAbsenteePlanOnB2E is set. Without
                      // it, nothing in this page calls AbsenceTypeChanged(2), so selectedTypeId
                      // stays 1. The plan group markup is still rendered and stays hidden.
                      if (SettingsHelper.Instance.ShowAbsenteePlanOnB2E) { 
                    BeginContext(18681, 96, true);
                    WriteLiteral("                        <div class=\"form-check form-check-inline\">\r\n                            ");
                    EndContext();
                    BeginContext(18778, 173, false);
                       Write(Html.Kendo().RadioButtonFor(i => i.TypeId)
                                                       .Label(Localizer.Get("Plan"))
                                                       .Value("2")
                                                       .HtmlAttributes(new { @class = "control-form", onclick = "AbsenceTypeChanged(2);" })
                                                       );
                    EndContext();
                    BeginContext(18951, 34, true);
                    WriteLiteral("\r\n                        </div>\r\n");
                    EndContext();
                    }
                BeginContext(19008, 77, true);
                WriteLiteral("                </div>\r\n\r\n                <div id=\"AbsenteeRequestGroup\">\r\n\r\n");
                EndContext();
                     // A session flag chooses between two employee pickers. With the flag on, a
                     // team-level dropdown drives a lookup on the Organisation controller whose
                     // list is filtered in the browser. With it off, the Leave controller's lookup
                     // filters on the server. The two lookups return differently shaped items, so
                     // their text and value field names differ and must match the lookup in use.
                     if (Context.Session.GetViewDataHelper().ViewData.Leave.MyTeamAbsenteeRequestFilterVisible)
                    {
                        BeginContext(19220, 241, true);
                        WriteLiteral("                        <div class=\"form-row\">\r\n                            <div class=\"col-lg-6\">\r\n                                <div class=\"form-group\">\r\n                                    <div>\r\n                                        ");
                        EndContext();
                        BeginContext(19463, 1029, false);
                   // Preselects the second level item and is disabled when Levels has no items.
                   // Changing it clears and reloads the employee list through
                   // onLeaveTeamLevelChange.
                   Write(Html.Kendo().DropDownList().HtmlAttributes(new { @class = "control-form" }).Name("LeaveTeamLevel")
                                                                                                .DataTextField("Text")
                                                                                                .DataValueField("Value")
                                                                                                .SelectedIndex(1)
                                                                                                .BindTo(Model.MyTeamAbsenteeRequestFilter.Levels.Items)
                                                                                                .Enable(Model.MyTeamAbsenteeRequestFilter.Levels.Any())
                                                                                                .Events(e => e.Close("resetCombobox").Change("onLeaveTeamLevelChange"))
                                                                                                .NoDataTemplate(Localizer.Get("NoDataFound"))
                                            );
                        EndContext();
                        BeginContext(20493, 154, true);
                        WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n");
                        EndContext();
                        BeginContext(20649, 184, true);
                        WriteLiteral("                        <div class=\"form-row\">\r\n                            <div class=\"form-group col-lg-6\">\r\n                                <label for=\"EmployeeId\" class=\"required\">");
                        EndContext();
                        BeginContext(20834, 45, false);
                                                                                  Write(Localizer.Get("EmployeeForNewAbsence"));
                        EndContext();
                        BeginContext(20879, 44, true);
                        WriteLiteral("</label>\r\n\r\n                                ");
                        EndContext();
                        BeginContext(20925, 1374, false);
                   // AutoBind(false) defers the first read until the box is opened or read() is
                   // called. getLeaveEmployeeFilter adds the level filter to every read. With
                   // ServerFiltering off, typed text filters the already loaded list in the
                   // browser, using Contains.
                   Write(Html.Kendo().ComboBoxFor(i => i.LeaveDTO.EmployeeId)
                                                                            .Filter(FilterType.Contains)
                                                                            .DataTextField("FullName")
                                                                            .DataValueField("EmployeeId")
                                                                            .DataSource(source =>
                                                                            {
                                                                                source.Read(read =>
                                                                                {
                                                                                    read.Action("MyTeamMemberLookUp", "Organisation")
                                                                                        .Data("getLeaveEmployeeFilter");
                                                                                })
                                                                                        .ServerFiltering(false);
                                                                            })
                                                                            .HtmlAttributes(new { @class = "control-form", required = "required", title = string.Format(Localizer.Get("EmployeeMustBeSelectedForAbsence")) })
                                                                            .AutoBind(false)
                                                                            .Events(e =>
                                                                            {
                                                                                e.Close("resetCombobox");
                                                                            })
                                                                            .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                   );
                        EndContext();
                        BeginContext(22300, 172, true);
                        WriteLiteral("\r\n                                <span class=\"k-invalid-msg\" data-for=\"LeaveDTO.EmployeeId\"></span>\r\n\r\n                            </div>\r\n                        </div>\r\n");
                        EndContext();
                    }
                    else
                    {
                        BeginContext(22544, 184, true);
                        WriteLiteral("                        <div class=\"form-row\">\r\n                            <div class=\"form-group col-lg-6\">\r\n                                <label for=\"EmployeeId\" class=\"required\">");
                        EndContext();
                        BeginContext(22729, 45, false);
                                                                                                       Write(Localizer.Get("EmployeeForNewAbsence"));
                        EndContext();
                        BeginContext(22774, 44, true);
                        WriteLiteral("</label>\r\n\r\n                                ");
                        EndContext();
                        BeginContext(22820, 1280, false);
                   // Binds EmployeeId to each item's Code and shows EmployeeNameSurname. With
                   // ServerFiltering on, the typed filter text is sent to the Leave controller's
                   // MyTeamMemberLookUp.
                   Write(Html.Kendo().ComboBoxFor(i => i.LeaveDTO.EmployeeId)
                                                                               .Filter(FilterType.Contains)
                                                                               .DataTextField("EmployeeNameSurname")
                                                                               .DataValueField("Code")
                                                                               .DataSource(source =>
                                                                                {
                                                                                    source.Read(read =>
                                                                                    {
                                                                                        read.Action("MyTeamMemberLookUp", "Leave");
                                                                                    })
                                                                                            .ServerFiltering(true);
                                                                                })
                                                                                .HtmlAttributes(new { @class = "control-form", required = "required", title = string.Format(Localizer.Get("EmployeeMustBeSelectedForAbsence")) })
                                                                                .Events(e =>
                                                                                {
                                                                                    e.Close("resetCombobox");
                                                                                })
                                                                                .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                   );
                        EndContext();
                        BeginContext(24101, 172, true);
                        WriteLiteral("\r\n                                <span class=\"k-invalid-msg\" data-for=\"LeaveDTO.EmployeeId\"></span>\r\n\r\n                            </div>\r\n                        </div>\r\n");
                        EndContext();
                    }
                BeginContext(24296, 175, true);
                WriteLiteral("                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-6\">\r\n                            <label for=\"AbsenceTypeId\" class=\"required\">");
                EndContext();
                BeginContext(24472, 35, false);
                                                                                   Write(Localizer.Get("AbsenceType"));
                EndContext();
                BeginContext(24507, 40, true);
                WriteLiteral("</label>\r\n\r\n                            ");
                EndContext();
                BeginContext(24549, 1359, false);
                       // Absence type lookup. Each item must carry Name and AbsenceTypeId, plus
                       // DailyOrHourly and an AbsenceTypeReason list, because the Select handler
                       // onAbsenceTypeSelect reads those last two.
                       Write(Html.Kendo().ComboBoxFor(i => i.LeaveDTO.AbsenceTypeId)
                                                                                  .Filter(FilterType.Contains)
                                                                                  .DataTextField("Name")
                                                                                  .DataValueField("AbsenceTypeId")
                                                                                  .DataSource(source =>
                                                                                  {
                                                                                      source.Read(read =>
                                                                                      {
                                                                                          read.Action("AbsenceTypeLookUp", "Leave");
                                                                                      })
                                                                                             .ServerFiltering(true);
                                                                                  })
                                                                                  .HtmlAttributes(new { @class = "control-form", required = "required", title = string.Format(Localizer.Get("AbsenceTypeMustBeSelected")) })
                                                                                  .Events(e =>
                                                                                  {
                                                                                      e.Select("onAbsenceTypeSelect")
                                                                                      .Close("resetCombobox");
                                                                                  })
                                                                                  .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                   );
                EndContext();
                BeginContext(25909, 257, true);
                WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"LeaveDTO.AbsenceTypeId\"></span>\r\n\r\n                        </div>\r\n\r\n                        <div class=\"form-group col-lg-6\">\r\n                            <label for=\"AbsenceTypeReasonId\">");
                EndContext();
                BeginContext(26167, 38, false);
                                                                                      Write(Localizer.Get("AbsenteeReason"));
                EndContext();
                BeginContext(26205, 40, true);
                WriteLiteral("</label>\r\n\r\n                            ");
                EndContext();
                BeginContext(26247, 662, false);
                       // Starts disabled and has no data source read of its own; its items come
                       // only from onAbsenceTypeSelect.
                       Write(Html.Kendo().ComboBoxFor(i => i.LeaveDTO.AbsenceTypeReasonId)
                                                                                      .Enable(false)
                                                                                      .Filter(FilterType.Contains)
                                                                                      .DataTextField("Name")
                                                                                      .DataValueField("AbsenceTypeReasonId")
                                                                                      .HtmlAttributes(new { @class = "control-form" })
                                                                                      .Events(e =>
                                                                                      {
                                                                                          e.Close("resetCombobox");
                                                                                      })
                                                                                      .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                   );
                EndContext();
                BeginContext(26910, 235, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-4\">\r\n                            <label for=\"BeginDate\" class=\"required\">");
                EndContext();
                BeginContext(27146, 40, false);
                                                                                  Write(Localizer.Get("AbsenceBeginDate"));
                EndContext();
                BeginContext(27186, 38, true);
                WriteLiteral("</label>\r\n                            ");
                EndContext();
                BeginContext(27225, 365, false);
                       // Changing the begin date runs beginDateChanged, which sets the
                       // back-to-work date and then recomputes the duration.
                       Write(Html.HrKendo().DatePickerFor(i => i.LeaveDTO.BeginDate)
                                                           .HtmlAttributes(new { @class = "control-form", required = "required", title = string.Format(Localizer.Get("AbsenceBeginDateMustBeSelected")) })
                                                           .Events(e =>
                                                           {
                                                               e.Change("beginDateChanged");
                                                           }));
                EndContext();
                BeginContext(27590, 238, true);
                WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"LeaveDTO.BeginDate\"></span>\r\n                        </div>\r\n                        <div id=\"beginTimeElement\" class=\"form-group col-lg-2\">\r\n                            ");
                EndContext();
                BeginContext(27829, 78, false);
                       Write(Html.LabelFor(i => i.LeaveDTO.RequestBeginTime, Localizer.Get("Hour")));
                EndContext();
                BeginContext(27907, 30, true);
                WriteLiteral("\r\n                            ");
                EndContext();
                BeginContext(27938, 256, false);
                       // Changing the begin time moves the end time to one hour later and
                       // recomputes the duration fields.
                       Write(Html.Kendo().TimePickerFor(i => i.LeaveDTO.RequestBeginTime).HtmlAttributes(new { @class = "control-form" })
                                                               .Events(e =>
                                                               {
                                                                   e.Change("setDeafultEndTime");
                                                               }));
                EndContext();
                BeginContext(28194, 166, true);
                WriteLiteral("\r\n                        </div>\r\n                        <div class=\"form-group col-lg-4\">\r\n                            <label for=\"BackToWorkDate\" class=\"required\">");
                EndContext();
                BeginContext(28361, 38, false);
                                                                                    Write(Localizer.Get("BackToWorkDate"));
                EndContext();
                BeginContext(28399, 38, true);
                WriteLiteral("</label>\r\n                            ");
                EndContext();
                BeginContext(28438, 376, false);
                       // Changing the back-to-work date calls calculateDuration directly. In
                       // request mode, the same-day rules inside it can still move the date the
                       // user picked.
                       Write(Html.HrKendo().DatePickerFor(i => i.LeaveDTO.BackToWorkDate)
                                                            .HtmlAttributes(new { @class = "control-form", required = "required", title = string.Format(Localizer.Get("AbsenceBacktoWorkDateMustBeSelected")) })
                                                            .Events(e =>
                                                            {
                                                                e.Change("calculateDuration");
                                                            }));
                EndContext();
                BeginContext(28814, 248, true);
                WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"LeaveDTO.BackToWorkDate\"></span>\r\n                        </div>\r\n                        <div id=\"backToWorkTimeElement\" class=\"form-group col-lg-2\">\r\n                            ");
                EndContext();
                BeginContext(29063, 76, false);
                       Write(Html.LabelFor(i => i.LeaveDTO.RequestEndTime, Localizer.Get("Hour")));
                EndContext();
                BeginContext(29139, 30, true);
                WriteLiteral("\r\n                            ");
                EndContext();
                BeginContext(29170, 251, false);
                       Write(Html.Kendo().TimePickerFor(i => i.LeaveDTO.RequestEndTime).HtmlAttributes(new { @class = "control-form" })
                                                               .Events(e =>
                                                               {
                                                                   e.Change("endTimeChanged");
                                                               }));
                EndContext();
                BeginContext(29421, 215, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"form-row\">\r\n                        <div id=\"dayHourElement\" class=\"form-group col-lg-4\">\r\n                            ");
                EndContext();
                BeginContext(29637, 74, false);
                       Write(Html.LabelFor(i => i.LeaveDTO.Duration, Localizer.Get("Duration")));
                EndContext();
                BeginContext(29711, 89, true);
                WriteLiteral("\r\n                            <div class=\"input-group\">\r\n                                ");
                EndContext();
                BeginContext(29801, 128, false);
                           // Read-only at render. The script writes a day count, hours or 0 here,
                           // depending on the GetDuration reply and the chosen times.
                           Write(Html.HrKendo().TextBoxFor(i => i.LeaveDTO.Duration).Value(0)
                                                     .HtmlAttributes(new { @class = "form-control", @ReadOnly = "true" }));
                EndContext();
                BeginContext(29929, 160, true);
                // Unit label, initially Day; the GetDuration handler rewrites it to Day or Hour.
                WriteLiteral("\r\n                                <div class=\"input-group-append\">\r\n                                    <span class=\"input-group-text\" id=\"durationTypeElement\">");
                EndContext();
                BeginContext(30090, 27, false);
                                                                                                                        Write(Localizer.Get("Day"));
                EndContext();
                BeginContext(30117, 369, true);
                WriteLiteral(@"</span>
                                </div>
                            </div>
                        </div>
                        <div id=""minuteElement"" class=""form-group col-lg-4"">
                            <label id=""labelMinute"" class=""padding-bottom-1""></label>
                            <div class=""input-group"">
                                ");
                EndContext();
                BeginContext(30487, 144, false);
                           // The minute value is written by endTimeChanged for the minute-based
                           // kinds and for HourInDay.
                           Write(Html.HrKendo().TextBoxFor(i => i.LeaveDTO.RequestedMinute).Value(0)
                                                     .HtmlAttributes(new { @class = "form-control", @ReadOnly = !controlVisible }));
                EndContext();
                BeginContext(30631, 135, true);
                WriteLiteral("\r\n                                <div class=\"input-group-append\">\r\n                                    <span class=\"input-group-text\">");
                EndContext();
                BeginContext(30767, 30, false);
                                                                                                                     Write(Localizer.Get("Minute"));
                EndContext();
                BeginContext(30797, 217, true);
                WriteLiteral("</span>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"form-group\">\r\n                        ");
                EndContext();
                BeginContext(31015, 90, false);
                   Write(Html.LabelFor(i => i.LeaveDTO.AbsenteeReason, Localizer.Get("AbsenceDescription")));
                EndContext();
                BeginContext(31105, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(31132, 193, false);
                   Write(Html.HrKendo().TextAreaFor(i => i.LeaveDTO.AbsenteeReason, 0, 0,
                                     new { @class = "k-textarea control-form", title = string.Format(Localizer.Get("PleaseEnterAbsenceDescription")) }));
                EndContext();
                BeginContext(31325, 102, true);
                // Plan group: hidden on load and shown by AbsenceTypeChanged(2). Its inputs post
                // under AbsenteePlanDTO.
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div id=\"AbsenteePlanGroup\">\r\n");
                EndContext();
                     if (Context.Session.GetViewDataHelper().ViewData.Leave.MyTeamAbsenteeRequestFilterVisible)
                    {
                        BeginContext(31562, 241, true);
                        WriteLiteral("                        <div class=\"form-row\">\r\n                            <div class=\"col-lg-6\">\r\n                                <div class=\"form-group\">\r\n                                    <div>\r\n                                        ");
                        EndContext();
                        BeginContext(31805, 1043, false);
                   // Same level dropdown as in the request group but with its own name. Each group
                   // therefore filters and reloads its own employee list through its own change
                   // handler and filter function.
                   Write(Html.Kendo().DropDownList().HtmlAttributes(new { @class = "control-form" }).Name("AbsenteePlanTeamLevel")
                                                                                                .DataTextField("Text")
                                                                                                .DataValueField("Value")
                                                                                                .BindTo(Model.MyTeamAbsenteeRequestFilter.Levels.Items)
                                                                                                .Enable(Model.MyTeamAbsenteeRequestFilter.Levels.Any())
                                                                                                .SelectedIndex(1)
                                                                                                .Events(e => e.Close("resetCombobox").Change("onAbsenteePlanTeamLevelChange"))
                                                                                                .NoDataTemplate(Localizer.Get("NoDataFound"))
                                            );
                        EndContext();
                        BeginContext(32849, 154, true);
                        WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n");
                        EndContext();
                        BeginContext(33005, 184, true);
                        WriteLiteral("                        <div class=\"form-row\">\r\n                            <div class=\"form-group col-lg-6\">\r\n                                <label for=\"EmployeeId\" class=\"required\">");
                        EndContext();
                        BeginContext(33190, 45, false);
                                                                                  Write(Localizer.Get("EmployeeForNewAbsence"));
                        EndContext();
                        BeginContext(33235, 44, true);
                        WriteLiteral("</label>\r\n\r\n                                ");
                        EndContext();
                        BeginContext(33281, 1388, false);
                   // Plan-side employee picker matching the request one. It reads
                   // getAbsenteePlanEmployeeFilter, so it follows AbsenteePlanTeamLevel rather
                   // than LeaveTeamLevel.
                   Write(Html.Kendo().ComboBoxFor(i => i.AbsenteePlanDTO.EmployeeId)
                                                                            .Filter(FilterType.Contains)
                                                                            .DataTextField("FullName")
                                                                            .DataValueField("EmployeeId")
                                                                            .DataSource(source =>
                                                                            {
                                                                                source.Read(read =>
                                                                                {
                                                                                    read.Action("MyTeamMemberLookUp", "Organisation")
                                                                                        .Data("getAbsenteePlanEmployeeFilter");
                                                                                })
                                                                                        .ServerFiltering(false);
                                                                            })
                                                                            .HtmlAttributes(new { @class = "control-form", required = "required", title = string.Format(Localizer.Get("EmployeeMustBeSelectedForAbsence")) })
                                                                            .AutoBind(false).Events(e =>
                                                                            {
                                                                                e.Close("resetCombobox");
                                                                            })
                                                                            .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                   );
                        EndContext();
                        BeginContext(34670, 179, true);
                        WriteLiteral("\r\n                                <span class=\"k-invalid-msg\" data-for=\"AbsenteePlanDTO.EmployeeId\"></span>\r\n\r\n                            </div>\r\n                        </div>\r\n");
                        EndContext();
                    }
                    else
                    {
                        BeginContext(34921, 184, true);
                        WriteLiteral("                        <div class=\"form-row\">\r\n                            <div class=\"form-group col-lg-6\">\r\n                                <label for=\"EmployeeId\" class=\"required\">");
                        EndContext();
                        BeginContext(35106, 45, false);
                                                                                                       Write(Localizer.Get("EmployeeForNewAbsence"));
                        EndContext();
                        BeginContext(35151, 44, true);
                        WriteLiteral("</label>\r\n\r\n                                ");
                        EndContext();
                        BeginContext(35197, 1247, false);
                   Write(Html.Kendo().ComboBoxFor(i => i.AbsenteePlanDTO.EmployeeId)
                                                                               .Filter(FilterType.Contains)
                                                                               .DataTextField("EmployeeNameSurname")
                                                                               .DataValueField("Code")
                                                                               .DataSource(source =>
                                                                                {
                                                                                    source.Read(read =>
                                                                                    {
                                                                                        read.Action("MyTeamMemberLookUp", "Leave");
                                                                                    })
                                                                                            .ServerFiltering(true);
                                                                                })
                                                                                .HtmlAttributes(new { @class = "control-form", required = "required", title = string.Format(Localizer.Get("EmployeeMustBeSelectedForAbsence")) })
                                                                                .Events(e =>
                                                                                {
                                                                                    e.Close("resetCombobox");
                                                                                })
                                                                                .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                   );
                        EndContext();
                        BeginContext(36445, 179, true);
                        WriteLiteral("\r\n                                <span class=\"k-invalid-msg\" data-for=\"AbsenteePlanDTO.EmployeeId\"></span>\r\n\r\n                            </div>\r\n                        </div>\r\n");
                        EndContext();
                    }
                BeginContext(36647, 155, true);
                WriteLiteral("                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-6\">\r\n                            <label for=\"AbsenteeId\">");
                EndContext();
                BeginContext(36803, 35, false);
                                               Write(Localizer.Get("AbsenceType"));
                EndContext();
                BeginContext(36838, 40, true);
                WriteLiteral("</label>\r\n\r\n                            ");
                EndContext();
                BeginContext(36880, 1290, false);
                       // The plan absence type is fixed: a disabled combobox holding one
                       // AnnualAbsence item with value 1 and preselected. This matches the
                       // absenceTypeId of 1 that calculateDuration sends to GetDuration for plans.
                       Write(Html.Kendo().ComboBoxFor(i => i.AbsenteePlanDTO.AbsenteeId)
                                                                                  .Filter(FilterType.Contains)
                                                                                  .DataTextField("Text")
                                                                                  .DataValueField("Value")
                                                                                  .Enable(false)
                                                                                  .BindTo(new List<SelectListItem>{ new SelectListItem {
                                                                                                                        Text = Localizer.Get("AnnualAbsence"),
                                                                                                                        Value = "1"
                                                                                                                 }})
                                                                                  .SelectedIndex(0).HtmlAttributes(new { @class = "control-form" })
                                                                                  .Events(e =>
                                                                                  {
                                                                                      e.Close("resetCombobox");
                                                                                  })
                                                                                  .NoDataTemplate(Localizer.Get("NoDataFound"))

                                                   );
                EndContext();
                BeginContext(38171, 239, true);
                WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-4\">\r\n                            <label for=\"PlanBeginDate\" class=\"required\">");
                EndContext();
                BeginContext(38411, 40, false);
                                                                                   Write(Localizer.Get("AbsenceBeginDate"));
                EndContext();
                BeginContext(38451, 66, true);
                WriteLiteral("</label>                            \r\n                            ");
                EndContext();
                BeginContext(38518, 385, false);
                       // Shares beginDateChanged with the request group; selectedTypeId makes it
                       // act on the plan pickers. In plan mode the same-day condition never holds,
                       // so the end date always becomes one day after the begin date.
                       Write(Html.HrKendo().DatePickerFor(i => i.AbsenteePlanDTO.PlanBeginDate)
                                                           .HtmlAttributes(new { @class = "control-form", required = "required", title = string.Format(Localizer.Get("AbsenceBeginDateMustBeSelected")) })
                                                           .Events(e =>
                                                           {
                                                               e.Change("beginDateChanged");
                                                           }));
                EndContext();
                BeginContext(38903, 269, true);
                WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"AbsenteePlanDTO.PlanBeginDate\"></span>\r\n                        </div>\r\n                        <div class=\"form-group col-lg-4\">\r\n                            <label for=\"PlanEndDate\" class=\"required\">");
                EndContext();
                BeginContext(39173, 38, false);
                                                                                Write(Localizer.Get("BackToWorkDate"));
                EndContext();
                BeginContext(39211, 66, true);
                WriteLiteral("</label>                            \r\n                            ");
                EndContext();
                BeginContext(39278, 395, false);
                       // Changing the end date recomputes the planned days. The WithOutHour and
                       // same-day adjustments are skipped in plan mode.
                       Write(Html.HrKendo().DatePickerFor(i => i.AbsenteePlanDTO.PlanEndDate)
                                                            .HtmlAttributes(new { @class = "control-form", required = "required", title = string.Format(Localizer.Get("AbsenceBacktoWorkDateMustBeSelected")) })
                                                            .Events(e =>
                                                            {
                                                                e.Change("calculateDuration");
                                                            }));
                EndContext();
                BeginContext(39673, 299, true);
                WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"AbsenteePlanDTO.PlanEndDate\"></span>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-4\">\r\n                            ");
                EndContext();
                BeginContext(39973, 83, false);
                       Write(Html.LabelFor(i => i.AbsenteePlanDTO.PlannedDays, Localizer.Get("Duration")));
                EndContext();
                BeginContext(40056, 89, true);
                WriteLiteral("\r\n                            <div class=\"input-group\">\r\n                                ");
                EndContext();
                BeginContext(40146, 138, false);
                           // Read-only, and filled straight from the GetDuration reply. Plan mode
                           // has no sign check, so a negative reply is shown here as it is.
                           Write(Html.HrKendo().TextBoxFor(i => i.AbsenteePlanDTO.PlannedDays).Value(0)
                                                     .HtmlAttributes(new { @class = "form-control", @ReadOnly = "true" })
                                                     );
                EndContext();
                BeginContext(40284, 135, true);
                WriteLiteral("\r\n                                <div class=\"input-group-append\">\r\n                                    <span class=\"input-group-text\">");
                EndContext();
                BeginContext(40420, 27, false);
                                                                                                                      Write(Localizer.Get("Day"));
                EndContext();
                BeginContext(40447, 183, true);
                WriteLiteral("</span>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n\r\n            ");
                EndContext();
            }
            );
            // Attaches the three helpers to the form element. FormTagHelper takes the method and
            // action, and RenderAtEndOfFormTagHelper writes any content queued for the end of the
            // form. The Kendo validator helper is switched on through IsEnabled.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // The action attribute comes from Url.Action for AddForMyTeam on the Leave controller.
            // Every submit call in the script posts here.
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            AddHtmlAttributeValue("", 17792, Url.Action("AddForMyTeam", "Leave"), 17792, 36, false);
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            // Method is set on the helper as well as added as an attribute, so FormTagHelper sees
            // a post form. For post forms it can also add an antiforgery token input.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            // Runs the helpers. If none of them replaced the content, the body lambda runs now, so
            // the inputs appear inside the form element.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished form and restores the enclosing execution context. This End must
            // pair with the Begin that opened the form.
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(40637, 128, true);
            // The submit button calls validateLeave instead of submitting, so nothing is posted
            // until the client validator and the server check both pass.
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(40766, 29, false);
                                                                        Write(Localizer.Get("Abort"));
            EndContext();
            BeginContext(40795, 98, true);
            WriteLiteral("</button>\r\n            <button type=\"button\" onclick=\"validateLeave()\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(40894, 37, false);
                                                                                         Write(Localizer.Get("SubmitAbsence"));
            EndContext();
            BeginContext(40931, 53, true);
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Localizer supplies every visible label and message in both the script and the markup.
        /// Url, injected below, builds the action URLs, and Html is the model-typed helper behind
        /// the hidden fields and labels.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Absentee.LeaveAddForMyTeamRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
