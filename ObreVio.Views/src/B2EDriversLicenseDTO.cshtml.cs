/*
 * Renders an editor form for a driver's license record as HTML, writing script, markup and helper
 * output in the order the page shows them. The model's Id decides whether the record is new, and
 * that one flag locks the license-type field on existing records. A small client script comes
 * first because the city combo's change event and the town combo's data request call its functions
 * by name. The town list depends on the chosen city: changing the city clears the town value and
 * reloads the towns with the current city code.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace AspNetCore
{
    using ObreVio.B2E.UI.Extensions;
    using Kendo.Mvc.UI;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"e52cfcfe0c25e3296cb937723b64d31f35f816c04d5c7259488e466691c36e79", @"/Views/Shared/EditorTemplates/B2EDriversLicenseDTO.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_B2EDriversLicenseDTO : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EDriversLicenseDTO>
    {
        #nullable restore
        public override async Task ExecuteAsync()
        {
#line 3 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
  
    // An Id of 0 marks a new record; any other value, say 42, makes isReadOnly true, which removes
    // the required label style and disables the license-type combo; the other fields stay editable
    // either way.
    var isReadOnly = Model.Id != 0;

#line default
#line hidden
#nullable disable
            // The script's selectors #TownCode and #CityCode must match the element ids the combos
            // below get for the TownCode and CityCode properties, or the cascade silently does
            // nothing.
            WriteLiteral("\r\n<script>\r\n    function onDriversLicenseCityChange() {\r\n        let townCombo = $(\"#TownCode\").data(\'kendoComboBox\');\r\n        townCombo.value(\"\");\r\n        townCombo.dataSource.read();\r\n    }\r\n\r\n    function filterDriversLicenseTowns() {\r\n        return {\r\n            cityCode: $(\"#CityCode\").val()\r\n        };\r\n    }\r\n\r\n</script>\r\n\r\n");
#nullable restore
#line 19 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
// Id travels back in a hidden field so that a posted form still carries the record's identity and
// re-renders with the same isReadOnly state.
Write(Html.HiddenFor(i => i.Id));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n");
#nullable restore
#line 20 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
Write(Html.HiddenFor(i => i.EmployeeId));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
<div class=""form-row"">
    <div class=""form-group col-lg-6"">
        ");
#nullable restore
#line 23 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
   // Only new records get the "required" class on the label, matching the combo being enabled only
   // for them.
   Write(Html.LabelFor(model => model.LicenseTypeCode, new { @class = isReadOnly ? "" : "required" }));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
        <div>
            ");
#nullable restore
#line 25 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
       // A code of 0 is shown as an empty selection rather than the text "0"; a code of 3 becomes
       // "3" and selects the entry whose Code is 3.
       Write(Html.Kendo().ComboBoxFor(i => i.LicenseTypeCode)
                .Filter(FilterType.Contains)
                .Value(@Model.LicenseTypeCode != 0 ? @Model.LicenseTypeCode.ToString() : "")
                .DataTextField("Name")
                .DataValueField("Code")
                .DataSource(source =>
                {
                    // With server filtering off, the full type list is read once and the Contains
                    // filter runs in the browser on what was loaded.
                    source.Read(read =>
                            read.Action("DriversLicenseTypeLookUp", "Common")
                    ).ServerFiltering(false);
                })
                .HtmlAttributes(new { @class = "control-form", required = "required", validationmessage = string.Format(Localizer.Get("IsRequired")?.ToString(), Localizer.Get("DriversLicenseType")?.ToString()) })
                .Enable(!@isReadOnly)
                .Events(e => e.Close("resetCombobox"))
                .NoDataTemplate(Localizer.Get("NoDataFound")?.ToString()));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
            <span class=""k-invalid-msg""></span>
        </div>
        <span class=""k-invalid-msg""></span>
    </div>
</div>

<div class=""form-row"">
    <div class=""form-group col-lg-12"">
        ");
#nullable restore
#line 45 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
   Write(Html.LabelFor(i => i.DocumentNumber));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n        ");
#nullable restore
#line 46 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
   // Document number carries no required attribute here, so any rule on it shows only through the
   // validation message written below.
   Write(Html.HrKendo().TextBoxFor(i => i.DocumentNumber).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n        ");
#nullable restore
#line 47 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
   Write(Html.ValidationMessageFor(i => i.DocumentNumber));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
    </div>
</div>

<div class=""form-row"">
    <div class=""form-group col-lg-12"">
        ");
#nullable restore
#line 52 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
   Write(Html.LabelFor(i => i.GivingDate));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n        ");
#nullable restore
#line 53 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
   // The date picker is bound to GivingDate, and its errors appear in the message element that
   // follows.
   Write(Html.HrKendo().DatePickerFor(i => i.GivingDate).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n        ");
#nullable restore
#line 54 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
   Write(Html.ValidationMessageFor(i => i.GivingDate));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
    </div>
</div>

 <div class=""form-row"">
    <div class=""form-group col-lg-6"">
        ");
#nullable restore
#line 59 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
   Write(Html.LabelFor(model => model.CityCode));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
        <div>
            ");
#nullable restore
#line 61 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
       // The change handler is what drives the cascade: picking a city empties the town combo and
       // makes it fetch towns again.
       Write(Html.Kendo().ComboBoxFor(model => model.CityCode).HtmlAttributes(new { @class = "control-form" }).Filter(FilterType.Contains)
                .DataTextField("Name")
                .DataValueField("Code")
                .DataSource(source =>
                {
                    source.Read(read =>
                            read.Action("CityLookUp", "Common")
                    ).ServerFiltering(false);
                })
                .Events(e => e.Close("resetCombobox").Change("onDriversLicenseCityChange"))
                .NoDataTemplate(Localizer.Get("NoDataFound")?.ToString()));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
        </div>
        <span class=""k-invalid-msg""></span>
    </div>
    <div class=""form-group col-lg-6"">
        ");
#nullable restore
#line 76 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
   Write(Html.LabelFor(model => model.TownCode));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
        <div>
            ");
#nullable restore
#line 78 ".\EditorTemplates\B2EDriversLicenseDTO.cshtml"
       Write(Html.Kendo().ComboBoxFor(model => model.TownCode).HtmlAttributes(new { @class = "control-form" }).Filter(FilterType.Contains)
                .DataTextField("Name")
                .DataValueField("Code")
                .DataSource(source =>
                {
                    // Each town read adds the cityCode returned by filterDriversLicenseTowns, so
                    // with city "34" selected the request to GetCascadeTowns carries cityCode=34;
                    // typed text then filters that result locally.
                    source.Read(read => read.Action("GetCascadeTowns", "PersonalInformation").Data("filterDriversLicenseTowns")
                    ).ServerFiltering(false);
                })
                .Events(e => e.Close("resetCombobox"))
                .NoDataTemplate(Localizer.Get("NoDataFound")?.ToString()));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
        </div>
        <span class=""k-invalid-msg""></span>
    </div>

</div>


");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled by injection before ExecuteAsync runs; Localizer supplies
        /// the validation message and the no-data text used by all three combos.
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EDriversLicenseDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
