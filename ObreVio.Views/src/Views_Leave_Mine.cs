/*
 * Renders the current user's leave tab as an HTML fragment with no layout page. It shows earned,
 * remaining and used day totals from the LeaveSummaryDTO model, then a collapsible details area.
 * The details area holds optional items and a per-type grid, followed by a second grid listing the
 * user's leave requests. Four visibility flags from the session's view-data helper decide which
 * detail items appear and how wide the per-type grid is. Both grids load rows over Ajax from the
 * Leave controller. Inline scripts wire the show/hide toggles, open document and approval-graph
 * popups from grid rows, and mark tab notifications read when the session count is positive.
 */
#pragma checksum "/Views/Leave/Mine.cshtml" "SHA256" "ebdf000bf6a24c6f7c0bb7c33d78dc23407700717fffdbc314ebb31e7b990687"
namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc.UI;
    using ObreVio.Objects.Enums;
    #line 1 "/Views/Leave/Mine.cshtml"
    using ObreVio.B2E.UI.Extensions;
#line default
#line hidden
    #line 2 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 3 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 4 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 5 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 6 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 7 "/Views/Leave/Mine.cshtml"
    using ObreVio.Objects;
#line default
#line hidden
    #line 8 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 9 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 10 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 11 "/Views/Leave/Mine.cshtml"
    using ObreVio.Objects.Domain.Absentee;
#line default
#line hidden
    #line 12 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 13 "/Views/Leave/Mine.cshtml"
    using ObreVio.Objects.Domain.Organization;
#line default
#line hidden
    #line 14 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 15 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
    #line 17 "/Views/Leave/Mine.cshtml"
    using Newtonsoft.Json;
#line default
#line hidden
    #line 18 "/Views/Leave/Mine.cshtml"
#line default
#line hidden
#nullable restore
    /// <summary>
    /// Records SHA256 checksums, by path, of the Mine view and of the imports file it depends on.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"ebdf000bf6a24c6f7c0bb7c33d78dc23407700717fffdbc314ebb31e7b990687", @"/Views/Leave/Mine.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_Mine : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.LeaveSummaryDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly top to bottom, so the order of the Write and WriteLiteral calls
        /// is the order of the HTML. It contains no awaits, which is why warning 1998 is silenced
        /// around it.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            #nullable restore
#line 20 "/Views/Leave/Mine.cshtml"
  
    // An empty Layout makes Razor render this page on its own, without wrapping it in a layout
    // page.
    Layout = string.Empty;
    // Becomes the class of the per-type grid container further down, so the grid takes the full
    // row unless a detail item is shown beside it.
    var col = "col-lg-12";
    // These are the same four flags that gate the detail items below, so the two places must stay
    // in step. Example: with only AskedButNotUsedDaysVisible true, one detail item renders and the
    // grid gets col-lg-8, so 4 + 8 fill the twelve-column row. With all four flags false, the grid
    // stays col-lg-12.
    if (Context.Session.GetViewDataHelper().ViewData.Leave.B2EAbsenceInfo.DateToEarnAbsenceVisible || Context.Session.GetViewDataHelper().ViewData.Leave.B2EAbsenceInfo.AskedButNotUsedDaysVisible || Context.Session.GetViewDataHelper().ViewData.Leave.B2EAbsenceInfo.AbsenceFromPreviousYearsVisible || Context.Session.GetViewDataHelper().ViewData.Leave.B2EAbsenceInfo.DaysThatWillBeEarnedVisible)
    {
        col = "col-lg-8";
    }

#line default
#line hidden
#nullable disable
            // Opens the outer wrapper and the first of three summary cells. Each cell is a
            // localized label span followed by a value span taken from the model.
            WriteLiteral("\r\n<div class=\"my-leaves\">\r\n\r\n    <div class=\"tabstrip-content-wrapper leave-summary\">\r\n        <div class=\"row text-center\">\r\n            <div class=\"col-lg-4 text-center\">\r\n                <span class=\"leave-type\">");
#nullable restore
#line 37 "/Views/Leave/Mine.cshtml"
                                   // Passing a string makes Write HTML-encode the localized label,
                                   // unlike the Html.Raw calls used later in this page.
                                   Write((string)Localizer.Get("EarnedDays"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n                <span class=\"leave-value\">");
#nullable restore
#line 38 "/Views/Leave/Mine.cshtml"
                                     // DisplayFor renders EarnedDays through the model metadata
                                     // and display templates, so its formatting follows the
                                     // property's type rather than a plain ToString.
                                     Write(Html.DisplayFor(model => model.EarnedDays));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n            </div>\r\n            <div class=\"col-lg-4 text-center\">\r\n                <span class=\"leave-type\">");
#nullable restore
#line 41 "/Views/Leave/Mine.cshtml"
                                   Write((string)Localizer.Get("RemainingDays"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n                <span class=\"leave-value\">");
#nullable restore
#line 42 "/Views/Leave/Mine.cshtml"
                                     Write(Html.DisplayFor(model => model.RemainingDays));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n            </div>\r\n            <div class=\"col-lg-4 text-center\">\r\n                <span class=\"leave-type\">");
#nullable restore
#line 45 "/Views/Leave/Mine.cshtml"
                                   Write((string)Localizer.Get("UsedDays"));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n                <span class=\"leave-value\">");
#nullable restore
#line 46 "/Views/Leave/Mine.cshtml"
                                     Write(Html.DisplayFor(model => model.UsedDays));

#line default
#line hidden
#nullable disable
            // This row is the "show details" toggle; its click handler is attached in the
            // document-ready script at the end of the page.
            WriteLiteral("</span>\r\n            </div>\r\n        </div>\r\n        <div class=\"row text-center\">\r\n            <div class=\"col-lg-12 mt-4 show-leave-details\">\r\n                <span>");
#nullable restore
#line 50 "/Views/Leave/Mine.cshtml"
                                 Write((string)Localizer.Get("ShowDetails"));

#line default
#line hidden
#nullable disable
            // Opens the details row, which the ready script hides on load, and its left column
            // that holds the optional items.
            WriteLiteral("</span> <i class=\"logo-arrow-down-1\"></i>\r\n            </div>\r\n        </div>\r\n        <div class=\"row leave-details\">\r\n            <div class=\"col-lg-4\">\r\n");
#nullable restore
#line 54 "/Views/Leave/Mine.cshtml"
                 // Each detail item is written only when its own flag is true; the items appear in
                 // this order: next earn date, days to be earned, days from previous years,
                 // asked-but-unused days.
                 if (Context.Session.GetViewDataHelper().ViewData.Leave.B2EAbsenceInfo.DateToEarnAbsenceVisible)
                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                    <div class=\"leave-details-item\">\r\n                        <span>");
#nullable restore
#line 56 "/Views/Leave/Mine.cshtml"
                         Write((string)Localizer.Get("NextDateToEarnAbsentee"));

#line default
#line hidden
#nullable disable
            WriteLiteral(":</span>\r\n                        <span>");
#nullable restore
#line 57 "/Views/Leave/Mine.cshtml"
                         // Shows the model's NextDateToEarnAbsenteeDays under the next-earn-date
                         // label.
                         Write(Html.DisplayFor(model => model.NextDateToEarnAbsenteeDays));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n                    </div>\r\n");
#nullable restore
#line 59 "/Views/Leave/Mine.cshtml"
                }
                // Gates the count of days to be earned next time, read from
                // DaysThatWillBeEarnedNextTime.
                if (Context.Session.GetViewDataHelper().ViewData.Leave.B2EAbsenceInfo.DaysThatWillBeEarnedVisible)
                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                    <div class=\"leave-details-item\">\r\n                        <span>");
#nullable restore
#line 62 "/Views/Leave/Mine.cshtml"
                         Write((string)Localizer.Get("WillBeEarnedDayCount"));

#line default
#line hidden
#nullable disable
            WriteLiteral(":</span>\r\n                        <span>");
#nullable restore
#line 63 "/Views/Leave/Mine.cshtml"
                         Write(Html.DisplayFor(model => model.DaysThatWillBeEarnedNextTime));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n                    </div>\r\n");
#nullable restore
#line 65 "/Views/Leave/Mine.cshtml"
                }
                // AbsenceFromPreviousYearsVisible gates the CirculatingDays value, shown under the
                // CirculatingDays label.
                if (Context.Session.GetViewDataHelper().ViewData.Leave.B2EAbsenceInfo.AbsenceFromPreviousYearsVisible)
                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                    <div class=\"leave-details-item\">\r\n                        <span>");
#nullable restore
#line 68 "/Views/Leave/Mine.cshtml"
                         Write((string)Localizer.Get("CirculatingDays"));

#line default
#line hidden
#nullable disable
            WriteLiteral(":</span>\r\n                        <span>");
#nullable restore
#line 69 "/Views/Leave/Mine.cshtml"
                         Write(Html.DisplayFor(model => model.CirculatingDays));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n                    </div>\r\n");
#nullable restore
#line 71 "/Views/Leave/Mine.cshtml"
                }
                // The last optional item shows AskedButNotUsedDays.
                if (Context.Session.GetViewDataHelper().ViewData.Leave.B2EAbsenceInfo.AskedButNotUsedDaysVisible)
                {

#line default
#line hidden
#nullable disable
            WriteLiteral("                    <div class=\"leave-details-item\">\r\n                        <span>");
#nullable restore
#line 74 "/Views/Leave/Mine.cshtml"
                         Write((string)Localizer.Get("AskedButNotUsedDays"));

#line default
#line hidden
#nullable disable
            WriteLiteral(":</span>\r\n                        <span>");
#nullable restore
#line 75 "/Views/Leave/Mine.cshtml"
                         Write(Html.DisplayFor(model => model.AskedButNotUsedDays));

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\r\n                    </div>\r\n");
#nullable restore
#line 77 "/Views/Leave/Mine.cshtml"
                }

#line default
#line hidden
#nullable disable
            // Closes the left column and starts the per-type grid container, whose class attribute
            // is assembled from two values.
            WriteLiteral("                </div>\r\n            <div");
            BeginWriteAttribute("class", " class=\"", 3651, "\"", 3694, 2);
            // The first class value is the col variable chosen above; it is passed as non-literal,
            // so it is HTML-encoded when written.
            WriteAttributeValue("", 3659, col, 3659, 21, false);
            // The second value is the literal leave-by-type, preceded by a space, giving for
            // example class="col-lg-8 leave-by-type".
            WriteAttributeValue(" ", 3680, "leave-by-type", 3681, 14, true);
            EndWriteAttribute();
            WriteLiteral(" id=\"earnedLeaveSummaryGrid\">\r\n                ");
#nullable restore
#line 80 "/Views/Leave/Mine.cshtml"
           // A per-type grid of EarnedLeaveSummaryDTO rows. Its rows come from
           // _GetMyEarnedLeaveSummaryList on the Leave controller, not from this page's model,
           // five per page. Its empty-state template inserts the localized NoAbsenceRecord text
           // through Html.Raw, so that text is placed into the markup unencoded.
           Write(Html.Kendo().Grid<EarnedLeaveSummaryDTO>()
                   .Name("MyEarnedLeaveSummaryGrid")
                   .HtmlAttributes(new { @class = "border" })
                   .Columns(columns =>
                   {
                       // Four bound columns, each titled from the localizer: absence type, earned,
                       // used and remaining.
                       columns.Bound(c => c.AbsenceTypeName).Title(Localizer.Get("AbsenceType"));
                       columns.Bound(c => c.EarnedAbsenceCount).Title(Localizer.Get("EarnedAbsence"));
                       columns.Bound(c => c.UsedAbsence).Title(Localizer.Get("UsedAbsence"));
                       columns.Bound(c => c.RemainingAbsence).Title(Localizer.Get("RemainingAbsence"));
                   })
                   .DataSource(dataSource => dataSource
                       .Ajax()
                       .Read(read => read.Action("_GetMyEarnedLeaveSummaryList", "Leave"))
                   .PageSize(5)
                   )
                   .NoRecords(x => x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/plane-trip-international.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw((string)Localizer.Get("NoAbsenceRecord"))?.ToString() + "</span></div>"))
               );

#line default
#line hidden
#nullable disable
            // Closes the details area and writes the "hide details" toggle, which starts hidden
            // and is swapped with the show toggle by the ready script.
            WriteLiteral(@"
            </div>
        </div>
        <div class=""row text-center"">
            <div class=""col-lg-12 mt-4 hide-leave-details"">
                <span>");
#nullable restore
#line 100 "/Views/Leave/Mine.cshtml"
                 Write((string)Localizer.Get("HideDetails"));

#line default
#line hidden
#nullable disable
            // showDetails is called from the MineGrid action column. It opens the AbsenceDocument
            // popup for the given leave id with the given title, passing 670 and "4%" on to
            // HRPopup.Show.
            WriteLiteral(@"</span> <i class=""logo-arrow-up-1""></i>
            </div>
        </div>
    </div>

    <script>
    function showDetails(employeeAbsenteeId, title) {
        HRPopup.Show(""AbsenceDocument"", '");
#nullable restore
#line 107 "/Views/Leave/Mine.cshtml"
                                      // The action URL is HTML-encoded by Write and lands inside a
                                      // single-quoted script string, with ?leaveId= appended on
                                      // the client.
                                      Write(Url.Action("AbsenceDocument", "AbsenceDocument"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"' + ""?leaveId="" + employeeAbsenteeId, title, 670, ""4%"");
        }

    function showRequestApprovalGraph(employeeAbsenteeId) {
        HRPopup.Show(""ApprovalGraph"", '");
#nullable restore
#line 111 "/Views/Leave/Mine.cshtml"
                                   // showRequestApprovalGraph opens the ApprovalGraph popup,
                                   // building its query from a fixed process type and the row's
                                   // id.
                                   Write(Url.Action("ApprovalGraph", "Home"));

#line default
#line hidden
#nullable disable
            WriteLiteral("' +\"?approvalProcessType=\" + \"");
#nullable restore
#line 111 "/Views/Leave/Mine.cshtml"
                                                                                             // Writing the enum value uses its ToString, so the
                                                                                             // query carries the member name Absentee, not its
                                                                                             // number.
                                                                                             Write(ApprovalProcessTypeEnum.Absentee);

#line default
#line hidden
#nullable disable
            // processObjectId is the leave id passed in from the grid row.
            WriteLiteral("\" + \"&processObjectId=\" + employeeAbsenteeId, \'");
#nullable restore
#line 111 "/Views/Leave/Mine.cshtml"
                                                                                                                                                                                                                                                           // The localized popup title is written unencoded
                                                                                                                                                                                                                                                           // through Html.Raw, so its text appears verbatim
                                                                                                                                                                                                                                                           // inside the single-quoted script string.
                                                                                                                                                                                                                                                           Write(Html.Raw((string)Localizer.Get("AbsenteeRequestApprovalProcessStatus")));

#line default
#line hidden
#nullable disable
            // Ends the popup script and opens the wrapper for the leave-request list grid.
            WriteLiteral("\', 670, \"4%\");\r\n        }\r\n\r\n    </script>\r\n\r\n    <div class=\"tabstrip-content-wrapper leave-list\">\r\n        ");
#nullable restore
#line 117 "/Views/Leave/Mine.cshtml"
   // MineGrid lists LeaveDetailDTO rows from _GetMine on the Leave controller, five per page. Rows
   // are sorted by RequestDate descending. Each read sends extra data returned by the client
   // function mapFilter called with the grid's name. The pager message formats the localized
   // GridInfoMessage with the literal placeholders {0}, {1} and {2}, so the placeholders survive
   // for the grid to fill with the page numbers.
   Write( Html.Kendo()
        .Grid<LeaveDetailDTO>()
        .Name("MineGrid")
        .Columns(columns =>
        {
            
            // The dd.MM.yyyy format is applied to the bound request date.
            columns.Bound(c => c.RequestDate)
            .Title(Localizer.Get("DateOfRequest"))
            .Format("{0:dd.MM.yyyy}");
            
            // The badge class is chosen on the client from State. States 1 or 2 give
            // badge-warning, 4, 5 or 6 give badge-success, 8 gives badge-info, and any other value
            // gives badge-danger. Example: State 5 renders "badge badge-success" around StateDesc.
            // Filtering and sorting are turned off for this column.
            columns.Bound(c => c.StateDesc)
                .Title(Localizer.Get("Status"))
                .ClientTemplate("<span  class='#if(State==1 || State==2) { #badge badge-warning# } else if(State==4 || State==5 || State==6) { # badge badge-success # } else if(State==8) { # badge badge-info # } else {# badge badge-danger # } #'> #=StateDesc #</span>")
                .Filterable(false)
                .Sortable(false);

            // A plain bound column showing the absence type name.
            columns.Bound(c => c.AbsenceTypeName)
                .Title(Localizer.Get("AbsenceType"));
            
            // A non-null reason is written with #:, which HTML-encodes it both as the visible text
            // and as the tooltip title; a null reason leaves the cell empty. The ellipsis-text
            // class is applied to the cell.
            columns.Bound(c => c.AbsenteeReason).Title(Localizer.Get("AbsenteeReason"))
            .HtmlAttributes(new { @class = "ellipsis-text mw-30ch" })
            .ClientTemplate("# if(AbsenteeReason!=null) { # <span data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"top\" data-original-title=\"#:AbsenteeReason#\">#:AbsenteeReason#</span> # } #");

            // The cell prefers RealisationBeginDate when it is non-null and otherwise shows
            // AbsenteeBeginDate. Sorting and filtering still act on AbsenteeBeginDate, the bound
            // field. Example: with realisation 03.05 and request 01.05, the cell shows 03.05.
            columns.Bound(c => c.AbsenteeBeginDate)
                .Title(Localizer.Get("AbsenceBeginDate"))
                .ClientTemplate("# if(RealisationBeginDate!=null) { # #= kendo.toString(RealisationBeginDate,'dd.MM.yyyy') # # } else { # #= kendo.toString(AbsenteeBeginDate,'dd.MM.yyyy') #  # }#")
                .Format("{0:dd.MM.yyyy}");

            // Uses the same rule for the end date: RealisationBackToWorkDate if set, else
            // BackToWorkDate, which stays the bound field.
            columns.Bound(c => c.BackToWorkDate)
                .Title(Localizer.Get("BackToWorkDate"))
                .ClientTemplate("# if(RealisationBackToWorkDate!=null) { # #= kendo.toString(RealisationBackToWorkDate,'dd.MM.yyyy') # # } else { # #= kendo.toString(BackToWorkDate,'dd.MM.yyyy') #  # }#")
                .Format("{0:dd.MM.yyyy}");

            // The duration text cannot be filtered, grouped or sorted.
            columns.Bound(c => c.DurationInfo)
                .Title(Localizer.Get("AbsenceDuration"))
                .Filterable(false)
                .Groupable(false)
                .Sortable(false);

            // This cell holds up to three links. The edit link is omitted when State equals the
            // Canceled enum's integer, when the reason is either listed literal, or when the id is
            // not positive. It opens the Leave edit popup, whose title is the first literal for
            // State 3, 6 or 9 and the second otherwise. The document link also requires IsPlan to
            // be false and calls showDetails with "begin-backToWork (duration)". The graph link
            // shows only when HasRequestApprovalGraph is true. State is compared with a quoted
            // number; JavaScript's != converts it, so numeric states still match.
            columns.Bound(c => c.EmployeeAbsenteeId)
                .Title(" ")
                .ClientTemplate("#if(State != '" + (int)LeaveStateEnum.Canceled + "'&& AbsenteeReason != 'BordroPlusAktarim' && AbsenteeReason != 'Hak Edis'  && EmployeeAbsenteeId > 0 ) { # <a  href='javascript:' onclick='HRPopup.Show(\"Leave\", \"" + Url.Action("Edit", "Leave") + "?leaveId=#=EmployeeAbsenteeId#&state=#=State#\",#if(State==3 || State==6 || State==9) { #\"İncele\"# } else { # \"Düzenle\" # }# , 750, \"4%\")'> <i class=\"logo-" +
                "pencil\"></i></a> #}#" +
                @" " +
                " #if(!IsPlan && State != '" + (int)LeaveStateEnum.Canceled + "'&& AbsenteeReason != 'Hak Edis'  && EmployeeAbsenteeId > 0 ) { #" +
                @" " +
                "  <a href='javascript:' onclick='showDetails(#= EmployeeAbsenteeId #, \"" +
                "#=kendo.toString(AbsenteeBeginDate,'dd.MM.yyyy')#-#=kendo.toString(BackToWorkDate,'dd.MM.yyyy')# (#=kendo.toString(DurationInfo)#)\")' > <i class='logo-common-file-text'></i> </a> #}#" +
                @"    #if(HasRequestApprovalGraph) { #   <a href='javascript:' onclick='showRequestApprovalGraph(#= EmployeeAbsenteeId #)' > <i class='logo-view'></i> </a> #}#")
                .Width(150)
                .Filterable(false)
                .Sortable(false)
                .HtmlAttributes(new { @class = "action-grid-cell" });

        })
            .Groupable()
            .Sortable()
            .Filterable(i => i.Operators(b =>
            {
                // Clear removes the default string operators, so only these five localized ones
                // are offered.
                b.ForString(o => o.Clear()
                    .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                    .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                    .StartsWith((string)Localizer.Get("StartsWith"))
                    .EndsWith((string)Localizer.Get("EndsWith"))
                    .Contains((string)Localizer.Get("Contains"))

                );

                // Date filters use the After/Before label keys for the greater-than and less-than
                // operators.
                b.ForDate(o => o.Clear()
                   .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                   .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                   .IsGreaterThanOrEqualTo((string)Localizer.Get("IsAfterThanOrEqualTo"))
                   .IsGreaterThan((string)Localizer.Get("IsAfterThan"))
                   .IsLessThanOrEqualTo((string)Localizer.Get("IsBeforeThanOrEqualTo"))
                   .IsLessThan((string)Localizer.Get("IsBeforeThan"))
                );

                // Number filters keep the six comparison operators, each with its own localized
                // label.
                b.ForNumber(o => o.Clear()
                    .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                   .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                   .IsGreaterThanOrEqualTo((string)Localizer.Get("IsGreaterThanOrEqualTo"))
                   .IsGreaterThan((string)Localizer.Get("IsGreaterThan"))
                   .IsLessThanOrEqualTo((string)Localizer.Get("IsLessThanOrEqualTo"))
                   .IsLessThan((string)Localizer.Get("IsLessThan"))
                );

                // Enum filters offer only equal and not equal.
                b.ForEnums(o => o.Clear()
                    .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                    .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                );
            }))
            .Groupable()
            .NoRecords(x => x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/plane-trip-international.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw((string)Localizer.Get("NoAbsenceRecord"))?.ToString() + "</span></div>"))
            .Pageable(i => i.Refresh(true).Info(true).Messages(m => m.Display(string.Format((string)Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
            .DataSource(dataSource => dataSource
                .Ajax()
                .Sort(sort => sort.Add("RequestDate").Descending())
                .Read(read => read.Action("_GetMine", "Leave").Data("mapFilter('MineGrid')"))
                .PageSize(5)
            )
            .Scrollable());

#line default
#line hidden
#nullable disable
            // Closes the wrappers. On load, the ready script hides the details row and the hide
            // toggle, leaving only the show toggle visible.
            WriteLiteral(@"
    </div>

</div>

<script>
    $(document).ready(function () {
        hide("".leave-details"");
        hide("".hide-leave-details"");
        if (");
#nullable restore
#line 213 "/Views/Leave/Mine.cshtml"
       // The session's notification count for the Mine tab is written as a number literal into the
       // script condition.
       Write(Context.Session.GetViewDataHelper().ViewData.Leave.MineTab.NotificationCount);

#line default
#line hidden
#nullable disable
            // When that count is above zero, markAsReadByTab is called with the fixed arguments 1
            // and 0 written below.
            WriteLiteral(" > 0) {\r\n            markAsReadByTab(");
#nullable restore
#line 214 "/Views/Leave/Mine.cshtml"
                       Write(1);

#line default
#line hidden
#nullable disable
            WriteLiteral(",");
#nullable restore
#line 214 "/Views/Leave/Mine.cshtml"
                                                           Write(0);

#line default
#line hidden
#nullable disable
            // The two handlers swap visibility, so exactly one toggle is visible at a time and the
            // details row is shown only alongside the hide toggle.
            WriteLiteral(@");
        }

        $("".show-leave-details"").on('click', function () {
            hide("".show-leave-details"");
            show("".leave-details"");
            show("".hide-leave-details"");
        });

        $("".hide-leave-details"").on('click', function () {
            hide("".hide-leave-details"");
            hide("".leave-details"");
            show("".show-leave-details"");
        });            
    });

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Razor fills properties marked RazorInject from dependency injection when the page is
        /// activated; the private setters are assigned there. Localizer supplies every label used
        /// on this page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds the Edit, AbsenceDocument and ApprovalGraph action URLs that are written into
        /// the scripts and templates.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to LeaveSummaryDTO, so the DisplayFor lambdas in this page are checked
        /// against that model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Absentee.LeaveSummaryDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
