/*
 * Renders a fragment listing the current user's education requests. First comes an inline script:
 * when the notification count held in session is above zero, it marks the tab's notifications as
 * read, and it defines popup launchers for new, edit, view, delete and cancel actions. Then come a
 * button that opens the new-request popup and a Kendo grid of EducationRequestGridDTO rows loaded
 * by Ajax. The grid's row templates call the script functions by name with each row's Code, so the
 * onclick names in the action column and the JavaScript function names must stay identical.
 */
namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.UI;
    using ObreVio.Lib.Helpers;
    using ObreVio.B2E.UI.Extensions;
    using Microsoft.AspNetCore.Html;
    using Microsoft.Extensions.Localization;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Objects.Domain.Education;
    #line 2 "../../Views/Education/MyEducationRequests.cshtml"
    
    #line default
    #line hidden
    #line 3 "../../Views/Education/MyEducationRequests.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    #line 4 "../../Views/Education/MyEducationRequests.cshtml"
    using System.Threading.Tasks;
    
    #line default
    #line hidden
    #line 5 "../../Views/Education/MyEducationRequests.cshtml"
    using Microsoft.AspNetCore.Mvc;
    
    #line default
    #line hidden
    #line 6 "../../Views/Education/MyEducationRequests.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;
    
    #line default
    #line hidden
    #line 7 "../../Views/Education/MyEducationRequests.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    #line default
    #line hidden
    #line 8 "../../Views/Education/MyEducationRequests.cshtml"
    using ObreVio.Lib.Helpers;
    
    #line default
    #line hidden
    #line 9 "../../Views/Education/MyEducationRequests.cshtml"
    
    #line default
    #line hidden
    #line 10 "../../Views/Education/MyEducationRequests.cshtml"
    using ObreVio.B2E.UI.Extensions;
    
    #line default
    #line hidden
    #line 11 "../../Views/Education/MyEducationRequests.cshtml"
    using Microsoft.AspNetCore.Html;
    
    #line default
    #line hidden
    #line 12 "../../Views/Education/MyEducationRequests.cshtml"
    using Microsoft.Extensions.Localization;
    
    #line default
    #line hidden
    #line 13 "../../Views/Education/MyEducationRequests.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;
    
    #line default
    #line hidden
    #line 14 "../../Views/Education/MyEducationRequests.cshtml"
    using ObreVio.Objects.Domain.Education;
    
    #line default
    #line hidden
    #line 15 "../../Views/Education/MyEducationRequests.cshtml"
    
    #line default
    #line hidden
    #line 16 "../../Views/Education/MyEducationRequests.cshtml"
    
    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"e71c845a906beef26c7c4aaa99ca79b9e6df86afd2b6b6e1f83b4c6c0dd1fbea", @"/Views/Education/MyEducationRequests.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_MyEducationRequests : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the output strictly top to bottom. Each BeginContext(position, length, isLiteral)
        /// and EndContext pair brackets one span: literal spans are written as-is, and the others
        /// go through Write, which HTML-encodes plain strings but passes IHtmlContent such as
        /// Html.Raw results and Kendo widgets through unchanged.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(117, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 19 "../../Views/Education/MyEducationRequests.cshtml"
  
    // An empty layout means no layout page wraps this output, so the response holds only the
    // script, the button and the grid markup.
    Layout = string.Empty;

#line default
#line hidden
            BeginContext(154, 59, true);
            // Opens a jQuery document-ready handler whose if-condition is completed by the value
            // written next.
            WriteLiteral("<script>\r\n    $(document).ready(function () {\r\n        if (");
            EndContext();
            BeginContext(214, 95, false);
#line 23 "../../Views/Education/MyEducationRequests.cshtml"
     // The count is read from view data kept in the session and written as the left side of the
     // comparison. A count of 3 yields "if (3 > 0)" and triggers the mark-as-read call. A count of
     // 0 skips it, so read calls happen only when there are notifications.
     Write(this.Context.Session.GetViewDataHelper().ViewData.Education.MyEducationRequestsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(309, 37, true);
            WriteLiteral(" > 0) {\r\n            markAsReadByTab(");
            EndContext();
            BeginContext(348, 25, false);
#line 24 "../../Views/Education/MyEducationRequests.cshtml"
                      // The enum is cast to int so the script receives a plain number; together
                      // with the next write this forms
                      // markAsReadByTab(approveValue,notificationValue).
                      Write((int)TabViewItemType.Approve);

#line default
#line hidden
            EndContext();
            BeginContext(374, 1, true);
            WriteLiteral(",");
            EndContext();
            BeginContext(377, 41, false);
#line 24 "../../Views/Education/MyEducationRequests.cshtml"
                                                    Write((int)TabViewNotificationType.Notification);

#line default
#line hidden
            EndContext();
            BeginContext(419, 104, true);
            // Closes the ready handler and begins addEducationRequest, which the Kendo button
            // below calls by this exact name.
            WriteLiteral(");\r\n        }\r\n    });\r\n    function addEducationRequest() {\r\n        HRPopup.Show(\"RequestEducation\", \'");
            EndContext();
            BeginContext(524, 43, false);
#line 27 "../../Views/Education/MyEducationRequests.cshtml"
                                            // The action URL is encoded and placed inside a
                                            // single-quoted JavaScript string as the popup's
                                            // second argument.
                                            Write(Url.Action("RequestEducation", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(567, 4, true);
            WriteLiteral("\', \'");
            EndContext();
            BeginContext(572, 53, false);
#line 27 "../../Views/Education/MyEducationRequests.cshtml"
                                                                                     // The localized title is written through Html.Raw,
                                                                                     // so it appears in the script unencoded, as the
                                                                                     // popup's third argument.
                                                                                     Write(Html.Raw(Localizer.Get("NewEducationRequest")));

#line default
#line hidden
            EndContext();
            BeginContext(625, 95, true);
            // Edit, View, Delete and Cancel all take a request code and append it on the client as
            // a "?code=" query string to a server-built action URL.
            WriteLiteral("\', 500, 450);\r\n    }\r\n    function Edit(code) {\r\n        HRPopup.Show(\"EditEducationRequest\", \'");
            EndContext();
            BeginContext(721, 47, false);
#line 30 "../../Views/Education/MyEducationRequests.cshtml"
                                             Write(Url.Action("EditEducationRequest", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(768, 22, true);
            // Joins the server-built URL with the client-side code, so each row opens the edit
            // popup for its own request.
            WriteLiteral("\' + \"?code=\" + code, \'");
            EndContext();
            BeginContext(791, 38, false);
#line 30 "../../Views/Education/MyEducationRequests.cshtml"
                                                                                                           Write(Html.Raw(Localizer.Get("Edit")));

#line default
#line hidden
            EndContext();
            BeginContext(829, 95, true);
            // View uses a smaller popup than the add and edit popups, 480 by 300 instead of 500 by
            // 450, passed as the last two arguments.
            WriteLiteral("\', 500, 450);\r\n    }\r\n    function View(code) {\r\n        HRPopup.Show(\"ViewEducationRequest\", \'");
            EndContext();
            BeginContext(925, 47, false);
#line 33 "../../Views/Education/MyEducationRequests.cshtml"
                                            Write(Url.Action("ViewEducationRequest", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(972, 22, true);
            WriteLiteral("\' + \"?code=\" + code, \'");
            EndContext();
            BeginContext(995, 38, false);
#line 33 "../../Views/Education/MyEducationRequests.cshtml"
                                                                                                          Write(Html.Raw(Localizer.Get("View")));

#line default
#line hidden
            EndContext();
            BeginContext(1033, 99, true);
            // Delete begins here; unlike the other launchers it passes an empty string as its
            // third argument instead of a localized title.
            WriteLiteral("\', 480, 300);\r\n    }\r\n    function Delete(code) {\r\n        HRPopup.Show(\"DeleteEducationRequest\", \'");
            EndContext();
            BeginContext(1133, 49, false);
#line 36 "../../Views/Education/MyEducationRequests.cshtml"
                                               Write(Url.Action("DeleteEducationRequest", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(1182, 136, true);
            // Finishes Delete with its fixed 390 and 226 arguments and begins Cancel, which opens
            // the participation-cancel action.
            WriteLiteral("\' + \"?code=\" + code, \'\', 390, 226);\r\n    }\r\n    function Cancel(code) {\r\n        HRPopup.Show(\"CancelMyEducationRequestParticipation\", \'");
            EndContext();
            BeginContext(1319, 64, false);
#line 39 "../../Views/Education/MyEducationRequests.cshtml"
                                                           Write(Url.Action("CancelMyEducationRequestParticipation", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(1383, 22, true);
            WriteLiteral("\' + \"?code=\" + code, \'");
            EndContext();
            BeginContext(1406, 45, false);
#line 39 "../../Views/Education/MyEducationRequests.cshtml"
                                                                                                                                         // The "ICanNotJoin" text serves as the Cancel popup
                                                                                                                                         // title, matching the rotate icon that the action
                                                                                                                                         // column shows for pending and approved requests.
                                                                                                                                         Write(Html.Raw(Localizer.Get("ICanNotJoin")));

#line default
#line hidden
            EndContext();
            BeginContext(1451, 150, true);
            // Ends the script and opens the wrapper and the top row that holds the add button.
            WriteLiteral("\', 500, 226);\r\n    }\r\n\r\n</script>\r\n\r\n<div class=\"tabstrip-content-wrapper\">\r\n    <div class=\"row\">\r\n        <div class=\"col-lg-12 mb-3\">\r\n            ");
            EndContext();
            BeginContext(1603, 315, false);
#line 46 "../../Views/Education/MyEducationRequests.cshtml"
       // The button's click event names the script function addEducationRequest, so renaming
       // either side breaks the link. Its content puts an icon element before the localized label.
       Write(Html.Kendo()
        .Button()
        .Name("addEducationRequest")
        .HtmlAttributes(new { type = "submit", @class = "k-primary" })
        .Content("<i class='logo-add-circle-bold'></i>" + Localizer.Get("NewEducationRequest"))
        .Events(i => i.Click("addEducationRequest"))
        );

#line default
#line hidden
            EndContext();
            BeginContext(1919, 36, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n\r\n    ");
            EndContext();
            BeginContext(1957, 5329, false);
#line 53 "../../Views/Education/MyEducationRequests.cshtml"
// The grid's name is also passed to mapFilter in the read request's Data, so both must change
// together. Rows come from the Education controller's _GetMyEducationRequests action five per
// page. Sorting, grouping and filtering are enabled, with each operator list cleared and rebuilt
// from localized labels. The pager message is formatted with the literal strings "{0}", "{1}" and
// "{2}", which puts Kendo's own placeholders back into the localized text. A translation that uses
// a {3} placeholder would throw a FormatException. When there are no rows, the grid shows an SVG
// image and a localized message.
Write(Html.Kendo().Grid<EducationRequestGridDTO>()
    .Name("EducationReqGrid")
    .Columns(columns =>
    {
        // Each text column gets a localized header and a fixed width; the cast to string is needed
        // because Title expects a string.
        columns.Bound(o => o.Name).Title((string)Localizer.Get("EducationName")).Width(200);
        columns.Bound(o => o.EducationDescription).Title((string)Localizer.Get("Description")).Width(200);
        columns.Bound(c => c.RequestReason).Title((string)Localizer.Get("RequestReason")).Width(200);
        // The template shows begin and end dates as dd.MM.yyyy joined by " - ", and a null date
        // prints nothing. If only the begin date is set, the cell shows that date followed by " -
        // " and no end date.
        columns.Bound(o => o.PlanRequestBegin).Title((string)Localizer.Get("RequestDate")).ClientTemplate("# if(PlanRequestBegin!=null) { #  #=kendo.toString(PlanRequestBegin,'dd.MM.yyyy')# # } else { #  # }# -  # if(PlanRequestEnd!=null) { #  #=kendo.toString(PlanRequestEnd,'dd.MM.yyyy')# # } else { #  # }#").Width(300).Format("{0:dd.MM.yyyy}");
        // HrConfirmation picks the badge: 0 gives warning, 1 gives success, and any other value
        // gives danger, with HrConfirmationDisplay as the text. Sorting is off for this column.
        // Filtering uses the client function hrConfirmationFilter for its input and offers only
        // equal and not-equal, with Extra(false) allowing a single condition.
        columns.Bound(c => c.HrConfirmationDisplay).Title((string)Localizer.Get("RequestStatus")).ClientTemplate("<span  class='#if(HrConfirmation==0) { #badge badge-warning# } else if(HrConfirmation==1) { # badge badge-success # } else {# badge badge-danger # } #'> #=HrConfirmationDisplay #</span>")
                                                .Sortable(false).Filterable(filterable =>
                                                filterable
                                                .UI("hrConfirmationFilter")
                                                .Extra(false)
                                                .Operators(operators => operators
                                                    .ForString(configurator => configurator.Clear()
                                                        .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                                                        .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))

                                                    )
                                                )

                                                );
        // The actions depend on HrConfirmation: 0 shows Cancel, Edit and Delete; 1 shows Cancel
        // and View; any other value shows only View. Code is inserted unquoted into each onclick
        // call, so the script functions receive it as a bare argument.
        columns.Bound(c => c.Code).Title(" ")
                    .ClientTemplate("#if(HrConfirmation==0 ) { # <a  href='javascript:' onclick='Cancel(#=Code#)'> <i class=\"logo-rotate-forward\"></i></a> <a  href='javascript:' onclick='Edit(#=Code#)'> <i class=\"logo-pencil\"></i></a> <a  href='javascript:' onclick='Delete(#=Code#)'> <i class=\"logo-bin-paper-1\"></i></a> #} else if(HrConfirmation==1) {# <a  href='javascript:' onclick='Cancel(#=Code#)'> <i class=\"logo-rotate-forward\"></i></a> <a  href='javascript:' onclick='View(#=Code#)'> <i class=\"logo-view\"></i></a> #} else {# <a  href='javascript:' onclick='View(#=Code#)'> <i class=\"logo-view\"></i></a> #}#")
                    
        .Width(100).Filterable(false).Sortable(false)
            .HtmlAttributes(new { @class = "action-grid-cell" });
    })
    .Groupable()
    .Sortable()
    .Filterable(i => i
        .Operators(b => b
            .ForString(o => o.Clear()
                .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                .StartsWith((string)Localizer.Get("StartsWith"))
                .EndsWith((string)Localizer.Get("EndsWith"))
                .Contains((string)Localizer.Get("Contains")))
            .ForDate(o => o.Clear()
                .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                .IsGreaterThanOrEqualTo((string)Localizer.Get("IsAfterThanOrEqualTo"))
                .IsGreaterThan((string)Localizer.Get("IsAfterThan"))
                .IsLessThanOrEqualTo((string)Localizer.Get("IsBeforeThanOrEqualTo"))
                .IsLessThan((string)Localizer.Get("IsBeforeThan")))
            .ForNumber(o => o.Clear()
                .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                .IsGreaterThanOrEqualTo((string)Localizer.Get("IsGreaterThanOrEqualTo"))
                .IsGreaterThan((string)Localizer.Get("IsGreaterThan"))
                .IsLessThanOrEqualTo((string)Localizer.Get("IsLessThanOrEqualTo"))
                .IsLessThan((string)Localizer.Get("IsLessThan")))
            .ForEnums(o => o.Clear()
                .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo")))
                     
        )
    )
    .NoRecords(x => { x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/book-close-bookmark-1.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw(Localizer.Get("NoEducationRecord"))?.ToString() + "</span></div>"); })
    .Pageable(i => i.Refresh(true).Info(true).Messages(m => m.Display(string.Format((string)Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
    .DataSource(dataSource => dataSource
        .Ajax()
        .Read(read => read.Action("_GetMyEducationRequests", "Education").Data(@"mapFilter('EducationReqGrid')"))
        .PageSize(5)));

#line default
#line hidden
            EndContext();
            BeginContext(7287, 12, true);
            // Closes the wrapper div opened before the button row.
            WriteLiteral("\r\n</div>\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected localization service that supplies every visible label, popup title and filter
        /// operator name on the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper that builds the five popup action URLs written into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper that creates the Kendo button and grid and supplies Html.Raw for
        /// the unencoded titles and the empty-grid message.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
