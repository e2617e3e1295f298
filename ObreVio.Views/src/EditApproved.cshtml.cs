/*
 * Renders a modal dialog for recording the realised dates and duration of an existing leave, with
 * a LeaveDTO as the model. ExecuteAsync writes three things in order: a jQuery script block, a
 * form of hidden fields and Kendo widgets, and footer buttons that submit that form to
 * CancelAbsenteeRequest or UpdateStateToUsed. Some server values are written into the script once,
 * at render time: a settings flag, the duration type taken from ViewBag, and
 * RequestDurationTypeEnum values as integers. In the browser, widget change events call
 * beginDateChanged, calculateDuration, setDeafultEndTime and endTimeChanged. These adjust the
 * dates, ask the GetDuration action for a duration, and fill the realisation fields that are
 * posted back.
 */
#pragma checksum "/Views/Leave/EditApproved.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "49e972d1f8207df17235cd808ef4b7bea79403e6e4489a226f531fc4d40de0fc"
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
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI.Extensions;
#line 1 "/Views/Leave/EditApproved.cshtml"
    using ObreVio.Controllers;

#line default
#line hidden
#line 2 "/Views/Leave/EditApproved.cshtml"

#line default
#line hidden
#line 3 "/Views/Leave/EditApproved.cshtml"

#line default
#line hidden
#line 4 "/Views/Leave/EditApproved.cshtml"
    using ObreVio.Objects.Enums;

#line default
#line hidden
#line 5 "/Views/Leave/EditApproved.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 6 "/Views/Leave/EditApproved.cshtml"
    using ObreVio.Objects.Domain.Absentee;

#line default
#line hidden
#line 7 "/Views/Leave/EditApproved.cshtml"

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"49e972d1f8207df17235cd808ef4b7bea79403e6e4489a226f531fc4d40de0fc", @"/Views/Leave/EditApproved.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_EditApproved : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.LeaveDTO>
    {
        /// <summary>
        /// Shared attribute that gives the form the id LeaveForm. The footer buttons sit outside
        /// the form element and reach it only through form="LeaveForm", so renaming this id breaks
        /// both submit buttons.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("LeaveForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        /// <summary>
        /// Context of the tag helper that is currently open. It is set when the form scope begins
        /// and replaced by the value End returns once the form has been written.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper attached to the current execution context. For this view that
        /// means the form, render-at-end-of-form and Kendo validator helpers.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Backing field for the scope manager. It stays null until the first access of
        /// __tagHelperScopeManager.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Creates the scope manager lazily on first use. It is bound to StartTagHelperWritingScope
        /// and EndTagHelperWritingScope, so the form's child content is buffered instead of going
        /// straight to the response.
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
        /// The form element carries three tag helpers. FormTagHelper handles the form attributes,
        /// RenderAtEndOfFormTagHelper writes content that was queued for the end of the form, and
        /// Kendo's ValidatorTagHelper attaches client-side validation.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole dialog in document order. Each literal or expression is wrapped in a
        /// BeginContext/EndContext pair that records its source position and length; the final flag
        /// is true for raw text and false for written expressions.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Setting Layout to an empty string renders no layout. The output is only the
            // modal-dialog markup and its script, ready to be placed into a page that already
            // exists.
            Layout = string.Empty;
            // ToString().ToLower() turns a boolean's "True" or "False" into the JavaScript
            // literals true or false. The text is written directly into an if condition in the
            // ready handler below, and Write's HTML encoding leaves these words unchanged.
            var isSupervisorApproved= ObreVio.B2E.UI.SettingsHelper.Instance.CanNotBeUpdatedLeaveDaysWhenSupervisorApproved.ToString().ToLower();
            // Defaults to 0 when ViewBag.DailyOrHourlyInt is absent. The hidden DailyHourly field
            // also starts at 0. Convert.ToInt32 throws a FormatException if the ViewBag value is a
            // non-numeric string.
            int dailyOrHourly = 0;
            if (ViewBag.DailyOrHourlyInt != null)
            {
                dailyOrHourly = Convert.ToInt32(ViewBag.DailyOrHourlyInt);
            }
            
            #line default
            #line hidden
            BeginContext(422, 103, true);
            // The ready handler always hides minuteElement first; calculateDuration may show it
            // again later. It then compares the injected flag with true.
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function ($) {\r\n        $(\'#minuteElement\').hide();\r\n\r\n        if (");
            EndContext();
            BeginContext(526, 23, false);
#line 33 "/Views/Leave/EditApproved.cshtml"
       // When the flag is true, the four realisation date and time inputs are made read-only as
       // soon as the page is ready.
       Write(isSupervisorApproved);

#line default
#line hidden
            EndContext();
            BeginContext(549, 552, true);
            // onAbsenceTypeSelect copies the chosen item's DailyOrHourly into the hidden
            // DailyHourly field. onAbsenceTypeBound does the same with the server's value when the
            // combo box finishes binding. Every later function reads DailyHourly to pick its
            // branch.
            WriteLiteral(@" == true) {
            $('#RealisationBeginDate').prop('readonly', true);
            $('#RealisationBackToWorkDate').prop('readonly', true);
            $('#RealBeginTime').prop('readonly', true);
            $('#RealEndTime').prop('readonly', true);
        }
    });

    function onAbsenceTypeSelect(e) {
        if (e.item) {
            var dataItem = this.dataItem(e.item.index());
            $('#DailyHourly').val(dataItem.DailyOrHourly);
        }
    }

        function onAbsenceTypeBound() {
        $('#DailyHourly').val(");
            EndContext();
            BeginContext(1102, 14, false);
#line 52 "/Views/Leave/EditApproved.cshtml"
                        // Writes the integer from ViewBag, or 0, into onAbsenceTypeBound. Binding
                        // the combo box therefore always overwrites DailyHourly with the value
                        // known at render time.
                        Write(dailyOrHourly);

#line default
#line hidden
            EndContext();
            BeginContext(1116, 599, true);
            // If the requested begin and end times are equal, the realisation time pickers are
            // hidden. beginDateChanged then moves the back-to-work date to match the newly chosen
            // begin date.
            WriteLiteral(@");

        if ($('#RequestBeginTime').val() == $('#RequestEndTime').val()) {
            $('#beginTimeElement').hide();
            $('#backToWorkTimeElement').hide();
        }
    }

    function beginDateChanged() {
        var beginDate;
        var backToWorkDate;

        beginDate = $('#RealisationBeginDate').data('kendoDatePicker');
        backToWorkDate = $('#RealisationBackToWorkDate').data('kendoDatePicker');


        var date = beginDate.value();
        var myDate = new Date();
        var dailyHourly = $('#DailyHourly').val();

        if ((dailyHourly == ");
            EndContext();
            BeginContext(1717, 30, false);
#line 78 "/Views/Leave/EditApproved.cshtml"
                      // Enum members are cast to int, so the script compares DailyHourly's string
                      // value with a number. JavaScript's == coerces, so the string "5" equals the
                      // number 5.
                      Write((int)RequestDurationTypeEnum.Hour);

#line default
#line hidden
            EndContext();
            BeginContext(1748, 33, true);
            WriteLiteral("\r\n             || dailyHourly == ");
            EndContext();
            BeginContext(1783, 30, false);
#line 79 "/Views/Leave/EditApproved.cshtml"
                           Write((int)RequestDurationTypeEnum.Day);

#line default
#line hidden
            EndContext();
            BeginContext(1814, 33, true);
            WriteLiteral("\r\n             || dailyHourly == ");
            EndContext();
            BeginContext(1849, 36, false);
#line 80 "/Views/Leave/EditApproved.cshtml"
                           Write((int)RequestDurationTypeEnum.Minute);

#line default
#line hidden
            EndContext();
            BeginContext(1886, 935, true);
            // For Hour, Day and Minute the back-to-work date becomes the begin date. Any other
            // type gets the next day, because 86400000 ms is 24 × 60 × 60 × 1000. A begin date of
            // day D at 00:00 therefore gives D+1 at 00:00. calculateDuration then runs on the
            // adjusted pair.
            WriteLiteral(@")) {

            myDate.setTime(date.getTime());
            backToWorkDate.value(myDate);
         }
         else {
            myDate.setTime(date.getTime() + 1 * 86400000);
            backToWorkDate.value(myDate);
         }
        calculateDuration();
    }

    function calculateDuration() {
        $('#validate_message')[0].innerHTML = """";
        customValidatorHandler(false, '.custom-validation-msg');

        var beginDate = $('#RealisationBeginDate').val();
        var beginDateFormatted = $('#RealisationBeginDate').data('kendoDatePicker').value();
        var backToWorkDate = $('#RealisationBackToWorkDate').val();
        var backToWorkDateFormatted = $('#RealisationBackToWorkDate').data('kendoDatePicker').value();
        var dailyHourly = $('#DailyHourly').val();

        if (backToWorkDateFormatted < beginDateFormatted)
        {
            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(2822, 74, false);
#line 102 "/Views/Leave/EditApproved.cshtml"
                                             // Html.Raw keeps the localized text as written, so it
                                             // lands unencoded inside the single-quoted string
                                             // that sets the message span's innerHTML.
                                             Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
            EndContext();
            BeginContext(2896, 140, true);
            WriteLiteral("\';\r\n            customValidatorHandler(true, \'.custom-validation-msg\');\r\n            return false;\r\n        }\r\n\r\n        if (dailyHourly == ");
            EndContext();
            BeginContext(3038, 29, false);
#line 107 "/Views/Leave/EditApproved.cshtml"
                      // A FullDay leave whose two dates are equal is pushed so that back-to-work
                      // is the next day. The text value is then read again, so the date posted to
                      // GetDuration is the adjusted one.
                      Write((int)RequestDurationTypeEnum.FullDay);

#line default
#line hidden
            EndContext();
            BeginContext(3068, 525, true);
            // The date is adjusted through the picker's value() and then read back with .val().
            // The later checks compare the display strings beginDate and backToWorkDate, not Date
            // objects.
            WriteLiteral(@" && beginDate == backToWorkDate) {
                var datepicker = $('#RealisationBeginDate').data('kendoDatePicker');
                var date = datepicker.value();
                var myDate = new Date();

                myDate.setTime(date.getTime()+ 1 * 86400000);
                var returndate = $('#RealisationBackToWorkDate').data('kendoDatePicker');
                returndate.value(myDate);
                backToWorkDate = $('#RealisationBackToWorkDate').val();
        }

        if ((dailyHourly == ");
            EndContext();
            BeginContext(3595, 30, false);
#line 120 "/Views/Leave/EditApproved.cshtml"
                      Write((int)RequestDurationTypeEnum.Hour);

#line default
#line hidden
            EndContext();
            BeginContext(3626, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(3664, 30, false);
#line 121 "/Views/Leave/EditApproved.cshtml"
                      Write((int)RequestDurationTypeEnum.Day);

#line default
#line hidden
            EndContext();
            BeginContext(3695, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(3733, 36, false);
#line 122 "/Views/Leave/EditApproved.cshtml"
                      Write((int)RequestDurationTypeEnum.Minute);

#line default
#line hidden
            EndContext();
            BeginContext(3770, 499, true);
            // The opposite correction: Hour, Day and Minute leaves with different dates have
            // back-to-work set to the begin date. For these types the dialog always ends up
            // treating the leave as a single day.
            WriteLiteral(@")
            && beginDate != backToWorkDate) {

            var datepicker = $('#RealisationBeginDate').data('kendoDatePicker');
            var date = datepicker.value();
            var myDate = new Date();

            myDate.setTime(date.getTime());
            var returndate = $('#RealisationBackToWorkDate').data('kendoDatePicker');
            returndate.value(myDate);
            backToWorkDate = $('#RealisationBackToWorkDate').val();
        }

        if ((dailyHourly == ");
            EndContext();
            BeginContext(4271, 41, false);
#line 135 "/Views/Leave/EditApproved.cshtml"
                      // minuteElement is shown only for Undefined, Month, Day or Minute when the
                      // two dates are equal. For Day and Minute the previous step has just made
                      // the dates equal, so the minute field is shown for them. Every other case
                      // hides it.
                      Write((int)RequestDurationTypeEnum.Undefined);

#line default
#line hidden
            EndContext();
            BeginContext(4313, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(4351, 35, false);
#line 136 "/Views/Leave/EditApproved.cshtml"
                      Write((int)RequestDurationTypeEnum.Month);

#line default
#line hidden
            EndContext();
            BeginContext(4387, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(4425, 30, false);
#line 137 "/Views/Leave/EditApproved.cshtml"
                      Write((int)RequestDurationTypeEnum.Day);

#line default
#line hidden
            EndContext();
            BeginContext(4456, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(4494, 36, false);
#line 138 "/Views/Leave/EditApproved.cshtml"
                      Write((int)RequestDurationTypeEnum.Minute);

#line default
#line hidden
            EndContext();
            BeginContext(4531, 250, true);
            // The absence type id is read from the combo box's input. It is sent with both dates
            // as text, in the format the date pickers display.
            WriteLiteral(@")
            && beginDate == backToWorkDate) {

            $('#minuteElement').show();
        }
        else {
            $('#minuteElement').hide();
        }


        var absenceTypeId = $('#AbsenceTypeId').val();

        $.post('");
            EndContext();
            BeginContext(4783, 34, false);
#line 154 "/Views/Leave/EditApproved.cshtml"
           // Url.Action builds the route to the GetDuration action of the Leave controller on the
           // server. The script then posts to that fixed URL.
           Write(Url.Action("GetDuration", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(4818, 508, true);
            // The reply's Duration is written to the visible duration box before branching. A
            // value of -100 zeroes days and duration and shows the weekly-off-day message. Any
            // other negative value shows the back-to-work-date message.
            WriteLiteral(@"', { absenceTypeId: absenceTypeId, beginDate: beginDate, backToWorkDate: backToWorkDate })
            .done(function (result) {
                $('#RealisationDuration').val(result.Duration);

                if (result.Duration < 0) {
                    if (result.Duration == -100)
                        {
                            $('#RealisationDays').val(0);
                            $('#RealisationDuration').val(0);
                            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(5327, 69, false);
#line 162 "/Views/Leave/EditApproved.cshtml"
                                                             Write(Html.Raw(Localizer.Get("AbsenceCannotBeAddedForWeeklyOffDay")));

#line default
#line hidden
            EndContext();
            BeginContext(5396, 124, true);
            WriteLiteral("\';\r\n                        }\r\n                        else\r\n                        $(\'#validate_message\')[0].innerHTML = \'");
            EndContext();
            BeginContext(5521, 74, false);
#line 165 "/Views/Leave/EditApproved.cshtml"
                                                           Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
            EndContext();
            BeginContext(5595, 399, true);
            // A positive Duration counts days. It fills RealisationDays, hides both time pickers,
            // sets the unit label to the localized "Day" and sets hours to 0. For example, a
            // Duration of 3 stores 3 days and 0 hours.
            WriteLiteral("\';\r\n                    customValidatorHandler(true, \'.custom-validation-msg\');\r\n                    }\r\n                    else if (result.Duration > 0) {\r\n                        $(\'#RealisationDays\').val(result.Duration);\r\n                        $(\'#beginTimeElement\').hide();\r\n                        $(\'#backToWorkTimeElement\').hide();\r\n                        $(\'#durationTypeElement\').html(\'");
            EndContext();
            BeginContext(5995, 37, false);
#line 174 "/Views/Leave/EditApproved.cshtml"
                                                   Write(Html.Raw(Localizer.Get("Day")));

#line default
#line hidden
            EndContext();
            BeginContext(6032, 490, true);
            // The remaining case is a Duration of exactly 0. Days become 0, hours take the
            // Duration, the time pickers are shown and the unit label becomes "Hour". For the Day
            // type the visible duration is then forced to "0".
            WriteLiteral(@"');
                        $('#RealisationHours').val(""0"");
                    }
                    else {
                        $('#RealisationDays').val(0);
                        $('#RealisationHours').val(result.Duration);
                        $('#beginTimeElement').show();
                        $('#backToWorkTimeElement').show();
                        $('#RealisationDuration').attr('readonly', 'false');
                        $('#durationTypeElement').html('");
            EndContext();
            BeginContext(6523, 38, false);
#line 182 "/Views/Leave/EditApproved.cshtml"
                                                   Write(Html.Raw(Localizer.Get("Hour")));

#line default
#line hidden
            EndContext();
            BeginContext(6561, 46, true);
            WriteLiteral("\');\r\n\r\n                    if (dailyHourly == ");
            EndContext();
            BeginContext(6609, 30, false);
#line 184 "/Views/Leave/EditApproved.cshtml"
                                  Write((int)RequestDurationTypeEnum.Day);

#line default
#line hidden
            EndContext();
            BeginContext(6640, 203, true);
            WriteLiteral(" ) {\r\n                        $(\'#RealisationDuration\').val(\"0\");\r\n                    }\r\n                 }\r\n\r\n            }).fail(function (e) {\r\n                $(\'#validate_message\')[0].innerHTML = \'");
            EndContext();
            BeginContext(6844, 56, false);
#line 192 "/Views/Leave/EditApproved.cshtml"
                                                 // Any failed request, including a network or server
                                                 // error, shows the generic localized error in the
                                                 // same message span.
                                                 Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(6900, 690, true);
            // setDeafultEndTime sets the end time to one hour after the begin time, so 09:30
            // becomes 10:30, and then runs endTimeChanged. That function stops with a message if
            // the begin time is the same as or later than the end time.
            WriteLiteral(@"';
                customValidatorHandler(true, '.custom-validation-msg');
            });
    }

    function setDeafultEndTime() {
        var beginTime = new Date($('#RealBeginTime').data('kendoTimePicker').value());
        beginTime.setHours(beginTime.getHours() + 1);
        $('#RealEndTime').data('kendoTimePicker').value(beginTime);
        endTimeChanged();
    }

    function endTimeChanged() {
        var requestEndTime = $('#RealEndTime').data('kendoTimePicker').value();
        var requestBeginTime = $('#RealBeginTime').data('kendoTimePicker').value();
         if (requestBeginTime >= requestEndTime) {
             $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(7591, 69, false);
#line 210 "/Views/Leave/EditApproved.cshtml"
                                              Write(Html.Raw(Localizer.Get("BeginTimeCannotBeGreaterThanEndTime")));

#line default
#line hidden
            EndContext();
            BeginContext(7660, 125, true);
            WriteLiteral("\';\r\n         } else {\r\n             var dailyHourlyValue = $(\'#DailyHourly\').val();\r\n\r\n             if (dailyHourlyValue == \'");
            EndContext();
            BeginContext(7787, 41, false);
#line 213 "/Views/Leave/EditApproved.cshtml"
                                 // Undefined and Minute are compared against quoted strings, so
                                 // they match DailyHourly's text exactly. The getDateDiff result
                                 // is split into whole hours plus the remainder: a diff of 135
                                 // gives 2 hours and 15 minutes.
                                 Write((int)RequestDurationTypeEnum.Undefined);

#line default
#line hidden
            EndContext();
            BeginContext(7829, 44, true);
            WriteLiteral("\' ||\r\n                 dailyHourlyValue == \'");
            EndContext();
            BeginContext(7875, 36, false);
#line 214 "/Views/Leave/EditApproved.cshtml"
                                Write((int)RequestDurationTypeEnum.Minute);

#line default
#line hidden
            EndContext();
            BeginContext(7912, 394, true);
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(requestEndTime, requestBeginTime);
                 var hours = Math.floor(diff / 60);
                 var minutes = diff - (hours * 60);

                 $('#RealisationDuration').val(hours);
                 $('#RealisationHours').val(hours);
                 $('#RealMinute').val(minutes);
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(8308, 35, false);
#line 220 "/Views/Leave/EditApproved.cshtml"
                                       // For None and Hour, subtracting two Date objects gives
                                       // milliseconds, and 36e5 is 3,600,000 ms per hour. A
                                       // 90-minute span is 5,400,000 ms, which gives 1.5 hours.
                                       // Math.abs keeps the value positive.
                                       Write((int)RequestDurationTypeEnum.None);

#line default
#line hidden
            EndContext();
            BeginContext(8344, 51, true);
            WriteLiteral("\' ||\r\n                        dailyHourlyValue == \'");
            EndContext();
            BeginContext(8397, 30, false);
#line 221 "/Views/Leave/EditApproved.cshtml"
                                       Write((int)RequestDurationTypeEnum.Hour);

#line default
#line hidden
            EndContext();
            BeginContext(8428, 266, true);
            WriteLiteral(@"') {
                 var hours = Math.abs(requestEndTime - requestBeginTime) / 36e5;
                 $('#RealisationDuration').val(roundUp(hours, 2));
                 $('#RealisationHours').val(roundUp(hours, 2));
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(8696, 30, false);
#line 225 "/Views/Leave/EditApproved.cshtml"
                                       // For Day the message appears when diff is above 60. The
                                       // assignments after it still run in either case: duration
                                       // and hours become 0 and the minute box takes the raw diff.
                                       Write((int)RequestDurationTypeEnum.Day);

#line default
#line hidden
            EndContext();
            BeginContext(8727, 176, true);
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(requestEndTime, requestBeginTime);
                 if (diff > 60)
                     $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(8904, 78, false);
#line 227 "/Views/Leave/EditApproved.cshtml"
                                                      Write(Html.Raw(Localizer.Get("MinuteValueCannotBeGreaterThan60OrLowerThan0")));

#line default
#line hidden
            EndContext();
            BeginContext(8982, 656, true);
            WriteLiteral(@"';

                $('#RealisationDuration').val(0);
                 $('#RealisationHours').val(0);
                 $('#RealMinute').val(diff);
            }
        }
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
            BeginContext(9638, 9143, false);
            // Opens the form tag helper scope. The lambda renders the form's child content when it
            // is needed. The long string is this tag helper instance's unique id and has to stay
            // distinct from other instances.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "49e972d1f8207df17235cd808ef4b7bea79403e6e4489a226f531fc4d40de0fc24652", async() => {
                BeginContext(9682, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9701, 29, false);
                // DailyHourly is not a model property. It starts at 0, and the script rewrites it
                // when the absence type combo box binds or changes.
                Write(Html.Hidden("DailyHourly", 0));
                EndContext();
                BeginContext(9730, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9749, 33, false);
                // The hidden fields that follow carry the model's existing values through the
                // browser. Whichever footer button submits LeaveForm posts them back unchanged.
                Write(Html.HiddenFor(i => i.EmployeeId));
                EndContext();
                BeginContext(9782, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9801, 30, false);
                Write(Html.HiddenFor(i => i.LeaveId));
                EndContext();
                BeginContext(9831, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9850, 52, false);
                Write(Html.HiddenFor(i => i.RequestSupervisorConfirmation));
                EndContext();
                BeginContext(9902, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9921, 39, false);
                Write(Html.HiddenFor(i => i.RealisationState));
                EndContext();
                BeginContext(9960, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9979, 56, false);
                Write(Html.HiddenFor(i => i.RealisationSupervisorConfirmation));
                EndContext();
                BeginContext(10035, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10054, 43, false);
                Write(Html.HiddenFor(i => i.ConsolidatedRecordId));
                EndContext();
                BeginContext(10097, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10116, 34, false);
                Write(Html.HiddenFor(i => i.RequestDate));
                EndContext();
                BeginContext(10150, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10169, 29, false);
                Write(Html.HiddenFor(i => i.IsPaid));
                EndContext();
                BeginContext(10198, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10217, 34, false);
                Write(Html.HiddenFor(i => i.LLogicalRef));
                EndContext();
                BeginContext(10251, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10270, 40, false);
                Write(Html.HiddenFor(i => i.AbsenceTypeIdTemp));
                EndContext();
                BeginContext(10310, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10329, 32, false);
                Write(Html.HiddenFor(i => i.BeginDate));
                EndContext();
                BeginContext(10361, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10380, 39, false);
                Write(Html.HiddenFor(i => i.RequestBeginTime));
                EndContext();
                BeginContext(10419, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10438, 37, false);
                Write(Html.HiddenFor(i => i.BackToWorkDate));
                EndContext();
                BeginContext(10475, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10494, 37, false);
                Write(Html.HiddenFor(i => i.RequestEndTime));
                EndContext();
                BeginContext(10531, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10550, 36, false);
                Write(Html.HiddenFor(i => i.RequestedDays));
                EndContext();
                BeginContext(10586, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10605, 37, false);
                Write(Html.HiddenFor(i => i.AbsenteeReason));
                EndContext();
                BeginContext(10642, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10661, 41, false);
                Write(Html.HiddenFor(i => i.AddressDuringLeave));
                EndContext();
                BeginContext(10702, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10721, 39, false);
                Write(Html.HiddenFor(i => i.PhoneDuringLeave));
                EndContext();
                BeginContext(10760, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10779, 37, false);
                Write(Html.HiddenFor(i => i.RequestedHours));
                EndContext();
                BeginContext(10816, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10835, 38, false);
                Write(Html.HiddenFor(i => i.RequestedMinute));
                EndContext();
                BeginContext(10873, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10892, 38, false);
                // RealisationDays and RealisationHours are hidden yet changed at run time.
                // calculateDuration writes them from the GetDuration reply, so the posted values
                // reflect the last duration received.
                Write(Html.HiddenFor(i => i.RealisationDays));
                EndContext();
                BeginContext(10930, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10949, 39, false);
                Write(Html.HiddenFor(i => i.RealisationHours));
                EndContext();
                BeginContext(10988, 216, true);
                WriteLiteral(@"

                <span class=""k-tooltip-validation"" id=""validate_message""></span>
                <div class=""form-group"">
                    <div class=""form-check form-check-inline"">
                        ");
                EndContext();
                BeginContext(11205, 154, false);
                // Two radio buttons bind TypeId. "Request" has value 1 and is checked; "Plan" has
                // value 2 and is disabled. Under HTML rules a disabled input is never submitted,
                // so only value 1 can be posted from here.
                Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Request")).Value("1").HtmlAttributes(new { @class = "control-form" }).Checked(true));
                EndContext();
                BeginContext(11359, 118, true);
                WriteLiteral(@"
                    </div>
                    <div class=""form-check form-check-inline"">
                        ");
                EndContext();
                BeginContext(11478, 151, false);
                Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Plan")).Value("2").HtmlAttributes(new { @class = "control-form" }).Enable(false));
                EndContext();
                BeginContext(11629, 219, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-6"">
                        <label for=""AbsenceTypeId"" class=""required"">");
                EndContext();
                BeginContext(11849, 35, false);
                Write(Localizer.Get("AbsenceType"));
                EndContext();
                BeginContext(11884, 36, true);
                WriteLiteral("</label>\r\n\r\n                        ");
                EndContext();
                BeginContext(11922, 1697, false);
                // The absence type combo box is disabled but still loads its list from
                // AbsenceTypeLookUp, with server-side filtering. Its DataBound handler,
                // onAbsenceTypeBound, is what sets DailyHourly from the render-time value and
                // hides the time pickers when needed.
                Write(Html.Kendo().ComboBoxFor(i => i.AbsenceTypeId)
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
                    .Enable(false)
                    .HtmlAttributes(new { @class = "control-form" })
                    .Events(e =>
                    {
                        e.DataBound("onAbsenceTypeBound").Close("resetCombobox");
                        e.Select("onAbsenceTypeSelect").Close("resetCombobox");
                    })
                    .NoDataTemplate(Localizer.Get("NoDataFound")));
                EndContext();
                BeginContext(13620, 229, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row data-display"">
                    <div class=""form-group col-lg-6"">
                        <span class=""data-display-label d-block"">");
                EndContext();
                BeginContext(13850, 40, false);
                Write(Localizer.Get("AbsenceBeginDate"));
                EndContext();
                BeginContext(13890, 33, true);
                WriteLiteral("</span>\r\n                        ");
                EndContext();
                BeginContext(13924, 51, false);
                // The requested begin and back-to-work date-times are only displayed; the values
                // actually posted come from the hidden fields above.
                Write(Html.DisplayFor(i => i.RequestBeginDateTimeDisplay));
                EndContext();
                BeginContext(13975, 150, true);
                WriteLiteral(@"
                    </div>
                    <div class=""form-group col-lg-6"">
                        <span class=""data-display-label d-block"">");
                EndContext();
                BeginContext(14126, 38, false);
                Write(Localizer.Get("BackToWorkDate"));
                EndContext();
                BeginContext(14164, 33, true);
                WriteLiteral("</span>\r\n                        ");
                EndContext();
                BeginContext(14198, 56, false);
                Write(Html.DisplayFor(i => i.RequestBackToWorkDateTimeDisplay));
                EndContext();
                BeginContext(14254, 175, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-4"">
                        ");
                EndContext();
                BeginContext(14430, 64, false);
                Write(Html.LabelFor(i => i.Duration, Localizer.Get("Duration")));
                EndContext();
                BeginContext(14494, 81, true);
                WriteLiteral("\r\n                        <div class=\"input-group\">\r\n                            ");
                EndContext();
                BeginContext(14576, 110, false);
                // The requested duration is read-only. Its unit text comes straight from
                // Model.RequestedDurationType and is never changed by the script.
                Write(Html.HrKendo().TextBoxFor(i => i.Duration).HtmlAttributes(new { @class = "form-control", @readonly = "true" }));
                EndContext();
                BeginContext(14686, 127, true);
                WriteLiteral("\r\n                            <div class=\"input-group-append\">\r\n                                <span class=\"input-group-text\">");
                EndContext();
                BeginContext(14814, 27, false);
                Write(Model.RequestedDurationType);
                EndContext();
                BeginContext(14841, 301, true);
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-4"">
                        <label for=""RealisationBeginDate"" class=""required"">");
                EndContext();
                BeginContext(15143, 44, false);
                Write(Localizer.Get("RealAbsenceBeginDate"));
                EndContext();
                BeginContext(15187, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(15222, 373, false);
                // HrKendo's result is cast to the Kendo widget factory typed on LeaveDTO so that
                // DatePickerFor can take a model expression. The required and validationMessage
                // attributes feed the Kendo validator on the form, and a change calls
                // beginDateChanged.
                Write(((Kendo.Mvc.UI.Fluent.WidgetFactory<ObreVio.Objects.Domain.Absentee.LeaveDTO>)Html.HrKendo()).DatePickerFor(i => i.RealisationBeginDate)
                    .HtmlAttributes(new { @class = "control-form", required = "required", validationMessage = string.Format(Localizer.Get("AbsenceBeginDateMustBeSelected")) })
                    .Events(e =>
                    {
                        e.Change("beginDateChanged");
                    }));
                EndContext();
                BeginContext(15595, 224, true);
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""RealisationBeginDate""></span>
                    </div>
                    <div id=""beginTimeElement"" class=""form-group col-lg-2"">
                        ");
                EndContext();
                BeginContext(15820, 65, false);
                Write(Html.LabelFor(i => i.RealBeginTime, Localizer.Get("Hour")));
                EndContext();
                BeginContext(15885, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(15912, 250, false);
                // A change to the realisation begin time calls setDeafultEndTime. That moves the
                // end time one hour later and recalculates the hours.
                Write(Html.Kendo().TimePickerFor(i => i.RealBeginTime)
                    .HtmlAttributes(new { @class = "control-form" })
                    .Events(e =>
                    {
                        e.Change("setDeafultEndTime");
                    }));
                EndContext();
                BeginContext(16162, 165, true);
                WriteLiteral(@"
                    </div>
                    <div class=""form-group col-lg-4"">
                        <label for=""RealisationBackToWorkDate"" class=""required"">");
                EndContext();
                BeginContext(16328, 42, false);
                Write(Localizer.Get("RealBackToWorkDate"));
                EndContext();
                BeginContext(16370, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(16405, 384, false);
                // A change to the back-to-work date calls calculateDuration directly. Unlike a
                // begin-date change, it does not first move the other date.
                Write(((Kendo.Mvc.UI.Fluent.WidgetFactory<ObreVio.Objects.Domain.Absentee.LeaveDTO>)Html.HrKendo()).DatePickerFor(i => i.RealisationBackToWorkDate)
                    .HtmlAttributes(new { @class = "control-form", required = "required", validationMessage = string.Format(Localizer.Get("AbsenceBacktoWorkDateMustBeSelected")) })
                    .Events(e =>
                    {
                        e.Change("calculateDuration");
                    }));
                EndContext();
                BeginContext(16789, 234, true);
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""RealisationBackToWorkDate""></span>
                    </div>
                    <div id=""backToWorkTimeElement"" class=""form-group col-lg-2"">
                        ");
                EndContext();
                BeginContext(17024, 63, false);
                Write(Html.LabelFor(i => i.RealEndTime, Localizer.Get("Hour")));
                EndContext();
                BeginContext(17087, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(17114, 245, false);
                // Changing the end time recalculates hours and minutes through endTimeChanged,
                // using the current DailyHourly type.
                Write(Html.Kendo().TimePickerFor(i => i.RealEndTime)
                    .HtmlAttributes(new { @class = "control-form" })
                    .Events(e =>
                    {
                        e.Change("endTimeChanged");
                    }));
                EndContext();
                BeginContext(17359, 195, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div id=""dayHourElement"" class=""form-group col-lg-4"">
                        ");
                EndContext();
                BeginContext(17555, 64, false);
                Write(Html.LabelFor(i => i.Duration, Localizer.Get("Duration")));
                EndContext();
                BeginContext(17619, 81, true);
                WriteLiteral("\r\n                        <div class=\"input-group\">\r\n                            ");
                EndContext();
                BeginContext(17701, 156, false);
                // The id is overridden to RealisationDuration because that is the element the
                // script writes to. The bound property is RealisationDurationDisplay.
                Write(Html.HrKendo().TextBoxFor(i => i.RealisationDurationDisplay).HtmlAttributes(new { @class = "form-control", @readonly = "true", id = "RealisationDuration" }));
                EndContext();
                BeginContext(17857, 152, true);
                WriteLiteral("\r\n                            <div class=\"input-group-append\">\r\n                                <span class=\"input-group-text\" id=\"durationTypeElement\">");
                EndContext();
                BeginContext(18010, 29, false);
                // The server writes the unit text at render time. calculateDuration later replaces
                // it with the localized "Day" or "Hour" through durationTypeElement.
                Write(Model.RealisationDurationType);
                EndContext();
                BeginContext(18039, 341, true);
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                    <div id=""minuteElement"" class=""form-group col-lg-4"">
                        <label id=""labelMinute"" class=""padding-bottom-1""></label>
                        <div class=""input-group"">
                            ");
                EndContext();
                BeginContext(18381, 92, false);
                // RealMinute lives inside minuteElement, which the ready handler hides and
                // calculateDuration shows only for the equal-date cases. endTimeChanged fills it.
                Write(Html.HrKendo().TextBoxFor(i => i.RealMinute).HtmlAttributes(new { @class = "form-control" }));
                EndContext();
                BeginContext(18473, 127, true);
                WriteLiteral("\r\n                            <div class=\"input-group-append\">\r\n                                <span class=\"input-group-text\">");
                EndContext();
                BeginContext(18601, 30, false);
                Write(Localizer.Get("Minute"));
                EndContext();
                BeginContext(18631, 143, true);
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                </div>

            ");
                EndContext();
            }
            );
            // The form's tag helpers are attached in order, the LeaveForm id is added, and the
            // Kendo validator is switched on. It is also emitted as a kendo-validator attribute.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // After the tag helpers run, the child lambda is executed only if none of them
            // replaced the content. The result is written and the scope is closed, which restores
            // the previous execution context.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(18781, 149, true);
            WriteLiteral(@"
        </div>

        <div class=""modal-footer"">
            <div class=""flex-column"">
                <button type=""submit"" form=""LeaveForm""");
            EndContext();
            // formaction overrides the form's own action for this button only. Cancel therefore
            // posts LeaveForm to CancelAbsenteeRequest, and formmethod makes that a post.
            BeginWriteAttribute("formaction", " formaction=", 18930, "", 18987, 1);
#line 269 "/Views/Leave/EditApproved.cshtml"
WriteAttributeValue("", 18942, Url.Action("CancelAbsenteeRequest", "Leave"), 18942, 45, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(18987, 45, true);
            WriteLiteral(" formmethod=\"post\" class=\"k-danger k-button\">");
            EndContext();
            BeginContext(19033, 30, false);
#line 269 "/Views/Leave/EditApproved.cshtml"
                                                                                                                                    Write(Localizer.Get("Cancel"));

#line default
#line hidden
            EndContext();
            BeginContext(19063, 157, true);
            // The Abort button has type "button" and data-dismiss="modal", so it closes the dialog
            // without submitting anything.
            WriteLiteral("</button>\r\n            </div>\r\n            <div class=\"flex-column text-right\">\r\n                <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(19221, 29, false);
#line 271 "/Views/Leave/EditApproved.cshtml"
                                                                          Write(Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(19250, 47, true);
            WriteLiteral("</button><button type=\"submit\" form=\"LeaveForm\"");
            EndContext();
            BeginWriteAttribute("formaction", " formaction=", 19297, "", 19350, 1);
#line 271 "/Views/Leave/EditApproved.cshtml"
// The primary button posts the same form to UpdateStateToUsed. This is the only path that sends
// the realisation values entered in the dialog.
WriteAttributeValue("", 19309, Url.Action("UpdateStateToUsed", "Leave"), 19309, 41, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(19350, 46, true);
            WriteLiteral(" formmethod=\"post\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(19397, 28, false);
#line 271 "/Views/Leave/EditApproved.cshtml"
                                                                                                                                    Write(Localizer.Get("Used"));

#line default
#line hidden
            EndContext();
            BeginContext(19425, 65, true);
            WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled by injection before ExecuteAsync runs. Localizer supplies
        /// every label and script message, and Url builds the GetDuration, cancel and update links.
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
        /// Html is typed on LeaveDTO, which lets the HiddenFor, LabelFor and DisplayFor calls take
        /// expressions on the model.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Absentee.LeaveDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
