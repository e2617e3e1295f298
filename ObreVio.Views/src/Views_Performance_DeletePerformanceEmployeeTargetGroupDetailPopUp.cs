/*
 * Renders a confirmation popup for deleting one employee target group detail, along with the
 * script that performs the delete. The shared AjaxConfirmDelete partial supplies the popup with a
 * localized title and a two-line message. doDelete posts the model's detail id to the delete
 * action, shows the server's message as a success or error notification, closes the window and
 * reloads the performance tab. refreshDefineTargetForm picks the tab content by the model's
 * ReturnTabIndex and loads ReturnUrl with itself appended as a returnUrl parameter.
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
    #line 1 "/Views/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp.cshtml"
    using ObreVio.Objects.Domain.Performance;

    #line default
    #line hidden
    #line 2 "/Views/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;

    #line default
    #line hidden
    #line 3 "/Views/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp.cshtml"
    using Microsoft.AspNetCore.Html;

    #line default
    #line hidden
    #line 4 "/Views/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp.cshtml"
    using ObreVio.Objects.Enums.Performance;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"0c53972041920d97c9fbc06e232fbfa131db6285547010e55a653330fd1c7881", @"/Views/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Performance_DeletePerformanceEmployeeTargetGroupDetailPopUp : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Performance.DeletePerformanceEmployeeTargetGroupDetailDTO>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // An empty layout renders the popup without a layout page, as a fragment for the
            // window it is shown in.
            Layout = string.Empty;
            WriteLiteral("\r\n");
            // The partial receives only a title and a message; the two message sentences are
            // joined with a newline character.
            Write(Html.Partial("~/Views/BasePopup/AjaxConfirmDelete.cshtml",
        new ObreVio.B2E.UI.Models.BasePopUpModel
        {
            Title = (string)Localizer.Get("YouAreAboutToDeleteTarget"),
            Message = (string)Localizer.Get("AreYouSureToDeleteTarget") + "\n" + (string)Localizer.Get("YouCantUndoThisProcess"),
        }
    ));

            // Begins doDelete; the URL, type and data below make the server receive one form field
            // named employeeTargetGroupDetId.
            WriteLiteral(@"


<script>

    function doDelete() {
        
        $.ajax({
            url: '");
#line 17 "/Views/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp.cshtml"
             // The action URL is HTML-encoded by Write before it lands inside the script string.
             Write(Url.Action("DeletePerformanceEmployeeTargetGroupDetail", "Performance"));

#line default
#line hidden
            WriteLiteral(@"',
            type: 'POST',
            data: { employeeTargetGroupDetId: ");
#line 18 "/Views/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp.cshtml"
                                                 // Written unquoted, so the model's number is sent as
                                                 // is; for example, 17 becomes
                                                 // employeeTargetGroupDetId=17 in the form body.
                                                 Write(Model.EmployeeTargetGroupDetId);

#line default
#line hidden
            // Success and refusal both close the window and reload the tab, so after a refused
            // delete the form is still refreshed and the server's message appears as an error
            // notification. Only a failed request alerts errorThrown and leaves the window open.
            WriteLiteral(@"},
            cache: false,
            success: function (result) {
                
                if (result.IsSuccessful) {
                    notification.show({ message: result.Message }, ""success"");
                }
                else {
                    notification.show({ message: result.Message }, ""error"");
                }
                closeWindow();
                refreshDefineTargetForm();
            },
            error: function (jqXHR, textStatus, errorThrown) {
                alert(errorThrown);
            }
        });
    }

    
    function refreshDefineTargetForm() {
        var performanceTab = $(""#performance-tabstrip"").data(""kendoTabStrip"").contentElement(");
#line 38 "/Views/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp.cshtml"
                                                                                                 // The tab index is written as a number into
                                                                                                 // contentElement, so the reload targets that tab's
                                                                                                 // content element in the performance-tabstrip
                                                                                                 // widget.
                                                                                                 Write(Model.ReturnTabIndex);

#line default
#line hidden
            WriteLiteral(");\r\n        var returnUrl = ");
#line 39 "/Views/Performance/DeletePerformanceEmployeeTargetGroupDetailPopUp.cshtml"
                     // Json.Serialize writes a quoted JavaScript string literal, escaping any
                     // quotes in the URL. A null ReturnUrl becomes an empty string rather than a
                     // missing value.
                     Write(Json.Serialize(Model.ReturnUrl ?? string.Empty));

#line default
#line hidden
            // The reload URL carries its own address as returnUrl, encoded so that it survives as
            // one parameter: '/Performance/Tab?x=1' gives
            // '/Performance/Tab?x=1&returnUrl=%2FPerformance%2FTab%3Fx%3D1'. The '&' expects
            // ReturnUrl to already hold a query string; an empty ReturnUrl yields just
            // '&returnUrl='.
            WriteLiteral(@";
        var actionUrl = returnUrl + ""&returnUrl="" + encodeURIComponent(returnUrl);
        loadWithProgress(performanceTab, actionUrl);
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected before ExecuteAsync runs. This view uses Localizer for the popup texts, Url for
        /// the delete action and Json for the return URL.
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.Performance.DeletePerformanceEmployeeTargetGroupDetailDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
