/*
 * Renders the recruitment tab as an HTML fragment made of an inline script followed by a button
 * and a Kendo grid of RecruitmentDTO rows. Server values are written into the script as it is
 * built: enum codes as integers, localized labels and action URLs. This is so the client functions
 * compare against the same numbers the server uses. The grid's client templates, its filter UI and
 * the button's click handler call functions from that script by name, so the script must come
 * before the widgets. The grid fetches its rows by Ajax from the _GetMyRecruitmentRequests action
 * on the Organisation controller.
 */
#pragma checksum "/Views/Organisation/Recruitment.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "877b72eeb4ed5586619adf3448018dcceeef6beb8e8fc8af8eac6fcbde967c63"
namespace AspNetCore
{
    using Microsoft.AspNetCore.Html;
    using System.Buffers;
    using System.Dynamic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Net.Http.Headers;
    using System.Runtime.CompilerServices;
    using System.Security.Claims;
    using System.Security.Principal;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using System;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI.Models;
    using ObreVio.B2E.UI.TagHelpers;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio;
    using ObreVio.Lib;
    using ObreVio.Service.Client;
    using Microsoft.AspNetCore.Antiforgery;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Http.Authentication;
    using Microsoft.AspNetCore.Http.Features;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Localization;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Localization;
    using Microsoft.Extensions.Options;
    using Newtonsoft.Json;
    using ObreVio.B2E.UI;
    using ObreVio.Objects;
    using ObreVio.Objects.Domain.Common;
    using ObreVio.Objects.Domain.Recruitment;
    #line hidden
    /// <summary>
    /// Ties the class to the view source and the shared imports file by their SHA256 hashes, so the
    /// runtime can check which source text this class belongs to.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"877b72eeb4ed5586619adf3448018dcceeef6beb8e8fc8af8eac6fcbde967c63", @"/Views/Organisation/Recruitment.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Organisation_Recruitment : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly in document order by alternating fixed text with computed
        /// values, and never awaits anything. Each BeginContext/EndContext pair brackets one
        /// segment with its source offset, its length and whether it is literal text. For example,
        /// (108, 63, true) covers the 63 characters of script text that start at offset 108.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            #line 1 "/Views/Organisation/Recruitment.cshtml"
  
    Layout = "";

#line default
#line hidden
            // Opens the script block and a document-ready handler; the server value written next
            // becomes the left side of a JavaScript comparison.
            BeginContext(108, 63, true);
            WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        if (");
            EndContext();
            BeginContext(172, 90, false);
#line 6 "/Views/Organisation/Recruitment.cshtml"
       // The notification count for the recruitment tab is read from the session's view-data
       // helper and written as bare text into the if-condition. If it is greater than zero, the
       // page calls markAsReadByTab on load, passing the Mine tab code and the Comment
       // notification type code.
       Write(Context.Session.GetViewDataHelper().ViewData.Organisation.RecruitmentTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(262, 37, true);
            WriteLiteral(" > 0) {\r\n            markAsReadByTab(");
            EndContext();
            BeginContext(301, 23, false);
#line 7 "/Views/Organisation/Recruitment.cshtml"
                       // The enum is cast to int so that the client receives the numeric code and
                       // not the member name; the same pattern holds for every enum written below.
                       Write((int)NotificationTab.Mine);

#line default
#line hidden
            EndContext();
            BeginContext(325, 1, true);
            WriteLiteral(",");
            EndContext();
            BeginContext(328, 36, false);
#line 7 "/Views/Organisation/Recruitment.cshtml"
                                                  Write((int)NotificationsType.Comment);

#line default
#line hidden
            EndContext();
            BeginContext(365, 177, true);
            WriteLiteral(");\r\n        }\r\n    });\r\n    function getStatusHtml(status) {\r\n        var className = \"badge badge-\";\r\n        var statusDescription;\r\n\r\n        switch (status) {\r\n        case ");
            EndContext();
            BeginContext(544, 29, false);
#line 13 "/Views/Organisation/Recruitment.cshtml"
        // getStatusHtml maps only three status codes to a badge variant and label: Finalized gives
        // warning with RequestCompleted, Approved gives success, and Rejected gives danger. The
        // case labels are the server enum values written as integers.
        Write((int)RequestStatus.Finalized);

#line default
#line hidden
            EndContext();
            BeginContext(574, 73, true);
            WriteLiteral(":\r\n            className += \"warning\";\r\n            statusDescription = \'");
            EndContext();
            BeginContext(648, 40, false);
#line 15 "/Views/Organisation/Recruitment.cshtml"
                             // Write HTML-encodes the localized label before it lands inside the
                             // single-quoted JavaScript string.
                             Write((string)Localizer.Get("RequestCompleted"));

#line default
#line hidden
            EndContext();
            BeginContext(688, 37, true);
            WriteLiteral("\';\r\n            break;\r\n        case ");
            EndContext();
            BeginContext(727, 30, false);
#line 17 "/Views/Organisation/Recruitment.cshtml"
        Write((int)RequestStatus.Approved);

#line default
#line hidden
            EndContext();
            BeginContext(758, 73, true);
            WriteLiteral(":\r\n            className += \"success\";\r\n            statusDescription = \'");
            EndContext();
            BeginContext(832, 32, false);
#line 19 "/Views/Organisation/Recruitment.cshtml"
                             Write((string)Localizer.Get("Approved"));

#line default
#line hidden
            EndContext();
            BeginContext(864, 37, true);
            WriteLiteral("\';\r\n            break;\r\n        case ");
            EndContext();
            BeginContext(903, 30, false);
#line 21 "/Views/Organisation/Recruitment.cshtml"
        Write((int)RequestStatus.Rejected);

#line default
#line hidden
            EndContext();
            BeginContext(934, 72, true);
            WriteLiteral(":\r\n            className += \"danger\";\r\n            statusDescription = \'");
            EndContext();
            BeginContext(1007, 32, false);
#line 23 "/Views/Organisation/Recruitment.cshtml"
                             Write((string)Localizer.Get("Rejected"));

#line default
#line hidden
            EndContext();
            BeginContext(1039, 198, true);
            WriteLiteral("\';\r\n            break;\r\n        }\r\n        return \"<span class=\'\" + className + \"\'> \" + statusDescription + \"</span>\";\r\n    }\r\n\r\n    function getActionIconsHtml(id, status) {\r\n        if (status == ");
            EndContext();
            BeginContext(1239, 29, false);
#line 28 "/Views/Organisation/Recruitment.cshtml"
                 // getActionIconsHtml gives Finalized requests three links: edit, view and delete.
                 // Every other status gets only the view link. For id 7 the view link calls
                 // viewRecruitmentRequest(7).
                 Write((int)RequestStatus.Finalized);

#line default
#line hidden
            EndContext();
            BeginContext(1269, 352, true);
            WriteLiteral(") {\r\n            return \"<a href='javascript:' onclick='editRecruitmentRequest(\" + id + \")' ><i class=\\\"logo-pencil\\\"></i></a>\"\r\n                + \"<a href='javascript:' onclick='viewRecruitmentRequest(\" + id + \")' ><i class=\\\"logo-view\\\"></i></a>\"\r\n                + \"<a href='javascript:' onclick='HRPopup.Show(\\\"delete-recruitment-request\\\", \\\"\" + '");
            EndContext();
            BeginContext(1622, 54, false);
#line 31 "/Views/Organisation/Recruitment.cshtml"
              // The delete link opens an HRPopup whose URL is this action path with
              // ?recruitmentRequestId= and the row id appended on the client.
              Write(Url.Action("DeleteRecruitmentRequest", "Organisation"));

#line default
#line hidden
            EndContext();
            BeginContext(1676, 434, true);
            // viewRecruitmentRequest, editRecruitmentRequest and addRecruitmentRequest all show a
            // progress overlay on #recruitment-dynamic-content and then jQuery-load a server view
            // into it. That div wraps the button and grid below, so the loaded detail or form
            // replaces them in place.
            WriteLiteral("' + \"?recruitmentRequestId=\" + id + \"\\\",\\\"\\\", 440, \\\"226\\\")' > <i class=\\\"logo-bin-paper-1\\\"></i></a>\"\r\n        }\r\n        else {\r\n            return \"<a href='javascript:' onclick='viewRecruitmentRequest(\" + id + \")' ><i class=\\\"logo-view\\\"></i></a>\";\r\n        }\r\n    }\r\n\r\n    function viewRecruitmentRequest(id) {\r\n        kendo.ui.progress($('#recruitment-dynamic-content'), true);\r\n        $('#recruitment-dynamic-content').load('");
            EndContext();
            BeginContext(2111, 54, false);
#line 38 "/Views/Organisation/Recruitment.cshtml"
                                                            // The detail URL takes the request id as the
                                                            // recruitmentRequestId query parameter, the same key
                                                            // the edit and delete URLs use.
                                                            Write(Url.Action("RecruitmentRequestDetail", "Organisation"));

#line default
#line hidden
            EndContext();
            BeginContext(2165, 206, true);
            WriteLiteral("\' + \"?recruitmentRequestId=\" + id);\r\n    }\r\n\r\n    function editRecruitmentRequest(id) {\r\n        kendo.ui.progress($(\'#recruitment-dynamic-content\'), true);\r\n        $(\'#recruitment-dynamic-content\').load(\'");
            EndContext();
            BeginContext(2372, 52, false);
#line 43 "/Views/Organisation/Recruitment.cshtml"
                                                          Write(Url.Action("EditRecruitmentRequest", "Organisation"));

#line default
#line hidden
            EndContext();
            BeginContext(2424, 203, true);
            WriteLiteral("\' + \"?recruitmentRequestId=\" + id);\r\n    }\r\n\r\n    function addRecruitmentRequest() {\r\n        kendo.ui.progress($(\'#recruitment-dynamic-content\'), true);\r\n        $(\'#recruitment-dynamic-content\').load(\'");
            EndContext();
            BeginContext(2628, 48, false);
#line 48 "/Views/Organisation/Recruitment.cshtml"
                                                          // Adding a request loads the form with no query
                                                          // string, so there is no id, unlike the view and
                                                          // edit calls.
                                                          Write(Url.Action("RecruitmentRequest", "Organisation"));

#line default
#line hidden
            EndContext();
            BeginContext(2676, 99, true);
            WriteLiteral("\');\r\n    }\r\n\r\n    function recruitmentRequestStatusFilter(element) {\r\n        var dataSourceUrl = \'");
            EndContext();
            BeginContext(2776, 63, false);
#line 52 "/Views/Organisation/Recruitment.cshtml"
                         // The grid's status column names recruitmentRequestStatusFilter as its
                         // filter UI, so Kendo calls it with the filter input element. It fills a
                         // drop-down from the GetRecruitmentRequestStatusFilter action.
                         Write(Url.Action("GetRecruitmentRequestStatusFilter", "Organisation"));

#line default
#line hidden
            EndContext();
            BeginContext(2839, 76, true);
            WriteLiteral("\';\r\n        initCustomGridColumnFilterDropDownList(element, dataSourceUrl, \'");
            EndContext();
            BeginContext(2916, 46, false);
#line 53 "/Views/Organisation/Recruitment.cshtml"
                                                                  // Html.Raw writes the ChooseOption placeholder text
                                                                  // without HTML encoding, unlike the labels written
                                                                  // with plain Write above.
                                                                  Write(Html.Raw((string)Localizer.Get("ChooseOption")));

#line default
#line hidden
            EndContext();
            BeginContext(2962, 121, true);
            // Closes the script and opens #recruitment-dynamic-content, the container that the
            // load functions replace.
            WriteLiteral("\');\r\n    }\r\n\r\n</script>\r\n\r\n<div id=\"recruitment-dynamic-content\">\r\n    <div class=\"tabstrip-content-wrapper\">\r\n\r\n        ");
            EndContext();
            BeginContext(3085, 381, false);
#line 60 "/Views/Organisation/Recruitment.cshtml"
   // Renders the new-request button as an anchor with an icon and a localized label; its click
   // event names addRecruitmentRequest from the script above.
   Write(Html.Kendo().Button().Name("new-personal-request").Tag("a").Content("<i class='logo-add-circle-bold'></i> " + Localizer.Get("EmployeeRequest"))
            .HtmlAttributes(new{@class = "k-primary k-button"}).Events(i => {
    i.Click("addRecruitmentRequest");
}));

#line default
#line hidden
            EndContext();
            BeginContext(3467, 12, true);
            WriteLiteral("\r\n\r\n        ");
            EndContext();
            BeginContext(3481, 3956, false);
#line 63 "/Views/Organisation/Recruitment.cshtml"
    // The grid has eight columns and can be grouped, sorted and paged. Its Ajax read sends the
    // result of the client mapFilter call for this grid name as extra request data, and loads five
    // rows per page.
    Write(Html.Kendo().Grid<RecruitmentDTO>().Name("my-recruitment-requests-grid").HtmlAttributes(new{@class = "pt-4"}).Columns(columns => {
        // Dates are shown as day, month and four-digit year separated by dots; the requested start
        // date column uses the same format.
        columns.Bound(c => c.InsertDate).Title(Localizer.Get("RequestDate")).Format("{0:dd.MM.yyyy}").Width(200);
        columns.Bound(c => c.Position.Name).Title(Localizer.Get("Position")).Width(200);
        columns.Bound(c => c.PersonnelCount).Title(Localizer.Get("HowManyEmployee")).Width(130);
        columns.Bound(c => c.RequestReason.Name).Title(Localizer.Get("RecruitmentRequestReason")).Width(230);
        columns.Bound(c => c.WorkBeginDate).Title(Localizer.Get("RequestedDateOfWork")).Format("{0:dd.MM.yyyy}").Width(250);
        // The column is bound to StatusDisplay, but its cell is drawn from the numeric Status
        // field through getStatusHtml. Sorting and grouping are off for this column, and its
        // filter offers only equal and not-equal through the custom drop-down.
        columns.Bound(c => c.StatusDisplay).Title(Localizer.Get("RequestStatus")).ClientTemplate("#=getStatusHtml(Status)#").Sortable(false).Groupable(false).Filterable(filterable => {
            filterable.UI("recruitmentRequestStatusFilter").Extra(false).Operators(operators => operators.ForString(configurator => {
                configurator.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo"));
            }));
        }).Width(180);
        // The template writes an empty string when PerReqStatus is null, its Name is null, or
        // PerReqStatus equals an empty string; otherwise it writes the name.
        columns.Bound(c => c.PerReqStatus.Name).Title(Localizer.Get("ProcessTrackingStatus")).ClientTemplate("#if(PerReqStatus == null || PerReqStatus.Name == null || PerReqStatus == '') { #" + "#='' #" + "#} else { #" + "#=PerReqStatus.Name #" + "#} #").Width(230);
        // The header is a single space. The cell holds the icons from getActionIconsHtml, built
        // from the row's Id and Status, and this column has filtering and sorting turned off.
        columns.Bound(c => c.Id).Title(" ").ClientTemplate("#=getActionIconsHtml(Id,Status)#").Width(150).Filterable(false).Sortable(false)
        
        .HtmlAttributes(new{@class = "action-grid-cell"});
    }).Groupable().Sortable().Scrollable(s =>
    {
        // Scrolling is on with automatic height, and endless scrolling is off, so rows change only
        // through the pager.
        s.Enabled(true).Height("auto").Endless(false);
    }).Filterable(i =>
    {
        // Each operator list is cleared first, so only the operators named here appear, each with
        // a localized label. Date comparisons use the After and Before labels in place of Greater
        // and Less, and enum filters offer only equal and not-equal.
        i.Operators(b => b.ForString(o => o.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")).StartsWith(Localizer.Get("StartsWith")).EndsWith(Localizer.Get("EndsWith")).Contains(Localizer.Get("Contains"))).ForDate(o => o.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")).IsGreaterThanOrEqualTo(Localizer.Get("IsAfterThanOrEqualTo")).IsGreaterThan(Localizer.Get("IsAfterThan")).IsLessThanOrEqualTo(Localizer.Get("IsBeforeThanOrEqualTo")).IsLessThan(Localizer.Get("IsBeforeThan"))).ForNumber(o => o.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo")).IsGreaterThanOrEqualTo(Localizer.Get("IsGreaterThanOrEqualTo")).IsGreaterThan(Localizer.Get("IsGreaterThan")).IsLessThanOrEqualTo(Localizer.Get("IsLessThanOrEqualTo")).IsLessThan(Localizer.Get("IsLessThan"))).ForEnums(o => o.Clear().IsEqualTo(Localizer.Get("IsEqualTo")).IsNotEqualTo(Localizer.Get("IsNotEqualTo"))));
    })
    
    
    .NoRecords(x => x.Template
                (" <div id=\"my-recruitment-requests-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/hierarchy-5.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw(Localizer.Get("NoRecruitmentRequestRecord"))?.ToString() + "</span></div>")
            ).Pageable(p => p.Refresh(true).Info(true).Messages(m =>
    {
        // The literal tokens {0}, {1} and {2} are passed back in as the format arguments, so
        // string.Format keeps them in the localized text for the Kendo pager to fill with the
        // first row, last row and total count. For example, a localized "{0} - {1} of {2}" comes
        // out unchanged.
        m.Display(string.Format(Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"));
    
    })).DataSource(dataSource => dataSource.Ajax().Read(read => read.Action("_GetMyRecruitmentRequests", "Organisation").Data("mapFilter('my-recruitment-requests-grid')")).PageSize(5)))
;

#line default
#line hidden
            EndContext();
            BeginContext(7438, 20, true);
            // Closes the content wrapper and the dynamic container opened before the button.
            WriteLiteral("\r\n    </div>\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Supplies every localized label on the page through Get and is set when the page is
        /// activated.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Builds the action paths written into the script for loading, deleting and filtering
        /// requests.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Provides the Kendo widget builders and Raw output used when rendering the button and
        /// grid.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
