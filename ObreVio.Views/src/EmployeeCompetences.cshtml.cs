/*
 * Renders the current user's competences as a page fragment: a localized heading, a Kendo grid of
 * EmployeeCompetenceDTO rows, and a script function for a detail popup. ExecuteAsync writes the
 * markup in order and hands ConfigureColumns and ConfigurePageable to the grid builder as
 * delegates. The grid fetches its rows by Ajax from the PersonalInformation controller's
 * _GetEmployeeCompetence action, 50 per page. Each row's info link calls ViewEmployeeCompetence,
 * which opens the ViewCompetence action for that code. The injected properties must be set before
 * ExecuteAsync runs.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc;
    using Kendo.Mvc.UI;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"8c1674d8ee0db2722f8eabb2f62dc48e351d5825e22a2a5c0823403d7ed093d7", @"/Views/PersonalInformation/EmployeeCompetences.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_PersonalInformation_EmployeeCompetences : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
void ConfigureColumns(Kendo.Mvc.UI.Fluent.GridColumnFactory<ObreVio.Objects.Domain.Employee.EmployeeCompetenceDTO> columns) {
#line 17 "/Views/PersonalInformation/EmployeeCompetences.cshtml"
                                                       
    // The template runs in the browser: a present BeginDate is parsed and shown as dd.MM.yyyy, and
    // an empty one shows an empty cell.
    columns.Bound(c => c.BeginDate).Title(Localizer.Get("BeginDate")).HtmlAttributes(new { @class = "position-competence-grid-item" }).ClientTemplate("#= BeginDate ? kendo.toString(kendo.parseDate(BeginDate), 'dd.MM.yyyy') : '' #").Width(200);
    columns.Bound(c => c.EndDate).Title(Localizer.Get("EndDate")).HtmlAttributes(new { @class = "position-competence-grid-item" }).ClientTemplate("#= EndDate ? kendo.toString(kendo.parseDate(EndDate), 'dd.MM.yyyy') : '' #").Width(200);
    // Binds to a nested path, so each row's Competence and its Quality must be present in the data
    // for this column to show a value.
    columns.Bound(c => c.Competence.Quality.Name).Title(Localizer.Get("Qualification")).HtmlAttributes(new { @class = "position-competence-grid-item" }).Width(200);
    columns.Bound(c => c.Competence.Name).Title(Localizer.Get("CompetenceValue")).HtmlAttributes(new { @class = "position-competence-grid-item" }).Width(200);
    columns.Bound(c => c.Competence.ShortDescription).Title(Localizer.Get("Description")).HtmlAttributes(new { @class = "position-competence-grid-item grid-text-description" }).Width(200);
    columns.Bound(c => c.Competence.LongDescription).Title(Localizer.Get("Detail")).HtmlAttributes(new { @class = "position-competence-grid-item grid-text-description" }).Width(200);
    // Shows an info icon instead of the code. It calls the ViewEmployeeCompetence function written
    // at the end of the page, with the code as a bare script argument. Filtering and sorting are
    // off because the cell shows no data.
    columns.Bound(c => c.CompetenceCode).Title(" ").ClientTemplate("<a href='javascript:' onclick='ViewEmployeeCompetence(#= CompetenceCode #)'> <i class=\"logo-information-circle\"></i></a>").Width(100).Filterable(false).Sortable(false).HtmlAttributes(new { @class = "action-grid-cell" });

#line default
#line hidden
        }
#line 28 "/Views/PersonalInformation/EmployeeCompetences.cshtml"
     

#line default
#line hidden
void ConfigurePageable(Kendo.Mvc.UI.Fluent.GridPageableSettingsBuilder i) {
#line 30 "/Views/PersonalInformation/EmployeeCompetences.cshtml"
                                                                            
            // Formatting with the literal texts "{0}", "{1}" and "{2}" puts those placeholders
            // back into the localized text. Kendo then fills them in the browser with the first
            // item, the last item and the total count.
            i.Refresh(true).Info(true).Messages(m => m.Display(string.Format(Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}")));

#line default
#line hidden
        }
#line 33 "/Views/PersonalInformation/EmployeeCompetences.cshtml"
                   

#line default
#line hidden
        #pragma warning disable 1998
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
            // An empty layout renders the markup alone, as a fragment for a surrounding page.
            Layout = string.Empty;
            // The pairs give a position and length in the view markup; true marks literal markup.
            BeginContext(75, 144, true);
            WriteLiteral(@"<div class=""row"">
    <div class=""col-lg-12"">
        <i class=""section-i logo-single-neutral-rotate""></i>
        <label class=""section-h1"">");
            EndContext();
            BeginContext(220, 37, false);
#line 5 "/Views/PersonalInformation/EmployeeCompetences.cshtml"
                             // Write HTML-encodes the localized heading text.
                             Write(Localizer.Get("MyCompetences"));

#line default
#line hidden
            EndContext();
            BeginContext(257, 127, true);
            WriteLiteral("</label>\r\n    </div>\r\n</div>\r\n<div id=\"employeeCompetenceGrid\" class=\"tabstrip-content-wrapper employee-competence-grid\">\r\n    ");
            EndContext();
            BeginContext(386, 2357, false);
#line 10 "/Views/PersonalInformation/EmployeeCompetences.cshtml"
// The grid name becomes the element id in the browser. Paging, scrolling and data loading are all
// configured here.
Write(Html.Kendo().Grid<ObreVio.Objects.Domain.Employee.EmployeeCompetenceDTO>()
.Name("EmployeeCompetenceGrid")
.Columns(ConfigureColumns)
.Pageable(ConfigurePageable)
.Scrollable(s => s.Enabled(true).Height("auto").Endless(false))                
.DataSource(dataSource => dataSource
    .Ajax()
    .Read(read => read.Action("_GetEmployeeCompetence", "PersonalInformation"))
    .PageSize(50)
))
;

#line default
#line hidden
            EndContext();
            BeginContext(2744, 117, true);
            WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    function ViewEmployeeCompetence(CompetenceCode) {\r\n        HRPopup.Show(\"ViewCompetence\", \'");
            EndContext();
            BeginContext(2862, 51, false);
#line 46 "/Views/PersonalInformation/EmployeeCompetences.cshtml"
                                   // The URL comes from routing, so the popup path follows the
                                   // app's route setup.
                                   Write(Url.Action("ViewCompetence", "PersonalInformation"));

#line default
#line hidden
            EndContext();
            BeginContext(2913, 32, true);
            WriteLiteral("\' + \"?code=\" + CompetenceCode, \'");
            EndContext();
            BeginContext(2946, 50, false);
#line 46 "/Views/PersonalInformation/EmployeeCompetences.cshtml"
                                                                                              // The title goes inside a single-quoted script
                                                                                              // string, so it is script-encoded. Html.Raw stops a
                                                                                              // second HTML encoding that would alter the encoded
                                                                                              // text.
                                                                                              Write(Html.Raw(System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(Localizer.Get("CompetenceDetail"))));

#line default
#line hidden
            EndContext();
            BeginContext(2996, 31, true);
            WriteLiteral("\', 550, 300);\r\n    }\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled by the view activator before ExecuteAsync runs; Localizer,
        /// Url and Html are the ones this page uses.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
