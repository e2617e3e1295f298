/*
 * Renders a page fragment with an inline script and a Kendo grid of EmployeeEducationDTO rows,
 * which are read by Ajax from the Education controller's _MyAttendedEducations action and shown
 * five per page. The script defines internalExternalFilter, which the grid's
 * InternalExternalDisplay column names as its filter UI, so the two names must stay in step.
 * ExecuteAsync writes everything in source order and reads the injected Localizer, Url and Html
 * properties, so these must be set before it runs.
 */
namespace AspNetCore
{
    using System;
    using Microsoft.AspNetCore.Mvc;
    using Kendo.Mvc.UI;
    #pragma warning disable 1591

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"0006bddc2af339f2bf28b982ac1c35f06519f596e5aef711b242ae32869893ff", @"/Views/Education/MyAttendedEducations.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_MyAttendedEducations : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Nothing here is awaited, so the method runs to completion synchronously and the 1998
        /// warning is suppressed around it.
        /// </summary>
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
#line 2 "C:\!PROJECTS\b2eUI\ObreVio\Views\Education\MyAttendedEducations.cshtml"
  
    // An empty Layout renders this view without a wrapping layout page, so the output is only the
    // script and the grid.
    Layout = string.Empty;

#line default
#line hidden
            BeginContext(108, 89, true);
            // This literal leaves a single-quoted JavaScript string open. The URL written next
            // becomes its value, and the following literal closes it, so these three writes must
            // stay together and in order.
            WriteLiteral("\r\n<script>\r\n    function internalExternalFilter(element) {\r\n        var dataSourceUrl = \'");
            EndContext();
            BeginContext(198, 120, false);
#line 7 "C:\!PROJECTS\b2eUI\ObreVio\Views\Education\MyAttendedEducations.cshtml"
                       // Passes the enum's full type name as typeName so the Common action knows
                       // which enum to build the filter's select list from.
                       Write(Url.Action("GetEnumSelectListForGridFilter", "Common", new { typeName = typeof(ObreVio.Objects.Enums.InternalExternalEnum).FullName }));

#line default
#line hidden
            EndContext();
            BeginContext(318, 76, true);
            WriteLiteral("\';\r\n        initCustomGridColumnFilterDropDownList(element, dataSourceUrl, \'");
            EndContext();
            BeginContext(395, 46, false);
#line 8 "C:\!PROJECTS\b2eUI\ObreVio\Views\Education\MyAttendedEducations.cshtml"
                                                                  // Html.Raw writes the localized ChooseOption text
                                                                  // without HTML encoding, as the argument to
                                                                  // initCustomGridColumnFilterDropDownList.
                                                                  Write(Html.Raw(Localizer.Get("ChooseOption")));

#line default
#line hidden
            EndContext();
            BeginContext(441, 25, true);
            WriteLiteral("\');\r\n    }\r\n</script>\r\n\r\n");
            EndContext();
            BeginContext(468, 2945, false);
#line 12 "C:\!PROJECTS\b2eUI\ObreVio\Views\Education\MyAttendedEducations.cshtml"
// The grid-wide Filterable block clears Kendo's default operator lists and adds back only the
// listed ones, each with a localized label. Date greater/less operators use the IsAfter/IsBefore
// keys. The pager text is passed through String.Format with "{0}", "{1}", "{2}" as arguments, so
// the localized message keeps those placeholders for Kendo to fill. The read call adds data from
// mapFilter('MyAttendedEducationsGrid'), whose argument matches the grid's Name.
Write(Html.Kendo().Grid<ObreVio.Objects.Domain.Education.EmployeeEducationDTO>()
      .Name("MyAttendedEducationsGrid")
      .Columns(columns =>
      {
          columns.Bound(o => o.Education.Name);
          columns.Bound(o => o.Education.EducationPurpose);
          // Sorting is off for this column. Its filter uses the custom internalExternalFilter UI,
          // allows a single condition (Extra(false)), and offers only equal and not-equal
          // operators.
          columns.Bound(c => c.Education.InternalExternalDisplay).Sortable(false).Filterable(filterable => filterable
              .UI("internalExternalFilter")
              .Extra(false)
              .Operators(operators => operators
                  .ForString(configurator => configurator.Clear()
                      .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                      .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo")))));
          // Bound with default settings, so the grid-wide number filter operators apply.
          columns.Bound(c => c.AfterEducationScore);
          // Shown as a two-digit day and month with a four-digit year, separated by dots. The same
          // format is used for EndEducationDate below.
          columns.Bound(c => c.EducationDate).Format("{0:dd.MM.yyyy}");
          columns.Bound(c => c.EndEducationDate).Format("{0:dd.MM.yyyy}");
      })
      .Groupable()
      .Sortable()
      .Filterable(i => i
          .Operators(b => b
              .ForString(o => o
                  .Clear()
                  .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                  .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                  .StartsWith((string)Localizer.Get("StartsWith"))
                  .EndsWith((string)Localizer.Get("EndsWith"))
                  .Contains((string)Localizer.Get("Contains")))
              .ForDate(o => o
                  .Clear()
                  .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                  .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                  .IsGreaterThanOrEqualTo((string)Localizer.Get("IsAfterThanOrEqualTo"))
                  .IsGreaterThan((string)Localizer.Get("IsAfterThan"))
                  .IsLessThanOrEqualTo((string)Localizer.Get("IsBeforeThanOrEqualTo"))
                  .IsLessThan((string)Localizer.Get("IsBeforeThan")))
              .ForNumber(o => o
                  .Clear()
                  .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                  .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo"))
                  .IsGreaterThanOrEqualTo((string)Localizer.Get("IsGreaterThanOrEqualTo"))
                  .IsGreaterThan((string)Localizer.Get("IsGreaterThan"))
                  .IsLessThanOrEqualTo((string)Localizer.Get("IsLessThanOrEqualTo"))
                  .IsLessThan((string)Localizer.Get("IsLessThan")))
              .ForEnums(o => o
                  .Clear()
                  .IsEqualTo((string)Localizer.Get("IsEqualTo"))
                  .IsNotEqualTo((string)Localizer.Get("IsNotEqualTo")))))
      .NoRecords(x => x
          .Template(" <div id=\"my-debit-nodata\" class=\"no-data-grid\"><object data=\"../images/vector/book-close-bookmark-1.svg\" type=\"image/svg+xml\"></object></br><span>" + Html.Raw(Localizer.Get("NoEducationRecord")) + "</span></div>"))
      .Pageable(i => i
          .Refresh(true)
          .Info(true)
          .Messages(m => m
              .Display(String.Format((string)Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
      .DataSource(dataSource => dataSource
          .Ajax()
          .Read(read => read.Action("_MyAttendedEducations", "Education").Data("mapFilter('MyAttendedEducationsGrid')"))
          .PageSize(5)));

#line default
#line hidden
            EndContext();
            BeginContext(3414, 4, true);
            WriteLiteral("\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Supplies every localized string in the view; its Get results are cast to string wherever
        /// the Kendo configurators need a string label.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Used to build the filter data source URL written into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The view declares no model, so the helper is typed on dynamic; the Kendo() grid builder
        /// is reached through it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
