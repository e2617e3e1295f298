/*
 * Renders a dialog that shows a leave record (a LeaveDTO) and posts its realised dates and
 * duration to the action that Url.Action("RemoveCancellation", "Leave") resolves. ExecuteAsync
 * writes an inline script first, then a form with the id LeaveForm. The form's hidden inputs echo
 * the stored fields, and its date and time pickers call the script's handlers when they change.
 * The script reads a day-or-hour mode that onAbsenceTypeBound copies from ViewBag into the
 * DailyHourly input, adjusts the back-to-work date, and asks the GetDuration action for the
 * length. It then fills the days, hours and minutes fields from the response. Enum values and
 * localized messages are written into the script on the server, so the browser compares against
 * the same integers the server uses.
 */
#pragma checksum "/Views/Leave/EditCanceled.cshtml" "{8829d00f-11b8-4213-878b-770e8597ac16}" "870846393fa68dbfa3afae5726e439a2ee8a29ab76bcffdc66783c39af2a7a94"
namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.Objects.Domain.Absentee;
    using ObreVio.Objects.Enums;
    using ObreVio;
    using ObreVio.Service;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.Localization;
    using Microsoft.Extensions.Options;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Security.Claims;
    using ObreVio.Objects;


    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"870846393fa68dbfa3afae5726e439a2ee8a29ab76bcffdc66783c39af2a7a94", @"/Views/Leave/EditCanceled.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public partial class Views_Leave_EditCanceled : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.LeaveDTO>
    {
        /// <summary>
        /// Holds the execution context of the tag-helper element being rendered. The scope
        /// manager's Begin sets it and End restores the enclosing one, so it is only meaningful
        /// between that pair.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        /// <summary>
        /// One runner serves every tag-helper element on the page; RunAsync executes all helpers
        /// added to the context it is given.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
#pragma warning disable 0169
        private string __tagHelperStringValueBuffer = null;
#pragma warning restore 0169
        /// <summary>
        /// Stays null until the scope manager is first read; the getter below fills it.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The first read creates a manager bound to the page's StartTagHelperWritingScope
                // and EndTagHelperWritingScope. Later reads return that same instance, so every
                // Begin and End call during a render goes through one manager.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// The form tag helper, recreated by CreateTagHelper on each render and added to the form's
        /// execution context together with the two helpers below.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// The validator helper is attached through the kendo-validator attribute; its IsEnabled is
        /// set to true just before the runner executes.
        /// </summary>
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        /// <summary>
        /// This attribute is static and shared by every render. It gives the form the id LeaveForm,
        /// which the footer's submit button names in its form attribute, because that button sits
        /// outside the form element.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("LeaveForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly top to bottom: server-side setup, the script block, the dialog
        /// header, the form and its body, then the footer buttons. The script functions are only
        /// referenced by name in the pickers' event options, so they need to exist only by the time
        /// those events fire.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 6 "/Views/Leave/EditCanceled.cshtml"
  
    // An empty Layout renders this page without a layout page, so the response holds only the
    // script and dialog markup written here.
    Layout = string.Empty;
    // Defaults to 0 when ViewBag carries no DailyOrHourlyInt. The value is written verbatim into
    // onAbsenceTypeBound further down, and it is the only server value that sets the mode the
    // script reads.
    int dailyHourly = 0;
    if (ViewBag.DailyOrHourlyInt != null)
    {
        // Convert.ToInt32 accepts any convertible ViewBag value: the string "2" or a boxed enum
        // member both become their integer. A non-numeric string throws FormatException and
        // rendering stops.
        dailyHourly = Convert.ToInt32(ViewBag.DailyOrHourlyInt);
    }

#line default
#line hidden

            // Each BeginContext/EndContext pair brackets one chunk with its offset and length in
            // the view source and a flag saying whether it is literal text; the pairs do not
            // change what is written.
            BeginContext(271, 617, true);
            // On document ready, the minutes box is shown only when RealMinute holds a positive
            // value, so a stored 0 or an empty box hides it. beginDateChanged starts here and
            // reads the mode from the DailyHourly hidden input each time it runs.
            WriteLiteral(@"
<script>

    $(document).ready(function () {
        var realMinute = $('#RealMinute').val();
        if (realMinute > 0) {
            $('#minuteElement').show();
        }
        else {
            $('#minuteElement').hide();
        }
    })

    function beginDateChanged() {
        var beginDate = $('#RealisationBeginDate').data('kendoDatePicker');
        var backToWorkDate = $('#RealisationBackToWorkDate').data('kendoDatePicker');

        var date = beginDate.value();
        var myDate = new Date();
        var dailyHourly = $('#DailyHourly').val();

        if (dailyHourly == ");
            EndContext();
            BeginContext(890, 30, false);
#line 361 "/Views/Leave/EditCanceled.cshtml"
            // Enum members are written as plain integers, and the script's loose == compares them
            // with the input's string value by coercion. For Hourly, Timely and Unpaid, the
            // back-to-work date is set to the same moment as the begin date.
            Write((int)DailyOrHourlyEnum.Hourly);

#line default
#line hidden
            EndContext();
            BeginContext(921, 33, true);
            WriteLiteral(@"
             || dailyHourly == ");
            EndContext();
            BeginContext(956, 30, false);
#line 362 "/Views/Leave/EditCanceled.cshtml"
            Write((int)DailyOrHourlyEnum.Timely);

#line default
#line hidden
            EndContext();
            BeginContext(987, 33, true);
            WriteLiteral(@"
             || dailyHourly == ");
            EndContext();
            BeginContext(1022, 36, false);
#line 363 "/Views/Leave/EditCanceled.cshtml"
            Write((int)DailyOrHourlyEnum.Unpaid);

#line default
#line hidden
            EndContext();
            // Other modes move back-to-work 86400000 ms (24 hours) ahead, so a begin date D gives
            // back-to-work D+1; both branches then call calculateDuration. That function clears
            // the message, resets the validator state and reads each date twice: as the picker's
            // text, which is later posted, and as a Date, which is used for ordering.
            BeginContext(1059, 935, true);
            WriteLiteral(@")
        {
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
        dailyHourly = $('#DailyHourly').val();

        if (backToWorkDateFormatted < beginDateFormatted)
        {
            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(1995, 74, false);
#line 392 "/Views/Leave/EditCanceled.cshtml"
            // The localized text goes through Html.Raw into a single-quoted JavaScript string, so
            // it is not HTML-encoded. When back-to-work precedes begin, the message is shown and
            // calculateDuration returns false before any request is sent.
            Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
            EndContext();
            BeginContext(2069, 140, true);
            WriteLiteral(@"';
            customValidatorHandler(true, '.custom-validation-msg');
            return false;
        }

        if (dailyHourly == ");
            EndContext();
            BeginContext(2211, 29, false);
#line 397 "/Views/Leave/EditCanceled.cshtml"
            // In Daily mode, equal begin and back-to-work texts are pushed apart by one day: both
            // D becomes begin D and back-to-work D+1. backToWorkDate is then reread so the later
            // post sends the moved date, not the old text.
            Write((int)DailyOrHourlyEnum.Daily);

#line default
#line hidden
            EndContext();
            BeginContext(2241, 525, true);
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
            BeginContext(2768, 30, false);
#line 408 "/Views/Leave/EditCanceled.cshtml"
            // For Hourly, Timely and Unpaid, a back-to-work date that differs from the begin date
            // is reset to it, which keeps these modes within a single day. The text is reread
            // again so the post matches the picker.
            Write((int)DailyOrHourlyEnum.Hourly);

#line default
#line hidden
            EndContext();
            BeginContext(2799, 36, true);
            WriteLiteral(@"
                || dailyHourly == ");
            EndContext();
            BeginContext(2837, 30, false);
#line 409 "/Views/Leave/EditCanceled.cshtml"
            Write((int)DailyOrHourlyEnum.Timely);

#line default
#line hidden
            EndContext();
            BeginContext(2868, 36, true);
            WriteLiteral(@"
                || dailyHourly == ");
            EndContext();
            BeginContext(2906, 36, false);
#line 410 "/Views/Leave/EditCanceled.cshtml"
            Write((int)DailyOrHourlyEnum.Unpaid);

#line default
#line hidden
            EndContext();
            BeginContext(2943, 499, true);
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
            BeginContext(3444, 41, false);
#line 422 "/Views/Leave/EditCanceled.cshtml"
            // The minutes box shows only for HourlyAndMinutely, Weekly, Timely or Unpaid when both
            // date texts are equal after the adjustments above. Daily can never reach this with
            // equal dates, because the previous step separated them.
            Write((int)DailyOrHourlyEnum.HourlyAndMinutely);

#line default
#line hidden
            EndContext();
            BeginContext(3486, 36, true);
            WriteLiteral(@"
                || dailyHourly == ");
            EndContext();
            BeginContext(3524, 35, false);
#line 423 "/Views/Leave/EditCanceled.cshtml"
            Write((int)DailyOrHourlyEnum.Weekly);

#line default
#line hidden
            EndContext();
            BeginContext(3560, 36, true);
            WriteLiteral(@"
                || dailyHourly == ");
            EndContext();
            BeginContext(3598, 30, false);
#line 424 "/Views/Leave/EditCanceled.cshtml"
            Write((int)DailyOrHourlyEnum.Timely);

#line default
#line hidden
            EndContext();
            BeginContext(3629, 36, true);
            WriteLiteral(@"
                || dailyHourly == ");
            EndContext();
            BeginContext(3667, 36, false);
#line 425 "/Views/Leave/EditCanceled.cshtml"
            Write((int)DailyOrHourlyEnum.Unpaid);

#line default
#line hidden
            EndContext();
            BeginContext(3704, 248, true);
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
            BeginContext(3954, 34, false);
#line 439 "/Views/Leave/EditCanceled.cshtml"
            // Url.Action resolves the GetDuration route on the server. The post sends the combo's
            // AbsenceTypeId value and both dates as the pickers' displayed text.
            Write(Url.Action("GetDuration", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(3989, 590, true);
            // Duration is copied into the hidden RealisationDays and the visible display box
            // before its sign is checked. Every branch below then either keeps or overwrites those
            // two values.
            WriteLiteral(@"', { absenceTypeId: absenceTypeId, beginDate: beginDate, backToWorkDate: backToWorkDate })
            .done(function (result) {
                $('#RealisationDays').val(result.Duration);
                $('#RealisationDurationDisplay').val(result.Duration);
                    if (result.Duration < 0) {
                        if (result.Duration == -100)
                         {
                            $('#RealisationDays').val(0);
                            $('#RealisationDurationDisplay').val(0);
                            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(4580, 69, false);
#line 447 "/Views/Leave/EditCanceled.cshtml"
            // A Duration of exactly -100 selects the weekly-off-day message and zeroes both
            // fields. Any other negative value keeps the negative number in the fields and shows
            // the back-to-work message instead.
            Write(Html.Raw(Localizer.Get("AbsenceCannotBeAddedForWeeklyOffDay")));

#line default
#line hidden
            EndContext();
            BeginContext(4649, 130, true);
            WriteLiteral(@"';
                         }
                         else
                            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(4780, 74, false);
#line 449 "/Views/Leave/EditCanceled.cshtml"
            Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
            EndContext();
            BeginContext(4854, 447, true);
            // A positive Duration is treated as days: both time pickers are hidden, their values
            // emptied and RealisationHours set to "0".
            WriteLiteral(@"';
                        customValidatorHandler(true, '.custom-validation-msg');
                     }
                     else if (result.Duration > 0) {
                         $('#beginTimeElement').hide();
                         $('#backToWorkTimeElement').hide();
                         $('#RealBeginTime').val('');
                         $('#RealEndTime').val('');
                         $('#durationTypeElement').html('");
            EndContext();
            BeginContext(5302, 37, false);
#line 456 "/Views/Leave/EditCanceled.cshtml"
            // The unit label next to the display box switches to the localized "Day" text,
            // replacing the RealisationDurationType written at render time.
            Write(Html.Raw(Localizer.Get("Day")));

#line default
#line hidden
            EndContext();
            BeginContext(5339, 562, true);
            // What remains is a Duration neither below nor above zero. Days and display become 0,
            // RealisationHours takes that Duration, the time pickers are shown and the unit label
            // switches to "Hour".
            WriteLiteral(@"');
                         $('#RealisationHours').val(""0"");
                     }
                     else {
                         $('#RealisationDays').val(0);
                         $('#RealisationDurationDisplay').val(0);
                         $('#RealisationHours').val(result.Duration);
                         $('#beginTimeElement').show();
                         $('#backToWorkTimeElement').show();
                         $('#RealisationDays').attr('readonly', 'false');
                         $('#durationTypeElement').html('");
            EndContext();
            BeginContext(5902, 38, false);
#line 465 "/Views/Leave/EditCanceled.cshtml"
            Write(Html.Raw(Localizer.Get("Hour")));

#line default
#line hidden
            EndContext();
            BeginContext(5940, 50, true);
            WriteLiteral(@"');

                        if (dailyHourly == ");
            EndContext();
            BeginContext(5992, 30, false);
#line 467 "/Views/Leave/EditCanceled.cshtml"
            // In Timely mode the days and display are forced back to 0 after the hour branch has
            // run.
            Write((int)DailyOrHourlyEnum.Timely);

#line default
#line hidden
            EndContext();
            BeginContext(6023, 275, true);
            WriteLiteral(@" ) {
                            $('#RealisationDays').val(""0"");
                            $('#RealisationDurationDisplay').val(0);
                        }
                 }
            }).fail(function (e) {
                $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(6299, 56, false);
#line 472 "/Views/Leave/EditCanceled.cshtml"
            // Any failed request, such as a non-success status, shows only the generic message;
            // the fields keep whatever values they held before.
            Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(6355, 680, true);
            // Changing the begin time sets the end time one hour later and then recomputes through
            // endTimeChanged; for example, 09:30 gives 10:30.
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
         var realEndTime = $('#RealEndTime').data('kendoTimePicker').value();
         var realBeginTime = $('#RealBeginTime').data('kendoTimePicker').value();
         if (realBeginTime >= realEndTime) {
             $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(7036, 69, false);
#line 488 "/Views/Leave/EditCanceled.cshtml"
            // An end time that is not after the begin time shows the message and changes no field;
            // the mode branches run only in the else part.
            Write(Html.Raw(Localizer.Get("BeginTimeCannotBeGreaterThanEndTime")));

#line default
#line hidden
            EndContext();
            BeginContext(7105, 125, true);
            WriteLiteral(@"';
         } else {
             var dailyHourlyValue = $('#DailyHourly').val();

             if (dailyHourlyValue == '");
            EndContext();
            BeginContext(7232, 41, false);
#line 492 "/Views/Leave/EditCanceled.cshtml"
            // For HourlyAndMinutely and Unpaid, the getDateDiff result is split by 60 into hours
            // and a remainder; for example, 150 gives hours 2 and minutes 30. The enum is quoted
            // here, so the comparison is string to string.
            Write((int)DailyOrHourlyEnum.HourlyAndMinutely);

#line default
#line hidden
            EndContext();
            BeginContext(7274, 44, true);
            WriteLiteral(@"' ||
                 dailyHourlyValue == '");
            EndContext();
            BeginContext(7320, 36, false);
#line 493 "/Views/Leave/EditCanceled.cshtml"
            Write((int)DailyOrHourlyEnum.Unpaid);

#line default
#line hidden
            EndContext();
            BeginContext(7357, 395, true);
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(realEndTime, realBeginTime);
                 var hours = Math.floor(diff / 60);
                 var minutes = diff - (hours * 60);

                 $('#RealisationHours').val(hours);
                 $('#RealisationDurationDisplay').val(hours);
                 $('#RealMinute').val(minutes);
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(7754, 35, false);
#line 500 "/Views/Leave/EditCanceled.cshtml"
            // For None and Hourly, subtracting the Date values gives milliseconds, and dividing by
            // 36e5 (3,600,000 ms per hour) gives hours. For example, 09:00 to 11:30 is 9,000,000 /
            // 36e5 = 2.5, and that value is passed to roundUp with 2.
            Write((int)DailyOrHourlyEnum.None);

#line default
#line hidden
            EndContext();
            BeginContext(7790, 51, true);
            WriteLiteral(@"' ||
                        dailyHourlyValue == '");
            EndContext();
            BeginContext(7843, 30, false);
#line 501 "/Views/Leave/EditCanceled.cshtml"
            Write((int)DailyOrHourlyEnum.Hourly);

#line default
#line hidden
            EndContext();
            BeginContext(7874, 267, true);
            WriteLiteral(@"') {
                 var hours = Math.abs(realEndTime - realBeginTime) / 36e5;
                 $('#RealisationHours').val(roundUp(hours, 2));
                 $('#RealisationDurationDisplay').val(roundUp(hours, 2));
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(8143, 30, false);
#line 504 "/Views/Leave/EditCanceled.cshtml"
            // In Timely mode the message for a diff over 60 does not stop the assignments below:
            // hours and display become 0 and RealMinute receives diff as it stands, for example 45
            // for 09:00 to 09:45.
            Write((int)DailyOrHourlyEnum.Timely);

#line default
#line hidden
            EndContext();
            BeginContext(8174, 170, true);
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(realEndTime, realBeginTime);
                 if (diff > 60)
                     $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(8345, 78, false);
#line 506 "/Views/Leave/EditCanceled.cshtml"
            Write(Html.Raw(Localizer.Get("MinuteValueCannotBeGreaterThan60OrLowerThan0")));

#line default
#line hidden
            EndContext();
            BeginContext(8423, 262, true);
            WriteLiteral(@"';

                 $('#RealisationHours').val(0);
                 $('#RealisationDurationDisplay').val(0);
                 $('#RealMinute').val(diff);
            }
        }
    }

    function onAbsenceTypeBound() {
        $('#DailyHourly').val(");
            EndContext();
            BeginContext(8686, 14, false);
#line 516 "/Views/Leave/EditCanceled.cshtml"
            // The server-side dailyHourly is written as a bare number, so DailyHourly takes its
            // real value only once the combo finishes binding. Handlers that run before that read
            // the 0 given to Html.Hidden. Equal begin and end time texts then hide both time
            // pickers.
            Write(dailyHourly);

#line default
#line hidden
            EndContext();
            BeginContext(8700, 201, true);
            WriteLiteral(@");

        if ($('#RealBeginTime').val() == $('#RealEndTime').val()) {
            $('#beginTimeElement').hide();
            $('#backToWorkTimeElement').hide();
        }
    }

</script>

");
            EndContext();
#line 525 "/Views/Leave/EditCanceled.cshtml"
    bool controlVisible = false;

#line default
#line hidden
            BeginContext(9278, 456, true);
            // Dialog shell: the header's close button uses data-dismiss to close without
            // submitting, and the form is placed inside modal-body.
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
            BeginContext(9734, 8488, false);
            // Begin opens a new execution context for the form element. The async lambda is the
            // form's body and runs only when SetOutputContentAsync asks for the content below. The
            // third argument is this element's unique id string.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "870846393fa68dbfa3afae5726e439a2ee8a29ab76bcffdc66783c39af2a7a9424540", async() => {
                BeginContext(9778, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9797, 29, false);
#line 540 "/Views/Leave/EditCanceled.cshtml"
                // DailyHourly starts at 0; onAbsenceTypeBound overwrites it, and every script
                // handler reads it to choose its branch.
                Write(Html.Hidden("DailyHourly", 0));

#line default
#line hidden
                EndContext();
                BeginContext(9826, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9845, 33, false);
#line 541 "/Views/Leave/EditCanceled.cshtml"
                // These hidden inputs carry the stored leave fields through the RemoveCancellation
                // post next to the edited realisation values. Each HiddenFor names its input after
                // the property, so values such as EmployeeId and LeaveId return with the same
                // names.
                Write(Html.HiddenFor(i => i.EmployeeId));

#line default
#line hidden
                EndContext();
                BeginContext(9878, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9897, 30, false);
#line 542 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.LeaveId));

#line default
#line hidden
                EndContext();
                BeginContext(9927, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(9946, 52, false);
#line 543 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.RequestSupervisorConfirmation));

#line default
#line hidden
                EndContext();
                BeginContext(9998, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10017, 39, false);
#line 544 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.RealisationState));

#line default
#line hidden
                EndContext();
                BeginContext(10056, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10075, 56, false);
#line 545 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.RealisationSupervisorConfirmation));

#line default
#line hidden
                EndContext();
                BeginContext(10131, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10150, 43, false);
#line 546 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.ConsolidatedRecordId));

#line default
#line hidden
                EndContext();
                BeginContext(10193, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10212, 34, false);
#line 547 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.RequestDate));

#line default
#line hidden
                EndContext();
                BeginContext(10246, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10265, 29, false);
#line 548 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.IsPaid));

#line default
#line hidden
                EndContext();
                BeginContext(10294, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10313, 34, false);
#line 549 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.LLogicalRef));

#line default
#line hidden
                EndContext();
                BeginContext(10347, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10366, 40, false);
#line 550 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.AbsenceTypeIdTemp));

#line default
#line hidden
                EndContext();
                BeginContext(10406, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10425, 32, false);
#line 551 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.BeginDate));

#line default
#line hidden
                EndContext();
                BeginContext(10457, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10476, 39, false);
#line 552 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.RequestBeginTime));

#line default
#line hidden
                EndContext();
                BeginContext(10515, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10534, 37, false);
#line 553 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.BackToWorkDate));

#line default
#line hidden
                EndContext();
                BeginContext(10571, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10590, 37, false);
#line 554 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.RequestEndTime));

#line default
#line hidden
                EndContext();
                BeginContext(10627, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10646, 36, false);
#line 555 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.RequestedDays));

#line default
#line hidden
                EndContext();
                BeginContext(10682, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10701, 37, false);
#line 556 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.AbsenteeReason));

#line default
#line hidden
                EndContext();
                BeginContext(10738, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10757, 41, false);
#line 557 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.AddressDuringLeave));

#line default
#line hidden
                EndContext();
                BeginContext(10798, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10817, 39, false);
#line 558 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.PhoneDuringLeave));

#line default
#line hidden
                EndContext();
                BeginContext(10856, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10875, 39, false);
#line 559 "/Views/Leave/EditCanceled.cshtml"
                // RealisationHours and RealisationDays are hidden but are the fields the script
                // writes durations into. The script finds them as #RealisationHours and
                // #RealisationDays because HiddenFor uses the property name as the id.
                Write(Html.HiddenFor(i => i.RealisationHours));

#line default
#line hidden
                EndContext();
                BeginContext(10914, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(10933, 38, false);
#line 560 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.HiddenFor(i => i.RealisationDays));

#line default
#line hidden
                EndContext();
                BeginContext(10971, 216, true);
                WriteLiteral(@"

                <span class=""k-tooltip-validation"" id=""validate_message""></span>
                <div class=""form-group"">
                    <div class=""form-check form-check-inline"">
                        ");
                EndContext();
                BeginContext(11188, 154, false);
#line 564 "/Views/Leave/EditCanceled.cshtml"
                // Binds TypeId to the Request radio with value 1, rendered checked. The Plan radio
                // below uses value 2 but is disabled, so Request stays the selection.
                Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Request")).Value("1").HtmlAttributes(new { @class = "control-form" }).Checked(true));

#line default
#line hidden
                EndContext();
                BeginContext(11342, 118, true);
                WriteLiteral(@"
                    </div>
                    <div class=""form-check form-check-inline"">
                        ");
                EndContext();
                BeginContext(11461, 151, false);
#line 567 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Plan")).Value("2").HtmlAttributes(new { @class = "control-form" }).Enable(false));

#line default
#line hidden
                EndContext();
                BeginContext(11612, 219, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-6"">
                        <label for=""AbsenceTypeId"" class=""required"">");
                EndContext();
                BeginContext(11832, 35, false);
#line 572 "/Views/Leave/EditCanceled.cshtml"
                // The label's for attribute points at AbsenceTypeId, the id of the combo box that
                // calculateDuration reads.
                Write(Localizer.Get("AbsenceType"));

#line default
#line hidden
                EndContext();
                BeginContext(11867, 36, true);
                WriteLiteral("</label>\r\n\r\n                        ");
                EndContext();
                BeginContext(11905, 1252, false);
#line 574 "/Views/Leave/EditCanceled.cshtml"
                // The combo is disabled, so the type cannot be changed here. It still reads its
                // list from AbsenceTypeLookUp with server filtering, and its DataBound event is
                // what runs onAbsenceTypeBound and so sets DailyHourly. Its selected value is the
                // absenceTypeId sent to GetDuration.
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
                                        .Events(e => e.DataBound("onAbsenceTypeBound").Close("resetCombobox"))
                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                        );

#line default
#line hidden
                EndContext();
                BeginContext(13158, 229, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row data-display"">
                    <div class=""form-group col-lg-6"">
                        <span class=""data-display-label d-block"">");
                EndContext();
                BeginContext(13388, 40, false);
#line 598 "/Views/Leave/EditCanceled.cshtml"
                Write(Localizer.Get("AbsenceBeginDate"));

#line default
#line hidden
                EndContext();
                BeginContext(13428, 33, true);
                WriteLiteral("</span>\r\n                        ");
                EndContext();
                BeginContext(13462, 51, false);
#line 599 "/Views/Leave/EditCanceled.cshtml"
                // Requested begin and back-to-work moments are shown through DisplayFor as text
                // only; they are not inputs, so they are not part of the post.
                Write(Html.DisplayFor(i => i.RequestBeginDateTimeDisplay));

#line default
#line hidden
                EndContext();
                BeginContext(13513, 150, true);
                WriteLiteral(@"
                    </div>
                    <div class=""form-group col-lg-6"">
                        <span class=""data-display-label d-block"">");
                EndContext();
                BeginContext(13664, 38, false);
#line 601 "/Views/Leave/EditCanceled.cshtml"
                Write(Localizer.Get("BackToWorkDate"));

#line default
#line hidden
                EndContext();
                BeginContext(13702, 33, true);
                WriteLiteral("</span>\r\n                        ");
                EndContext();
                BeginContext(13736, 56, false);
#line 602 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.DisplayFor(i => i.RequestBackToWorkDateTimeDisplay));

#line default
#line hidden
                EndContext();
                BeginContext(13792, 175, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-4"">
                        ");
                EndContext();
                BeginContext(13968, 64, false);
#line 607 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.LabelFor(i => i.Duration, Localizer.Get("Duration")));

#line default
#line hidden
                EndContext();
                BeginContext(14032, 81, true);
                WriteLiteral(@"
                        <div class=""input-group"">
                            ");
                EndContext();
                BeginContext(14114, 110, false);
#line 609 "/Views/Leave/EditCanceled.cshtml"
                // The requested Duration is read-only, and its unit text comes from
                // Model.RequestedDurationType, which Write HTML-encodes.
                Write(Html.HrKendo().TextBoxFor(i => i.Duration).HtmlAttributes(new { @class = "form-control", @readonly = "true"}));

#line default
#line hidden
                EndContext();
                BeginContext(14224, 127, true);
                WriteLiteral(@"
                            <div class=""input-group-append"">
                                <span class=""input-group-text"">");
                EndContext();
                BeginContext(14352, 27, false);
#line 611 "/Views/Leave/EditCanceled.cshtml"
                Write(Model.RequestedDurationType);

#line default
#line hidden
                EndContext();
                BeginContext(14379, 301, true);
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-4"">
                        <label for=""RealisationBeginDate"" class=""required"">");
                EndContext();
                BeginContext(14681, 44, false);
#line 618 "/Views/Leave/EditCanceled.cshtml"
                Write(Localizer.Get("RealAbsenceBeginDate"));

#line default
#line hidden
                EndContext();
                BeginContext(14725, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(14760, 228, false);
#line 619 "/Views/Leave/EditCanceled.cshtml"
                // Changing the real begin date runs beginDateChanged, which moves back-to-work
                // according to the mode before it calls calculateDuration.
                Write(Html.HrKendo().DatePickerFor(i => i.RealisationBeginDate)
                                                         .HtmlAttributes(new { @class = "control-form" })
                                                        .Events(e => e.Change("beginDateChanged")));

#line default
#line hidden
                EndContext();
                BeginContext(14988, 224, true);
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""RealisationBeginDate""></span>
                    </div>
                    <div id=""beginTimeElement"" class=""form-group col-lg-2"">
                        ");
                EndContext();
                BeginContext(15213, 65, false);
#line 623 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.LabelFor(i => i.RealBeginTime, Localizer.Get("Hour")));

#line default
#line hidden
                EndContext();
                BeginContext(15278, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(15305, 220, false);
#line 624 "/Views/Leave/EditCanceled.cshtml"
                // Changing the begin time runs setDeafultEndTime, which rewrites the end time and
                // thereby recomputes the hours.
                Write(Html.Kendo().TimePickerFor(i => i.RealBeginTime)
                                                      .HtmlAttributes(new { @class = "control-form" })
                                                      .Events(e => e.Change("setDeafultEndTime")));

#line default
#line hidden
                EndContext();
                BeginContext(15525, 165, true);
                WriteLiteral(@"
                    </div>
                    <div class=""form-group col-lg-4"">
                        <label for=""RealisationBackToWorkDate"" class=""required"">");
                EndContext();
                BeginContext(15691, 42, false);
#line 627 "/Views/Leave/EditCanceled.cshtml"
                Write(Localizer.Get("RealBackToWorkDate"));

#line default
#line hidden
                EndContext();
                BeginContext(15733, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(15768, 477, false);
#line 628 "/Views/Leave/EditCanceled.cshtml"
                // Changing back-to-work goes straight to calculateDuration, which still applies
                // its own Daily and single-day rules before posting.
                Write(Html.HrKendo().DatePickerFor(i => i.RealisationBackToWorkDate)
                                                             .HtmlAttributes(new { @class = "control-form" })
                                                            .Events(e => e.Change("calculateDuration")));

#line default
#line hidden
                EndContext();
                BeginContext(16245, 234, true);
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""RealisationBackToWorkDate""></span>
                    </div>
                    <div id=""backToWorkTimeElement"" class=""form-group col-lg-2"">
                        ");
                EndContext();
                BeginContext(16480, 63, false);
#line 632 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.LabelFor(i => i.RealEndTime, Localizer.Get("Hour")));

#line default
#line hidden
                EndContext();
                BeginContext(16543, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(16570, 215, false);
#line 633 "/Views/Leave/EditCanceled.cshtml"
                // Changing the end time runs endTimeChanged, which checks the order of the two
                // times and fills hours and minutes according to the mode.
                Write(Html.Kendo().TimePickerFor(i => i.RealEndTime)
                                                      .HtmlAttributes(new { @class = "control-form" })
                                                      .Events(e => e.Change("endTimeChanged")));

#line default
#line hidden
                EndContext();
                BeginContext(16785, 195, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div id=""dayHourElement"" class=""form-group col-lg-4"">
                        ");
                EndContext();
                BeginContext(16981, 71, false);
#line 638 "/Views/Leave/EditCanceled.cshtml"
                Write(Html.LabelFor(i => i.RealisationDays, Localizer.Get("Duration")));

#line default
#line hidden
                EndContext();
                BeginContext(17052, 81, true);
                WriteLiteral(@"
                        <div class=""input-group"">
                            ");
                EndContext();
                BeginContext(17134, 128, false);
#line 640 "/Views/Leave/EditCanceled.cshtml"
                // The visible duration box is read-only, and only the script fills it. The
                // durationTypeElement label starts as Model.RealisationDurationType until a
                // GetDuration result replaces it with Day or Hour.
                Write(Html.HrKendo().TextBoxFor(i => i.RealisationDurationDisplay).HtmlAttributes(new { @class = "form-control", @readonly = "true" }));

#line default
#line hidden
                EndContext();
                BeginContext(17262, 152, true);
                WriteLiteral(@"
                            <div class=""input-group-append"">
                                <span class=""input-group-text"" id=""durationTypeElement"">");
                EndContext();
                BeginContext(17415, 29, false);
#line 642 "/Views/Leave/EditCanceled.cshtml"
                Write(Model.RealisationDurationType);

#line default
#line hidden
                EndContext();
                BeginContext(17444, 341, true);
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                    <div id=""minuteElement"" class=""form-group col-lg-4"">
                        <label id=""labelMinute"" class=""padding-bottom-1""></label>
                        <div class=""input-group"">
                            ");
                EndContext();
                BeginContext(17786, 130, false);
#line 648 "/Views/Leave/EditCanceled.cshtml"
                // With controlVisible false, readonly is always true; RealMinute starts from the
                // stored value and is otherwise changed only by the scripts.
                Write(Html.HrKendo().TextBoxFor(i => i.RealMinute).Value(Model.RealMinute).HtmlAttributes(new { @class = "form-control", @readonly = !controlVisible }));

#line default
#line hidden
                EndContext();
                BeginContext(17916, 127, true);
                WriteLiteral(@"
                            <div class=""input-group-append"">
                                <span class=""input-group-text"">");
                EndContext();
                BeginContext(18044, 30, false);
#line 650 "/Views/Leave/EditCanceled.cshtml"
                Write(Localizer.Get("Minute"));

#line default
#line hidden
                EndContext();
                BeginContext(18074, 141, true);
                WriteLiteral("</span>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            ");
                EndContext();
            });
            // The three helpers are created fresh on each render and added in the order form,
            // render-at-end-of-form, validator. The id attribute and the kendo-validator attribute
            // are attached afterwards.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // RunAsync executes every helper on the context. If none of them replaced the content,
            // SetOutputContentAsync runs the body lambda, so the form's inner markup exists before
            // the element is written.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End closes this element's scope and returns the enclosing context; each Begin needs
            // its matching End, otherwise later elements would run against the wrong context.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(18222, 128, true);
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(18351, 29, false);
#line 657 "/Views/Leave/EditCanceled.cshtml"
            // The Abort button is type button with data-dismiss, so it closes the dialog without
            // submitting the form.
            Write(Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(18380, 61, true);
            WriteLiteral("</button>\r\n            <button type=\"submit\" form=\"LeaveForm\"");
            EndContext();
            // The submit button sits outside the form: form="LeaveForm" ties it to the form, and
            // formaction and formmethod override the form's own action and method, so clicking it
            // posts LeaveForm to RemoveCancellation.
            BeginWriteAttribute("formaction", " formaction=", 18441, "", 18495, 1);
#line 658 "/Views/Leave/EditCanceled.cshtml"
// The resolved URL is written as a non-literal attribute value, between the prefix and suffix
// offsets given to BeginWriteAttribute.
WriteAttributeValue("", 18453, Url.Action("RemoveCancellation", "Leave"), 18453, 42, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(18495, 46, true);
            WriteLiteral(" formmethod=\"post\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(18542, 42, false);
#line 658 "/Views/Leave/EditCanceled.cshtml"
            Write(Localizer.Get("RemoveCancellation"));

#line default
#line hidden
            EndContext();
            BeginContext(18584, 49, true);
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view engine fills these injected properties before ExecuteAsync runs. Localizer.Get
        /// supplies every translated label and every message embedded in the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url resolves both actions the page talks to: GetDuration for the script's post and
        /// RemoveCancellation for the submit button.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to LeaveDTO, so the lambda expressions in HiddenFor, LabelFor and
        /// DisplayFor resolve against the model's properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Absentee.LeaveDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
