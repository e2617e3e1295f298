/*
 * Renders the employee documents section as a page fragment with no layout: a localized heading,
 * an add button, a paged Kendo grid of EmployeeDocumentDTO rows, and a script that opens the
 * add-document popup. The grid gets its rows in the browser by Ajax from the _GetDocument action
 * of PersonalInformation, so the server writes only its setup here. The script takes the employee
 * id from the dynamic model as the page renders. It builds the AddEmployeeDocument URL from that
 * id. Each label comes from the injected Localizer.
 */
namespace AspNetCore
{
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using ObreVio.Objects.Domain.Employee;
    using Kendo.Mvc.UI;
    using ObreVio.Objects.Enums;

    #line 1 "C:\Workspace\HR\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"bec67015d7b173d33063636e0deee5dd7578b8c0efda2ed4b48358940482e6ff", @"/Views/PersonalInformation/EmployeeDocuments.cshtml")]
    public class Views_PersonalInformation_EmployeeDocuments : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the markup in order. WriteLiteral emits fixed markup unchanged, while Write
        /// HTML-encodes strings unless they are wrapped as IHtmlContent, as the Kendo builders and
        /// Html.Raw are.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 3 "C:\Workspace\HR\ObreVio.B2E.UI\Views\PersonalInformation\EmployeeDocuments.cshtml"
  
    ViewData["Title"] = Localizer.Get("Documents");

    Layout = string.Empty;

#line default
#line hidden
            BeginContext(75, 148, true);
            WriteLiteral("\r\n<div class=\"form-group\">\r\n    <div class=\"document-title\">\r\n        <i class=\"section-i logo-folder-open\"></i>\r\n        <label class=\"section-h1\">");
            EndContext();
            BeginContext(224, 35, false);
#line 15 "C:\Workspace\HR\ObreVio.B2E.UI\Views\PersonalInformation\EmployeeDocuments.cshtml"
                             Write(Localizer.Get("MyDocuments"));

#line default
#line hidden
            EndContext();
            BeginContext(259, 69, true);
            WriteLiteral("</label>\r\n    </div>\r\n    <div class=\"document-add-button\">\r\n        ");
            EndContext();
            BeginContext(330, 305, false);
#line 18 "C:\Workspace\HR\ObreVio.B2E.UI\Views\PersonalInformation\EmployeeDocuments.cshtml"
   // The button's Click event names onAddDocumentClick, the function defined in the script written
   // below, so renaming one means renaming the other.
   Write(Html.Kendo().Button()
                    .Name("darkTextButton")
                    .HtmlAttributes(new { type = "button", @class = "k-dark" })
                    .Content(Localizer.Get("AddDocument"))
                    .Events(e => e.Click("onAddDocumentClick")));

#line default
#line hidden
            EndContext();
            BeginContext(636, 119, true);
            WriteLiteral("\r\n    </div>\r\n</div>\r\n<div id=\"positionCompetenceGrid\" class=\"tabstrip-content-wrapper position-competence-grid\">\r\n    ");
            EndContext();
            BeginContext(757, 2692, false);
#line 25 "C:\Workspace\HR\ObreVio.B2E.UI\Views\PersonalInformation\EmployeeDocuments.cshtml"
    // Rows are not bound on the server; the grid requests pages of five through Ajax and reads the
    // DTO's nested Document fields by their bound paths.
    Write(Html.Kendo().Grid<EmployeeDocumentDTO>()
            .Name("EmployeeDocumentGrid")
            .Columns(columns =>
            {
                // In Kendo templates, #= # inserts a value unencoded and #: # HTML-encodes it. The
                // link therefore puts EncryptedDocumentId into the query string as is and shows
                // the file name encoded.
                columns.Bound(c => c.Document.FileName).Title(Localizer.Get("FileName")).HtmlAttributes(new { @class = "document-grid-item" }).ClientTemplate("<a class='file-download' href='" + Url.Action("DownloadSecure", "CompanyDocument") + "?id=#= EncryptedDocumentId #&controllerName=PersonalInformation&actionName=EditPersonalInfo''>#: Document.FileName #</a>");
                columns.Bound(c => c.Document.Description).Title(Localizer.Get("Description")).HtmlAttributes(new { @class = "document-grid-item" });
                columns.Bound(c => c.Document.StorageType).Title(Localizer.Get("FileLocation")).HtmlAttributes(new { @class = "document-grid-item" });
                columns.Bound(c => c.Document.DocumentGroup.Name).Title(Localizer.Get("DocumentGroup")).HtmlAttributes(new { @class = "document-grid-item" });
                // This template and the two date templates after it print an empty cell when the
                // value is falsy. Otherwise they parse the value and format it as day.month.year
                // with two-digit day and month.
                columns.Bound(c => c.Document.InsertDate).Title(Localizer.Get("Date")).HtmlAttributes(new { @class = "document-grid-item" }).ClientTemplate("#= Document.InsertDate ? kendo.toString(kendo.parseDate(Document.InsertDate), 'dd.MM.yyyy') : '' #");
                columns.Bound(c => c.Document.DocumentDate).Title(Localizer.Get("DocumentDate")).HtmlAttributes(new { @class = "document-grid-item" }).ClientTemplate("#= Document.DocumentDate ? kendo.toString(kendo.parseDate(Document.DocumentDate), 'dd.MM.yyyy') : '' #");
                columns.Bound(c => c.ValidityDate).Title(Localizer.Get("ValidityDate")).HtmlAttributes(new { @class = "document-grid-item" }).ClientTemplate("#= ValidityDate ? kendo.toString(kendo.parseDate(ValidityDate), 'dd.MM.yyyy') : '' #");
                // The badge class depends on the numeric ApprovalStatus: 0 or 1 gives
                // badge-warning, 2 gives badge-success, and any other value gives badge-danger.
                // The column cannot be filtered or sorted.
                columns.Bound(c => c.ApprovalStatusDisplay).Title(Localizer.Get("Status")).ClientTemplate("<span  class='#if(ApprovalStatus==1 || ApprovalStatus==0) { #badge badge-warning# } else if(ApprovalStatus==2) { # badge badge-success # } else {# badge badge-danger # } #'> #: ApprovalStatusDisplay #</span>").Filterable(false).Sortable(false); ;

            })
            .Pageable(i => i.Refresh(true).Info(true).Messages(m => m.Display(string.Format(Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
            .DataSource(dataSource => dataSource
            .Ajax().Read(read => read.Action("_GetDocument", "PersonalInformation"))
            .PageSize(5)
            )
    );

#line default
#line hidden
            EndContext();
            BeginContext(3450, 84, true);
            WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    function onAddDocumentClick() {\r\n        var employeeId = ");
            EndContext();
            BeginContext(3535, 16, false);
#line 62 "C:\Workspace\HR\ObreVio.B2E.UI\Views\PersonalInformation\EmployeeDocuments.cshtml"
                   // Model is dynamic, so EmployeeId is resolved at run time. A model without that
                   // member fails here while the page renders. The value is written straight into
                   // the script as a JavaScript expression.
                   Write(Model.EmployeeId);

#line default
#line hidden
            EndContext();
            BeginContext(3551, 48, true);
            WriteLiteral(";\r\n        HRPopup.Show(\"PersonalInformation\", \'");
            EndContext();
            BeginContext(3600, 56, false);
#line 63 "C:\Workspace\HR\ObreVio.B2E.UI\Views\PersonalInformation\EmployeeDocuments.cshtml"
                                          // Url.Action produces the base path, and the script
                                          // appends the employeeId query parameter to it. The
                                          // localized title and the numbers 670 and "4%" are the
                                          // remaining arguments passed to HRPopup.Show.
                                          Write(Url.Action("AddEmployeeDocument", "PersonalInformation"));

#line default
#line hidden
            EndContext();
            BeginContext(3656, 34, true);
            WriteLiteral("\' + \"?employeeId=\" + employeeId, \'");
            EndContext();
            BeginContext(3691, 45, false);
#line 63 "C:\Workspace\HR\ObreVio.B2E.UI\Views\PersonalInformation\EmployeeDocuments.cshtml"
                                                                                                              Write(Html.Raw(Localizer.Get("AddDocument")));

#line default
#line hidden
            EndContext();
            BeginContext(3736, 32, true);
            WriteLiteral("\', 670, \"4%\");\r\n    }\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor runtime sets these injected helpers before ExecuteAsync runs. Localizer
        /// supplies every label and title on the page, Url builds action links, and Html is the
        /// helper behind the Kendo builders and Html.Raw.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
