/*
 * Renders a company-documents page from a list of document records: a group dropdown, a card for
 * each document, and an inline script that filters those cards in the browser. The dropdown loads
 * its groups from the CompanyDocument controller's _GetDocumentGroups action. Each card keeps its
 * group id in a hidden span and its file name in a visible span. The script filters on those
 * spans, matching by name text and, unless the selected group code is -1, by group. An empty list
 * shows a placeholder instead of the card list.
 */
#pragma checksum "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "4c673e328f8e5cb9c83d3201968258b913d25ce8b7d65fa6046a892a6aee5423"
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
    using ObreVio.B2E.UI;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
#nullable restore
#line 2 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
    using System.Collections.Generic;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"4c673e328f8e5cb9c83d3201968258b913d25ce8b7d65fa6046a892a6aee5423", @"/Views/CompanyDocument/CompanyDocuments.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_CompanyDocument_CompanyDocuments : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<List<ObreVio.Objects.Domain.Common.CompanyDocumentDTO>>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page top to bottom. Each BeginContext/EndContext pair brackets one chunk of
        /// output, and its third argument is true for literal markup and false for evaluated
        /// expressions.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(71, 1626, true);
            // The script spans this literal and the next. propertyNameSelectorDictionary maps the
            // criterion names "name" and "category" to the card's .name and .category-holder
            // spans, so both filters read text written per card further down. Both events share
            // one filter function. On key-up the group comes from the dropdown widget's current
            // value(). On select it comes from e.dataItem.Code, because Kendo raises select before
            // value() changes to the new item.
            WriteLiteral("\r\n<script>\r\n    var groupDropdown;\r\n    var autoComplete;\r\n\r\n    var propertyNameSelectorDictionary = {\r\n        \"name\": \".name\",\r\n        \"category\": \".category-holder\"\r\n    };\r\n\r\n    $(document).ready(function () {\r\n        groupDropdown = $(\"#group-dropdown\");\r\n    });\r\n\r\n    function onAutoCompleteKeyUp(e) {\r\n        filterCommonDocumentCardsBySearchAndFilter(e, true);\r\n    }\r\n\r\n    function onGroupDropDownSelect(e) {\r\n        filterCommonDocumentCardsBySearchAndFilter(e, false);\r\n    }\r\n\r\n    function filterCommonDocumentCardsBySearchAndFilter(e, isFromAutoComplete) {\r\n        var searchTextValue;\r\n        var selectedDropdownValue;\r\n\r\n        if (isFromAutoComplete) {\r\n            selectedDropdownValue = groupDropdown.data(\"kendoDropDownList\").value();\r\n        }\r\n        else {\r\n           selectedDropdownValue = e.dataItem.Code;\r\n        }\r\n\r\n        var criterias = [\r\n            {\r\n                propertyName: \"name\",\r\n                type: \"contains\",\r\n                matchValue: searchTextValue\r\n");
            // The name criterion is always sent. The category criterion is added only when the
            // group value is not -1. For example, selecting a group with Code 5 sends both
            // criteria, while -1 sends only the name one. The criteria go to filterElements over
            // every .common-document-cards element. The markup that follows opens the wrapper div
            // that the last literal closes.
            WriteLiteral("            }\r\n        ];\r\n\r\n        if (selectedDropdownValue != -1) {\r\n            criterias.push({\r\n                propertyName: \"category\",\r\n                type: \"equals\",\r\n                matchValue: selectedDropdownValue\r\n            });\r\n        }\r\n\r\n        filterCards(\".common-document-cards\",criterias);\r\n    }\r\n\r\n    function filterCards(elementSelector, criterias) {\r\n        filterElements(elementSelector, propertyNameSelectorDictionary, criterias);\r\n    }\r\n\r\n</script>\r\n\r\n\r\n<div class=\"margin-card-wrapper\">\r\n    <div class=\"row\">\r\n        <div class=\"col-lg-12 mb-4\">\r\n\r\n            ");
            EndContext();
            BeginContext(1699, 848, false);
#line 71 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
       // The widget's name group-dropdown becomes its element id, which the script's
       // $("#group-dropdown") lookup depends on. DataValueField Code is the value compared against
       // each card's hidden DocumentGroupId text, so group codes and document group ids must use
       // the same numbers.
       Write(Html.Kendo().DropDownList()
                .Name("group-dropdown")
                .DataTextField("Name")
                .DataValueField("Code")
                .HtmlAttributes(new { @class = "dropdown-destyle float-left" })
                .DataSource(source =>
                {
                    // Groups are fetched by a read request to _GetDocumentGroups, and each item
                    // needs Name and Code fields. NoDataTemplate shows the localized NoDataFound
                    // text when the request returns no groups.
                    source.Read(read => read.Action("_GetDocumentGroups", "CompanyDocument"));
                })
                .Events(e => { e.Select("onGroupDropDownSelect"); })
                .NoDataTemplate(Localizer.Get("NoDataFound"))
        );

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(2548, 32, true);
            // Closes the column and row around the dropdown, leaving the margin-card-wrapper div
            // open for the list or the placeholder.
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n\r\n");
            EndContext();
#line 86 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
      
        // Model must be non-null here, since Count is read directly. A list with zero entries
        // takes this branch, so no card list and no .common-document-cards elements are written.
        if (@Model.Count == 0)
        {

#line default
#line hidden
#nullable disable
            BeginContext(2615, 181, true);
            WriteLiteral("        <div id=\"company-document-nodata\" class=\"no-data-grid\">\r\n            <object data=\"../images/vector/common-file-share.svg\" type=\"image/svg+xml\"></object>\r\n            <span>");
            EndContext();
            BeginContext(2797, 44, false);
#line 90 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
             // Html.Raw writes the localized NoDocument text without HTML encoding, so any markup
             // inside that resource is rendered as markup.
             Write(Html.Raw((string)Localizer.Get("NoDocument")));

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(2841, 25, true);
            WriteLiteral("</span>\r\n        </div>\r\n");
            EndContext();
#line 92 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
        }
        else
        {

#line default
#line hidden
#nullable disable
            BeginContext(2890, 56, true);
            // The list element wraps the cards only when at least one document exists.
            WriteLiteral("        <ul class=\"my-team-remaining-leave-card-list\">\r\n");
            EndContext();
#line 95 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
             // Cards appear in the list's own order, with no sorting or grouping applied.
             foreach (var document in Model)
            {

#line default
#line hidden
#nullable disable
            BeginContext(3003, 211, true);
            // The common-document-cards class is the selector filterCards uses to find the
            // elements it shows or hides.
            WriteLiteral("                <li class=\"card-container common-document-cards\" id=\"common-document-cards\">\r\n                    <div class=\"common-document-card\">\r\n                        <span class=\"category-holder d-none\">");
            EndContext();
            BeginContext(3215, 29, false);
#line 98 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                                                        // The group id is written as text in a span hidden
                                                        // by d-none. It is not displayed, but it gives the
                                                        // category criterion ("category" to
                                                        // .category-holder) a value to compare for equality.
                                                        Write(document.Document.DocumentGroupId);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(3244, 38, true);
            WriteLiteral("</span>\r\n                        <span");
            EndContext();
            // BeginWriteAttribute carries the attribute's prefix and closing quote, and
            // WriteAttributeValue encodes FileType into it, so hovering the icon shows the raw
            // file type.
            BeginWriteAttribute("title", " title=\"", 3282, "\"", 3313, 1);
#line 99 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
WriteAttributeValue("", 3290, document.Document.FileType, 3290, 23, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            BeginContext(3314, 21, true);
            WriteLiteral(" class=\"card-icon\">\r\n");
            EndContext();
#line 100 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                             // FileType must be non-null, since ToLower is called on it before
                             // each comparison. Lower-casing makes the match case-insensitive:
                             // "PDF" or "Pdf" both reach the pdf branch. Any type not listed, such
                             // as "png", falls to the landscape image icon.
                             if (document.Document.FileType.ToLower() == "xlsx" || document.Document.FileType.ToLower() == "xls")
                            {

#line default
#line hidden
#nullable disable
            BeginContext(3493, 99, true);
            WriteLiteral("                                <i class=\'logo-office-file-xls common-document-filetype-xls\'></i>\r\n");
            EndContext();
#line 102 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                            }
                            else if (document.Document.FileType.ToLower() == "docx" || document.Document.FileType.ToLower() == "doc")
                            {

#line default
#line hidden
#nullable disable
            BeginContext(3785, 99, true);
            WriteLiteral("                                <i class=\'logo-office-file-doc common-document-filetype-doc\'></i>\r\n");
            EndContext();
#line 104 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                            }
                            else if (document.Document.FileType.ToLower() == "pdf")
                            {

#line default
#line hidden
#nullable disable
            BeginContext(4029, 99, true);
            WriteLiteral("                                <i class=\'logo-office-file-pdf common-document-filetype-pdf\'></i>\r\n");
            EndContext();
#line 106 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                            }
                            else if (document.Document.FileType.ToLower() == "txt")
                            {

#line default
#line hidden
#nullable disable
            // txt files get a text icon but share the img file-type class with the fallback
            // branch.
            BeginContext(4273, 100, true);
            WriteLiteral("                                <i class=\'logo-common-file-text common-document-filetype-img\'></i>\r\n");
            EndContext();
#line 108 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                            }
                            else
                            {

#line default
#line hidden
#nullable disable
            BeginContext(4469, 104, true);
            WriteLiteral("                                <i class=\'logo-image-file-landscape common-document-filetype-img\'></i>\r\n");
            EndContext();
#line 110 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                            }

#line default
#line hidden
#nullable disable
            BeginContext(4604, 79, true);
            WriteLiteral("\r\n                        </span>\r\n\r\n                        <span class=\"name\"");
            EndContext();
            BeginWriteAttribute("title", " title=\"", 4683, "\"", 4714, 1);
#line 114 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
// The file name fills both this title attribute and the span text below, and that text is what the
// name criterion searches.
WriteAttributeValue("", 4691, document.Document.FileName, 4691, 23, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            BeginContext(4715, 1, true);
            WriteLiteral(">");
            EndContext();
            BeginContext(4717, 22, false);
#line 114 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                           // Write HTML-encodes the file name, so angle brackets or quotes in it
                           // appear as text.
                           Write(document.Document.FileName);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(4739, 56, true);
            WriteLiteral("</span>\r\n                        <span class=\"card-text\"");
            EndContext();
            BeginWriteAttribute("title", " title=\"", 4795, "\"", 4829, 1);
#line 115 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
// The description is written twice, encoded into the title attribute and encoded again as the
// span's body.
WriteAttributeValue("", 4803, document.Document.Description, 4803, 26, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            BeginContext(4830, 1, true);
            WriteLiteral(">");
            EndContext();
            BeginContext(4832, 25, false);
#line 115 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                                                                                     Write(document.Document.Description);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(4857, 85, true);
            WriteLiteral("</span>\r\n\r\n                        <a href=\"#\" class=\"myleave-document-download-text\"");
            EndContext();
            BeginWriteAttribute("onclick", " onclick=\"", 4942, "\"", 5044, 3);
            // The onclick value is assembled from three pieces: a literal window.location='
            // prefix, the encoded download URL, and a literal closing quote.
            WriteAttributeValue("", 4952, "window.location=\'", 4952, 17, true);
#line 117 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
// Navigation happens in onclick, while href="#" only keeps the anchor clickable. The URL carries
// DocumentId under the route value name id, which Download reads.
WriteAttributeValue("", 4969, Url.Action("Download", "CompanyDocument", new { id = document.DocumentId }), 4969, 74, false);

#line default
#line hidden
#nullable disable
            // Closes the single-quoted string opened by the prefix, so the handler reads
            // window.location='url'.
            WriteAttributeValue("", 5043, "\'", 5043, 1, true);
            EndWriteAttribute();
            BeginContext(5045, 31, true);
            WriteLiteral(">\r\n                            ");
            EndContext();
            BeginContext(5077, 40, false);
#line 118 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
                       // Unlike NoDocument, this localized label goes through Write and is
                       // HTML-encoded.
                       Write((string)Localizer.Get("DownloadDocument"));

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(5117, 85, true);
            // Closes one card. The loop repeats for the next document.
            WriteLiteral("\r\n                        </a>\r\n\r\n                    </div>\r\n                </li>\r\n");
            EndContext();
#line 123 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
            }

#line default
#line hidden
#nullable disable
            BeginContext(5217, 15, true);
            // Closes the card list. This only happens on the non-empty branch.
            WriteLiteral("        </ul>\r\n");
            EndContext();
#line 125 "/Users/builduser/Desktop/b2e.ui/Views/CompanyDocument/CompanyDocuments.cshtml"
        }

#line default
#line hidden
#nullable disable
            BeginContext(5239, 10, true);
            // Closes the margin-card-wrapper div opened in the first literal, on both the empty
            // and the non-empty path.
            WriteLiteral("    </div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Localizer supplies the NoDataFound, NoDocument and DownloadDocument texts used above.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds the per-card Download link from each DocumentId.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to the page's document list and provides both the Kendo dropdown builder
        /// and Html.Raw.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<List<ObreVio.Objects.Domain.Common.CompanyDocumentDTO>> Html { get; private set; }
    }
}
#pragma warning restore 1591
