/*
 * Renders the communication part of an edit form for a B2ECommunicationRootDTO, writing markup,
 * model-bound inputs and an inline script in one pass of ExecuteAsync. Every input binds to a
 * field under Model.Temp. When Model.Real is present, each field whose Temp value differs from the
 * Real one gets a WaitingApprovalPopOver partial showing the Real value beside the input. Emails,
 * phones, postal codes and addresses are plain text boxes or areas. Each of the home and other
 * addresses uses four Kendo combo boxes chained country, city, town, locality, and the closing
 * script clears, filters and reloads those chains.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Domain.B2E;


namespace AspNetCore
{
    #region Views_Shared_EditorTemplates_B2ECommunicationRootDTO
    /// <summary>
    /// Each attribute pairs a view path with a SHA256 checksum of that view's content, which lets
    /// the hosting layer match this class to those paths. The hex values are opaque and nothing in
    /// this class reads them.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"66412d3b3c95ce7d7e24439ea8ef975994756c971f56980d9365e6f1c5952e32", @"/Views/Shared/EditorTemplates/B2ECommunicationRootDTO.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_B2ECommunicationRootDTO : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2ECommunicationRootDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole section in document order. Model and Model.Temp must be non-null, and
        /// so must every nested location object under Temp (the Home and Other Country, City, Town
        /// and Locality), because their Name and Code are read directly. When Model.Real is
        /// non-null, its nested location objects are dereferenced in the comparisons and must be
        /// non-null as well.
        /// </summary>
        public async override System.Threading.Tasks.Task ExecuteAsync()
        {
            // BeginContext takes the position and length of a span in the view, plus a flag that
            // is true for literal markup and false for an expression result. Paired with
            // EndContext it brackets each write for diagnostics and leaves the emitted HTML
            // unchanged.
            BeginContext(67, 137, true);
            // Opens the section heading row and leaves the label open, so the localized title
            // written next lands inside it.
            WriteLiteral("\r\n<div class=\"row\">\r\n    <div class=\"col-lg-12\">\r\n        <i class=\"section-i logo-phone-circle\"></i>\r\n        <label class=\"section-h1\">");
            EndContext();
            BeginContext(205, 48, false);
            // The localized title is cast to string and passed to Write(string), which
            // HTML-encodes the text before it reaches the response.
            Write((string)Localizer.Get("CommunicationInformation"));
            EndContext();
            BeginContext(253, 123, true);
            // Closes the heading and opens the first row of three col-lg-4 columns, holding work
            // email, personal email and Internal1.
            WriteLiteral("</label>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(377, 44, false);
            // The label text comes from the display metadata of Temp.WorkEmail, not from the
            // Localizer, so its caption is changed on the DTO rather than here.
            Write(Html.LabelFor(model => model.Temp.WorkEmail));
            EndContext();
            BeginContext(421, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // The && stops before Real is touched when it is null, and in that case no marker is
            // drawn for any field. The marker appears only when Real exists and != reports a
            // difference. For example, Temp.WorkEmail "A" against Real.WorkEmail "B" renders the
            // partial with "B", while equal values render nothing.
            if (Model.Real != null && Model.Temp.WorkEmail != Model.Real.WorkEmail)
            {
            BeginContext(541, 82, false);
            // Html.Partial renders the shared partial with the Real value as its model, placing it
            // between the label and the input.
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.WorkEmail));
            EndContext();
            }
            BeginContext(640, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(653, 104, false);
            // TextBoxFor binds the input to Temp.WorkEmail, so the box shows and edits the Temp
            // value, never the Real one. HtmlAttributes adds the control-form class that all
            // inputs in this section share.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.WorkEmail).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(757, 153, true);
            // The empty k-invalid-msg span is where a Kendo validator places this field's message,
            // so it must stay next to its input. The rest of the literal closes the group and
            // opens the next column.
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(911, 48, false);
            // Label for the personal email, again taken from Temp metadata.
            Write(Html.LabelFor(model => model.Temp.PersonalEmail));
            EndContext();
            BeginContext(959, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Same guard and comparison as the work email, applied to PersonalEmail.
            if (Model.Real != null && Model.Temp.PersonalEmail != Model.Real.PersonalEmail)
            {
            BeginContext(1087, 86, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.PersonalEmail));
            EndContext();
            }
            BeginContext(1190, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(1203, 108, false);
            // Personal email input, bound and classed like the work email box.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.PersonalEmail).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(1311, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(1465, 44, false);
            // Label for Internal1, the last column of the first row.
            Write(Html.LabelFor(model => model.Temp.Internal1));
            EndContext();
            BeginContext(1509, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Shows the Real Internal1 only when Real exists and the two values differ.
            if (Model.Real != null && Model.Temp.Internal1 != Model.Real.Internal1)
            {
            BeginContext(1629, 82, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Internal1));
            EndContext();
            }
            BeginContext(1728, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(1741, 104, false);
            // Internal1 input, bound to Temp like the others.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.Internal1).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(1845, 180, true);
            // Ends the first row and starts the second, which holds Internal2, WorkGSM and
            // PersonelGSM.
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(2026, 44, false);
            Write(Html.LabelFor(model => model.Temp.Internal2));
            EndContext();
            BeginContext(2070, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker test for Internal2. It uses the same guard, so a null Real suppresses it.
            if (Model.Real != null && Model.Temp.Internal2 != Model.Real.Internal2)
            {
            BeginContext(2190, 82, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Internal2));
            EndContext();
            }
            BeginContext(2289, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(2302, 104, false);
            // Internal2 input.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.Internal2).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(2406, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(2560, 42, false);
            // Label for WorkGSM, taken from Temp metadata.
            Write(Html.LabelFor(model => model.Temp.WorkGSM));
            EndContext();
            BeginContext(2602, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Shows the Real WorkGSM when it differs from the edited value.
            if (Model.Real != null && Model.Temp.WorkGSM != Model.Real.WorkGSM)
            {
            BeginContext(2718, 80, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.WorkGSM));
            EndContext();
            }
            BeginContext(2815, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(2828, 102, false);
            // WorkGSM input.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.WorkGSM).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(2930, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(3084, 46, false);
            // The label and the bindings use the property name PersonelGSM exactly as the DTO
            // spells it.
            Write(Html.LabelFor(model => model.Temp.PersonelGSM));
            EndContext();
            BeginContext(3130, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker for PersonelGSM under the same Real-exists-and-differs rule.
            if (Model.Real != null && Model.Temp.PersonelGSM != Model.Real.PersonelGSM)
            {
            BeginContext(3254, 84, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.PersonelGSM));
            EndContext();
            }
            BeginContext(3355, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(3368, 106, false);
            // PersonelGSM input.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.PersonelGSM).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(3474, 180, true);
            // Closes the second row and opens a third that has only two col-lg-4 columns, for
            // HomePhone and OtherPhone.
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(3655, 44, false);
            Write(Html.LabelFor(model => model.Temp.HomePhone));
            EndContext();
            BeginContext(3699, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker for HomePhone when Real differs.
            if (Model.Real != null && Model.Temp.HomePhone != Model.Real.HomePhone)
            {
            BeginContext(3819, 82, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.HomePhone));
            EndContext();
            }
            BeginContext(3918, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(3931, 104, false);
            // HomePhone input.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.HomePhone).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(4035, 153, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(4189, 45, false);
            // Label for OtherPhone.
            Write(Html.LabelFor(model => model.Temp.OtherPhone));
            EndContext();
            BeginContext(4234, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker for OtherPhone when Real differs.
            if (Model.Real != null && Model.Temp.OtherPhone != Model.Real.OtherPhone)
            {
            BeginContext(4356, 83, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.OtherPhone));
            EndContext();
            }
            BeginContext(4456, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(4469, 105, false);
            // OtherPhone input, the last phone field.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.OtherPhone).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(4574, 89, true);
            // Closes the phone rows before the home address block begins.
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n");
            EndContext();
            BeginContext(4678, 56, true);
            // Opens a group holding a second-level heading followed by a horizontal line div.
            WriteLiteral("<div class=\"form-group\">\r\n    <label class=\"section-h2\">");
            EndContext();
            BeginContext(4735, 35, false);
            // Writes the localized HomeAddress heading, encoded like the section title.
            Write((string)Localizer.Get("HomeAddress"));
            EndContext();
            BeginContext(4770, 137, true);
            WriteLiteral("</label> <div class=\"line\"></div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-12\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(4908, 46, false);
            // Label for the free-text home address.
            Write(Html.LabelFor(model => model.Temp.HomeAddress));
            EndContext();
            BeginContext(4954, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker for HomeAddress. It compares the whole address text, so any change to it
            // shows the Real address.
            if (Model.Real != null && Model.Temp.HomeAddress != Model.Real.HomeAddress)
            {
            BeginContext(5078, 84, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.HomeAddress));
            EndContext();
            }
            BeginContext(5179, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(5192, 103, false);
            // TextAreaFor with the k-textarea class gives a multi-line input. Its attributes are
            // passed as the named htmlAttributes argument instead of through a chained
            // HtmlAttributes call as the text boxes do.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextAreaFor(model => model.Temp.HomeAddress, htmlAttributes: new { @class = "control-form k-textarea" }));
            EndContext();
            BeginContext(5295, 180, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(5476, 51, false);
            // The label text comes from HomeCountry.Name metadata, while the combo box below binds
            // HomeCountry.Code.
            Write(Html.LabelFor(model => model.Temp.HomeCountry.Name));
            EndContext();
            BeginContext(5527, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // The outer test guards against a null Real before the nested HomeCountry is reached.
            if (Model.Real != null)
            { 
                // Compares country codes rather than names, so the marker follows the selected
                // value. It displays the Real country's Name so the user sees readable text
                // instead of a code.
                if (Model.Temp.HomeCountry.Code != Model.Real.HomeCountry.Code)
                {
            BeginContext(5661, 89, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.HomeCountry.Name));
            EndContext();
                }
            }
            BeginContext(5767, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(5804, 1282, false);
            // Home country box, the root of the home chain. Text and Value seed the shown name and
            // selected code from Temp. AutoBind(false) stops the box from reading its list on
            // load, so the saved country appears without a request until the user opens or filters
            // it. Filter Contains matches typed text anywhere in Name, and DataTextField and
            // DataValueField map each item's Name and Code.
            Write(Html.Kendo().ComboBoxFor(model => model.Temp.HomeCountry.Code)
                                    .HtmlAttributes(new { @class = "control-form" })
                                    .Filter(FilterType.Contains)
                                    .NoDataTemplate(Localizer.Get("NoDataFound"))
                                    .Text(Model.Temp.HomeCountry.Name)
                                    .Value(Model.Temp.HomeCountry.Code.ToString())
                                    .DataTextField("Name")
                                    .DataValueField("Code")
                                    .DataSource(source =>
                                    {
                                        // No Data function is attached, so the read carries no
                                        // parent code. With ServerFiltering(false), the Contains
                                        // filter works over the items already loaded.
                                        source.Read(read =>
                                        {
                                            // Reads from the CountryLookUp action of
                                            // PersonalInformation, the same endpoint the
                                            // other-address country box uses.
                                            read.Action("CountryLookUp", "PersonalInformation");
                                        })
                                        .ServerFiltering(false); // If false, the filtering works on the client
                                    })
                                    .Events(e =>
                                    {
                                        // On change, onHomeCountryChange from the closing script
                                        // empties the home city, town and locality values and
                                        // rereads the city list. resetCombobox is called whenever
                                        // the drop-down closes.
                                        e.Change("onHomeCountryChange")
                                         .Close("resetCombobox");
                                    })
                                    .NoDataTemplate(Localizer.Get("NoDataFound"))
                                    .AutoBind(false));
            EndContext();
            BeginContext(7087, 173, true);
            // Closes the country wrapper and column, then opens the home city column.
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(7261, 48, false);
            Write(Html.LabelFor(model => model.Temp.HomeCity.Name));
            EndContext();
            BeginContext(7309, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Here the guard and the code comparison share one condition. The behavior matches the
            // nested form, because && stops before Real.HomeCity is read when Real is null.
            if (Model.Real != null && Model.Temp.HomeCity.Code != Model.Real.HomeCity.Code)
            {
            BeginContext(7437, 86, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.HomeCity.Name));
            EndContext();
            }
            BeginContext(7540, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(7577, 2237, false);
            // Home city box, a child of the country box. CascadeFrom, set further down, names its
            // parent by element id as a plain string, and that string must equal the id the parent
            // actually renders. Renaming the field or the form prefix therefore means editing it
            // by hand. Value receives HomeCity.Code directly, while the country and town boxes
            // pass Code.ToString().
            Write(Html.Kendo().ComboBoxFor(model => model.Temp.HomeCity.Code)
                                                        .HtmlAttributes(new { @class = "control-form" })
                                                        .Filter(FilterType.Contains)
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .Text(Model.Temp.HomeCity.Name)
                                                        .Value(Model.Temp.HomeCity.Code)
                                                        .DataTextField("Name")
                                                        .DataValueField("Code")
                                                        .DataSource(source =>
                                                        {
                                                            // ServerFiltering(false) keeps typed-text matching
                                                            // in the browser over whatever GetCascadeCities
                                                            // returned for the chosen country.
                                                            source.Read(read =>
                                                            {
                                                                // filterHomeCities supplies countryCode from the
                                                                // home country box's current value, so each read
                                                                // asks for the cities of that country only.
                                                                read.Action("GetCascadeCities", "PersonalInformation")
                                                                    .Data("filterHomeCities");
                                                            })
                                                            .ServerFiltering(false); // If false, the filtering works on the client
                                                        })
                                                        .CascadeFrom("Communication_HomeCountry_Code")
                                                        .AutoBind(false)
                                                        .Events(e =>
                                                        {                                                            
                                                            // onHomeCityChange empties the town and locality
                                                            // values and rereads the town list, so a town left
                                                            // over from the previous city is not kept.
                                                            e.Close("resetCombobox")
                                                             .Change("onHomeCityChange");
                                                        })
                                                        .NoDataTemplate(Localizer.Get("NoDataFound")));
            EndContext();
            BeginContext(9815, 175, true);
            // Closes the city column and opens the town column, the last one in this row.
            WriteLiteral("\r\n\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(9991, 49, false);
            Write(Html.LabelFor(model => model.Temp.HomeTown.Name));
            EndContext();
            BeginContext(10039, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // The guard is needed because Real.HomeTown is only safe to read when Real itself is
            // non-null.
            if (Model.Real != null)
            { 
                // Compares town codes and shows the Real town's Name when they differ.
                if (Model.Temp.HomeTown.Code != Model.Real.HomeTown.Code)
                {
            BeginContext(10167, 86, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.HomeTown.Name));
            EndContext();
                }
            }
            BeginContext(10270, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(10307, 2376, false);
            // Home town box. It reads GetCascadeTowns and cascades from the home city box by id
            // string. Like the country box, it seeds its display from Temp and defers its first
            // read through AutoBind(false).
            Write(Html.Kendo().ComboBoxFor(model => model.Temp.HomeTown.Code)
                                                        .HtmlAttributes(new { @class = "control-form" })
                                                        .Filter(FilterType.Contains)
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .Text(Model.Temp.HomeTown.Name)
                                                        .Value(Model.Temp.HomeTown.Code.ToString())
                                                        .DataTextField("Name")
                                                        .DataValueField("Code")
                                                        .DataSource(source =>
                                                        {
                                                            // Town filtering also stays on the client over the
                                                            // list returned for the current city.
                                                            source.Read(read =>
                                                            {
                                                                // filterHomeTowns sends cityCode read from the home
                                                                // city box's element value.
                                                                read.Action("GetCascadeTowns", "PersonalInformation")
                                                                    .Data("filterHomeTowns");
                                                            })
                                                            .ServerFiltering(false); // If false, the filtering works on the client
                                                        })
                                                        .Events(e =>
                                                        {
                                                            // Only resetCombobox is attached. No change handler
                                                            // exists for towns, so picking a town does not clear
                                                            // or reload the locality box from the script.
                                                            e.Close("resetCombobox");
                                                        })
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .CascadeFrom("Communication_HomeCity_Code")
                                                        .AutoBind(false));
            EndContext();
            BeginContext(12684, 200, true);
            // Closes the town column and the row, then opens a row for locality and postal code.
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(12885, 52, false);
            Write(Html.LabelFor(model => model.Temp.HomeLocality.Name));
            EndContext();
            BeginContext(12937, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Guards Real before its HomeLocality is dereferenced.
            if (Model.Real != null)
            { 
                // Compares locality codes and shows the Real locality's Name when they differ.
                if (Model.Temp.HomeLocality.Code != Model.Real.HomeLocality.Code)
                {
            BeginContext(13073, 90, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.HomeLocality.Name));
            EndContext();
                }
            }
            BeginContext(13180, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(13217, 1288, false);
            // Home locality box, the end of the home chain. Its parent id string starts with
            // CommunicationRoot_Temp_, the same form the script's selectors use.
            Write(Html.Kendo().ComboBoxFor(model => model.Temp.HomeLocality.Code)
                                                        .HtmlAttributes(new { @class = "control-form" })
                                                        .Filter(FilterType.Contains)
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .Text(Model.Temp.HomeLocality.Name)
                                                        .Value(Model.Temp.HomeLocality.Code.ToString())
                                                        .DataTextField("Name")
                                                        .DataValueField("Code")
                                                        .DataSource(source =>
                                                        {
                                                            // ServerFiltering(true) sends the typed filter text
                                                            // with each read request to GetCascadeLocalities,
                                                            // leaving the matching to the action. Locality is
                                                            // the only level of either chain configured this
                                                            // way.
                                                            source.Read(read =>
                                                            {
                                                                // filterHomeLocalities adds townCode from the home
                                                                // town box, so the read is scoped to the chosen town
                                                                // as well as to the typed text.
                                                                read.Action("GetCascadeLocalities", "PersonalInformation")
                                                                    .Data("filterHomeLocalities");
                                                            })
                                                            .ServerFiltering(true); // If false, the filtering works on the client
                                                        })
                                                        .CascadeFrom("CommunicationRoot_Temp_HomeTown_Code")
                                                        .Events(e =>
                                                        {
                                                            // onHomeLocalityDataBound runs each time the
                                                            // locality list finishes binding. If the home
                                                            // country box is disabled, it disables city, town
                                                            // and locality as well, so a read-only country keeps
                                                            // the whole chain read-only after data arrives.
                                                            e.DataBound("onHomeLocalityDataBound")
                                                             .Close("resetCombobox");                                                            
                                                        })
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .AutoBind(false));
            EndContext();
            BeginContext(14506, 175, true);
            WriteLiteral("\r\n\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(14682, 49, false);
            // Label for the home postal code, sharing the row with locality.
            Write(Html.LabelFor(model => model.Temp.HomePostalCode));
            EndContext();
            BeginContext(14731, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker for HomePostalCode when Real differs.
            if (Model.Real != null && Model.Temp.HomePostalCode != Model.Real.HomePostalCode)
            {
            BeginContext(14861, 87, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.HomePostalCode));
            EndContext();
            }
            BeginContext(14965, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(14978, 109, false);
            // HomePostalCode input, a plain text box outside the cascade.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.HomePostalCode).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(15087, 93, true);
            // Closes the home block, including the empty space at the end of the last row.
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n\r\n\r\n</div>\r\n\r\n");
            EndContext();
            BeginContext(15197, 56, true);
            // Opens the heading group for the other address, built the same way as the home
            // heading.
            WriteLiteral("<div class=\"form-group\">\r\n    <label class=\"section-h2\">");
            EndContext();
            BeginContext(15254, 36, false);
            // Writes the localized OtherAddress heading.
            Write((string)Localizer.Get("OtherAddress"));
            EndContext();
            BeginContext(15290, 137, true);
            WriteLiteral("</label> <div class=\"line\"></div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-12\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(15428, 47, false);
            // Label for the free-text other address.
            Write(Html.LabelFor(model => model.Temp.OtherAddress));
            EndContext();
            BeginContext(15475, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker for OtherAddress when Real differs.
            if (Model.Real != null && Model.Temp.OtherAddress != Model.Real.OtherAddress)
            {
            BeginContext(15601, 85, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.OtherAddress));
            EndContext();
            }
            BeginContext(15703, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(15716, 104, false);
            // Multi-line input for OtherAddress, with the same classes as the home address area.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextAreaFor(model => model.Temp.OtherAddress, htmlAttributes: new { @class = "control-form k-textarea" }));
            EndContext();
            BeginContext(15820, 180, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(16001, 52, false);
            // Label text from OtherCountry.Name metadata, while the box binds OtherCountry.Code.
            Write(Html.LabelFor(model => model.Temp.OtherCountry.Name));
            EndContext();
            BeginContext(16053, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Guards Real before OtherCountry is read.
            if (Model.Real != null)
            { 
                // Compares other-country codes and shows the Real name on a difference.
                if (Model.Temp.OtherCountry.Code != Model.Real.OtherCountry.Code)
                {
            BeginContext(16189, 90, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.OtherCountry.Name));
            EndContext();
                }
            }
            BeginContext(16296, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(16333, 1126, false);
            // Other country box. It mirrors the home country box setting for setting, is bound to
            // OtherCountry.Code, and is the root of the other-address chain.
            Write(Html.Kendo().ComboBoxFor(model => model.Temp.OtherCountry.Code)
                                    .HtmlAttributes(new { @class = "control-form" })
                                    .Filter(FilterType.Contains)
                                    .NoDataTemplate(Localizer.Get("NoDataFound"))
                                    .Text(Model.Temp.OtherCountry.Name)
                                    .Value(Model.Temp.OtherCountry.Code.ToString())
                                    .DataTextField("Name")
                                    .DataValueField("Code")
                                    .DataSource(source =>
                                    {
                                        // No parent filter and client-side filtering, as for the
                                        // home country.
                                        source.Read(read =>
                                        {
                                            // Shares the CountryLookUp endpoint with the home
                                            // country box.
                                            read.Action("CountryLookUp", "PersonalInformation");
                                        })
                                        .ServerFiltering(false); // If false, the filtering works on the client
                                    })
                                    .Events(e =>
                                    {
                                        // onOtherCountryChange empties the other city, town and
                                        // locality values and rereads the other city list.
                                        e.Change("onOtherCountryChange")
                                         .Close("resetCombobox");
                                    })
                                    .NoDataTemplate(Localizer.Get("NoDataFound"))
                                    .AutoBind(false));
            EndContext();
            BeginContext(17460, 173, true);
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(17634, 49, false);
            // Label for the other city.
            Write(Html.LabelFor(model => model.Temp.OtherCity.Name));
            EndContext();
            BeginContext(17683, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Single-condition guard and code comparison for the other city.
            if (Model.Real != null && Model.Temp.OtherCity.Code != Model.Real.OtherCity.Code)
            {
            BeginContext(17813, 87, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.OtherCity.Name));
            EndContext();
            }
            BeginContext(17917, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(17954, 1601, false);
            // Other city box. It cascades from the other country by id string and passes Code
            // without ToString, like its home counterpart.
            Write(Html.Kendo().ComboBoxFor(model => model.Temp.OtherCity.Code)
                                                        .HtmlAttributes(new { @class = "control-form" })
                                                        .Filter(FilterType.Contains)
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .Text(Model.Temp.OtherCity.Name)
                                                        .Value(Model.Temp.OtherCity.Code)
                                                        .DataTextField("Name")
                                                        .DataValueField("Code")
                                                        .DataSource(source =>
                                                        {
                                                            // Filtering stays in the browser over the cities
                                                            // returned for the chosen country.
                                                            source.Read(read =>
                                                            {
                                                                // filterOtherCities supplies countryCode from the
                                                                // other country box, not the home one, so the two
                                                                // chains stay independent.
                                                                read.Action("GetCascadeCities", "PersonalInformation")
                                                                    .Data("filterOtherCities");
                                                            })
                                                            .ServerFiltering(false); // If false, the filtering works on the client
                                                        })
                                                        .Events(e =>
                                                        {                                                            
                                                            // onOtherCityChange empties town and locality and
                                                            // rereads the other town list.
                                                            e.Close("resetCombobox")
                                                             .Change("onOtherCityChange");
                                                        })
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .CascadeFrom("Communication_OtherCountry_Code")
                                                        .AutoBind(false));
            EndContext();
            BeginContext(19556, 173, true);
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(19730, 49, false);
            // Label for the other town.
            Write(Html.LabelFor(model => model.Temp.OtherTown.Name));
            EndContext();
            BeginContext(19779, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker for the other town when Real's code differs.
            if (Model.Real != null && Model.Temp.OtherTown.Code != Model.Real.OtherTown.Code)
            {
            BeginContext(19909, 87, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.OtherTown.Name));
            EndContext();
            }
            BeginContext(20013, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(20050, 1537, false);
            // Other town box, reading GetCascadeTowns like the home town box.
            Write(Html.Kendo().ComboBoxFor(model => model.Temp.OtherTown.Code)
                                                        .HtmlAttributes(new { @class = "control-form" })
                                                        .Filter(FilterType.Contains)
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .Text(Model.Temp.OtherTown.Name)
                                                        .Value(Model.Temp.OtherTown.Code.ToString())
                                                        .DataTextField("Name")
                                                        .DataValueField("Code")
                                                        .DataSource(source =>
                                                        {
                                                            source.Read(read =>
                                                            {
                                                                // filterOtherTowns sends cityCode from the other
                                                                // city box.
                                                                read.Action("GetCascadeTowns", "PersonalInformation")
                                                                    .Data("filterOtherTowns");
                                                            })
                                                            .ServerFiltering(false); // If false, the filtering works on the client
                                                        })
                                                        .Events(e =>
                                                        {
                                                            // As with the home town, only resetCombobox is
                                                            // attached, so nothing in the script reacts to a
                                                            // town change.
                                                            e.Close("resetCombobox");
                                                        })
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .CascadeFrom("Communication_OtherCity_Code")
                                                        .AutoBind(false));
            EndContext();
            BeginContext(21588, 204, true);
            // Puts the validation span inside the inner wrapper div, unlike the other combo boxes,
            // then closes the wrapper, group, column and row and opens the last row.
            WriteLiteral("\r\n                <span class=\"k-invalid-msg\"></span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(21793, 53, false);
            Write(Html.LabelFor(model => model.Temp.OtherLocality.Name));
            EndContext();
            BeginContext(21846, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker for the other locality when Real's code differs.
            if (Model.Real != null && Model.Temp.OtherLocality.Code != Model.Real.OtherLocality.Code)
            {
            BeginContext(21984, 91, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.OtherLocality.Name));
            EndContext();
            }
            BeginContext(22092, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(22129, 1540, false);
            // Other locality box, the end of the other chain, with the same
            // CommunicationRoot_Temp_ style parent id as the home locality.
            Write(Html.Kendo().ComboBoxFor(model => model.Temp.OtherLocality.Code)
                                                        .HtmlAttributes(new { @class = "control-form" })
                                                        .Filter(FilterType.Contains)
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .Text(Model.Temp.OtherLocality.Name)
                                                        .Value(Model.Temp.OtherLocality.Code.ToString())
                                                        .DataTextField("Name")
                                                        .DataValueField("Code")
                                                        .DataSource(source =>
                                                        {
                                                            source.Read(read =>
                                                            {
                                                                // Server-side filtering with townCode from
                                                                // filterOtherLocalities, matching the home locality
                                                                // setup.
                                                                read.Action("GetCascadeLocalities", "PersonalInformation")
                                                                    .Data("filterOtherLocalities");
                                                            })
                                                            .ServerFiltering(true); // If false, the filtering works on the client
                                                        })
                                                        .CascadeFrom("CommunicationRoot_Temp_OtherTown_Code")
                                                        .Events(e =>
                                                        {
                                                            // onOtherLocalityDataBound disables the other city,
                                                            // town and locality boxes after binding whenever the
                                                            // other country box is disabled.
                                                            e.DataBound("onOtherLocalityDataBound")
                                                             .Close("resetCombobox");
                                                        })
                                                        .NoDataTemplate(Localizer.Get("NoDataFound"))
                                                        .AutoBind(false));
            EndContext();
            BeginContext(23670, 173, true);
            WriteLiteral("\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(23844, 50, false);
            // Label for the other postal code.
            Write(Html.LabelFor(model => model.Temp.OtherPostalCode));
            EndContext();
            BeginContext(23894, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            // Marker for OtherPostalCode when Real differs.
            if (Model.Real != null && Model.Temp.OtherPostalCode != Model.Real.OtherPostalCode)
            {
            BeginContext(24026, 88, false);
            Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.OtherPostalCode));
            EndContext();
            }
            BeginContext(24131, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(24144, 110, false);
            // OtherPostalCode input, the last field of the section.
            Write(Html.HrKendo<B2ECommunicationRootDTO>().TextBoxFor(model => model.Temp.OtherPostalCode).HtmlAttributes(new { @class = "control-form" }));
            EndContext();
            BeginContext(24254, 3462, true);
            // Closes the last row and emits the script whose function names the combo boxes
            // reference in their Events and Data settings. Selectors use ids of the form
            // CommunicationRoot_Temp_<Field>_Code. These match the ids the For helpers produce,
            // with dots turned into underscores, only when this template renders under the
            // CommunicationRoot field prefix.
            WriteLiteral(@"
            <span class=""k-invalid-msg""></span>
        </div>
    </div>

</div>

<script>

    function onHomeLocalityDataBound() {
        if ($(""#CommunicationRoot_Temp_HomeCountry_Code"").is(':disabled')) {
            $(""#CommunicationRoot_Temp_HomeCity_Code"").data(""kendoComboBox"").enable(false);
            $(""#CommunicationRoot_Temp_HomeTown_Code"").data(""kendoComboBox"").enable(false);
            $(""#CommunicationRoot_Temp_HomeLocality_Code"").data(""kendoComboBox"").enable(false);
        }
    }
    function onOtherLocalityDataBound() {
        if ($(""#CommunicationRoot_Temp_OtherCountry_Code"").is(':disabled')) {
            $(""#CommunicationRoot_Temp_OtherCity_Code"").data(""kendoComboBox"").enable(false);
            $(""#CommunicationRoot_Temp_OtherTown_Code"").data(""kendoComboBox"").enable(false);
            $(""#CommunicationRoot_Temp_OtherLocality_Code"").data(""kendoComboBox"").enable(false);
        }
    }

    function onHomeCountryChange() {        
        $(""#CommunicationR");
            // The script continues across several WriteLiteral calls that append to the same
            // output, so a break inside a selector like this one leaves the emitted script intact.
            // The country handlers set the three lower boxes to an empty value first and only then
            // call dataSource.read() on the city box, whose filter function supplies the new
            // countryCode.
            WriteLiteral(@"oot_Temp_HomeCity_Code"").data(""kendoComboBox"").value("""");
        $(""#CommunicationRoot_Temp_HomeTown_Code"").data(""kendoComboBox"").value("""");
        $(""#CommunicationRoot_Temp_HomeLocality_Code"").data(""kendoComboBox"").value("""");

        // Reload the homeCity data
        $(""#CommunicationRoot_Temp_HomeCity_Code"").data('kendoComboBox').dataSource.read()
    }

    function onOtherCountryChange() {
        $(""#CommunicationRoot_Temp_OtherCity_Code"").data(""kendoComboBox"").value("""");
        $(""#CommunicationRoot_Temp_OtherTown_Code"").data(""kendoComboBox"").value("""");
        $(""#CommunicationRoot_Temp_OtherLocality_Code"").data(""kendoComboBox"").value("""");
        
        // Reload the otherCity data
        $(""#CommunicationRoot_Temp_OtherCity_Code"").data('kendoComboBox').dataSource.read()
    }


    function onHomeCityChange() {
        $(""#CommunicationRoot_Temp_HomeTown_Code"").data(""kendoComboBox"").value("""");
        $(""#CommunicationRoot_Temp_HomeLocality_Code"").data(""kendoComboBox"").v");
            // The city handlers clear town and locality and reread the town list. Each filter
            // function then returns an object with a single property, countryCode, cityCode or
            // townCode, which becomes the request parameter. Its value is read with jQuery val()
            // from the parent box's element.
            WriteLiteral(@"alue("""");

        // Reload the homeTown data
        $(""#CommunicationRoot_Temp_HomeTown_Code"").data('kendoComboBox').dataSource.read()
    }

    function onOtherCityChange() {
        $(""#CommunicationRoot_Temp_OtherTown_Code"").data(""kendoComboBox"").value("""");
        $(""#CommunicationRoot_Temp_OtherLocality_Code"").data(""kendoComboBox"").value("""");

        // Reload the otherTown data
        $(""#CommunicationRoot_Temp_OtherTown_Code"").data('kendoComboBox').dataSource.read()
    }

    function filterHomeCities() {
        return {
            countryCode: $(""#CommunicationRoot_Temp_HomeCountry_Code"").val()
        };
    }

    function filterHomeTowns() {
        return {
            cityCode: $(""#CommunicationRoot_Temp_HomeCity_Code"").val()
        };
    }

    function filterHomeLocalities() {
        return {
            townCode: $(""#CommunicationRoot_Temp_HomeTown_Code"").val()
        };
    }

    function filterOtherCities() {
        return {
            countr");
            // The other-address filters mirror the home ones but read their parent codes from the
            // Other boxes, keeping the two chains apart.
            WriteLiteral(@"yCode: $(""#CommunicationRoot_Temp_OtherCountry_Code"").val()
        };
    }

    function filterOtherTowns() {
        return {
            cityCode: $(""#CommunicationRoot_Temp_OtherCity_Code"").val()
        };
    }

    function filterOtherLocalities() {
        return {
            townCode: $(""#CommunicationRoot_Temp_OtherTown_Code"").val()
        };
    }

</script>");
            // Ends the final write. By this point the section markup and its script have both been
            // emitted.
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected properties are assigned when the page is activated, before ExecuteAsync runs.
        /// Localizer supplies the section headings and every NoDataTemplate text above.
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
        /// <summary>
        /// Html is typed to the DTO, so LabelFor, Partial and the Kendo builders obtained through
        /// Kendo() and HrKendo can resolve the model =&gt; model.Temp expressions.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.B2E.B2ECommunicationRootDTO> Html { get; private set; }
    }
    #endregion
}
#pragma warning restore 1591
