/*
 * Renders a layout-free modal for correcting the real dates, times and duration of an existing
 * leave held in a LeaveDTO, together with the browser script that keeps those values consistent
 * during editing. ExecuteAsync writes three parts in order. First comes the script block, with
 * enum numbers and localized messages placed into it on the server. Then comes the form, wrapped
 * in form and Kendo validator tag helpers, and finally a footer whose two submit buttons post that
 * form to RemoveRealisation or UpdateRealisation on the Leave controller. In the browser, picker
 * change events run beginDateChanged, calculateDuration, setDeafultEndTime and endTimeChanged,
 * which ask GetDuration for a duration and write the result into hidden fields that carry it in
 * the post. The leave mode that steers every script branch comes from ViewBag.DailyOrHourlyInt and
 * reaches the DailyHourly field only when the absence-type combo box binds, so any script run
 * before then sees the field's initial value.
 */
#pragma checksum "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "e03032a0c1717b36ea872aeb5ea19868a3a8363a6162a3265514b41ee40cabc3"
#pragma warning disable 1591

[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_Leave_EditUsed), @"mvc.1.0.view", @"/Views/Leave/EditUsed.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 8 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#nullable disable

#nullable restore
#line 9 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#nullable disable

#nullable restore
#line 10 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
#nullable disable

#nullable restore
#line 11 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#nullable disable

#nullable restore
#line 12 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#nullable disable

#nullable restore
#line 13 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.Extensions.Localization;

#line default
#line hidden
#nullable disable

#nullable restore
#line 14 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
#nullable disable

#nullable restore
#line 15 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#nullable disable

#nullable restore
#line 16 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Features;

#line default
#line hidden
#nullable disable

#nullable restore
#line 17 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc;

#line default
#line hidden
#nullable disable

#nullable restore
#line 18 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#nullable disable

#nullable restore
#line 19 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#nullable disable

#nullable restore
#line 20 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#nullable disable

#nullable restore
#line 21 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using ObreVio.Objects.Enums;

#line default
#line hidden
#nullable disable

#nullable restore
#line 22 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using ObreVio.Objects.Domain.Common;

#line default
#line hidden
#nullable disable

#nullable restore
#line 23 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#nullable disable

#nullable restore
#line 24 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using ObreVio.Lib.Extensions;

#line default
#line hidden
#nullable disable

#nullable restore
#line 25 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable

#nullable restore
#line 26 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#nullable disable

#nullable restore
#line 27 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Newtonsoft.Json;

#line default
#line hidden
#nullable disable

#nullable restore
#line 28 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#nullable disable

#nullable restore
#line 29 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#nullable disable

#nullable restore
#line 30 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using ObreVio.Objects.Domain.Absentee;

#line default
#line hidden
#nullable disable

#nullable restore
#line 31 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.Fluent;

#line default
#line hidden
#nullable disable

#nullable restore
#line 32 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"
using ObreVio.Service.Client;

#line default
#line hidden
#nullable disable

#nullable restore
#line 33 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable

#nullable restore
#line 34 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable

#nullable restore
#line 35 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 1 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
using System.Linq.Expressions;

#line default
#line hidden
#nullable disable
    /// <summary>
    /// This view renders the modal for editing the real dates and duration of a leave already
    /// taken, from a LeaveDTO model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"e03032a0c1717b36ea872aeb5ea19868a3a8363a6162a3265514b41ee40cabc3", @"/Views/Leave/EditUsed.cshtml")]
    public partial class Views_Leave_EditUsed : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.LeaveDTO>
    {
        /// <summary>
        /// Holds the context of whichever tag helper scope is open. The form's Begin call sets it,
        /// tag helpers and attributes are added to it, and End replaces it with the enclosing
        /// context, or null when no scope encloses it, once the form has been written.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// One runner per page instance; it is awaited once, for the form, and runs each helper
        /// added to the form's context before the form is written.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// The scope manager is created on first use and then reused for every tag helper on the
        /// page.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // Both Begin and End go through this getter, so they must reach the same manager:
                // End pops the scope that Begin pushed, and a second manager would start with an
                // empty stack.
                if (__backed__tagHelperScopeManager == null)
                {
                    // The manager receives the page's own writing-scope methods, so when a scope's
                    // child content runs, what it writes is captured into a buffer for the tag
                    // helper instead of going straight to the page output.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Created anew by CreateTagHelper on each render and attached, together with the two
        /// fields below, to the one form context, so a single RunAsync call processes the form with
        /// all three.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        /// <summary>
        /// Attached to the same form so that any content queued for the end of the form is written
        /// inside it, before the closing tag, rather than after it.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// Its IsEnabled flag is set to true just before the runner runs, and that flag is what
        /// switches the Kendo validator on for LeaveForm.
        /// </summary>
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        /// <summary>
        /// The form id LeaveForm is what the footer buttons name in their form attribute. Renaming
        /// it detaches both submit buttons from the form.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("LeaveForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 2 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
  
    // With no layout page, only the modal markup is returned, so it can be injected into an
    // existing modal container.
    Layout = string.Empty;

    // When ViewBag.DailyOrHourlyInt is absent, the mode defaults to 0. A value that cannot be
    // converted to an int throws here.
    int dailyHourlyValue = 0;

    // ViewBag is dynamic, so the Convert.ToInt32 overload is chosen at run time from the stored
    // value's type; a boxed int 4 and the string "4" both give 4. The resulting int is used once,
    // when onAbsenceTypeBound is written into the script.
    if (ViewBag.DailyOrHourlyInt != null)
        dailyHourlyValue = Convert.ToInt32(ViewBag.DailyOrHourlyInt);

#line default
#line hidden
#nullable disable
            // Enum values are written into the script as bare numbers. The field values read with
            // .val() are strings, so the comparisons rely on loose == equality. beginDateChanged
            // puts the return date on the begin date for hourly-style modes, and one day later
            // (86400000 ms) for the others. It then always recalculates. On load, the minute box
            // is shown only when RealMinute is above zero.
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        var realMinute = $(\'#RealMinute\').val();\r\n        if (realMinute > 0) {\r\n            $(\'#minuteElement\').show();\r\n        }\r\n        else {\r\n            $(\'#minuteElement\').hide();\r\n        }\r\n    })\r\n\r\n    function beginDateChanged() {\r\n        var beginDate = $(\'#RealisationBeginDate\').data(\'kendoDatePicker\');\r\n        var backToWorkDate = $(\'#RealisationBackToWorkDate\').data(\'kendoDatePicker\');\r\n\r\n        var date = beginDate.value();\r\n        var myDate = new Date();\r\n        var dailyHourly = $(\'#DailyHourly\').val();\r\n\r\n        if (dailyHourly == ");
#nullable restore
#line 49 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                     // These three modes make beginDateChanged give the return date the same day
                     // as the begin date. Any other value read from DailyHourly, including one
                     // that matches no enum member, falls into the else branch and gets the next
                     // day.
                     Write((int)DailyOrHourlyEnum.Hourly);

#line default
#line hidden
#nullable disable
            // Literal text and Write calls alternate so the finished script reads as one condition
            // joined by ||. Adding or removing a mode means changing both a literal and its Write,
            // or the script is left with a dangling operator.
            WriteLiteral("\r\n             || dailyHourly == ");
#nullable restore
#line 50 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                          Write((int)DailyOrHourlyEnum.Weekly);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n             || dailyHourly == ");
#nullable restore
#line 51 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                          // Multiplehourly, with a lower-case h, is a different member from the
                          // MultipleHourly1 used in the minute-box check, so the exact spelling
                          // decides which value lands in the script.
                          Write((int)DailyOrHourlyEnum.Multiplehourly);

#line default
#line hidden
#nullable disable
            // calculateDuration first clears any earlier message and then checks the order of the
            // two dates. The check compares the pickers' Date objects, but the server is sent the
            // pickers' display text, so any adjustment below must re-read that text before the
            // post.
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
#nullable restore
#line 85 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                              // The localized text is placed raw inside a
                                              // single-quoted script string, so it must contain no
                                              // single quote, backslash or line break, or the
                                              // whole script block fails to parse and none of the
                                              // handlers exist. The same rule holds for every
                                              // Localizer.Get written into the script below.
                                              Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
#nullable disable
            // Returning here skips the mode handling and the request, so a return date before the
            // begin date never reaches GetDuration and the duration fields keep their earlier
            // values.
            WriteLiteral(@"';
            customValidatorHandler(true, '.custom-validation-msg');
            return false;
        }

        if (dailyHourly == ");
#nullable restore
#line 91 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                      // For daily leave, a return date equal to the begin date is moved one day
                      // later (86400000 ms), so 10 March to 10 March becomes 10 March to 11 March.
                      // The text is then re-read so GetDuration receives the moved date.
                      Write((int)DailyOrHourlyEnum.Daily);

#line default
#line hidden
#nullable disable
            // The beginDate and backToWorkDate tested here are the pickers' display texts, so this
            // equality compares formatted text, not the Date objects compared in the order check
            // above.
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
#nullable restore
#line 102 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                      // For these modes, differing dates are snapped back to the begin date. This
                      // makes an hourly-style leave always a single-day range before the duration
                      // is requested.
                      Write((int)DailyOrHourlyEnum.Hourly);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                || dailyHourly == ");
#nullable restore
#line 103 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                              Write((int)DailyOrHourlyEnum.Weekly);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                || dailyHourly == ");
#nullable restore
#line 104 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                              // These are the same three modes that beginDateChanged uses, so
                              // after a begin-date change the return date already equals the begin
                              // date and this snap does nothing. It takes effect when only the
                              // return-date picker has been changed.
                              Write((int)DailyOrHourlyEnum.Multiplehourly);

#line default
#line hidden
#nullable disable
            // setTime copies the begin instant into a new Date, so the return picker gets its own
            // object holding the same value rather than the one the begin picker holds.
            WriteLiteral(")\r\n            && beginDate != backToWorkDate) {\r\n\r\n            var datepicker = $(\'#RealisationBeginDate\').data(\'kendoDatePicker\');\r\n            var date = datepicker.value();\r\n            var myDate = new Date();\r\n\r\n            myDate.setTime(date.getTime());\r\n            var returndate = $(\'#RealisationBackToWorkDate\').data(\'kendoDatePicker\');\r\n            returndate.value(myDate);\r\n            backToWorkDate = $(\'#RealisationBackToWorkDate\').val();\r\n        }\r\n\r\n        if ((dailyHourly == ");
#nullable restore
#line 115 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                      // The minute box is shown only for these modes and only when both dates
                      // match. This list includes Hourly1 and MultipleHourly1, which the snap
                      // above does not include, and it leaves out Hourly, which the snap does
                      // include.
                      Write((int)DailyOrHourlyEnum.Hourly1);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                || dailyHourly == ");
#nullable restore
#line 116 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                              Write((int)DailyOrHourlyEnum.MultipleHourly1);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                || dailyHourly == ");
#nullable restore
#line 117 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                              Write((int)DailyOrHourlyEnum.Weekly);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n                || dailyHourly == ");
#nullable restore
#line 118 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                              Write((int)DailyOrHourlyEnum.Multiplehourly);

#line default
#line hidden
#nullable disable
            // The mode is not part of the request. Only the absence type id and the two date texts
            // are posted, so GetDuration's answer depends on those three values alone, and the
            // mode is applied afterwards in the browser. The minute-box test uses the texts after
            // any move or snap above.
            WriteLiteral(")\r\n            && beginDate == backToWorkDate) {\r\n\r\n            $(\'#minuteElement\').show();\r\n        }\r\n        else {\r\n            $(\'#minuteElement\').hide();\r\n        }\r\n\r\n        var absenceTypeId = $(\'#AbsenceTypeId\').val();\r\n\r\n        $.post(\'");
#nullable restore
#line 127 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           // Url.Action resolves the GetDuration action on the Leave controller to a path once,
           // when the page is rendered, and the browser then posts to that fixed path on every
           // recalculation.
           Write(Url.Action("GetDuration", "Leave"));

#line default
#line hidden
#nullable disable
            // The handler writes Duration into both the hidden RealisationDays and the display box
            // before branching, so each branch below must overwrite them. A negative Duration is
            // an error: -100 shows the weekly-off-day message and any other negative shows the
            // date-order message. A positive Duration means days. Zero, or a non-numeric value,
            // takes the hour path.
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
#nullable restore
#line 137 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                              // Only the -100 case zeroes both fields; other
                                                              // negative values stay as written at the top of the
                                                              // handler. For example, a Duration of -1 leaves -1
                                                              // in RealisationDays and in the display box, next to
                                                              // the date-order message.
                                                              Write(Html.Raw(Localizer.Get("AbsenceCannotBeAddedForWeeklyOffDay")));

#line default
#line hidden
#nullable disable
            // The else has no braces, so it covers only the message line. The
            // customValidatorHandler call after it runs for every negative Duration, -100
            // included.
            WriteLiteral(@"';
                         }
                         else
                            $('#validate_message')[0].innerHTML = '");
#nullable restore
#line 140 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                              // This key is the same one the browser-side date
                                                              // check uses, so an order problem shows the same
                                                              // text whether the browser or GetDuration finds it.
                                                              Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
#nullable disable
            // For a positive Duration (days), the time pickers are hidden and their values
            // cleared, and the hours are zeroed. This keeps the post from carrying both a day
            // count and an hour count.
            WriteLiteral(@"';
                        customValidatorHandler(true, '.custom-validation-msg');
                     }
                     else if (result.Duration > 0) {
                         $('#beginTimeElement').hide();
                         $('#backToWorkTimeElement').hide();
                         $('#RealBeginTime').val('');
                         $('#RealEndTime').val('');
                         $('#durationTypeElement').html('");
#nullable restore
#line 147 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                    // Trace for a Duration of 3: RealisationDays and the
                                                    // display box hold 3, both time pickers are hidden
                                                    // with empty values, RealisationHours becomes 0, and
                                                    // the unit label reads the localized Day. RealMinute
                                                    // is not touched, so a stored minute value is still
                                                    // posted.
                                                    Write(Html.Raw(Localizer.Get("Day")));

#line default
#line hidden
#nullable disable
            // In the zero branch, RealisationHours receives Duration, which is 0 here. The real
            // hour figure is written later by endTimeChanged when a time is picked. The time
            // pickers are shown so that this can happen.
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
#nullable restore
#line 156 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                    // An answer with no Duration also lands in this
                                                    // branch, because undefined is neither below nor
                                                    // above zero. Showing the time pickers here is what
                                                    // lets setDeafultEndTime and endTimeChanged run
                                                    // afterwards.
                                                    Write(Html.Raw(Localizer.Get("Hour")));

#line default
#line hidden
#nullable disable
            WriteLiteral("');\r\n\r\n                        if (dailyHourly == ");
#nullable restore
#line 158 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                      // Weekly leave in the hour path keeps its day figures at
                                      // zero.
                                      Write((int)DailyOrHourlyEnum.Weekly);

#line default
#line hidden
#nullable disable
            // The Weekly check sits only in the hour branch, so a Weekly leave with a positive
            // Duration keeps its day count. The .fail handler runs for a non-success status or a
            // failed connection.
            WriteLiteral(" ) {\r\n                            $(\'#RealisationDays\').val(\"0\");\r\n                            $(\'#RealisationDurationDisplay\').val(0);\r\n                        }\r\n                 }\r\n            }).fail(function (e) {\r\n                $(\'#validate_message\')[0].innerHTML = \'");
#nullable restore
#line 164 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                  // On a failed request, only the message is shown.
                                                  // The duration fields keep whatever they held before
                                                  // the call.
                                                  Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
#nullable disable
            // setDeafultEndTime makes the end time one hour after the begin time, so 09:30 becomes
            // 10:30. It then recalculates. A begin time of 23:30 yields 00:30, which
            // endTimeChanged rejects because begin >= end.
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
#nullable restore
#line 176 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                              // When begin >= end, only the message is set. The
                                              // hour and minute fields keep their previous values.
                                              Write(Html.Raw(Localizer.Get("BeginTimeCannotBeGreaterThanEndTime")));

#line default
#line hidden
#nullable disable
            // endTimeChanged reads DailyHourly into its own local variable and compares it against
            // quoted numbers, so each test is an exact string match. A mode value that matches
            // none of the three branches writes nothing at all.
            WriteLiteral(@"';
         } else {
             var dailyHourlyValue = $('#DailyHourly').val();

             if (dailyHourlyValue == '");
#nullable restore
#line 180 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                 // For Hourly1 and Multiplehourly, the difference is treated as
                                 // minutes and split into whole hours and a remainder. For
                                 // example, 135 gives 2 hours and 15 minutes.
                                 Write((int)DailyOrHourlyEnum.Hourly1);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"' ||
                 dailyHourlyValue == '");
#nullable restore
#line 181 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                 Write((int)DailyOrHourlyEnum.Multiplehourly);

#line default
#line hidden
#nullable disable
            // Math.floor keeps whole hours and minutes takes the rest, so hours * 60 + minutes
            // always equals diff; a diff of 59 gives 0 hours and 59 minutes, and 60 gives 1 and 0.
            // RealisationDays is not touched, so it keeps what calculateDuration last wrote there.
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(realEndTime, realBeginTime);
                 var hours = Math.floor(diff / 60);
                 var minutes = diff - (hours * 60);

                 $('#RealisationHours').val(hours);
                 $('#RealisationDurationDisplay').val(hours);
                 $('#RealMinute').val(minutes);
             } else if (dailyHourlyValue == '");
#nullable restore
#line 188 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                // For None and Hourly, the millisecond difference is divided by
                                // 3,600,000 to get hours and passed through roundUp with 2. For
                                // example, 09:00 to 10:45 is 6,300,000 ms, which gives 1.75.
                                // Math.abs makes the order of subtraction irrelevant, and the
                                // check above has already rejected begin >= end.
                                Write((int)DailyOrHourlyEnum.None);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"' ||
                        dailyHourlyValue == '");
#nullable restore
#line 189 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                        Write((int)DailyOrHourlyEnum.Hourly);

#line default
#line hidden
#nullable disable
            // RealMinute is left as it was in this branch, so a minute value from the stored
            // record or from an earlier minute-based calculation is posted next to the new hours.
            // Example before rounding: 09:00 to 09:20 is 1,200,000 ms, about 0.333 hours.
            WriteLiteral(@"') {
                 var hours = Math.abs(realEndTime - realBeginTime) / 36e5;
                 $('#RealisationHours').val(roundUp(hours, 2));
                 $('#RealisationDurationDisplay').val(roundUp(hours, 2));
             } else if (dailyHourlyValue == '");
#nullable restore
#line 193 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                               // For Weekly, the whole difference goes into RealMinute and the
                               // hours stay 0. A difference over 60 shows the message, but the
                               // values are still written.
                               Write((int)DailyOrHourlyEnum.Weekly);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(realEndTime, realBeginTime);
                 if (diff > 60)
                     $('#validate_message')[0].innerHTML = '");
#nullable restore
#line 196 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                      // The test is strictly greater than, so a difference
                                                      // of exactly 60 passes without a message and is
                                                      // stored as 60 minutes with 0 hours.
                                                      Write(Html.Raw(Localizer.Get("MinuteValueCannotBeGreaterThan60OrLowerThan0")));

#line default
#line hidden
#nullable disable
            // Nothing in endTimeChanged ever clears validate_message, so a message set here or by
            // the begin >= end check stays until calculateDuration runs again.
            WriteLiteral(@"';

                 $('#RealisationHours').val(0);
                 $('#RealisationDurationDisplay').val(0);
                 $('#RealMinute').val(diff);
            }
        }
    }

    function onAbsenceTypeBound() {
        $('#DailyHourly').val(");
#nullable restore
#line 205 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                         // The server's mode value reaches the hidden DailyHourly field only when
                         // the absence-type combo box finishes binding. Until then the field holds
                         // the 0 it was rendered with, and every mode check in the script sees 0.
                         // The time pickers are hidden when both time texts match.
                         Write(dailyHourlyValue);

#line default
#line hidden
#nullable disable
            // DataBound fires each time the combo box binds its data, so DailyHourly is rewritten
            // on every bind, not just the first. The time-text test also matches two empty texts,
            // like those the day branch of calculateDuration leaves, so in that case the pickers
            // stay hidden.
            WriteLiteral(");\r\n\r\n        if ($(\'#RealBeginTime\').val() == $(\'#RealEndTime\').val()) {\r\n            $(\'#beginTimeElement\').hide();\r\n            $(\'#backToWorkTimeElement\').hide();\r\n        }\r\n    }\r\n\r\n</script>\r\n\r\n");
#nullable restore
#line 216 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
   // This flag controls the read-only state of the minute box further down. With false, that box is
   // always read-only.
   bool controlVisible = false;

#line default
#line hidden
#nullable disable
            // The modal classes and the data-dismiss attribute follow Bootstrap's modal markup, so
            // the close button works without any script in this page. The title element is written
            // empty.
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
            // Begin opens a scope for the form element. The async lambda passed here is the form's
            // child content and does not run at this point, only later when a tag helper or
            // SetOutputContentAsync asks for it.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "e03032a0c1717b36ea872aeb5ea19868a3a8363a6162a3265514b41ee40cabc324392", async() => {
                // Everything this lambda writes goes into a buffer owned by the form scope, not
                // straight to the page, so the form's content appears only when the scope's output
                // is written.
                WriteLiteral("\r\n                ");
#nullable restore
#line 219 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           // This field is rendered as 0 and filled later by onAbsenceTypeBound. Every script
           // check reads it.
           Write(Html.Hidden("DailyHourly", 0));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 220 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           // These hidden fields carry the stored leave values back with the post, so
           // UpdateRealisation and RemoveRealisation receive the whole record and not just the
           // edited dates.
           Write(Html.HiddenFor(m => m.EmployeeId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 221 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           // LeaveId reaches the server only through this hidden field, because none of the
           // visible controls carries it.
           Write(Html.HiddenFor(m => m.LeaveId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 222 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.RequestSupervisorConfirmation));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 223 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.RealisationState));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 224 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.RealisationSupervisorConfirmation));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 225 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.ConsolidatedRecordId));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 226 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.RequestDate));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 227 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.IsPaid));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 228 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.LLogicalRef));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 229 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.AbsenceTypeIdTemp));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 230 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           // The requested BeginDate and BackToWorkDate travel here next to the editable
           // RealisationBeginDate and RealisationBackToWorkDate, so each post carries both the
           // requested and the real dates.
           Write(Html.HiddenFor(m => m.BeginDate));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 231 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.RequestBeginTime));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 232 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.BackToWorkDate));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 233 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.RequestEndTime));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 234 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           // The script never writes RequestedDays, RequestedHours or RequestedMinute. It changes
           // only the Realisation fields, RealMinute and the two time pickers, so the requested
           // figures post back exactly as rendered.
           Write(Html.HiddenFor(m => m.RequestedDays));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 235 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.RequestedHours));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 236 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.RequestedMinute));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 237 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           // HiddenFor HTML-encodes the value into the attribute, so free text such as
           // AbsenteeReason posts back with the same characters it was rendered with.
           Write(Html.HiddenFor(m => m.AbsenteeReason));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 238 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.AddressDuringLeave));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 239 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           Write(Html.HiddenFor(m => m.PhoneDuringLeave));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 240 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           // The script writes the computed hours and days into these hidden fields. The duration
           // display box is disabled, and disabled inputs are left out of a form post. So these
           // hidden fields carry the posted duration.
           Write(Html.HiddenFor(m => m.RealisationHours));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                ");
#nullable restore
#line 241 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
           // The hidden RealisationDays and the visible RealisationDurationDisplay are not linked,
           // so the script writes the two as a pair in every branch. A branch that set only one
           // would show a figure different from the one posted.
           Write(Html.HiddenFor(m => m.RealisationDays));

#line default
#line hidden
#nullable disable
                // Every script message goes through $('#validate_message')[0], so renaming or
                // removing this span makes each message line throw on undefined and stops the rest
                // of that handler.
                WriteLiteral(@"

                <span class=""k-tooltip-validation"" id=""validate_message""></span>
                <div class=""form-group"">
                    <div class=""form-check form-check-inline"">
                        ");
#nullable restore
#line 245 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   // Only the Request type can be chosen. The Plan option is rendered disabled and
                   // Request is pre-checked.
                   Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Request")).Value("1")
                   .HtmlAttributes(new { @class = "control-form" }).Checked(true));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                    <div class=""form-check form-check-inline"">
                        ");
#nullable restore
#line 248 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   // Both radio buttons bind to TypeId, and a disabled input is left out of a form
                   // post, so Request, with value 1, is the only TypeId the form can send.
                   Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Plan")).Value("2")
                   .HtmlAttributes(new { @class = "control-form" }).Enable(false));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-6"">
                        <label for=""AbsenceTypeId"" class=""required"">");
#nullable restore
#line 253 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                                Write(Localizer.Get("AbsenceType"));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>

                        ");
#nullable restore
#line 255 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   // The combo box is disabled, but it still loads its data from
                   // AbsenceTypeLookUp. Its DataBound event is what copies the mode into
                   // DailyHourly, so removing the event or the read leaves DailyHourly at 0.
                   Write(Html.Kendo().ComboBoxFor(m => m.AbsenceTypeId)
                        .Filter(FilterType.Contains)
                        .DataTextField("Name")
                        .DataValueField("AbsenceTypeId")
                        .DataSource(source =>
                            source.Read(read => { read.Action("AbsenceTypeLookUp", "Leave"); }).ServerFiltering(true))
                        .Enable(false)
                        .HtmlAttributes(new { @class = "control-form" })
                        .Events(e => e.DataBound("onAbsenceTypeBound").Close("resetCombobox")).NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
#nullable disable
                // Because the combo box is disabled, its own input is left out of the post, even
                // though calculateDuration reads the same AbsenceTypeId value from it to send to
                // GetDuration.
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row data-display"">
                    <div class=""form-group col-lg-6"">
                        <span class=""data-display-label d-block"">");
#nullable restore
#line 267 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                             Write(Localizer.Get("AbsenceBeginDate"));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                        ");
#nullable restore
#line 268 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   // DisplayFor writes the requested begin and return as plain text with no input,
                   // so these values are shown but never posted; the hidden fields above carry the
                   // requested dates.
                   Write(Html.DisplayFor(m => m.RequestBeginDateTimeDisplay));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                    <div class=""form-group col-lg-6"">
                        <span class=""data-display-label d-block"">");
#nullable restore
#line 271 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                             Write(Localizer.Get("BackToWorkDate"));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                        ");
#nullable restore
#line 272 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   Write(Html.DisplayFor(m => m.RequestBackToWorkDateTimeDisplay));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-4"">
                        ");
#nullable restore
#line 277 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   Write(Html.LabelFor(m => m.Duration, Localizer.Get("Duration")));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                        <div class=""input-group"">
                            ");
#nullable restore
#line 279 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                       // The requested duration is shown read-only next to its stored unit text.
                       Write(Html.HrKendo().TextBoxFor(i => i.RequestDurationDisplay).HtmlAttributes(new { @class = "form-control", disabled = "true" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                            <div class=""input-group-append"">
                                <span class=""input-group-text"">");
#nullable restore
#line 281 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                          // Write HTML-encodes the unit text, and a null unit
                                                          // leaves the span empty.
                                                          Write(Model.RequestedDurationType);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-4"">
                        <label for=""RealisationBeginDate"" class=""required"">");
#nullable restore
#line 288 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                                      Write(Localizer.Get("RealAbsenceBeginDate"));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</label>
                        ");
#nullable restore
#line 289 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   // Changing the begin date runs beginDateChanged. That resets the return date
                   // before it calls calculateDuration, so the return date is always recomputed
                   // from the new begin date.
                   Write(Html.HrKendo().DatePickerFor(m => m.RealisationBeginDate)
                        .HtmlAttributes(new { @class = "control-form" })
                        .Events(e => e.Change("beginDateChanged")));

#line default
#line hidden
#nullable disable
                // The divs with ids beginTimeElement and backToWorkTimeElement are what the script
                // shows and hides. Hiding a div does not disable its picker, so a hidden time is
                // still posted unless the script has emptied it, as the day branch does.
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""RealisationBeginDate""></span>
                    </div>
                    <div id=""beginTimeElement"" class=""form-group col-lg-2"">
                        ");
#nullable restore
#line 293 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   Write(Html.LabelFor(m => m.RealBeginTime, Localizer.Get("Hour")));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                        ");
#nullable restore
#line 294 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   // Changing the begin time overwrites the end time with begin plus one hour.
                   Write(Html.Kendo().TimePickerFor(m => m.RealBeginTime).HtmlAttributes(new { @class = "control-form" })
                       .Events(e => e.Change("setDeafultEndTime")));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                    <div class=""form-group col-lg-4"">
                        <label for=""RealisationBackToWorkDate"" class=""required"">");
#nullable restore
#line 297 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                                             Write(Localizer.Get("RealBackToWorkDate"));

#line default
#line hidden
#nullable disable
                // beginDateChanged sets this picker through value(), which raises no Change event,
                // so it calls calculateDuration itself. Without that call, a new begin date would
                // move the return date but not recalculate.
                WriteLiteral(@"</label>
                        ");
#nullable restore
#line 298 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   // Changing the return date recalculates directly, without touching the begin
                   // date.
                   Write(Html.HrKendo().DatePickerFor(m => m.RealisationBackToWorkDate)
                        .HtmlAttributes(new { @class = "control-form" })
                        .Events(e => e.Change("calculateDuration")));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""RealisationBackToWorkDate""></span>
                    </div>
                    <div id=""backToWorkTimeElement"" class=""form-group col-lg-2"">
                        ");
#nullable restore
#line 302 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   Write(Html.LabelFor(m => m.RealEndTime, Localizer.Get("Hour")));

#line default
#line hidden
#nullable disable
                WriteLiteral("\r\n                        ");
#nullable restore
#line 303 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   // Only a user's pick fires endTimeChanged from here. setDeafultEndTime sets
                   // this picker through value(), which raises no Change event, and then calls
                   // endTimeChanged directly.
                   Write(Html.Kendo().TimePickerFor(m => m.RealEndTime).HtmlAttributes(new { @class = "control-form" })
                       .Events(e => e.Change("endTimeChanged")));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div id=""dayHourElement"" class=""form-group col-lg-4"">
                        ");
#nullable restore
#line 308 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                   Write(Html.LabelFor(m => m.RealisationDays, Localizer.Get("Duration")));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                        <div class=""input-group"">
                            ");
#nullable restore
#line 310 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                       // The unit label next to this box is rewritten by calculateDuration to Day
                       // or Hour, depending on the sign of the returned Duration.
                       Write(Html.HrKendo().TextBoxFor(i => i.RealisationDurationDisplay).HtmlAttributes(new { @class = "form-control", disabled = "true" }));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"
                            <div class=""input-group-append"">
                                <span class=""input-group-text"" id=""durationTypeElement"">");
#nullable restore
#line 312 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                                                   // Until calculateDuration first gets an answer, the
                                                                                   // unit shown is the stored RealisationDurationType
                                                                                   // text. A positive or zero answer replaces it with
                                                                                   // the localized Day or Hour, while a negative answer
                                                                                   // or a failed request leaves it as it was.
                                                                                   Write(Model.RealisationDurationType);

#line default
#line hidden
#nullable disable
                // The minute box is rendered visible and is hidden by the document-ready handler
                // when RealMinute is not above zero. calculateDuration re-decides its visibility
                // on each run, and endTimeChanged never changes it.
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                    <div id=""minuteElement"" class=""form-group col-lg-4"">
                        <label id=""labelMinute"" class=""padding-bottom-1""></label>
                        <div class=""input-group"">
                            ");
#nullable restore
#line 319 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                       // RealMinute starts from the stored value. It is rendered read-only because
                       // controlVisible is false here.
                       Write(Html.HrKendo().TextBoxFor(i => i.RealMinute).Value(Model.RealMinute).HtmlAttributes(new { @class = "form-control", @readonly = !controlVisible }));

#line default
#line hidden
#nullable disable
                // The RealMinute box above is read-only rather than disabled, and a read-only
                // input is still posted, so the minutes the script writes into it reach the
                // server.
                WriteLiteral(@"
                            <div class=""input-group-append"">
                                <span class=""input-group-text"">");
#nullable restore
#line 321 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                          Write(Localizer.Get("Minute"));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                </div>


            ");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            // The id is added as a plain HTML attribute, not bound to any of the three tag
            // helpers, so it is copied to the output form element as given.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // The Kendo validator is switched on for the form, so it validates the fields marked
            // with k-invalid-msg spans.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // RunAsync initializes and then processes each helper added to the context. The form's
            // child content is still unwritten at this point unless one of them asked for it.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no tag helper has replaced the form body, the child content is rendered as
            // written.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                // The lambda given to Begin runs at this point, writing into the form's body the
                // hidden fields, the pickers and the element ids the script depends on.
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Emits the finished form element, with its start tag, content and end tag, at this
            // position in the page.
            Write(__tagHelperExecutionContext.Output);
            // Ending the scope here closes the form before the footer markup is written.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral(@"
        </div>

        <div class=""modal-footer"">
            <div class=""flex-column"">
                <button type=""submit"" form=""LeaveForm""");
            // The footer buttons sit outside the form element. form="LeaveForm" ties them to it,
            // and formaction sends the same fields to RemoveRealisation rather than the form's own
            // action.
            BeginWriteAttribute("formaction", " formaction=", 18023, "", 18076, 1);
#nullable restore
#line 339 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
// When the route resolves to a path, it becomes the formaction value. If Url.Action returns null,
// the attribute is dropped, and the button then posts to the form's own action.
WriteAttributeValue("", 18035, Url.Action("RemoveRealisation", "Leave"), 18035, 41, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            // Each submit button sets formmethod to post itself, since the form markup here
            // declares no method.
            WriteLiteral(" formmethod=\"post\" class=\"k-danger k-button\">");
#nullable restore
#line 339 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                                                                                                       Write(Localizer.Get("NotUsed"));

#line default
#line hidden
#nullable disable
            // Abort has type button, so it never submits. data-dismiss only closes the modal, and
            // nothing entered into the form is sent.
            WriteLiteral(@"</button>
            </div>
            <div class=""flex-column text-right"">
                <button type=""button"" class=""k-button"" data-dismiss=""modal"">");
#nullable restore
#line 341 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                                          Write(Localizer.Get("Abort"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</button><button type=\"submit\" form=\"LeaveForm\"");
            // This submit button posts the same form fields to UpdateRealisation.
            BeginWriteAttribute("formaction", " formaction=", 18387, "", 18440, 1);
#nullable restore
#line 341 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
WriteAttributeValue("", 18399, Url.Action("UpdateRealisation", "Leave"), 18399, 41, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            // The two submit buttons share the same form and formmethod, so the URL each posts to
            // is the only thing that tells the two server actions apart.
            WriteLiteral(" formmethod=\"post\" class=\"k-primary k-button\">");
#nullable restore
#line 341 "/Users/developer/source/obrevio-core-sln/ObreVio.Views/Views/Leave/EditUsed.cshtml"
                                                                                                                                                Write(Localizer.Get("UpdateRealisation"));

#line default
#line hidden
#nullable disable
            // Closes the footer, modal-content and modal-dialog, and the page ends here with no
            // layout around it.
            WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Every Localizer.Get call on the page goes through this injected service, both for markup
        /// text and for the messages placed raw into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds the GetDuration, RemoveRealisation and UpdateRealisation paths written into
        /// the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to LeaveDTO, so the HiddenFor and Kendo ...For expressions are checked against the
        /// model's members at compile time. The names they produce are the ids the script looks up,
        /// such as RealisationDays and RealMinute.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Absentee.LeaveDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
