/*
 * Renders the "my suggestion assignments" content as an HTML fragment: first a script block, then
 * a search box, a category dropdown and either an empty-state panel or one card per
 * SuggestionAssignmentDTO in the model. The script keeps the Kendo AutoComplete and DropDownList
 * in two globals and sends every search or category change through one filter function, which
 * passes text and category criteria to filterCards over the ".assignment-cards" elements. Each
 * card holds hidden name and category spans whose classes echo the "name" and "category" criteria,
 * plus one action link. The link opens an evaluation popup when the item's Id is 0 and an edit
 * popup otherwise. The script comes before the markup, but its setup runs inside
 * $(document).ready, so the elements it selects already exist when it looks them up.
 */
#pragma checksum "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "10b1987fd6d45f6096482779ff047c17d03cbab0e600b13794a7b3d741fabd8a"
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "/app/_ViewImports.cshtml"
    using ObreVio;

    #line default
    #line hidden
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using ObreVio.Objects.Domain.SuggestionComplaint;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.B2E.UI.Models;
    using ObreVio.B2E.UI.Extensions;
    using Kendo.Mvc.UI.Fluent;
    using Kendo.Mvc.UI;
    using ObreVio.Resources;
    #line 2 "/app/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
    using ObreVio.B2E.UI.Controllers;

    #line default
    #line hidden
    #line 3 "/app/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
    using ObreVio.B2E.UI;

    #line default
    #line hidden
    #line 1 "/app/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

    #line default
    #line hidden
    #line 4 "/app/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 5 "/app/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 6 "/app/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 7 "/app/_ViewImports.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// The page is typed to List&lt;SuggestionAssignmentDTO&gt;, so Model below is that list and
    /// its Count is read directly with no null check.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"10b1987fd6d45f6096482779ff047c17d03cbab0e600b13794a7b3d741fabd8a", @"/Views/SuggestionComplaint/MySuggestionAssignments.cshtml")]
    public class Views_SuggestionComplaint_MySuggestionAssignments : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<List<SuggestionAssignmentDTO>>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Output is written strictly in order, from the script through to the closing div. The
        /// method never awaits, and warning 1998 is disabled around it so the async signature
        /// raises no warning.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair brackets one written chunk; the last argument is
            // true for literal markup and false for values computed in C#.
            BeginContext(162, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 5 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
  
    // An empty Layout means no layout page wraps this output, so the response holds only this
    // markup and script.
    Layout = string.Empty;

#line default
#line hidden
            BeginContext(199, 366, true);
            // Both widget handles are globals because the three event handlers below reuse them.
            // The AutoComplete's change event and its raw keyup both lead to the same filtering,
            // so the cards update on each keystroke and not only when the value is committed.
            WriteLiteral("\r\n<script>\r\n    var autoCompleteForAssignment;\r\n    var categoryDropDownForAssignment;\r\n\r\n    $(document).ready(function () {\r\n        autoCompleteForAssignment = $(\"#suggestion-assignment-autocomplete\");\r\n        categoryDropDownForAssignment = $(\"#assginment-category-dropdown\");\r\n\r\n        autoCompleteForAssignment.kendoAutoComplete({\r\n            placeholder: \'");
            EndContext();
            BeginContext(566, 78, false);
#line 15 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                     // The localized placeholder goes through Html.Raw into a single-quoted
                     // JavaScript string, so its text is inserted without HTML encoding.
                     Write(Html.Raw(Localizer.Get("PleaseEnterSuggestionFeedbackYouWantToSearch")));

#line default
#line hidden
            EndContext();
            BeginContext(644, 234, true);
            // Setting noDataTemplate to false keeps the AutoComplete from opening an empty
            // suggestion popup; the input only drives card filtering here.
            WriteLiteral("\',\r\n            change: onAutoCompleteChange\r\n        });\r\n        autoCompleteForAssignment.data(\"kendoAutoComplete\").setOptions({ noDataTemplate: false });\r\n        autoCompleteForAssignment.keyup(onAutoCompleteKeyUp);\r\n        if (");
            EndContext();
            BeginContext(879, 109, false);
#line 20 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
     // The session's notification count is written as a bare number into the script condition. For
     // a count of 3 the browser sees "if (3 > 0)" and calls markAsReadByTab; for 0 the call is
     // skipped.
     Write(Context.Session.GetViewDataHelper().ViewData.SuggestionComplaint.MySuggestionAssignmentsTab.NotificationCount);

#line default
#line hidden
            EndContext();
            BeginContext(988, 37, true);
            WriteLiteral(" > 0) {\r\n            markAsReadByTab(");
            EndContext();
            BeginContext(1027, 35, false);
#line 21 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                       // The enums are cast to int so the script receives numbers. The arguments
                       // are the module first, then its tab.
                       Write((int)TabVisibility.SuggestionComplaint);

#line default
#line hidden
            EndContext();
            BeginContext(1063, 1, true);
            WriteLiteral(",");
            EndContext();
            BeginContext(1066, 55, false);
#line 21 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                                             Write((int)SuggestionComplaintSubtab.SuggestionAssignments);

#line default
#line hidden
            EndContext();
            BeginContext(1122, 1597, true);
            // The filter always adds a "name contains" criterion with the current search text,
            // even when it is empty. The category comes from the dropdown's current value when the
            // AutoComplete fires. On a dropdown select it comes from e.dataItem.Code, because
            // Kendo raises select before the dropdown's value changes. A code of -1 adds no
            // category criterion. For example, text "road" with category -1 gives one criterion,
            // while text "road" with category 4 adds a second one: category equals 4.
            WriteLiteral(@");
        }
    });

    function onAutoCompleteChange(e) {
        filterAssignmentCardsBySearchAndFilter(e, true);
    }

    function onAutoCompleteKeyUp(e) {
        filterAssignmentCardsBySearchAndFilter(e, true);
    }

    function onAssginmentCategoryDropDownSelect(e) {
        filterAssignmentCardsBySearchAndFilter(e, false);
    }

    function filterAssignmentCardsBySearchAndFilter(e, isFromAutoComplete) {
        var searchTextValueForAssignment;
        var selectedDropdownValueForAssignment;

        if (isFromAutoComplete) {
            searchTextValueForAssignment = autoCompleteForAssignment.val();
            selectedDropdownValueForAssignment = categoryDropDownForAssignment.data(""kendoDropDownList"").value();
        }
        else {
            searchTextValueForAssignment = autoCompleteForAssignment.val();
            selectedDropdownValueForAssignment = e.dataItem.Code;
        }

        var criteriasForAssignment = [
            {
                propertyName: ""name"",
                type: ""contains"",
                matchValue: searchTextValueForAssignment
            }
        ];

        if (selectedDropdownValueForAssignment != -1) {
            criteriasForAssignment.push({
                propertyName: ""category"",
                type: ""equals"",
                matchValue: selectedDropdownValueForAssignment
            });
        }

        filterCards("".assignment-cards"", criteriasForAssignment);
    }

    function Evaluate(suggestionCode,employeeId) {
        HRPopup.Show(""AddEvaluation"", '");
            EndContext();
            BeginContext(2720, 50, false);
#line 86 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                    // Url.Action resolves the server path of AddEvaluation, and
                                    // the script appends the query string. Evaluate(12,7)
                                    // therefore requests that path followed by
                                    // "?suggestionCode=12&employeeId=7".
                                    Write(Url.Action("AddEvaluation", "SuggestionComplaint"));

#line default
#line hidden
            EndContext();
            BeginContext(2770, 72, true);
            WriteLiteral("\' + \"?suggestionCode=\" + suggestionCode + \"&employeeId=\" + employeeId, \'");
            EndContext();
            BeginContext(2843, 42, false);
#line 86 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                                                                                                             // The popup title is the localized "Evaluate" text,
                                                                                                                             // inserted raw into a single-quoted script string
                                                                                                                             // like the placeholder above.
                                                                                                                             Write(Html.Raw(Localizer.Get("Evaluate")));

#line default
#line hidden
            EndContext();
            BeginContext(2885, 87, true);
            WriteLiteral("\', 434, 450);\r\n    }\r\n    function Edit(id) {\r\n        HRPopup.Show(\"EditEvaluation\", \'");
            EndContext();
            BeginContext(2973, 51, false);
#line 89 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                  // Edit works the same way with the EditEvaluation action and one
                                  // query value, so Edit(35) requests that path followed by
                                  // "?id=35".
                                  Write(Url.Action("EditEvaluation", "SuggestionComplaint"));

#line default
#line hidden
            EndContext();
            BeginContext(3024, 18, true);
            WriteLiteral("\' + \"?id=\" + id, \'");
            EndContext();
            BeginContext(3043, 38, false);
#line 89 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                                                                                    Write(Html.Raw(Localizer.Get("Edit")));

#line default
#line hidden
            EndContext();
            BeginContext(3081, 337, true);
            // The input's id must stay identical to the "#suggestion-assignment-autocomplete"
            // selector in the script, or the AutoComplete is never attached and no search
            // filtering happens.
            WriteLiteral(@"', 434, 450);
    }
</script>


<div class=""padding-wrapper"">
    <div class=""row"">
        <div class=""col-lg-12 mb-4"">
            <div class=""myteam-remaining-leave-search-container"">
                <input class=""myteam-remaining-leave-search-box"" id=""suggestion-assignment-autocomplete"" />
            </div>
            ");
            EndContext();
            BeginContext(3420, 886, false);
#line 97 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
       // Name sets the element id, so it must keep exactly the spelling used by the
       // "#assginment-category-dropdown" selector above. Code is the value field, which is the
       // value compared with -1 and matched against the cards' category. Categories are read from
       // the _GetSuggestionCategories action. The select handler is bound by its name as a string,
       // so renaming the script function breaks the binding without any server-side error.
       Write(Html.Kendo().DropDownList()
            .Name("assginment-category-dropdown")
            .DataTextField("Name")
            .DataValueField("Code")
            .HtmlAttributes(new { @class = "dropdown-destyle float-right" })
                .DataSource(source => source.Read(read => read.Action("_GetSuggestionCategories", "SuggestionComplaint")))
                .Events(e =>
                {
                    e.Select("onAssginmentCategoryDropDownSelect");
                })
        .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(4307, 32, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n\r\n");
            EndContext();
#line 114 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
     // An empty list shows only the empty-state panel. In that case no ".assignment-cards"
     // elements exist, and filtering has nothing to act on.
     if (Model.Count == 0)
    {

#line default
#line hidden
            BeginContext(4374, 180, true);
            WriteLiteral("        <div id=\"company-document-nodata\" class=\"no-data-grid\">\r\n            <object data=\"../images/vector/study-light-idea.svg\" type=\"image/svg+xml\"></object>\r\n            <span>");
            EndContext();
            BeginContext(4555, 54, false);
#line 117 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
             Write(Html.Raw(Localizer.Get("NoSuggestionFeedback")));

#line default
#line hidden
            EndContext();
            BeginContext(4609, 25, true);
            WriteLiteral("</span>\r\n        </div>\r\n");
            EndContext();
#line 119 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
    }
    else
    {

#line default
#line hidden
            BeginContext(4658, 56, true);
            WriteLiteral("        <ul class=\"my-team-remaining-leave-card-list\">\r\n");
            EndContext();
#line 122 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
             // Each item becomes one list entry carrying the "assignment-cards" class, which is
             // the selector the script hands to filterCards.
             foreach (var item in Model)
            {

#line default
#line hidden
            BeginContext(4771, 192, true);
            WriteLiteral("                <li class=\"card-container assignment-cards\" id=\"assignment-cards\">\r\n                    <div class=\"suggestion-card\">\r\n                        <span class=\"name-holder d-none\">");
            EndContext();
            BeginContext(4964, 20, false);
#line 125 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                                    // The hidden name-holder and category-holder spans
                                                    // repeat the suggestion's name and category code in
                                                    // plain text next to the visible fields. Write
                                                    // HTML-encodes both values.
                                                    Write(item.Suggestion.Name);

#line default
#line hidden
            EndContext();
            BeginContext(4984, 70, true);
            WriteLiteral("</span>\r\n                        <span class=\"category-holder d-none\">");
            EndContext();
            BeginContext(5055, 28, false);
#line 126 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                                        Write(item.Suggestion.CategoryCode);

#line default
#line hidden
            EndContext();
            BeginContext(5083, 51, true);
            WriteLiteral("</span>\r\n                        <span class=\"name\"");
            EndContext();
            BeginWriteAttribute("title", " title=\"", 5134, "\"", 5163, 1);
#line 127 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
// The title attribute repeats the suggestion name, so hovering shows the full text, and the same
// holds for the suggestion body below.
WriteAttributeValue("", 5142, item.Suggestion.Name, 5142, 21, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(5164, 1, true);
            WriteLiteral(">");
            EndContext();
            BeginContext(5166, 20, false);
#line 127 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                                                    Write(item.Suggestion.Name);

#line default
#line hidden
            EndContext();
            BeginContext(5186, 56, true);
            WriteLiteral("</span>\r\n                        <span class=\"card-text\"");
            EndContext();
            BeginWriteAttribute("title", " title=\"", 5242, "\"", 5277, 1);
#line 128 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
WriteAttributeValue("", 5250, item.Suggestion.Suggestion, 5250, 27, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(5278, 1, true);
            WriteLiteral(">");
            EndContext();
            BeginContext(5280, 26, false);
#line 128 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                                                              Write(item.Suggestion.Suggestion);

#line default
#line hidden
            EndContext();
            BeginContext(5306, 58, true);
            WriteLiteral("</span>\r\n                        <div class=\"data-line\">\r\n");
            EndContext();
#line 130 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                             // The action depends only on Id. For an item with Id 0,
                             // SuggestionCode 12 and EmployeeCode 7, the link gets
                             // onclick="Evaluate(12,7)". An item with Id 35 gets
                             // onclick="Edit(35)" instead, whatever its codes are.
                             if (item.Id == 0)
                            {

#line default
#line hidden
            BeginContext(5443, 34, true);
            WriteLiteral("                                <a");
            EndContext();
            // The onclick value is put together from five pieces: "Evaluate(", the suggestion
            // code, a comma, the employee code and ")". The two codes are written without quotes,
            // so they appear as bare tokens in the script call.
            BeginWriteAttribute("onclick", " onclick=\"", 5477, "\"", 5536, 5);
            WriteAttributeValue("", 5487, "Evaluate(", 5487, 9, true);
#line 132 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
WriteAttributeValue("", 5496, item.SuggestionCode, 5496, 20, false);

#line default
#line hidden
            WriteAttributeValue("", 5516, ",", 5516, 1, true);
#line 132 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
// EmployeeCode fills the script's employeeId parameter, which goes into the employeeId query value
// of the AddEvaluation request.
WriteAttributeValue("", 5517, item.EmployeeCode, 5517, 18, false);

#line default
#line hidden
            WriteAttributeValue("", 5535, ")", 5535, 1, true);
            EndWriteAttribute();
            BeginContext(5537, 54, true);
            WriteLiteral("><span class=\"text\"><i class=\"logo-quill-circle\"></i> ");
            EndContext();
            BeginContext(5592, 32, false);
#line 132 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                                                                                                                                                                                        // The link label uses Localizer.Get through Write,
                                                                                                                                                                                                        // so unlike the script strings it is HTML-encoded.
                                                                                                                                                                                                        Write(Localizer.Get("Evaluate"));

#line default
#line hidden
            EndContext();
            BeginContext(5624, 13, true);
            WriteLiteral("</span></a>\r\n");
            EndContext();
#line 133 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                            }
                            else
                            {

#line default
#line hidden
            BeginContext(5733, 34, true);
            WriteLiteral("                                <a");
            EndContext();
            BeginWriteAttribute("onclick", " onclick=\"", 5767, "\"", 5791, 3);
            WriteAttributeValue("", 5777, "Edit(", 5777, 5, true);
#line 135 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
// Only the item's Id goes to Edit; SuggestionCode and EmployeeCode are not used on this branch.
WriteAttributeValue("", 5782, item.Id, 5782, 8, false);

#line default
#line hidden
            WriteAttributeValue("", 5790, ")", 5790, 1, true);
            EndWriteAttribute();
            BeginContext(5792, 48, true);
            WriteLiteral("><span class=\"text\"><i class=\"logo-pencil\"></i> ");
            EndContext();
            BeginContext(5841, 28, false);
#line 135 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                                                                                                                                                           Write(Localizer.Get("Edit"));

#line default
#line hidden
            EndContext();
            BeginContext(5869, 13, true);
            WriteLiteral("</span></a>\r\n");
            EndContext();
#line 136 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
                            }

#line default
#line hidden
            BeginContext(5913, 83, true);
            // These tags close the data-line div, the suggestion-card div and the list entry, in
            // that order, for the item's action link from either branch.
            WriteLiteral("                        </div>\r\n                    </div>\r\n                </li>\r\n");
            EndContext();
#line 140 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
            }

#line default
#line hidden
            BeginContext(6011, 15, true);
            // The list element is opened and closed only in the non-empty branch, so the
            // empty-state output contains no ul.
            WriteLiteral("        </ul>\r\n");
            EndContext();
#line 142 "/Views/SuggestionComplaint/MySuggestionAssignments.cshtml"
    }

#line default
#line hidden
            BeginContext(6033, 6, true);
            // This closing tag ends the padding-wrapper div opened before the search row, and it
            // is written in both branches.
            WriteLiteral("</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view engine assigns these injected properties before ExecuteAsync runs. Localizer
        /// supplies every localized string on the page, Url resolves the two popup actions, and
        /// Html builds the Kendo dropdown and the raw script values.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<List<SuggestionAssignmentDTO>> Html { get; private set; }
    }
}
#pragma warning restore 1591
