/*
 * Renders a dashboard widget that lists employees who are on leave, and lets the user pick Today,
 * ThisWeek or ThisMonth from a Kendo drop-down. The chosen id is written into a hidden input. The
 * Kendo ListView's Ajax read picks that value up through the additionalInfo script function and
 * sends it as durationType to the Home controller's _GetAbsentEmployeeList action. When a read
 * returns no rows, the DataBound handler shows a placeholder message. The next selection removes
 * that placeholder before reading again.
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
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"8cceacccb1020569cc3aaa85cdd02b07c55be3731720fd057eb7427fac6141ee", @"/Views/Home/AbsentEmployees.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_AbsentEmployees : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole widget in one pass, alternating literal markup and script with
        /// localized strings. Each BeginContext(offset, length, isLiteral) and EndContext pair
        /// brackets one write with its position in the view source.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            BeginContext(0, 258, true);
            // Sets up the drop-down with ids 1, 2 and 0, labelled Today, ThisWeek and ThisMonth.
            // The id, not the label, is what later travels to the server as durationType. The
            // popup is placed to open toward the top right of its anchor.
            WriteLiteral(@"
<script>
    $(document).ready(function () {
    $(""#dropdownlist-absent-employee"").kendoDropDownList({
        popup: {
            position: ""top right"",
            origin: ""top left""
        },
        dataSource: [
            { id: 1, name: """);
            EndContext();
            BeginContext(259, 39, false);
#line 24 "/Views/Home/AbsentEmployees.cshtml"
            // Each localized label is written raw between the double quotes that the surrounding
            // literals open and close, so it ends up as the body of a JavaScript string.
            Write(Html.Raw(Localizer.Get("Today")));

#line default
#line hidden
            EndContext();
            BeginContext(298, 33, true);
            WriteLiteral("\"},\r\n            { id: 2, name: \"");
            EndContext();
            BeginContext(332, 42, false);
#line 25 "/Views/Home/AbsentEmployees.cshtml"
         Write(Html.Raw(Localizer.Get("ThisWeek")));

#line default
#line hidden
            EndContext();
            BeginContext(374, 34, true);
            WriteLiteral("\"},\r\n            { id: 0, name:  \"");
            EndContext();
            BeginContext(409, 43, false);
#line 26 "/Views/Home/AbsentEmployees.cshtml"
          Write(Html.Raw(Localizer.Get("ThisMonth")));

#line default
#line hidden
            EndContext();
            BeginContext(452, 1230, true);
            // The select handler first stores the chosen id in the hidden field, then removes any
            // placeholder, then calls read(). additionalInfo reads the hidden field at request
            // time, so it must be set before read(). The placeholder must also go first, or an
            // empty result would append a second one beside it. For example, picking ThisMonth
            // stores 0, and the request carries durationType=0.
            WriteLiteral(@"""}
        ],
        animation: {
            close: {
                duration: 300
            },
            open: {
                duration: 300
            }
        },
        select: function (e) {
            var item = e.dataItem;
            $(""#widget-filter-value"").val(item.id);
            if ($(""#absent-employee-nodata"").length) { // no data template i varsa siliniyor
                var listview = $(""#listViewAbsentEmployee"").closest('div').parent();
                listview.removeClass(""no-data"");
                $(""#absent-employee-nodata"").remove();
            }
           
            $(""#listViewAbsentEmployee"").data(""kendoListView"").dataSource.read();
        },
        dataTextField: ""name"",
        dataValueField: ""id"",
        template: kendo.template($(""#widget-filter-template"").html())
        });
    });

    function additionalInfo() {
        return {
            durationType: $(""#widget-filter-value"").val()
            }
    }
</script>
<script");
            // The hidden input starts at 1, so the first load, before any selection, asks for
            // Today. The kendo template renders each option's name.
            WriteLiteral(" id=\"widget-filter-template\" type=\"text/x-kendo-template\">\r\n        <div class=\"text\">#: name # </div>\r\n</script>\r\n\r\n<div class=\"widget-box\">\r\n    <input id=\'widget-filter-value\' type=\'hidden\' value=\'1\' /> ");
            EndContext();
            BeginContext(1726, 58, true);
            WriteLiteral("\r\n    <div class=\"title-bar\">\r\n        <div class=\"title\">");
            EndContext();
            BeginContext(1785, 31, false);
#line 59 "/Views/Home/AbsentEmployees.cshtml"
                      // The title goes through Write and is therefore HTML-encoded, unlike the raw
                      // writes into script strings.
                      Write(Localizer.Get("OnLeave"));

#line default
#line hidden
            EndContext();
            BeginContext(1816, 481, true);
            // Clicking anywhere in the actions area, cog icon included, toggles the drop-down open
            // or closed.
            WriteLiteral(@"</div>
        <div class=""actions"" onclick=""$('#dropdownlist-absent-employee').data('kendoDropDownList').toggle()"">
            <i class=""logo-cog-1""></i>
            <div class=""absent-employee-filter-dropdown"">
                <input id=""dropdownlist-absent-employee"" style=""height: 16px;width:116px"" />
            </div>
        </div>
    </div>
    <div class=""widget-content"">
        <div class=""list-view absent-employees"">
            <table>
                ");
            EndContext();
            BeginContext(2299, 652, false);
#line 75 "/Views/Home/AbsentEmployees.cshtml"
           // Builds the ListView that fills the tbody with rows from the absentEmployeeTemplate
           // script. Its Ajax read calls Home/_GetAbsentEmployeeList, passing whatever
           // additionalInfo returns, and raises onAbsentEmployeeBound after each bind. The name
           // and the template id must match the selectors and the script id used in the markup.
           Write(Html.Kendo().ListView<AbsentEmployeeDashboardDTO>()
                        .Name("listViewAbsentEmployee")
                            .TagName("tbody")
                                .ClientTemplateId("absentEmployeeTemplate")
                                    .DataSource(dataSource => dataSource.Ajax().Read(read => read.Action("_GetAbsentEmployeeList", "Home").Data("additionalInfo")))
                                   .Events(e => e.DataBound("onAbsentEmployeeBound")));

#line default
#line hidden
            EndContext();
            BeginContext(2952, 459, true);
            // When a read returns zero rows, onAbsentEmployeeBound marks the list's grandparent
            // container with no-data and appends the image-and-message placeholder. When rows
            // exist it changes nothing; removing the placeholder is left to the select handler.
            WriteLiteral("\r\n            </table>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<script>\r\n    function onAbsentEmployeeBound() {\r\n        if (this.dataSource.data().length == 0) {\r\n            var item = $(\"#listViewAbsentEmployee\").closest('div').parent();\r\n            item.addClass('no-data');\r\n            item.append(\"<div id=\\\"absent-employee-nodata\\\"><object data=\\\"../images/vector/beach-palm-sunbed.svg\\\" type=\\\"image/svg+xml\\\"></object>\"+\r\n                \"<span>\"+ '");
            EndContext();
            BeginContext(3412, 69, false);
#line 85 "/Views/Home/AbsentEmployees.cshtml"
             Write(Html.Raw(Localizer.Get("NoEmployeeOnLeaveForTheRelevantDate")));

#line default
#line hidden
            EndContext();
            BeginContext(3481, 463, true);
            // The row template puts the Image field into a base64 JPEG data URI. Clicking the name
            // cell calls showEmployeeSummaryWindow with that row's EmployeeId.
            WriteLiteral(@"'+""</span></div>"");
        }
    }
</script>

<script id=""absentEmployeeTemplate"" type=""text/html"">
    <tr>
        <td class=""user-image-section"">
            <img src=""data:image/jpeg;base64,#:Image#"" class=""user-image"" />
        </td>
        <td onclick=""showEmployeeSummaryWindow(#:EmployeeId#)"">
            <span class=""names"">#:DemandantName#</span>
            <span class=""dates"">#:Description#</span>
        </td>
    </tr>
</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled by view injection before ExecuteAsync runs. Localizer
        /// supplies every label and message the widget shows.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
