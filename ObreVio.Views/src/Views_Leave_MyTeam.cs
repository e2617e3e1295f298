/*
 * Renders the team absence page as one fragment: an inline script, a small style rule, two filter
 * dropdowns, an add button and a Kendo grid of subordinates' absence records. The grid reads rows
 * from Leave/_GetMyTeam and sends the state filter and team level through onAdditionalData. Each
 * row's GridActions flags decide which action icons it shows. Those icons either open an HRPopup
 * form or post to a Leave action and then reread the grid. Checked row ids collect in the
 * page-global IdArray, and a bulk action dropdown sends them to Leave/SaveAll, with inProgress
 * blocking a second batch until the first one returns.
 */
#pragma checksum "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "a2db1a5c52a05dfcc44330d6fa75859c7443cf6320db82114c0902518bbc79e2"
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
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using System.Linq;
    using System.Threading.Tasks;
    using ObreVio.Resources;
    using ObreVio.Objects;
    using ObreVio.Objects.Enums;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.Helpers;
    using ObreVio.B2E.UI.Models;
    #line 2 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
    using ObreVio.B2E.UI.Extensions;

    #line default
    #line hidden
    /// <summary>
    /// Razor hosting pairs each SHA256 with a source path. The first attribute covers
    /// /Views/Leave/MyTeam.cshtml and the second covers /Views/_ViewImports.cshtml, which is where
    /// the shared usings above come from.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a2db1a5c52a05dfcc44330d6fa75859c7443cf6320db82114c0902518bbc79e2", @"/Views/Leave/MyTeam.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_MyTeam : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.B2E.UI.Models.MyTeamAbsenteesFilterModel>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in order into the response buffer. Every call is synchronous, so
        /// the method never awaits, and warning 1998 is disabled around it for that reason. Server
        /// values such as URLs, localized strings, enum numbers and settings are baked into the
        /// script text at render time. The browser therefore sees constants, and a change on the
        /// server only takes effect on the next render.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 1 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
  
    // With an empty layout no layout page wraps the output. The response holds only the script,
    // the style and the tabstrip-content-wrapper div written below, so the page that hosts this
    // fragment must already load jQuery, Kendo, HRPopup and the notification object that the
    // script calls.
    Layout = string.Empty;

#line default
#line hidden
            // BeginContext and EndContext bracket each write. Their arguments are a position, a
            // length and whether the write is literal text (true) or an evaluated expression
            // (false).
            BeginContext(198, 119, true);
            // The script opens with two page-global variables. IdArray holds the id attributes of
            // checked row checkboxes, and inProgress is the flag that the bulk action dropdown
            // sets while a SaveAll request is running. The checkbox handlers, GetCheckedList,
            // SaveAll and setCheckboxVisibility all read or reset both of them.
            WriteLiteral(@"

<script>
    var IdArray = [];
    var inProgress = false;

    $(document).ready(function () {

        if (");
            EndContext();
            BeginContext(318, 78, false);
#line 13 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
     // The notification count comes from the session view-data helper and is written as a bare
     // number inside the document-ready test. If it is 5, the browser runs "if (5 > 0)" and calls
     // markAsReadByTab. If it is 0, the call is skipped.
     Write(Context.Session.GetViewDataHelper().ViewData.Leave.MyTeamTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(396, 37, true);
            WriteLiteral(" > 0) {\r\n            markAsReadByTab(");
            EndContext();
            BeginContext(435, 21, false);
#line 14 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                        // This and the next Write(1) fill the two arguments, so the emitted call
                        // is markAsReadByTab(1,1).
                        Write(1);

#line default
#line hidden
            EndContext();
            BeginContext(457, 1, true);
            WriteLiteral(",");
            EndContext();
            BeginContext(460, 24, false);
#line 14 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                 Write(1);

#line default
#line hidden
            EndContext();
            BeginContext(485, 114, true);
            WriteLiteral(@");
        }
        });

    function addNewSubEmployeeLeave() {
        HRPopup.Show(""AddLeaveForMyTeam"", '");
            EndContext();
            BeginContext(600, 35, false);
#line 20 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                       // addNewSubEmployeeLeave is the click handler of the
                                       // addTeamLeave button. It opens an HRPopup named
                                       // AddLeaveForMyTeam at the AddForMyTeam URL, titled with
                                       // the TeamAbsenceRequest text and sized with the arguments
                                       // 670 and "4%".
                                       Write(Url.Action("AddForMyTeam", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(635, 4, true);
            WriteLiteral("\', \'");
            EndContext();
            BeginContext(640, 52, false);
#line 20 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                                                      // Html.Raw writes the localized popup title without
                                                                                      // HTML encoding, straight into a single-quoted
                                                                                      // script string.
                                                                                      Write(Html.Raw(Localizer.Get("TeamAbsenceRequest")));

#line default
#line hidden
            EndContext();
            BeginContext(692, 102, true);
            WriteLiteral(@"', 670, ""4%"");
    }
    function openEditForm(absenteeId, state) {
        HRPopup.Show(""Leave"", '");
            EndContext();
            BeginContext(795, 33, false);
#line 22 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                   // openEditForm and openViewForm both target the EditMyTeam URL.
                                   // They differ only in actionText (Edit or View) and in the
                                   // title key (TeamAbsenceRequest or InspectAbsence), so one
                                   // server action serves both modes.
                                   Write(Url.Action("EditMyTeam", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(828, 72, true);
            // The query string is assembled in the browser. For absenteeId 42 and state 3 the
            // popup loads EditMyTeam?leaveId=42&state=3&actionText=Edit.
            WriteLiteral("\' + \'?leaveId=\' + absenteeId + \'&state=\' + state + \'&actionText=Edit\', \'");
            EndContext();
            BeginContext(901, 52, false);
#line 22 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                                                                           Write(Html.Raw(Localizer.Get("TeamAbsenceRequest")));

#line default
#line hidden
            EndContext();
            BeginContext(953, 103, true);
            WriteLiteral(@"', 670, ""4%"");
    }
    function openDeleteForm(absenteeId) {
        HRPopup.Show(""DeleteLeave"", '");
            EndContext();
            BeginContext(1057, 34, false);
#line 24 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                      // openDeleteForm opens the DeleteLeave form with an empty
                                      // title and the smaller 390 by 250 size. It passes
                                      // tabIndex=1, the same index the Leave endpoints further
                                      // down receive from this page.
                                      Write(Url.Action("DeleteLeave", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(1091, 151, true);
            WriteLiteral(@"' + '?absenteeId=' + absenteeId + '&tabIndex=1', '', 390, 250);
    }
    function openViewForm(absenteeId, state) {
        HRPopup.Show(""Leave"", '");
            EndContext();
            BeginContext(1243, 33, false);
#line 26 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                   // The view popup reuses the EditMyTeam URL. actionText=View is
                                   // the only thing that marks it as read-only mode.
                                   Write(Url.Action("EditMyTeam", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(1276, 72, true);
            WriteLiteral("\' + \'?leaveId=\' + absenteeId + \'&state=\' + state + \'&actionText=View\', \'");
            EndContext();
            BeginContext(1349, 48, false);
#line 26 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                                                                          Write(Html.Raw(Localizer.Get("InspectAbsence")));

#line default
#line hidden
            EndContext();
            BeginContext(1397, 117, true);
            WriteLiteral(@"', 670, ""4%"");
    }

    function showDetails(employeeAbsenteeId, title) {
    HRPopup.Show(""AbsenceDocument"", '");
            EndContext();
            BeginContext(1515, 48, false);
#line 29 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                  // showDetails opens the AbsenceDocument form for a leave. Its
                                  // title argument is built in the grid template as the begin and
                                  // return dates plus the duration text.
                                  Write(Url.Action("AbsenceDocument", "AbsenceDocument"));

#line default
#line hidden
            EndContext();
            BeginContext(1563, 215, true);
            // MakeUsage compares the row's return-to-work date with the current time. If that day
            // is later than now, it opens the MakeUsage popup. Otherwise it posts straight to
            // MakeUsageAjaxAsync. The date arrives as the MM.dd.yyyy string that the grid template
            // builds with kendo.toString, and new Date parses that string.
            WriteLiteral("\' + \"?leaveId=\" + employeeAbsenteeId, title, 670, \"4%\");\r\n    }\r\n\r\n    function MakeUsage(absenteeId, state, backToWorkDate) {\r\n        if (new Date(backToWorkDate) > new Date())\r\n            HRPopup.Show(\"Leave\", \'");
            EndContext();
            BeginContext(1779, 32, false);
#line 33 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                              Write(Url.Action("MakeUsage", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(1811, 101, true);
            WriteLiteral("\' + \'?absenteeId=\' + absenteeId + \'&tabIndex=1\', \'\', 390, 250);\r\n        else {\r\n            $.post(\'");
            EndContext();
            BeginContext(1914, 41, false);
#line 35 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                        // Target of the immediate post, used when the return-to-work date is not
                        // in the future.
                        Write(Url.Action("MakeUsageAjaxAsync", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(1956, 688, true);
            // The same result handling repeats in every post below. result.IsSuccessful chooses a
            // success or an error notification showing result.Message, and the myteam-leave-grid
            // data source is reread in either case so the row shows its new state. A failed
            // request shows only the localized alert and leaves the grid untouched.
            WriteLiteral(@"', { absenteeId: absenteeId, tabIndex: 1 })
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
                    $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
                })
                .fail(function (e) {
                    alert('");
            EndContext();
            BeginContext(2645, 56, false);
#line 49 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                     // Text of the alert shown when the post itself fails, as opposed to the
                     // server returning IsSuccessful false.
                     Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(2701, 232, true);
            // CancelAbsence has two branches. It posts directly when the row has no usage approval
            // process, or when it has one and the state equals LeaveStateEnum.Approved. When a
            // process exists and the state equals the literal 6, it opens the CancelUsedApproved
            // popup instead. Any other combination does nothing.
            WriteLiteral(@"');
                });
        }
    }
    function CancelAbsence(absenteeId, state, hasApprovalProcessAbsenceUsage) {
        if (hasApprovalProcessAbsenceUsage == false || (hasApprovalProcessAbsenceUsage == true && state == ");
            EndContext();
            BeginContext(2935, 28, false);
#line 54 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                                                                        // The enum is cast to int, so the browser compares
                                                                                                        // state with a plain number.
                                                                                                        Write((int)LeaveStateEnum.Approved);

#line default
#line hidden
            EndContext();
            BeginContext(2964, 26, true);
            WriteLiteral(")) {\r\n            $.post(\'");
            EndContext();
            BeginContext(2992, 45, false);
#line 55 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                        Write(Url.Action("CancelAbsenceAjaxAsync", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(3038, 710, true);
            // usedApproved is always false on this direct path.
            WriteLiteral(@"', { absenteeId: absenteeId, tabIndex: 1, usedApproved : false })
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
                    $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
                })
                .fail(function (e) {
                    alert('");
            EndContext();
            BeginContext(3749, 56, false);
#line 69 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                     Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(3805, 105, true);
            WriteLiteral("\');\r\n                });\r\n        }\r\n        else if (hasApprovalProcessAbsenceUsage == true && state == ");
            EndContext();
            BeginContext(3912, 32, false);
#line 73 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                                               // The literal 6 is compared as written with the row
                                                                               // state for the popup branch.
                                                                               Write(6);

#line default
#line hidden
            EndContext();
            BeginContext(3945, 40, true);
            WriteLiteral(") {\r\n            HRPopup.Show(\"Leave\", \'");
            EndContext();
            BeginContext(3986, 41, false);
#line 74 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                              // The popup receives absenteeId and tabIndex=1, the same parameters
                              // the direct post uses.
                              Write(Url.Action("CancelUsedApproved", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(4027, 332, true);
            // Approve adds approve-button-disabled to the element that fired the click, read from
            // the global event object, so the CSS below blocks further clicks on it. It then
            // branches on state. For LeaveStateEnum.Used it either opens a popup or posts to
            // ApproveUsedAjaxAsync. For the literal 2 it posts to ApproveRequestAsync, and for 7
            // to ApproveCancellationAsync.
            WriteLiteral(@"' + '?absenteeId=' + absenteeId + '&tabIndex=1', '', 390, 250);
        }
    }
    function Approve(absenteeId, state, backToWorkDate) {
        var approveButton = $(event.currentTarget); // Get the clicked button element
        approveButton.addClass(""approve-button-disabled""); // Disable the button
        if (state == ");
            EndContext();
            BeginContext(4361, 24, false);
#line 77 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                    // The Used branch takes the same future-date test as MakeUsage.
                    Write((int)LeaveStateEnum.Used);

#line default
#line hidden
            EndContext();
            BeginContext(4386, 156, true);
            // When the return-to-work date is later than now, the ApproveUsed popup opens instead
            // of a direct post.
            WriteLiteral(") {\r\n            if (new Date(backToWorkDate) > new Date())  //Kullanıldı statüsünde ve ileri tarihli ise uyarı ver\r\n                HRPopup.Show(\"Leave\", \'");
            EndContext();
            BeginContext(4543, 34, false);
#line 79 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                  Write(Url.Action("ApproveUsed", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(4577, 109, true);
            WriteLiteral("\' + \'?absenteeId=\' + absenteeId + \'&tabIndex=1\', \'\', 390, 250);\r\n            else {\r\n                $.post(\'");
            EndContext();
            BeginContext(4688, 43, false);
#line 81 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                            Write(Url.Action("ApproveUsedAjaxAsync", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(4732, 688, true);
            // This post carries an always handler, which removes approve-button-disabled from the
            // clicked element whether the request succeeds or fails.
            WriteLiteral(@"', { absenteeId: absenteeId, tabIndex: 1 })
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
                    $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
                })
                .fail(function (e) {
                    alert('");
            EndContext();
            BeginContext(5421, 56, false);
#line 95 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                     Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(5477, 256, true);
            WriteLiteral(@"');
                })
                .always(function() {
                    // Re-enable the button
                    approveButton.removeClass(""approve-button-disabled"");
                });
            }
        }
        else if (state == ");
            EndContext();
            BeginContext(5735, 29, false);
#line 103 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                    // The literal 2 is compared as written with the row state. It selects the
                    // request approval post.
                    Write(2);

#line default
#line hidden
            EndContext();
            BeginContext(5765, 25, true);
            WriteLiteral(") {\r\n            $.post(\'");
            EndContext();
            BeginContext(5792, 42, false);
#line 104 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                        Write(Url.Action("ApproveRequestAsync", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(5835, 356, true);
            WriteLiteral(@"', { absenteeId: absenteeId, tabIndex: 1 })
                .done(function (result) {
                    if (result.IsSuccessful) {
                        notification.show({
                            message: result.Message
                        },
                            ""success"");

                        if (absenteeId != null && '");
            EndContext();
            BeginContext(6193, 49, false);
#line 111 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                              // The AbsenceFormAutomaticPrint setting is written
                                              // inside quotes and compared in the browser with
                                              // 'RequestApproval'. When the two match and
                                              // absenteeId is not null, a successful approval
                                              // moves the window to the PrintReport URL. In every
                                              // other case the page stays put.
                                              Write(ObreVio.B2E.UI.SettingsHelper.Instance.AbsenceFormAutomaticPrint);

#line default
#line hidden
            EndContext();
            BeginContext(6243, 74, true);
            WriteLiteral("\' == \'RequestApproval\') {\r\n                            window.location = \'");
            EndContext();
            BeginContext(6318, 44, false);
#line 112 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                          Write(Url.Action("PrintReport", "AbsenceDocument"));

#line default
#line hidden
            EndContext();
            BeginContext(6362, 40, true);
            WriteLiteral("?id=\' + absenteeId + \'&contentType=\' + \'");
            EndContext();
            BeginContext(6403, 25, false);
#line 112 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                                                              // Writing the enum member emits its name, so the URL
                                                                                              // ends with contentType set to that name.
                                                                                              Write(ReportContentTypeEnum.Pdf);

#line default
#line hidden
            EndContext();
            BeginContext(6428, 418, true);
            // The grid reread comes after the print redirect line. If the redirect fires, the
            // window is already navigating away.
            WriteLiteral(@"';
                        }

                    } else {
                        notification.show({
                            message: result.Message
                        },
                            ""error"");
                    }
                    $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
                })
                .fail(function (e) {
                    alert('");
            EndContext();
            BeginContext(6847, 56, false);
#line 124 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                     Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(6903, 63, true);
            WriteLiteral("\');\r\n                });\r\n        }\r\n        else if (state == ");
            EndContext();
            BeginContext(6968, 28, false);
#line 128 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                    // The literal 7 selects the post to ApproveCancellationAsync.
                    Write(7);

#line default
#line hidden
            EndContext();
            BeginContext(6997, 25, true);
            WriteLiteral(") {\r\n            $.post(\'");
            EndContext();
            BeginContext(7024, 47, false);
#line 129 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                        Write(Url.Action("ApproveCancellationAsync", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(7072, 688, true);
            WriteLiteral(@"', { absenteeId: absenteeId, tabIndex: 1 })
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
                    $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
                })
                .fail(function (e) {
                    alert('");
            EndContext();
            BeginContext(7761, 56, false);
#line 143 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                     Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(7817, 102, true);
            // RejectAbsence posts without any state check. Which rows show the reject icon is
            // decided only by the GridActions flag in the grid template.
            WriteLiteral("\');\r\n                });\r\n        }\r\n    }\r\n    function RejectAbsence(absenteeId) {\r\n        $.post(\'");
            EndContext();
            BeginContext(7921, 41, false);
#line 148 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                    Write(Url.Action("RejectRequestAsync", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(7963, 624, true);
            WriteLiteral(@"', { absenteeId: absenteeId, tabIndex: 1 })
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
                $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
            })
            .fail(function (e) {
                alert('");
            EndContext();
            BeginContext(8588, 56, false);
#line 162 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                 Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(8644, 183, true);
            // RotateBackAbsence chooses one of five branches by approval process and state. With
            // no request approval process and state Approved it posts to CancelApprovalAjax. With
            // a process and Approved it opens the CancelApproval popup. The literals 7 and 9 post
            // to the two remove-cancellation actions, and Rejected posts to RemoveRejectionWithId.
            // Any other state does nothing.
            WriteLiteral(@"');
            });
    }
    function RotateBackAbsence(absenteeId, state, hasApprovalProcessAbsenceRequest) {
        if ((hasApprovalProcessAbsenceRequest == false && state == ");
            EndContext();
            BeginContext(8829, 28, false);
#line 165 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                                                                                    Write((int)LeaveStateEnum.Approved);

#line default
#line hidden
            EndContext();
            BeginContext(8858, 26, true);
            WriteLiteral(")) {\r\n            $.post(\'");
            EndContext();
            BeginContext(8886, 41, false);
#line 166 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                        Write(Url.Action("CancelApprovalAjax", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(8928, 764, true);
            // This endpoint also receives hasApprovalProcessAbsenceRequest. It takes
            // selectedTabIndex rather than the tabIndex name that the approve and cancel posts
            // use.
            WriteLiteral(@"', { absenteeId: absenteeId, hasApprovalProcessAbsenceRequest: hasApprovalProcessAbsenceRequest, selectedTabIndex: 1 })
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
                    $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
                })
                .fail(function (e) {
                    alert('");
            EndContext();
            BeginContext(9693, 56, false);
#line 180 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                     Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(9749, 100, true);
            WriteLiteral("\');\r\n                });\r\n         } else if ((hasApprovalProcessAbsenceRequest == true && state == ");
            EndContext();
            BeginContext(9851, 28, false);
#line 184 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                                                                                   // The same Approved state, but with an approval
                                                                                                                   // process, goes through a popup instead of an
                                                                                                                   // immediate post.
                                                                                                                   Write((int)LeaveStateEnum.Approved);

#line default
#line hidden
            EndContext();
            BeginContext(9880, 41, true);
            WriteLiteral(")) {\r\n            HRPopup.Show(\"Leave\", \'");
            EndContext();
            BeginContext(9922, 37, false);
#line 185 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                              Write(Url.Action("CancelApproval", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(9959, 58, true);
            // The popup URL gets leaveId and selectedTabIndex. The index is appended in the
            // script, so it reads selectedTabIndex=1.
            WriteLiteral("\' + \'?leaveId=\' + absenteeId + \'&selectedTabIndex=\' + 1, \'");
            EndContext();
            BeginContext(10018, 48, false);
#line 185 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                                                                           Write(Html.Raw(Localizer.Get("CancelApproval")));

#line default
#line hidden
            EndContext();
            BeginContext(10066, 44, true);
            WriteLiteral("\', 390, 250);\r\n         } else if (state == ");
            EndContext();
            BeginContext(10112, 28, false);
#line 186 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                    // The literal 7 selects RemoveCancellationWithId. It is the same number that
                    // Approve maps to ApproveCancellationAsync.
                    Write(7);

#line default
#line hidden
            EndContext();
            BeginContext(10141, 25, true);
            WriteLiteral(") {\r\n            $.post(\'");
            EndContext();
            BeginContext(10168, 47, false);
#line 187 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                        Write(Url.Action("RemoveCancellationWithId", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(10216, 696, true);
            WriteLiteral(@"', { absenteeId: absenteeId, selectedTabIndex: 1 })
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
                    $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
                })
                .fail(function (e) {
                    alert('");
            EndContext();
            BeginContext(10913, 56, false);
#line 201 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                     Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(10969, 55, true);
            WriteLiteral("\');\r\n                });\r\n         } else if (state == ");
            EndContext();
            BeginContext(11026, 37, false);
#line 205 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                    // The literal 9 selects RemoveCancellationConfirmationWithId.
                    Write(9);

#line default
#line hidden
            EndContext();
            BeginContext(11064, 25, true);
            WriteLiteral(") {\r\n            $.post(\'");
            EndContext();
            BeginContext(11091, 59, false);
#line 206 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                        Write(Url.Action("RemoveCancellationConfirmationWithId", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(11151, 696, true);
            WriteLiteral(@"', { absenteeId: absenteeId, selectedTabIndex: 1 })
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
                    $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
                })
                .fail(function (e) {
                    alert('");
            EndContext();
            BeginContext(11848, 56, false);
#line 220 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                     Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(11904, 55, true);
            WriteLiteral("\');\r\n                });\r\n         } else if (state == ");
            EndContext();
            BeginContext(11961, 28, false);
#line 224 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                    // Rejected rows post to RemoveRejectionWithId. No later branch exists, so rows
                    // in any other state are left unchanged.
                    Write((int)LeaveStateEnum.Rejected);

#line default
#line hidden
            EndContext();
            BeginContext(11990, 25, true);
            WriteLiteral(") {\r\n            $.post(\'");
            EndContext();
            BeginContext(12017, 44, false);
#line 225 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                        Write(Url.Action("RemoveRejectionWithId", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(12062, 696, true);
            WriteLiteral(@"', { absenteeId: absenteeId, selectedTabIndex: 1 })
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
                    $('#myteam-leave-grid').data('kendoGrid').dataSource.read();
                })
                .fail(function (e) {
                    alert('");
            EndContext();
            BeginContext(12759, 56, false);
#line 239 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                     Write(Html.Raw(Localizer.Get("UnexpectedErrorOccured")));

#line default
#line hidden
            EndContext();
            BeginContext(12815, 1669, true);
            // Both dropdowns use onTeamLeaveFilterComboboxChange to reread the grid. Every read
            // then calls onAdditionalData, which returns leaveState and level from the two
            // dropdowns as extra request data after calling mapFilter for the grid.
            // setCheckboxVisibility starts by clearing the check-all box, inProgress and IdArray,
            // so a reread or page change never carries old selections into the new rows.
            WriteLiteral(@"');
                });
         }
    }

    function onTeamLeaveFilterComboboxChange(e) {
        var grid = $(""#myteam-leave-grid"").data(""kendoGrid"");
        grid.dataSource.read();
    }

    function onAdditionalData(e) {
        var selectedLeaveState = $(""#myteam-leave-filter"").data(""kendoDropDownList"").value();
        var level = $(""#TeamLevel"").data(""kendoDropDownList"").value();
        mapFilter('myteam-leave-grid');
        return { leaveState: selectedLeaveState, level: level  }
    }

    function toggleAction() {
        if (IdArray.length > 0)
            $('#dropdownlist-absenceaction').data('kendoDropDownList').toggle();
    }

    function onMyTeamLeaveBound(e) {
        setCheckboxVisibility();
    }

    function setCheckboxVisibility() {
        $('#chk_all_item').removeAttr('checked');
        inProgress = false;
        IdArray = [];
        var selectedLeaveState = $(""#myteam-leave-filter"").data(""kendoDropDownList"").value();
        if (selectedLeaveSta");
            // A filter value of -1 hides column 0, the checkbox column, so no bulk selection is
            // possible. Any other value shows the column and rebuilds the bulk action list.
            // determineMultipleGridActions first checks that the filter dropdown exists and has a
            // value. It then fills data with {id, name, type} entries, where type 1 is Approve, 2
            // Reject, 3 MakeUsage, 4 Cancel and 5 RotateBack.
            WriteLiteral("te == -1) {\r\n            $(\"#myteam-leave-grid\").data(\"kendoGrid\").hideColumn(0);\r\n        }\r\n        else {\r\n            $(\"#myteam-leave-grid\").data(\"kendoGrid\").showColumn(0);\r\n            determineMultipleGridActions();\r\n        }\r\n    }\r\n\r\n    function determineMultipleGridActions() {\r\n        if ($(\'#myteam-leave-filter\') != null && $(\'#myteam-leave-filter\').data(\"kendoDropDownList\") != null && $(\'#myteam-leave-filter\').data(\"kendoDropDownList\").value() != undefined) {\r\n            var selectedLeaveState = $(\"#myteam-leave-filter\").data(\"kendoDropDownList\").value();\r\n\r\n            var data;\r\n\r\n            if (selectedLeaveState == ");
            EndContext();
            BeginContext(14486, 29, false);
#line 279 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                 // The literal 2 offers Approve and Reject, the same pair as the
                                 // per-row approve and reject icons for requests.
                                 Write(2);

#line default
#line hidden
            EndContext();
            BeginContext(14516, 67, true);
            WriteLiteral(") {\r\n                data = [\r\n                    { id: 1, name: \"");
            EndContext();
            BeginContext(14584, 41, false);
#line 281 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("Approve")));

#line default
#line hidden
            EndContext();
            BeginContext(14625, 51, true);
            WriteLiteral("\", type: 1 },\r\n                    { id: 2, name: \"");
            EndContext();
            BeginContext(14677, 40, false);
#line 282 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("Reject")));

#line default
#line hidden
            EndContext();
            BeginContext(14717, 78, true);
            WriteLiteral("\", type: 2 }\r\n                ]\r\n            } else if (selectedLeaveState == ");
            EndContext();
            BeginContext(14797, 24, false);
#line 284 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                         // Rows in the Used state offer only Approve.
                                         Write((int)LeaveStateEnum.Used);

#line default
#line hidden
            EndContext();
            BeginContext(14822, 67, true);
            WriteLiteral(") {\r\n                data = [\r\n                    { id: 1, name: \"");
            EndContext();
            BeginContext(14890, 41, false);
#line 286 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("Approve")));

#line default
#line hidden
            EndContext();
            BeginContext(14931, 78, true);
            WriteLiteral("\", type: 1 }\r\n                ]\r\n            } else if (selectedLeaveState == ");
            EndContext();
            BeginContext(15011, 28, false);
#line 288 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                         // Approved rows offer MakeUsage and DoCancel, which map
                                         // to types 3 and 4.
                                         Write((int)LeaveStateEnum.Approved);

#line default
#line hidden
            EndContext();
            BeginContext(15040, 67, true);
            WriteLiteral(") {\r\n                data = [\r\n                    { id: 3, name: \"");
            EndContext();
            BeginContext(15108, 43, false);
#line 290 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("MakeUsage")));

#line default
#line hidden
            EndContext();
            BeginContext(15151, 51, true);
            WriteLiteral("\", type: 3 },\r\n                    { id: 4, name: \"");
            EndContext();
            BeginContext(15203, 42, false);
#line 291 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("DoCancel")));

#line default
#line hidden
            EndContext();
            BeginContext(15245, 78, true);
            WriteLiteral("\", type: 4 }\r\n                ]\r\n            } else if (selectedLeaveState == ");
            EndContext();
            BeginContext(15325, 28, false);
#line 293 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                         // Rejected rows offer only RotateBack.
                                         Write((int)LeaveStateEnum.Rejected);

#line default
#line hidden
            EndContext();
            BeginContext(15354, 67, true);
            WriteLiteral(") {\r\n                data = [\r\n                    { id: 5, name: \"");
            EndContext();
            BeginContext(15422, 44, false);
#line 295 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("RotateBack")));

#line default
#line hidden
            EndContext();
            BeginContext(15466, 78, true);
            WriteLiteral("\", type: 5 }\r\n                ]\r\n            } else if (selectedLeaveState == ");
            EndContext();
            BeginContext(15546, 28, false);
#line 297 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                         // The literal 7 offers Approve and RotateBack.
                                         Write(7);

#line default
#line hidden
            EndContext();
            BeginContext(15575, 67, true);
            WriteLiteral(") {\r\n                data = [\r\n                    { id: 1, name: \"");
            EndContext();
            BeginContext(15643, 41, false);
#line 299 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("Approve")));

#line default
#line hidden
            EndContext();
            BeginContext(15684, 51, true);
            WriteLiteral("\", type: 1 },\r\n                    { id: 5, name: \"");
            EndContext();
            BeginContext(15736, 44, false);
#line 300 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("RotateBack")));

#line default
#line hidden
            EndContext();
            BeginContext(15780, 78, true);
            WriteLiteral("\", type: 5 }\r\n                ]\r\n            } else if (selectedLeaveState == ");
            EndContext();
            BeginContext(15860, 37, false);
#line 302 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                         // The literal 9 offers only RotateBack.
                                         Write(9);

#line default
#line hidden
            EndContext();
            BeginContext(15898, 67, true);
            WriteLiteral(") {\r\n                data = [\r\n                    { id: 5, name: \"");
            EndContext();
            BeginContext(15966, 44, false);
#line 304 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("RotateBack")));

#line default
#line hidden
            EndContext();
            BeginContext(16010, 78, true);
            WriteLiteral("\", type: 5 }\r\n                ]\r\n            } else if (selectedLeaveState == ");
            EndContext();
            BeginContext(16090, 32, false);
#line 306 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                         // The literal 6 offers only DoCancel. A filter value
                                         // outside all these branches leaves data undefined, so
                                         // the dropdown is created with no items.
                                         Write(6);

#line default
#line hidden
            EndContext();
            BeginContext(16123, 67, true);
            WriteLiteral(") {\r\n                data = [\r\n                    { id: 4, name: \"");
            EndContext();
            BeginContext(16191, 42, false);
#line 308 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                                                Write(Html.Raw(Localizer.Get("DoCancel")));

#line default
#line hidden
            EndContext();
            BeginContext(16233, 729, true);
            // The dropdown is created again on the same input each time the grid binds, with the
            // new data. The select handler uses inProgress as a one-batch lock. The first
            // selection sets it to true, and any selection made while it is still true only shows
            // the ThereIsAnotherOngoingProcess alert and returns without sending anything.
            WriteLiteral(@""", type: 4 }
                ]
            }

            $(""#dropdownlist-absenceaction"").kendoDropDownList({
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
            BeginContext(16963, 62, false);
#line 330 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                          Write(Html.Raw(Localizer.Get("ThereIsAnotherOngoingProcess")));

#line default
#line hidden
            EndContext();
            BeginContext(17025, 1402, true);
            // The selected item's type chooses the action string passed to SaveAll, together with
            // GetCheckedList, which joins IdArray with commas. If IdArray holds '12' and '15', the
            // list sent is the string "12,15".
            WriteLiteral(@""");
                        return;
                    }

                    var action = """";
                    var absenteeList = GetCheckedList();
                    var item = e.dataItem;

                    if (item.type == 1) {           //Approve
                        SaveAll(""Approve"", absenteeList);
                    } else if (item.type == 2) {    //Reject
                        SaveAll(""Reject"", absenteeList);
                    } else if (item.type == 3) {    //Make Usage
                        SaveAll(""MakeUsage"", absenteeList);
                    }
                    else if (item.type == 4) {      //Cancel
                        SaveAll(""Cancel"", absenteeList);
                    }
                    else if (item.type == 5) {      //Rotate back
                        SaveAll(""RotateBack"", absenteeList);
                    }
                },
                dataTextField: ""name"",
                dataValueField: ""id""
            });
        }

    }

    function SaveAll(action,");
            // SaveAll receives absenteeList as a string, so length counts characters. An empty
            // selection gives the empty string with length 0. That clears inProgress without
            // sending a request, which lets the user pick another action.
            WriteLiteral(" absenteeList) {\r\n\r\n        if (absenteeList.length > 0) {\r\n            var selectedLeaveState = $(\"#myteam-leave-filter\").data(\"kendoDropDownList\").value();\r\n            var dataToSend = {\r\n                list: absenteeList,\r\n                action: action,\r\n                selectedLeaveState: selectedLeaveState\r\n            }\r\n\r\n            $.ajax({\r\n                url: \'");
            EndContext();
            BeginContext(18428, 30, false);
#line 354 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
                 // The bulk endpoint receives list, action and selectedLeaveState as form fields.
                 // cache false keeps jQuery from reusing an earlier response.
                 Write(Url.Action("SaveAll", "Leave"));

#line default
#line hidden
            EndContext();
            BeginContext(18458, 4326, true);
            // On success the grid is reread, and inProgress, IdArray and the check-all box are
            // reset. That unlocks the dropdown and drops the ids of rows whose state has now
            // changed. On error, IdArray and inProgress are reset and errorThrown is shown as an
            // alert.
            WriteLiteral(@"',
                type: 'POST',
                data: {
                    list: absenteeList,
                    action: action,
                    selectedLeaveState: selectedLeaveState },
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
                    var grid = $(""#myteam-leave-grid"").data(""kendoGrid"");
                    grid.dataSource.read();
                    inProgress = false;
                    IdArray = [];
                    $('#chk_all_item').removeAttr('checked');
                },
                error: function (j");
            // checkChanged keeps IdArray in step with one row checkbox. Checking pushes the
            // checkbox id, and unchecking finds the id with jQuery.inArray and splices it out.
            // Checking rows 12 then 15 and unchecking 12 leaves ['15'].
            WriteLiteral(@"qXHR, textStatus, errorThrown) {
                    IdArray = [];
                    inProgress = false;
                    alert(errorThrown);
                }
            });
        }
        else {
            inProgress = false;
        }
    }

    function checkChanged(c) {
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

    function checkAllAction() {
        $(""input:checkbox.seri"").prop('checked', $('#chk_all_item').is(':checked'));

        if ($('#chk_all_item').is(':checked')) {
            $('.seri').each(function () {
                var i = 0;
                var id = $(this).attr(""id"");
                v");
            // checkAllAction sets every .seri checkbox to match chk_all_item. When checking, the
            // bulundu flag adds each id only if it is not already in IdArray, so ids picked one by
            // one are not duplicated. When unchecking, each id present is spliced out.
            WriteLiteral(@"ar bulundu = false;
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

    $('#chk_all_item').click(
        function () {
            $(""input:checkbox.seri"").prop('checked', $('#chk_all_item').is(':checked'));

            if ($(this).is(':checked')) {
                $('.seri').each(function () {

     ");
            // The handler bound to chk_all_item with jQuery repeats the same add-or-remove logic
            // as checkAllAction, using the header checkbox's own checked state.
            WriteLiteral(@"               var i = 0;
                    var id = $(this).attr(""id"");
                    var bulundu = false;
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
    )

</script>

<style>
    .approve-button-disabled");
            // approve-button-disabled blocks pointer events on an element and dims it. Approve
            // relies on this rule to stop repeated clicks while a request is pending. The markup
            // that follows opens the toolbar row.
            WriteLiteral(" {\r\n      pointer-events: none;\r\n      opacity: 0.6;\r\n      cursor: not-allowed;\r\n    }\r\n</style>\r\n\r\n<div class=\"tabstrip-content-wrapper leave-team-list\">\r\n    <div class=\"row\">\r\n        <div class=\"col-lg-12 mb-3\">\r\n            ");
            EndContext();
            BeginContext(22786, 568, false);
#line 483 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
       // Clicking the add button runs addNewSubEmployeeLeave. The button content is an icon
       // followed by the localized TeamAbsenceRequest text.
       Write(Html.Kendo().Button()
            .Name("addTeamLeave")
            .HtmlAttributes(new { type = "submit", @class = "k-dark" })
            .Content("<i class='logo-add-circle-bold'></i>" + Localizer.Get("TeamAbsenceRequest"))
            .Events(e =>
                e.Click("addNewSubEmployeeLeave")
            )
        );

#line default
#line hidden
            EndContext();
            BeginContext(23355, 20, true);
            WriteLiteral("\r\n\r\n                ");
            EndContext();
            BeginContext(23377, 1698, false);
#line 490 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
           // The leave-state filter loads its items from GetMyTeamFilterLeaveStates and starts at
           // index 0. Its value is sent as leaveState on every grid read, decides whether the
           // checkbox column is shown, and chooses the bulk action list.
           Write(Html.Kendo().DropDownList()
                .Name("myteam-leave-filter")
                .DataTextField("Text")
                .DataValueField("Value")
                .HtmlAttributes(new { @class = "float-right" })
                .SelectedIndex(0)
                .DataSource(source =>
                {
                    // ServerFiltering(false) lets the dropdown filter its loaded items in the
                    // browser, without asking the server again.
                    source.Read(read => { read.Action("GetMyTeamFilterLeaveStates", "Leave"); })
                                                .ServerFiltering(false);
                })
                .Events(e =>
                {
                    // A change rereads the grid. The grid's DataBound handler then refreshes the
                    // checkbox column and the bulk actions for the new state.
                    e.Change("onTeamLeaveFilterComboboxChange");
                })
                .NoDataTemplate(Localizer.Get("NoDataFound"))
            );

#line default
#line hidden
            EndContext();
            BeginContext(25076, 16, true);
            WriteLiteral("\r\n\r\n            ");
            EndContext();
            BeginContext(25094, 951, false);
#line 514 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
       // The team level dropdown is bound to Model.Levels.Items, is disabled when Model.Levels is
       // empty, and preselects the item at index 1. Its value is sent as level on every grid read.
       Write(Html.Kendo().DropDownList()
            .HtmlAttributes(new { @class = "float-right  mr-3", style = "width:200px" })
            .Name("TeamLevel")
            .DataTextField("Text")
            .DataValueField("Value")
            .BindTo(Model.Levels.Items)
            .Enable(Model.Levels.Any())
            .SelectedIndex(1)
            .Events(e =>
            {
                // Close calls resetCombobox, while change rereads the grid the same way as the
                // state filter.
                e.Close("resetCombobox");
                e.Change("onTeamLeaveFilterComboboxChange");
            })
            .NoDataTemplate(Localizer.Get("NoDataFound"))
            );

#line default
#line hidden
            EndContext();
            BeginContext(26046, 38, true);
            WriteLiteral("\r\n\r\n        </div>\r\n    </div>\r\n\r\n    ");
            EndContext();
            BeginContext(26086, 12403, false);
#line 535 "C:\Project\OBREVIO\OBREVIO\Views\Leave\MyTeam.cshtml"
// The grid lists LeaveSubEmployeeDTO rows fetched with Ajax from Leave/_GetMyTeam, ten per page,
// with onAdditionalData attached to each read. Its DataBound event runs onMyTeamLeaveBound. The
// pager message passes "{0}", "{1}" and "{2}" back into String.Format, so a localized "{0} - {1} /
// {2}" text keeps its placeholders for Kendo to fill in.
Write(Html.Kendo().Grid<ObreVio.Objects.Domain.Absentee.LeaveSubEmployeeDTO>()
        .Name("myteam-leave-grid")
        .Columns(columns =>
        {
            // Column 0, the one hidden or shown by setCheckboxVisibility, holds the selection
            // checkboxes. Each row checkbox has class seri and id set to AbsenteeId, which is what
            // checkChanged and the check-all code push into IdArray. It renders checked when
            // Selected equals 1. The header holds the dropdownlist-absenceaction input, the
            // chk_all_item box and the arrow that calls toggleAction.
            columns.Bound(c => c.Selected)
            .ClientTemplate("<input name='#= AbsenteeId #' class='seri k-checkbox' onclick='checkChanged(this);' type='checkbox' id='#= AbsenteeId #' value='#= Selected #' # if(Selected != null && Selected==1) { # #= 'checked=true' #   # } # /><label class='k-checkbox-label' for='#= AbsenteeId #'></label><input name='#= AbsenteeId #' type='hidden' value='false' />")
            .Title("<div class='action-container float-left'><div class='action-dropdown'><input id='dropdownlist-absenceaction' style='height: 16px; width: 200px' /></div><input class='k-checkbox' id='chk_all_item' name='chk_all_item' type='checkbox' value='true' onclick='checkAllAction()' /><label class='k-checkbox-label' for='chk_all_item'></label><input name='chk_all_item' type='hidden' value='false' /><i class='logo-arrow-button-down user-info-arrow' style='cursor:pointer' onclick='toggleAction()'></i></div>")
            .Filterable(false)
            .Sortable(false)
            .Width("5%");
            columns.Bound(c => c.DemandantName).Title(Localizer.Get("NameSurname"));
            columns.Bound(c => c.RequestDate).Title(Localizer.Get("DateOfRequest")).Format("{0:dd.MM.yyyy}");
            // The badge class depends on State. States 1 and 2 get badge-warning, 4, 5 and 6 get
            // badge-success, 8 gets badge-info, and any other value gets badge-danger.
            columns.Bound(c => c.StateDesc).Title(Localizer.Get("Status")).ClientTemplate("<span  class='#if(State==1 || State==2) { #badge badge-warning# } else if(State==4 || State==5 || State==6) { # badge badge-success # } else if(State==8) { # badge badge-info # } else {# badge badge-danger # } #'> #=StateDesc #</span>").Filterable(false).Sortable(false);
            columns.Bound(c => c.AbsenceType.Name).Title(Localizer.Get("AbsenceType"));
            // The "#:" template form HTML-encodes AbsenteeReason in both the tooltip and the text.
            // Rows with a null reason render an empty cell.
            columns.Bound(c => c.AbsenteeReason).Title(Localizer.Get("AbsenteeReason")).HtmlAttributes(new { @class = "ellipsis-text mw-30ch" })
            .ClientTemplate(@"# if(AbsenteeReason!=null) { # <span data-toggle=""tooltip"" data-container=""body"" data-placement=""top"" data-original-title=""#:AbsenteeReason#"">#:AbsenteeReason#</span> # } #");
            columns.Bound(c => c.AbsenteeBeginDate).Title(Localizer.Get("AbsenceBeginDate")).Format("{0:dd.MM.yyyy}");
            columns.Bound(c => c.BackToWorkDate).Title(Localizer.Get("BackToWorkDate")).Format("{0:dd.MM.yyyy}");
            // Duration is shown as the server's text and cannot be filtered, grouped or sorted.
            columns.Bound(c => c.DurationInfo).Title(Localizer.Get("AbsenceDuration"))
            .Filterable(false).Groupable(false).Sortable(false);
            // GridActions is read at indexes 1 to 7, and a 1 at an index enables its icons. 1 is
            // view, 2 is edit plus delete, 3 approve, 4 reject, 5 rotate back, 6 make usage and 7
            // cancel. For GridActions [0,1,0,1,1,0,0,0] a row shows view, approve and reject. The
            // leave form icon appears only when State differs from Cancelled, AbsenteeReason
            // differs from the literal compared here, and AbsenteeId is above 0. Dates go out as
            // MM.dd.yyyy for the new Date tests and as dd.MM.yyyy for the form title.
            columns.Bound(c => c.AbsenteeId)
            .Title(" ")
            .HtmlAttributes(new { @class = "text-right" })
            .ClientTemplate(@"<a href='javascript:' class='my-team-absence-action'> #if(GridActions[1]==1) { # <a data-toggle='tooltip' data-placement='left' title='" + Html.Raw(Localizer.Get("Show")) + @"' style='cursor: pointer' onclick='openViewForm(#= AbsenteeId #, #= State #)'><i class='view-absence'></i></a> # } if(GridActions[2]==1) { # <a data-toggle='tooltip' data-placement='left' title='" + Html.Raw(Localizer.Get("Edit")) + @"' style='cursor: pointer' onclick='openEditForm(#= AbsenteeId #, #= State #)'><i class='edit-absence'></i></a> <a data-toggle='tooltip' data-placement='left' title='" + Html.Raw(Localizer.Get("Delete")) + @"' style='cursor: pointer' onclick='openDeleteForm(#= AbsenteeId #)'><i class='delete-absence'></i></a> # } if(GridActions[3]==1) { # <a data-toggle='tooltip' data-placement='left' title='" + Html.Raw(Localizer.Get("Approve")) + @"' style='cursor: pointer' onclick='Approve(#= AbsenteeId #, #= State #, ""#=kendo.toString(BackToWorkDate,'MM.dd.yyyy')  #"" )'><i class='approve-absence'></i></a> # } if(GridActions[4]==1) { # <a data-toggle='tooltip' data-placement='left' title='" + Html.Raw(Localizer.Get("Reject")) + @"' style='cursor: pointer' onclick='RejectAbsence(#= AbsenteeId #)'><i class='reject-absence'></i></a> # } if(GridActions[5]==1) { # <a data-toggle='tooltip' data-placement='left' title='" + Html.Raw(Localizer.Get("RotateBack")) + @"' style='cursor: pointer' onclick='RotateBackAbsence(#= AbsenteeId #, #= State #, #= HasApprovalProcessAbsenceRequest # )'><i class='rotate-back-absence'></i></a> # } if(GridActions[6]==1) { # <a data-toggle='tooltip' data-placement='left' title='" + Html.Raw(Localizer.Get("MakeUsage")) + @"' style='cursor: pointer' onclick='MakeUsage(#= AbsenteeId #, #= State #, ""#=kendo.toString(BackToWorkDate,'MM.dd.yyyy')  #"" )'><i class='make-usage-absence'></i></a> # } if(GridActions[7]==1) { # <a data-toggle='tooltip' data-placement='left' title='" + Html.Raw(Localizer.Get("DoCancel")) + @"' style='cursor: pointer' onclick='CancelAbsence(#= AbsenteeId #, #= State #, #= HasApprovalProcessAbsenceUsage # )'><i class='cancel-absence'></i></a> # } if (State != '" + ((int)LeaveStateEnum.Cancelled).ToString() + @"'&& AbsenteeReason != 'Hak Edis'  && AbsenteeId > 0 ) { # <a data-toggle='tooltip' data-placement='left' title='" + Html.Raw(Localizer.Get("LeaveForm")) + @"' style='cursor: pointer' onclick='showDetails(#= AbsenteeId #, ""#=kendo.toString(AbsenteeBeginDate,'dd.MM.yyyy')#-#=kendo.toString(BackToWorkDate,'dd.MM.yyyy')# (#=kendo.toString(DurationInfo)#)"")'><i class='logo-common-file-text'></i></a> # } # </a>")
            .Width(200)
            .Filterable(false)
            .Sortable(false)
            .HtmlAttributes(new { @class = "action-grid-cell" });
        })
        .Groupable()
        .Sortable()
        .Filterable(x => x.Operators(b =>
        {
            // Each Clear() drops the default operators, so the filter menu offers exactly the
            // listed ones with localized labels.
            b.ForString(o => o.Clear()
                .IsEqualTo(Localizer.Get("IsEqualTo"))
                .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                .StartsWith(Localizer.Get("StartsWith"))
                .EndsWith(Localizer.Get("EndsWith"))
                .Contains(Localizer.Get("Contains"))
            );
            // The date labels use the IsAfter and IsBefore keys, while the number operators below
            // use the IsGreater and IsLess keys.
            b.ForDate(o => o.Clear()
                .IsEqualTo(Localizer.Get("IsEqualTo"))
                .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                .IsGreaterThanOrEqualTo(Localizer.Get("IsAfterThanOrEqualTo"))
                .IsGreaterThan(Localizer.Get("IsAfterThan"))
                .IsLessThanOrEqualTo(Localizer.Get("IsBeforeThanOrEqualTo"))
                .IsLessThan(Localizer.Get("IsBeforeThan"))
            );
            b.ForNumber(o => o.Clear()
                .IsEqualTo(Localizer.Get("IsEqualTo"))
                .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                .IsGreaterThanOrEqualTo(Localizer.Get("IsGreaterThanOrEqualTo"))
                .IsGreaterThan(Localizer.Get("IsGreaterThan"))
                .IsLessThanOrEqualTo(Localizer.Get("IsLessThanOrEqualTo"))
                .IsLessThan(Localizer.Get("IsLessThan"))
            );
            // Enum filters offer only equality and inequality.
            b.ForEnums(o => o.Clear()
                .IsEqualTo(Localizer.Get("IsEqualTo"))
                .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
            );
        })
        ).NoRecords(x =>
            x.Template(@" <div id=""my-debit-nodata"" class=""no-data-grid""><object data=""../images/vector/plane-trip-international.svg"" type=""image/svg+xml""></object></br><span>" + Html.Raw(Localizer.Get("NoAbsenceRecord")) + @"</span></div>")
        )
        .Pageable(i => i.Refresh(true).Info(true)
                        .Messages(m =>
                            m.Display(String.Format(Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))
                        )
        )
        .DataSource(dataSource => dataSource.Ajax().Read(read => { read.Action("_GetMyTeam", "Leave").Data("onAdditionalData"); }).PageSize(10))
        .Events(e => e.DataBound("onMyTeamLeaveBound"))
    );

#line default
#line hidden
            EndContext();
            BeginContext(38490, 10, true);
            WriteLiteral("\r\n</div>\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The RazorInject properties are assigned when the page is activated, before ExecuteAsync
        /// runs. Localizer.Get provides every key-based label on the page, and Url.Action builds
        /// every endpoint URL written into the script.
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
        /// <summary>
        /// Html is typed to MyTeamAbsenteesFilterModel, and Html.Kendo() builds the dropdowns and
        /// grid from it. Model.Levels feeds the TeamLevel dropdown.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.B2E.UI.Models.MyTeamAbsenteesFilterModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
