/*
 * Renders the organisation chart page without a layout. It writes a script block of browser
 * functions, a filter dropdown built from Kendo combo boxes and checkboxes, an empty chart
 * container, and a closing script that draws the chart on load. In the browser, doFilter reads the
 * filter controls by element id and posts them as JSON to GetChartData. It then builds an OrgChart
 * from the returned Nodes, and opens a warning popup when the reply flags multiple results or the
 * request fails. The ids the script reads are the names given to the controls further down, so
 * renaming a control or a model property means changing the matching script line too. A setting
 * value, read once into showAllColumns, decides whether the lookups, two extra checkboxes and the
 * clean-filter link are written at all.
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
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#line 1 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using System.Linq.Expressions;

#line default
#line hidden
#line 2 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 3 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using System.Linq;

#line default
#line hidden
#line 4 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#line 5 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 6 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 7 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 8 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
#line 9 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI;

#line default
#line hidden
#line 10 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 11 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 12 "D:\Repos\obrevio\Source\ObreVio\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc;

#line default
#line hidden
#line 1 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
using ObreVio.B2E.UI;

#line default
#line hidden
#line 2 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 3 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
using System.Linq.Expressions;

#line default
#line hidden
#line 4 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 7 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 8 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
using ObreVio.Objects.Domain.Organization;

#line default
#line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc.Razor;
    /// <summary>
    /// Each attribute pairs a view path with a SHA256 hash of that file's source, which lets the
    /// runtime detect that the view or its imports file has changed.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"5857d0ef4e89965855abcf2e0697cade29924251fecc858e393628e357c5512e", @"/Views/Organisation/Chart.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Organisation_Chart : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Organization.OrgChartFilterDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly in source order, so the script text always comes before the
        /// markup it refers to. The method is async but awaits nothing, so it finishes
        /// synchronously. Warning 1998 is switched off around it for that reason. The model type
        /// supplies the property names that the ComboBoxFor expressions turn into control names and
        /// ids.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // BeginContext and EndContext bracket each write with a source offset, a length and
            // whether the text is literal. They feed instrumentation and add nothing to the
            // output.
            BeginContext(85, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 10 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
  
    // An empty Layout means no layout page wraps this output, overriding any layout chosen before
    // the view runs. The page is written as a bare fragment inside its tabstrip-content-wrapper
    // div.
    Layout = string.Empty;
    // The == comparison is ordinal and case-sensitive. Only the exact value All turns on the full
    // filter set. Any other value, including null or all, leaves just the photo checkbox and the
    // Filter button in the dropdown.
    var showAllColumns = SettingsHelper.Instance.StartOrganizationSchemaOnB2E == "All";

#line default
#line hidden
            BeginContext(207, 979, true);
            // On every Bootstrap show.bs.dropdown event the menu is detached, re-appended to the
            // toggle's parent and forced to display block. Clicks inside the menu stop
            // propagating, so picking a value in a combo box does not close it.
            // showEmployeeSummary skips a falsy id and, because != is loose, both 0 and the string
            // "0"; for a real id it also stops the click event.
            WriteLiteral(@"
<script>

    (function () {
        var dropdownMenu;

        $(window).on('show.bs.dropdown', function (e) {
            dropdownMenu = $(e.target).find('.dropdown-menu');
            $('.dropdown-toggle').parent().append(dropdownMenu.detach());

            dropdownMenu.css({
                'display': 'block'
            });
        });
    })();

    $('.dropdown-menu').click(function (e) {
        e.stopPropagation();
    });

    $('#filter').click(function (e) {
        if ($('.dropdown-menu').css('display') == ""none"") {
            $('.dropdown-menu').show();
        } else {
            closeDropdown();
        }
    });

    function showEmployeeSummary(id, event) {
        closeDropdown();
        if (id && id != 0) {
            showEmployeeSummaryWindow(id);
            event.stopPropagation();
        }
    }

    function showDetails(incKeyNo) {
        closeDropdown();
        HRPopup.Show(""PositionDetail"", '");
            EndContext();
            BeginContext(1187, 44, false);
#line 46 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                // The PositionDetail URL is resolved once on the server. The browser then appends
                // ?incKeyNo= and the position key, so a key of 42 requests that URL followed by
                // ?incKeyNo=42.
                Write(Url.Action("PositionDetail", "Organisation"));

#line default
#line hidden
            EndContext();
            BeginContext(1231, 30, true);
            WriteLiteral("' + \"?incKeyNo=\" + incKeyNo, '");
            EndContext();
            BeginContext(1262, 48, false);
#line 46 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                 // Html.Raw writes the translated popup title without
                                                                 // HTML encoding, straight into the single-quoted
                                                                 // script string. Texts written through Write after a
                                                                 // (string) cast, such as the menu labels below, are
                                                                 // HTML-encoded instead.
                                                                 Write(Html.Raw(Localizer.Get("PositionDetail")));

#line default
#line hidden
            EndContext();
            BeginContext(1310, 861, true);
            // doFilter turns on the Kendo progress overlay over #orgchart and then reads each
            // control by id. When a control was not written, as happens to the lookups when
            // showAllColumns is false, val() or prop() returns undefined. JSON.stringify drops
            // keys whose value is undefined, so the posted body only holds fields present on the
            // page; ShowPhoto is always among them.
            WriteLiteral(@"', 494, ""%4"");
    }

    function doFilter() {
        kendo.ui.progress($('#orgchart'), true);

        let filter = {
            ""EmployeeId"": $('#EmployeeId').val(),
            ""MainRegionCode"": $('#MainRegionCode').val(),
            ""SubRegionCode"": $('#SubRegionCode').val(),
            ""SectionCode"": $('#SectionCode').val(),
            ""DepartmentCode"": $('#DepartmentCode').val(),
            ""UnitCode"": $('#UnitCode').val(),
            ""PositionCode"": $('#PositionCode').val(),
            ""GroupCode"": $('#GroupCode').val(),
            ""Level"": $('#Level').val(),
            ""ShowPhoto"": $('#ShowPhoto').prop('checked'),
            ""ShowEmptyNode"": $('#ShowEmptyNode').prop('checked'),
            ""ShowFunctionalSupervisor"": $('#ShowFunctionalSupervisor').prop('checked')
        };
        $.ajax({
            url: '");
            EndContext();
            BeginContext(2172, 42, false);
#line 74 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
             // The filter goes as a UTF-8 JSON request body, and the reply is parsed as JSON
             // before success runs. A reply that fails to parse is routed to the error callback
             // instead.
             Write(Url.Action("GetChartData", "Organisation"));

#line default
#line hidden
            EndContext();
            BeginContext(2214, 403, true);
            // On success a new OrgChart is built on #orgchart and assigned to chart, which this
            // script does not declare, so each filter run replaces the previous instance. The
            // reply is expected to carry the node array in Nodes and may set IsMultipleResult.
            WriteLiteral(@"',
            type: 'POST',
            dataType: 'json',
            cache: false,
            async: true,
            contentType: 'application/json; charset=utf-8',
            data: JSON.stringify(filter),
            success: function (data) {
                chart = new OrgChart(document.getElementById(""orgchart""), {
                    menu: {
                        pdf: { text: '");
            EndContext();
            BeginContext(2618, 35, false);
#line 83 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                // The chart-wide menu offers a PDF download whose label is the
                                // encoded DownloadPDF translation.
                                Write((string)Localizer.Get("DownloadPDF"));

#line default
#line hidden
            EndContext();
            BeginContext(2653, 100, true);
            WriteLiteral("' }\r\n                    },\r\n                    nodeMenu: {\r\n                        pdf: { text: \'");
            EndContext();
            BeginContext(2754, 35, false);
#line 87 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                // The per-node menu reuses the same encoded DownloadPDF label, so
                                // both download entries always read alike.
                                Write((string)Localizer.Get("DownloadPDF"));

#line default
#line hidden
            EndContext();
            BeginContext(2789, 1163, true);
            // Nodes tagged assistant use the ulassistant template and nodes tagged normal use ula.
            // nodeBinding puts each node's FullName, Title, EmployeeId and IncKeyNo into text
            // fields 0 to 3 and Image into image slot 0, so the server must return these exact
            // property names. All nodes load at once and search is on. Node clicks trigger no
            // built-in action, the mouse wheel zooms, and the zoom scale stays between 0.5 and 2.
            WriteLiteral(@"' }
                    },
                    tags: {
                        ""assistant"": {
                            template: ""ulassistant""
                        },
                        ""normal"": {
                            template: ""ula""
                        }
                    },
                    nodeBinding: {
                        field_0: ""FullName"",
                        field_1: ""Title"",
                        field_2: ""EmployeeId"",
                        field_3: ""IncKeyNo"",
                        img_0: ""Image"",
                    },
                    nodes: data.Nodes,
                    lazyLoading: false,
                    enableSearch: true,
                    nodeMouseClickBehaviour: BALKANGraph.action.none,
                    mouseScroolBehaviour: BALKANGraph.action.zoom,
                    layout: BALKANGraph.tree,
                    orientation: BALKANGraph.orientation.top,
                    scaleMin: 0.5,
                    scaleMax: 2,
                });
                if (data.IsMultipleResult == true) {
                    HRPopup.Show(""warning-popup"", '");
            EndContext();
            BeginContext(3953, 48, false);
#line 114 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                // The multiple-result check runs only after the
                                                // chart is already drawn, so the popup opens over a
                                                // finished chart. With the loose == true test, a
                                                // missing or false flag opens nothing. The popup
                                                // content comes from the ChartFilterWarning action
                                                // with an empty title.
                                                Write(Url.Action("ChartFilterWarning", "Organisation"));

#line default
#line hidden
            EndContext();
            BeginContext(4001, 142, true);
            // Any failure ends here, whether an HTTP error status or a reply that is not valid
            // JSON. Nothing in this path touches #orgchart, so a chart drawn by an earlier
            // successful run stays on screen.
            WriteLiteral("\', \'\', 390, 250);\r\n                }\r\n            },\r\n            error: function (a, b, c) {\r\n                HRPopup.Show(\"warning-popup\", \'");
            EndContext();
            BeginContext(4144, 111, false);
#line 118 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                            // The failure message travels as the "message" query
                                            // value of the popup URL, so Url.Action URL-encodes
                                            // it. A long translation makes the URL longer. The
                                            // error callback's arguments are not used, so every
                                            // failure shows the same message.
                                            Write(Url.Action("Warning", "BasePopup", new { message = Html.Raw(Localizer.Get("OrgSchemeCanNotBeDrawn")) }));

#line default
#line hidden
            EndContext();
            BeginContext(4255, 4, true);
            WriteLiteral("\', \'");
            EndContext();
            BeginContext(4260, 41, false);
#line 118 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                                                                            // The failure popup's title is the Warning
                                                                                                                                            // translation written raw, like the position detail
                                                                                                                                            // title.
                                                                                                                                            Write(Html.Raw(Localizer.Get("Warning")));

#line default
#line hidden
            EndContext();
            BeginContext(4301, 1434, true);
            // sendFilter redraws and then closes the menu. cleanFilter clears the nine lookups
            // with select(-1) and unchecks the empty-node and functional-supervisor boxes, but
            // leaves ShowPhoto as it is, then redraws. It calls data('kendoComboBox') on each
            // lookup id, so it needs all nine combo boxes on the page. The label that calls it is
            // written under the same showAllColumns condition. An absent ShowFunctionalSupervisor
            // box does no harm, because prop on an empty jQuery set changes nothing.
            WriteLiteral(@"', 494, ""%4"");
            }
        });
    }

    function sendFilter() {
        doFilter();
        closeDropdown();
    }

    function cleanFilter() {
        $(""#EmployeeId"").data(""kendoComboBox"").select(-1);
        $(""#MainRegionCode"").data(""kendoComboBox"").select(-1);
        $(""#SubRegionCode"").data(""kendoComboBox"").select(-1);
        $(""#SectionCode"").data(""kendoComboBox"").select(-1);
        $(""#DepartmentCode"").data(""kendoComboBox"").select(-1);
        $(""#UnitCode"").data(""kendoComboBox"").select(-1);
        $(""#PositionCode"").data(""kendoComboBox"").select(-1);
        $(""#GroupCode"").data(""kendoComboBox"").select(-1);
        $(""#Level"").data(""kendoComboBox"").select(-1);
        $('#ShowEmptyNode').prop('checked', false);
        $('#ShowFunctionalSupervisor').prop('checked', false);

        doFilter();
        closeDropdown();
    }

    function closeDropdown() {
        $('.dropdown-menu').hide();
    }
</script>

<style>
    .dropdown-menu {
        padding");
            // The padding declaration is split across two writes that join into padding: 24px. The
            // toggle button gets the lowercase id filter, which the #filter click handler targets.
            // The Kendo Filter button further down has a different id, because ids are
            // case-sensitive.
            WriteLiteral(": 24px;\r\n        /*width: 600px;*/\r\n    }\r\n</style>\r\n\r\n\r\n<div class=\"tabstrip-content-wrapper\">\r\n        <div class=\"row\">\r\n            <div class=\"col-lg-12\">\r\n                <div class=\"dropdown\">\r\n                    <button class=\"k-button dropdown-toggle\" type=\"button\" id=\"filter\" data-toggle=\"dropdown\" aria-haspopup=\"true\" aria-expanded=\"false\">\r\n                        <i class=\'logo-filter-2\'></i> ");
            EndContext();
            BeginContext(5736, 30, false);
#line 182 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                   // The toggle's caption is the encoded Filter
                                                   // translation, placed after the filter icon.
                                                   Write((string)Localizer.Get("Filter"));

#line default
#line hidden
            EndContext();
            BeginContext(5766, 119, true);
            // The dropdown-menu div opened here is the element the script moves, shows and hides.
            // It wraps every filter control down to the button row.
            WriteLiteral("\r\n                    </button>\r\n                    <div class=\"dropdown-menu\" aria-labelledby=\"dropdownMenuButton\">\r\n");
            EndContext();
#line 185 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                          // Opens the block of nine lookup combo boxes: the employee lookup on its
                          // own row, then rows of three, three and two. The block is written only
                          // when showAllColumns is true.
                          if (showAllColumns) {

#line default
#line hidden
                BeginContext(5954, 229, true);
                WriteLiteral("                            <div class=\"row\">\r\n                                <div class=\"col-lg-8\">\r\n                                    <div class=\"form-group\">\r\n                                        <label for=\"EmployeeId\">");
                EndContext();
                BeginContext(6184, 35, false);
#line 189 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                            Write((string)Localizer.Get("NameSurname"));

#line default
#line hidden
                EndContext();
                BeginContext(6219, 50, true);
                WriteLiteral("</label>\r\n                                        ");
                EndContext();
                BeginContext(6271, 1389, false);
#line 190 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                   // Employee lookup bound to EmployeeId. It shows FullName but
                                   // holds EmployeeId, so doFilter sends the id, not the name. Its
                                   // Contains filter matches typed text anywhere in the name.
                                   Write(Html.Kendo().ComboBoxFor(i => i.EmployeeId).HtmlAttributes(new { @class = "control-form" })
                                       .Filter(FilterType.Contains)
                                       .DataTextField("FullName")
                                       .DataValueField("EmployeeId")
                                       .DataSource(source =>
                                       {
                                           // ServerFiltering(false) means EmployeeLookUp is read
                                           // once and the Contains filter runs in the browser over
                                           // that list. The region, section, department, unit,
                                           // position and group lookups below send typed text to
                                           // their actions instead.
                                           source.Read(read =>
                                           {
                                               // EmployeeLookUp lives on the Employee controller,
                                               // unlike the other lookups, which all read from
                                               // Organisation actions.
                                               read.Action("EmployeeLookUp", "Employee");
                                           })
                                            .ServerFiltering(false);
                                       })
                                       .Events(e =>
                                       {
                                           // Closing the list calls the browser function named
                                           // resetCombobox; every lookup except SubRegion wires
                                           // this handler.
                                           e.Close("resetCombobox");
                                       })
                                       .NoDataTemplate(Localizer.Get("NoDataFound"))
                                       .AutoBind(false));

#line default
#line hidden
                EndContext();
                BeginContext(7661, 355, true);
                WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <div class=\"row\">\r\n                                <div class=\"col-lg-4\">\r\n                                    <div class=\"form-group\">\r\n                                        <label for=\"MainRegionCode\">");
                EndContext();
                BeginContext(8017, 34, false);
#line 211 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                               Write((string)Localizer.Get("MainRegion"));

#line default
#line hidden
                EndContext();
                BeginContext(8051, 50, true);
                WriteLiteral("</label>\r\n                                        ");
                EndContext();
                BeginContext(8103, 1388, false);
#line 212 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                   // The main region lookup shows Name but holds Code, so doFilter
                                   // posts MainRegionCode as a code. AutoBind(false) means
                                   // MainRegionLookUp is not called until the user opens the list
                                   // or types.
                                   Write(Html.Kendo().ComboBoxFor(i => i.MainRegionCode).HtmlAttributes(new { @class = "control-form" })
                                       .Filter(FilterType.Contains)
                                       .DataTextField("Name")
                                       .DataValueField("Code")
                                       .DataSource(source =>
                                       {
                                           source.Read(read =>
                                           {
                                               read.Action("MainRegionLookUp", "Organisation");
                                           })
                                            .ServerFiltering(true);
                                       })
                                       .Events(e =>
                                       {
                                           e.Close("resetCombobox");
                                       })
                                       .NoDataTemplate(Localizer.Get("NoDataFound"))
                                       .AutoBind(false));

#line default
#line hidden
                EndContext();
                BeginContext(9492, 271, true);
                WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"col-lg-4\">\r\n                                    <div class=\"form-group\">\r\n                                        <label for=\"SubRegionCode\">");
                EndContext();
                BeginContext(9764, 33, false);
#line 233 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                               Write((string)Localizer.Get("SubRegion"));

#line default
#line hidden
                EndContext();
                BeginContext(9797, 101, true);
                WriteLiteral("</label>\r\n                                        <div>\r\n                                            ");
                EndContext();
                BeginContext(9900, 1206, false);
#line 235 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                       // The sub-region lookup is nested in an extra div and has
                                       // no Events block. Closing its list therefore never calls
                                       // resetCombobox, unlike its neighbours.
                                       Write(Html.Kendo().ComboBoxFor(i => i.SubRegionCode).HtmlAttributes(new { @class = "control-form" })
                                           .Filter(FilterType.Contains)
                                           .DataTextField("Name")
                                           .DataValueField("Code")
                                           .DataSource(source =>
                                           {
                                               source.Read(read =>
                                               {
                                                   // Sub-regions come from SubRegionLookUp. The read
                                                   // passes no main region value, so this list does not
                                                   // narrow to the chosen main region.
                                                   read.Action("SubRegionLookUp", "Organisation");
                                               })
                                               .ServerFiltering(true);
                                           })
                                           .NoDataTemplate(Localizer.Get("NoDataFound"))
                                           .AutoBind(false));

#line default
#line hidden
                EndContext();
                BeginContext(11107, 317, true);
                WriteLiteral("\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"col-lg-4\">\r\n                                    <div class=\"form-group\">\r\n                                        <label for=\"SectionCode\">");
                EndContext();
                BeginContext(11425, 31, false);
#line 253 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                           Write((string)Localizer.Get("Section"));

#line default
#line hidden
                EndContext();
                BeginContext(11456, 50, true);
                WriteLiteral("</label>\r\n                                        ");
                EndContext();
                BeginContext(11508, 1382, false);
#line 254 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                   // The section lookup follows the same Name-to-Code pattern. Its
                                   // server-filtered list comes from SectionLookUp.
                                   Write(Html.Kendo().ComboBoxFor(i => i.SectionCode).HtmlAttributes(new { @class = "control-form" })
                                       .Filter(FilterType.Contains)
                                       .DataTextField("Name")
                                       .DataValueField("Code")
                                       .DataSource(source =>
                                       {
                                           source.Read(read =>
                                           {
                                               read.Action("SectionLookUp", "Organisation");
                                           })
                                            .ServerFiltering(true);
                                       })
                                       .Events(e =>
                                       {
                                           e.Close("resetCombobox");
                                       })
                                       .NoDataTemplate(Localizer.Get("NoDataFound"))
                                       .AutoBind(false));

#line default
#line hidden
                EndContext();
                BeginContext(12891, 355, true);
                WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <div class=\"row\">\r\n                                <div class=\"col-lg-4\">\r\n                                    <div class=\"form-group\">\r\n                                        <label for=\"DepartmentCode\">");
                EndContext();
                BeginContext(13247, 34, false);
#line 275 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                               Write((string)Localizer.Get("Department"));

#line default
#line hidden
                EndContext();
                BeginContext(13281, 50, true);
                WriteLiteral("</label>\r\n                                        ");
                EndContext();
                BeginContext(13333, 1388, false);
#line 276 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                   // The department lookup starts the third row and posts
                                   // DepartmentCode. Its items come from DepartmentLookUp with
                                   // server filtering.
                                   Write(Html.Kendo().ComboBoxFor(i => i.DepartmentCode).HtmlAttributes(new { @class = "control-form" })
                                       .Filter(FilterType.Contains)
                                       .DataTextField("Name")
                                       .DataValueField("Code")
                                       .DataSource(source =>
                                       {
                                           source.Read(read =>
                                           {
                                               read.Action("DepartmentLookUp", "Organisation");
                                           })
                                            .ServerFiltering(true);
                                       })
                                       .Events(e =>
                                       {
                                           e.Close("resetCombobox");
                                       })
                                       .NoDataTemplate(Localizer.Get("NoDataFound"))
                                       .AutoBind(false));

#line default
#line hidden
                EndContext();
                BeginContext(14722, 266, true);
                WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"col-lg-4\">\r\n                                    <div class=\"form-group\">\r\n                                        <label for=\"UnitCode\">");
                EndContext();
                BeginContext(14989, 28, false);
#line 297 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                       Write((string)Localizer.Get("Unit"));

#line default
#line hidden
                EndContext();
                BeginContext(15017, 50, true);
                WriteLiteral("</label>\r\n                                        ");
                EndContext();
                BeginContext(15069, 1376, false);
#line 298 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                   // The unit lookup posts UnitCode. Its list comes from
                                   // UnitLookUp and is filtered on the server as the user types.
                                   Write(Html.Kendo().ComboBoxFor(i => i.UnitCode).HtmlAttributes(new { @class = "control-form" })
                                       .Filter(FilterType.Contains)
                                       .DataTextField("Name")
                                       .DataValueField("Code")
                                       .DataSource(source =>
                                       {
                                           source.Read(read =>
                                           {
                                               read.Action("UnitLookUp", "Organisation");
                                           })
                                            .ServerFiltering(true);
                                       })
                                       .Events(e =>
                                       {
                                           e.Close("resetCombobox");
                                       })
                                       .NoDataTemplate(Localizer.Get("NoDataFound"))
                                       .AutoBind(false));

#line default
#line hidden
                EndContext();
                BeginContext(16446, 270, true);
                WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"col-lg-4\">\r\n                                    <div class=\"form-group\">\r\n                                        <label for=\"PositionCode\">");
                EndContext();
                BeginContext(16717, 32, false);
#line 319 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                          Write((string)Localizer.Get("Position"));

#line default
#line hidden
                EndContext();
                BeginContext(16749, 50, true);
                WriteLiteral("</label>\r\n                                        ");
                EndContext();
                BeginContext(16801, 1384, false);
#line 320 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                   // The position lookup posts PositionCode from PositionLookUp.
                                   // It is a filter field, separate from the incKeyNo that
                                   // showDetails sends.
                                   Write(Html.Kendo().ComboBoxFor(i => i.PositionCode).HtmlAttributes(new { @class = "control-form" })
                                       .Filter(FilterType.Contains)
                                       .DataTextField("Name")
                                       .DataValueField("Code")
                                       .DataSource(source =>
                                       {
                                           source.Read(read =>
                                           {
                                               read.Action("PositionLookUp", "Organisation");
                                           })
                                           .ServerFiltering(true);
                                       })
                                       .Events(e =>
                                       {
                                           e.Close("resetCombobox");
                                       })
                                       .NoDataTemplate(Localizer.Get("NoDataFound"))
                                       .AutoBind(false));

#line default
#line hidden
                EndContext();
                BeginContext(18186, 350, true);
                WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <div class=\"row\">\r\n                                <div class=\"col-lg-4\">\r\n                                    <div class=\"form-group\">\r\n                                        <label for=\"GroupCode\">");
                EndContext();
                BeginContext(18537, 33, false);
#line 341 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                          Write((string)Localizer.Get("GroupCode"));

#line default
#line hidden
                EndContext();
                BeginContext(18570, 50, true);
                WriteLiteral("</label>\r\n                                        ");
                EndContext();
                BeginContext(18622, 1310, false);
#line 342 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                   // The group lookup posts GroupCode. It reads from the
                                   // CodeGroupLookUp action, whose name differs from the field's.
                                   Write(Html.Kendo().ComboBoxFor(i => i.GroupCode).HtmlAttributes(new { @class = "control-form" })
                                       .Filter(FilterType.Contains)
                                       .DataTextField("Name")
                                       .DataValueField("Code")
                                       .DataSource(source =>
                                       {
                                           source.Read(read =>
                                           {
                                               read.Action("CodeGroupLookUp", "Organisation");
                                           })
                                            .ServerFiltering(true);
                                       })
                                       .Events(e =>
                                       {
                                           e.Close("resetCombobox");
                                       })
                                       .NoDataTemplate(Localizer.Get("NoDataFound"))
                                       .AutoBind(false));

#line default
#line hidden
                EndContext();
                BeginContext(19933, 263, true);
                WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"col-lg-4\">\r\n                                    <div class=\"form-group\">\r\n                                        <label for=\"Level\">");
                EndContext();
                BeginContext(20197, 29, false);
#line 363 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                    Write((string)Localizer.Get("Level"));

#line default
#line hidden
                EndContext();
                BeginContext(20226, 50, true);
                WriteLiteral("</label>\r\n                                        ");
                EndContext();
                BeginContext(20278, 1147, false);
#line 364 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                   // The level lookup sets no filter type and no server filtering,
                                   // and its items use Text and Value fields from
                                   // GetChartLevelList. The posted Level is the selected Value.
                                   Write(Html.Kendo().ComboBoxFor(i => i.Level).HtmlAttributes(new { @class = "control-form" })
                                       .DataTextField("Text")
                                       .DataValueField("Value")
                                       .DataSource(source =>
                                       {
                                           source.Read(read =>
                                           {
                                               read.Action("GetChartLevelList", "Organisation");
                                           });
                                       })
                                       .Events(e =>
                                       {
                                           e.Close("resetCombobox");
                                       })
                                       .NoDataTemplate(Localizer.Get("NoDataFound"))
                                       .AutoBind(false));

#line default
#line hidden
                EndContext();
                BeginContext(21426, 122, true);
                WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n");
                EndContext();
#line 383 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                        }

#line default
#line hidden
                BeginContext(21575, 128, true);
                WriteLiteral("                        <div class=\"row\">\r\n                            <div class=\"col-lg-12\">\r\n                                ");
                EndContext();
                BeginContext(21705, 98, false);
#line 385 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                           // The photo checkbox is written whatever showAllColumns is, and starts
                           // checked. Every request therefore sends ShowPhoto, true unless the
                           // user unticks it.
                           Write(Html.Kendo().CheckBox().Name("ShowPhoto").Label(Localizer.Get("ShowPhotos")).Checked(true));

#line default
#line hidden
                EndContext();
                BeginContext(21804, 70, true);
                WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n");
                EndContext();
#line 389 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                        // The second showAllColumns block adds the checkboxes that cleanFilter
                        // resets. It is written only with the full filter set.
                        if (showAllColumns) {

#line default
#line hidden
                BeginContext(21945, 140, true);
                WriteLiteral("                            <div class=\"row\">\r\n                                <div class=\"col-lg-12\">\r\n                                    ");
                EndContext();
                BeginContext(22087, 95, false);
#line 392 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                               // ShowEmptyNode starts unchecked. When it is absent, the key is
                               // dropped from the posted filter rather than sent as false.
                               Write(Html.Kendo().CheckBox().Name("ShowEmptyNode").Label(Localizer.Get("ShowEmptyTopNodes")));

#line default
#line hidden
                EndContext();
                BeginContext(22183, 78, true);
                WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n");
                EndContext();
#line 396 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                            // The functional-supervisor box needs both showAllColumns and the
                            // matrix-structure setting. If either is off, the box is not written
                            // and its key is left out of the request.
                            if (SettingsHelper.Instance.UseMatrixOrganizationalStructure) {

#line default
#line hidden
                    BeginContext(22384, 152, true);
                    WriteLiteral("                                <div class=\"row\">\r\n                                    <div class=\"col-lg-12\">\r\n                                        ");
                    EndContext();
                    BeginContext(22538, 113, false);
#line 398 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                   Write(Html.Kendo().CheckBox().Name("ShowFunctionalSupervisor").Label(Localizer.Get("ShowFunctionalSupervisor")));

#line default
#line hidden
                    EndContext();
                    BeginContext(22652, 86, true);
                    WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n");
                    EndContext();
#line 401 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                            }
                        }

#line default
#line hidden
                BeginContext(22796, 181, true);
                WriteLiteral("                            <hr />\r\n                            <div class=\"row mt-2\">\r\n                                <div class=\"col-lg-12\">\r\n                                    ");
                EndContext();
                BeginContext(22979, 412, false);
#line 405 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                               // The Filter button has type button, so it does not act as a submit
                               // button. Its click runs sendFilter, which redraws the chart and
                               // closes the menu.
                               Write(Html.Kendo().Button().Name("Filter").HtmlAttributes(new { type = "button", @class = "k-primary float-right" })
                                   .Content(Localizer.Get("Filter"))
                                   .Events(i =>
                                   {
                                       i.Click("sendFilter");
                                   }));

#line default
#line hidden
                EndContext();
                BeginContext(23392, 2, true);
                WriteLiteral("\r\n");
                EndContext();
#line 409 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                      // The clean-filter label is written only with the full
                                      // filter set, which guarantees that the combo boxes
                                      // cleanFilter reads exist.
                                      if (showAllColumns) {

#line default
#line hidden
                BeginContext(23479, 100, true);
                WriteLiteral("                                    <label class=\"float-left clean-filter\" onclick=\"cleanFilter();\">");
                EndContext();
                BeginContext(23580, 36, false);
#line 410 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                                                                    Write((string)Localizer.Get("CleanFilters"));

#line default
#line hidden
                EndContext();
                BeginContext(23616, 10, true);
                WriteLiteral("</label>\r\n");
                EndContext();
#line 411 "D:\Repos\obrevio\Source\ObreVio\Views\Organisation\Chart.cshtml"
                                }

#line default
#line hidden
                BeginContext(23661, 384, true);
                // The #orgchart div is where doFilter shows progress and the OrgChart draws. The
                // ready handler initialises the Bootstrap dropdown and runs doFilter once, so the
                // chart appears with the default filter values before the user changes anything.
                WriteLiteral(@"                                </div>
                            </div>
                        </div>
                </div>
            </div>
        </div>

    <div class=""row mt-5"">
        <div id=""orgchart"" />
    </div>
</div>

<script>
    $(document).ready(function () {
        $('.dropdown-toggle').dropdown();
        doFilter();
    });
</script>

");
                EndContext();
            }
            #pragma warning restore 1998
        /// <summary>
        /// The properties marked RazorInject are filled from dependency injection before
        /// ExecuteAsync runs, and their setters are private. Localizer supplies every caption,
        /// title and message text in the page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds every action path written into the script. The only route value used is the
        /// message passed to the warning popup.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to OrgChartFilterDTO, so the ComboBoxFor lambdas can name model
        /// properties. Html.Kendo() starts every widget builder on the page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Organization.OrgChartFilterDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
