/*
 * Renders a modal dialog that lists the documents attached to one absence record and lets the user
 * download, delete or upload them. ExecuteAsync first writes the client script, then opens a form.
 * The form holds hidden id fields, an optional print link, a Kendo grid that reads this absence's
 * documents over Ajax, and a Kendo upload widget. Upload success and a successful delete both
 * re-read the grid. The grid's DataBound handler then switches between the empty-state block and
 * the title and grid blocks. The upload handler reads the hidden Id field to tag each file with
 * the absence id.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.Absentee;
    using ObreVio.Objects.Enums;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.Objects.Domain.Employee;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"c0007675023a90ac2de339a340fd83bd47c91de3d6506c7e1dc7c07c298e5adb", @"/Views/AbsenceDocument/AbsenceDocument.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_AbsenceDocument_AbsenceDocument : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.AbsenteeDocumentDTO>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
  
    // An empty layout sends the dialog markup on its own, so it can be placed into a modal
    // container instead of a full page.
    Layout = string.Empty;

            BeginContext(126, 181, true);
            // onSuccess is the upload widget's success handler and reloads the grid.
            // deleteDocument posts the id to the URL written next. It reloads only when
            // result.Status is not false: a response with no Status is undefined, which is !=
            // false, so the grid reloads then too.
            WriteLiteral(@"
<script>
    function onSuccess(e) {
        $('#AbsenceDocumentGrid').data('kendoGrid').dataSource.read();
    }

    function deleteDocument(documentId) {
        $.post('");
            EndContext();
            BeginContext(308, 54, false);
            // The route is resolved on the server, so the script literal holds a concrete URL
            // rather than a route template.
            Write(Url.Action("DeleteAbsenceDocument", "AbsenceDocument"));

            EndContext();
            BeginContext(362, 1358, true);
            // onDataBound looks up elements by the ids noData, title and leaveDocumentGrid written
            // further down, so those ids must stay in step. With zero rows only noData shows; with
            // one or more rows it hides and the other two show.
            WriteLiteral(@"', { id: documentId })
            .done(function (result) {
                    if (result.Status != false) {
                        $('#AbsenceDocumentGrid').data('kendoGrid').dataSource.read();
                    }
                });
    }

    function onDataBound(arg) {
        var grid = $(""#AbsenceDocumentGrid"").data(""kendoGrid"");

        if (grid.dataSource.data().length === 0) {
            document.getElementById(""noData"").style.display = 'block';
            document.getElementById(""title"").style.display = 'none';
            document.getElementById(""leaveDocumentGrid"").style.display = 'none';
        }
        else {
            document.getElementById(""noData"").style.display = 'none';
            document.getElementById(""title"").style.display = 'block';
            document.getElementById(""leaveDocumentGrid"").style.display = 'block';
        }
    }

</script>

<div class=""modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom"" role=""document"">
");
            WriteLiteral(@"
    <div class=""modal-content"">
        <div class=""modal-header"">
            <h5 class=""modal-title""></h5>
            <button type=""button"" class=""close"" data-dismiss=""modal"" aria-label=""Close"">
                <span aria-hidden=""true"">&times;</span>
            </button>
        </div>
        <div class=""modal-body"">
");
            EndContext();
 // The using block closes the form tag when it is disposed. Everything through the upload widget
 // sits inside this form, which posts to the AbsenceDocumentForm action of the current controller.
 using (Html.BeginForm("AbsenceDocumentForm"))
            {

            BeginContext(1812, 23, false);
           Write(Html.AntiForgeryToken());

            EndContext();
            BeginContext(1856, 33, false);
           // This renders an input with id "Id". The upload handler below reads $("#Id").val(), so
           // renaming this property would break the absence id sent with uploads.
           Write(Html.HiddenFor(model => model.Id));

            EndContext();
            BeginContext(1908, 41, false);
           Write(Html.HiddenFor(model => model.DocumentId));

            EndContext();
            BeginContext(1968, 55, false);
           Write(Html.HiddenFor(model => model.Document.DocumentGroupId));

            EndContext();
                     // The download link for the request form appears only when the model enables
                     // printing. Otherwise the dialog starts directly with the document list.
                     if (Model.IsAbsenceFormPrintEnable)
                    {

            BeginContext(2100, 101, true);
            WriteLiteral("                    <div>\r\n                        <a href=\"#\" class=\"myleave-document-download-text\"");
            EndContext();
            // The onclick value is built from three parts: the literal window.location=', the
            // report URL, and a closing quote. Clicking therefore navigates to the PDF report for
            // Model.Id, and the "#" href is never followed for navigation.
            BeginWriteAttribute("onclick", " onclick=\"", 2201, "\"", 2340, 3);
            WriteAttributeValue("", 2211, "window.location=\'", 2211, 17, true);
WriteAttributeValue("", 2228, Url.Action("PrintReport", "AbsenceDocument", new { id = Model.Id, contentType = ReportContentTypeEnum.PDF }), 2228, 111, false);

            WriteAttributeValue("", 2339, "\'", 2339, 1, true);
            EndWriteAttribute();
            BeginContext(2341, 182, true);
            WriteLiteral(">\r\n                            <p>\r\n                                <i class=\'logo-download-bottom myleave-document-download-arrow\' />\r\n                                &nbsp; &nbsp; ");
            EndContext();
            BeginContext(2524, 50, false);
                                Write((string)Localizer.Get("DownloadAbsenceRequestForm"));

            EndContext();
            BeginContext(2574, 96, true);
            WriteLiteral("\r\n                            </p>\r\n                        </a>\r\n\r\n                    </div>\r\n");
            EndContext();
                    }

            BeginContext(2691, 124, true);
            // The empty-state block starts hidden with display:none. onDataBound shows it after a
            // read returns no rows, while the title and grid blocks start visible.
            WriteLiteral("                <div id=\"noData\" class=\"form-group myleave-document-no-data\" style=\"display:none\">\r\n                    <h6>");
            EndContext();
            BeginContext(2816, 40, false);
                    Write((string)Localizer.Get("AbsenceDocuments"));

            EndContext();
            BeginContext(2856, 75, true);
            WriteLiteral("</h6>\r\n                    <p class=\"leave-related-document-notfound-text\">");
            EndContext();
            BeginContext(2932, 47, false);
                                                                                Write((string)Localizer.Get("NoAbsenceDocumentExists"));

            EndContext();
            BeginContext(2979, 7, true);
            WriteLiteral(" <br />");
            EndContext();
            BeginContext(2987, 49, false);
                                                                                                               Write((string)Localizer.Get("UseBelowAreaToAddDocument"));

            EndContext();
            BeginContext(3036, 30, true);
            WriteLiteral("</p>\r\n                </div>\r\n");
            EndContext();
            BeginContext(3068, 100, true);
            WriteLiteral("                <div id=\"title\" class=\"form-group myleave-document-title\">\r\n                    <h6>");
            EndContext();
            BeginContext(3169, 40, false);
                    Write((string)Localizer.Get("AbsenceDocuments"));

            EndContext();
            BeginContext(3209, 31, true);
            WriteLiteral("</h6>\r\n                </div>\r\n");
            EndContext();
            BeginContext(3242, 121, true);
            WriteLiteral("                <div id=\"leaveDocumentGrid\" class=\"tabstrip-content-wrapper myleave-document-grid\">\r\n                    ");
            EndContext();
            BeginContext(3365, 2284, false);
               // In the client templates, #= value # inserts raw text and #: value # inserts
               // HTML-encoded text. The file-type column lowercases the extension before
               // comparing: xlsx or xls gets the spreadsheet icon, docx or doc the word icon, pdf
               // the pdf icon, and anything else the image icon. For example "PDF" becomes "pdf"
               // and gets the pdf icon.
               Write(Html.Kendo().Grid<AbsenteeDocumentDTO>()
                          .Name("AbsenceDocumentGrid")
                          .Columns(columns =>
                          {
                              columns.Bound(c => c.Document.FileType).Title(" ").HtmlAttributes(new { @class = "myleave-document-grid-file-type-icon" }).ClientTemplate("# if((Document.FileType).toLowerCase() == 'xlsx' || (Document.FileType).toLowerCase() == 'xls') { # <i class='logo-office-file-xls myleave-document-filetype-xls'> # } else if((Document.FileType).toLowerCase() == 'docx' || (Document.FileType).toLowerCase() == 'doc') { # <i class='logo-office-file-doc myleave-document-filetype-doc'> # } else if((Document.FileType).toLowerCase() == 'pdf') { # <i class='logo-office-file-pdf myleave-document-filetype-pdf'> # } else { #  <i class='logo-image-file-landscape myleave-document-filetype-img'> # } #");
                              // The link goes to the CompanyDocument Download action with the
                              // row's DocumentId and fixed controllerName/actionName query values.
                              // The file name is shown HTML-encoded.
                              columns.Bound(c => c.Document.FileName).Title(" ").HtmlAttributes(new { @class = "myleave-document-grid-item" }).ClientTemplate("<a class='file-download' href='" + Url.Action("Download", "CompanyDocument") + "?id=#= DocumentId #&controllerName=Leave&actionName=List''>#:Document.FileName#</a>");
                              // Each row's delete icon passes its DocumentId to the script
                              // function deleteDocument, which posts it and refreshes the grid.
                              columns.Bound(c => c.DocumentId).Title(" ").HtmlAttributes(new { @class = "text-right" }).ClientTemplate("<a href='javascript:' onclick='deleteDocument(#= DocumentId #)' > <i class='logo-bin-paper-1 myleave-document-delete'/> </a>");
                          })
                         .DataSource(dataSource =>
                         {
                             // absenceId is fixed to Model.Id when the page renders, so every
                             // read, refresh or paging request fetches this absence's documents
                             // only. Pages hold 50 rows.
                             dataSource.Ajax()
                             .Read(read => { read.Action("_GetAbsenceDocument", "AbsenceDocument", new { absenceId = Model.Id }); }).PageSize(50);
                         })
                            .Pageable(pageable => pageable
                                .Refresh(true)
                                .Info(true)
                                .Messages(m => m.Display(string.Format((string)Localizer.Get("GridInfoMessage"), "{0}", "{1}", "{2}"))))
                                .Events(events =>
                                {
                                    // DataBound fires after every read, including the refreshes
                                    // started by upload and delete, so the empty-state toggle
                                    // stays current.
                                    events.DataBound("onDataBound");
                                })
                            );

            EndContext();
            BeginContext(5650, 26, true);
            WriteLiteral("\r\n                </div>\r\n");
            EndContext();
            BeginContext(5678, 83, true);
            WriteLiteral("                <div class=\"form-group drop-image-here-zone\">\r\n                    ");
            EndContext();
            BeginContext(5763, 1717, false);
               // The widget takes one file at a time, shows no file list, and posts to
               // UploadDocument as soon as a file is picked. Its success event calls onSuccess to
               // reload the grid.
               Write(Html.Kendo().Upload()
                            .Multiple(false)
                            .Name("files")
                            .ShowFileList(false)
                            .HtmlAttributes(new { id = "files", @class = "input-lg" })
                            .Async(a => a
                                .Save("UploadDocument", "AbsenceDocument")
                                .AutoUpload(true)
                            ).Messages(m => m.Select("<div class=\"drop-image-here-area\"><i class=\"logo-download-dash-arrow-1 drop-image-here-zone-arrow\"/><p class=\"dropImageHereText\">" + (string)Localizer.Get("ClickHereToUploadFile") + " <br>" + (string)Localizer.Get("OrDragAndDrop") + "</p></div>").HeaderStatusUploaded(" "))
                            .Events(e => e.Success("onSuccess")
                            .Upload(item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
                            {
                                // Output is redirected into the template writer between PushWriter
                                // and PopWriter. The function text therefore becomes the handler
                                // passed to the widget rather than page output.
                                PushWriter(__razor_template_writer);
                                BeginContext(6903, 274, true);
                                WriteLiteral("\r\n                                                        function(e) {\r\n                                                        e.data = { id: $(\"#Id\").val() };\r\n                                                        }\r\n                                                    ");
                                EndContext();
                                PopWriter();
                            }))));

            EndContext();
            BeginContext(7495, 26, true);
            WriteLiteral("\r\n                </div>\r\n");
            EndContext();
            }

            BeginContext(7536, 141, true);
            // The Close button dismisses the modal through data-dismiss and does not post the
            // form.
            WriteLiteral("        </div>\r\n        <div class=\"modal-footer myleave-document\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(7678, 29, false);
                                                                     Write((string)Localizer.Get("Close"));

            EndContext();
            BeginContext(7707, 53, true);
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Absentee.AbsenteeDocumentDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
