/*
 * Renders a bare modal dialog for one announcement, with no layout, so the response can be placed
 * into a modal container. The body sits inside a form element. The form is handled by the MVC form
 * helper, the render-at-end-of-form helper and the Kendo validator helper. They run through a
 * scope manager after the form body has been registered as a deferred callback. The announcement
 * text is JavaScript-encoded and then set as HTML on the client. Each attached document becomes a
 * clickable span that calls downloadDocument. downloadDocument navigates to the
 * DownloadAnnouncementDocument action with both ids in the query string.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Service.Client;
    using Microsoft.AspNetCore.Http;
    using Newtonsoft.Json;
    using ObreVio.Objects.Domain.B2E;
    using ObreVio.Objects.Domain.Main;
    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"825517e936b0212cc2c9cbe8df161b7f19f89f2a3f828bd0e8fdf7d3a11b4aa2", @"/Views/Home/AnnouncementDetail.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_AnnouncementDetail : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<global::ObreVio.Objects.Domain.Main.AnnouncementDTO>
    {
        /// <summary>
        /// A single static attribute object, shared by every instance, that gives the form its
        /// announcement-detail-form id.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("announcement-detail-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager;
        /// <summary>
        /// Creates the scope manager on first use, handing it the page's StartTagHelperWritingScope
        /// and EndTagHelperWritingScope. Each Begin and End pair therefore redirects output while a
        /// tag helper element's content is produced.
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
        /// <summary>
        /// All three helpers attach to the same form element, and each is recreated on every render
        /// through CreateTagHelper.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// The announcement must be non-null, and DocumentList, Document and BeginDate are read
        /// without checks, so they must be populated by the caller.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // An empty Layout makes the response only this dialog fragment, with no surrounding
            // page shell.
            Layout = string.Empty;
            BeginContext(87, 217, true);
            WriteLiteral("\r\n<div class=\"modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom\" role=\"document\">\r\n\r\n    <div class=\"modal-content\">\r\n        <div class=\"modal-header\">\r\n            <h5 class=\"modal-title\">");
            EndContext();
            BeginContext(305, 36, false);
#line 26 "/Views/Home/AnnouncementDetail.cshtml"
                              Write(Localizer.Get("Announcement"));

#line default
#line hidden
            EndContext();
            BeginContext(341, 239, true);
            WriteLiteral(@"</h5>
            <button type=""button"" class=""close"" data-dismiss=""modal"" aria-label=""Close"">
                <span aria-hidden=""true"">&times;</span>
            </button>
        </div>
        <div class=""modal-body"">
            ");
            EndContext();
            BeginContext(580, 1202, false);
            // Opens the scope for the form element. The lambda is the form's body and does not run
            // here; it runs later, when SetOutputContentAsync or a helper asks for child content.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "825517e936b0212cc2c9cbe8df161b7f19f89f2a3f828bd0e8fdf7d3a11b4aa26228", async() => {
                BeginContext(639, 98, true);
                WriteLiteral("\r\n                <h4 class=\"announcement-header\" style=\"padding-top: 0px;\">\r\n                    ");
                EndContext();
                BeginContext(738, 17, false);
#line 34 "/Views/Home/AnnouncementDetail.cshtml"
               // Description is written through Write, so it is HTML-encoded.
               Write(Model.Description);

#line default
#line hidden
                EndContext();
                BeginContext(755, 198, true);
                WriteLiteral("\r\n                </h4>\r\n                <div id=\"announcement-content-detail\" class=\"announcement-content\">\r\n                    <script>\r\n                  $(\"#announcement-content-detail\").html(\"");
                EndContext();
                BeginContext(954, 82, false);
#line 38 "/Views/Home/AnnouncementDetail.cshtml"
                                                     // Removes every occurrence of the platform newline
                                                     // from AnnouncementText, JavaScript-encodes the rest
                                                     // and writes it raw inside the double-quoted
                                                     // argument of .html(). The browser then parses that
                                                     // string as HTML, so markup in the text is rendered.
                                                     // For example, on Windows the text
                                                     // "<b>Hi</b>\r\nAll" becomes "<b>Hi</b>All", with
                                                     // the angle brackets escaped only for the script
                                                     // string.
                                                     Write(Html.Raw(System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode(Model.AnnouncementText.Replace(System.Environment.NewLine, string.Empty))));

#line default
#line hidden
                EndContext();
                BeginContext(1036, 60, true);
                WriteLiteral("\");\r\n                    </script>\r\n                </div>\r\n");
                EndContext();
#line 40 "/Views/Home/AnnouncementDetail.cshtml"
                 // With an empty list the whole announcement-document block is left out; with one
                 // or more items each gets its own span.
                 if (Model.DocumentList.Count > 0)
                {

#line default
#line hidden
                    BeginContext(1167, 57, true);
                    WriteLiteral("                    <div class=\"announcement-document\">\r\n");
                    EndContext();
#line 42 "/Views/Home/AnnouncementDetail.cshtml"
                         foreach (var item in Model.DocumentList)
                        {

#line default
#line hidden
                            BeginContext(1322, 33, true);
                            WriteLiteral("                            <span");
                            EndContext();
                            // The onclick value is assembled from five pieces:
                            // "downloadDocument(", the item Id, a comma, the DocumentId and ")".
                            // For example, Id 5 and DocumentId 12 give downloadDocument(5,12).
                            BeginWriteAttribute("onclick", " onclick=\"", 1355, "\"", 1416, 5);
                            WriteAttributeValue("", 1365, "downloadDocument(", 1365, 17, true);
#line 44 "/Views/Home/AnnouncementDetail.cshtml"
WriteAttributeValue("", 1382, item.Id, 1382, 12, false);

#line default
#line hidden
                            WriteAttributeValue("", 1394, ",", 1394, 1, true);
#line 44 "/Views/Home/AnnouncementDetail.cshtml"
WriteAttributeValue("", 1395, item.DocumentId, 1395, 20, false);

#line default
#line hidden
                            WriteAttributeValue("", 1415, ")", 1415, 1, true);
                            EndWriteAttribute();
                            BeginContext(1417, 67, true);
                            WriteLiteral(">\r\n                                <i class=\"logo-hyperlink-3\"></i>");
                            EndContext();
                            BeginContext(1485, 26, false);
#line 45 "/Views/Home/AnnouncementDetail.cshtml"
                                                                   // The file name is HTML-encoded through Write.
                                                                   Write(item.Document.FileName);

#line default
#line hidden
                            EndContext();
                            BeginContext(1511, 39, true);
                            WriteLiteral("\r\n                            </span>\r\n");
                            EndContext();
#line 47 "/Views/Home/AnnouncementDetail.cshtml"
                        }

#line default
#line hidden
                    BeginContext(1577, 28, true);
                    WriteLiteral("                    </div>\r\n");
                    EndContext();
#line 49 "/Views/Home/AnnouncementDetail.cshtml"
                }

#line default
#line hidden
                BeginContext(1624, 70, true);
                WriteLiteral("                <span class=\"announcement-date\">\r\n                    ");
                EndContext();
                BeginContext(1695, 41, false);
#line 51 "/Views/Home/AnnouncementDetail.cshtml"
               // Uses BeginDate.Value, so a date is required. ToShortDateString formats it with
               // the current culture.
               Write(Model.BeginDate.Value.ToShortDateString());

#line default
#line hidden
                EndContext();
                BeginContext(1736, 39, true);
                WriteLiteral("\r\n                </span>\r\n            ");
                EndContext();
            }
            );
            // The helpers are created and registered only after the body callback, and before the
            // runner executes them.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
#line 29 "/Views/Home/AnnouncementDetail.cshtml"
// IsEnabled is set on the Kendo validator helper and then recorded as the kendo-validator
// attribute of the element.
__Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;

#line default
#line hidden
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // Runs all the helpers. If none of them replaced the content, the deferred body is
            // rendered into the output here.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // The output must be written before End pops the scope; End restores the outer writer,
            // keeping nested scopes balanced.
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(1782, 126, true);
            WriteLiteral("\r\n        </div>\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" data-dismiss=\"modal\">");
            EndContext();
            BeginContext(1909, 29, false);
#line 57 "/Views/Home/AnnouncementDetail.cshtml"
                                                                  Write(Localizer.Get("Close"));

#line default
#line hidden
            EndContext();
            BeginContext(1938, 135, true);
            // downloadDocument appends both ids to the action URL and navigates to it. For
            // example, downloadDocument(5,12) goes to the DownloadAnnouncementDocument URL
            // followed by ?id=5&documentId=12.
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<script>\r\n    function downloadDocument(id, documentId) {\r\n        window.location = \'");
            EndContext();
            BeginContext(2074, 50, false);
#line 61 "/Views/Home/AnnouncementDetail.cshtml"
                      // Url.Action resolves the route on the server, so the script holds a fixed
                      // path and only the query string changes per click.
                      Write(Url.Action("DownloadAnnouncementDocument", "Home"));

#line default
#line hidden
            EndContext();
            BeginContext(2124, 65, true);
            WriteLiteral("\' + \"?id=\" + id + \"&documentId=\" +  documentId;\r\n    }\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by view injection before rendering. Localizer supplies the dialog title and the
        /// Close button label, and Url resolves the download action.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<global::ObreVio.Objects.Domain.Main.AnnouncementDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
