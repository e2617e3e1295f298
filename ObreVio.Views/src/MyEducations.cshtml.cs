/*
 * Renders a tab fragment with no layout: a script block, a Kendo button group with three localized
 * buttons, and an empty #education-details container that the script fills. When the document is
 * ready, the script loads the MyEducationPlans action into the container. If the session's
 * notification count for this tab is above zero, it also calls markAsReadByTab. Selecting a button
 * then reloads the container: index 0 loads MyAttendedEducations, index 1 loads MyEducationPlans
 * and index 2 loads MyEducatorPlans. Button order and the onButtonGroupSelect name must therefore
 * match the script.
 */
#pragma checksum "C:\Projects\obrevio.dotnetcore\obrevio.dotnetcore\obrevio\Views\Education\MyEducations.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "a4318bbd3b0b53a53a6503ede31f130d27b5552a2f92897c8fb7c302abb9e292"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    #line 1 "C:\Projects\obrevio.dotnetcore\obrevio.dotnetcore\obrevio\Views\Education\MyEducations.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"a4318bbd3b0b53a53a6503ede31f130d27b5552a2f92897c8fb7c302abb9e292", @"/Views/Education/MyEducations.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Education_MyEducations : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // An empty layout sends only this markup, without a surrounding page, so it can be
            // inserted into a tab strip.
            Layout = string.Empty;

            WriteLiteral(@"

<script>

    $(document).ready(function () {
        $('#education-details').load('");
            // Url.Action resolves the route on the server, and the result is written inside a
            // single-quoted JavaScript string that jQuery's load requests.
            Write(Url.Action("MyEducationPlans", "Education"));
            WriteLiteral(@"');
        if (");
            // The count is written as a bare number into the script's condition. A count of 3
            // renders "if (3 > 0)" and marks the tab as read, while 0 renders "if (0 > 0)" and
            // skips the call.
            Write(Context.Session.GetViewDataHelper().ViewData.Education.MyEducationsTab.NotificationCount);
            WriteLiteral(@" > 0) {
            markAsReadByTab(");
            // These two writes and the comma between them produce the call text
            // markAsReadByTab(5,1).
            Write(5);
            WriteLiteral(",");
            Write(1);
            WriteLiteral(@");
        }
    });
    function onButtonGroupSelect(e) {

        if (e.indices == 0) {
            $('#education-details').load('");
            // The three branches compare against the button positions added below, so reordering
            // the buttons changes which action each one loads.
            Write(Url.Action("MyAttendedEducations", "Education"));
            WriteLiteral(@"');
        }
        else if (e.indices == 1) {
            $('#education-details').load('");
            Write(Url.Action("MyEducationPlans", "Education"));
            WriteLiteral(@"');
        }
        else if (e.indices == 2) {
            $('#education-details').load('");
            Write(Url.Action("MyEducatorPlans", "Education"));
            WriteLiteral(@"');
        }
    }
</script>
<div class=""tabstrip-content-wrapper"">
    <div class=""row"">
        <div class=""col-lg-12 mb-3 text-right"">
            ");
            // Selection("single") keeps one button active at a time, and Name sets the element id.
            // The Select event is bound by the function's name, so it must match the script above.
            Write(Html.Kendo().ButtonGroup().Name("select-my-educations").Selection("single")
            .Items(t =>
            {
                t.Add().Text(Localizer.Get(@"ParticipatedEducations"));
                // The Selected() flag only sets which button starts highlighted. The detail area
                // is filled on load with planned trainings and afterwards by onButtonGroupSelect.
                t.Add().Text(Localizer.Get(@"WillBeParticipatedEducations")).Selected();
                t.Add().Text(Localizer.Get(@"WillBeGivenEducations"));
            })
            .Events(ev => ev.Select(@"onButtonGroupSelect"))
            );
            // The container is written after the script, which is fine because the script only
            // touches it from the document-ready handler or on a button click.
            WriteLiteral(@"
        </div>
    </div>

    <div id=""education-details""></div>

</div>


");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Razor fills these properties before ExecuteAsync runs. Localizer supplies the button
        /// texts and Url builds the load URLs.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
