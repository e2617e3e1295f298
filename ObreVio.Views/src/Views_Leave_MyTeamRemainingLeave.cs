/*
 * Renders a team leave page with a name search box, a level dropdown, an Excel export button and
 * one card per team member showing earned, used and remaining days. ExecuteAsync writes an inline
 * script first and the markup after it, putting the current user's level and server URLs into the
 * script text. In the browser, typing in the search box, a change of the box, and a load or
 * selection in the level dropdown all call filterCardsBySubEmployeeNameAndLevel. That function
 * builds a list of criteria and passes it to filterCards. Each card also holds hidden spans with
 * the member's code and level.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.B2E.UI.Helpers;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.Absentee;
    using ObreVio.Resources;
    using ObreVio.Service.Client;
    #line 3 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
    using Newtonsoft.Json;

    #line default
    #line hidden
    
    #line 4 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"

    #line default
    #line hidden
    
    #line 5 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// These checksums record the SHA256 of the view and of its imports, so the runtime can tell
    /// when either source has changed.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"68a82d0c1acf73ea7e4bbb7fb13c39e899694d78f68e41aeca41faa587cb3fa3", @"/Views/Leave/MyTeamRemainingLeave.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Leave_MyTeamRemainingLeave : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Absentee.MyTeamRemainingLeaveRootDTO>
    {
        /// <summary>
        /// The injected properties are filled by property injection before ExecuteAsync runs, and
        /// their setters are private, so nothing in the page reassigns them.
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Absentee.MyTeamRemainingLeaveRootDTO> Html { get; private set; }
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in one fixed order: script, search row, then either the empty
        /// state or the card list. Nothing in it is awaited, which is why warning 1998 is turned
        /// off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair brackets one write with the offset and length it
            // covers in the view source, and whether that write is literal text.
            BeginContext(76, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 3 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
// An empty Layout renders the page without a layout page, so the response holds only this
// fragment: the script followed by the padding-wrapper div.
Layout = string.Empty;

#line default
#line hidden
            // The script declares the three jQuery handles as globals so every handler below can
            // share them. They are looked up inside the ready callback because the input, the
            // dropdown and the cards appear later in the markup.
            BeginContext(113, 369, true);
            WriteLiteral(@"
<script>
    var autoComplete;
    var levelDropDown;
    var subEmployeeLeaveCards;

    $(document).ready(function () {
        autoComplete = $(""#myteam-remaining-leave-autocomplete"");
        levelDropDown = $(""#level-dropdown"");
        subEmployeeLeaveCards = $("".card-container"");

        autoComplete.kendoAutoComplete({
            placeholder: '");
            EndContext();
            BeginContext(483, 72, false);
#line 19 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                    // The text is script-encoded before it is inserted inside a single-quoted script string.
                    Write(Html.Raw(System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode((string)Localizer.Get("PleaseEnterNameOfPersonYouWantToSearch"))));

#line default
#line hidden
            EndContext();
            // Both keyup and change run the filter, so it runs on every keystroke and again when
            // the box value changes. Setting noDataTemplate to false on the autocomplete stops it
            // from showing an empty "no data" popup.
            BeginContext(555, 1492, true);
            // Kendo raises select before the dropdown's value changes, so that path reads the new
            // level from e.dataItem.Value and the current name from the input. The autocomplete
            // paths read the name from the input and the level from the widget.
            WriteLiteral(@"',
            change: onAutoCompleteChange,
        });
        autoComplete.data(""kendoAutoComplete"").setOptions({ noDataTemplate: false });
        autoComplete.keyup(onAutoCompleteKeyUp);
    });

    function onAutoCompleteChange(e) {
        filterCardsBySubEmployeeNameAndLevel(e, true);
    }

    function onLevelDataBound(e) {        
        levelDropDown.data(""kendoDropDownList"").select(1);
        filterCardsBySubEmployeeNameAndLevel(e, true);
    }

    function onAutoCompleteKeyUp(e) {
        filterCardsBySubEmployeeNameAndLevel(e, true);
    }

    function onLevelDropDownSelect(e) {
        filterCardsBySubEmployeeNameAndLevel(e, false);
    }

    function filterCardsBySubEmployeeNameAndLevel(e, isFromAutoComplete) {
        var searchTextValue;
        var selectedLevelValue;

        if (isFromAutoComplete) {
            searchTextValue = autoComplete.val();
            selectedLevelValue = levelDropDown.data(""kendoDropDownList"").value();
        }
        else {
           searchTextValue = autoComplete.val();
           selectedLevelValue = e.dataItem.Value;
        }

        var criterias = [
            {
                propertyName: ""name"",
                type: ""contains"",
                matchValue: searchTextValue
            }
        ];
        
        if (selectedLevelValue != 0) {
            if (selectedLevelValue != -1) {
                selectedLevelValue = Number(selectedLevelValue) + ");
            EndContext();
            // CurrentUserLevel is written into the script expression, so Number(value) + level
            // adds two numbers. For example, with level 2 and dropdown value 1, the match value
            // becomes 3.
            BeginContext(2048, 22, false);
#line 86 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                             Write(Model.CurrentUserLevel);

#line default
#line hidden
            EndContext();
            // This step is skipped only for -1, so -1 is passed on as it is, while any other value
            // except 0 is shifted by the user's level.
            BeginContext(2070, 140, true);
            WriteLiteral(";\r\n            }\r\n\r\n        // Level starts from 1, top node returns 0. We are manually adding +1 to make the list work correct\r\n        if(");
            EndContext();
            // The user's level is written a second time for the top-node check. With level 0 and
            // dropdown value 1, the first step gives 1 + 0 = 1, and the check below raises it to
            // 2.
            BeginContext(2211, 22, false);
#line 91 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
       Write(Model.CurrentUserLevel);

#line default
#line hidden
            EndContext();
            // The level criterion is added only when the chosen value is not 0, so value 0 filters
            // by name alone. The criteria array always starts with the name "contains" entry, even
            // when the search text is empty.
            BeginContext(2233, 348, true);
            WriteLiteral(@" == 0)
        {
            selectedLevelValue += 1;
        }
            criterias.push({
                propertyName: ""level"",
                type: ""equals"",
                matchValue: selectedLevelValue
            });
        }

        filterCards(criterias);
    }

    function exportExcel() {
        window.location = '");
            EndContext();
            // Url.Action gives the export path without a query string, so the script appends
            // "?selectedLevelValue=" followed by the dropdown's current value. The export sends
            // only the level value, not the search text.
            BeginContext(2582, 43, false);
#line 108 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                     Write(Url.Action("ExportExcelForMyTeam", "Leave"));

#line default
#line hidden
            EndContext();
            // getIdOfVisibleSubEmployees treats a card as visible when its CSS display is not
            // "none". It reads the text of each visible card's sub-employee-id-holder span, so the
            // ids it returns are the Code values written on the cards.
            BeginContext(2625, 797, true);
            WriteLiteral(@"?selectedLevelValue=' + levelDropDown.data(""kendoDropDownList"").value();
    }

    function getIdOfVisibleSubEmployees() {
        var ids = [];
        var visibleSubEmployeeLeaveCards = subEmployeeLeaveCards.filter(function () {
            return $(this).css(""display"") != ""none"";
        });

        $(visibleSubEmployeeLeaveCards).find("".sub-employee-id-holder"").each(function () {
            ids.push($(this).text());
        });

        return ids;
    }
</script>


<div class=""padding-wrapper"">
    <div class=""row"">
        <div class=""col-lg-12 mb-4"">
            <div class=""myteam-remaining-leave-search-container"">
                <input class=""myteam-remaining-leave-search-box"" id=""myteam-remaining-leave-autocomplete"" />
            </div>
            ");
            EndContext();
            // The dropdown loads its items from the GetLevelList action on the Organisation
            // controller. DataValueField "Value" is why the select handler can read
            // e.dataItem.Value for the newly chosen item.
            BeginContext(3424, 924, false);
#line 129 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
       Write(Html.Kendo().DropDownList()
                        .Name("level-dropdown")
                        .DataTextField("Text")
                        .DataValueField("Value")
                        .HtmlAttributes(new { @class = "dropdown-destyle float-right" })
                        .DataSource(source =>
                        {
                            source.Read(read => { read.Action("GetLevelList", "Organisation"); });
                        }).Events(e =>
                        {
                            // These event names must match the global functions defined in the
                            // script above. After the list loads, onLevelDataBound selects the
                            // item at index 1 and then calls the filter itself with the true flag,
                            // so the level is read back from the widget.
                            e.Select("onLevelDropDownSelect").DataBound("onLevelDataBound");
                        }).NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(4349, 14, true);
            WriteLiteral("\r\n            ");
            EndContext();
            BeginContext(4365, 427, false);
#line 138 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
       // The button label joins the localized text with raw icon markup. A click runs exportExcel,
       // which navigates the window to the export URL.
       Write(Html.Kendo().Button()
                        .Name("exportExcel")
                        .Content(Localizer.Get("ExportToExcel") + " <i class='logo-office-file-xls'></i>")
                        .HtmlAttributes(new { type = "submit", @class = "button-destyle float-right icon-right mr-4" })
                         .Events(i => i.Click("exportExcel")));

#line default
#line hidden
            EndContext();
            BeginContext(4793, 32, true);
            WriteLiteral("\r\n        </div>\r\n    </div>\r\n\r\n");
            EndContext();
#line 145 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
     // Any empty list shows the no-data block instead of an empty ul. B2ECalculatedAbsentees must
     // not be null, since Count is read directly.
     if (Model.B2ECalculatedAbsentees.Count == 0)
    {

#line default
#line hidden
            BeginContext(4883, 195, true);
            WriteLiteral("        <div id=\"my-team-remaining-leave-nodata\" class=\"no-data-grid\">\r\n            <object data=\"../images/vector/plane-trip-international.svg\" type=\"image/svg+xml\"></object>\r\n            <span>");
            EndContext();
            BeginContext(5079, 49, false);
#line 148 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
             // Html.Raw writes the localized message without encoding, so any markup inside the
             // resource text is rendered as HTML.
             Write(Html.Raw(Localizer.Get("NoAbsenceRecord")));

#line default
#line hidden
            EndContext();
            BeginContext(5128, 25, true);
            WriteLiteral("</span>\r\n        </div>\r\n");
            EndContext();
#line 150 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
    }
    else
    {

#line default
#line hidden
            BeginContext(5177, 56, true);
            WriteLiteral("        <ul class=\"my-team-remaining-leave-card-list\">\r\n");
            EndContext();
#line 154 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
             // Each absentee gets one li with class card-container. The script collects these
             // elements as subEmployeeLeaveCards when the page is ready.
             for (int i = 0; i < Model.B2ECalculatedAbsentees.Count; i++)
            {

#line default
#line hidden
            BeginContext(5323, 262, true);
            WriteLiteral("                <li class=\"card-container\">\r\n                    <div class=\"myteam-card text-center\">\r\n                        <i class=\"logo-information-circle info-icon\" data-toggle=\"tooltip\" data-placement=\"bottom\" data-container=\"body\" data-original-title=\"");
            EndContext();
            BeginContext(5586, 50, false);
#line 157 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                                             // Write HTML-encodes the localized text because it
                                                                                             // goes into the data-original-title attribute that
                                                                                             // the Bootstrap tooltip reads.
                                                                                             Write((string)Localizer.Get("DetailedAbsenceInformation"));

#line default
#line hidden
            EndContext();
            BeginContext(5636, 1, true);
            WriteLiteral("\"");
            EndContext();
            // The fourteen values build one onclick call: HRPopup.Show('Leave', '<MyTeamMember
            // url>' + '?employeeId=' + <Code>, '<localized title>', 950, '5%'). The values marked
            // true are written as literals, and the values marked false are HTML-encoded.
            BeginWriteAttribute("onclick", " onclick=\"", 5637, "\"", 5818, 14);
            WriteAttributeValue("", 5647, "HRPopup.Show(\'Leave\',", 5647, 21, true);
            WriteAttributeValue(" ", 5668, "\'", 5669, 2, true);
#line 157 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
// The MyTeamMember URL sits between single quotes, and the employee query string is joined to it
// with the script + operator when the click runs.
WriteAttributeValue("", 5670, Url.Action("MyTeamMember", "Leave"), 5670, 36, false);

#line default
#line hidden
            WriteAttributeValue("", 5706, "\'", 5706, 1, true);
            WriteAttributeValue(" ", 5707, "+", 5708, 2, true);
            WriteAttributeValue(" ", 5709, "\'?employeeId=\'", 5710, 15, true);
            WriteAttributeValue(" ", 5724, "+", 5725, 2, true);
            // The member's Code is written after the + sign as a bare script value, not inside
            // quotes.
            WriteAttributeValue(" ", 5726, Model.B2ECalculatedAbsentees[i].Code, 5727, 37, false);
            WriteAttributeValue("", 5764, ",", 5764, 1, true);
            WriteAttributeValue(" ", 5765, "\'", 5766, 2, true);
#line 157 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
// The localized title lands inside single quotes in the onclick script, so it is script-encoded
// first.
WriteAttributeValue("", 5767, System.Text.Encodings.Web.JavaScriptEncoder.Default.Encode((string)Localizer.Get("AbsenceDetail")), 5767, 38, false);

#line default
#line hidden
            // The popup call ends with the two arguments 950 and '5%', which are passed exactly as
            // written.
            WriteAttributeValue("", 5805, "\',", 5805, 2, true);
            WriteAttributeValue(" ", 5807, "950,", 5808, 5, true);
            WriteAttributeValue(" ", 5812, "\'5%\')", 5813, 6, true);
            EndWriteAttribute();
            BeginContext(5819, 75, true);
            // This hidden span holds the member's Code, and getIdOfVisibleSubEmployees reads it by
            // its class name.
            WriteLiteral("></i>\r\n                        <span class=\"sub-employee-id-holder d-none\">");
            EndContext();
            BeginContext(5895, 36, false);
#line 159 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                              Write(Model.B2ECalculatedAbsentees[i].Code);

#line default
#line hidden
            EndContext();
            BeginContext(5931, 80, true);
            // This hidden span carries the member's Level next to the id, inside the same card.
            WriteLiteral("</span>\r\n                        <span class=\"sub-employee-level-holder d-none\">");
            EndContext();
            BeginContext(6012, 37, false);
#line 160 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                   Write(Model.B2ECalculatedAbsentees[i].Level);

#line default
#line hidden
            EndContext();
            BeginContext(6049, 37, true);
            WriteLiteral("</span>\r\n                        <img");
            EndContext();
            // The image source is a data URI: the prefix says the data is JPEG in base64, and
            // Image is added straight after it. Image is therefore expected to be base64 text, not
            // a URL.
            BeginWriteAttribute("src", " src=\"", 6086, "\"", 6153, 2);
            WriteAttributeValue("", 6092, "data:image/jpeg;base64,", 6092, 23, true);
#line 161 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
WriteAttributeValue("", 6115, Model.B2ECalculatedAbsentees[i].Image, 6115, 38, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(6154, 47, true);
            WriteLiteral(" />\r\n                        <span class=\"name\"");
            EndContext();
            // Description is written twice for each card: once into the title attribute and once
            // as the visible name text. Both writes are HTML-encoded.
            BeginWriteAttribute("title", " title=\"", 6201, "\"", 6253, 1);
#line 162 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
WriteAttributeValue("", 6209, Model.B2ECalculatedAbsentees[i].Description, 6209, 44, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(6254, 1, true);
            WriteLiteral(">");
            EndContext();
            BeginContext(6256, 43, false);
#line 162 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                                                        Write(Model.B2ECalculatedAbsentees[i].Description);

#line default
#line hidden
            EndContext();
            BeginContext(6299, 55, true);
            WriteLiteral("</span>\r\n                        <span class=\"position\"");
            EndContext();
            // PositionName follows the same pattern as the name, filling both the tooltip title
            // and the visible text.
            BeginWriteAttribute("title", " title=\"", 6354, "\"", 6407, 1);
#line 163 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
WriteAttributeValue("", 6362, Model.B2ECalculatedAbsentees[i].PositionName, 6362, 45, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(6408, 1, true);
            WriteLiteral(">");
            EndContext();
            BeginContext(6410, 44, false);
#line 163 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                                                         Write(Model.B2ECalculatedAbsentees[i].PositionName);

#line default
#line hidden
            EndContext();
            BeginContext(6454, 97, true);
            WriteLiteral("</span>\r\n                        <div class=\"data-line row\"> <div class=\"text col-md-6 col-lg-6\">");
            EndContext();
            BeginContext(6552, 34, false);
#line 164 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                                Write((string)Localizer.Get("EarnedDays"));

#line default
#line hidden
            EndContext();
            BeginContext(6586, 57, true);
            WriteLiteral(" :</div> <div class=\"value col-md-6 col-lg-6 text-right\">");
            EndContext();
            BeginContext(6644, 70, false);
#line 164 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                                                                                                // DisplayFor applies the display template or
                                                                                                                                                // formatting for DeservedDays. The lambda is
                                                                                                                                                // evaluated inside this call, so it reads the
                                                                                                                                                // current value of i.
                                                                                                                                                Write(Html.DisplayFor(model => Model.B2ECalculatedAbsentees[i].DeservedDays));

#line default
#line hidden
            EndContext();
            BeginContext(6714, 102, true);
            WriteLiteral("</div></div>\r\n                        <div class=\"data-line row\"> <div class=\"text col-md-6 col-lg-6\">");
            EndContext();
            BeginContext(6817, 32, false);
#line 165 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                                Write((string)Localizer.Get("UsedDays"));

#line default
#line hidden
            EndContext();
            BeginContext(6849, 57, true);
            WriteLiteral(" :</div> <div class=\"value col-md-6 col-lg-6 text-right\">");
            EndContext();
            BeginContext(6907, 66, false);
#line 165 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                                                                                                // UsedDays is shown through DisplayFor in the same
                                                                                                                                                // way, under its localized label.
                                                                                                                                                Write(Html.DisplayFor(model => Model.B2ECalculatedAbsentees[i].UsedDays));

#line default
#line hidden
            EndContext();
            BeginContext(6973, 102, true);
            WriteLiteral("</div></div>\r\n                        <div class=\"data-line row\"> <div class=\"text col-md-6 col-lg-6\">");
            EndContext();
            BeginContext(7076, 37, false);
#line 166 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                                Write((string)Localizer.Get("RemainingDays"));

#line default
#line hidden
            EndContext();
            BeginContext(7113, 57, true);
            WriteLiteral(" :</div> <div class=\"value col-md-6 col-lg-6 text-right\">");
            EndContext();
            BeginContext(7171, 71, false);
#line 166 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
                                                                                                                                                 // RemainingDays is the third value row. It is shown
                                                                                                                                                 // as the model supplies it, and nothing is computed
                                                                                                                                                 // from the earned and used values here.
                                                                                                                                                 Write(Html.DisplayFor(model => Model.B2ECalculatedAbsentees[i].RemainingDays));

#line default
#line hidden
            EndContext();
            BeginContext(7242, 65, true);
            WriteLiteral("</div></div>\r\n                    </div>\r\n                </li>\r\n");
            EndContext();
#line 169 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
            }

#line default
#line hidden
            BeginContext(7322, 29, true);
            // This closes the card list that is opened only in the non-empty branch.
            WriteLiteral("            \r\n        </ul>\r\n");
            EndContext();
#line 171 "..\..\Views\Leave\MyTeamRemainingLeave.cshtml"
    }

#line default
#line hidden
            BeginContext(7358, 10, true);
            // The closing tag ends the padding-wrapper div opened after the script, and no newline
            // follows it.
            WriteLiteral("    </div>");
            EndContext();
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
