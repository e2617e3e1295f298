/*
 * Renders a fragment with no layout: a wrapper div holding a Kendo grid named MyTeamGrid, which
 * shows DebitSubEmployeeFormAllDTO rows. The rows come from an Ajax read of the _GetMyTeam action
 * of the Debit controller, not from the page model. The grid supports grouping, sorting, filtering
 * and paging. The injected Localizer supplies every filter operator label, the empty-grid text and
 * the pager message. Browser-side functions getDebitGridActionsHtml and mapFilter are called by
 * the grid's templates and read handler, so they must exist wherever this fragment is placed.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 2 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio;

#line default
#line hidden
#line 3 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 4 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 5 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 6 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 7 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 8 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Debit;

#line default
#line hidden
#line 9 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 10 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 11 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 12 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 13 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Lib;

#line default
#line hidden
#line 14 "E:\新 HR\trunk\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.Extensions;

#line default
#line hidden
    /// <summary>
    /// These SHA256 hashes tie the class to the view file and to the shared imports file, so the
    /// hosting runtime can detect a change in either.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"9798c0d018cd20d3bea66ccd25f93b7f9bbd0fd7926f85909cec48cc16fab31b", @"/Views/Debit/MyTeam.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Debit_MyTeam : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the opening div, the whole grid and the closing div, in that order; nothing is
        /// awaited, hence warning 1998 is suppressed.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 1 "E:\新 HR\trunk\ObreVio.Views\Views\Debit\MyTeam.cshtml"
  
    // An empty Layout means the response carries only this markup, without a layout page.
    Layout = string.Empty;

#line default
#line hidden
            // The div opened in this literal is closed by the final literal after the grid, so the
            // grid always renders inside it.
            BeginContext(35, 57, true);
            WriteLiteral("\r\n<div class=\"tabstrip-content-wrapper debit-list\">\r\n    ");
            EndContext();
            // Each read of the grid requests the next page from _GetMyTeam, ten rows at a time.
            // Before every read, the browser runs mapFilter('MyTeamGrid') and sends its result
            // with the request.
            BeginContext(94, 3192, false);
#line 6 "E:\新 HR\trunk\ObreVio.Views\Views\Debit\MyTeam.cshtml"
// The grid Name becomes the element id, and the same string is passed to mapFilter below, so a
// rename has to change both. Every filter operator list is cleared first, so only the listed
// operators appear, each labelled through a Localizer key; date filters reuse the greater/less
// operators under After/Before labels. The NoRecords template inserts the NoDebit text through
// Html.Raw, so it is not encoded.
Write((Html.Kendo().Grid<ObreVio.Objects.Domain.Debit.DebitSubEmployeeFormAllDTO>()
    .Name("MyTeamGrid")
    .Columns(columns =>
    {
        // Columns without a Title take their header from the bound property's metadata or name.
        columns.Bound(c => c.SubEmployeeNameSurname);
        columns.Bound(c => c.MaterialName);
        // This template runs in the browser for each row: an empty or null BeginDate shows an
        // empty cell, and any other value is parsed and shown as two-digit day, two-digit month
        // and four-digit year separated by dots.
        columns.Bound(c => c.BeginDate).ClientTemplate("#= BeginDate ? kendo.toString(kendo.parseDate(BeginDate), 'dd.MM.yyyy') : '' #");
        // Same rule for EndDate, so rows without an end date show a blank cell instead of an
        // error.
        columns.Bound(c => c.EndDate).ClientTemplate("#= EndDate ? kendo.toString(kendo.parseDate(EndDate), 'dd.MM.yyyy') : '' #");
        columns.Bound(c => c.Quantity);
        columns.Bound(c => c.ItemName);
        // The blank-titled action column is filled by getDebitGridActionsHtml with the row's
        // ItemId. It is fixed at 50 pixels, and filtering and sorting are turned off because the
        // cell does not show the raw ItemId.
        columns.Bound(c => c.ItemId).Title(" ").ClientTemplate("#=getDebitGridActionsHtml(ItemId)#").Width(50).Filterable(false).Sortable(false).HtmlAttributes(new { @class = "action-grid-cell" });
    })
    .Groupable()
    .Sortable()
    .Filterable(i => i.Operators(x => x.ForString(b => b.Clear()
            .IsEqualTo(Localizer.Get("IsEqualTo").ToString())
            .IsNotEqualTo(Localizer.Get("IsNotEqualTo").ToString())
            .StartsWith(Localizer.Get("StartsWith").ToString())
            .EndsWith(Localizer.Get("EndsWith").ToString())
            .Contains(Localizer.Get("Contains").ToString()))
        .ForDate(b => b.Clear()
            .IsEqualTo(Localizer.Get("IsEqualTo").ToString())
            .IsNotEqualTo(Localizer.Get("IsNotEqualTo").ToString())
            .IsGreaterThanOrEqualTo(Localizer.Get("IsAfterThanOrEqualTo").ToString())
            .IsGreaterThan(Localizer.Get("IsAfterThan").ToString())
            .IsLessThanOrEqualTo(Localizer.Get("IsBeforeThanOrEqualTo").ToString())
            .IsLessThan(Localizer.Get("IsBeforeThan").ToString()))
        .ForNumber(b => b.Clear()
            .IsEqualTo(Localizer.Get("IsEqualTo").ToString())
            .IsNotEqualTo(Localizer.Get("IsNotEqualTo").ToString())
            .IsGreaterThanOrEqualTo(Localizer.Get("IsGreaterThanOrEqualTo").ToString())
            .IsGreaterThan(Localizer.Get("IsGreaterThan").ToString())
            .IsLessThanOrEqualTo(Localizer.Get("IsLessThanOrEqualTo").ToString())
            .IsLessThan(Localizer.Get("IsLessThan").ToString()))
        .ForEnums(b => b.Clear()
            .IsEqualTo(Localizer.Get("IsEqualTo").ToString())
            .IsNotEqualTo(Localizer.Get("IsNotEqualTo").ToString())))
    )
    .NoRecords(x => x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/desktop-monitor-keyboard.svg\" type=\"image/svg+xml\"></object></br>" +
        $"<span>{Html.Raw(Localizer.Get("NoDebit"))}</span></div>"))
    .Pageable(i => i.Refresh(true).Info(true).Messages(m => m.Display(string.Format(Localizer.Get("GridInfoMessage").ToString(), "{0}", "{1}", "{2}"))))
    .DataSource(dataSource => dataSource
        .Ajax()
        .Read(read => read.Action("_GetMyTeam", "Debit").Data("mapFilter('MyTeamGrid')"))
            .PageSize(10)
)));

#line default
#line hidden
            // The pager text is built by formatting the localized GridInfoMessage with the literal
            // strings "{0}", "{1}" and "{2}", which puts those placeholders back. A message such
            // as "{0} - {1} of {2}" therefore reaches Kendo unchanged, and Kendo fills in the
            // first item, the last item and the total.
            EndContext();
            BeginContext(3287, 8, true);
            WriteLiteral("\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        #region Injected Properties
        /// <summary>
        /// The runtime sets these injected properties before ExecuteAsync runs. Localizer must be
        /// set before the grid is built, because every grid label is read from it.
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
        /// Html is typed to dynamic because the page model is dynamic. The grid's own row type
        /// comes from the generic argument given to Grid.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #endregion
    }
}
#pragma warning restore 1591
