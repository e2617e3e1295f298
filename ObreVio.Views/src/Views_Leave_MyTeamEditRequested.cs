/*
 * Renders the modal dialog in which an existing leave record (a LeaveDTO) is edited: an inline
 * script first, then a form, then a footer with Abort and Update buttons. The script keeps the
 * dates, times and duration fields consistent as the user edits them. Picker change events run
 * beginDateChanged, setDeafultEndTime, endTimeChanged and calculateDuration, and calculateDuration
 * asks the GetDuration action for the length, then switches between day and hour entry by the sign
 * of the answer. Enum numbers, localized messages and action URLs are written into the script text
 * at render time, so its comparisons depend on those server values. The form is submitted only
 * through validateLeave, which posts the serialized form to ValidateLeave and submits only when
 * the reply is empty.
 */
using ObreVio.B2E.UI;
using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Enums;
using Kendo.Mvc.UI;
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
#pragma warning disable 1591

namespace AspNetCore
{
    /// <summary>
    /// These checksums pair this class with the text of the view and of the imports file; they must
    /// match those sources.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"671ae3c957340c78446eb15f2269a9800dffe3d76ae00a657a3ad4a3db0db2e1", @"/Views/Leave/MyTeamEditRequested.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_MyTeamEditRequested : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.LeaveDTO>
    {
        /// <summary>
        /// The scripts find the form by this id to serialize and submit it. Changing it breaks
        /// validateLeave and doAfterMaxControl.
        /// </summary>
        private static readonly Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new Microsoft.AspNetCore.Html.HtmlString("MyTeamEditRequestedForm"), Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Gives the form its post method. The same value is also copied onto the FormTagHelper's
        /// Method property before the helpers run, so the two must stay in step.
        /// </summary>
        private static readonly Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Holds the context of the tag helper element being rendered. Begin sets it and End
        /// restores the outer one, so it is only meaningful between those two calls.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper added to a context against that context. One instance serves the
        /// whole page.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing field for the scope manager below. It stays null until the property is first
        /// read.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Built on first use because it needs the page's own scope start and end callbacks.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The null check keeps one manager for the whole page, so every Begin and its
                // matching End work on the same manager.
                if (__backed__tagHelperScopeManager == null)
                {
                    // The two callbacks let the manager send output into a separate buffer while
                    // an element's body renders, and then return to the page writer.
                    __backed__tagHelperScopeManager = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Writes the form's action and method attributes from the values set on it further down.
        /// </summary>
        private Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        /// <summary>
        /// Writes, at the end of the form, any hidden inputs that were registered while the form
        /// body rendered.
        /// </summary>
        private Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// Kendo helper for the form. It is switched on below through IsEnabled.
        /// </summary>
        private Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the script, then the modal markup. Server values such as enum numbers, localized
        /// texts and action URLs are written into the script while it is rendered.
        /// </summary>
        public override async Task ExecuteAsync()
        {
  
    // The page is loaded into a modal, so no layout may wrap it.
    Layout = string.Empty;

#line default
#line hidden
            // beginDateChanged: for Hourly, Daily and FixedDaily the leave fits in one day, so the
            // return date is set to the begin date. For every other type it is set one day later
            // (86400000 ms). For example, a begin of 10 March gives a return of 11 March. Duration
            // is then recalculated.
            BeginContext(114, 273, true);
            // The script is written as plain text in pieces. Each Write between two literals drops
            // a server value into the middle of a JavaScript expression, so the literal before it
            // and the literal after it must still form valid script together.
            WriteLiteral(@"
<script>

    function beginDateChanged() {
        var datepicker = $('#BeginDate').data('kendoDatePicker');

        var date = datepicker.value();
        var myDate = new Date();
        var dailyHourly = $('#DailyHourly').val();

        if (dailyHourly == ");
            EndContext();
            // BeginContext and EndContext bracket each piece of output with its position and
            // length in the view source. The last argument marks whether the piece is literal text
            // (true) or a written value (false).
            BeginContext(389, 30, false);
#line 16 "/Views/Leave/MyTeamEditRequested.cshtml"
       // Enum values are written as plain numbers. The hidden field value is a string, and loose
       // == lets the text '2' match the number 2. Strict === would never match.
       Write((int)AbsenteeDailyHourlyEnum.Hourly);

#line default
#line hidden
            EndContext();
            BeginContext(420, 33, true);
            // Continues the same if condition. The three enum numbers are joined with ||, so any
            // one of them selects the branch that keeps the return date on the begin date.
            WriteLiteral("\r\n             || dailyHourly == ");
            EndContext();
            BeginContext(455, 30, false);
#line 17 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write((int)AbsenteeDailyHourlyEnum.Daily);

#line default
#line hidden
            EndContext();
            BeginContext(486, 33, true);
            WriteLiteral("\r\n             || dailyHourly == ");
            EndContext();
            BeginContext(521, 36, false);
#line 18 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write((int)AbsenteeDailyHourlyEnum.FixedDaily);

#line default
#line hidden
            // The literal that follows closes the condition opened by these three numbers and also
            // holds the whole of setDeafultEndTime and the start of endTimeChanged, so editing it
            // affects three functions at once.
            EndContext();
            // Only the Date objects from the pickers are compared or shifted. The text of the
            // return picker is reread later wherever it has to be posted.
            BeginContext(558, 1023, true);
            // setDeafultEndTime: the end time is set one hour after the begin time, so 09:30 gives
            // 10:30. endTimeChanged is then run, because changing a value from code does not raise
            // the picker's change event.
            WriteLiteral(@") {

            myDate.setTime(date.getTime());
            var returndate = $('#BackToWorkDate').data('kendoDatePicker');
            returndate.value(myDate);
         }
         else {
            myDate.setTime(date.getTime() + 1 * 86400000);
            var returndate = $('#BackToWorkDate').data('kendoDatePicker');
            returndate.value(myDate);
         }
        calculateDuration();
    }

    function setDeafultEndTime() {
        var beginTime = new Date($('#RequestBeginTime').data('kendoTimePicker').value());
        beginTime.setHours(beginTime.getHours() + 1);
        $('#RequestEndTime').data('kendoTimePicker').value(beginTime);
        endTimeChanged();
    }

    function endTimeChanged() {
         var requestEndTime = $('#RequestEndTime').data('kendoTimePicker').value();
         var requestBeginTime = $('#RequestBeginTime').data('kendoTimePicker').value();
         if (requestBeginTime >= requestEndTime) {
             $('#validate_message')[0].innerHTML = '");
            EndContext();
            // Html.Raw writes the localized text unencoded inside a single-quoted JavaScript
            // string. The text must therefore contain no unescaped single quote or line break, or
            // the rest of the script stops parsing.
            BeginContext(1582, 69, false);
#line 49 "/Views/Leave/MyTeamEditRequested.cshtml"
                                              // An equal begin and end time is rejected as well,
                                              // so a request always spans some time.
                                              Write(Html.Raw(Localizer.Get("BeginTimeCannotBeGreaterThanEndTime")));

#line default
#line hidden
            EndContext();
            BeginContext(1651, 125, true);
            // In endTimeChanged the enum numbers are wrapped in quotes in the script, so the
            // hidden field's text is compared with text. In beginDateChanged the numbers are
            // written without quotes.
            WriteLiteral("\';\r\n         } else {\r\n             var dailyHourlyValue = $(\'#DailyHourly\').val();\r\n\r\n             if (dailyHourlyValue == \'");
            EndContext();
            BeginContext(1778, 41, false);
#line 53 "/Views/Leave/MyTeamEditRequested.cshtml"
                                // For FixedHourly and FixedDaily the difference is split as
                                // minutes: 135 gives 2 hours and 15 minutes. Duration shows only
                                // the whole hours.
                                Write((int)AbsenteeDailyHourlyEnum.FixedHourly);

#line default
#line hidden
            EndContext();
            BeginContext(1820, 44, true);
            WriteLiteral("\' ||\r\n                 dailyHourlyValue == \'");
            EndContext();
            BeginContext(1866, 36, false);
#line 54 "/Views/Leave/MyTeamEditRequested.cshtml"
                                Write((int)AbsenteeDailyHourlyEnum.FixedDaily);

#line default
#line hidden
            EndContext();
            BeginContext(1903, 386, true);
            // hours is the whole quotient and minutes is the remainder. With a non-negative diff,
            // minutes stays between 0 and 59: a diff of 59 gives 0 hours and 59 minutes, and a
            // diff of 60 gives 1 hour and 0 minutes.
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(requestEndTime, requestBeginTime);
                 var hours = Math.floor(diff / 60);
                 var minutes = diff - (hours * 60);

                 $('#Duration').val(hours);
                 $('#RequestedHours').val(hours);
                 $('#RequestedMinute').val(minutes);
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(2291, 35, false);
#line 61 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                  // For None and Hourly the millisecond difference is
                                                  // divided by 36e5 (ms per hour). 09:00 to 10:45 is
                                                  // 6,300,000 ms, which is 1.75 hours. That value goes
                                                  // through roundUp with 2 into both Duration and
                                                  // RequestedHours.
                                                  Write((int)AbsenteeDailyHourlyEnum.None);

#line default
#line hidden
            EndContext();
            BeginContext(2327, 51, true);
            WriteLiteral("\' ||\r\n                        dailyHourlyValue == \'");
            EndContext();
            BeginContext(2380, 30, false);
#line 62 "/Views/Leave/MyTeamEditRequested.cshtml"
                                        Write((int)AbsenteeDailyHourlyEnum.Hourly);

#line default
#line hidden
            EndContext();
            BeginContext(2411, 253, true);
            // Math.abs makes the order of the two times irrelevant for this value. By this point,
            // though, the first branch of endTimeChanged has already rejected a begin time at or
            // after the end time.
            WriteLiteral(@"') {
                 var hours = Math.abs(requestEndTime - requestBeginTime) / 36e5;
                 $('#Duration').val(roundUp(hours, 2));
                 $('#RequestedHours').val(roundUp(hours, 2));
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(2666, 30, false);
#line 66 "/Views/Leave/MyTeamEditRequested.cshtml"
                                        // For Daily, the days and hours are zeroed and the raw
                                        // difference goes to RequestedMinute. The message is shown
                                        // when it exceeds 60, but the values are still written.
                                        Write((int)AbsenteeDailyHourlyEnum.Daily);

#line default
#line hidden
            EndContext();
            BeginContext(2697, 176, true);
            // The test is a strict greater-than, so a diff of exactly 60 passes without the
            // message, and 61 shows it.
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(requestEndTime, requestBeginTime);
                 if (diff > 60)
                     $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(2874, 78, false);
#line 68 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                      Write(Html.Raw(Localizer.Get("MinuteValueCannotBeGreaterThan60OrLowerThan0")));

#line default
#line hidden
            EndContext();
            // calculateDuration clears the message and the validation state first, so an earlier
            // error does not stay on screen. The text values are used for the same-day checks and
            // for the post. The Date values are used for ordering.
            BeginContext(2952, 850, true);
            // The doubled quotes in this verbatim C# string become a single pair of double quotes
            // in the script, so the message span is cleared with an empty JavaScript string.
            WriteLiteral(@"';

                 $('#Duration').val(0);
                 $('#RequestedHours').val(0);
                 $('#RequestedMinute').val(diff);
             }
         }
    }

    function calculateDuration() {
        $('#validate_message')[0].innerHTML = """";
        customValidatorHandler(false, '.custom-validation-msg');
        var beginDate = $('#BeginDate').val();
        var beginDateFormatted = $('#BeginDate').data('kendoDatePicker').value();
        var backToWorkDate = $('#BackToWorkDate').val();
        var backToWorkDateFormatted = $('#BackToWorkDate').data('kendoDatePicker').value();
        var absenceTypeId = $('#AbsenceTypeId').val();
        var dailyHourly = $('#DailyHourly').val(); ;

        if (backToWorkDateFormatted < beginDateFormatted)
        {
            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(3803, 74, false);
#line 90 "/Views/Leave/MyTeamEditRequested.cshtml"
                                              // A return date before the begin date stops the
                                              // check here with false, and the server is not
                                              // asked.
                                              Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
            EndContext();
            BeginContext(3877, 187, true);
            // Returning here, before the post, means neither the minute box nor any duration field
            // is updated while the dates are in the wrong order. The values from the last good
            // calculation stay on screen.
            WriteLiteral(@"';
            customValidatorHandler(true, '.custom-validation-msg');
            return false;
        }

        //İzin Talebinde Yapılacak Kontroller
        if (dailyHourly == ");
            EndContext();
            BeginContext(4066, 29, false);
#line 95 "/Views/Leave/MyTeamEditRequested.cshtml"
                        // For Fixed with equal dates, the return date is moved one day later. The
                        // text is then reread so the post below sends the moved date and not the
                        // old one.
                        Write((int)AbsenteeDailyHourlyEnum.Fixed);

#line default
#line hidden
            EndContext();
            BeginContext(4096, 492, true);
            // Setting returndate.value() changes the picker without raising its change event, so
            // this adjustment does not run calculateDuration again from inside itself.
            WriteLiteral(@" && beginDate == backToWorkDate) {
                var datepicker = $('#BeginDate').data('kendoDatePicker');
                var date = datepicker.value();
                var myDate = new Date();

                myDate.setTime(date.getTime()+ 1 * 86400000);
                var returndate = $('#BackToWorkDate').data('kendoDatePicker');
                returndate.value(myDate);
                backToWorkDate = $('#BackToWorkDate').val();
        }

        if ((dailyHourly == ");
            EndContext();
            BeginContext(4590, 30, false);
#line 105 "/Views/Leave/MyTeamEditRequested.cshtml"
        // For these single-day types, a return date that differs is pulled back to the begin date.
        // The text is reread for the same reason as above.
        Write((int)AbsenteeDailyHourlyEnum.Hourly);

#line default
#line hidden
            EndContext();
            BeginContext(4621, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(4659, 30, false);
#line 106 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write((int)AbsenteeDailyHourlyEnum.Daily);

#line default
#line hidden
            EndContext();
            BeginContext(4690, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(4728, 36, false);
#line 107 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write((int)AbsenteeDailyHourlyEnum.FixedDaily);

#line default
#line hidden
            EndContext();
            BeginContext(4765, 466, true);
            // This check uses backToWorkDate as it stands after the Fixed check above. Fixed is
            // not in this list of types.
            WriteLiteral(@")
            && beginDate != backToWorkDate) {

            var datepicker = $('#BeginDate').data('kendoDatePicker');
            var date = datepicker.value();
            var myDate = new Date();

            myDate.setTime(date.getTime());
            var returndate = $('#BackToWorkDate').data('kendoDatePicker');
            returndate.value(myDate);
            backToWorkDate = $('#BackToWorkDate').val();
        }

        if ((dailyHourly == ");
            EndContext();
            BeginContext(5233, 41, false);
#line 118 "/Views/Leave/MyTeamEditRequested.cshtml"
        // The minute box is shown only for these types when the leave starts and ends on the same
        // day.
        Write((int)AbsenteeDailyHourlyEnum.FixedHourly);

#line default
#line hidden
            EndContext();
            BeginContext(5275, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(5313, 35, false);
#line 119 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write((int)AbsenteeDailyHourlyEnum.FixedMinute);

#line default
#line hidden
            EndContext();
            BeginContext(5349, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(5387, 30, false);
#line 120 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write((int)AbsenteeDailyHourlyEnum.Daily);

#line default
#line hidden
            EndContext();
            BeginContext(5418, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(5456, 36, false);
#line 121 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write((int)AbsenteeDailyHourlyEnum.FixedDaily);

#line default
#line hidden
            EndContext();
            BeginContext(5493, 190, true);
            // For Daily and FixedDaily the return date has just been pulled back to the begin
            // date, so the minute box is shown for them. Hourly is adjusted the same way but is
            // not in this list, so its minute box is hidden.
            WriteLiteral(@")
            && beginDate == backToWorkDate) {

            $('#minuteElement').show();
        }
        else {
            $('#minuteElement').hide();
        }

        $.post('");
            EndContext();
            BeginContext(5685, 34, false);
#line 130 "/Views/Leave/MyTeamEditRequested.cshtml"
           // The server works out the duration from the type and the two dates. The sign of the
           // result decides everything that follows.
           Write(Url.Action("GetDuration", "Leave"));

#line default
#line hidden
            EndContext();
            // The dates are sent as the pickers' display text, not as Date objects. The server
            // therefore receives them in whatever format the date pickers display.
            BeginContext(5720, 484, true);
            // A negative result is an error. -100 shows the weekly off day message, and any other
            // negative value shows the return date message. Days and Duration are zeroed only for
            // -100.
            WriteLiteral(@"', { absenceTypeId: absenceTypeId, beginDate: beginDate, backToWorkDate: backToWorkDate })
            .done(function (result) {
                $('#Duration').val(result.Duration);

                if (result.Duration < 0) {
                    if (result.Duration == -100)
                        {
                            $('#RequestedDays').val(0);
                            $('#Duration').val(0);
                            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(6205, 69, false);
#line 139 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                              // Duration was already set to the raw result just
                                                              // above. Only -100 resets it to 0, so any other
                                                              // negative value, such as -1, stays visible in the
                                                              // Duration box next to the return date message.
                                                              Write(Html.Raw(Localizer.Get("AbsenceCannotBeAddedForWeeklyOffDay")));

#line default
#line hidden
            EndContext();
            BeginContext(6274, 128, true);
            WriteLiteral("\';\r\n                        }\r\n                        else\r\n                            $(\'#validate_message\')[0].innerHTML = \'");
            EndContext();
            BeginContext(6403, 74, false);
#line 142 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                              // This is the same localized key the client-side
                                                              // date order check uses, so a rejection from the
                                                              // server reads the same as a local one.
                                                              Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
            EndContext();
            BeginContext(6477, 401, true);
            // A positive result is a count of days. The time pickers are hidden and the hours are
            // cleared to "0".
            WriteLiteral(@"';
                        customValidatorHandler(true, '.custom-validation-msg');
                    }
                    else if (result.Duration > 0) {
                        $('#RequestedDays').val(result.Duration);
                        $('#beginTimeElement').hide();
                        $('#backToWorkTimeElement').hide();
                        $('#durationTypeElement').html('");
            EndContext();
            BeginContext(6879, 37, false);
#line 147 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                  // This replaces the unit text beside Duration, which
                                                  // the markup starts as Day. The zero branch writes
                                                  // Hour into the same element.
                                                  Write(Html.Raw(Localizer.Get("Day")));

#line default
#line hidden
            EndContext();
            BeginContext(6916, 473, true);
            // A zero result switches to hours. The time pickers are shown, and the duration is
            // then rebuilt from the times by endTimeChanged.
            WriteLiteral(@"');
                        $('#RequestedHours').val(""0"");
                    }
                    else {
                        $('#RequestedDays').val(0);
                        $('#RequestedHours').val(result.Duration);
                        $('#beginTimeElement').show();
                        $('#backToWorkTimeElement').show();
                        $('#Duration').attr('readonly', 'false');
                        $('#durationTypeElement').html('");
            EndContext();
            BeginContext(7390, 38, false);
#line 155 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                  // The zero branch writes result.Duration, which is 0
                                                  // here, into RequestedHours. endTimeChanged then
                                                  // overwrites the hour fields from the time pickers.
                                                  Write(Html.Raw(Localizer.Get("Hour")));

#line default
#line hidden
            EndContext();
            BeginContext(7428, 46, true);
            // For Daily, Duration is set to 0 before endTimeChanged, which then writes the minutes
            // for that type.
            WriteLiteral("\');\r\n\r\n                    if (dailyHourly == ");
            EndContext();
            BeginContext(7476, 30, false);
#line 157 "/Views/Leave/MyTeamEditRequested.cshtml"
        Write((int)AbsenteeDailyHourlyEnum.Daily);

#line default
#line hidden
            EndContext();
            BeginContext(7507, 231, true);
            // The .fail handler is chained on the same post as .done. Each call therefore ends in
            // exactly one of the two: the duration update or the generic error message.
            WriteLiteral(" ) {\r\n                        $(\'#Duration\').val(\"0\");\r\n                    }\r\n                    endTimeChanged();\r\n                 }\r\n\r\n            }).fail(function (e) {\r\n                $(\'#validate_message\')[0].innerHTML = \'");
            EndContext();
            BeginContext(7739, 56, false);
#line 164 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                  // Any transport or server failure shows one generic
                                                  // message and marks the form invalid.
                                                  Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(7795, 171, true);
            // validateLeave posts the whole form for a server check before it is submitted. cache:
            // false keeps the result from being reused.
            WriteLiteral(@"';
                customValidatorHandler(true, '.custom-validation-msg');
            });
    }

    function validateLeave() {
        $.ajax({
            url: '");
            EndContext();
            BeginContext(7967, 36, false);
#line 170 "/Views/Leave/MyTeamEditRequested.cshtml"
             // The URL is resolved on the server when the page renders. The script itself holds
             // only a fixed address.
             Write(Url.Action("ValidateLeave", "Leave"));

#line default
#line hidden
            EndContext();
            // The form is serialized at the moment of the click, so the hidden RequestedDays,
            // RequestedHours and RequestedMinute values computed by the handlers above are what
            // the server checks.
            BeginContext(8003, 278, true);
            // The reply is a string. If it contains AlertAndContinueProcess, the limit warning
            // opens in a 390 by 250 popup instead of submitting. Any other non-empty text is shown
            // as HTML in the message span. Only an empty reply submits the form.
            WriteLiteral(@"',
            type: 'POST',
            data: $('#MyTeamEditRequestedForm').serialize(),
            cache: false,
            success: function (message) {
                if (message.indexOf(""AlertAndContinueProcess"") > -1) {
                    HRPopup.Show(""Leave"", '");
            EndContext();
            BeginContext(8282, 40, false);
#line 175 "/Views/Leave/MyTeamEditRequested.cshtml"
                                       // The script appends ?tabIndex=1 to this URL. That matches
                                       // the tabIndex the form's own action carries.
                                       Write(Url.Action("MaxControlWarning", "Leave"));

#line default
#line hidden
            EndContext();
            // onAbsenceTypeBound runs with this set to the combo box. It takes the item at
            // position AbsenceTypeId minus one (an id of 3 reads index 2) and copies that item's
            // DailyOrHourly into DailyHourly. Until this runs, DailyHourly holds 0.
            // calculateDuration runs even when no type is selected.
            BeginContext(8322, 948, true);
            // doAfterMaxControl submits the form without calling ValidateLeave again.
            WriteLiteral(@"' + '?'+'tabIndex=1', '', 390, 250);
                } else if (message != """") {
                    $('#validate_message')[0].innerHTML = message;
                } else {
                    $('#validate_message')[0].innerHTML = """";
                    $('#MyTeamEditRequestedForm').submit();
                }
            }
            ,
            error: function (jqXHR, textStatus, errorThrown) {
                $('#validate_message')[0].innerHTML = errorThrown;
            }
        });
    }

    function onAbsenceTypeBound(e) {
        if ($('#AbsenceTypeId').val()) {
            var absenceTypeValue = Number($('#AbsenceTypeId').val()) - 1;
            var dataItem = this.dataItem(absenceTypeValue);
            $('#DailyHourly').val(dataItem.DailyOrHourly);
        }
        calculateDuration();
    }
    function doAfterMaxControl() {
        $('#MyTeamEditRequestedForm').submit();
    }
</script>

");
            EndContext();
#line 203 "/Views/Leave/MyTeamEditRequested.cshtml"
     
        // Keeps the minute box read-only. Unlike disabled fields, read-only fields are still
        // serialized and posted.
        var controlVisible = false;

#line default
#line hidden
            // This section writes the dialog frame. The header title is empty, and the close
            // button relies on data-dismiss, so closing the dialog discards the edits without any
            // call to the server.
            BeginContext(9647, 456, true);
            WriteLiteral(@"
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
            BeginContext(10103, 8513, false);
            // The form body: hidden fields come first, then the visible inputs.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "671ae3c957340c78446eb15f2269a9800dffe3d76ae00a657a3ad4a3db0db2e125832", async() => {
                BeginContext(10244, 18, true);
                // Everything written inside this callback goes to the scope the manager opened,
                // not straight to the page, until the form's output is written.
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10263, 30, false);
#line 240 "/Views/Leave/MyTeamEditRequested.cshtml"
           // The dialog does not show these, so they are posted back as hidden fields to keep the
           // record's keys and state.
           Write(Html.HiddenFor(i => i.LeaveId));

#line default
#line hidden
                EndContext();
                BeginContext(10293, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10312, 52, false);
#line 241 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RequestSupervisorConfirmation));

#line default
#line hidden
                EndContext();
                BeginContext(10364, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10383, 39, false);
#line 242 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RealisationState));

#line default
#line hidden
                EndContext();
                BeginContext(10422, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10441, 56, false);
#line 243 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RealisationSupervisorConfirmation));

#line default
#line hidden
                EndContext();
                BeginContext(10497, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10516, 43, false);
#line 244 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.ConsolidatedRecordId));

#line default
#line hidden
                EndContext();
                BeginContext(10559, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10578, 34, false);
#line 245 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RequestDate));

#line default
#line hidden
                EndContext();
                BeginContext(10612, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10631, 29, false);
#line 246 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.IsPaid));

#line default
#line hidden
                EndContext();
                BeginContext(10660, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10679, 34, false);
#line 247 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.LLogicalRef));

#line default
#line hidden
                EndContext();
                BeginContext(10713, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10732, 40, false);
#line 248 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.AbsenceTypeIdTemp));

#line default
#line hidden
                EndContext();
                BeginContext(10772, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10791, 29, false);
#line 249 "/Views/Leave/MyTeamEditRequested.cshtml"
           // DailyHourly is not bound to the model. It starts at 0 and gets its value from
           // onAbsenceTypeBound.
           Write(Html.Hidden("DailyHourly", 0));

#line default
#line hidden
                EndContext();
                BeginContext(10820, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10839, 37, false);
#line 250 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.EmployeeIdTemp));

#line default
#line hidden
                EndContext();
                BeginContext(10876, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10895, 36, false);
#line 251 "/Views/Leave/MyTeamEditRequested.cshtml"
           // The script writes the day count from GetDuration into this field, and the form
           // carries it to both ValidateLeave and EditRequested.
           Write(Html.HiddenFor(i => i.RequestedDays));

#line default
#line hidden
                EndContext();
                BeginContext(10931, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10950, 37, false);
#line 252 "/Views/Leave/MyTeamEditRequested.cshtml"
           // endTimeChanged and the GetDuration handlers write the hour amount here. The Daily
           // branch of endTimeChanged sets it to 0 and puts the minutes into RequestedMinute
           // instead.
           Write(Html.HiddenFor(i => i.RequestedHours));

#line default
#line hidden
                EndContext();
                BeginContext(10987, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(11006, 44, false);
#line 253 "/Views/Leave/MyTeamEditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RequestedDurationType));

#line default
#line hidden
                EndContext();
                BeginContext(11050, 249, true);
                // validate_message is the span every script function writes into through
                // innerHTML. Localized texts, the ValidateLeave reply and jQuery's error text are
                // therefore inserted as HTML.
                WriteLiteral(@"

                <span class=""k-tooltip-validation"" id=""validate_message""></span>
                <div class=""form-row"">
                    <div class=""form-group col-lg-6"">
                        <label for=""AbsenceTypeId"" class=""required"">");
                EndContext();
                BeginContext(11300, 45, false);
#line 258 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                                Write(Localizer.Get("EmployeeForNewAbsence"));

#line default
#line hidden
                EndContext();
                BeginContext(11345, 36, true);
                WriteLiteral("</label>\r\n\r\n                        ");
                EndContext();
                BeginContext(11383, 1360, false);
#line 260 "/Views/Leave/MyTeamEditRequested.cshtml"
                   // Disabled, so the employee cannot be changed here and EmployeeId is not posted
                   // from this box.
                   Write(Html.Kendo().ComboBoxFor(i => i.EmployeeId)
                                                .Filter(FilterType.Contains)
                                                .DataTextField("EmployeeNameSurname")
                                                .DataValueField("Code")
                                                .DataSource(source =>
                                                {
                                                    source.Read(read =>
                                                    {
                                                        // The lookup is read with companyId set from
                                                        // Model.EmployeeId. ServerFiltering sends the filter
                                                        // text to the action instead of filtering the list
                                                        // in the browser.
                                                        read.Action("MyTeamMemberLookUp", "Leave", new { companyId = Model.EmployeeId });
                                                    })
                                                    .ServerFiltering(true);
                                                }).Enable(false)
.HtmlAttributes(new { @class = "control-form", @required = "required", @title = string.Format(Localizer.Get("EmployeeMustBeSelectedForAbsence")) })
                                               .Events(e => e.Close("resetCombobox"))
.NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
                EndContext();
                BeginContext(12744, 304, true);
                // Each k-invalid-msg span names an input in data-for. The Kendo validator shows
                // that input's message in the span, so the data-for values must match the input
                // names.
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""EmployeeId""></span>

                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-6"">
                        <label for=""AbsenceTypeId"" class=""required"">");
                EndContext();
                BeginContext(13049, 35, false);
#line 270 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                                Write(Localizer.Get("AbsenceType"));

#line default
#line hidden
                EndContext();
                BeginContext(13084, 36, true);
                WriteLiteral("</label>\r\n\r\n                        ");
                EndContext();
                BeginContext(13122, 1484, false);
#line 272 "/Views/Leave/MyTeamEditRequested.cshtml"
                   // Disabled, so the type cannot be changed. Its DataBound event still runs
                   // onAbsenceTypeBound, which sets DailyHourly from the bound item.
                   Write(Html.Kendo().ComboBoxFor(i => i.AbsenceTypeId)
                                                .Filter(FilterType.Contains)
                                                .DataTextField("Name")
                                                .DataValueField("AbsenceTypeId")
                                                .DataSource(source =>
                                                {
                                                    source.Read(read =>
                                                    {
                                                        // The type lookup takes no parameters. Its items
                                                        // must carry the DailyOrHourly field, because
                                                        // onAbsenceTypeBound reads it from the bound item.
                                                        read.Action("AbsenceTypeLookUp", "Leave");
                                                    })
                                                    .ServerFiltering(true);
                                                }).Enable(false)
.HtmlAttributes(new { @class = "control-form", @required = "required", @title = string.Format(Localizer.Get("AbsenceTypeMustBeSelected")) })
                                               .Events(e => e.DataBound("onAbsenceTypeBound").Close("resetCombobox"))
.NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
                EndContext();
                BeginContext(14607, 303, true);
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""AbsenceTypeId""></span>

                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-4"">
                        <label for=""BeginDate"" class=""required"">");
                EndContext();
                BeginContext(14911, 40, false);
#line 284 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                             Write(Localizer.Get("AbsenceBeginDate"));

#line default
#line hidden
                EndContext();
                BeginContext(14951, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(14986, 302, false);
#line 285 "/Views/Leave/MyTeamEditRequested.cshtml"
                   // A change of the begin date moves the return date before recalculating. A
                   // change of the return date recalculates directly.
                   Write(Html.HrKendo().DatePickerFor(i => i.BeginDate)
                                                 .HtmlAttributes(new { @class = "control-form", @required = "required", @title = string.Format(Localizer.Get("AbsenceBeginDateMustBeSelected")) })
.Events(e => e.Change("beginDateChanged")));

#line default
#line hidden
                EndContext();
                BeginContext(15288, 213, true);
                // beginTimeElement is the id the GetDuration handlers use to hide the begin time
                // for a day count and to show it again for hours.
                WriteLiteral("\r\n                        <span class=\"k-invalid-msg\" data-for=\"BeginDate\"></span>\r\n                    </div>\r\n                    <div id=\"beginTimeElement\" class=\"form-group col-lg-2\">\r\n                        ");
                EndContext();
                BeginContext(15502, 68, false);
#line 288 "/Views/Leave/MyTeamEditRequested.cshtml"
                    Write(Html.LabelFor(i => i.RequestBeginTime, Localizer.Get("Hour")));

#line default
#line hidden
                EndContext();
                BeginContext(15570, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(15597, 193, false);
#line 289 "/Views/Leave/MyTeamEditRequested.cshtml"
                   // A change of the begin time resets the end time to one hour later.
                   Write(Html.Kendo().TimePickerFor(i => i.RequestBeginTime)
                                               .HtmlAttributes(new { @class = "control-form" })
.Events(e => e.Change("setDeafultEndTime")));

#line default
#line hidden
                EndContext();
                BeginContext(15790, 154, true);
                WriteLiteral("\r\n                    </div>\r\n                    <div class=\"form-group col-lg-4\">\r\n                        <label for=\"BackToWorkDate\" class=\"required\">");
                EndContext();
                BeginContext(15945, 38, false);
#line 292 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                                 Write(Localizer.Get("BackToWorkDate"));

#line default
#line hidden
                EndContext();
                BeginContext(15983, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(16018, 313, false);
#line 293 "/Views/Leave/MyTeamEditRequested.cshtml"
                   // Only this change event reaches calculateDuration directly. A begin date
                   // change reaches it through beginDateChanged, and type binding reaches it
                   // through onAbsenceTypeBound.
                   Write(Html.HrKendo().DatePickerFor(i => i.BackToWorkDate)
                                                 .HtmlAttributes(new { @class = "control-form", @required = "required", @title = string.Format(Localizer.Get("AbsenceBacktoWorkDateMustBeSelected")) })
.Events(e => e.Change("calculateDuration")));

#line default
#line hidden
                EndContext();
                BeginContext(16331, 223, true);
                // backToWorkTimeElement is shown and hidden together with beginTimeElement, so
                // both times are either visible or hidden.
                WriteLiteral("\r\n                        <span class=\"k-invalid-msg\" data-for=\"BackToWorkDate\"></span>\r\n                    </div>\r\n                    <div id=\"backToWorkTimeElement\" class=\"form-group col-lg-2\">\r\n                        ");
                EndContext();
                BeginContext(16555, 66, false);
#line 296 "/Views/Leave/MyTeamEditRequested.cshtml"
                    Write(Html.LabelFor(i => i.RequestEndTime, Localizer.Get("Hour")));

#line default
#line hidden
                EndContext();
                BeginContext(16621, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(16648, 173, false);
#line 297 "/Views/Leave/MyTeamEditRequested.cshtml"
                   // An end time change runs only endTimeChanged. It recomputes hours or minutes
                   // from the two pickers and does not ask the server again.
                   Write(Html.Kendo().TimePickerFor(i => i.RequestEndTime)
                                               .HtmlAttributes(new { @class = "control-form" })
.Events(e => e.Change("endTimeChanged")));

#line default
#line hidden
                EndContext();
                BeginContext(16821, 195, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div id=\"dayHourElement\" class=\"form-group col-lg-4\">\r\n                        ");
                EndContext();
                BeginContext(17017, 65, false);
#line 301 "/Views/Leave/MyTeamEditRequested.cshtml"
                    Write(Html.LabelFor(i => i.Duration, Localizer.Get("Duration")));

#line default
#line hidden
                EndContext();
                BeginContext(17082, 81, true);
                WriteLiteral("\r\n                        <div class=\"input-group\">\r\n                            ");
                EndContext();
                BeginContext(17164, 119, false);
#line 303 "/Views/Leave/MyTeamEditRequested.cshtml"
                       // Display only: it is disabled and starts at 0. RequestedDays and
                       // RequestedHours, which are hidden and enabled, carry the amounts on post.
                       Write(Html.HrKendo().TextBoxFor(i => i.Duration).Value(0).HtmlAttributes(new { @class = "form-control", disabled = "true" }));

#line default
#line hidden
                EndContext();
                BeginContext(17283, 152, true);
                WriteLiteral("\r\n                            <div class=\"input-group-append\">\r\n                                <span class=\"input-group-text\" id=\"durationTypeElement\">");
                EndContext();
                BeginContext(17436, 27, false);
#line 305 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                                                   Write(Localizer.Get("Day"));

#line default
#line hidden
                EndContext();
                BeginContext(17463, 341, true);
                // The script shows or hides minuteElement in calculateDuration. The labelMinute
                // label is rendered empty.
                WriteLiteral("</span>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                    <div id=\"minuteElement\" class=\"form-group col-lg-4\">\r\n                        <label id=\"labelMinute\" class=\"padding-bottom-1\"></label>\r\n                        <div class=\"input-group\">\r\n                            ");
                EndContext();
                BeginContext(17805, 135, false);
#line 312 "/Views/Leave/MyTeamEditRequested.cshtml"
                       // The initial value comes from Model.RequestedMinute, so the minutes saved
                       // on the record appear before any handler recalculates them.
                       Write(Html.HrKendo().TextBoxFor(i => i.RequestedMinute).Value(Model.RequestedMinute).HtmlAttributes(new { @class = "form-control", @readonly = !controlVisible }));

#line default
#line hidden
                EndContext();
                BeginContext(17940, 127, true);
                WriteLiteral("\r\n                            <div class=\"input-group-append\">\r\n                                <span class=\"input-group-text\">");
                EndContext();
                BeginContext(18068, 30, false);
#line 314 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                                Write(Localizer.Get("Minute"));

#line default
#line hidden
                EndContext();
                BeginContext(18098, 193, true);
                WriteLiteral("</span>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-group\">\r\n                    ");
                EndContext();
                BeginContext(18292, 77, false);
#line 320 "/Views/Leave/MyTeamEditRequested.cshtml"
                Write(Html.LabelFor(i => i.AbsenteeReason, Localizer.Get("AbsenteeReason")));

#line default
#line hidden
                EndContext();
                BeginContext(18369, 22, true);
                WriteLiteral("\r\n                    ");
                EndContext();
                BeginContext(18392, 179, false);
#line 321 "/Views/Leave/MyTeamEditRequested.cshtml"
               Write(Html.HrKendo().TextAreaFor(i => i.AbsenteeReason, 0, 0,
                                              new { @class = "k-textarea control-form", @title = string.Format(Localizer.Get("PleaseEnterAbsenceReason")) }));

#line default
#line hidden
                EndContext();
                BeginContext(18571, 38, true);
                WriteLiteral("\r\n                </div>\r\n            ");
                EndContext();
            }
            );
            // The three helpers are created after the body callback is set up and added to the
            // same context. The runner then processes them for the one form element.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            // The id is added as a plain HTML attribute and copied to the output unchanged, which
            // keeps the id the scripts look up.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Turns on the Kendo validator for this form, so the required attributes on the inputs
            // are checked.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // The action attribute is built from a single value, so the form's action is exactly
            // the resolved EditRequested address.
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
#line 237 "/Views/Leave/MyTeamEditRequested.cshtml"
// The form posts to EditRequested with tabIndex=1.
AddHtmlAttributeValue("", 10169, Url.Action("EditRequested", "Leave", new { tabIndex = 1 }), 10169, 59, false);

#line default
#line hidden
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            // The method is set both as the helper's Method property and as an attribute on the
            // context, from the same static attribute.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            // If no tag helper has set the form's content, the body above is rendered into it
            // before the form is written.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // The finished form element, with its attributes and its body, is written to the page
            // here in one piece.
            Write(__tagHelperExecutionContext.Output);
            // Ending the scope restores the outer context, so it must follow the write of the
            // form.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(18616, 128, true);
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(18745, 29, false);
#line 332 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                                      // The Abort button also relies on data-dismiss, so
                                                                      // it closes the dialog without posting anything.
                                                                      Write(Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(18774, 116, true);
            // The Update button is type="button", so a click never submits on its own. Only
            // validateLeave can submit.
            WriteLiteral("</button>\r\n            <button type=\"button\" onclick=\"validateLeave()\" formmethod=\"post\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(18891, 30, false);
#line 333 "/Views/Leave/MyTeamEditRequested.cshtml"
                                                                                               Write(Localizer.Get("Update"));

#line default
#line hidden
            EndContext();
            BeginContext(18921, 53, true);
            // Closes the modal content and dialog divs opened before the form. The markup stays
            // balanced only if this literal matches those opening tags.
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled by injection before ExecuteAsync runs. Localizer supplies
        /// every label and script message, Url the action addresses, and Html the model-bound
        /// inputs and hidden fields.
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
        /// Html is typed to LeaveDTO, which is what lets the HiddenFor and ComboBoxFor expressions
        /// above bind to the model's properties by name.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Absentee.LeaveDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
