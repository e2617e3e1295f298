/*
 * Registers this page class under the view path /Views/Shared/EditorTemplates/B2EPassport.cshtml
 * with the kind mvc.1.0.view, so the view engine can find it by that path. The page renders the
 * passport section of an identity form for a B2EIdentityRootDTO: editors bind to Model.Temp, and
 * Model.Real, when present, is shown beside any field whose value differs. For each of six fields,
 * ExecuteAsync writes a label, then an optional WaitingApprovalPopOver partial carrying the Real
 * value, then an editor. The country and city combo boxes are linked by the inline script at the
 * end, which reads the selected country code and reloads the city list from
 * PersonalInformation/GetCascadeCities.
 */
[assembly: Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Views_Shared_EditorTemplates_B2EPassport), @"mvc.1.0.view", @"/Views/Shared/EditorTemplates/B2EPassport.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"

#line default
#line hidden
#line 1 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#line 1 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 2 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
using ObreVio.B2E.UI.Controllers;

#line default
#line hidden
#line 3 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#line 4 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
using ObreVio.B2E.UI.Models;

#line default
#line hidden
#line 5 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
using ObreVio.B2E.UI.TagHelpers;

#line default
#line hidden
#line 6 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
using ObreVio.Objects.Domain.Base;

#line default
#line hidden
#line 7 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
using ObreVio.Objects.Domain.B2E;

#line default
#line hidden
#line 8 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
using ObreVio.Objects.Domain.Common;

#line default
#line hidden
#line 9 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"

#line default
#line hidden
#line 10 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"

#line default
#line hidden
#line 1 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using System;

#line default
#line hidden
#line 2 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 3 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using System.Linq;

#line default
#line hidden
#line 4 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#line 5 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc;

#line default
#line hidden
#line 6 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 7 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 8 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
#line 9 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 10 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 11 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.B2E;

#line default
#line hidden
#line 12 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Models;

#line default
#line hidden
#line 13 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Controllers;

#line default
#line hidden
#line 14 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Base;

#line default
#line hidden
#line 15 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#line 16 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Common;

#line default
#line hidden
#line 17 "C:\rsn\obrevio\business\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.TagHelpers;

#line default
#line hidden
    /// <summary>
    /// Each checksum attribute pairs a SHA256 hash with one source path: the template itself and
    /// the _ViewImports file whose using list is repeated above. The class derives from
    /// RazorPage&lt;B2EIdentityRootDTO&gt;, so Model and Html are strongly typed. Every Model.Temp
    /// and Model.Real member used below is read through that type.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"d7afe1f9300ca11cf25bb2c3c723974b8524036349eae8397ae7f2dbba664cc6", @"/Views/Shared/EditorTemplates/B2EPassport.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_B2EPassport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EIdentityRootDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole section to the page output strictly in document order, and never
        /// awaits. That is why the async-without-await warning 1998 is switched off around it.
        /// Model must be non-null, and Model.Temp is read for every field, while Model.Real may be
        /// null. A null Real turns off every popover but leaves the editors unchanged.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // BeginContext takes the span's position and length in the template, and a flag that
            // is true for literal markup and false for written expressions. EndContext closes the
            // span, so each pair must stay balanced around exactly one write.
            BeginContext(62, 149, true);
            WriteLiteral("\r\n<div class=\"row\">\r\n    <div class=\"col-lg-12\">\r\n        <i class=\"section-i logo-single-neutral-id-card-2\"></i>\r\n        <label class=\"section-h1\">");
            EndContext();
            BeginContext(212, 43, false);
#line 6 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
                             // The localizer is looked up by the resource member's name, so the
                             // key passed is the string "PassportInformation". Renaming the
                             // resource member changes the key along with it.
                             Write(Localizer.Get(nameof(Resources.PassportInformation)));

#line default
#line hidden
            EndContext();
            BeginContext(255, 123, true);
            WriteLiteral("</label>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(379, 45, false);
#line 10 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
       // LabelFor reads the display metadata of Temp.PassportNo. It also points the label's for
       // attribute at the id that the text box below generates for the same expression.
       Write(Html.LabelFor(model => model.Temp.PassportNo));

#line default
#line hidden
            EndContext();
            BeginContext(424, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 11 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
             // A popover appears only when Real exists and its value differs from Temp. For
             // example, Temp "A12" against Real "A10" writes a popover showing "A10". String !=
             // compares by value, so null against "" also counts as a difference.
             if (Model.Real != null && Model.Temp.PassportNo != Model.Real.PassportNo)
            {

#line default
#line hidden
            BeginContext(546, 83, false);
#line 12 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           // The partial is handed the Real value as its model, a string here, so the popover
           // shows the previously stored value next to the field being edited.
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.PassportNo));

#line default
#line hidden
            EndContext();
#line 13 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
            }

#line default
#line hidden
            BeginContext(646, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(659, 105, false);
#line 14 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
       // The text box binds to Temp.PassportNo, so its name and id follow that expression. The
       // k-invalid-msg span written right after it is where Kendo validation messages for this
       // input are placed.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.PassportNo).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(764, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(918, 51, false);
#line 19 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
       Write(Html.LabelFor(model => model.Temp.PassportLocation));

#line default
#line hidden
            EndContext();
            BeginContext(969, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 20 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
             // Same rule as for the passport number, applied to PassportLocation. The popover
             // shows Real's location only when the two strings differ.
             if (Model.Real != null && Model.Temp.PassportLocation != Model.Real.PassportLocation)
            {

#line default
#line hidden
            BeginContext(1103, 89, false);
#line 21 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.PassportLocation));

#line default
#line hidden
            EndContext();
#line 22 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
            }

#line default
#line hidden
            BeginContext(1209, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(1222, 111, false);
#line 23 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.PassportLocation).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(1333, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(1487, 51, false);
#line 28 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
       Write(Html.LabelFor(model => model.Temp.PassportCityName));

#line default
#line hidden
            EndContext();
            BeginContext(1538, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 29 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
             // Same rule for the city. Both sides are compared as the plain name strings that the
             // city combo box posts.
             if (Model.Real != null && Model.Temp.PassportCityName != Model.Real.PassportCityName)
            {

#line default
#line hidden
            BeginContext(1672, 89, false);
#line 30 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.PassportCityName));

#line default
#line hidden
            EndContext();
#line 31 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
            }

#line default
#line hidden
            BeginContext(1778, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(1815, 1094, false);
#line 33 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           // The city editor is a combo box whose DataTextField and DataValueField are both
           // "Name". The text shown and the value bound to Temp.PassportCityName are therefore the
           // same city name. Filtering uses Contains, and the localized NoDataFound text is shown
           // when the list is empty.
           Write(Html.Kendo().ComboBoxFor(model => model.Temp.PassportCityName).HtmlAttributes(new { @class = "control-form" }).Filter(FilterType.Contains).NoDataTemplate(Localizer.Get(nameof(Resources.NoDataFound))).DataTextField("Name").DataValueField("Name").DataSource(source =>
                {
                    // Items are read from GetCascadeCities on PersonalInformation. Before each
                    // read, filterPassportCities adds the current countryCode to the request. With
                    // ServerFiltering on, the text typed in the box is sent to the server rather
                    // than matched in the browser.
                    source.Read(read => read.Action("GetCascadeCities", "PersonalInformation").Data("filterPassportCities")).ServerFiltering(true);
                }).Events(e =>
                {
                    // The close handler is referenced only by the name resetCombobox, so a script
                    // function with that name has to be reachable from the page.
                    e.Close("resetCombobox");
                }));

#line default
#line hidden
            EndContext();
            BeginContext(2910, 200, true);
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(3111, 47, false);
#line 48 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
       // The label takes its metadata from Country.Name, while the editor below binds
       // Country.Code. The label's for attribute therefore follows the Name expression, not the
       // combo box.
       Write(Html.LabelFor(model => model.Temp.Country.Name));

#line default
#line hidden
            EndContext();
            BeginContext(3158, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 49 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
             // Countries are compared by Code, but the popover shows Real's Name. For example,
             // Temp code "X1" against Real code "X2" shows the Real country's display name, not
             // "X2".
             if (Model.Real != null && Model.Temp.Country.Code != Model.Real.Country.Code)
            {

#line default
#line hidden
            BeginContext(3284, 85, false);
#line 50 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Country.Name));

#line default
#line hidden
            EndContext();
#line 51 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
            }

#line default
#line hidden
            BeginContext(3386, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(3423, 995, false);
#line 53 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           // The country combo box shows Name and binds Code to Temp.Country.Code, so the code is
           // what gets posted and what the script reads back. Its read request carries no extra
           // data; only the typed filter text goes to CountryLookUp.
           Write(Html.Kendo().ComboBoxFor(model => model.Temp.Country.Code).HtmlAttributes(new { @class = "control-form" }).Filter(FilterType.Contains).NoDataTemplate(Localizer.Get(nameof(Resources.NoDataFound))).DataTextField("Name").DataValueField("Code").DataSource(source =>
                {
                    source.Read(read => read.Action("CountryLookUp", "PersonalInformation")).ServerFiltering(true);
                }).Events(e =>
                {
                    // A country change calls onIdentityCountryChange, defined in the script below,
                    // to reload the city list. Closing the box calls resetCombobox, the same
                    // handler the city box uses.
                    e.Change("onIdentityCountryChange").Close("resetCombobox");
                }).NoDataTemplate(Localizer.Get(nameof(Resources.NoDataFound))));

#line default
#line hidden
            EndContext();
            BeginContext(4419, 173, true);
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(4593, 52, false);
#line 60 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
       Write(Html.LabelFor(model => model.Temp.PassportGivenDate));

#line default
#line hidden
            EndContext();
            BeginContext(4645, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 61 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
             // Nullable dates compare both presence and value. A null Temp date against a set Real
             // date, or two different dates, both show the popover.
             if (Model.Real != null && Model.Temp.PassportGivenDate != Model.Real.PassportGivenDate)
            {

#line default
#line hidden
            BeginContext(4781, 160, false);
#line 62 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           // The Real date is formatted with ToShortDateString, which follows the current culture.
           // A null Real date passes an empty string, so the popover is still written, but with no
           // text.
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.PassportGivenDate.HasValue ? Model.Real.PassportGivenDate.Value.ToShortDateString() : ""));

#line default
#line hidden
            EndContext();
#line 63 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
            }

#line default
#line hidden
            BeginContext(4958, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(4995, 245, false);
#line 65 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           // Value(...) sets the picker's initial value explicitly to Temp.PassportGivenDate, the
           // same property its expression binds to.
           Write(Html.HrKendo().DatePickerFor(model => model.Temp.PassportGivenDate).Value(Model.Temp.PassportGivenDate).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(5241, 173, true);
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(5415, 53, false);
#line 70 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
       Write(Html.LabelFor(model => model.Temp.PassportExpiryDate));

#line default
#line hidden
            EndContext();
            BeginContext(5468, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 71 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
             if (Model.Real != null && Model.Temp.PassportExpiryDate != Model.Real.PassportExpiryDate)
            {

#line default
#line hidden
            BeginContext(5606, 162, false);
#line 72 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.PassportExpiryDate.HasValue ? Model.Real.PassportExpiryDate.Value.ToShortDateString() : ""));

#line default
#line hidden
            EndContext();
#line 73 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
            }

#line default
#line hidden
            BeginContext(5785, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(5822, 247, false);
#line 75 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
           Write(Html.HrKendo().DatePickerFor(model => model.Temp.PassportExpiryDate).Value(Model.Temp.PassportExpiryDate).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(6070, 346, true);
            // filterPassportCities returns the object that the city combo box sends with each
            // read. Both script functions find the editors by ids prefixed IdentityRoot_. Those
            // ids match the widgets above only when this template is rendered under the
            // IdentityRoot field prefix.
            WriteLiteral(@"
            </div>
            <span class=""k-invalid-msg""></span>
        </div>

    </div>
</div>

<script>
    function filterPassportCities() {
        return {
            countryCode: $(""#IdentityRoot_Temp_Country_Code"").val()
        };
    }

    function onIdentityCountryChange() {
        $.ajax({
            url: """);
            EndContext();
            BeginContext(6417, 53, false);
#line 90 "C:\rsn\obrevio\business\ObreVio.Views\Views\Shared\EditorTemplates\B2EPassport.cshtml"
             // The routed URL of the same GetCascadeCities action used by the city combo box is
             // written into the JavaScript string literal. The script and the widget therefore
             // always call one endpoint.
             Write(Url.Action("GetCascadeCities", "PersonalInformation"));

#line default
#line hidden
            EndContext();
            // On success, the returned cityList replaces the items of the existing city combo box.
            // Each entry is then shown and posted through its Name field, as set by DataTextField
            // and DataValueField.
            BeginContext(6470, 361, true);
            // Only the success path is handled. If the request fails, the city box keeps the
            // options it already had. The existing box keeps its server-side setup, so the posted
            // value stays a city name.
            WriteLiteral(@""",
            data: { countryCode: $(""#IdentityRoot_Temp_Country_Code"").val() }
        }).done(function (cityList) {
            $(""#IdentityRoot_Temp_PassportCityName"").data(""kendoComboBox"").dataSource.data(cityList);

        });

    }
</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The injected localizer supplies the section heading and the NoDataFound text for both
        /// combo boxes. It is set before ExecuteAsync runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds the GetCascadeCities address that is written into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to B2EIdentityRootDTO, which is what lets the lambda expressions reach
        /// Temp and its members, and it carries the Kendo and HrKendo builders used for the
        /// editors.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EIdentityRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
