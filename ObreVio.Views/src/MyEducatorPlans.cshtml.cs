/*
 * Renders, with no layout, a Kendo grid of EducatorPlanGridDTO rows that supports grouping,
 * sorting, filtering and paging. The grid reads its data by Ajax from the _MyEducatorPlans action
 * of the Education controller, five rows per page. Each read sends extra parameters returned by
 * the client-side mapFilter function, called with the grid's name. The filter operator lists, the
 * pager text and the empty-grid message all take their wording from the injected localizer. The
 * grid name given to Name and the one passed to mapFilter must stay equal for the read parameters
 * to match this grid.
 */
#pragma checksum "C:\Projects\obrevio.dotnetcore\obrevio.dotnetcore\obrevio\Views\Education\MyEducatorPlans.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "a9003c56df2d7a5988ae49d2b393ca25c2dc35ee68b595ee50cb40db9b531bca"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    #line 1 "C:\Projects\obrevio.dotnetcore\obrevio.dotnetcore\obrevio\Views\Education\MyEducatorPlans.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a9003c56df2d7a5988ae49d2b393ca25c2dc35ee68b595ee50cb40db9b531bca", @"/Views/Education/MyEducatorPlans.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_MyEducatorPlans : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // An empty layout returns just the grid markup and script, so the output can be
            // inserted into another page's container.
            Layout = string.Empty;

            WriteLiteral("\r\n");
            // When a read returns no rows, the NoRecords template shows an image and a localized
            // message. Html.Raw inserts that text as HTML, so any markup in the resource string is
            // rendered rather than shown as text.
            Write(Html.Kendo()
            .Grid<ObreVio.Objects.Domain.Education.EducatorPlanGridDTO>()
            .Name(@"MyEducatorPlansGrid")
            .Columns(columns =>
            {
                // Name and EducationPurpose use the grid's default column settings, so they can be
                // filtered, sorted and grouped.
                columns.Bound(o => o.Name);
                columns.Bound(o => o.EducationPurpose);
                // The duration column is fixed at 200 pixels and takes no part in filtering,
                // sorting or grouping.
                columns.Bound(c => c.DurationWithType)
                .Width(200)
                .Filterable(false)
                .Sortable(false)
                .Groupable(false);
                // Both date columns use the dd.MM.yyyy format. Day 5 of month 3 shows as 05.03,
                // followed by the four-digit year.
                columns.Bound(o => o.PlanBeginDate)
                .Format("{0:dd.MM.yyyy}");
                columns.Bound(c => c.PlanEndDate)
                .Format("{0:dd.MM.yyyy}");
            })
            .Groupable()
            .Sortable()
            .Filterable(i => i.Operators(b =>
            {

                // Each Clear() removes Kendo's default operators, so only the listed ones appear
                // for that type. Date greater/less operators use the After/Before resource keys,
                // while number operators use the GreaterThan/LessThan keys.
                b.ForString(o => o.Clear()
                    .IsEqualTo(Localizer.Get(@"IsEqualTo"))
                    .IsNotEqualTo(Localizer.Get(@"IsNotEqualTo"))
                    .StartsWith(Localizer.Get(@"StartsWith"))
                    .EndsWith(Localizer.Get(@"EndsWith"))
                    .Contains(Localizer.Get(@"Contains")))
                    .ForDate(o => o.Clear()
                    .IsEqualTo(Localizer.Get(@"IsEqualTo"))
                    .IsNotEqualTo(Localizer.Get(@"IsNotEqualTo"))
                    .IsGreaterThanOrEqualTo(Localizer.Get(@"IsAfterThanOrEqualTo"))
                    .IsGreaterThan(Localizer.Get(@"IsAfterThan"))
                    .IsLessThanOrEqualTo(Localizer.Get(@"IsBeforeThanOrEqualTo"))
                    .IsLessThan(Localizer.Get(@"IsBeforeThan")))
                    .ForNumber(o => o.Clear()
                    .IsEqualTo(Localizer.Get(@"IsEqualTo"))
                    .IsNotEqualTo(Localizer.Get(@"IsNotEqualTo"))
                     .IsGreaterThanOrEqualTo(Localizer.Get(@"IsGreaterThanOrEqualTo"))
                    .IsGreaterThan(Localizer.Get(@"IsGreaterThan"))
                    .IsLessThanOrEqualTo(Localizer.Get(@"IsLessThanOrEqualTo"))
                    .IsLessThan(Localizer.Get(@"IsLessThan")))
                    .ForEnums(o => o.Clear()
                    .IsEqualTo(Localizer.Get(@"IsEqualTo"))
                    .IsNotEqualTo(Localizer.Get(@"IsNotEqualTo")));

            }))
            .NoRecords(x => x.Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/book-close-bookmark-1.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw(Localizer.Get(@"NoEducationRecord"))?.ToString() +
            "</span></div>"))
            .Pageable(i => i.Refresh(true)
                    .Info(true)
                    .Messages(m =>
                    {
                        // string.Format puts the literal texts {0}, {1} and {2} back into the
                        // localized message, so Kendo can fill them later with the first item,
                        // last item and total count. For example, "{0} - {1} of {2}" stays
                        // unchanged until the pager renders it.
                        m.Display(string.Format(Localizer.Get(@"GridInfoMessage"), "{0}", "{1}", "{2}"));
                    })
            )
            .DataSource(dataSource => dataSource
                .Ajax()
                .Read(read => read
                    .Action(@"_MyEducatorPlans", "Education")
                    .Data(@"mapFilter('MyEducatorPlansGrid')")
                )
                .PageSize(5)
            )
        );
            // A trailing line break is written after the grid's markup.
            WriteLiteral("\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Razor injects these before rendering. Localizer and Html are used to build the grid, and
        /// the rest are not used in this view.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
