/*
 * Renders the edit dialog for a requested leave: a LeaveDTO form inside modal markup, preceded by
 * a script that keeps dates, times and duration fields in step. Enum numbers, localized messages,
 * action URLs and IsComeFromPlan are printed into that script as it renders, so the browser logic
 * runs on the server's values. Picker change events call beginDateChanged, calculateDuration,
 * setDeafultEndTime and endTimeChanged, which post to GetDuration or compute locally and write the
 * hidden fields. The absence type combo's DataBound supplies the DailyHourly value they all branch
 * on. Update validates through ValidateLeave before submitting to EditRequested, while Delete and
 * ConvertToPlan post over ajax.
 */
#pragma checksum "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "ef71998112d8285fd5741575d17c640118d8daf24aff9dbc676aca45e22955d4"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.Extensions.Localization;
    using Kendo.Mvc.UI;
    #nullable restore
    #line 1 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using System;
    
    #line default
    #line hidden
    #nullable restore
    #line 2 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    #nullable restore
    #line 3 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    #nullable restore
    #line 4 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using System.Threading.Tasks;
    
    #line default
    #line hidden
    #nullable restore
    #line 5 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 6 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using System.Security;
    
    #line default
    #line hidden
    #nullable restore
    #line 7 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using System.Security.Principal;
    
    #line default
    #line hidden
    #nullable restore
    #line 8 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using System.Security.Claims;
    
    #line default
    #line hidden
    #nullable restore
    #line 9 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc;
    
    #line default
    #line hidden
    #nullable restore
    #line 10 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;
    
    #line default
    #line hidden
    #nullable restore
    #line 11 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    #line default
    #line hidden
    #nullable restore
    #line 12 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    
    #line default
    #line hidden
    #nullable restore
    #line 13 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using Kendo.Mvc.UI;
    
    #line default
    #line hidden
    #nullable restore
    #line 14 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 15 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;
    
    #line default
    #line hidden
    #nullable restore
    #line 16 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;
    
    #line default
    #line hidden
    #nullable restore
    #line 17 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using ObreVio.B2E.UI.Fluent;
    
    #line default
    #line hidden
    #nullable restore
    #line 18 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 19 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 20 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 21 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 22 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 23 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 24 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 25 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 26 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 27 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 28 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 29 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\_ViewImports.cshtml"
    using ObreVio.Resources;
    
    #line default
    #line hidden
    #nullable restore
    #line 1 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewEngines;
    
    #line default
    #line hidden
    #nullable restore
    #line 2 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
    
    #line default
    #line hidden
    #nullable restore
    #line 3 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"ef71998112d8285fd5741575d17c640118d8daf24aff9dbc676aca45e22955d4", @"/Views/Leave/EditRequested.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public partial class Views_Leave_EditRequested : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.LeaveDTO>
    {
        /// <summary>
        /// The id LeaveForm is what the script uses for serialize() and submit(). Renaming it
        /// breaks Update, Delete and doAfterMaxControl.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("LeaveForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// This value is read back below when FormTagHelper.Method is set, and it is also added as
        /// the element's method attribute, so both the helper and the rendered form say post. The
        /// browser submit from validateLeave and doAfterMaxControl therefore sends the fields in
        /// the request body rather than in the URL.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Holds the context of the tag helper element being rendered. Begin assigns it for the
        /// form, the helpers and attributes are attached to it, RunAsync and Write use it, and End
        /// replaces it afterwards. The form is the only element in this page that goes through it.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        private string __tagHelperStringValueBuffer = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Begin and End on this manager must be called in pairs. The single form scope here opens
        /// before its helpers are added and closes only after its output has been written.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The scope manager is created on first use and reused for every tag helper scope
                // on the page.
                if (__backed__tagHelperScopeManager == null)
                {
                    // StartTagHelperWritingScope and EndTagHelperWritingScope send writes into a
                    // buffer while a tag helper body runs. The fields written inside the form body
                    // therefore become the form element's content instead of going straight to the
                    // response.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// The three helpers below all attach to the one form element. They are created only after
        /// the form scope has begun, and the same instances are then added to its execution
        /// context.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        /// <summary>
        /// This helper lets content that other helpers defer to the end of a form, such as extra
        /// hidden inputs, be written just before the closing form tag.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// IsEnabled is the only property set on this helper. Its value is also written out as the
        /// element's kendo-validator attribute.
        /// </summary>
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in one pass and in document order: server values first, then
        /// the script block, then the modal header, the form through its tag helper scope, and
        /// finally the footer buttons. The script only defines functions and a ready handler, so
        /// none of the browser logic runs until the browser loads this output.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // With no layout, the response is only the modal-dialog markup and its script. The
            // host page must already load jQuery and Kendo for that script to run.
            Layout = string.Empty;
            // dailyHourly stays 0 when ViewBag.DailyOrHourlyInt is null. Convert.ToInt32 throws
            // for text that is not a number. The value is written into onAbsenceTypeBound, not
            // straight into the hidden field.
            int dailyHourly = 0;
            // ViewBag is dynamic, so this check and the conversion below are bound at run time. An
            // int or an enum value stored there converts to its number; for example, an enum
            // member whose value is 2 gives 2.
            if (@ViewBag.DailyOrHourlyInt != null)
            {

                dailyHourly = Convert.ToInt32(@ViewBag.DailyOrHourlyInt);

            }
            // BeginContext and EndContext only bracket each write for page instrumentation. What
            // reaches the browser is the text of the Write and WriteLiteral calls between them, so
            // those calls and their order are what matter when editing.
            BeginContext(271, 64, true);
            // The literal opens the script block and the ready handler and ends inside an open
            // single quote. The following Write therefore lands inside a quoted script string, and
            // the literal after it closes the quote.
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        if (\'");
            EndContext();
            BeginContext(336, 20, false);
#line 27 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                       // A C# bool prints as "True" or "False", so the script compares against the
                       // string "False". Only a false value hides the convert-to-plan button.
                       Write(Model.IsComeFromPlan);

#line default
#line hidden
            EndContext();
            BeginContext(356, 939, true);
            // On load, the convert-to-plan button is hidden unless the leave came from a plan. The
            // minute field shows only when RequestedMinute is above zero; val() returns text,
            // which > 0 coerces, so an empty value counts as 0. calculateDuration compares the
            // pickers' Date values for the order check but uses their text for the same-day checks
            // and the post. An order error returns before any server call.
            WriteLiteral(@"' == ""False"") {
            $(""#convert-leave-to-plan-btn"").addClass(""d-none"");
        }        

        var requestedMinute = $('#RequestedMinute').val();
        if (requestedMinute > 0) {
            $('#minuteElement').show();
        }
        else {
            $('#minuteElement').hide();
        }
    })
    
    function calculateDuration() {
        $('#validate_message')[0].innerHTML = """";
        customValidatorHandler(false, '.custom-validation-msg');
        var beginDate = $('#BeginDate').val();
        var beginDateFormatted = $('#BeginDate').data('kendoDatePicker').value();
        var backToWorkDate = $('#BackToWorkDate').val();
        var backToWorkDateFormatted = $('#BackToWorkDate').data('kendoDatePicker').value();
        dailyHourly = $('#DailyHourly').val();

        if (backToWorkDateFormatted < beginDateFormatted)
        {
            $('#validate_message')[0].innerHTML = '");
            EndContext();
            // This is one of two places that show BackWorkDateCannotBeSmallerThanBeginDate. The
            // other is the negative branch of the GetDuration result, so changing the key means
            // changing both.
            BeginContext(1296, 74, false);
#line 56 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                            // Localized texts written with Html.Raw land inside a
                                            // single-quoted script string exactly as they are. A
                                            // text containing a single quote or a line break would
                                            // end that string early and stop the whole script
                                            // block.
                                            Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
            EndContext();
            BeginContext(1370, 140, true);
            // After the order message, return false ends calculateDuration at once. Back-to-work
            // is not adjusted, the minute field keeps its current visibility, and the hour and day
            // fields keep their values. The message span was emptied at the start, so only this
            // message is shown.
            WriteLiteral("\';\r\n            customValidatorHandler(true, \'.custom-validation-msg\');\r\n            return false;\r\n        }\r\n\r\n        if (dailyHourly == ");
            EndContext();
            // Trace for Daily: begin and back-to-work both showing the 10th become the 10th and
            // the 11th. The minute field is then hidden, because Daily is not in the later group,
            // and GetDuration receives the texts for the 10th and the 11th.
            BeginContext(1512, 29, false);
#line 61 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                     // Enum members are written as their numbers, so the script's comparisons
                     // follow the server's DailyHourly values. The field value is text, and the
                     // loose == coerces it, so "2" == 2 holds.
                     Write((int)DailyHourly.Daily);

#line default
#line hidden
            EndContext();
            BeginContext(1542, 492, true);
            // Daily leave with the same begin and back-to-work text moves back-to-work one day
            // later. 86400000 ms is 24 × 60 × 60 × 1000. The text is read again because value()
            // changes the picker but not the local variable. Setting a Kendo picker from code
            // raises no change event, so calculateDuration is not re-entered.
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
            // Trace for Weekly: begin on the 10th with back-to-work on the 12th becomes the 10th
            // and the 10th. The next check then finds the two texts equal, so the minute field
            // shows, and GetDuration receives the same date twice.
            BeginContext(2036, 30, false);
#line 72 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                      // Monthly, Weekly and Freelanced form this group, and the same three appear
                      // in beginDateChanged. Keeping both lists the same keeps the two same-day
                      // rules in agreement, so a begin date change and a direct back-to-work
                      // change end on the same dates.
                      Write((int)DailyHourly.Monthly);

#line default
#line hidden
            EndContext();
            BeginContext(2067, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(2105, 30, false);
#line 73 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                     Write((int)DailyHourly.Weekly);

#line default
#line hidden
            EndContext();
            BeginContext(2136, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(2174, 36, false);
#line 74 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                     Write((int)DailyHourly.Freelanced);

#line default
#line hidden
            EndContext();
            BeginContext(2211, 466, true);
            // Monthly, Weekly and Freelanced leave is held to a single day. Differing dates are
            // collapsed by setting back-to-work to the begin date.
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
            BeginContext(2679, 41, false);
#line 83 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                      // Example for Hourly: begin and back-to-work on the same day show the minute
                      // field, while an Hourly leave spanning two different dates hides it,
                      // because this group is not collapsed to one day beforehand.
                      Write((int)DailyHourly.Minutely);

#line default
#line hidden
            EndContext();
            BeginContext(2721, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(2759, 35, false);
#line 84 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                     Write((int)DailyHourly.Hourly);

#line default
#line hidden
            EndContext();
            BeginContext(2795, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(2833, 30, false);
#line 85 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                     Write((int)DailyHourly.Weekly);

#line default
#line hidden
            EndContext();
            BeginContext(2864, 36, true);
            WriteLiteral("\r\n                || dailyHourly == ");
            EndContext();
            BeginContext(2902, 36, false);
#line 86 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                     Write((int)DailyHourly.Freelanced);

#line default
#line hidden
            EndContext();
            BeginContext(2939, 248, true);
            // The minute field shows for Minutely, Hourly, Weekly and Freelanced only when both
            // date texts match. For Weekly and Freelanced the step above brings that about.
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
            BeginContext(3189, 34, false);
#line 98 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           // The dates go to GetDuration as the pickers' display text, not as Date values. The
           // server has to read the same format the picker shows.
           Write(Url.Action("GetDuration", "Leave"));

#line default
#line hidden
            // done writes result.Duration into Duration before any branch runs. The positive
            // branch keeps that value, and only the -100 case and the Weekly zero case write
            // Duration again.
            EndContext();
            BeginContext(3224, 494, true);
            // The sign of result.Duration picks the mode. Below zero is an error, above zero is a
            // day count, and zero switches the form to hour entry. -100 gets its own message and
            // zeroes RequestedDays and Duration. Any other negative value shows the back-to-work
            // message and leaves Duration at the returned value.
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
            BeginContext(3719, 69, false);
#line 104 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                              // The -100 path leaves RequestedHours,
                                                              // RequestedMinute and the visibility of the time
                                                              // inputs as they were. Only the day count and
                                                              // Duration are zeroed.
                                                              Write(Html.Raw(Localizer.Get("AbsenceCannotBeAddedForWeeklyOffDay")));

#line default
#line hidden
            EndContext();
            BeginContext(3788, 130, true);
            // The else has no braces, so only the message line belongs to it. The
            // customValidatorHandler(true) call that follows runs for -100 and for every other
            // negative value alike.
            WriteLiteral(@"';
                         }
                         else
                            $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(3919, 74, false);
#line 107 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                              Write(Html.Raw(Localizer.Get("BackWorkDateCannotBeSmallerThanBeginDate")));

#line default
#line hidden
            EndContext();
            BeginContext(3993, 521, true);
            // A positive day count clears both times and sets RequestedHours to "0", so the saved
            // request carries days only.
            WriteLiteral(@"';
                        customValidatorHandler(true, '.custom-validation-msg');
                     }
                     else if (result.Duration > 0) {
                         $('#RequestedDays').val(result.Duration);
                         $('#beginTimeElement').hide();
                         $('#backToWorkTimeElement').hide();
                         $('#RequestBeginTime').val('');
                         $('#RequestEndTime').val('');
                         $('#durationTypeElement').html('");
            EndContext();
            // Example: a result of 3 writes 3 to Duration and RequestedDays, hides both time
            // inputs, empties both time values, sets RequestedHours to "0" and labels the unit
            // Day.
            BeginContext(4515, 37, false);
#line 115 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                   Write(Html.Raw(Localizer.Get("Day")));

#line default
#line hidden
            EndContext();
            BeginContext(4552, 482, true);
            // With zero days the time pickers come back. RequestedHours here gets the returned 0,
            // and the hours are filled later by endTimeChanged once times are picked.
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
            // Example: a result of 0 sets RequestedDays to 0, writes 0 to RequestedHours, shows
            // both time inputs and labels the unit Hour. Duration keeps the 0 written at the start
            // of done.
            BeginContext(5035, 38, false);
#line 123 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                   Write(Html.Raw(Localizer.Get("Hour")));

#line default
#line hidden
            EndContext();
            BeginContext(5073, 50, true);
            WriteLiteral("\');\r\n\r\n                        if (dailyHourly == ");
            EndContext();
            BeginContext(5125, 30, false);
#line 125 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                      Write((int)DailyHourly.Weekly);

#line default
#line hidden
            EndContext();
            BeginContext(5156, 198, true);
            // Weekly keeps Duration at 0 because endTimeChanged puts its whole length into
            // RequestedMinute.
            WriteLiteral(@" ) {
                            $('#Duration').val(""0"");
                        }
                 }
            }).fail(function (e) {
                $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(5355, 56, false);
#line 129 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                  Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(5411, 171, true);
            // A failed duration call shows a generic error and leaves Duration and the hour fields
            // as the previous steps left them.
            WriteLiteral(@"';
                customValidatorHandler(true, '.custom-validation-msg');
            });
    }

    function validateLeave() {
        $.ajax({
            url: '");
            EndContext();
            BeginContext(5583, 36, false);
#line 134 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
            // serialize() sends every named field of LeaveForm, so a field added to the form also
            // reaches ValidateLeave. The reply is used as a string, and the
            // AlertAndContinueProcess test runs before the empty test, so a reply that contains
            // that marker never shows as an error.
            Write(Url.Action("ValidateLeave", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(5619, 276, true);
            // ValidateLeave answers with text. Text containing AlertAndContinueProcess opens the
            // MaxControlWarning popup instead of saving. Any other non-empty text is shown as the
            // error. Only an empty reply submits LeaveForm to EditRequested.
            WriteLiteral(@"',
            type: 'POST',
            data: $('#LeaveForm').serialize(),
            cache: false,
            success: function (message) {
                if (message.indexOf(""AlertAndContinueProcess"") > -1) {
                    HRPopup.Show(""MaxControlWarning"", '");
            EndContext();
            BeginContext(5896, 40, false);
#line 139 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                   // On this branch nothing submits LeaveForm; the form
                                                   // is sent afterwards only if doAfterMaxControl is
                                                   // called. The appended '?tabIndex=0' assumes the
                                                   // action URL carries no query string of its own.
                                                   Write(Url.Action("MaxControlWarning", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(5936, 597, true);
            // A transport failure shows the errorThrown text in the message span, and nothing is
            // submitted.
            WriteLiteral(@"' + '?' +'tabIndex=0', '', 390, 250);
                } else if (message != """") {
                    $('#validate_message')[0].innerHTML = message;
                } else {
                    $('#validate_message')[0].innerHTML = """";
                    $('#LeaveForm').submit();
                }
            }
            ,
            error: function (jqXHR, textStatus, errorThrown) {
                $('#validate_message')[0].innerHTML = errorThrown;
            }
        });
    }

    function changeAbsenteeRequestToAbsenteePlan() {
         $.ajax({
            url: '");
            EndContext();
            BeginContext(6534, 91, false);
#line 155 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
            // The anonymous object becomes a route value, so leaveId goes into the path if a
            // matching route has that segment and into the query string otherwise.
            Write(Url.Action("ChangeAbsenteeRequestToAbsenteePlan", "Leave", new { leaveId = Model.LeaveId }));

#line default
#line hidden
            EndContext();
            BeginContext(6625, 134, true);
            // Success and failure both return to the leave list, so the conversion's outcome is
            // never shown in this dialog. The leave id is fixed into the URL at render time, and
            // no form field is sent.
            WriteLiteral(@"',
            type: 'POST',
            cache: false,
            success: function () {
                window.location.href = '");
            EndContext();
            BeginContext(6760, 26, false);
#line 157 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
             Write(Url.Action("List", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(6786, 125, true);
            WriteLiteral("\';\r\n            },\r\n             error: function (jqXHR, textStatus, errorThrown) {\r\n                window.location.href = \'");
            EndContext();
            BeginContext(6912, 26, false);
#line 159 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                    Write(Url.Action("List", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(6938, 376, true);
            // A new begin date resets back-to-work before anything else. It becomes the same day
            // for Monthly, Weekly and Freelanced, and the next day for the rest (a begin on the
            // 10th gives the 11th). This has to happen before calculateDuration, which reads the
            // back-to-work picker.
            WriteLiteral(@"';
            }
        });

    }

    function beginDateChanged() {
        var beginDate = $('#BeginDate').data('kendoDatePicker');
        var backToWorkDate = $('#BackToWorkDate').data('kendoDatePicker');

        var date = beginDate.value();
        var myDate = new Date();
        var dailyHourly = $('#DailyHourly').val();

        if (dailyHourly == ");
            EndContext();
            BeginContext(7316, 30, false);
#line 171 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
            // Trace for Monthly: a begin date of the 10th sets back-to-work to the 10th.
            // calculateDuration then finds the texts equal, leaves both dates alone, hides the
            // minute field because Monthly is outside that group, and posts the 10th twice.
            Write((int)DailyHourly.Monthly);

#line default
#line hidden
            EndContext();
            BeginContext(7347, 33, true);
            WriteLiteral("\r\n             || dailyHourly == ");
            EndContext();
            BeginContext(7382, 30, false);
#line 172 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
             Write((int)DailyHourly.Weekly);

#line default
#line hidden
            EndContext();
            BeginContext(7413, 33, true);
            WriteLiteral("\r\n             || dailyHourly == ");
            EndContext();
            BeginContext(7448, 36, false);
#line 173 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
             Write((int)DailyHourly.Freelanced);

#line default
#line hidden
            EndContext();
            BeginContext(7485, 886, true);
            // The end time is set one hour after the begin time, so 09:30 gives 10:30.
            // endTimeChanged is called directly because setting value() from code raises no change
            // event. endTimeChanged compares Date values. An end equal to or before the begin only
            // shows a message and leaves Duration and the hour fields as they were.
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
            BeginContext(8372, 69, false);
#line 192 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                             Write(Html.Raw(Localizer.Get("BeginTimeCannotBeGreaterThanEndTime")));

#line default
#line hidden
            EndContext();
            BeginContext(8441, 125, true);
            // Unlike calculateDuration, this function writes each enum number inside quotes, so
            // the test compares two strings. It still matches because val() returns the same
            // digits that Write prints here.
            WriteLiteral("\';\r\n         } else {\r\n             var dailyHourlyValue = $(\'#DailyHourly\').val();\r\n\r\n             if (dailyHourlyValue == \'");
            EndContext();
            BeginContext(8568, 41, false);
#line 195 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                 Write((int)DailyHourly.Minutely);

#line default
#line hidden
            EndContext();
            BeginContext(8610, 44, true);
            WriteLiteral("\' ||\r\n                 dailyHourlyValue == \'");
            EndContext();
            BeginContext(8656, 36, false);
#line 196 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                 // Minutely and Freelanced share the hours-and-minutes split.
                                 // Freelanced also belongs to the one-day group in
                                 // calculateDuration and beginDateChanged, so its dates are
                                 // already held to a single day when its times are split.
                                 Write((int)DailyHourly.Freelanced);

#line default
#line hidden
            EndContext();
            BeginContext(8693, 386, true);
            // For Minutely and Freelanced, the result of getDateDiff is split as minutes: 150
            // gives 2 hours and 30 minutes. Duration and RequestedHours take the whole hours and
            // RequestedMinute the rest.
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(requestEndTime, requestBeginTime);
                 var hours = Math.floor(diff / 60);
                 var minutes = diff - (hours * 60);

                 $('#Duration').val(hours);
                 $('#RequestedHours').val(hours);
                 $('#RequestedMinute').val(minutes);
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(9081, 35, false);
#line 203 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                        // None and Monthly keep fractional hours and never write
                                        // RequestedMinute. In this branch the minute box keeps its
                                        // rendered model value or whatever an earlier step put
                                        // there.
                                        Write((int)DailyHourly.None);

#line default
#line hidden
            EndContext();
            BeginContext(9117, 51, true);
            WriteLiteral("\' ||\r\n                        dailyHourlyValue == \'");
            EndContext();
            BeginContext(9170, 30, false);
#line 204 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                        Write((int)DailyHourly.Monthly);

#line default
#line hidden
            EndContext();
            BeginContext(9201, 253, true);
            // For None and Monthly, hours are the millisecond gap divided by 36e5, which is
            // 3,600,000 ms per hour. For example, 09:00 to 11:30 is 9,000,000 ms, or 2.5 hours,
            // which is then passed through roundUp(hours, 2).
            WriteLiteral(@"') {
                 var hours = Math.abs(requestEndTime - requestBeginTime) / 36e5;
                 $('#Duration').val(roundUp(hours, 2));
                 $('#RequestedHours').val(roundUp(hours, 2));
             } else if (dailyHourlyValue == '");
            EndContext();
            BeginContext(9456, 30, false);
#line 207 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                        // Example: if getDateDiff gives 45, Duration and
                                        // RequestedHours become 0 and RequestedMinute becomes 45
                                        // with no message. A result of 75 writes 75 as well, but
                                        // also shows the range message.
                                        Write((int)DailyHourly.Weekly);

#line default
#line hidden
            EndContext();
            BeginContext(9487, 176, true);
            // For Weekly, the whole gap goes to RequestedMinute, with Duration and hours set to 0.
            // A gap above 60 also shows the minute-range message, and the three fields are written
            // either way. Any DailyHourly value not named in these branches leaves the fields
            // unchanged.
            WriteLiteral(@"' ) {
                 var diff = getDateDiff(requestEndTime, requestBeginTime);
                 if (diff > 60)
                     $('#validate_message')[0].innerHTML = '");
            EndContext();
            BeginContext(9664, 78, false);
#line 210 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                      Write(Html.Raw(Localizer.Get("MinuteValueCannotBeGreaterThan60OrLowerThan0")));

#line default
#line hidden
            EndContext();
            BeginContext(9742, 244, true);
            WriteLiteral(@"';

                $('#Duration').val(0);
                $('#RequestedHours').val(0);
                $('#RequestedMinute').val(diff);
            }
        }
    }

    function onAbsenceTypeBound() {
        $('#DailyHourly').val(");
            // DataBound fires after every data binding of the combo, so onAbsenceTypeBound can run
            // more than once. Each run writes the same rendered number and checks the two time
            // texts again.
            EndContext();
            BeginContext(9987, 14, false);
#line 220 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                         // The server integer is printed bare into the script. With no ViewBag
                         // value it prints 0, the same as the hidden field's starting value, so
                         // the field stays at 0.
                         Write(dailyHourly);

#line default
#line hidden
            EndContext();
            BeginContext(10001, 260, true);
            // Equal begin and end time text means no hour span, so both time inputs are hidden for
            // a day-based leave.
            WriteLiteral(");\r\n\r\n        if ($(\'#RequestBeginTime\').val() == $(\'#RequestEndTime\').val()) {\r\n            $(\'#beginTimeElement\').hide();\r\n            $(\'#backToWorkTimeElement\').hide();\r\n        }\r\n    }\r\n\r\n    function deleteLeave() {\r\n        $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(10262, 29, false);
#line 225 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
            // Delete receives the same serialized fields as ValidateLeave, including LeaveId and
            // EmployeeId from the hidden inputs. Its reply must be an object with IsSuccessful and
            // Message, which the branches below read.
            Write(Url.Action("Delete", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(10291, 315, true);
            // Delete posts the whole serialized form. IsSuccessful returns to the list, any other
            // result shows result.Message in the form, and a transport error is shown with alert.
            WriteLiteral(@"',
            type: 'POST',
            data: $('#LeaveForm').serialize(),
            cache: false,
            success: function (result) {
                if (result.IsSuccessful) {
                    customValidatorHandler(false, ""#LeaveForm #validate_message"");
                    window.location = '");
            EndContext();
            BeginContext(10607, 26, false);
#line 230 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                 Write(Url.Action("List", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(10633, 496, true);
            // doAfterMaxControl submits LeaveForm without asking ValidateLeave again, so whatever
            // calls it skips that server check.
            WriteLiteral(@"';
                }
                else {
                    appendMultiLineErrorMessage(""#LeaveForm #validate_message"", result.Message);
                    customValidatorHandler(true, ""#LeaveForm #validate_message"");
                }
            },
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
            }
        });
    }

    function doAfterMaxControl() {
        $('#LeaveForm').submit();
    }

</script>


");
            EndContext();
            #line 246 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
     // This flag decides whether the minute box is editable, and it is never set to true.
     bool controlVisible = false;

#line default
#line hidden
            BeginContext(11506, 458, true);
            // Output starts at the modal-dialog level. The header close button and Abort use
            // Bootstrap's data-dismiss="modal", which closes the enclosing modal without any
            // request.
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
            BeginContext(11964, 8659, false);
            // The lambda holds the form's body and does not run at this point. It runs later,
            // inside this tag helper scope, when the content is requested, so everything it writes
            // ends up inside the form element.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "ef71998112d8285fd5741575d17c640118d8daf24aff9dbc676aca45e22955d429834", async() => {
                BeginContext(12069, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12088, 29, false);
#line 250 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           // DailyHourly is rendered as 0 and gets its real value only when the absence type combo
           // box fires DataBound and onAbsenceTypeBound runs. Until then, every script branch
           // keyed on it sees 0.
           Write(Html.Hidden("DailyHourly", 0));

#line default
#line hidden
                EndContext();
                BeginContext(12117, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12136, 33, false);
#line 251 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           // These hidden fields carry the model's values through the serialize() posts and the
           // final submit. Dropping one removes it from the Delete, ValidateLeave and
           // EditRequested requests.
           Write(Html.HiddenFor(i => i.EmployeeId));

#line default
#line hidden
                EndContext();
                BeginContext(12169, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12188, 30, false);
#line 252 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.LeaveId));

#line default
#line hidden
                EndContext();
                BeginContext(12218, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12237, 52, false);
#line 253 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RequestSupervisorConfirmation));

#line default
#line hidden
                EndContext();
                BeginContext(12289, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12308, 39, false);
#line 254 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RealisationState));

#line default
#line hidden
                EndContext();
                BeginContext(12347, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12366, 56, false);
#line 255 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RealisationSupervisorConfirmation));

#line default
#line hidden
                EndContext();
                BeginContext(12422, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12441, 43, false);
#line 256 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.ConsolidatedRecordId));

#line default
#line hidden
                EndContext();
                BeginContext(12484, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12503, 34, false);
#line 257 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RequestDate));

#line default
#line hidden
                EndContext();
                BeginContext(12537, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12556, 29, false);
#line 258 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.IsPaid));

#line default
#line hidden
                EndContext();
                BeginContext(12585, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12604, 34, false);
#line 259 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.LLogicalRef));

#line default
#line hidden
                EndContext();
                BeginContext(12638, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12657, 40, false);
#line 260 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           // With Enable(false), the absence type combo's input is disabled, and disabled controls
           // are skipped by serialize() and by a normal form submit. This hidden field is
           // therefore the absence type value those requests carry. calculateDuration still reads
           // the combo directly with val().
           Write(Html.HiddenFor(i => i.AbsenceTypeIdTemp));

#line default
#line hidden
                EndContext();
                BeginContext(12697, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12716, 37, false);
#line 261 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.EmployeeIdTemp));

#line default
#line hidden
                EndContext();
                BeginContext(12753, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12772, 44, false);
#line 262 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           // This hidden field posts the model's RequestedDurationType unchanged. The script's Day
           // or Hour text goes only to the visible unit span, never into this field.
           Write(Html.HiddenFor(i => i.RequestedDurationType));

#line default
#line hidden
                EndContext();
                BeginContext(12816, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12835, 36, false);
#line 263 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           // RequestedDays and RequestedHours start from the model and are rewritten by the
           // script, so they carry the recalculated length, not the stored one.
           Write(Html.HiddenFor(i => i.RequestedDays));

#line default
#line hidden
                EndContext();
                BeginContext(12871, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12890, 37, false);
#line 264 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RequestedHours));

#line default
#line hidden
                EndContext();
                BeginContext(12927, 18, true);
                WriteLiteral("\r\n                ");
                EndContext();
                BeginContext(12946, 38, false);
#line 265 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
           Write(Html.HiddenFor(i => i.RequestedMinute));

#line default
#line hidden
                EndContext();
                BeginContext(12984, 216, true);
                // validate_message is the shared message target for calculateDuration,
                // endTimeChanged, validateLeave and deleteLeave. Assigning innerHTML replaces the
                // previous text, and calculateDuration empties it before its own checks.
                WriteLiteral("\r\n\r\n                <span class=\"k-tooltip-validation\" id=\"validate_message\"></span>\r\n                <div class=\"form-group\">\r\n                    <div class=\"form-check form-check-inline\">\r\n                        ");
                EndContext();
                BeginContext(13201, 154, false);
#line 268 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   // The edit always keeps the leave a request, with Plan shown but disabled.
                   // Conversion to a plan goes only through the convert button.
                   Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Request")).Value("1").HtmlAttributes(new { @class = "control-form" }).Checked(true));

#line default
#line hidden
                EndContext();
                BeginContext(13355, 118, true);
                WriteLiteral("\r\n                    </div>\r\n                    <div class=\"form-check form-check-inline\">\r\n                        ");
                EndContext();
                BeginContext(13474, 151, false);
#line 271 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   Write(Html.Kendo().RadioButtonFor(i => i.TypeId).Label(Localizer.Get("Plan")).Value("2").HtmlAttributes(new { @class = "control-form" }).Enable(false));

#line default
#line hidden
                EndContext();
                BeginContext(13625, 219, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-6\">\r\n                        <label for=\"AbsenceTypeId\" class=\"required\">");
                EndContext();
                BeginContext(13845, 35, false);
#line 275 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                               Write(Localizer.Get("AbsenceType"));

#line default
#line hidden
                EndContext();
                BeginContext(13880, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(13916, 1198, false);
#line 276 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   // The absence type cannot be changed here. Its DataBound event is the one point
                   // where DailyHourly is filled in. With server filtering, each filter text goes
                   // to AbsenceTypeLookUp.
                   Write(Html.Kendo().ComboBoxFor(i => i.AbsenceTypeId)
                                .Filter(FilterType.Contains)
                                .DataTextField("Name")
                                .DataValueField("AbsenceTypeId")
                                .DataSource(source =>
                                {
                                    source.Read(read =>
                                    {
                                        // Items returned by AbsenceTypeLookUp must carry Name and
                                        // AbsenceTypeId fields to match DataTextField and
                                        // DataValueField. Otherwise the combo cannot select the
                                        // model's AbsenceTypeId or show its name.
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
                BeginContext(15115, 215, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-4\">\r\n                        <label for=\"BeginDate\" class=\"required\">");
                EndContext();
                BeginContext(15331, 40, false);
#line 294 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                           Write(Localizer.Get("AbsenceBeginDate"));

#line default
#line hidden
                EndContext();
                BeginContext(15371, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(15406, 228, false);
#line 295 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   // A begin date change also resets back-to-work and recalculates the duration.
                   Write(Html.HrKendo().DatePickerFor(i => i.BeginDate)
                                    .HtmlAttributes(new { @class = "control-form" })
                                    .Events(e => e.Change("beginDateChanged"))
                                );

#line default
#line hidden
                EndContext();
                BeginContext(15634, 213, true);
                WriteLiteral("\r\n                        <span class=\"k-invalid-msg\" data-for=\"BeginDate\"></span>\r\n                    </div>\r\n                    <div id=\"beginTimeElement\" class=\"form-group col-lg-2\">\r\n                        ");
                EndContext();
                BeginContext(15848, 68, false);
#line 299 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   Write(Html.LabelFor(i => i.RequestBeginTime, Localizer.Get("Hour")));

#line default
#line hidden
                EndContext();
                BeginContext(15916, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(15943, 264, false);
#line 300 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   // A begin time change overwrites the end time with begin plus one hour.
                   Write(Html.Kendo().TimePickerFor(i => i.RequestBeginTime)
                                .Value(Model.RequestBeginTime)
                                .HtmlAttributes(new { @class = "control-form" })
                                .Events(e => e.Change("setDeafultEndTime"))
                            );

#line default
#line hidden
                EndContext();
                BeginContext(16207, 154, true);
                WriteLiteral("\r\n                    </div>\r\n                    <div class=\"form-group col-lg-4\">\r\n                        <label for=\"BackToWorkDate\" class=\"required\">");
                EndContext();
                BeginContext(16362, 38, false);
#line 305 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                                 Write(Localizer.Get("BackToWorkDate"));

#line default
#line hidden
                EndContext();
                BeginContext(16400, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(16435, 234, false);
#line 306 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   // A back-to-work change recalculates the duration without touching the begin
                   // date.
                   Write(Html.HrKendo().DatePickerFor(i => i.BackToWorkDate)
                                    .HtmlAttributes(new { @class = "control-form" })
                                    .Events(e => e.Change("calculateDuration"))
                                );

#line default
#line hidden
                EndContext();
                BeginContext(16669, 223, true);
                WriteLiteral("\r\n                        <span class=\"k-invalid-msg\" data-for=\"BackToWorkDate\"></span>\r\n                    </div>\r\n                    <div id=\"backToWorkTimeElement\" class=\"form-group col-lg-2\">\r\n                        ");
                EndContext();
                BeginContext(16893, 66, false);
#line 310 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   Write(Html.LabelFor(i => i.RequestEndTime, Localizer.Get("Hour")));

#line default
#line hidden
                EndContext();
                BeginContext(16959, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(16986, 257, false);
#line 311 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   // An end time change recalculates hours and minutes from both time pickers.
                   Write(Html.Kendo().TimePickerFor(i => i.RequestEndTime)
                                .Value(Model.RequestEndTime)
                                .HtmlAttributes(new { @class = "control-form" })
                                .Events(e => e.Change("endTimeChanged"))
                            );

#line default
#line hidden
                EndContext();
                BeginContext(17243, 195, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div id=\"dayHourElement\" class=\"form-group col-lg-4\">\r\n                        ");
                EndContext();
                BeginContext(17439, 64, false);
#line 316 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   Write(Html.LabelFor(i => i.Duration, Localizer.Get("Duration")));

#line default
#line hidden
                EndContext();
                BeginContext(17503, 81, true);
                WriteLiteral("\r\n                        <div class=\"input-group\">\r\n                            ");
                EndContext();
                BeginContext(17585, 110, false);
#line 318 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                       // Duration is read-only in the form and is written only by the script.
                       Write(Html.HrKendo().TextBoxFor(i => i.Duration).HtmlAttributes(new { @class = "form-control", @readonly = "true" }));

#line default
#line hidden
                EndContext();
                BeginContext(17695, 152, true);
                WriteLiteral("\r\n                            <div class=\"input-group-append\">\r\n                                <span class=\"input-group-text\" id=\"durationTypeElement\">");
                EndContext();
                BeginContext(17848, 27, false);
#line 320 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                                                   // The unit text starts from the model. The script
                                                                                   // replaces it with Day or Hour after each duration
                                                                                   // call.
                                                                                   Write(Model.RequestedDurationType);

#line default
#line hidden
                EndContext();
                BeginContext(17875, 341, true);
                // minuteElement wraps the read-only RequestedMinute box. The ready handler and
                // calculateDuration only show or hide it, while endTimeChanged is the function
                // that writes the minute value.
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                    <div id=""minuteElement"" class=""form-group col-lg-4"">
                        <label id=""labelMinute"" class=""padding-bottom-1""></label>
                        <div class=""input-group"">
                            ");
                EndContext();
                BeginContext(18217, 126, false);
#line 326 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                       // controlVisible is false, so the minute box is always rendered read-only.
                       Write(Html.HrKendo().TextBoxFor(i => i.RequestedMinute).HtmlAttributes(new { @class = "form-control", @readonly = !controlVisible }));

#line default
#line hidden
                EndContext();
                BeginContext(18343, 127, true);
                WriteLiteral("\r\n                            <div class=\"input-group-append\">\r\n                                <span class=\"input-group-text\">");
                EndContext();
                BeginContext(18471, 30, false);
#line 328 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                          Write(Localizer.Get("Minute"));

#line default
#line hidden
                EndContext();
                BeginContext(18501, 284, true);
                WriteLiteral(@"</span>
                            </div>
                        </div>
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""form-group col-lg-6"">
                        <label for=""SubstituteEmployeeId"">");
                EndContext();
                BeginContext(18786, 42, false);
#line 334 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                       Write(Localizer.Get("SubstituteEmployee"));

#line default
#line hidden
                EndContext();
                BeginContext(18828, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(18864, 554, false);
#line 335 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   // With server filtering off, EmployeeLookUp is read once and the list is
                   // filtered in the browser with Contains.
                   Write(Html.Kendo().ComboBoxFor(i => i.SubstituteEmployeeId)
                                
                                .HtmlAttributes(new { placeHolder = Localizer.Get("EnterSubstituteEmployee"), @class = "control-form" })
                                .Filter(FilterType.Contains)
                                .DataTextField("FullName")
                                .DataValueField("EmployeeId")
                                .DataSource(source =>
                                {
                                    source.Read(read =>
                                    {
                                        // Items from EmployeeLookUp must carry FullName and
                                        // EmployeeId. This combo is left enabled, so its selected
                                        // value is posted with the form and with both serialized
                                        // ajax calls.
                                        read.Action("EmployeeLookUp", "Employee");
                                    })
                                    .ServerFiltering(false);
                                })
                                .Events(e => e.Close("resetCombobox"))
                                .NoDataTemplate(Localizer.Get("NoDataFound"))
                            );

#line default
#line hidden
                EndContext();
                BeginContext(19419, 118, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-group\">\r\n                    ");
                EndContext();
                BeginContext(19538, 76, false);
#line 349 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
               Write(Html.LabelFor(i => i.AbsenteeReason, Localizer.Get("AbsenteeReason")));

#line default
#line hidden
                EndContext();
                BeginContext(19614, 22, true);
                WriteLiteral("\r\n                    ");
                EndContext();
                BeginContext(19637, 158, false);
#line 350 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
               Write(Html.HrKendo().TextAreaFor(i => i.AbsenteeReason, 0, 0, new { @class = "k-textarea control-form", @placeholder = Localizer.Get("EnterAbsenteeReason") }));

#line default
#line hidden
                EndContext();
                BeginContext(19795, 147, true);
                WriteLiteral("\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-4\">\r\n                        ");
                EndContext();
                BeginContext(19943, 80, false);
#line 354 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   Write(Html.LabelFor(i => i.PhoneDuringLeave, Localizer.Get("PhoneDuringLeave")));

#line default
#line hidden
                EndContext();
                BeginContext(20023, 26, true);
                WriteLiteral("\r\n                        ");
                EndContext();
                BeginContext(20050, 158, false);
#line 355 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   Write(Html.HrKendo().TextBoxFor(i => i.PhoneDuringLeave).HtmlAttributes(new { @class = "control-form", @placeholder = Localizer.Get("EnterYourPhoneNumber") }));

#line default
#line hidden
                EndContext();
                BeginContext(20208, 150, true);
                WriteLiteral("\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-group\">\r\n                    <label for=\"AddressDuringLeave\">");
                EndContext();
                BeginContext(20359, 31, false);
#line 359 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                               Write(Localizer.Get("Address"));

#line default
#line hidden
                EndContext();
                BeginContext(20390, 30, true);
                WriteLiteral("</label>\r\n                    ");
                EndContext();
                BeginContext(20421, 157, false);
#line 360 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                   Write(Html.HrKendo().TextBoxFor(i => i.AddressDuringLeave).HtmlAttributes(new { @class = "control-form", @placeholder = Localizer.Get("EnterYourAddress") }));

#line default
#line hidden
                EndContext();
                BeginContext(20578, 38, true);
                WriteLiteral("\r\n                </div>\r\n            ");
                EndContext();
            }
            );
            // All three helpers share this one execution context, so the id, validator and action
            // attributes added next are visible to each of them when RunAsync processes the form.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            // The id goes into the output as a plain attribute. None of the helpers takes it as a
            // property, so it reaches the browser as written.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // IsEnabled is assigned before the kendo-validator attribute is added, because that
            // attribute's value is read from this property.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = 
#nullable restore
#line 248 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                             true

#line default
#line hidden
#nullable disable
            ;
            // The Kendo validator runs on LeaveForm. The k-invalid-msg spans with data-for show
            // its messages next to the date pickers.
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
#nullable restore
#line 249 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
// The form's action is EditRequested, but only validateLeave or doAfterMaxControl submit it,
// because every footer button has type button.
AddHtmlAttributeValue("", 12016, Url.Action("EditRequested", "Leave"), 12016, 37, false);

#line default
#line hidden
#nullable disable
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            // Method is set from the post attribute value, and the same attribute is then recorded
            // on the context, so the helper and the final markup agree on the method.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            // Tag helpers run first. The body is rendered only if none of them replaced the
            // content.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // The form element, with its start tag, the body produced by the lambda and any
            // content the helpers added, is written here, right after the modal-body markup
            // already in the output.
            Write(__tagHelperExecutionContext.Output);
            // End closes the form scope and returns the enclosing context. No other tag helper
            // element wraps this form.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(20623, 200, true);
            // Delete has type button, so it never submits LeaveForm; deleteLeave posts the fields
            // over ajax instead.
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <div class=\"flex-column\">\r\n                <button type=\"button\" class=\"k-danger k-button\" form=\"LeaveForm\" onclick=\"deleteLeave()\">");
            EndContext();
            BeginContext(20824, 30, false);
#line 370 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                                                                                                Write(Localizer.Get("Delete"));

#line default
#line hidden
            EndContext();
            BeginContext(20854, 157, true);
            // Abort sends nothing to the server. It only closes the modal through data-dismiss,
            // and the form is neither validated nor submitted.
            WriteLiteral("</button>\r\n            </div>\r\n            <div class=\"flex-column text-right\">\r\n                <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(21012, 29, false);
#line 372 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                                                                                                 Write(Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(21041, 155, true);
            // This button is hidden on load when IsComeFromPlan is false.
            WriteLiteral("</button>\r\n                <button type=\"button\" class=\"k-button k-primary\" id=\"convert-leave-to-plan-btn\" onclick=\"changeAbsenteeRequestToAbsenteePlan()\">");
            EndContext();
            BeginContext(21197, 37, false);
#line 373 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                                                                                                                                         Write(Localizer.Get("ConvertToPlan"));

#line default
#line hidden
            EndContext();
            BeginContext(21234, 121, true);
            // Update goes through validateLeave, so a save always asks the server first unless
            // doAfterMaxControl submits.
            WriteLiteral("</button>\r\n                <button type=\"button\" onclick=\"validateLeave()\" formmethod=\"post\" class=\"k-primary k-button \">");
            EndContext();
            BeginContext(21356, 30, false);
#line 374 "C:\Users\devuser\Desktop\ObreVio-Read-Only\WebUI\ObreVio.Views\Views\Leave\EditRequested.cshtml"
                                                                                                                                Write(Localizer.Get("Update"));

#line default
#line hidden
            EndContext();
            BeginContext(21386, 75, true);
            WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with this attribute are filled from dependency injection before
        /// ExecuteAsync runs. Every localized text, URL and field helper used above depends on them
        /// being set.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Every script URL comes from Url.Action, so the paths follow the app's routing and base
        /// path instead of being fixed strings inside the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to LeaveDTO, so HiddenFor and the other For helpers name each input and
        /// its id after the model property, such as RequestedDays. The script selects those ids, so
        /// renaming a property changes the selector it needs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Absentee.LeaveDTO> Html { get; private set; }
        /// <summary>
        /// One runner serves this page instance and is used by the single RunAsync call for the
        /// form.
        /// </summary>
        global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 1998
    }
}
