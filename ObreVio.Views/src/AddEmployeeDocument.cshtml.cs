/*
 * Renders a modal dialog with a form that attaches documents to an employee record and posts to
 * the UploadDocument action of PersonalInformation. ExecuteAsync writes an inline script, then the
 * form through tag helpers, whose body comes from RenderEmployeeDocumentFormAsync, then the footer
 * buttons. In the browser, the Kendo Upload sends each file at once to SaveTemp or RemoveTemp. The
 * script keeps the returned temp-file records in uploadedFiles and mirrors them as JSON into the
 * hidden tempFiles field, so the final form post carries them. When ViewBag.TempFiles holds a
 * value, its text is written into the script and parsed back into uploadedFiles on page load.
 */
#pragma checksum "/Views/PersonalInformation/AddEmployeeDocument.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "374ed5e2019b7493a3f53be1c89218d96ebe36eb3b0b085cf332d52bd26b9763"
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
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Kendo.Mvc.UI;
    using ObreVio.B2E.UI.Extensions;
    #line 1 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
    using System.Threading.Tasks;

    #line default
    #line hidden
    /// <summary>
    /// These attributes tie this class to the view and to the shared imports file through their
    /// SHA256 hashes, so the hosting layer can tell when the source no longer matches.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"374ed5e2019b7493a3f53be1c89218d96ebe36eb3b0b085cf332d52bd26b9763", @"/Views/PersonalInformation/AddEmployeeDocument.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_PersonalInformation_AddEmployeeDocument : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Employee.EmployeeDocumentDTO>
    {
        /// <summary>
        /// The script's submit handler and the footer's Save button both find the form by this id.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("EmployeeDocumentForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Makes the form submit with POST. The same value is passed to FormTagHelper.Method below.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page in one fixed order: the script block, the modal header, the form, then
        /// the footer. The form's inner markup is rendered by RenderEmployeeDocumentFormAsync when
        /// the form tag helpers ask for their content.
        /// </summary>
        public async override Task ExecuteAsync()
        {
            // No layout wraps the output, so the response is only the modal fragment, meant to be
            // loaded into a dialog on an existing page.
            Layout = string.Empty;

// d is the empty string when ViewBag.TempFiles is null and otherwise the dynamic ViewBag value. It
// is written into the script below in two places.
var d = ViewBag.TempFiles == null ? "" : ViewBag.TempFiles;
BeginContext(198, 1707, true);
            // uploadedFiles holds one record per uploaded file: fileName, tempFile and index, all
            // taken from the server response. On a remove, every record after the removed index
            // has its index lowered by one before the splice. For example, with indexes 0, 1 and
            // 2, removing 1 turns the third record's index into 1, and the splice leaves indexes 0
            // and 1. onUpload and onRemove send the current list as JSON, and onRemove also sends
            // removeFileIndex and then resets it to -1.
            WriteLiteral(@"
<script>
    var uploadedFiles = [];
    var removeFileIndex = -1;

    function onSuccess(e) {
        var file = {
            fileName: e.response.fileName,
            tempFile: e.response.tempFileName,
            index: e.response.index
        };

        if (e.operation == ""upload"") {
            uploadedFiles.push(file);
        }

        if (e.operation == ""remove"") {
            for (var i = 0; i < uploadedFiles.length; i++) {
                if (i > file.index) {
                    uploadedFiles[i].index = uploadedFiles[i].index - 1;
                }
            }
            uploadedFiles.splice(file.index, 1);
        }
        $('#tempFiles').val(JSON.stringify(uploadedFiles));
    }

    function onRemove(e) {
        var fIndex = -1;
        e.data = { tempFiles: JSON.stringify(uploadedFiles), index: removeFileIndex };
        removeFileIndex = -1;
    }

    function onUpload(e) {
        e.data = { tempFiles: JSON.stringify(uploadedFiles) };
    }

 ");
            // onError resets the pending remove position. onSelect copies the chosen combo item's
            // Code into the hidden documentGroupId field. After each upload completes, onComplete
            // first unbinds and then rebinds the action-button clicks, so handlers do not stack.
            // Each click records the position of the clicked li.k-file among all file items, and
            // onRemove then sends that value.
            WriteLiteral(@"   function onError(e) {
        removeFileIndex = -1;
    }

    function onSelect(e) {
        if (e.item) {
            var dataItem = this.dataItem(e.item);
            $('#documentGroupId').val(dataItem.Code);
        }
    }

    function onComplete(e) {
        $('.k-upload-action').unbind('click');
        $('.k-upload-action').click(function () {
            var icon = $(this).find('.k-icon');
            if ($(this).find('.k-icon').find('Remove')) {
                var li = $(this).closest('.k-file');
                removeFileIndex = $('li.k-file').index(li);
            }
        });
    }

    $(document).ready(function ($) {
        if (""");
            EndContext();
            BeginContext(1906, 8, false);
#line 68 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
              // Writes d HTML-encoded into a script string literal that is the left side of the
              // comparison.
              Write(d);

#line default
#line hidden
            EndContext();
            BeginContext(1914, 113, true);
            // ToString of a Dictionary<string,string> gives exactly this type-name text, so a
            // dictionary in ViewBag skips the restore block. When d is empty, the test still
            // passes, tempFiles is set to an empty value and the inner check then skips
            // JSON.parse.
            WriteLiteral("\" != \"System.Collections.Generic.Dictionary`2[System.String,System.String]\") {\r\n            $(\'#tempFiles\').val(\"");
            EndContext();
            BeginContext(2028, 8, false);
#line 69 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                           // JavaScriptEncoder escapes the text for a quoted script string.
                           // Html.Raw stops a second, HTML encoding, so the JSON reaches the
                           // hidden field intact and can be parsed.
                           Write(Html.Raw(System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode((string)d.ToString())));

#line default
#line hidden
            EndContext();
            BeginContext(2036, 298, true);
            // On submit, if the upload widget lists no .k-file items, a localized message is shown
            // and the post is cancelled. Otherwise the message is hidden and the submit goes
            // ahead.
            WriteLiteral(@""");
            if ($('#tempFiles').val()) {
                uploadedFiles = JSON.parse($('#tempFiles').val());
            }
        }

        $(""#EmployeeDocumentForm"").submit(function (e) {
            var validator = $(""#EmployeeDocumentForm"").data(""kendoValidator"");

            if ($(""#files"").closest("".k-upload"").find("".k-file"").length == 0) {
                $(""#fileUploadValidation"")[0].innerHTML = '");
            EndContext();
            BeginContext(2335, 62, false);
#line 76 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                                                   // Html.Raw writes the localized text as it is into
                                                   // the single-quoted script string.
                                                   Write(Html.Raw(Localizer.Get("PleaseSelectFileToBeUploaded")));

#line default
#line hidden
            EndContext();
            BeginContext(2397, 1069, true);
            // addExtensionClass lowercases the extension and maps it to the icon class used by
            // fileTemplate. Unknown extensions get default-file. onSelectFile checks only the
            // first selected file against 2097152 bytes, which is 2 × 1024 × 1024 and matches the
            // widget's MaxFileSize. For example, a 3,000,000-byte file shows the message, cancels
            // the selection and returns false.
            WriteLiteral(@"';
                $(""#fileUploadValidation"").show();
                e.preventDefault();
            }
            else {
                $(""#fileUploadValidation"").hide();
            }
        });

    });

    function addExtensionClass(extension) {
        switch (extension.toLowerCase()) {
            case '.jpg':
            case '.img':
            case '.png':
            case '.gif':
                return ""img-file"";
            case '.doc':
            case '.docx':
                return ""doc-file"";
            case '.xls':
            case '.xlsx':
                return ""xls-file"";
            case '.pdf':
                return ""pdf-file"";
            case '.zip':
            case '.rar':
                return ""zip-file"";
            default:
                return ""default-file"";
        }
    }

    function onSelectFile(e) {
        $(""#fileUploadValidation"").hide();
        var fileSize = e.files[0].size;

        if (fileSize > 2097152) {
            ");
            WriteLiteral("$(\"#fileUploadValidation\")[0].innerHTML = \'");
            EndContext();
            BeginContext(3467, 55, false);
#line 128 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                                                                Write(Html.Raw(Localizer.Get("MaxAllowedFileSize2MB")));

#line default
#line hidden
            EndContext();
            BeginContext(3522, 625, true);
            // Closes the script and opens the modal markup. The header close button dismisses the
            // dialog through data-dismiss.
            WriteLiteral(@"';
            $(""#fileUploadValidation"").show();
            e.preventDefault();
            return false;
        }

        return true;
    }

</script>


<div class=""modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom"" role=""document"">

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
            BeginContext(4147, 7234, false);
            // Opens a tag-helper scope for the form element. RenderEmployeeDocumentFormAsync is
            // the delegate that produces its child content. This scope must be closed by the
            // matching End call below.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "374ed5e2019b7493a3f53be1c89218d96ebe36eb3b0b085cf332d52bd26b976311544", RenderEmployeeDocumentFormAsync);
            // Three tag helpers run on this one form element: FormTagHelper,
            // RenderAtEndOfFormTagHelper and the Kendo validator.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            // Turns on the Kendo client validator for the form. It uses the required and
            // validationMessage attributes set on the widgets below.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // The action attribute is built from one value, the URL that Url.Action returns for
            // UploadDocument on PersonalInformation.
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            AddHtmlAttributeValue("", 4224, Url.Action("UploadDocument", "PersonalInformation"), 4224, 54, false);
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no tag helper replaced the content, the child-content delegate is run here to
            // fill the form body.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Ends the scope opened above and restores the previous execution context.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(11381, 128, true);
            // The footer sits outside the form. Abort only dismisses the modal, and Save uses the
            // form attribute to submit EmployeeDocumentForm, which runs the submit handler in the
            // script.
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(11510, 29, false);
#line 211 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                                                                       Write(Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(11539, 100, true);
            WriteLiteral("</button>\r\n            <button type=\"submit\" form=\"EmployeeDocumentForm\" class=\"k-primary k-button\">");
            EndContext();
            BeginContext(11640, 28, false);
#line 212 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                                                                                       Write(Localizer.Get("Save"));

#line default
#line hidden
            EndContext();
            BeginContext(11668, 47, true);
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Supplies localized text by key for labels, validation messages and widget messages
        /// throughout the view.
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Employee.EmployeeDocumentDTO> Html { get; private set; }
        /// <summary>
        /// Holds the context of the tag-helper element currently being rendered; it is set by Begin
        /// and replaced by End.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created lazily on first use. It gets the page's start and end writing-scope callbacks,
        /// so child content is captured instead of being written straight to the response.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Renders the form body: the anti-forgery token, the hidden fields, the document group
        /// combo, two date pickers, the description textarea, the file template and the upload
        /// widget. The order matters because the combo and the upload reference script handlers by
        /// name.
        /// </summary>
        private async System.Threading.Tasks.Task RenderEmployeeDocumentFormAsync()
        {
            BeginContext(4280, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(4299, 23, false);
#line 157 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
// Emits the anti-forgery token field so the POST to UploadDocument carries it.
Write(Html.AntiForgeryToken());

#line default
#line hidden
            EndContext();
            BeginContext(4322, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(4341, 28, false);
#line 158 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
// Starts empty. The script fills it with the JSON list of uploaded temp files, and it restores the
// list from ViewBag.TempFiles when one is present.
Write(Html.Hidden("tempFiles", ""));

#line default
#line hidden
            EndContext();
            BeginContext(4369, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(4388, 33, false);
#line 159 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
// Round-trips the record's Id so the post can identify it.
Write(Html.HiddenFor(model => model.Id));

#line default
#line hidden
            EndContext();
            BeginContext(4421, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(4440, 41, false);
#line 160 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
Write(Html.HiddenFor(model => model.DocumentId));

#line default
#line hidden
            EndContext();
            BeginContext(4481, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(4500, 62, false);
#line 161 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
// Starts with the model's group id, and onSelect overwrites it with the Code of the chosen item.
// Model and Model.Document must not be null here, or rendering throws.
Write(Html.Hidden("documentGroupId", Model.Document.DocumentGroupId));

#line default
#line hidden
            EndContext();
            BeginContext(4562, 164, true);
            WriteLiteral("\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-6\">\r\n                        <label for=\"DocumentId\" class=\"required\">");
            EndContext();
            BeginContext(4727, 37, false);
#line 164 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                                                             Write(Localizer.Get("DocumentGroup"));

#line default
#line hidden
            EndContext();
            BeginContext(4764, 34, true);
            WriteLiteral("</label>\r\n                        ");
            EndContext();
            BeginContext(4800, 1565, false);
#line 165 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                   // Binds to Document.DocumentGroupId and loads items from DocumentGroupLookUp
                   // with server-side filtering. AutoBind(false) means no request is made until
                   // the user opens or types in the combo. Text and Value are preset from the
                   // model so the current group shows without loading data, which needs
                   // DocumentGroup to be non-null. SelectedIndex gets the group id, or 0 when it
                   // is null.
                   Write(Html.Kendo().ComboBoxFor(model => model.Document.DocumentGroupId)
                            .HtmlAttributes(new { @class = "control-form", required = "required", validationMessage = Localizer.Get("PleaseSelectDocumentType") })
                            .Filter(FilterType.Contains)
                            .Text(Model.Document.DocumentGroup.Name)
                            .Value(Model.Document.DocumentGroupId.ToString())
                            .DataTextField("Name")
                            .DataValueField("DocumentGroupId")
                            .DataSource(source => {
                                source.Read(read => { read.Action("DocumentGroupLookUp", "PersonalInformation"); })
                                .ServerFiltering(true);
                            })
                            .AutoBind(false)
                            .SelectedIndex(Model.Document.DocumentGroupId.GetValueOrDefault())
                            .Events(e => e.Select("onSelect").Close("resetCombobox"))
                            .NoDataTemplate(Localizer.Get("NoDataFound"))
                        );

#line default
#line hidden
            EndContext();
            BeginContext(6366, 286, true);
            WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""Document.DocumentGroupId""></span>

                    </div>
                    <div class=""form-group col-lg-6"">
                        <div>
                            <label for=""DocumentDate"" class=""required"">");
            EndContext();
            BeginContext(6653, 36, false);
#line 183 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                                                                 Write(Localizer.Get("DocumentDate"));

#line default
#line hidden
            EndContext();
            BeginContext(6689, 38, true);
            WriteLiteral("</label>\r\n                            ");
            EndContext();
            BeginContext(6728, 221, false);
#line 184 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                       // A required date picker for Document.DocumentDate that starts with today's
                       // date.
                       Write(Html.HrKendo().DatePickerFor(model => model.Document.DocumentDate).HtmlAttributes(new { @class = "control-form", required = "required", validationMessage = Localizer.Get("PleaseSelectDocumentDate") })
                        .Value(DateTime.Today)
                        );

#line default
#line hidden
            EndContext();
            BeginContext(6949, 266, true);
            WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"Document.DocumentDate\"></span>\r\n                        </div>\r\n                        <br />\r\n                        <div>\r\n                            <label for=\"ValidityDate\" class=\"required\">");
            EndContext();
            BeginContext(7216, 36, false);
#line 190 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                                                                   Write(Localizer.Get("ValidityDate"));

#line default
#line hidden
            EndContext();
            BeginContext(7252, 38, true);
            WriteLiteral("</label>\r\n                            ");
            EndContext();
            BeginContext(7291, 212, false);
#line 191 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                       // A required date picker bound to the model's top-level ValidityDate, not
                       // to Document. It also starts with today's date.
                       Write(Html.HrKendo().DatePickerFor(model => model.ValidityDate).HtmlAttributes(new { @class = "control-form", required = "required", validationMessage = Localizer.Get("PleaseSelectDocumentDate") })
                            .Value(DateTime.Today)
                        );

#line default
#line hidden
            EndContext();
            BeginContext(7503, 319, true);
            WriteLiteral(@"
                            <span class=""k-invalid-msg"" data-for=""ValidityDate""></span>
                        </div>
                    </div>
                </div>
                <div class=""form-row"">
                    <div class=""form-group col-lg-12"">
                        <label for=""DocumentId"">");
            EndContext();
            BeginContext(7823, 35, false);
#line 196 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                                           Write(Localizer.Get("Description"));

#line default
#line hidden
            EndContext();
            BeginContext(7858, 34, true);
            WriteLiteral("</label>\r\n                        ");
            EndContext();
            BeginContext(7893, 175, false);
#line 197 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
                   // A textarea for Document.Description. It has no required attribute, so the
                   // validator does not demand a value.
                   Write(Html.HrKendo()
                        .TextAreaFor(model => model.Document.Description, 0, 0, new { @class = "k-textarea control-form", validationMessage = Localizer.Get("PleaseEnterDescription") }));

#line default
#line hidden
            EndContext();
            BeginContext(8068, 874, true);
            // Kendo template for each listed file. The icon class comes from addExtensionClass
            // applied to the first file's extension, and #:name# writes the file name
            // HTML-encoded. onComplete binds the remove-position tracking to the two action
            // buttons.
            WriteLiteral(@"
                        <span class=""k-invalid-msg""></span>
                    </div>
                </div>

                <script id=""fileTemplate"" type=""text/x-kendo-template"">
                    <span class='k-progress'></span>
                    <div class='file-wrapper'>
                        <span class='file-icon #=addExtensionClass(files[0].extension)#'></span>
                        <h4 class='file-heading file-name-heading'>#:name#</h4>
                        <strong class=""k-upload-status"">
                            <button type='button' class='k-upload-action'></button>
                            <button type='button' class='k-upload-action'></button>
                        </strong>
                    </div>
                </script>

                <div class=""form-group drop-image-here-zone"">
                    ");
            EndContext();
            BeginContext(8944, 2173, false);
#line 221 "/Views/PersonalInformation/AddEmployeeDocument.cshtml"
               // Multiple files upload automatically to SaveTemp, and removals go to RemoveTemp.
               // The success, upload, remove, error, complete and select events call the script
               // functions of those names, which keep uploadedFiles and tempFiles in step. The
               // 2097152-byte limit here matches the check in onSelectFile.
               Write(Html.Kendo().Upload()
                    .Name("files")
                    .Multiple(true)
                    .Async(a => a.Save("SaveTemp", "PersonalInformation")
                    .Remove("RemoveTemp", "PersonalInformation")
                    .AutoUpload(true))
                    .TemplateId("fileTemplate")
                    .Messages(m => m.Select("<div class=\"drop-image-here-area\"><i class=\"logo-download-dash-arrow-1 drop-image-here-zone-arrow\"/><p class=\"dropImageHereText\">" + (string)Localizer.Get("ClickHereToUploadFile") + " <br>" + (string)Localizer.Get("OrDragAndDrop") + "</p></div>").HeaderStatusUploaded(" "))
                    .HtmlAttributes(new { @id = "files", @class = "input-lg" })
                    .Events(e => e.Success("onSuccess")
                    .Upload("onUpload")
                    .Remove("onRemove")
                    .Error("onError")
                    .Complete("onComplete")
                    .Select("onSelectFile"))
                    .Validation(validation => validation.MaxFileSize(2097152))
                    );

#line default
#line hidden
            EndContext();
            BeginContext(11118, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(11245, 129, true);
            // This span is where the script shows the missing-file and file-size messages, and it
            // is hidden again on each new selection.
            WriteLiteral("                    <span class=\"custom-validation-msg\" id=\"fileUploadValidation\"></span>\r\n                </div>\r\n\r\n            ");
            EndContext();
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
