/*
 * Renders the waiting operations widget: a script block of browser handlers, a localized title, a
 * process-type filter and a paged grid of pending items. The filter, the grid and the handlers are
 * tied together: a filter change re-reads the grid, each read carries the filter value, and each
 * bind resets selection and rebuilds the bulk action list. Each row's links call ApproveProcess or
 * RejectProcess, which either post straight to a Leave action or open the Process popup, depending
 * on whether the row has a master id. Ticked rows collect in the page variable IdArray. The flag
 * inProgress blocks a second bulk request until SaveAll's reply or the next grid bind clears it.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    using ObreVio.Objects.Enums;
    #line 1 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    using Kendo.Mvc.UI;
    
    #line default
    #line hidden
    #line 2 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    using System;
    
    #line default
    #line hidden
    #line 3 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    using ObreVio.Objects;
    
    #line default
    #line hidden
    #line 4 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    using ObreVio.Objects.Domain;
    
    #line default
    #line hidden
    #line 5 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    using ObreVio.Objects.Domain.Approval;
    
    #line default
    #line hidden
    #line 6 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    using ObreVio.B2E.UI;
    
    #line default
    #line hidden
    #line 7 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    #line 8 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    #line 9 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    #line 10 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    #line 11 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    #line 12 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    #line 13 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    using ObreVio.B2E.UI;
    
    #line default
    #line hidden
    #line 14 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    #line 15 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    #line 16 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    #line 17 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;
    
    #line default
    #line hidden
    #line 18 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    using ObreVio.Resources;
    
    #line default
    #line hidden
    #line 19 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
    
    #line default
    #line hidden
    /// <summary>
    /// Each checksum attribute pairs a view path with the SHA256 hash of that file's text. The
    /// first covers this page and the second covers the shared _ViewImports file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"980186685017ba647ff524b28068a833dc7fd722ad13d6665bdd9ae2975f7278", @"/Views/Home/WaitingOperations.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_WaitingOperations : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in one synchronous pass, from the opening script text to the
        /// closing div. Nothing is awaited, which is why warning 1998 is silenced around the
        /// method. The dynamic model is never read here: rows, filter entries and results all
        /// arrive later through Ajax calls to the Home and Leave actions.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // BeginContext and EndContext pairs bracket each write with its start offset and
            // length in WaitingOperations.cshtml. The last argument is true when the text is
            // literal markup and false when it comes from a C# expression.
            BeginContext(55, 180, true);
            // Rows whose AppInsMasterId is missing or 0 are posted straight to the Leave
            // controller. All other rows go through the approval popup in the else branch further
            // down.
            WriteLiteral(@"
<script>

    function ApproveProcess(AppInsStepId, ProcessTypeId, AppInsMasterId) {
        if (!AppInsMasterId || AppInsMasterId == 0) {

            if (ProcessTypeId == ");
            EndContext();
            // Each false context writes a server value into the script at render time, so the
            // browser receives fixed numbers, paths and texts. A change to an enum value, a route
            // or a translation reaches an open page only after that page is loaded again.
            BeginContext(237, 38, false);
#line 386 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                             // Process type values are written as bare integers. The browser can
                             // then compare them with the ProcessTypeId that the row template
                             // passes unquoted.
                             Write((int)ProcessTypeEnum.LeaveRequest);

#line default
#line hidden
            EndContext();
            BeginContext(276, 31, true);
            // For rows outside the approval engine, AppInsStepId is sent as the absentee id.
            WriteLiteral(") {\r\n\r\n                $.post(\'");
            EndContext();
            BeginContext(309, 42, false);
#line 389 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                   // Url.Action resolves the address from the application's routes when the page
                   // renders, including any base path the application runs under. The same call
                   // builds every Leave, AbsenceDocument and Home address in this script, so
                   // renaming one of those actions changes what is written here.
                   Write(Url.Action("ApproveRequestAsync", "Leave"));

#line default
#line hidden
            EndContext();
            // The request body is form-encoded and holds the single field absenteeId. done runs
            // for a successful HTTP reply and expects JSON with IsSuccessful and Message. A reply
            // with IsSuccessful false still counts as done and shows its Message in the error
            // style instead of raising the failure alert.
            BeginContext(352, 375, true);
            // The grid is re-read after every answer, successful or not, so a processed row
            // disappears without a page reload.
            WriteLiteral(@"', { absenteeId: AppInsStepId })
                    .done(function (result) {
                        if (result.IsSuccessful) {
                            notification.show({
                                message: result.Message
                            },
                                ""success"");

                            if (AppInsStepId != null && '");
            EndContext();
            BeginContext(729, 49, false);
#line 398 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                                    // The print setting is read on the server when the
                                                    // page renders and compared in the browser. The form
                                                    // only prints when the setting reads
                                                    // RequestApproval, and a change to the setting takes
                                                    // effect on the next page load.
                                                    Write(SettingsHelper.Instance.AbsenceFormAutomaticPrint);

#line default
#line hidden
            EndContext();
            BeginContext(779, 78, true);
            // Only a successful LeaveRequest approval can lead to the printed absence form. The
            // other direct branches never redirect.
            WriteLiteral("\' == \'RequestApproval\') {\r\n                                window.location = \'");
            EndContext();
            // For AppInsStepId 57 with the setting at RequestApproval, the browser goes to the
            // PrintReport path followed by ?id=57&contentType= and the PDF name. The grid re-read
            // after the if block is still issued in the same handler, because assigning
            // window.location does not stop the script.
            BeginContext(858, 44, false);
#line 399 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                             Write(Url.Action("PrintReport", "AbsenceDocument"));

#line default
#line hidden
            EndContext();
            BeginContext(902, 42, true);
            // The report id is the same AppInsStepId that was just approved.
            WriteLiteral("?id=\' + AppInsStepId + \'&contentType=\' + \'");
            EndContext();
            BeginContext(945, 25, false);
#line 399 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                                                                                    // Written without an int cast, so the enum's name is
                                                                                                    // what goes into the query string.
                                                                                                    Write(ReportContentTypeEnum.PDF);

#line default
#line hidden
            EndContext();
            // fail runs on a transport error or a non-success HTTP status and shows one fixed
            // localized alert. It does not re-read the grid, so the row stays as it was until the
            // next read, paging or filter change.
            BeginContext(970, 464, true);
            WriteLiteral(@"';
                            }
                        } else {
                            notification.show({
                                message: result.Message
                            },
                                ""error"");
                        }
                        $('#waitingOperationsGrid').data('kendoGrid').dataSource.read();
                    })
                    .fail(function (e) {
                        alert('");
            EndContext();
            BeginContext(1435, 56, false);
#line 409 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                          // The localized text is inserted without HTML encoding inside a
                          // single-quoted script string. The translation must not contain an
                          // apostrophe or a line break, or the literal ends early.
                          Write(Html.Raw((string)Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(1491, 72, true);
            // LeaveUsed approvals post to their own action and never trigger printing.
            WriteLiteral("\');\r\n                    });\r\n\r\n            } else if (ProcessTypeId == ");
            EndContext();
            BeginContext(1565, 38, false);
#line 413 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                         Write((int)ProcessTypeEnum.LeaveUsed);

#line default
#line hidden
            EndContext();
            BeginContext(1604, 31, true);
            WriteLiteral(") {\r\n\r\n                $.post(\'");
            EndContext();
            BeginContext(1637, 43, false);
#line 416 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                   // The LeaveUsed and LeaveCancellation branches share one reply shape: a message
                   // styled by IsSuccessful, then a grid re-read, and a localized alert on
                   // failure. Any change to reply handling has to be repeated in every direct
                   // post, the reject one included, because each carries its own copy.
                   Write(Url.Action("ApproveUsedAjaxAsync", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(1681, 745, true);
            WriteLiteral(@"', { absenteeId: AppInsStepId })
                    .done(function (result) {
                        if (result.IsSuccessful) {
                            notification.show({
                                message: result.Message
                            },
                                ""success"");
                        } else {
                            notification.show({
                                message: result.Message
                            },
                                ""error"");
                        }
                        $('#waitingOperationsGrid').data('kendoGrid').dataSource.read();
                    })
                    .fail(function (e) {
                        alert('");
            EndContext();
            BeginContext(2427, 56, false);
#line 431 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                          Write(Html.Raw((string)Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(2483, 70, true);
            // The direct branches cover only these three leave types. A row with no master id and
            // any other type does nothing when Approve is clicked.
            WriteLiteral("\');\r\n                    });\r\n            } else if (ProcessTypeId == ");
            EndContext();
            BeginContext(2555, 41, false);
#line 435 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                         // Direct LeaveCancellation approvals go to
                                         // ApproveCancellationAsync with the same absenteeId
                                         // field. When the filter is set to this type, the bulk
                                         // action list offers only Approve, which matches the
                                         // hidden Reject link on direct cancellation rows.
                                         Write((int)ProcessTypeEnum.LeaveCancellation);

#line default
#line hidden
            EndContext();
            BeginContext(2597, 31, true);
            WriteLiteral(") {\r\n\r\n                $.post(\'");
            EndContext();
            BeginContext(2630, 47, false);
#line 438 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                   Write(Url.Action("ApproveCancellationAsync", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(2678, 745, true);
            WriteLiteral(@"', { absenteeId: AppInsStepId })
                    .done(function (result) {
                        if (result.IsSuccessful) {
                            notification.show({
                                message: result.Message
                            },
                                ""success"");
                        } else {
                            notification.show({
                                message: result.Message
                            },
                                ""error"");
                        }
                        $('#waitingOperationsGrid').data('kendoGrid').dataSource.read();
                    })
                    .fail(function (e) {
                        alert('");
            EndContext();
            BeginContext(3424, 56, false);
#line 453 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                          Write(Html.Raw((string)Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(3480, 91, true);
            // Rows with a master id open the shared Process popup, and the status chosen there is
            // carried in approvalStatus.
            WriteLiteral("\');\r\n                    });\r\n            }\r\n\r\n        } else {\r\n            var approve = ");
            EndContext();
            BeginContext(3573, 41, false);
#line 458 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                     // The status is written as an integer. For AppInsStepId 57 the popup address
                     // is therefore the Process path plus ?appInsStepId=57&approvalStatus=
                     // followed by the Approved enum's number. RejectProcess builds the same
                     // address with the Rejected number.
                     Write((int)ApprovalStatusEnum.Approved);

#line default
#line hidden
            EndContext();
            BeginContext(3615, 140, true);
            // Default popup size is 500 by 460. Only WorkPerform widens it.
            WriteLiteral(";\r\n            var title = \"\";\r\n            var width = 500;\r\n            var height = 460;\r\n\r\n            title = GetTitle(ProcessTypeId, \'");
            EndContext();
            BeginContext(3756, 42, false);
#line 462 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                              // The localized Approval word is passed to GetTitle
                                              // as Operation and appended after the type label.
                                              // Html.Raw keeps it unencoded inside the
                                              // single-quoted string.
                                              Write(Html.Raw((string)Localizer.Get("Approval")));

#line default
#line hidden
            EndContext();
            BeginContext(3798, 40, true);
            WriteLiteral("\');\r\n\r\n            if (ProcessTypeId == ");
            EndContext();
            BeginContext(3840, 36, false);
#line 464 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                             Write((int)ProcessTypeEnum.WorkPerform);

#line default
#line hidden
            EndContext();
            BeginContext(3877, 77, true);
            // WorkPerform rows get an 850 pixel wide popup. Height stays 460.
            WriteLiteral(")\r\n                width = 850;\r\n\r\n            HRPopup.Show(\"ApprovePopup\", \'");
            EndContext();
            BeginContext(3955, 29, false);
#line 467 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                       // Approve and reject both open the popup named ApprovePopup
                                       // through HRPopup.Show, passing address, title, width and
                                       // height in that order. Apart from the title wording, the
                                       // approvalStatus query value is the only difference between
                                       // the two calls.
                                       Write(Url.Action("Process", "Home"));

#line default
#line hidden
            EndContext();
            BeginContext(3984, 264, true);
            // Every row without a master id is rejected through the same Leave action, whatever
            // its type. The grid template therefore shows no Reject link for LeaveCancellation and
            // LeaveUsed rows of that kind.
            WriteLiteral("\' + \'?appInsStepId=\' + AppInsStepId + \'&approvalStatus=\' + approve, title, width, height);\r\n        }\r\n\r\n    }\r\n\r\n    function RejectProcess(AppInsStepId, ProcessTypeId, AppInsMasterId) {\r\n        if (!AppInsMasterId || AppInsMasterId == 0) {\r\n            $.post(\'");
            EndContext();
            BeginContext(4250, 41, false);
#line 473 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
               // Direct rejection posts the same absenteeId field as approval. Its reply handling,
               // grid re-read and failure alert match the approve branches.
               Write(Url.Action("RejectRequestAsync", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(4292, 695, true);
            WriteLiteral(@"', { absenteeId: AppInsStepId })
                .done(function(result) {
                    if (result.IsSuccessful) {
                        notification.show({
                                message: result.Message
                            },
                            ""success"");
                    } else {
                        notification.show({
                                message: result.Message
                            },
                            ""error"");
                    }
                    $('#waitingOperationsGrid').data('kendoGrid').dataSource.read();
                })
                .fail(function(e) {
                    alert('");
            EndContext();
            BeginContext(4988, 56, false);
#line 490 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                      Write(Html.Raw((string)Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(5044, 69, true);
            WriteLiteral("\');\r\n                });\r\n        } else {\r\n            var reject = ");
            EndContext();
            BeginContext(5115, 40, false);
#line 493 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                    // The reject branch writes the Rejected status number into reject, which ends
                    // the popup address just as approve does in ApproveProcess.
                    Write((int)ApprovalStatusEnum.Rejected);

#line default
#line hidden
            EndContext();
            BeginContext(5156, 140, true);
            // Same popup and sizes as approval. Only the status and title wording differ.
            WriteLiteral(";\r\n            var title = \"\";\r\n            var width = 500;\r\n            var height = 460;\r\n\r\n            title = GetTitle(ProcessTypeId, \'");
            EndContext();
            BeginContext(5297, 40, false);
#line 497 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                              // The localized Reject word becomes the title suffix
                                              // here. The same key labels the Reject row link and
                                              // the bulk list entry with type 2.
                                              Write(Html.Raw((string)Localizer.Get("Reject")));

#line default
#line hidden
            EndContext();
            BeginContext(5337, 40, true);
            WriteLiteral("\');\r\n\r\n            if (ProcessTypeId == ");
            EndContext();
            BeginContext(5379, 36, false);
#line 499 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                             Write((int)ProcessTypeEnum.WorkPerform);

#line default
#line hidden
            EndContext();
            // Reject applies the same width rule, so a WorkPerform row gets an 850 by 460 popup
            // for both decisions and every other row gets 500 by 460.
            BeginContext(5416, 77, true);
            WriteLiteral(")\r\n                width = 850;\r\n\r\n            HRPopup.Show(\"ApprovePopup\", \'");
            EndContext();
            BeginContext(5494, 29, false);
#line 502 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                       Write(Url.Action("Process", "Home"));

#line default
#line hidden
            EndContext();
            BeginContext(5523, 240, true);
            // GetTitle joins the type label and the operation word with one space, for example the
            // Education text, a space, then the Approval text. Types not listed return an empty
            // title.
            WriteLiteral("\' + \'?appInsStepId=\' + AppInsStepId + \'&approvalStatus=\' + reject, title, width, height);\r\n        }\r\n    }\r\n\r\n    function GetTitle(ProcessTypeId, Operation) {\r\n        var title = \"\";\r\n\r\n        switch (ProcessTypeId) {\r\n            case ");
            EndContext();
            BeginContext(5765, 36, false);
#line 509 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                 // switch compares with strict equality, so ProcessTypeId must reach GetTitle as a
                 // number. The row templates write it unquoted, which keeps it numeric. A quoted
                 // value would match no case and leave the title empty.
                 Write((int)ProcessTypeEnum.Training);

#line default
#line hidden
            EndContext();
            BeginContext(5802, 28, true);
            WriteLiteral(":\r\n                title = \'");
            EndContext();
            BeginContext(5831, 43, false);
#line 510 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                     Write(Html.Raw((string)Localizer.Get("Education")));

#line default
#line hidden
            EndContext();
            BeginContext(5874, 61, true);
            WriteLiteral("\' + \' \'+ Operation\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(5937, 36, false);
#line 512 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                 Write((int)ProcessTypeEnum.LeaveUsed);

#line default
#line hidden
            EndContext();
            BeginContext(5974, 28, true);
            WriteLiteral(":\r\n                title = \'");
            EndContext();
            BeginContext(6003, 41, false);
#line 513 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                     // LeaveUsed and LeaveRequest share the Absence label, so both titles read as
                     // the Absence text, a space, and then the Approval or Reject text.
                     Write(Html.Raw((string)Localizer.Get("Absence")));

#line default
#line hidden
            EndContext();
            BeginContext(6044, 61, true);
            WriteLiteral("\' + \' \'+ Operation\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(6107, 36, false);
#line 515 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                 Write((int)ProcessTypeEnum.LeaveRequest);

#line default
#line hidden
            EndContext();
            BeginContext(6144, 28, true);
            WriteLiteral(":\r\n                title = \'");
            EndContext();
            BeginContext(6173, 41, false);
#line 516 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                     Write(Html.Raw((string)Localizer.Get("Absence")));

#line default
#line hidden
            EndContext();
            BeginContext(6214, 61, true);
            WriteLiteral("\' + \' \'+ Operation\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(6277, 36, false);
#line 518 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                 // CashAdvance rows take the Advance label.
                 Write((int)ProcessTypeEnum.CashAdvance);

#line default
#line hidden
            EndContext();
            BeginContext(6314, 28, true);
            WriteLiteral(":\r\n                title = \'");
            EndContext();
            BeginContext(6343, 41, false);
#line 519 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                     Write(Html.Raw((string)Localizer.Get("Advance")));

#line default
#line hidden
            EndContext();
            BeginContext(6384, 61, true);
            WriteLiteral("\' + \' \'+ Operation\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(6447, 37, false);
#line 521 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                 Write((int)ProcessTypeEnum.AbsenceType);

#line default
#line hidden
            EndContext();
            BeginContext(6485, 28, true);
            WriteLiteral(":\r\n                title = \'");
            EndContext();
            BeginContext(6514, 43, false);
#line 522 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                     Write(Html.Raw((string)Localizer.Get("Education")));

#line default
#line hidden
            EndContext();
            BeginContext(6557, 61, true);
            WriteLiteral("\' + \' \'+ Operation\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(6620, 36, false);
#line 524 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                 Write((int)ProcessTypeEnum.DrivingLicense);

#line default
#line hidden
            EndContext();
            BeginContext(6657, 28, true);
            WriteLiteral(":\r\n                title = \'");
            EndContext();
            BeginContext(6686, 45, false);
#line 525 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                     // DrivingLicense rows take the AddDocument label.
                     Write(Html.Raw((string)Localizer.Get("AddDocument")));

#line default
#line hidden
            EndContext();
            BeginContext(6731, 61, true);
            WriteLiteral("\' + \' \'+ Operation\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(6794, 37, false);
#line 527 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                 Write((int)ProcessTypeEnum.Performance);

#line default
#line hidden
            EndContext();
            BeginContext(6832, 28, true);
            WriteLiteral(":\r\n                title = \'");
            EndContext();
            BeginContext(6861, 45, false);
#line 528 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                     // Performance rows take the Performance label.
                     Write(Html.Raw((string)Localizer.Get("Performance")));

#line default
#line hidden
            EndContext();
            BeginContext(6906, 61, true);
            WriteLiteral("\' + \' \'+ Operation\r\n                break;\r\n            case ");
            EndContext();
            BeginContext(6969, 36, false);
#line 530 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                 Write((int)ProcessTypeEnum.WorkPerform);

#line default
#line hidden
            EndContext();
            BeginContext(7006, 28, true);
            WriteLiteral(":\r\n                title = \'");
            EndContext();
            BeginContext(7035, 45, false);
#line 531 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                     // WorkPerform rows also get the 850 pixel popup, and they take the
                     // Recruitment label.
                     Write(Html.Raw((string)Localizer.Get("Recruitment")));

#line default
#line hidden
            EndContext();
            // OnAdditionalData sends the filter's current value as processType with every grid
            // read, so the filter and the list stay in step. SetCheckboxVisibility runs on each
            // data bind and clears the selection, the busy flag and the select-all box. Changing
            // page or filter therefore drops any earlier ticks.
            BeginContext(7080, 1675, true);
            // A kendoDropDownList value comes back as a string, so the comparison selected == -1
            // in SetCheckboxVisibility relies on loose equality: the value "-1" matches.
            // ToggleAction opens the bulk list only while IdArray holds at least one id, so
            // clicking the header arrow does nothing when no rows are ticked.
            WriteLiteral(@"' + ' ' + Operation
                break;
        }

        return title;
    }

    function OnWaitingOperationsFilterComboboxChange(e) {
        var grid = $(""#waitingOperationsGrid"").data(""kendoGrid"");
        grid.dataSource.read();
    }

    function OnAdditionalData(e) {
        var selectedOperation = $(""#waitingOperations-filter"").data(""kendoDropDownList"").value();
        mapFilter('waitingOperationsGrid');
        return { processType: selectedOperation }
    }

    function OnWaitingOperationsBound(e) {
        SetCheckboxVisibility();
    }

    function ToggleAction() {
        if (IdArray.length > 0)
            $('#dropdownlist-waitingOperations-action').data('kendoDropDownList').toggle();
    }

    function SetCheckboxVisibility() {
        $('#chk_all_item').removeAttr('checked');
        inProgress = false;
        IdArray = [];
        var selected = $(""#waitingOperations-filter"").data(""kendoDropDownList"").value();
        if (selected == -1) {
     ");
            // hideColumn(0) and showColumn(0) work by position, so the checkbox column must stay
            // first in the grid. A filter value of -1 hides it, and every other value shows it and
            // rebuilds the bulk action list.
            WriteLiteral("       $(\"#waitingOperationsGrid\").data(\"kendoGrid\").hideColumn(0);\r\n        }\r\n        else {\r\n            $(\"#waitingOperationsGrid\").data(\"kendoGrid\").showColumn(0);\r\n            DetermineMultipleGridActions();\r\n        }\r\n    }\r\n    function DetermineMultipleGridActions() {\r\n        if ($(\'#waitingOperations-filter\') != null && $(\'#waitingOperations-filter\').data(\"kendoDropDownList\") != null && $(\'#waitingOperations-filter\').data(\"kendoDropDownList\").value() != undefined) {\r\n            var selectedProcessType = $(\"#waitingOperations-filter\").data(\"kendoDropDownList\").value();\r\n\r\n            var data;\r\n\r\n            if (selectedProcessType == ");
            EndContext();
            BeginContext(8757, 41, false);
#line 626 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                  Write((int)ProcessTypeEnum.LeaveCancellation);

#line default
#line hidden
            EndContext();
            BeginContext(8799, 67, true);
            // Each list entry carries id and type with equal values. The select handler branches
            // on type, and dataValueField id is only the widget's own value.
            WriteLiteral(") {\r\n                data = [\r\n                    { id: 1, name: \"");
            EndContext();
            BeginContext(8867, 41, false);
#line 628 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                 Write(Html.Raw((string)Localizer.Get("Approve")));

#line default
#line hidden
            EndContext();
            BeginContext(8908, 117, true);
            WriteLiteral("\", type: 1 }\r\n                ]\r\n            } else {\r\n                data = [\r\n                    { id: 1, name: \"");
            EndContext();
            BeginContext(9026, 41, false);
#line 632 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                 Write(Html.Raw((string)Localizer.Get("Approve")));

#line default
#line hidden
            EndContext();
            BeginContext(9067, 51, true);
            WriteLiteral("\", type: 1 },\r\n                    { id: 2, name: \"");
            EndContext();
            BeginContext(9119, 40, false);
#line 633 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                 Write(Html.Raw((string)Localizer.Get("Reject")));

#line default
#line hidden
            EndContext();
            BeginContext(9159, 805, true);
            // Each call sets up a kendoDropDownList on the same header input again with the new
            // data, with 300 ms open and close animations and a popup anchored top left. The
            // select handler sets inProgress before calling SaveAll. A second pick while the flag
            // is set shows the ongoing-process alert and sends nothing.
            WriteLiteral(@""", type: 2 }
                ]

                $(""#dropdownlist-waitingOperations-action"").kendoDropDownList({
                    popup: {
                        position: ""top left"",
                        origin: ""top left"",
                    },
                    dataSource: data,
                    animation: {
                        close: {
                            duration: 300
                        },
                        open: {
                            duration: 300
                        }
                    },
                    select: function (e) {
                        if (inProgress == false) {
                            inProgress = true;
                        }
                        else {
                            alert(""");
            EndContext();
            BeginContext(9965, 62, false);
#line 666 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                // This alert text sits inside a double-quoted script string, so
                                // the translation must not contain a double quote or a line break.
                                Write(Html.Raw((string)Localizer.Get("ThereIsAnotherOngoingProcess")));

#line default
#line hidden
            EndContext();
            BeginContext(10027, 250, true);
            // The bulk list entries use type 1 for approve and type 2 for reject. These map onto
            // the approval status values passed to SaveAll below.
            WriteLiteral(@""");
                            return;
                        }

                        var operationList = GetCheckedList();
                        var item = e.dataItem;

                        if (item.type == 1) {           //Approve
                            SaveAll(");
            EndContext();
            BeginContext(10279, 41, false);
#line 672 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                Write((int)ApprovalStatusEnum.Approved);

#line default
#line hidden
            EndContext();
            BeginContext(10321, 121, true);
            WriteLiteral(", operationList);\r\n                        } else if (item.type == 2) {    //Reject\r\n                            SaveAll(");
            EndContext();
            BeginContext(10444, 40, false);
#line 674 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                                // A pick of type 2 passes the Rejected status number to SaveAll
                                // together with the list from GetCheckedList, for example the
                                // Rejected number and '12_34,0_56'. A pick of type 1 does the same
                                // with the Approved number.
                                Write((int)ApprovalStatusEnum.Rejected);

#line default
#line hidden
            EndContext();
            BeginContext(10485, 461, true);
            // SaveAll sends the ticked ids, the chosen status and the filter's process type, so
            // the server handles one type per request. With nothing ticked it only clears the busy
            // flag and sends nothing.
            WriteLiteral(@", operationList);
                        }
                    },
                    dataTextField: ""name"",
                    dataValueField: ""id""
                });
            }
        }
    }

        function SaveAll(action, operationList) {

            if (operationList.length > 0) {
            var selectedProcessType = $(""#waitingOperations-filter"").data(""kendoDropDownList"").value();

            $.ajax({
                url: '");
            EndContext();
            BeginContext(10947, 46, false);
#line 691 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                 // list is sent as one string such as 12_34,0_56 rather than as an array. Each
                 // part joins AppInsMasterId and AppInsStepId with an underscore, in the same way
                 // as the grid's checkbox ids.
                 Write(Url.Action("SaveAllWaitingOperations", "Home"));

#line default
#line hidden
            EndContext();
            BeginContext(10993, 2929, true);
            // After a reply, successful or not, the grid is re-read and the selection state is
            // reset. On a transport error the selection is cleared but the grid keeps its rows.
            // CheckChanged tracks ids in the form master_step, taken from the checkbox id.
            // GetCheckedList joins them with commas, for example 12_34,0_56.
            WriteLiteral(@"',
                type: 'POST',
                data: {
                    list: operationList,
                    action: action,
                    processType: selectedProcessType
                },
                cache: false,
                success: function (result) {
                    if (result.IsSuccessful) {
                        notification.show({
                            message: result.Message
                        },
                            ""success"");
                    } else {
                        notification.show({
                            message: result.Message
                        },
                            ""error"");
                    }
                    var grid = $(""#waitingOperationsGrid"").data(""kendoGrid"");
                    grid.dataSource.read();
                    inProgress = false;
                    IdArray = [];
                    $('#chk_all_item').removeAttr('checked');
                },
                er");
            // CheckChanged mirrors the box state into its checked attribute and then pushes or
            // removes the box id. For example, ticking 12_34 and then 0_56 one by one, then
            // unticking 12_34, leaves IdArray holding only 0_56. In CheckAllAction, bulundu
            // records whether an id is already present before it is pushed.
            WriteLiteral(@"ror: function (jqXHR, textStatus, errorThrown) {
                    IdArray = [];
                    inProgress = false;
                    alert(errorThrown);
                }
            });
        } else {
            inProgress = false;
        }
    }

    function CheckChanged(c) {
        if ($(c).is(':checked')) {
            $(c).attr('checked', 'checked');
            IdArray.push($(c).attr(""id""));
        }
        else {
            $(c).removeAttr('checked');
            var ind = jQuery.inArray($(c).attr(""id""), IdArray);
            IdArray.splice(ind, 1);
        }
    }

    function GetCheckedList() {
        var list = IdArray.toString();
        return list;
    }

    function CheckAllAction() {
        $(""input:checkbox.seri"").prop('checked', $('#chk_all_item').is(':checked'));

        if ($('#chk_all_item').is(':checked')) {
            $('.seri').each(function () {
                var i = 0;
                var id = $(this).attr(""id"");
          ");
            // Select-all skips ids that are already held, so ticking rows one by one and then all
            // of them adds no duplicates. Unticking select-all removes only the ids of the
            // checkboxes on the current page.
            WriteLiteral(@"      var bulundu = false;
                for (i = 0; i < IdArray.length; i++) {
                    if (IdArray[i] == id) { bulundu = true; break; }
                }
                if (bulundu == false) {
                    IdArray.push(id);
                }
            });
        }
        else {
            $('.seri').each(function () {
                var bulundu = false;
                var id = $(this).attr(""id"");
                for (i = 0; i < IdArray.length; i++) {
                    if (IdArray[i] == id) {
                        var ind = jQuery.inArray($(this).attr(""id""), IdArray);

                        IdArray.splice(ind, 1);
                        break;
                    }
                }

            });
        }
    }
</script>

<div class=""widget-box"">
    <div class=""title-bar"">
        <div class=""title"">");
            EndContext();
            BeginContext(13923, 41, false);
#line 811 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
                      // The title goes through Write without Html.Raw, so it is HTML-encoded as
                      // element text, unlike the script strings above.
                      Write((string)Localizer.Get("WaitingOperations"));

#line default
#line hidden
            EndContext();
            BeginContext(13964, 22, true);
            WriteLiteral("</div>\r\n\r\n            ");
            EndContext();
            BeginContext(13988, 1377, false);
#line 813 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
       // The filter loads its entries once, with ServerFiltering off, and starts on the first
       // entry. That entry's value sets whether bulk selection is offered.
       Write(Html.Kendo().DropDownList()
                .Name("waitingOperations-filter")
                .DataTextField("Text")
                .DataValueField("Value")
                .SelectedIndex(0)
                .HtmlAttributes(new { @class = "float-right" })
                .DataSource(source =>
                {
                    // Filter entries must have Text and Value fields. Value is sent as processType
                    // by OnAdditionalData, compared with -1 by SetCheckboxVisibility, and compared
                    // with the LeaveCancellation number by DetermineMultipleGridActions.
                    source.Read(read => read.Action("FillWaitingOperationsFilter", "Home")).ServerFiltering(false);
                })
                .Events(e =>
                {
                    // A filter change re-reads the grid. The new value reaches the server through
                    // OnAdditionalData.
                    e.Change("OnWaitingOperationsFilterComboboxChange");
                })
                .NoDataTemplate((string)Localizer.Get("NoDataFound"))
        );

#line default
#line hidden
            EndContext();
            BeginContext(15366, 56, true);
            WriteLiteral("\r\n    </div>\r\n    <div class=\"widget-content\">\r\n        ");
            EndContext();
            // Each operator set is cleared before its entries are added, so string columns offer
            // five operators, date and number columns six each, and enum columns two, all labeled
            // by Localizer. The pager formats GridInfoMessage with the literal tokens {0}, {1} and
            // {2}, so those placeholders survive for the grid to fill with the shown range and the
            // total.
            BeginContext(15424, 7635, false);
#line 830 "C:\Source\ObreVio.Presentation\ObreVioPortal\Views\Home\WaitingOperations.cshtml"
       // Reads go to _GetWaitingOperations five rows at a time. Each bind calls
       // OnWaitingOperationsBound, which resets selection and the bulk action list.
       Write(Html.Kendo().Grid<ApprovalInsListDTO>()
        .Name("waitingOperationsGrid")
        .Columns(columns =>
        {
            // The checkbox id joins AppInsMasterId and AppInsStepId, and that joined value is what
            // IdArray and the bulk post carry. It must stay unique per row. The header holds the
            // input that DetermineMultipleGridActions turns into the bulk action list, plus the
            // select-all box.
            columns.Bound(c => c.Selected).ClientTemplate("<input name='#= AppInsMasterId #_#= AppInsStepId #' class='seri k-checkbox' onclick='CheckChanged(this);' type='checkbox' id='#= AppInsMasterId #_#= AppInsStepId #' value='#= Selected #' # if(Selected != null && Selected==1) { # #= 'checked=true' #   # } # /><label class='k-checkbox-label' for='#= AppInsMasterId #_#= AppInsStepId #'></label><input name='#= AppInsMasterId #_#= AppInsStepId #' type='hidden' value='false' />")
                .Title("<div class='action-container float-left'><div class='action-dropdown'><input id='dropdownlist-waitingOperations-action' style='height: 16px; width: 200px' /></div><input class='k-checkbox' id='chk_all_item' name='chk_all_item' type='checkbox' value='true' onclick='CheckAllAction()' /><label class='k-checkbox-label' for='chk_all_item'></label><input name='chk_all_item' type='hidden' value='false' /><i class='logo-arrow-button-down user-info-arrow' style='cursor:pointer' onclick='ToggleAction()'></i></div>").Filterable(false).Sortable(false).Width("5%");
            // Image is expected as base64 JPEG data. It is HTML-encoded with #: before going into
            // the data URI.
            columns.Bound(c => c.Image).Title(" ").ClientTemplate("<img src='data:image/jpeg; base64,#:Image #' class='user-image' />").Filterable(false).Sortable(false).Width(50);
            // The name is HTML-encoded. The employee id is written raw as a number argument.
            columns.Bound(c => c.ProcessEmpNameSurname).ClientTemplate("<span class='cursor-p' onclick='showEmployeeSummaryWindow(#=ProcessEmployeeId #)'>#:ProcessEmpNameSurname #</span>");
            // ProcessTypeDesc keeps the default cell. Along with the name column, it is the only
            // column left sortable and filterable.
            columns.Bound(c => c.ProcessTypeDesc);
            // Information is shown with the text-description class and can be neither sorted nor
            // filtered.
            columns.Bound(c => c.Information).HtmlAttributes(new { @class = "text-description" }).Filterable(false).Sortable(false);
            // Ids are written raw and unquoted into the handler calls. A null AppInsMasterId
            // becomes the JavaScript null, which takes the direct leave path. Reject is shown for
            // every engine row, and for direct rows only when the type is neither
            // LeaveCancellation nor LeaveUsed.
            columns.Bound(c => c.AppInsStepId).Title(" ").HtmlAttributes(new { @class = "text-right" }).ClientTemplate("<a href='javascript:' class='my-team-absence-action' onclick='ApproveProcess(#= AppInsStepId #, #= ProcessTypeId #, #= AppInsMasterId #)'> <i class='approve-absence'></i> " + Html.Raw((string)Localizer.Get("Approve")) + "&nbsp;&nbsp;&nbsp;&nbsp;</a>#if((AppInsMasterId && AppInsMasterId != 0) || (!AppInsMasterId && ProcessTypeId != " + (int)ProcessTypeEnum.LeaveCancellation + " && ProcessTypeId != " + (int)ProcessTypeEnum.LeaveUsed + " )) { # <a href='javascript:' class='my-team-absence-action' onclick='RejectProcess(#= AppInsStepId #, #= ProcessTypeId #, #= AppInsMasterId #)'> <i class='reject-absence'></i> " + Html.Raw((string)Localizer.Get("Reject")) + "&nbsp;&nbsp;&nbsp;&nbsp;</a> #}#").Filterable(false).Sortable(false);
        })
        .Groupable()
        .Sortable()
        .Filterable(i=>i.Operators(b => { b.ForString(o => o.Clear().IsEqualTo((string)Localizer.Get("IsEqualTo")).IsNotEqualTo((string)Localizer.Get("IsNotEqualTo")).StartsWith((string)Localizer.Get("StartsWith")).EndsWith((string)Localizer.Get("EndsWith")).Contains((string)Localizer.Get("Contains"))).ForDate(o=>o.Clear().IsEqualTo((string)Localizer.Get("IsEqualTo")).IsNotEqualTo((string)Localizer.Get("IsNotEqualTo")).IsGreaterThanOrEqualTo((string)Localizer.Get("IsAfterThanOrEqualTo")).IsGreaterThan((string)Localizer.Get("IsAfterThan")).IsLessThanOrEqualTo((string)Localizer.Get("IsBeforeThanOrEqualTo")).IsLessThan((string)Localizer.Get("IsBeforeThan")))
            .ForNumber(o=>o.Clear().IsEqualTo((string)Localizer.Get("IsEqualTo")).IsNotEqualTo((string)Localizer.Get("IsNotEqualTo")).IsGreaterThanOrEqualTo((string)Localizer.Get("IsGreaterThanOrEqualTo")).IsGreaterThan((string)Localizer.Get("IsGreaterThan")).IsLessThanOrEqualTo((string)Localizer.Get("IsLessThanOrEqualTo")).IsLessThan((string)Localizer.Get("IsLessThan"))).ForEnums(o=>o.Clear().IsEqualTo((string)Localizer.Get("IsEqualTo")).IsNotEqualTo((string)Localizer.Get("IsNotEqualTo")));
        }))
        .NoRecords(x =>x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/hourglass.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw((string)Localizer.Get("NoWaitingOperation")) + "</span></div>"))
        .Pageable(i => i.Refresh(true).Info(true).Messages(m => m.Display(string.Format((string)Localizer.Get("GridInfoMessage"), @"{0}", @"{1}", @"{2}")))
        )
        .DataSource(dataSource => dataSource.Ajax()
            .Read(read => read.Action("_GetWaitingOperations", "Home").Data("OnAdditionalData"))
            .PageSize(5)
        )
        .Events(e => e.DataBound("OnWaitingOperationsBound"))
    );

#line default
#line hidden
            EndContext();
            BeginContext(23060, 20, true);
            // Closes the widget-content and widget-box divs opened before the title.
            WriteLiteral("\r\n    </div>\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The injected properties are set before ExecuteAsync runs. Localizer supplies every
        /// user-visible text on the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url supplies every Leave, AbsenceDocument and Home address written into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html provides Html.Raw for the texts placed in script strings and row templates, and
        /// Kendo() for the filter and the grid.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
