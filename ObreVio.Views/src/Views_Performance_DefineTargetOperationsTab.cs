/*
 * Renders the define-target-operations tab as an HTML fragment: a period combo box, a three-button
 * group (Myself, My team, My colleagues) and an empty container that later receives the list for
 * the chosen role. Inline scripts wire up the client side. Selecting a button reloads the
 * container from the DefineTargetOperationsButtonTab action for that role, and changing the period
 * rereads the grid's data source. On document ready, the container is loaded for the preselected
 * button before the combo box is filled by Ajax. The model supplies the preselected button index,
 * whether My team is shown, and the period to start with.
 */
namespace AspNetCore
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line 1 "/Views/_ViewImports.cshtml"
    using System.Text.Encodings.Web;

    #line default
    #line hidden
    #line 2 "/Views/_ViewImports.cshtml"
    using System.Threading.Tasks;

    #line default
    #line hidden
    #line 3 "/Views/_ViewImports.cshtml"
    using System;

    #line default
    #line hidden
    #line 4 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 5 "/Views/_ViewImports.cshtml"
    using System.Linq;

    #line default
    #line hidden
    #line 6 "/Views/_ViewImports.cshtml"
    using System.Security.Claims;

    #line default
    #line hidden
    #line 7 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 8 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;

    #line default
    #line hidden
    #line 9 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line default
    #line hidden
    #line 10 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.TagHelpers;

    #line default
    #line hidden
    #line 11 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Localization;

    #line default
    #line hidden
    #line 12 "/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Localization;

    #line default
    #line hidden
    #line 13 "/Views/_ViewImports.cshtml"
    using Microsoft.Extensions.DependencyInjection;

    #line default
    #line hidden
    #line 14 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
    #line 15 "/Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI.Fluent;

    #line default
    #line hidden
    #line 16 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 1 "/Views/Performance/DefineTargetOperationsTab.cshtml"
    using ObreVio.Objects.Domain.Performance;

    #line default
    #line hidden
    #line 2 "/Views/Performance/DefineTargetOperationsTab.cshtml"

    #line default
    #line hidden
    #line 3 "/Views/Performance/DefineTargetOperationsTab.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

    #line default
    #line hidden
    #line 4 "/Views/Performance/DefineTargetOperationsTab.cshtml"
    using Microsoft.AspNetCore.Html;

    #line default
    #line hidden
    #line 5 "/Views/Performance/DefineTargetOperationsTab.cshtml"
    using ObreVio.Objects.Enums.Performance;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"074abf01d804f8575ef955e7dceb2d6e8ca4eee591494768aed6a69ab5a301e9", @"/Views/Performance/DefineTargetOperationsTab.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_DefineTargetOperationsTab : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.PerformanceTabRootDTO>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // An empty layout means no layout page wraps the output, so the response is only this
            // fragment, ready to be inserted into the tab by a script load.
            Layout = string.Empty;
            // Opens the script whose select handler maps the clicked button index to a role URL.
            // Each branch's URL is written on the server between literal quote marks, so the
            // handler holds three fixed URLs and builds none of them in the browser.
            WriteLiteral(@"
<script>
    function onButtonGroupSelect(e) {
        if (e.indices == 0) {
            $('#define-target-operations-button-tab').load('");
#line 10 "/Views/Performance/DefineTargetOperationsTab.cshtml"
                                                                            // Index 0 maps to the Employee role. Indices must
                                                                            // follow the order of the items added to the button
                                                                            // group below: 0 is Myself, 1 is My team and 2 is My
                                                                            // colleagues. Html.Raw keeps the '&' between the two
                                                                            // query values as written, because normal encoding
                                                                            // would emit it as '&amp;' inside this script
                                                                            // string.
                                                                            Write(Html.Raw(Url.Action("DefineTargetOperationsButtonTab", "Performance", new { performanceTab = (int)PerformanceTabEnum.DefineTargetOperation, performanceRole = (int)PerformanceRoleEnum.Employee })));

#line default
#line hidden
            // Closes the first load call and opens the branch for index 1. The quote and brace
            // characters here must pair with those in the surrounding literals, or the script
            // breaks.
            WriteLiteral("\');\r\n        }\r\n        else if (e.indices == 1) {\r\n            $(\'#define-target-operations-button-tab\').load(\'");
#line 13 "/Views/Performance/DefineTargetOperationsTab.cshtml"
                                                                            // Index 1, the My team button, loads the list for
                                                                            // the Team role. The button is rendered even when
                                                                            // hidden, so this index stays valid.
                                                                            Write(Html.Raw(Url.Action("DefineTargetOperationsButtonTab", "Performance", new { performanceTab = (int)PerformanceTabEnum.DefineTargetOperation, performanceRole = (int)PerformanceRoleEnum.Team })));

#line default
#line hidden
            WriteLiteral("\');\r\n        }\r\n        else if (e.indices == 2) {\r\n            $(\'#define-target-operations-button-tab\').load(\'");
#line 16 "/Views/Performance/DefineTargetOperationsTab.cshtml"
                                                                            // Index 2 loads the Colleagues list. Any other
                                                                            // e.indices value matches no branch and leaves the
                                                                            // container unchanged.
                                                                            Write(Html.Raw(Url.Action("DefineTargetOperationsButtonTab", "Performance", new { performanceTab = (int)PerformanceTabEnum.DefineTargetOperation, performanceRole = (int)PerformanceRoleEnum.Colleagues })));

#line default
#line hidden
            // Finishes the handlers. A period change rereads the grid's data source.
            // getSelectedInterimPeriodId returns 0 while the combo box widget does not exist yet,
            // and the combo box's current value otherwise.
            WriteLiteral(@"');
        }
    }

    function onInterimPeriodComboBoxChange(e) {
        $(""#define-target-operations-grid"").data(""kendoGrid"").dataSource.read();
    }

    function getSelectedInterimPeriodId() {
        var comboBox = $(""#define-target-operations-active-interim-periods-combobox"").data(""kendoComboBox"");
        if (comboBox == undefined || comboBox == null)
            return 0;

        return comboBox.value();
    }
</script>

<div class=""tabstrip-content-wrapper"">

    <div class=""row"">
        <div class=""col-lg-6 mb-2 text-left"">
            <label class=""performance-tab-label"">");
#line 36 "/Views/Performance/DefineTargetOperationsTab.cshtml"
                                              // Localized prompt text; it is written through
                                              // Write, so it is HTML-encoded.
                                              Write(Localizer.Get("PleaseSelectPeriod"));

#line default
#line hidden
            WriteLiteral(@"</label>
        </div>
    </div>
    <div class=""row mb-4"">
        <div class=""col-lg-3 col-md-5 text-left"">
            ");
#line 41 "/Views/Performance/DefineTargetOperationsTab.cshtml"
       // No data source is bound here; the ready script fills the items by Ajax. The returned
       // items must therefore carry Text and Value properties to match these field names. Contains
       // filtering matches typed text anywhere in an item's text.
       Write(Html.Kendo().ComboBox()
            .Name("define-target-operations-active-interim-periods-combobox")
            .Filter(FilterType.Contains)
            .DataTextField("Text")
            .DataValueField("Value")
            .HtmlAttributes(new { @class = "control-form" }).Events(events =>
            {
                // Changing the period calls the handler that rereads the grid; closing the list
                // calls the page-level resetCombobox function.
                events
                 .Change("onInterimPeriodComboBoxChange")
                 .Close("resetCombobox");
            })
            .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            WriteLiteral("\r\n        </div>\r\n        <div class=\"col-lg-9 col-md-7 text-right\">\r\n            ");
#line 52 "/Views/Performance/DefineTargetOperationsTab.cshtml"
       // Single selection allows at most one active button. Index preselects the model's button,
       // so the tab opens on the role that the ready script loads.
       Write(Html.Kendo().ButtonGroup()
            .Name("define-target-operations-button-group")
            .Selection("single")
            .Items(t =>
            {
                t.Add().Text((string)Localizer.Get("Myself"));
                // When IsMyTeamButtonTabVisible is false, the button is hidden with the d-none
                // class rather than left out. This keeps Myself at index 0 and My colleagues at
                // index 2, as the select handler expects.
                t.Add().Text((string)Localizer.Get("MyTeam")).HtmlAttributes(new { @class = (!Model.IsMyTeamButtonTabVisible) ? "d-none" : string.Empty });
                t.Add().Text((string)Localizer.Get("MyCollegues"));
            }).Index(Model.SelectedButtonTabIndex)
            .Events(ev =>
            {
                // Selecting a button runs onButtonGroupSelect, which reads e.indices to choose the
                // role.
                ev.Select("onButtonGroupSelect");
            }));

#line default
#line hidden
            // Ends the markup with the container that every load call fills, then starts the ready
            // script.
            WriteLiteral(@"
        </div>
    </div>

    <div id=""define-target-operations-button-tab""></div>

</div>

<script>
    $(document).ready(function () {
        // The selected button's list first, then the period, whose change reads that list.
        $('#define-target-operations-button-tab').load('");
            // Here the role is the selected index plus one rather than a named enum member, so for
            // index 1 (My team) the action receives performanceRole 2. This agrees with the select
            // handler only while the role enum values follow the button order starting at 1.
            Write(Html.Raw(Url.Action("DefineTargetOperationsButtonTab", "Performance", new { performanceTab = (int)PerformanceTabEnum.DefineTargetOperation, performanceRole = Model.SelectedButtonTabIndex + 1 })));
            WriteLiteral(@"', function () {
        if (");
#line 81 "/Views/Performance/DefineTargetOperationsTab.cshtml"
      // The model's period id is written as a bare number into the script, so which branch runs is
      // fixed when the page renders; an id of 0 takes the first branch.
      Write(Model.PerformanceInterimPeriod.InterimPeriodId);

#line default
#line hidden
            // With id 0, the items are fetched from the action and an empty string is passed as
            // the value.
            WriteLiteral(" == 0) {\r\n            setKendoComponentDataSourceWithAjaxAndSetValue($(\"#define-target-operations-active-interim-periods-combobox\").data(\"kendoComboBox\"), \'");
#line 82 "/Views/Performance/DefineTargetOperationsTab.cshtml"
                                                                                                                                                                                                                                       Write(Url.Action("GetActivePerformanceInterimPeriodsByTargetSetterEmployeeId", "Performance"));

#line default
#line hidden
            WriteLiteral("\', null, \"\");\r\n        }\r\n        else {\r\n            setKendoComponentDataSourceWithAjaxAndTriggerChangeEventWithValue($(\"#define-target-operations-active-interim-periods-combobox\").data(\"kendoComboBox\"), \'");
#line 85 "/Views/Performance/DefineTargetOperationsTab.cshtml"
                                                                                                                                                                                                                                                                      // For a non-zero id, the same action supplies the
                                                                                                                                                                                                                                                                      // items, and the model's id, written after the null
                                                                                                                                                                                                                                                                      // argument, is passed as the value.
                                                                                                                                                                                                                                                                      Write(Url.Action("GetActivePerformanceInterimPeriodsByTargetSetterEmployeeId", "Performance"));

#line default
#line hidden
            WriteLiteral("\', null, ");
#line 85 "/Views/Performance/DefineTargetOperationsTab.cshtml"
                                                                                                                                                                                                                                                                                                                                                                              // Written unquoted, so the id reaches the helper as
                                                                                                                                                                                                                                                                                                                                                                              // a JavaScript number, for example 42 rather than
                                                                                                                                                                                                                                                                                                                                                                              // '42'.
                                                                                                                                                                                                                                                                                                                                                                              Write(Model.PerformanceInterimPeriod.InterimPeriodId);

#line default
#line hidden
            WriteLiteral(@");
        }
        });
    })
</script>



");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected by the Razor runtime before ExecuteAsync runs; the private setters keep the
        /// view from replacing them. Localizer supplies the texts, Url builds the action links and
        /// Html builds the Kendo widgets.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.PerformanceTabRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
