/*
 * Renders a notification activity list as one HTML page with embedded scripts and a client-side
 * row template. The server writes the markup and a Kendo ListView whose Ajax reads call the
 * Notification controller's _GetNotificationActivities action, sending the hidden
 * show-more-counter value as monthCount through addParameter. In the browser the
 * activitiesTemplate script block draws each returned B2ENotificationDTO. onDataBound swaps in a
 * localized empty-state message when nothing comes back, and showMore raises the counter and
 * re-reads the data source. The scripts find the counter input, the list named listViewActivities
 * and the show-more class by selector, so renaming any of them in one place breaks the others.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/_ViewImports.cshtml"
using ObreVio;

#line default
#line hidden
#line 2 "/Views/_ViewImports.cshtml"
using System.Security.Principal;

#line default
#line hidden
#line 6 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 9 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 10 "/Views/_ViewImports.cshtml"
using ObreVio.Lib;

#line default
#line hidden
#line 12 "/Views/_ViewImports.cshtml"
using Newtonsoft.Json;

#line default
#line hidden
#line 13 "/Views/_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 14 "/Views/_ViewImports.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#line 15 "/Views/_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 16 "/Views/_ViewImports.cshtml"
using Kendo.Mvc.Extensions;

#line default
#line hidden
#line 17 "/Views/_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 19 "/Views/_ViewImports.cshtml"
using System.Security.Claims;

#line default
#line hidden
#line 20 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 21 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 22 "/Views/_ViewImports.cshtml"
using ObreVio.Objects.Domain.B2E.Notification;

#line default
#line hidden
#line 23 "/Views/_ViewImports.cshtml"
using ObreVio.Service.Client;

#line default
#line hidden
#line 1 "/Views/Notification/Activities.cshtml"

#line default
#line hidden
#line 2 "/Views/Notification/Activities.cshtml"
using Microsoft.Extensions.Options;

#line default
#line hidden
#line 3 "/Views/Notification/Activities.cshtml"
using Microsoft.AspNetCore.Builder;

#line default
#line hidden
#line 4 "/Views/Notification/Activities.cshtml"

#line default
#line hidden
#line 5 "/Views/Notification/Activities.cshtml"
using Microsoft.Extensions.Localization;

#line default
#line hidden
#line 6 "/Views/Notification/Activities.cshtml"
using ObreVio.Objects.Domain.B2E.Notification;

#line default
#line hidden
    using Microsoft.AspNetCore.Mvc.Rendering;
    /// <summary>
    /// Each attribute records a SHA256 checksum and the path of a Razor source this page renders,
    /// one for the page itself and one for the shared imports, so the hosting layer can match this
    /// class to those files.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"1ba7f4d11730eab2711b924196f7fa3e4fcaebdaad77292c93e7185b9602f357", @"/Views/Notification/Activities.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Notification_Activities : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Creates the scope manager on first read and returns that same instance afterwards. It is
        /// wired to the page's StartTagHelperWritingScope and EndTagHelperWritingScope so that tag
        /// helper output is captured in this page's writer stack.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        
        #line hidden
        
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in document order. It contains no await, which is why warning 1998
        /// is silenced above, so the method finishes synchronously and returns a completed task.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair brackets one write and records where that write
            // sits in the Razor source and how long it is: here offset 44 and length 315, with
            // true marking literal markup.
            BeginContext(44, 315, true);
            // The ListView calls addParameter before every read, and it turns the hidden counter
            // into the monthCount request value. Because the input starts at '1', the first load
            // asks for monthCount 1. The table opened here is closed by the literal that follows
            // the ListView's tbody.
            WriteLiteral(@"<script>
    function addParameter() {
        return {
            monthCount: $(""#show-more-counter"").val()
        }
    }
</script>

<div class=""content-wrapper"">


    <div class=""list-view activities"">
        <input id='show-more-counter' type='hidden' value='1' />
        <table>
            ");
            EndContext();
            BeginContext(361, 785, false);
#line 20 "/Views/Notification/Activities.cshtml"
       // The ListView renders as a tbody so its rows land inside the surrounding table, and the
       // rows come from the client template with id activitiesTemplate rather than from
       // server-side markup. Reads go over Ajax to _GetNotificationActivities on Notification,
       // with addParameter supplying extra data, and every completed bind calls the page-level
       // onDataBound.
       Write(Html.Kendo().ListView<B2ENotificationDTO>()
            .Name("listViewActivities")
            .TagName("tbody")
            .ClientTemplateId("activitiesTemplate")
            .DataSource(dataSource => dataSource
                .Ajax()
                .Read(read => { read.Action("_GetNotificationActivities", "Notification").Data("addParameter"); })
            )
            .Events(e => e.DataBound("onDataBound")));

#line default
#line hidden
            EndContext();
            BeginContext(1147, 80, true);
            // The show-more div calls showMore on click, and its label follows as localized text.
            WriteLiteral("\r\n        </table>\r\n    </div>\r\n    <div class=\"show-more\" onclick=\"showMore()\">");
            EndContext();
            BeginContext(1228, 42, false);
#line 28 "/Views/Notification/Activities.cshtml"
                                                // Html.Raw writes the localized ShowMore text
                                                // without HTML encoding, so any markup in the
                                                // resource renders as markup.
                                                Write(Html.Raw(Localizer.Get("ShowMore")));

#line default
#line hidden
            EndContext();
            BeginContext(1270, 399, true);
            // onDataBound runs after each read. On an empty result it hides the show-more div,
            // marks the div enclosing the list with no-data, and appends a bell image plus a
            // message span. The message text is spliced into a single-quoted JavaScript string in
            // the next write.
            WriteLiteral(@"</div>
</div>

<script>

    function onDataBound() {
        if (this.dataSource.data().length == 0) {
            $("".show-more"").hide();
            var item = $(""#listViewActivities"").closest('div');
            item.addClass('no-data');
            item.append(""<div><object data=\""../images/vector/alarm-bell-ring.svg\"" type=\""image/svg+xml\""></object>""+
                ""<span>""+ '");
            EndContext();
            BeginContext(1670, 53, false);
#line 39 "/Views/Notification/Activities.cshtml"
                // Writes the NoNotificationFound text raw between the quotes opened just before,
                // so it becomes part of the script's string concatenation rather than an encoded
                // HTML value.
                Write(Html.Raw(Localizer.Get("NoNotificationFound")));

#line default
#line hidden
            EndContext();
            // showMore reads the counter as a string, which still compares numerically against 4,
            // and ++ turns it into a number. Starting from 1, a first click sets 2 and re-reads; a
            // second click sets 3, re-reads and hides the button, so the button can raise
            // monthCount to 3 at most. In the row template after it, #:Id# and #:RedirectUrl# are
            // passed to onNotificationClick, which hands both to markAsReadAndRedirect. IsRead
            // picks read or notification-background-dark as the row class.
            BeginContext(1723, 974, true);
            WriteLiteral(@"'+""</span></div>"");
        }
    }

    function showMore() {
        var showMoreCount = $(""#show-more-counter"").val();
        if (showMoreCount < 4) {
            showMoreCount++;
            $(""#show-more-counter"").val(showMoreCount);
            $(""#listViewActivities"").data(""kendoListView"").dataSource.read();
            if (showMoreCount == 3) {
                $("".show-more"").hide();
            }
        }
    }

    function onNotificationClick(notificationId,redirectUrl) {
        markAsReadAndRedirect(notificationId, redirectUrl);
    }
</script>

<script id=""activitiesTemplate"" type=""text/html"">
    <tr onclick=""onNotificationClick(#:Id#,'#:RedirectUrl#')"" class=""# switch (IsRead) {
                        case true: # read # break; #
                        # case false: # notification-background-dark # break; #
                        # }#
                    "">
        <td class=""module-icon-section"">
            <i");
            EndContext();
            // Opens the icon's class attribute. The final argument, 96, is the number of
            // WriteAttributeValue calls that follow before EndWriteAttribute. Together those calls
            // spell out a Kendo template switch on ModuleId, so the browser picks the icon and
            // module classes for each row.
            BeginWriteAttribute("class", " class=\"", 2697, "\"", 4328, 96);
            WriteAttributeValue("", 2705, "#", 2705, 1, true);
            WriteAttributeValue(" ", 2706, "switch", 2707, 7, true);
            WriteAttributeValue(" ", 2713, "(ModuleId)", 2714, 11, true);
            WriteAttributeValue(" ", 2724, "{", 2725, 2, true);
            WriteAttributeValue("\r\n                        ", 2726, "case", 2752, 30, true);
            // The case labels are written as values, with the last argument false, unlike the
            // surrounding literal text, and they render as the digits of the client-side switch.
            // For example, ModuleId 1 yields logo-plane-take-off module-absence.
            WriteAttributeValue(" ", 2756, 1, 2757, 24, false);
            WriteAttributeValue("", 2781, ":", 2781, 1, true);
            WriteAttributeValue(" ", 2782, "#", 2783, 2, true);
            WriteAttributeValue("\r\n                            ", 2784, "logo-plane-take-off", 2814, 49, true);
            WriteAttributeValue(" ", 2833, "module-absence", 2834, 15, true);
            WriteAttributeValue("\r\n                        ", 2848, "#", 2874, 27, true);
            WriteAttributeValue(" ", 2875, "break;", 2876, 7, true);
            WriteAttributeValue(" ", 2882, "#", 2883, 2, true);
            WriteAttributeValue("\r\n                        ", 2884, "#", 2910, 27, true);
            WriteAttributeValue(" ", 2911, "case", 2912, 5, true);
            WriteAttributeValue(" ", 2916, 3, 2917, 30, false);
            WriteAttributeValue("", 2947, ":", 2947, 1, true);
            WriteAttributeValue(" ", 2948, "#", 2949, 2, true);
            WriteAttributeValue("\r\n                             ", 2950, "logo-graph-stats-ascend", 2981, 54, true);
            WriteAttributeValue(" ", 3004, "module-performance", 3005, 19, true);
            WriteAttributeValue("\r\n                        ", 3023, "#", 3049, 27, true);
            WriteAttributeValue(" ", 3050, "break;", 3051, 7, true);
            WriteAttributeValue(" ", 3057, "#", 3058, 2, true);
            WriteAttributeValue("\r\n                        ", 3059, "#", 3085, 27, true);
            WriteAttributeValue(" ", 3086, "case", 3087, 5, true);
            WriteAttributeValue(" ", 3091, 4, 3092, 26, false);
            WriteAttributeValue("", 3118, ":", 3118, 1, true);
            WriteAttributeValue(" ", 3119, "#", 3120, 2, true);
            // Modules 4, 7 and 10 share logo-single-man-circle-alternate and differ only in their
            // module class.
            WriteAttributeValue("\r\n                            ", 3121, "logo-single-man-circle-alternate", 3151, 62, true);
            WriteAttributeValue(" ", 3183, "module-recruit", 3184, 15, true);
            WriteAttributeValue("\r\n                        ", 3198, "#", 3224, 27, true);
            WriteAttributeValue(" ", 3225, "break;", 3226, 7, true);
            WriteAttributeValue(" ", 3232, "#", 3233, 2, true);
            WriteAttributeValue("\r\n                        ", 3234, "#", 3260, 27, true);
            WriteAttributeValue(" ", 3261, "case", 3262, 5, true);
            // Case 2 comes after cases 3 and 4 in the switch; the order has no effect because each
            // case ends in break.
            WriteAttributeValue(" ", 3266, 2, 3267, 29, false);
            WriteAttributeValue("", 3296, ":", 3296, 1, true);
            WriteAttributeValue(" ", 3297, "#", 3298, 2, true);
            WriteAttributeValue("\r\n                            ", 3299, "logo-check-badge", 3329, 46, true);
            WriteAttributeValue(" ", 3345, "module-surveytest", 3346, 18, true);
            WriteAttributeValue("\r\n                        ", 3363, "#", 3389, 27, true);
            WriteAttributeValue(" ", 3390, "break;", 3391, 7, true);
            WriteAttributeValue(" ", 3397, "#", 3398, 2, true);
            WriteAttributeValue("\r\n                         ", 3399, "#", 3426, 28, true);
            WriteAttributeValue(" ", 3427, "case", 3428, 5, true);
            WriteAttributeValue(" ", 3432, 5, 3433, 28, false);
            WriteAttributeValue("", 3461, ":", 3461, 1, true);
            WriteAttributeValue(" ", 3462, "#", 3463, 2, true);
            WriteAttributeValue("\r\n                            ", 3464, "logo-book-flip-page", 3494, 49, true);
            WriteAttributeValue(" ", 3513, "module-education", 3514, 17, true);
            WriteAttributeValue("\r\n                        ", 3530, "#", 3556, 27, true);
            WriteAttributeValue(" ", 3557, "break;", 3558, 7, true);
            WriteAttributeValue(" ", 3564, "#", 3565, 2, true);
            WriteAttributeValue("\r\n                        ", 3566, "#", 3592, 27, true);
            WriteAttributeValue(" ", 3593, "case", 3594, 5, true);
            WriteAttributeValue(" ", 3598, 6, 3599, 26, false);
            WriteAttributeValue("", 3625, ":", 3625, 1, true);
            WriteAttributeValue(" ", 3626, "#", 3627, 2, true);
            WriteAttributeValue("\r\n                            ", 3628, "logo-accounting-bills", 3658, 51, true);
            WriteAttributeValue(" ", 3679, "module-finance", 3680, 15, true);
            WriteAttributeValue("\r\n                        ", 3694, "#", 3720, 27, true);
            WriteAttributeValue(" ", 3721, "break;", 3722, 7, true);
            WriteAttributeValue(" ", 3728, "#", 3729, 2, true);
            WriteAttributeValue("\r\n                        ", 3730, "#", 3756, 27, true);
            WriteAttributeValue(" ", 3757, "case", 3758, 5, true);
            WriteAttributeValue(" ", 3762, 7, 3763, 31, false);
            WriteAttributeValue("", 3794, ":", 3794, 1, true);
            WriteAttributeValue(" ", 3795, "#", 3796, 2, true);
            WriteAttributeValue("\r\n                            ", 3797, "logo-single-man-circle-alternate", 3827, 62, true);
            WriteAttributeValue(" ", 3859, "module-personalinfo", 3860, 20, true);
            WriteAttributeValue("\r\n                        ", 3879, "#", 3905, 27, true);
            WriteAttributeValue(" ", 3906, "break;", 3907, 7, true);
            WriteAttributeValue(" ", 3913, "#", 3914, 2, true);
            WriteAttributeValue("\r\n                        ", 3915, "#", 3941, 27, true);
            WriteAttributeValue(" ", 3942, "case", 3943, 5, true);
            WriteAttributeValue(" ", 3947, 8, 3948, 38, false);
            WriteAttributeValue("", 3986, ":", 3986, 1, true);
            WriteAttributeValue(" ", 3987, "#", 3988, 2, true);
            WriteAttributeValue("\r\n                            ", 3989, "logo-quill-circle", 4019, 47, true);
            WriteAttributeValue(" ", 4036, "module-suggestioncomplaint", 4037, 27, true);
            WriteAttributeValue("\r\n                        ", 4063, "#", 4089, 27, true);
            WriteAttributeValue(" ", 4090, "break;", 4091, 7, true);
            WriteAttributeValue(" ", 4097, "#", 4098, 2, true);
            WriteAttributeValue("\r\n                        ", 4099, "#", 4125, 27, true);
            WriteAttributeValue(" ", 4126, "case", 4127, 5, true);
            // The last case is 10. There is no case 9 and no default, so any ModuleId without a
            // matching case leaves the icon element with none of these classes.
            WriteAttributeValue(" ", 4131, 10, 4132, 27, false);
            WriteAttributeValue("", 4159, ":", 4159, 1, true);
            WriteAttributeValue(" ", 4160, "#", 4161, 2, true);
            WriteAttributeValue("\r\n                            ", 4162, "logo-single-man-circle-alternate", 4192, 62, true);
            WriteAttributeValue(" ", 4224, "module-employee", 4225, 16, true);
            WriteAttributeValue("\r\n                        ", 4240, "#", 4266, 27, true);
            WriteAttributeValue(" ", 4267, "break;", 4268, 7, true);
            WriteAttributeValue(" ", 4274, "#", 4275, 2, true);
            WriteAttributeValue("\r\n                        ", 4276, "#", 4302, 27, true);
            // The "}#" value closes the template switch, and the trailing value writes the
            // whitespace that precedes the closing quote added by EndWriteAttribute.
            WriteAttributeValue(" ", 4303, "}#", 4304, 3, true);
            WriteAttributeValue("\r\n                    ", 4306, "", 4328, 22, true);
            EndWriteAttribute();
            BeginContext(4329, 229, true);
            // Message and RelativeTime are inserted with #:, Kendo's HTML-encoding form, unlike
            // the raw localized strings written earlier.
            WriteLiteral(@"></i>
        </td>
        <td>
            <span class=""names"">#:Message#</span>
            <span class=""dates"">#:RelativeTime#</span>
            <div class=""activities-border""></div>
        </td>
    </tr>
</script>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view framework fills properties marked RazorInject before the page runs. Localizer
        /// supplies the ShowMore and NoNotificationFound strings used in ExecuteAsync.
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
        /// Html provides the Kendo() builder for the ListView and the Raw calls that write
        /// localized text unencoded.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
