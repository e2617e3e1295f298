/*
 * Renders a debit list as a page fragment: a wrapper div around a Kendo grid named MineGrid whose
 * rows are DebitFormAllDTO objects. The grid's columns, filter operators, empty-state markup and
 * pager text are set up on the server, and every label comes from the injected Localizer. Rows are
 * not in the page itself; the grid requests them over Ajax from the Debit controller's _GetMine
 * action, 10 per page. The injected properties at the end of the class are filled in before
 * ExecuteAsync runs, which is what lets Localizer and Html be used inside it.
 */
#pragma checksum "/Views/Debit/Mine.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "e5c5e8970e2c160a1514d27ab09b638bd2c488c82c3ec6b72c49e15add9e461d"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Razor;
    using System.Text.Encodings.Web;
    using System.Security.Claims;
    using System.Security.Principal;
    using Newtonsoft.Json;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using ObreVio.Resources;
    using Kendo.Mvc.UI.Fluent;
    #line 2 "/Views/Debit/Mine.cshtml"
    using System.Linq.Expressions;

    #line default
    #line hidden
    #line 44 "/Views/Debit/Mine.cshtml"
    using ObreVio.Objects.Domain.Debit;

    #line default
    #line hidden
#line 3 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc;

#line default
#line hidden
#line 4 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 5 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 6 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 7 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 8 "/Views/_ViewImports.cshtml"
    using ObreVio.Service.Client;

#line default
#line hidden
#line 9 "/Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain;

#line default
#line hidden
#line 15 "/Views/_ViewImports.cshtml"
    using Microsoft.Extensions.Localization;

#line default
#line hidden
#line 17 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 20 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 21 "/Views/_ViewImports.cshtml"
    using Microsoft.Extensions.Options;

#line default
#line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"e5c5e8970e2c160a1514d27ab09b638bd2c488c82c3ec6b72c49e15add9e461d", @"/Views/Debit/Mine.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Debit_Mine : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the opening markup, then the grid, then the closing markup, in that order. The
        /// method has no await, so warning 1998 is switched off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 2 "/Views/Debit/Mine.cshtml"
  
    // An empty Layout means no layout page wraps this output, so the response holds only the
    // fragment below.
    Layout = string.Empty;

#line default
#line hidden
            // Each BeginContext/EndContext pair brackets one write with a position, a length and a
            // flag for literal text. They are for Razor instrumentation and do not change the
            // output.
            BeginContext(35, 57, true);
            // Opens the wrapper div, which stays open until the final literal write closes it.
            WriteLiteral("\r\n<div class=\"tabstrip-content-wrapper debit-list\">\r\n    ");
            EndContext();
            BeginContext(94, 2721, false);
#line 30 "/Views/Debit/Mine.cshtml"
// The Kendo builder renders as HTML content, so Write emits the grid markup and its initialisation
// script without encoding them again.
Write(Html.Kendo().Grid<DebitFormAllDTO>()
                .Name("MineGrid")
                .Columns(columns =>
                {
                    columns.Bound(c => c.MaterialName);
                    // Both date columns display as day.month.year with two-digit day and month.
                    columns.Bound(c => c.BeginDate).Format("{0:dd.MM.yyyy}");
                    columns.Bound(c => c.EndDate).Format("{0:dd.MM.yyyy}");
                    columns.Bound(c => c.Quantity);
                    columns.Bound(c => c.ItemName);
                    // The ItemId value is not shown. The client-side getDebitGridActionsHtml
                    // builds each cell's action markup from it, and the header title is a single
                    // space so the column has no header text. Filtering and sorting are off for
                    // this column.
                    columns.Bound(c => c.ItemId).Title(" ").ClientTemplate("#=getDebitGridActionsHtml(ItemId)#").Width(50).Filterable(false).Sortable(false).HtmlAttributes(new { @class = "action-grid-cell" });
                })
                .Groupable()
                .Sortable()
                .Filterable(i => i.Operators(b =>
                {
                    // Clear() drops Kendo's default operators, so only the ones listed here
                    // appear, each with a localized label.
                    b.ForString(o => o.Clear()
                        .IsEqualTo(Localizer.Get("IsEqualTo"))
                        .IsNotEqualTo(Localizer.Get("IsNotEqualTo"))
                       .StartsWith(Localizer.Get("StartsWith"))
                       .EndsWith(Localizer.Get("EndsWith"))
                       .Contains(Localizer.Get("Contains")));

                    // Dates reuse the greater/less operators but take labels from the After/Before
                    // resource keys.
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

                    // Enum columns offer only equality checks.
                    b.ForEnums(o => o.Clear()
                        .IsEqualTo(Localizer.Get("IsEqualTo"))
                       .IsNotEqualTo(Localizer.Get("IsNotEqualTo")));
                })
                )
                 .NoRecords(x =>
                {
                    // Shown instead of rows when the read returns nothing. The message text comes
                    // from the NoDebit resource.
                    x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/desktop-monitor-keyboard.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw(Localizer.Get("NoDebit")) + "</span></div>");
                })
                .Pageable(i => i.Refresh(true).Info(true).Messages(m => m.Display(String.Format(Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
                .DataSource(dataSource => dataSource
                                                   .Ajax()
                                                   .Read(read =>
                                                   {
                                                       // Every page, sort, filter or group change calls
                                                       // _GetMine on Debit, adding whatever
                                                       // mapFilter('MineGrid') returns on the client. In
                                                       // the pager text above it, String.Format swaps {0},
                                                       // {1} and {2} in GridInfoMessage for themselves, so
                                                       // the placeholders survive for Kendo to fill. For
                                                       // example, "{0} - {1} of {2}" stays unchanged.
                                                       read.Action("_GetMine", "Debit")
                                                           .Data("mapFilter('MineGrid')");
                                                   }).PageSize(10)
                                                   ));

#line default
#line hidden
            EndContext();
            BeginContext(2816, 8, true);
            // Closes the wrapper div opened before the grid.
            WriteLiteral("\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Gives every grid label through Get(key). Like the other injected properties, the
        /// framework sets it after the page is created.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Used for both Kendo() and Raw in the grid definition.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
