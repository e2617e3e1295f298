/*
 * Renders the editor form for a B2EBankAccountRootDTO, where Temp carries the values being edited
 * and Real the values they are compared against. Bank, agency, account number and IBAN each get a
 * label, then a WaitingApprovalPopOver partial showing the Real value when Real passes Assigned()
 * and differs from Temp, then an input bound to Temp. The bank and agency inputs are Kendo combo
 * boxes chained by the closing script. The bank list loads from Common/BankLookUp. The agency list
 * loads from Common/GetBankBranchList with the selected bank code, once when the page is ready and
 * again on each bank change.
 */
#pragma checksum "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "241fe2775d02e17668901c5c2624376adc207b499300b18b157f59cdf1da1ae0"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.UI;
    using ObreVio.Lib.Extensions;
    using ObreVio.B2E.UI.Extensions;
    public class Views_Shared_EditorTemplates_B2EBankAccountRootDTO : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.B2EBankAccountRootDTO>
    {
        /// <summary>
        /// Writes the markup top to bottom. Each BeginContext/EndContext pair brackets one write,
        /// flagged true for literal markup and false for an evaluated expression.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            BeginContext(88, 95, true);
            WriteLiteral("\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(184, 39, false);
#line 11 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.Bank));

#line default
#line hidden
            EndContext();
            BeginContext(223, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 12 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
             // Compares Temp.Bank.Code, not the Temp.BankCode the combo below binds, so the
             // popover is fixed at render time and does not follow the user's pick. For example,
             // Temp.Bank.Code 10 against Real.Bank.Code 20 writes the popover with Real.Bank.Name;
             // equal codes write nothing.
             if (Model.Real.Assigned() && Model.Temp.Bank.Code != Model.Real.Bank.Code)
            {
                BeginContext(346, 82, false);
#line 14 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
           // The partial receives only the display name, so the popover shows the Real bank's name
           // and not its code.
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Bank.Name));

#line default
#line hidden
                EndContext();
#line 15 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
            }

#line default
#line hidden
            BeginContext(445, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(482, 948, false);
#line 17 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
           // The bank combo shows Name and posts Code into Temp.BankCode. ServerFiltering(false)
           // loads the whole list once, and the Contains filter then runs in the browser over that
           // list.
           Write(Html.Kendo().ComboBoxFor(model => model.Temp.BankCode)
                        .Filter(FilterType.Contains)
                        .DataTextField("Name")
                        .DataValueField("Code")
                        .DataSource(source =>
                        {
                            source.Read(read =>
                            {
                                // Common/BankLookUp must return items with Name and Code fields,
                                // because those are the text and value fields set above.
                                read.Action("BankLookUp", "Common");
                            })
                            .ServerFiltering(false);
                        })
                        .HtmlAttributes(new { @class = "control-form" })
                        .Events(e =>
                        {
                            // The resetCombobox script function runs whenever the dropdown closes,
                            // so that function must exist on any page that uses this template.
                            e.Close("resetCombobox");
                        })
                        .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(1431, 228, true);
            // Kendo's validator places its messages in k-invalid-msg elements. The span inside the
            // inner div and the one after it both stay next to the combo.
            WriteLiteral("\r\n                <span class=\"k-invalid-msg\"></span>\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(1660, 41, false);
#line 37 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.Agency));

#line default
#line hidden
            EndContext();
            BeginContext(1701, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 38 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
             // This is the same Real-versus-Temp check as the bank field, applied to Agency.Code.
             // When they differ, Real.Agency.Name is handed to the popover.
             if (Model.Real.Assigned() && Model.Temp.Agency.Code != Model.Real.Agency.Code)
            {
                BeginContext(1828, 84, false);
#line 40 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Agency.Name));

#line default
#line hidden
                EndContext();
#line 41 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
            }

#line default
#line hidden
            BeginContext(1929, 35, true);
            WriteLiteral("            <div>\r\n                ");
            EndContext();
            BeginContext(1966, 730, false);
#line 43 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
           // The agency combo has no data source here, and AutoBind(false) stops it from
           // requesting data on load. Text and Value are preset from Temp.Agency.Name and
           // Temp.AgencyCode, so the current agency shows before the script below fills in the
           // branch list.
           Write(Html.Kendo().ComboBoxFor(model => model.Temp.AgencyCode)
                        .HtmlAttributes(new { @class = "control-form" })
                        .Filter(FilterType.Contains)
                        .Text(Model.Temp.Agency.Name)
                        .Value(Model.Temp.AgencyCode)
                        .DataTextField("Name")
                        .DataValueField("Code")
                        .AutoBind(false)
                        .Events(e =>
                        {
                            e.Close("resetCombobox");
                        })
                        .NoDataTemplate(Localizer.Get("NoDataFound")));

#line default
#line hidden
            EndContext();
            BeginContext(2697, 228, true);
            WriteLiteral("\r\n                <span class=\"k-invalid-msg\"></span>\r\n            </div>\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(2926, 44, false);
#line 63 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.AccountNo));

#line default
#line hidden
            EndContext();
            BeginContext(2970, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 64 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
             // The account number is compared as a plain value. A change in any character,
             // including case or spacing, makes the popover show Real.AccountNo.
             if (Model.Real.Assigned() && Model.Temp.AccountNo != Model.Real.AccountNo)
            {
                BeginContext(3093, 82, false);
#line 66 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.AccountNo));

#line default
#line hidden
                EndContext();
#line 67 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
            }

#line default
#line hidden
            BeginContext(3192, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(3205, 104, false);
#line 68 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
       // The account number is a plain text box bound to Temp.AccountNo. It has no lookup, so no
       // script below touches it.
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.AccountNo).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(3309, 182, true);
            WriteLiteral("\r\n            <span class=\"k-invalid-msg\"></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-lg-4\">\r\n        <div class=\"form-group\">\r\n            ");
            EndContext();
            BeginContext(3492, 39, false);
#line 77 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
       Write(Html.LabelFor(model => model.Temp.Iban));

#line default
#line hidden
            EndContext();
            BeginContext(3531, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 78 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
             // The IBAN gets the same direct comparison as the account number. When the values
             // differ, the popover carries Real.Iban.
             if (Model.Real.Assigned() && Model.Temp.Iban != Model.Real.Iban)
            {
                BeginContext(3644, 77, false);
#line 80 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
           Write(Html.Partial("~/Views/Shared/WaitingApprovalPopOver.cshtml", Model.Real.Iban));

#line default
#line hidden
                EndContext();
#line 81 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
            }

#line default
#line hidden
            BeginContext(3738, 12, true);
            WriteLiteral("            ");
            EndContext();
            BeginContext(3751, 99, false);
#line 82 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
       Write(Html.HrKendo().TextBoxFor(model => model.Temp.Iban).HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(3850, 613, true);
            // The closing script is built from literal pieces with server values spliced in: the
            // two combo ids and the branch list URL. The quotes around each splice must stay
            // paired with the literals on either side.
            WriteLiteral(@"
            <span class=""k-invalid-msg""></span>
        </div>
    </div>
</div>


<script>
    $(document).ready(function () {

        // Her banka hesabi icin banka ve sube input idleri farkli olacagi icin ve banka hesaplarinda
        // bu ortak viewi kullanabilmek icin input idleri dinamik olarak kullanildi (Html.GenerateIdFromName)
        // GetFullHtmlFieldId asp net core da kaldirildigi icin generate id sirasinda biraz takla atmak durumunda kaldik
        // see: (https://github.com/dotnet/aspnetcore/commit/f60f14d5377ce9043cd690580444910206f4ce95)
        let bankCombo = $(""#"" + """);
            EndContext();
            BeginContext(4464, 84, false);
#line 94 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
            // The full field name takes on any HTML field prefix the template is rendered under,
            // and GenerateIdFromName turns dots and brackets into underscores. Under the prefix
            // Accounts[0], "Accounts[0].Temp_BankCode" becomes "Accounts_0__Temp_BankCode". That
            // is the same id the combo for Temp.BankCode receives, so several accounts on one page
            // each find their own combos.
            Write(Html.GenerateIdFromName(ViewData.TemplateInfo.GetFullHtmlFieldName("Temp_BankCode")));

#line default
#line hidden
            EndContext();
            BeginContext(4548, 66, true);
            WriteLiteral("\").data(\'kendoComboBox\');\r\n        let bankBranchCombo = $(\"#\" + \"");
            EndContext();
            BeginContext(4615, 86, false);
#line 95 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
                    // The agency combo id is resolved with the same prefix rule, which keeps each
                    // bank combo paired with its own branch combo.
                    Write(Html.GenerateIdFromName(ViewData.TemplateInfo.GetFullHtmlFieldName("Temp_AgencyCode")));

#line default
#line hidden
            EndContext();
            BeginContext(4701, 56, true);
            WriteLiteral("\").data(\'kendoComboBox\');\r\n        let dataSourceUrl = \'");
            EndContext();
            BeginContext(4758, 40, false);
#line 96 "/Views/Shared/EditorTemplates/B2EBankAccountRootDTO.cshtml"
                         // The route URL is written inside a single-quoted script string. The
                         // script then requests the branch list from this URL.
                         Write(Url.Action("GetBankBranchList", "Common"));

#line default
#line hidden
            EndContext();
            BeginContext(4798, 568, true);
            // The branch list is loaded once with the bank value the page opens with, so an
            // existing agency has matching options. On each bank change the branch value is
            // cleared before reloading. Without that, a branch code from the previous bank would
            // stay selected against the new list.
            WriteLiteral(@"';
        let dataSourceParameters = {
            bankCode: bankCombo.value()
        };

        setKendoComponentDataSourceWithAjaxAndTriggerChangeEvent(bankBranchCombo, dataSourceUrl, dataSourceParameters);
        bankCombo.bind(""change"", function (e) {
            let dataSourceParameters = {
                bankCode: bankCombo.value()
            };
            bankBranchCombo.value("""");
            setKendoComponentDataSourceWithAjaxAndTriggerChangeEvent(bankBranchCombo, dataSourceUrl, dataSourceParameters);
        });
    });
</script>
");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by dependency injection when the page is activated. This template uses it only for
        /// the NoDataFound text in both combos.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Resolves the GetBankBranchList route that is embedded in the script.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to the model, so that LabelFor and the ComboBoxFor and TextBoxFor expressions
        /// compile against B2EBankAccountRootDTO members.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.B2E.B2EBankAccountRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
