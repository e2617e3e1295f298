/*
 * Renders a modal dialog in which a user asks for an education for chosen members of their team,
 * and writes the client script that drives it. The script keeps the ids of checked employees in a
 * shared IdArray. The filter posts organizational codes and swaps the employee list's data.
 * sendRequest checks dates and the selection, then posts everything as query parameters and
 * refreshes the team request grid. The markup is a form run through form and Kendo validator tag
 * helpers. It holds an education combo box, a reason text area, two date pickers, the MyTeamFilter
 * partial and the employee list view. Localizer supplies all visible text and Url.Action supplies
 * every endpoint URL.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Linq.Expressions;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.UI;
    using ObreVio.Objects.Domain.Employee;
#line 1 "/Views/Education/RequestEducationForMyTeam.cshtml"
    using ObreVio.B2E.UI;
    
#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;
    
#line default
#line hidden
#line 2 "/Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;
    
#line default
#line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"afe83a928c58a3e65866bcb66d6a8f85b5f439ec68e745b271d593c1dd79649b", @"/Views/Education/RequestEducationForMyTeam.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_RequestEducationForMyTeam : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Education.EducationSubRequestRootDTO>
    {
        /// <summary>
        /// Gives the form its id; sendRequest passes this same id to isFormValid, so renaming it on
        /// one side breaks validation.
        /// </summary>
        private static readonly Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("RequestEducationForm"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Besides being written as an attribute, its Value is copied into FormTagHelper.Method
        /// when the form's tag helpers are set up.
        /// </summary>
        private static readonly Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("method", "post", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Holds the tag helper context of the element being rendered; the scope manager's Begin
        /// sets it and End restores the outer one.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer = null;
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created on first use and bound to StartTagHelperWritingScope and
        /// EndTagHelperWritingScope, so the body of a tag helper element is buffered and can be
        /// handed to the helpers instead of going straight to the response.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// These three fields are filled anew on every render by CreateTagHelper and all run
        /// against the single form element.
        /// </summary>
        private Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly in document order, so the script blocks come before the markup
        /// they refer to. Each BeginContext/EndContext pair brackets one written chunk with its
        /// position, length and a flag that is true for literal text.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // With an empty layout, the response holds only this dialog fragment and no
            // surrounding page.
            Layout = string.Empty;
            BeginContext(143, 1497, true);
            // The bootstrap dropdown handler moves the menu under body and lines up its right edge
            // with the toggle's right edge. The left offset is toggle left plus toggle width minus
            // 400, which matches the 400px menu width set in the style block. Example: a toggle at
            // left 800 that is 40 wide gives left 440, so the menu spans 440–840. Clicks inside
            // the menu stop propagating, so picking filter values does not close it.
            WriteLiteral(@"<script>
    var IdArray = [];

    (function () {
        var dropdownMenu;

        $(window).on('show.bs.dropdown', function (e) {
            dropdownMenu = $(e.target).find('.dropdown-menu');
            $('body').append(dropdownMenu.detach());
            var eOffset = $(e.target).offset();

            dropdownMenu.css({
                'display': 'block',
                'top': eOffset.top + $(e.target).outerHeight(),
                'left': eOffset.left + $(e.target).outerWidth() - 400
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

    function doFilter() {
        kendo.ui.progress($('#eduSubEmpList'), true);
        let filter = {
            ""MainRegionCode"": $('#EducationSubRequestFilter_Ma");
            // doFilter builds a JSON object from six combo box values; an empty combo contributes
            // an empty value for that code.
            WriteLiteral("inRegionCode\').val(),\r\n            \"SubRegionCode\": $(\'#EducationSubRequestFilter_SubRegionCode\').val(),\r\n            \"SectionCode\": $(\'#EducationSubRequestFilter_SectionCode\').val(),\r\n            \"DepartmentCode\": $(\'#EducationSubRequestFilter_DepartmentCode\').val(),\r\n            \"UnitCode\": $(\'#EducationSubRequestFilter_UnitCode\').val(),\r\n            \"PositionCode\": $(\'#EducationSubRequestFilter_PositionCode\').val()\r\n        };\r\n\r\n        $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(1641, 60, false);
#line 40 "/Views/Education/RequestEducationForMyTeam.cshtml"
             // Resolves the employee filter endpoint into the script's url string, so routing
             // changes need no script edit.
             Write(Url.Action("FilterMyTeamWithOrganizationalInfo", "Employee"));

#line default
#line hidden
            EndContext();
            // On success the list view gets a brand-new DataSource built from result.Data, and
            // then SetCheckAllItemDefault runs. The rows just replaced may no longer match the ids
            // held in IdArray, which is why it is called here. cleanFilter clears every combo with
            // select(-1) before calling doFilter, so the reload runs with blank codes.
            BeginContext(1701, 1529, true);
            WriteLiteral(@"',
            type: 'POST',
            dataType: 'json',
            contentType: 'application/json; charset=utf-8',
            data: JSON.stringify(filter),
            success: function (result) {
                var listView = $(""#listViewSubEmployee"").data(""kendoListView"");
                var newDs = new kendo.data.DataSource({ data: result.Data});
                listView.setDataSource(newDs);
                listView.refresh();
                SetCheckAllItemDefault();
                kendo.ui.progress($('#eduSubEmpList'), false);
            },
            error: function (e) {
                kendo.ui.progress($('#eduSubEmpList'), false);
        }});
    }

    function cleanFilter() {
        $(""#EducationSubRequestFilter_MainRegionCode"").data(""kendoComboBox"").select(-1);
        $(""#EducationSubRequestFilter_SubRegionCode"").data(""kendoComboBox"").select(-1);
        $(""#EducationSubRequestFilter_SectionCode"").data(""kendoComboBox"").select(-1);
        $(""#EducationSubRequest");
            // SetCheckAllItemDefault unchecks the select-all box, puts back its label and empties
            // IdArray. It is the single reset point used after filtering.
            WriteLiteral("Filter_DepartmentCode\").data(\"kendoComboBox\").select(-1);\r\n        $(\"#EducationSubRequestFilter_UnitCode\").data(\"kendoComboBox\").select(-1);\r\n        $(\"#EducationSubRequestFilter_PositionCode\").data(\"kendoComboBox\").select(-1);\r\n        doFilter();\r\n        closeDropdown();\r\n    }\r\n\r\n    function sendFilter() {\r\n        doFilter();\r\n        closeDropdown();\r\n    }\r\n\r\n    function SetCheckAllItemDefault() {\r\n        $(\'#chk_all_item\').removeAttr(\'checked\');  \r\n        $(\'#chk_all_item_label\').text(\'");
            EndContext();
            BeginContext(3231, 43, false);
#line 70 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                        // Html.Raw writes the localized label unencoded into the
                                        // single-quoted script string.
                                        Write(Html.Raw((string)Localizer.Get("SelectAll")));

#line default
#line hidden
            EndContext();
            BeginContext(3274, 851, true);
            // checkChanged mirrors each row checkbox into IdArray. Checking appends the id and
            // unchecking splices it out at the index jQuery.inArray finds. GetCheckedList returns
            // the ids joined by commas, for example "12,15".
            WriteLiteral(@"');
        IdArray = [];
    }

    function closeDropdown() {
        $('.dropdown-menu').hide();
    }


    function checkChanged(c) {
        if ($(c).is(':checked')) {
            $(c).attr('checked', 'checked');
            IdArray.push($(c).attr(""id""));
        }
        else {
            $(c).removeAttr('checked');
            var ind = jQuery.inArray($(c).attr(""id""), IdArray);
            IdArray.splice(ind, 1);
        }
    }

    function GetCheckedList() {
        var list = IdArray.toString();
        return list;
    }

    $('#chk_all_item').click(
        function () {
            var allItemIsChecked = $('#chk_all_item').is(':checked');
            $(""input:checkbox.seri"").prop('checked', allItemIsChecked);
            if (allItemIsChecked) {
                $('#chk_all_item_label').text('");
            EndContext();
            BeginContext(4126, 43, false);
#line 109 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                           // Once everything is selected, the label switches to
                                           // the localized remove-all text.
                                           Write(Html.Raw((string)Localizer.Get("RemoveAll")));

#line default
#line hidden
            EndContext();
            BeginContext(4169, 74, true);
            WriteLiteral("\');\r\n            } else {\r\n                $(\'#chk_all_item_label\').text(\'");
            EndContext();
            BeginContext(4244, 43, false);
#line 112 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                           // When select-all is cleared, the label switches back
                                           // to the select-all text.
                                           Write(Html.Raw((string)Localizer.Get("SelectAll")));

#line default
#line hidden
            EndContext();
            BeginContext(4287, 2159, true);
            // Setting the checked property from script does not fire the rows' onclick, so
            // checkChanged never runs for them. This handler therefore updates IdArray itself. On
            // check it adds each .seri id only if it is missing, which avoids duplicating ids the
            // user had already checked one by one. On uncheck it removes each id that is present.
            WriteLiteral(@"');

            }
            

            if ($(this).is(':checked')) {
                $('.seri').each(function () {

                    var i = 0;
                    var id = $(this).attr(""id"");
                    var bulundu = false;
                    for (i = 0; i < IdArray.length; i++) {
                        if (IdArray[i] == id) { bulundu = true; break; }
                    }
                    if (bulundu == false) {
                        IdArray.push(id);
                    }
                });
            }
            else {
                $('.seri').each(function () {
                    var bulundu = false;
                    var id = $(this).attr(""id"");
                    for (i = 0; i < IdArray.length; i++) {
                        if (IdArray[i] == id) {
                            var ind = jQuery.inArray($(this).attr(""id""), IdArray);
                            IdArray.splice(ind, 1);
                            break;
                        }");
            // Both messages are toggled first, so every failing condition shows at once before the
            // early return. The test is strictly end before begin, so equal dates pass: begin the
            // 10th and end the 9th is blocked, while both on the 10th is allowed. An empty
            // selection blocks the request even when the form itself is valid.
            WriteLiteral(@"
                    }

                });
            }
        }
    )

    function sendRequest() {
        var beginDateVal = $('#EducationSubRequest_PlanRequestBegin').data('kendoDatePicker').value();
        var beginDate = new Date(beginDateVal);
        var endDateVal = $('#EducationSubRequest_PlanRequestEnd').data('kendoDatePicker').value();
        var endDate = new Date(endDateVal);

        customValidatorHandler(endDate < beginDate, '.custom-validation-msg.date-err');
        customValidatorHandler(IdArray.length === 0, '.custom-validation-msg.no-select-err');

        if (!isFormValid('RequestEducationForm') || IdArray.length === 0 || endDate < beginDate) {
            return false;
        }

        var educationCode = $('#EducationSubRequest_EducationCode').val();
        var requestReason = $('#EducationSubRequest_RequestReason').val();
        var requestBeginDate= $('#EducationSubRequest_PlanRequestBegin').val();
        var requestEndDate= $('#EducationSubRequest_");
            // The employee list is sent as a single comma-joined string, not as an array.
            WriteLiteral("PlanRequestEnd\').val();\r\n        var employeeList = IdArray.toString();\r\n\r\n        $.ajax({\r\n            url: \'");
            EndContext();
            BeginContext(6447, 52, false);
#line 165 "/Views/Education/RequestEducationForMyTeam.cshtml"
             // The same endpoint as the form's action attribute. The values travel as
             // encodeURIComponent query parameters on a POST that carries no data option, so
             // "12,15" goes out as employeeList=12%2C15.
             Write(Url.Action("RequestEducationForMyTeam", "Education"));

#line default
#line hidden
            EndContext();
            BeginContext(6499, 1299, true);
            // On success the notification type follows result.IsSuccessful, and the message always
            // comes from the server. After that the window closes, the grid's no-data placeholder
            // is removed, the grid re-reads and IdArray is cleared. The error branch also closes
            // the window and re-reads the grid, but leaves IdArray as it is.
            WriteLiteral(@"' + '?educationCode='+ encodeURIComponent(educationCode) +
                '&requestReason=' + encodeURIComponent(requestReason) + '&requestBeginDate=' + encodeURIComponent(requestBeginDate) + '&requestEndDate=' + encodeURIComponent(requestEndDate) + '&employeeList=' + encodeURIComponent(employeeList),
            type: 'POST',
            cache: false,
            dataType: 'json',
            contentType: 'application/json; charset=utf-8',
            success: function (result) {
                if (result.IsSuccessful) {
                    notification.show({
                            message: result.Message
                        },
                        ""success"");
                } else {
                    notification.show({
                            message: result.Message
                        },
                        ""error"");
                }
                closeWindow();
                deleteNoDataContentForGridAndShowGrid('myteam-education-requests-nodata', 'EducationMyTeamReqGrid');
                $('#EducationMyTeamReqGrid').data('kendoGrid').dataSource.r");
            WriteLiteral(@"ead();
                IdArray = [];
            },
            error: function () {
                closeWindow();
                $('#EducationMyTeamReqGrid').data('kendoGrid').dataSource.read();
                notification.show({
                        message: '");
            EndContext();
            BeginContext(7799, 46, false);
#line 195 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                     // Written with Write, so the message is HTML-encoded before
                                     // it is placed in the script string.
                                     Write(Localizer.Get("UnexpectedErrorOccured"));

#line default
#line hidden
            EndContext();
            BeginContext(7845, 1432, true);
            // In the row template each checkbox's id is the EmployeeId, and that id is what ends
            // up in IdArray. The .seri class ties the checkbox to the select-all handler. Kendo's
            // #: # syntax HTML-encodes each field. The photo is shown as a base64 JPEG data URI,
            // and the z-index keeps the moved dropdown above the modal.
            WriteLiteral(@"'
                    },
                    ""error"");
            }
        });
    }
    
</script>

<script id=""subEmployeeTemplate"" type=""text/html"">

    <tr>
        <td>
            <input class=""seri k-checkbox"" onclick='checkChanged(this);' id='#:EmployeeId#' name='#:EmployeeId#' type=""checkbox"" value='#:Selected#'>
            <label class=""k-checkbox-label"" for='#:EmployeeId#'></label>
            <input name='#:EmployeeId#' type=""hidden"" value=""false"">
        </td>
        <td class=""user-image-section"">
            <img src=""data:image/jpeg;base64,#:Image#"" class=""user-image"" />
        </td>
        <td>
            <span class=""names"">#:NameSurname#</span><br />
            <span class=""dates"">#:Description#</span>
        </td>
    </tr>

</script>

<style>
    .dropdown-menu {
        padding: 24px;
        width: 400px;
        z-index: 10100;
    }
</style>

<div class=""modal-dialog modal-dialog-centered modal-dialog-scrollable modal-dialog-zoom"" role=""d");
            WriteLiteral(@"ocument"">

    <div class=""modal-content"">
        <div class=""modal-header"">
            <h5 class=""modal-title""></h5>
            <button type=""button"" class=""close"" data-dismiss=""modal"" aria-label=""Close"">
                <span aria-hidden=""true"">&times;</span>
            </button>
        </div>
        <div class=""modal-body"">      
            <span class=""custom-validation-msg date-err"">");
            EndContext();
            BeginContext(9278, 57, false);
#line 232 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                                   // Stays in the markup at all times;
                                                   // customValidatorHandler decides whether it is shown
                                                   // when sendRequest runs.
                                                   Write(Localizer.Get("EndDateMustBeGreaterThanBeginDate"));

#line default
#line hidden
            EndContext();
            BeginContext(9335, 71, true);
            WriteLiteral("</span>\r\n            <span class=\"custom-validation-msg no-select-err\">");
            EndContext();
            BeginContext(9407, 73, false);
#line 233 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                                        // Shown by the same handler when IdArray is empty.
                                                        Write(Localizer.Get("EducationRequestCanNotPerformedWithoutParticipant"));

#line default
#line hidden
            EndContext();
            BeginContext(9480, 21, true);
            WriteLiteral("</span>\r\n            ");
            EndContext();
            BeginContext(9501, 5610, false);
            // Opens the form element's scope. The async lambda is its body, which runs only when
            // the tag helpers or the later SetOutputContentAsync ask for the content. The string
            // argument identifies this element uniquely.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "afe83a928c58a3e65866bcb66d6a8f85b5f439ec68e745b271d593c1dd79649b18457", async() => {
                BeginContext(9633, 226, true);
                WriteLiteral("\r\n\r\n                <div id=\"defined-education\">\r\n                    <div class=\"form-row\">\r\n                        <div class=\"form-group col-lg-12\">\r\n                            <label for=\"EducationCode\" class=\"required\">");
                EndContext();
                BeginContext(9860, 42, false);
                Write(Localizer.Get("RequestedEducation"));
                EndContext();
                BeginContext(9902, 40, true);
                WriteLiteral("</label>\r\n\r\n                            ");
                EndContext();
                BeginContext(9944, 1385, false);
#line 238 "/Views/Education/RequestEducationForMyTeam.cshtml"
           // With server filtering off, the lookup action is read once and the Contains filter
           // runs in the browser. Because the property is EducationSubRequest.EducationCode, the
           // element id becomes EducationSubRequest_EducationCode, which sendRequest reads.
           // data_required_msg is emitted as data-required-msg, the message the Kendo validator
           // shows when the required value is missing.
           Write(Html.Kendo().ComboBoxFor(i => i.EducationSubRequest.EducationCode)
               .Filter(FilterType.Contains)
               .DataTextField("Name")
               .DataValueField ("Code")
               .DataSource(source =>
               {
                   source.Read(read =>
                   {
                       read.Action("RequestableEducationDefinitionLookUp", "Education");
                   })
                   .ServerFiltering(false);
               })
               .HtmlAttributes(new
               {
                   @class = "control-form",
                   Required = "required",
                   data_required_msg = string.Format(Localizer.Get("IsRequired"), Localizer.Get("RequestedEducation"))
               })
               .Events(e =>
               {
                   e.Close("resetCombobox");
               })
               .NoDataTemplate(Localizer.Get("NoDataFound"))
           );

#line default
#line hidden
                EndContext();
                BeginContext(11330, 324, true);
                WriteLiteral("\r\n                            <span class=\"k-invalid-msg\" data-for=\"EducationSubRequest.EducationCode\"></span>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n\r\n                <div class=\"form-row\">\r\n                    <div class=\"form-group col-lg-12\">\r\n                        <label");
                EndContext();
                // Writes an empty class attribute; the zero count means no values follow it.
                BeginWriteAttribute("class", " class=\"", 11654, "\"", 11662, 0);
                EndWriteAttribute();
                BeginContext(11663, 1, true);
                WriteLiteral(">");
                EndContext();
                BeginContext(11665, 37, false);
#line 262 "/Views/Education/RequestEducationForMyTeam.cshtml"
                        Write(Localizer.Get("RequestReason"));

#line default
#line hidden
                EndContext();
                BeginContext(11702, 34, true);
                WriteLiteral("</label>\r\n                        ");
                EndContext();
                BeginContext(11737, 112, false);
#line 263 "/Views/Education/RequestEducationForMyTeam.cshtml"
                   // The id derived from the property path, EducationSubRequest_RequestReason, is
                   // the one sendRequest reads; this field carries no required flag.
                   Write(Html.HrKendo().TextAreaFor(i => i.EducationSubRequest.RequestReason,
                                        new { @class = "control-form k-textarea" }));

#line default
#line hidden
                EndContext();
                BeginContext(11849, 212, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row"">
                    <div class=""col-lg-12"">
                        <label for=""PlanRequestBegin"" class=""required"">");
                EndContext();
                BeginContext(12062, 37, false);
#line 268 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                                  Write(Localizer.Get("RequestedDate"));

#line default
#line hidden
                EndContext();
                BeginContext(12099, 117, true);
                WriteLiteral(@"</label>
                    </div>
                    <div class=""form-group col-lg-6"">
                        ");
                EndContext();
                BeginContext(12217, 252, false);
#line 271 "/Views/Education/RequestEducationForMyTeam.cshtml"
                   // Both date pickers are required for the Kendo validator. sendRequest reads
                   // them twice: through the Kendo widget for the date comparison, and as raw
                   // input text for the posted values.
                   Write(Html.HrKendo().DatePickerFor(i => i.EducationSubRequest.PlanRequestBegin)
                        .HtmlAttributes(new { @class = "control-form", Required = "required",
                            data_required_msg = string.Format(Localizer.Get("IsRequired"), Localizer.Get("BeginDate"))}));

#line default
#line hidden
                EndContext();
                BeginContext(12469, 220, true);
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""EducationSubRequest.PlanRequestBegin""></span>
                    </div>

                    <div class=""form-group col-lg-6"">
                        ");
                EndContext();
                BeginContext(12690, 248, false);
#line 276 "/Views/Education/RequestEducationForMyTeam.cshtml"
                   Write(Html.HrKendo().DatePickerFor(i => i.EducationSubRequest.PlanRequestEnd)
                        .HtmlAttributes(new { @class = "control-form", Required = "required",
                            data_required_msg = string.Format(Localizer.Get("IsRequired"), Localizer.Get("EndDate")) }));

#line default
#line hidden
                EndContext();
                BeginContext(12938, 283, true);
                WriteLiteral(@"
                        <span class=""k-invalid-msg"" data-for=""EducationSubRequest.PlanRequestEnd""></span>
                    </div>
                </div>

                <div class=""form-group data-display"">
                    <label class=""section-h2 data-display-label"">");
                EndContext();
                BeginContext(13222, 57, false);
#line 282 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                                                                      Write(Localizer.Get("RequestedParticipantsForEducation"));

#line default
#line hidden
                EndContext();
                BeginContext(13279, 445, true);
                WriteLiteral(@"</label> <div class=""education-header-line""></div>
                </div>

                <div class=""row"">
                    <div class=""col-lg-6"">
                        <div class=""float-left"">
                            <input class='k-checkbox' id='chk_all_item' name='chk_all_item' type='checkbox' value='true' />
                            <label class='k-checkbox-label gray-text' id=""chk_all_item_label"" for='chk_all_item'>");
                EndContext();
                BeginContext(13725, 33, false);
#line 288 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                                                                                              Write(Localizer.Get("SelectAll"));

#line default
#line hidden
                EndContext();
                BeginContext(13758, 225, true);
                WriteLiteral("</label>\r\n                            <input name=\'chk_all_item\' type=\'hidden\' value=\'false\' />\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"col-lg-6\">\r\n                        ");
                EndContext();
                BeginContext(13984, 35, false);
#line 292 "/Views/Education/RequestEducationForMyTeam.cshtml"
                   // Rendered with the same model as this view.
                   Write(Html.Partial("MyTeamFilter", Model));

#line default
#line hidden
                EndContext();
                BeginContext(14019, 312, true);
                WriteLiteral(@"
                    </div>
                </div>

                <div class=""form-row education-sub-employee-list"" id=""eduSubEmpList"">
                    <div class=""col-lg-12"">
                        <div class=""list-view w-100"">
                            <table>
                                ");
                EndContext();
                BeginContext(14333, 634, false);
#line 300 "/Views/Education/RequestEducationForMyTeam.cshtml"
                           // Rendered as a tbody inside the table, with each row built from
                           // subEmployeeTemplate. The first load reads the whole team through
                           // Ajax. doFilter later swaps in a local data source, so filtered views
                           // no longer go back to this read action.
                           Write(Html.Kendo().ListView<EmployeeDepartmentPositionDTO>().Name("listViewSubEmployee")
                                .TagName("tbody").ClientTemplateId("subEmployeeTemplate").DataSource(
                                dataSource => {
                                    dataSource.Ajax().Read(read => read.Action("GetMyTeamWithOrganizationalInfo", "Employee"));
                                }));

#line default
#line hidden
                EndContext();
                BeginContext(14968, 136, true);
                WriteLiteral("\r\n                            </table>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            ");
                EndContext();
            }
            );
            // The form, render-at-end and validator helpers are all attached to the one context
            // before any attribute is added, so each of them sees the full attribute set.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<global::Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Enabling the validator also writes a kendo-validator attribute on the form, which is
            // what client-side isFormValid relies on.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            // The action holds a single value, the same URL that sendRequest posts to. Both
            // buttons are type button, though, so the request normally goes through Ajax and not a
            // form submit.
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            AddHtmlAttributeValue("", 9564, Url.Action("RequestEducationForMyTeam", "Education"), 9564, 53, false);
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper.Method = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            // If no helper set content of its own, the buffered body is rendered now. The output
            // is then written and End restores the enclosing context.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(15111, 137, true);
            // Abort closes the window with the argument 'true', unlike the calls inside
            // sendRequest, which pass no argument.
            WriteLiteral("\r\n        </div>\r\n\r\n        <div class=\"modal-footer\">\r\n            <button type=\"button\" class=\"k-button\" onclick=\"closeWindow(\'true\')\">");
            EndContext();
            BeginContext(15249, 29, false);
#line 322 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                                                              Write(Localizer.Get("Abort"));

#line default
#line hidden
            EndContext();
            BeginContext(15278, 96, true);
            WriteLiteral("</button>\r\n            <button type=\"button\" class=\"k-primary k-button\" onclick=\"sendRequest()\">");
            EndContext();
            BeginContext(15375, 35, false);
#line 323 "/Views/Education/RequestEducationForMyTeam.cshtml"
                                                                                   Write(Localizer.Get("SendRequest"));

#line default
#line hidden
            EndContext();
            BeginContext(15410, 156, true);
            // Sets up the bootstrap dropdown toggles once the document has loaded.
            WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<script>\r\n    $(document).ready(function () {\r\n    $(\'.dropdown-toggle\').dropdown(); \r\n    });\r\n\r\n</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are injected before ExecuteAsync runs. Localizer supplies every label
        /// and message, Url builds the endpoint URLs, and Html is typed to the page model for the
        /// lambda-based Kendo helpers.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Education.EducationSubRequestRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
