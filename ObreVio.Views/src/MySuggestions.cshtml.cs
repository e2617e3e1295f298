/*
 * Renders a suggestion list page as HTML with an inline script, writing it in one pass from top to
 * bottom inside ExecuteAsync. The script sets up a Kendo autocomplete and reacts to changes in it
 * and in the category dropdown by filtering the suggestion cards on the client. Every card carries
 * hidden spans with its name and category code, and the filter criteria name those two properties.
 * Each card has View and Delete links that open popups addressed by the suggestion's Code. An
 * empty model list produces a no-data panel instead of the card list.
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
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#line 1 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\_ViewImports.cshtml"
using ObreVio;

#line default
#line hidden
#line 2 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\_ViewImports.cshtml"
using ObreVio.Controllers;

#line default
#line hidden
#line 3 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 4 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 5 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 6 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 7 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 4 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"

#line default
#line hidden
#line 1 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\_ViewImports.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#line 2 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
    using Microsoft.AspNetCore.Html;
    /// <summary>
    /// A page whose model is the list of SuggestionDTO items. Html, Url and Localizer are injected
    /// properties that ExecuteAsync reads while it writes.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"16cfb13298585d5518a5c01aeb248f32fb27a29ad6132a8f8a391be84e0fe1db", @"/Views/SuggestionComplaint/MySuggestions.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_SuggestionComplaint_MySuggestions : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<List<ObreVio.Objects.Domain.SuggestionComplaint.SuggestionDTO>>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes literal markup and dynamic values in strict document order, so the order of the
        /// write calls is the order of the output. The method contains no await, which is why
        /// warning 1998 is disabled around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(79, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 4 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
  
    // An empty Layout means no layout page wraps this output, so the response contains only the
    // markup written below.
    Layout = string.Empty;

#line default
#line hidden
            BeginContext(116, 279, true);
            // The script runs on document ready, after the input and dropdown written later in
            // this method already exist. It looks both up by the ids suggestion-autocomplete and
            // category-dropdown, so those ids must stay in step with the markup. Turning off
            // noDataTemplate hides the widget's empty-result popup. Both the change and keyup
            // handlers call the filter, so filtering happens on every keystroke and not only when
            // the widget commits a value.
            WriteLiteral(@"
<script>
    var autoComplete;
    var categoryDropDown;

    $(document).ready(function () {
        autoComplete = $(""#suggestion-autocomplete"");
        categoryDropDown = $(""#category-dropdown"");

        autoComplete.kendoAutoComplete({
            placeholder: '");
            EndContext();
            BeginContext(396, 78, false);
#line 15 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                    // Html.Raw writes the localized placeholder without HTML encoding, straight
                    // into the single-quoted JavaScript string this literal leaves open.
                    Write(Html.Raw(Localizer.Get("PleaseEnterSuggestionFeedbackYouWantToSearch")));

#line default
#line hidden
            EndContext();
            BeginContext(474, 1545, true);
            // The filter always sends a name "contains" criterion with the current input text. It
            // adds a category "equals" criterion only when the selected value is not -1. For
            // example, text "bus" with category 3 gives two criteria, while category -1 leaves
            // only the name criterion. On a dropdown select the category comes from
            // e.dataItem.Code, the item being chosen. Otherwise it is read from the dropdown
            // widget's current value(). The names "name" and "category" match the name-holder and
            // category-holder spans in each card.
            WriteLiteral(@"',
            change: onAutoCompleteChange
        });
        autoComplete.data(""kendoAutoComplete"").setOptions({ noDataTemplate: false });
        autoComplete.keyup(onAutoCompleteKeyUp);
    });

    function onAutoCompleteChange(e) {
        filterSuggestionCardsBySearchAndFilter(e, true);
    }

    function onAutoCompleteKeyUp(e) {
        filterSuggestionCardsBySearchAndFilter(e, true);
    }

    function onCategoryDropDownSelect(e) {
        filterSuggestionCardsBySearchAndFilter(e, false);
    }

    function filterSuggestionCardsBySearchAndFilter(e, isFromAutoComplete) {
        var searchTextValue;
        var selectedDropdownValue;

        if (isFromAutoComplete) {
            searchTextValue = autoComplete.val();
            selectedDropdownValue = categoryDropDown.data(""kendoDropDownList"").value();
        }
        else {
           searchTextValue = autoComplete.val();
           selectedDropdownValue = e.dataItem.Code;
        }

        var criterias = [
            {
                propertyName: ""name"",
                type: ""contains"",
                matchValue: searchTextValue
            }
        ];

        if (selectedDropdownValue != -1) {
            criterias.push({
                propertyName: ""category"",
                type: ""equals"",
                matchValue: selectedDropdownValue
            });
        }

        filterCards("".suggestion-cards"",criterias);
    }

    function View(code) {
        HRPopup.Show(""ViewSuggestion"", '");
            EndContext();
            BeginContext(2020, 51, false);
#line 74 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                                               // Url.Action resolves the ViewSuggestion action's
                                               // URL on the server. The next literal closes the
                                               // quote and appends "?id=" plus the code passed to
                                               // View, so View(42) requests that URL with ?id=42.
                                               Write(Url.Action("ViewSuggestion", "SuggestionComplaint"));

#line default
#line hidden
            EndContext();
            BeginContext(2071, 20, true);
            WriteLiteral("\' + \"?id=\" + code, \'");
            EndContext();
            BeginContext(2092, 58, false);
#line 74 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                                                                                                               // This is the localized title of the view popup,
                                                                                                               // again written raw inside a single-quoted
                                                                                                               // JavaScript string.
                                                                                                               Write(Html.Raw(Localizer.Get("SuggestionFeedbackDetail")));

#line default
#line hidden
            EndContext();
            BeginContext(2150, 93, true);
            // Closes the View call with fixed popup arguments and opens Delete, which passes its
            // code as the id in the same way.
            WriteLiteral("\', 370, 210);\r\n    }\r\n    function Delete(code) {\r\n        HRPopup.Show(\"DeleteSuggestion\", \'");
            EndContext();
            BeginContext(2244, 53, false);
#line 77 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                                                        // The delete popup gets the DeleteSuggestion URL
                                                        // with ?id=code appended, and an empty string as its
                                                        // title.
                                                        Write(Url.Action("DeleteSuggestion", "SuggestionComplaint"));

#line default
#line hidden
            EndContext();
            BeginContext(2297, 346, true);
            // Closes the script, then opens the padding-wrapper div that the final write closes.
            // The search input here carries the id the script turns into the autocomplete.
            WriteLiteral(@"' + ""?id="" + code, '', 390, 250);
    }
</script>


<div class=""padding-wrapper"">
    <div class=""row"">
        <div class=""col-lg-12 mb-4"">
            <div class=""myteam-remaining-leave-search-container"">
                <input class=""myteam-remaining-leave-search-box"" id=""suggestion-autocomplete"" />
            </div>
            ");
            EndContext();
            BeginContext(2645, 865, false);
#line 89 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
       // The dropdown's Name becomes its element id, category-dropdown, which the script looks up.
       // Each item shows Name and uses Code as its value. The script treats a Code of -1 as "no
       // category filter". Choosing an item calls onCategoryDropDownSelect, so the Events name
       // must match that script function.
       Write(Html.Kendo().DropDownList()
        .Name("category-dropdown")
        .DataTextField("Name")
        .DataValueField("Code")
        .HtmlAttributes(new { @class = "dropdown-destyle float-right" })
        .DataSource(source => source
            .Read(read =>
            {
                // Category items are loaded from the _GetSuggestionCategories action by the
                // widget's remote data source, not from this page's model.
                read.Action("_GetSuggestionCategories", "SuggestionComplaint");
            }))
        .Events(e => e.Select("onCategoryDropDownSelect"))
        .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            // Ends the dropdown write. The literal that follows closes the search column and row,
            // which leaves padding-wrapper open for the list or the empty panel.
            EndContext();
            BeginContext(3511, 32, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n\r\n");
            EndContext();
#line 101 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
      // Model must not be null here, because Count is read directly and a null model would throw.
      // A count of zero shows the empty-state panel and skips the list entirely.
      if (Model.Count == 0)
      {

#line default
#line hidden
            BeginContext(3578, 180, true);
            WriteLiteral("        <div id=\"company-document-nodata\" class=\"no-data-grid\">\r\n            <object data=\"../images/vector/study-light-idea.svg\" type=\"image/svg+xml\"></object>\r\n            <span>");
            EndContext();
            BeginContext(3759, 54, false);
#line 104 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
             // The localized no-data message is written raw inside the span.
             Write(Html.Raw(Localizer.Get("NoSuggestionFeedback")));

#line default
#line hidden
            EndContext();
            BeginContext(3813, 25, true);
            WriteLiteral("</span>\r\n        </div>\r\n");
            EndContext();
#line 106 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
      }
      else
      {
        

#line default
#line hidden
            BeginContext(3862, 56, true);
            // Opens the list that holds one li card per model item, in the list's order.
            WriteLiteral("        <ul class=\"my-team-remaining-leave-card-list\">\r\n");
            EndContext();
#line 109 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
             // Each item yields a card with the class suggestion-cards. That is the selector the
             // script passes to filterCards.
             foreach (var item in Model)
            {

#line default
#line hidden
            BeginContext(3975, 192, true);
            // The name-holder and category-holder spans are hidden by the d-none class. They hold
            // the raw name and category code for the client-side filter to read.
            WriteLiteral("                <li class=\"card-container suggestion-cards\" id=\"suggestion-cards\">\r\n                    <div class=\"suggestion-card\">\r\n                        <span class=\"name-holder d-none\">");
            EndContext();
            BeginContext(4168, 9, false);
#line 112 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                                                    // Write HTML-encodes item.Name because it is a plain
                                                    // value. Text with markup characters is shown as
                                                    // text and does not become markup.
                                                    Write(item.Name);

#line default
#line hidden
            EndContext();
            BeginContext(4177, 70, true);
            WriteLiteral("</span>\r\n                        <span class=\"category-holder d-none\">");
            EndContext();
            BeginContext(4248, 17, false);
#line 113 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                                                        // The category code written here is the value the
                                                        // script compares with the dropdown's selected Code
                                                        // under an "equals" criterion.
                                                        Write(item.CategoryCode);

#line default
#line hidden
            EndContext();
            BeginContext(4265, 51, true);
            WriteLiteral("</span>\r\n                        <span class=\"name\"");
            EndContext();
            BeginWriteAttribute("title", " title=\"", 4316, "\"", 4334, 1);
#line 114 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
// The title attribute repeats the name. WriteAttributeValue encodes it, so quotes in the name
// cannot end the attribute early.
WriteAttributeValue("", 4324, item.Name, 4324, 10, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(4335, 1, true);
            WriteLiteral(">");
            EndContext();
            BeginContext(4337, 9, false);
#line 114 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                                                              Write(item.Name);

#line default
#line hidden
            EndContext();
            BeginContext(4346, 56, true);
            WriteLiteral("</span>\r\n                        <span class=\"card-text\"");
            EndContext();
            BeginWriteAttribute("title", " title=\"", 4402, "\"", 4426, 1);
#line 115 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
// The full suggestion text also goes into the title attribute, so it appears as a tooltip next to
// the visible text written below.
WriteAttributeValue("", 4410, item.Suggestion, 4410, 16, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(4427, 1, true);
            WriteLiteral(">");
            EndContext();
            BeginContext(4429, 15, false);
#line 115 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                                                                  Write(item.Suggestion);

#line default
#line hidden
            EndContext();
            BeginContext(4444, 101, true);
            WriteLiteral("</span>\r\n                        <div class=\"data-line\">\r\n                            <a class=\"pr-3\"");
            EndContext();
            // The onclick value is built from three parts, "View(", item.Code and ")". A code of
            // 42 gives View(42). The code goes in unquoted, so the script receives it as a literal
            // value.
            BeginWriteAttribute("onclick", " onclick=\"", 4545, "\"", 4571, 3);
            WriteAttributeValue("", 4555, "View(", 4555, 5, true);
#line 117 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
WriteAttributeValue("", 4560, item.Code, 4560, 10, false);

#line default
#line hidden
            WriteAttributeValue("", 4570, ")", 4570, 1, true);
            EndWriteAttribute();
            BeginContext(4572, 53, true);
            WriteLiteral("><span class=\"text\"><i class=\"logo-view-circle\"></i> ");
            EndContext();
            BeginContext(4626, 28, false);
#line 117 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                                                                                                                                         // The link label comes from Localizer.Get, written
                                                                                                                                         // through Write so it is encoded, unlike the raw
                                                                                                                                         // writes in the script.
                                                                                                                                         Write(Localizer.Get("Show"));

#line default
#line hidden
            EndContext();
            BeginContext(4654, 43, true);
            WriteLiteral("</span></a>\r\n                            <a");
            EndContext();
            // Built the same way as View, so a code of 42 gives Delete(42) and opens the
            // DeleteSuggestion popup.
            BeginWriteAttribute("onclick", " onclick=\"", 4697, "\"", 4725, 3);
            WriteAttributeValue("", 4707, "Delete(", 4707, 7, true);
#line 118 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
WriteAttributeValue("", 4714, item.Code, 4714, 10, false);

#line default
#line hidden
            WriteAttributeValue("", 4724, ")", 4724, 1, true);
            EndWriteAttribute();
            BeginContext(4726, 53, true);
            WriteLiteral("><span class=\"text\"><i class=\"logo-bin-paper-1\"></i> ");
            EndContext();
            BeginContext(4780, 30, false);
#line 118 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
                                                                                                                                         Write(Localizer.Get("Delete"));

#line default
#line hidden
            EndContext();
            BeginContext(4810, 96, true);
            // Closes the link row, the card body and the li for this item before the loop moves to
            // the next one.
            WriteLiteral("</span></a>\r\n                        </div>\r\n                    </div>\r\n                </li>\r\n");
            EndContext();
#line 122 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
            }

#line default
#line hidden
            BeginContext(4921, 15, true);
            // Closes the card list. This runs only in the non-empty branch that opened it.
            WriteLiteral("        </ul>\r\n");
            EndContext();
#line 123 "D:\Projects\B2ETFS\HR-B2E-OnlineModuleTransition\BackOffice\ObreVio\Views\SuggestionComplaint\MySuggestions.cshtml"
      }

#line default
#line hidden
            BeginContext(4943, 10, true);
            // Closes the padding-wrapper div opened before the search input. Both branches end
            // inside it, so this write is needed whether the list is empty or not.
            WriteLiteral("    </div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These RazorInject properties are set before ExecuteAsync runs. Localizer supplies every
        /// visible text through Get with a resource key.
        /// </summary>
        [RazorInject]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [RazorInject]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds the popup action URLs that are embedded in the script.
        /// </summary>
        [RazorInject]
        public IUrlHelper Url { get; private set; }
        [RazorInject]
        public IViewComponentHelper Component { get; private set; }
        [RazorInject]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to the same model as the page. It provides Raw and the Kendo() entry point
        /// used for the dropdown.
        /// </summary>
        [RazorInject]
        public IHtmlHelper<List<ObreVio.Objects.Domain.SuggestionComplaint.SuggestionDTO>> Html { get; private set; }
    }
}
#pragma warning restore 1591
