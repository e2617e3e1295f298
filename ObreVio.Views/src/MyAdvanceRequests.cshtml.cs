/*
 * Renders the employee's own advance requests tab as an HTML fragment with no layout page: an
 * inline script, a "new request" button and a Kendo grid of AdvanceRequestDTO rows. Values known
 * on the server, such as URLs from Url.Action, localized labels and the session's notification
 * count, are written into the script text while rendering, so the browser's JavaScript holds them
 * as literals. The grid's column templates and filter widgets call the script's functions by name,
 * so the script must be written before the grid and the names must match on both sides. Rows are
 * loaded by Ajax from Finance/_GetMyAdvanceRequests, five per page.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewComponents;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using System.Security.Claims;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Domain.Finance;

    #line default
    #line hidden
    /// <summary>
    /// Each attribute pairs a SHA256 checksum with the view path it belongs to, this page and the
    /// shared _ViewImports.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"343dc55b1d38bc3c2f50946db930038de410a6fc44ee85d750ff6a4b3eed4043", @"/Views/Finance/MyAdvanceRequests.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Finance_MyAdvanceRequests : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Output is produced strictly in call order, so the alternating WriteLiteral and Write
        /// calls splice server values into the middle of script and markup text; moving a call
        /// moves its text.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // An empty Layout means no layout page wraps this output.
            Layout = string.Empty;

// Opens the script and leaves an if condition unfinished; the next Write supplies its left
// operand.
WriteLiteral("\r\n<script>\r\n    $(document).ready(function () {\r\n        if (");

#line 9 "/Views/Finance/MyAdvanceRequests.cshtml"
      // The count is written as a bare number, so a count of 3 yields "if (3 > 0)" and the tab is
      // marked read only when unread notifications exist.
      Write(Context.Session.GetViewDataHelper().ViewData.Finance.MyAdvanceRequestsTab.NotificationCount);

#line default
#line hidden
WriteLiteral(" > 0) {\r\n            markAsReadByTab(");

#line 10 "/Views/Finance/MyAdvanceRequests.cshtml"
                       // Casting the enums to int writes their numeric values as the two arguments
                       // of markAsReadByTab, tab marker first and sub-tab marker second.
                       Write((int)MenuMarkers.SubTab2);

#line default
#line hidden
WriteLiteral(",");

#line 10 "/Views/Finance/MyAdvanceRequests.cshtml"
                                               Write((int)SubTabMarkers.TwoTab_Finance_MyAdvanceRequests_TwoTab);

#line default
#line hidden
// getStatusHtml appends a badge suffix per status code, so status 2 yields "badge badge-danger"
// with the Rejected label; a status outside 0 to 4 matches no case and leaves the suffix empty and
// the label unset.
WriteLiteral(");\r\n        }\r\n    });\r\n    function getStatusHtml(status) {\r\n        var className = \"badge badge-\";\r\n        var statusDescription;\r\n\r\n        switch (status) {\r\n            case 0:\r\n                className += \"warning\";\r\n                statusDescription = \'");
#line 19 "/Views/Finance/MyAdvanceRequests.cshtml"
                                // Write HTML-encodes the localized label before it is placed
                                // inside the single-quoted JavaScript string.
                                Write((string)Localizer.Get("RequestCompleted"));

#line default
#line hidden
WriteLiteral("\';\r\n                break;\r\n            case 1:\r\n                className += \"info\";\r\n                statusDescription = \'");
#line 23 "/Views/Finance/MyAdvanceRequests.cshtml"
                                Write((string)Localizer.Get("Approved"));

#line default
#line hidden
WriteLiteral("\';\r\n                break;\r\n            case 2:\r\n                className += \"danger\";\r\n                statusDescription = \'");
#line 27 "/Views/Finance/MyAdvanceRequests.cshtml"
                                Write((string)Localizer.Get("Rejected"));

#line default
#line hidden
WriteLiteral("\';\r\n                break;\r\n            case 3:\r\n                className += \"success\";\r\n                statusDescription = \'");
#line 31 "/Views/Finance/MyAdvanceRequests.cshtml"
                                Write((string)Localizer.Get("Realized"));

#line default
#line hidden
WriteLiteral("\';\r\n                break;\r\n            case 4:\r\n                className += \"danger\";\r\n                statusDescription = \'");
#line 35 "/Views/Finance/MyAdvanceRequests.cshtml"
                                Write((string)Localizer.Get("Cancelled"));

#line default
#line hidden
// getActionIconsHtml offers edit and delete links only for status 0 and a details link for every
// other status. Each link calls HRPopup.Show with a popup id, a URL, a title and two numbers.
WriteLiteral("\';\r\n                break;\r\n        }\r\n\r\n        return \"<span class=\'\" + className + \"\'> \" + statusDescription + \"</span>\";\r\n    }\r\n\r\n    function getActionIconsHtml(code, status) {\r\n        if (status == 0) {\r\n            return \"<a href=\'javascript:\' onclick=\'HRPopup.Show(\\\"edit-advance-request\\\", \\\"\" + \'");
#line 45 "/Views/Finance/MyAdvanceRequests.cshtml"
                                                                          // The server writes the action path once; the
                                                                          // browser appends "?advanceRequestId=" and the row's
                                                                          // code, so code 42 opens the edit action with
                                                                          // advanceRequestId=42.
                                                                          Write(Url.Action("EditAdvanceRequest", "Finance"));

#line default
#line hidden
WriteLiteral("\' + \"?advanceRequestId=\" + code + \"\\\",\\\"");
#line 45 "/Views/Finance/MyAdvanceRequests.cshtml"
                                                                                                                                                                    Write((string)Localizer.Get("EditAdvanceRequest"));

#line default
#line hidden
// The delete popup is given an empty title string, unlike the edit and details popups.
WriteLiteral("\\\", 494, \\\"384\\\")\' > <i class=\\\"logo-pencil\\\"></i></a>\"\r\n                + \"<a href=\'javascript:\' onclick=\'HRPopup.Show(\\\"delete-advance-request\\\", \\\"\" + \'");
#line 46 "/Views/Finance/MyAdvanceRequests.cshtml"
Write(Url.Action("DeleteAdvanceRequest", "Finance"));

#line default
#line hidden
WriteLiteral("\' + \"?advanceRequestId=\" + code + \"\\\",\\\"\\\", 390, \\\"226\\\")\' > <i class=\\\"logo-bin-paper-1\\\"></i></a>\"\r\n        }\r\n        else {\r\n            return \"<a href=\'javascript:\' onclick=\'HRPopup.Show(\\\"advance-request-details\\\", \\\"\" + \'");
#line 49 "/Views/Finance/MyAdvanceRequests.cshtml"
Write(Url.Action("AdvanceRequestDetails", "Finance"));

#line default
#line hidden
WriteLiteral("\' + \"?advanceRequestId=\" + code +\"\\\",\\\"");
#line 49 "/Views/Finance/MyAdvanceRequests.cshtml"
                                                                                                                                                                   Write((string)Localizer.Get("AdvanceRequestDetails"));

#line default
#line hidden
// addNewAdvanceRequest is the click handler named by the button below.
WriteLiteral("\\\", 494, \\\"321\\\")\' > <i class=\\\"logo-information-circle\\\"></i></a>\";\r\n        }\r\n    }\r\n\r\n    function addNewAdvanceRequest() {\r\n        HRPopup.Show(\"add-advance-request\", \'");
#line 54 "/Views/Finance/MyAdvanceRequests.cshtml"
                                       Write(Url.Action("AddAdvanceRequest", "Finance"));

#line default
#line hidden
WriteLiteral("\', \"");
#line 54 "/Views/Finance/MyAdvanceRequests.cshtml"
                                                                                         Write((string)Localizer.Get("NewAdvanceRequest"));

#line default
#line hidden
// Kendo calls this filter UI callback with the Status column's filter element; it fills a dropdown
// from the status-filter action, with the localized placeholder.
WriteLiteral("\", 494, 370);\r\n    }\r\n\r\n    function advanceRequestStatusFilter(element) {\r\n        var dataSourceUrl = \'");
#line 58 "/Views/Finance/MyAdvanceRequests.cshtml"
                        Write(Url.Action("GetAdvanceRequestStatusFilter", "Finance"));

#line default
#line hidden
WriteLiteral("\';\r\n        initCustomGridColumnFilterDropDownList(element, dataSourceUrl, \'");
#line 59 "/Views/Finance/MyAdvanceRequests.cshtml"
                                                               // Html.Raw writes the placeholder without
                                                               // HTML-encoding, unlike the labels written by plain
                                                               // Write.
                                                               Write(Html.Raw((string)Localizer.Get("ChooseOption")));

#line default
#line hidden
// Same pattern as the status filter, but the options come from the currency lookup action.
WriteLiteral("\');\r\n    }\r\n\r\n     function currencyFilter(element) {\r\n        var dataSourceUrl = \'");
#line 63 "/Views/Finance/MyAdvanceRequests.cshtml"
                        Write(Url.Action("CurrencyLookUp", "Finance"));

#line default
#line hidden
WriteLiteral("\';\r\n        initCustomGridColumnFilterDropDownList(element, dataSourceUrl, \'");
#line 64 "/Views/Finance/MyAdvanceRequests.cshtml"
                                                               Write(Html.Raw((string)Localizer.Get("ChooseOption")));

#line default
#line hidden
WriteLiteral("\');\r\n    }\r\n\r\n</script>\r\n\r\n<div class=\"tabstrip-content-wrapper\">\r\n    ");
#line 69 "/Views/Finance/MyAdvanceRequests.cshtml"
// The button is rendered as an anchor. Its click event refers to addNewAdvanceRequest by name, so
// renaming either side breaks the button.
Write((Html.Kendo().Button()
      .Name("new-advance-request")
      .Tag("a")
      .Content(@"<i class='logo-add-circle-bold'></i> " + Localizer.Get("NewAdvanceRequest"))
      .HtmlAttributes(new { @class="k-primary k-button" })
      .Events(i => i.Click("addNewAdvanceRequest"))
));

#line default
#line hidden
WriteLiteral("\r\n\r\n    ");
#line 77 "/Views/Finance/MyAdvanceRequests.cshtml"
// The grid's Name is also passed as a literal to mapFilter in the Read data, so both must change
// together. The pager message formats the localized text with the literal strings "{0}", "{1}" and
// "{2}", keeping those placeholders for the pager to fill.
Write((Html.Kendo().Grid<AdvanceRequestDTO>()
      .Name("my-advance-requests-grid")
      .HtmlAttributes(new { @class="pt-4" })
      .Columns(columns =>
      {
          // Dates display as day.month.year, for example 05.03.2024.
          columns.Bound(c => c.RequestDate).Format("{0:dd.MM.yyyy}");
          columns.Bound(c => c.RequestedAmount);
          // The cell shows the row's CurrencyTypeDisplay text, but filtering works on the
          // RequestedCurrency value picked from currencyFilter's dropdown. Extra(false) allows one
          // condition, and Clear() limits its operators to equals and not equals.
          columns.Bound(c => c.RequestedCurrency).ClientTemplate("#=CurrencyTypeDisplay#").Sortable(false).Groupable(false)
          .Filterable(filterable => filterable
          .UI("currencyFilter").Extra(false)
          .Operators(operators => operators
              .ForNumber(configurator => configurator
                  .Clear()
                  .IsEqualTo(Localizer.Get("IsEqualTo"))
                  .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
              )
          ));
          columns.Bound(c => c.RequestedDate).Format("{0:dd.MM.yyyy}");
          // Status cells are rendered in the browser by getStatusHtml, and the Status column's
          // filter dropdown is built by advanceRequestStatusFilter.
          columns.Bound(c => c.Status).ClientTemplate("#=getStatusHtml(Status)#").Sortable(false).Groupable(false)
          .Filterable(filterable => filterable
          .UI("advanceRequestStatusFilter").Extra(false)
          .Operators(operators => operators
              .ForNumber(configurator => configurator
                  .Clear()
                  .IsEqualTo(Localizer.Get("IsEqualTo"))
                  .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
              )
          ));
          // The template passes both Code and Status because Status decides which icons appear and
          // Code goes into their URLs; the blank title leaves the header empty.
          columns.Bound(c => c.Code).Title(" ").Width(100).ClientTemplate("#=getActionIconsHtml(Code,Status)#").Filterable(false).Sortable(false)
          .HtmlAttributes(new { @class="action-grid-cell" });
      }).Groupable()
      .Sortable()
      .Filterable(i =>
      {
          // Each Clear() removes the default operators, so only the listed ones are offered, all
          // with localized labels. Date comparisons use the "After" and "Before" label keys in
          // place of greater and less.
          i.Operators(b =>
              b.ForString(o => o.Clear()
                    .IsEqualTo(Localizer.Get("IsEqualTo"))
                    .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                    .StartsWith(Localizer.Get("StartsWith"))
                    .EndsWith(Localizer.Get("EndsWith"))
                    .Contains(Localizer.Get("Contains"))
              )
              .ForDate(o => o.Clear()
                    .IsEqualTo(Localizer.Get("IsEqualTo"))
                    .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                    .IsGreaterThanOrEqualTo(Localizer.Get("IsAfterThanOrEqualTo"))
                    .IsGreaterThan(Localizer.Get("IsAfterThan"))
                    .IsLessThanOrEqualTo(Localizer.Get("IsBeforeThanOrEqualTo"))
                    .IsLessThan(Localizer.Get("IsBeforeThan"))
              )
              .ForNumber(o => o.Clear()
                    .IsEqualTo(Localizer.Get("IsEqualTo"))
                    .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                    .IsGreaterThanOrEqualTo(Localizer.Get("IsGreaterThanOrEqualTo"))
                    .IsGreaterThan(Localizer.Get("IsGreaterThan"))
                    .IsLessThanOrEqualTo(Localizer.Get("IsLessThanOrEqualTo"))
                    .IsLessThan(Localizer.Get("IsLessThan"))
              )
              .ForEnums(o => o.Clear()
                .IsEqualTo(Localizer.Get("IsEqualTo"))
                .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
              )
          );
      })
      .NoRecords(x => x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/accounting-bills.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw((string)Localizer.Get("NoAdvanceRecord"))?.ToString() + "</span></div>"))
      .Pageable(i => i.Refresh(true).Info(true).Messages(m => m.Display(String.Format((string)Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
      .DataSource(dataSource => dataSource
          .Ajax()
          .Read(read => read.Action("_GetMyAdvanceRequests", "Finance").Data("mapFilter('my-advance-requests-grid')"))
          .PageSize(5))
));

#line default
#line hidden
// Closes the wrapper div opened before the button.
WriteLiteral("\r\n\r\n</div>");
        }
        #pragma warning restore 1998
        #region Injected Services
        /// <summary>
        /// Injected through the RazorInject attribute. Localizer supplies every label on this page,
        /// and its Get results are cast to string before they are written.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Supplies every Finance action path written into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Used both for the Kendo builders and for Raw output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #endregion
    }
}
#pragma warning restore 1591
