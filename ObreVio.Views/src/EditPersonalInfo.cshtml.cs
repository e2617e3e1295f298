/*
 * Renders the employee personal-information edit page for a PersonalInformationRootDTO model: a
 * form with hidden identifiers, a left navigation menu of anchor links, a right column of editor
 * sections, an optional save/cancel footer, and inline script. Which links and sections appear
 * depends on Model.ShowPersonalInfoOnB2E and flags on SettingsHelper.Instance, and each menu link
 * is guarded by the same test as the section it targets. The form is built inside a tag helper
 * scope whose body runs only when its content is requested. A session-held editable flag decides
 * both whether the footer is shown and whether the script disables inputs on load.
 */
namespace AspNetCore
{
    using System;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
#line 1 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"

#line default
#line hidden
#line 2 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"

#line default
#line hidden
#line 3 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#line 4 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 5 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#line 6 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using ObreVio.B2E.UI;

#line default
#line hidden
#line 7 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using ObreVio.B2E.UI.Extensions;

#line default
#line hidden
#line 8 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using ObreVio.Objects.Domain.Employee;

#line default
#line hidden
#line 9 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#line 10 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using ObreVio.Objects.Domain.B2E;

#line default
#line hidden
#line 11 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"

#line default
#line hidden
#line 12 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 13 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using Newtonsoft.Json;

#line default
#line hidden
#line 14 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using ObreVio.Service.Client;

#line default
#line hidden
#line 15 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
    /// <summary>
    /// SHA256 hashes of this view's source and of the shared imports file, which the hosting layer
    /// can compare against the files on disk to tell whether the page is out of date.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"ad5e4955dc3e7f8fee7f5c91099dd798946174b5fed9fa3e40e44b52b4b75cf5", @"/Views/PersonalInformation/EditPersonalInfo.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_PersonalInformation_EditPersonalInfo : Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.B2E.PersonalInformationRootDTO>
    {
        /// <summary>
        /// Static, shared across requests: the script src keeps the "~/" prefix here, and
        /// UrlResolutionTagHelper (added at 112) rewrites it to an application-relative path at
        /// render time.
        /// </summary>
        private static readonly Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new Microsoft.AspNetCore.Html.HtmlString("~/lib/cropit/dist/jquery.cropit.js"), Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Static id attribute for the form element; the id "personal-info-form" is emitted
        /// unchanged by the tag helpers attached in the form scope.
        /// </summary>
        private static readonly Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new Microsoft.AspNetCore.Html.HtmlString("personal-info-form"), Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Holds the context of whichever tag helper element is open; it is replaced at each Begin
        /// and restored by each End, so it must only be read between a matching Begin/End pair.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// One runner is reused for both tag helper elements on this page; it runs the helpers
        /// attached to the current execution context.
        /// </summary>
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created lazily on first use and then kept for the life of this page instance; it binds
        /// scope start and end to this page's writing-scope methods so nested element content is
        /// buffered instead of written straight to the response.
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
        /// Resolves "~/" URLs in the script element's src attribute.
        /// </summary>
        private Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        /// <summary>
        /// Form helper attached to the form element at 662; the element carries no asp-* attributes
        /// here, so the action comes from the browser default and the submit button's formaction.
        /// </summary>
        private Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        /// <summary>
        /// Lets other helpers queue content that must be written just before the closing form tag.
        /// </summary>
        private Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        /// <summary>
        /// Kendo validator helper; it is switched on for the form at 669 and reported as the
        /// "kendo-validator" attribute at 670.
        /// </summary>
        private Kendo.Mvc.TagHelpers.ValidatorTagHelper __Kendo_Mvc_TagHelpers_ValidatorTagHelper;
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // Each BeginContext/EndContext pair marks a source offset and length for diagnostics;
            // the third argument is true when the span is plain literal text and false when it is
            // a helper or expression.
            BeginContext(85, 58, false);
            // Opens a scope for a script element with a start and end tag; the empty lambda is its
            // body, so the element's only content is what its attributes produce.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "ad5e4955dc3e7f8fee7f5c91099dd798946174b5fed9fa3e40e44b52b4b75cf55882", async() => {
            }
            );
            // The helper is created and added after Begin because it must attach to the context
            // that Begin just opened; adding it before would attach to no element.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Runs all attached helpers; here that resolves the "~/" in the src attribute added at
            // 114.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no helper replaced the element content, the body lambda is executed to fill it;
            // for this script element that yields empty content.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End pops the scope and returns the enclosing context, or null when no outer element
            // is open, so __tagHelperExecutionContext is reset before the form scope begins.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            BeginContext(143, 99, true);
            // This bootstrap script tag is plain text with an absolute "/lib/..." path, so it is
            // not rewritten by UrlResolutionTagHelper and ignores any application base path.
            WriteLiteral("\r\n<script src=\"/lib/bootstrap/dist/js/bootstrap.bundle.min.js\"></script>\r\n\r\n\r\n");
            EndContext();
            BeginContext(242, 6764, false);
            // Opens the form scope; the lambda passed here is the whole form body, and it does not
            // run now but only when the output content is requested at 674, after the helpers at
            // 662-670 have been attached and run.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "ad5e4955dc3e7f8fee7f5c91099dd798946174b5fed9fa3e40e44b52b4b75cf57191", async() => {
                BeginContext(295, 6, true);
                WriteLiteral("\r\n    ");
                EndContext();
                BeginContext(302, 41, false);
                // Hidden fields carry the employee id and each sub-root's employee code through
                // the post, so the nested DTOs arrive with their keys even when the visible
                // sections for them are hidden by settings.
                Write(Html.HiddenFor(m => m.EmployeeId));
                EndContext();
                BeginContext(343, 6, true);
                WriteLiteral("\r\n    ");
                EndContext();
                BeginContext(350, 61, false);
                Write(Html.HiddenFor(m => m.IdentityRoot.Temp.EmployeeCode));
                EndContext();
                BeginContext(411, 6, true);
                WriteLiteral("\r\n    ");
                EndContext();
                BeginContext(418, 66, false);
                Write(Html.HiddenFor(m => m.CommunicationRoot.Temp.EmployeeCode));
                EndContext();
                BeginContext(484, 6, true);
                WriteLiteral("\r\n    ");
                EndContext();
                BeginContext(491, 64, false);
                Write(Html.HiddenFor(m => m.ForeignLanguagesRoot.EmployeeCode));
                EndContext();
                BeginContext(555, 6, true);
                WriteLiteral("\r\n    ");
                EndContext();
                BeginContext(562, 60, false);
                Write(Html.HiddenFor(m => m.BankAccountsRoot.EmployeeCode));
                EndContext();
                BeginContext(622, 6, true);
                WriteLiteral("\r\n    ");
                EndContext();
                BeginContext(629, 57, false);
                Write(Html.HiddenFor(m => m.BodySizesRoot.EmployeeCode));
                // A second hidden field for the body sizes root, bound to Temp.EmployeeId, written
                // inside the same diagnostic span as the EmployeeCode field above it.
                Write(Html.HiddenFor(m => m.BodySizesRoot.Temp.EmployeeId));
                EndContext();
                BeginContext(686, 6, true);
                WriteLiteral("\r\n    ");
                EndContext();
                BeginContext(693, 53, false);
                Write(Html.HiddenFor(m => m.StudyRoot.EmployeeCode));
                EndContext();
                BeginContext(746, 41, true);
                WriteLiteral("\r\n\r\n    <div class=\"content-wrapper\">\r\n\r\n");
                EndContext();
                BeginContext(819, 56, true);
                WriteLiteral("        <div class=\"left-content-wrapper\">\r\n            ");
                EndContext();
                BeginContext(876, 42, false);
                // Profile card editor is rendered unconditionally at the top of the left column,
                // above the navigation menu.
                Write(Html.EditorFor(m => m.EmployeeProfileCard));
                EndContext();
                BeginContext(918, 55, true);
                WriteLiteral("\r\n\r\n            <div class=\"section-navigation-menu\">\r\n");
                EndContext();
#line 27 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                // Identity, communication, foreign language, passport and driver's license links
                // exist only when personal info is shown; the script's click handler looks up
                // $(href).offset().top, so a link whose target section is missing would throw,
                // which is why these guards match those at 400-466.
                if (Model.ShowPersonalInfoOnB2E)
                {

#line default
#line hidden
                BeginContext(1043, 71, true);
                WriteLiteral("                    <a class=\"menu-item\" href=\"#identity-info-section\">");
                EndContext();
                BeginContext(1115, 43, false);
#line 29 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                                  Write(Localizer.Get(LangResource.IdentityInformation));

#line default
#line hidden
                EndContext();
                BeginContext(1158, 82, true);
                WriteLiteral("</a>\r\n                    <a class=\"menu-item\" href=\"#communication-info-section\">");
                EndContext();
                BeginContext(1241, 37, false);
#line 30 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                                       Write(Localizer.Get(LangResource.Communication));

#line default
#line hidden
                EndContext();
                BeginContext(1278, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 31 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                    // Nested inside the personal-info block, so the foreign-language link needs
                    // both Model.ShowPersonalInfoOnB2E and the ShowForeignLanguageOnB2E setting,
                    // the same pair that guards the section at 429.
                    if (SettingsHelper.Instance.ShowForeignLanguageOnB2E)
                    {

#line default
#line hidden
                BeginContext(1383, 83, true);
                WriteLiteral("                        <a class=\"menu-item\" href=\"#foreign-language-info-section\">");
                EndContext();
                BeginContext(1467, 39, false);
#line 33 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                                               Write(Localizer.Get(LangResource.ForeignLanguage));

#line default
#line hidden
                EndContext();
                BeginContext(1506, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 34 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                    }

#line default
#line hidden
                BeginContext(1535, 71, true);
                WriteLiteral("                    <a class=\"menu-item\" href=\"#passport-info-section\">");
                EndContext();
                BeginContext(1607, 32, false);
#line 35 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                                   Write(Localizer.Get(LangResource.Passport));

#line default
#line hidden
                EndContext();
                BeginContext(1639, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 36 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                    // Driver's license link needs both Model.ShowPersonalInfoOnB2E and
                    // ShowDriversLicenseOnB2E, matching the section guard at 466.
                    if (SettingsHelper.Instance.ShowDriversLicenseOnB2E)
                    {

#line default
#line hidden
                BeginContext(1743, 82, true);
                WriteLiteral("                        <a class=\"menu-item\" href=\"#drivers-license-info-section\">");
                EndContext();
                BeginContext(1826, 38, false);
#line 38 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                                                 Write(Localizer.Get(LangResource.DriversLicense));

#line default
#line hidden
                EndContext();
                BeginContext(1864, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 39 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                    }
                }

#line default
#line hidden
                // Position and competence links have no guard because their sections at 490 and
                // 500 are always rendered.
                BeginContext(1912, 67, true);
                WriteLiteral("                <a class=\"menu-item\" href=\"#position-info-section\">");
                EndContext();
                BeginContext(1980, 32, false);
#line 41 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                   Write(Localizer.Get(LangResource.Position));

#line default
#line hidden
                EndContext();
                BeginContext(2012, 75, true);
                WriteLiteral("</a>\r\n                <a class=\"menu-item\" href=\"#competence-info-section\">");
                EndContext();
                BeginContext(2088, 34, false);
#line 42 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                      Write(Localizer.Get(LangResource.Competence));

#line default
#line hidden
                EndContext();
                BeginContext(2122, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 43 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                // Study link requires both the model flag and the setting; the section at 514 uses
                // the identical expression.
                if (Model.ShowPersonalInfoOnB2E && SettingsHelper.Instance.ShowStudyOnB2E)
                {

#line default
#line hidden
                BeginContext(2287, 72, true);
                WriteLiteral("                        <a class=\"menu-item\" href=\"#study-info-section\">");
                EndContext();
                BeginContext(2360, 33, false);
#line 45 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                           Write(Localizer.Get(LangResource.StudyInfo));

#line default
#line hidden
                EndContext();
                BeginContext(2393, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 46 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                }

#line default
#line hidden
#line 47 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                // Documents link depends only on the setting, not on the model flag, matching the
                // section guard at 538.
                if (SettingsHelper.Instance.ShowEmployeeDocumentsOnB2E)
                {

#line default
#line hidden
                BeginContext(2534, 71, true);
                WriteLiteral("                    <a class=\"menu-item\" href=\"#document-info-section\">");
                EndContext();
                BeginContext(2606, 35, false);
#line 49 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                       Write(Localizer.Get(LangResource.MyDocuments));

#line default
#line hidden
                EndContext();
                BeginContext(2641, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 50 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                }

#line default
#line hidden
#line 51 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                // Bank accounts show for any positive visible count; a count of 0 or less hides
                // both the link and the section at 562.
                if (SettingsHelper.Instance.B2EVisibleBankAccountCount > 0)
                {

#line default
#line hidden
                BeginContext(2763, 75, true);
                WriteLiteral("                    <a class=\"menu-item\" href=\"#bank-account-info-section\">");
                EndContext();
                BeginContext(2839, 39, false);
#line 53 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                               Write(Localizer.Get(LangResource.BankAccountInfo));

#line default
#line hidden
                EndContext();
                BeginContext(2878, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 54 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                }

#line default
#line hidden
#line 55 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                // Body sizes link requires both the model flag and the setting, matching the
                // section guard at 586.
                if (Model.ShowPersonalInfoOnB2E && SettingsHelper.Instance.ShowBodySizesOnB2E)
                {

#line default
#line hidden
                BeginContext(3066, 77, true);
                WriteLiteral("                        <a class=\"menu-item\" href=\"#body-sizes-info-section\">");
                EndContext();
                BeginContext(3144, 37, false);
#line 57 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                              Write(Localizer.Get(LangResource.BodySizesInfo));

#line default
#line hidden
                EndContext();
                BeginContext(3181, 6, true);
                WriteLiteral("</a>\r\n");
                EndContext();
#line 58 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                }

#line default
#line hidden
                BeginContext(3229, 38, true);
                WriteLiteral("            </div>\r\n        </div>\r\n\r\n");
                EndContext();
                BeginContext(3301, 45, true);
                WriteLiteral("        <div class=\"right-content-wrapper\">\r\n");
                EndContext();
#line 63 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                // Right column sections follow the same order and guards as the menu links; each
                // section div's id is the anchor that a menu link's href points to.
                if (Model.ShowPersonalInfoOnB2E)
                {

#line default
#line hidden
                BeginContext(3408, 89, true);
                WriteLiteral("                <div id=\"identity-info-section\" class=\"pi-section\">\r\n                    ");
                EndContext();
                BeginContext(3498, 50, false);
#line 65 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                // Identity and passport sections both edit IdentityRoot through different named
                // templates ("B2EIdentity" and "B2EPassport"); both use the same "IdentityRoot"
                // prefix, so their inputs bind into the one IdentityRoot object on post.
                Write(Html.EditorFor(i => i.IdentityRoot, "B2EIdentity"));

#line default
#line hidden
                EndContext();
                BeginContext(3548, 120, true);
                WriteLiteral("\r\n                </div>\r\n                <div id=\"communication-info-section\" class=\"pi-section\">\r\n                    ");
                EndContext();
                BeginContext(3669, 40, false);
#line 69 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                Write(Html.EditorFor(i => i.CommunicationRoot));

#line default
#line hidden
                EndContext();
                BeginContext(3709, 26, true);
                WriteLiteral("\r\n                </div>\r\n");
                EndContext();
#line 71 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                if (SettingsHelper.Instance.ShowForeignLanguageOnB2E)
                {

#line default
#line hidden
                BeginContext(3826, 105, true);
                WriteLiteral("                    <div id=\"foreign-language-info-section\" class=\"pi-section\">\r\n                        ");
                EndContext();
                BeginContext(3932, 43, false);
#line 73 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                    Write(Html.EditorFor(i => i.ForeignLanguagesRoot));

#line default
#line hidden
                EndContext();
                BeginContext(3975, 30, true);
                WriteLiteral("\r\n                    </div>\r\n");
                EndContext();
#line 75 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                }

#line default
#line hidden
                BeginContext(4024, 89, true);
                WriteLiteral("                <div id=\"passport-info-section\" class=\"pi-section\">\r\n                    ");
                EndContext();
                BeginContext(4114, 50, false);
#line 77 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                Write(Html.EditorFor(i => i.IdentityRoot, "B2EPassport"));

#line default
#line hidden
                EndContext();
                BeginContext(4164, 26, true);
                WriteLiteral("\r\n                </div>\r\n");
                EndContext();
#line 79 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                if (SettingsHelper.Instance.ShowDriversLicenseOnB2E)
                {

#line default
#line hidden
                BeginContext(4280, 104, true);
                WriteLiteral("                    <div id=\"drivers-license-info-section\" class=\"pi-section\">\r\n                        ");
                EndContext();
                BeginContext(4385, 31, false);
#line 81 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                    // Driver's licenses come from a named partial rather than an editor template,
                    // so the partial receives this page's model and view data rather than a
                    // sub-property.
                    Write(Html.Partial("DriversLicenses"));

#line default
#line hidden
                EndContext();
                BeginContext(4416, 30, true);
                WriteLiteral("\r\n                    </div>\r\n");
                EndContext();
#line 83 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                }
            }

#line default
#line hidden
                BeginContext(4480, 81, true);
                WriteLiteral("            <div id=\"position-info-section\" class=\"pi-section\">\r\n                ");
                EndContext();
                BeginContext(4562, 40, false);
#line 86 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
            // Position is shown read-only through DisplayFor, so it posts no input fields for
            // EmployeePosition.
            Write(Html.DisplayFor(i => i.EmployeePosition));

#line default
#line hidden
                EndContext();
                BeginContext(4602, 105, true);
                WriteLiteral("\r\n            </div>\r\n            <div id=\"competence-info-section\" class=\"pi-section\">\r\n                ");
                EndContext();
                BeginContext(4708, 35, false);
#line 89 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
            // Competences are always shown, whatever Model.ShowPersonalInfoOnB2E holds.
            Write(Html.Partial("EmployeeCompetences"));

#line default
#line hidden
                EndContext();
                BeginContext(4743, 22, true);
                WriteLiteral("\r\n            </div>\r\n");
                EndContext();
#line 91 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                if (Model.ShowPersonalInfoOnB2E && SettingsHelper.Instance.ShowStudyOnB2E)
                {

#line default
#line hidden
                BeginContext(4908, 94, true);
                WriteLiteral("                    <div id=\"study-info-section\" class=\"pi-section\">\r\n                        ");
                EndContext();
                BeginContext(5003, 32, false);
#line 93 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                    Write(Html.EditorFor(i => i.StudyRoot));

#line default
#line hidden
                EndContext();
                BeginContext(5035, 30, true);
                WriteLiteral("\r\n                    </div>\r\n");
                EndContext();
#line 95 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                }

#line default
#line hidden
#line 98 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
             if (SettingsHelper.Instance.ShowEmployeeDocumentsOnB2E)
            {

#line default
#line hidden
                BeginContext(5184, 89, true);
                WriteLiteral("                <div id=\"document-info-section\" class=\"pi-section\">\r\n                    ");
                EndContext();
                BeginContext(5274, 33, false);
#line 100 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                Write(Html.Partial("EmployeeDocuments"));

#line default
#line hidden
                EndContext();
                BeginContext(5307, 26, true);
                WriteLiteral("\r\n                </div>\r\n");
                EndContext();
#line 102 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
            }

#line default
#line hidden
#line 105 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
             if (SettingsHelper.Instance.B2EVisibleBankAccountCount > 0)
            {

#line default
#line hidden
                BeginContext(5437, 93, true);
                WriteLiteral("                <div id=\"bank-account-info-section\" class=\"pi-section\">\r\n                    ");
                EndContext();
                BeginContext(5531, 39, false);
#line 107 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                Write(Html.EditorFor(i => i.BankAccountsRoot));

#line default
#line hidden
                EndContext();
                BeginContext(5570, 26, true);
                WriteLiteral("\r\n                </div>\r\n");
                EndContext();
#line 109 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
            }

#line default
#line hidden
#line 110 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
             if (Model.ShowPersonalInfoOnB2E && SettingsHelper.Instance.ShowBodySizesOnB2E)
            {

#line default
#line hidden
                BeginContext(5758, 99, true);
                WriteLiteral("                    <div id=\"body-sizes-info-section\" class=\"pi-section\">\r\n                        ");
                EndContext();
                BeginContext(5858, 36, false);
#line 112 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                    Write(Html.EditorFor(i => i.BodySizesRoot));

#line default
#line hidden
                EndContext();
                BeginContext(5894, 30, true);
                WriteLiteral("\r\n                    </div>\r\n");
                EndContext();
#line 114 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
            }

#line default
#line hidden
                BeginContext(5958, 30, true);
                WriteLiteral("        </div>\r\n    </div>\r\n\r\n");
                EndContext();
#line 120 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                // Footer with cancel and save buttons appears only when personal info is shown and
                // the session view data marks it editable; when the flag is false the page has no
                // save button at all, and the script at 713 also disables the inputs.
                if (Model.ShowPersonalInfoOnB2E && Context.Session.GetViewDataHelper().ViewData.PersonalInformation.IsPersonelInfoEditable)
                {

#line default
#line hidden
                BeginContext(6146, 148, true);
                WriteLiteral("        <div class=\"footer-wrapper\" id=\"personal-info-btn-group\">\r\n            <div class=\"form-group\">\r\n                <div>\r\n                    ");
                EndContext();
                BeginContext(6296, 387, false);
#line 125 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
               // Kendo button with type "button", so clicking it does not submit the form; its
               // click event calls the script function onCancelButtonClick defined in the inline
               // script below, which must keep that exact name.
               Write(Html.Kendo().Button().Name("btn-cancel-edit-personal-info")
                        .HtmlAttributes(new { type = "button", @class = "k-button" })
                        .Content(Localizer.Get(LangResource.Abort))
                        .Events(e =>
                        {
                            e.Click("onCancelButtonClick");
                        })
                );

#line default
#line hidden
                EndContext();
                BeginContext(6684, 90, true);
                WriteLiteral("\r\n                </div>\r\n                <div>\r\n                    <button type=\"submit\"");
                EndContext();
                // Writes a formaction attribute holding one value, the URL of EditPersonalInfo on
                // PersonalInformation; on this submit button it overrides the form's own action,
                // and with formmethod="post" the whole form is posted there.
                BeginWriteAttribute("formaction", " formaction=", 6774, "", 6839, 1);
#line 134 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
WriteAttributeValue("", 6786, Url.Action("EditPersonalInfo", "PersonalInformation"), 6786, 53, false);

#line default
#line hidden
                EndWriteAttribute();
                BeginContext(6839, 46, true);
                WriteLiteral(" formmethod=\"post\" class=\"k-primary k-button\">");
                EndContext();
                BeginContext(6886, 35, false);
#line 134 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                                                                                                                                             Write(Localizer.Get(LangResource.SaveChanges));

#line default
#line hidden
                EndContext();
                BeginContext(6921, 71, true);
                WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n        </div>\r\n");
                EndContext();
#line 137 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                }
            }
            );
            // Helpers for the form are created and added only now, inside the open form scope and
            // before RunAsync, so they apply to the form element whose body was registered at 127.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper = CreateTagHelper<Kendo.Mvc.TagHelpers.ValidatorTagHelper>();
            __tagHelperExecutionContext.Add(__Kendo_Mvc_TagHelpers_ValidatorTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            // IsEnabled is set on the helper and then reported as the "kendo-validator" attribute;
            // both steps come before RunAsync so the helper sees the value when it runs.
            __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled = true;
            __tagHelperExecutionContext.AddTagHelperAttribute("kendo-validator", __Kendo_Mvc_TagHelpers_ValidatorTagHelper.IsEnabled, Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                // Runs the form body lambda from 127 unless a helper already set the content, so
                // every section, menu link and conditional above is evaluated at this point.
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Closes the form scope; after this the page writes plain text again, outside any
            // element.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            EndContext();
            // Inline script: on document ready it enables bootstrap popovers, binds smooth
            // scrolling to menu links and may disable the form. A click scrolls to the target's
            // top minus 182 pixels over 300 ms, e.g. a section at offset 1000 scrolls to 818; an
            // href of "#" scrolls to 0. preventDefault stops the browser's own jump, and the
            // clicked link alone receives the "active" class.
            BeginContext(7006, 825, true);
            WriteLiteral(@"

<script>

    $(document).ready(function () {
        $('[data-toggle=""popover""]').popover();
        initAnchors();
        initForm();
    });

    function initAnchors() {
        // Cache selectors
        menuItems = $("".section-navigation-menu .menu-item"");

        // Bind click handler to menu items
        menuItems.click(function (e) {
            var href = $(this).attr(""href""),
             offsetTop = href === ""#"" ? 0 : $(href).offset().top;
            $('html, body').stop().animate({
                scrollTop: offsetTop - 182
            }, 300);
            e.preventDefault();
            menuItems.removeClass(""active"");
            menuItems.filter(""[href='"" + href + ""']"")
                .addClass(""active"");
        });
    }

    function initForm() {
        if ('");
            EndContext();
            BeginContext(7832, 87, false);
#line 176 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
            // The C# bool is written into a quoted JavaScript string, where it reads "True" or
            // "False"; only "False" matches the comparison, so a non-editable record calls
            // disableForm, which adds the disabled property and k-state-disabled class to
            // .control-form inputs inside every .pi-section.
            Write(Context.Session.GetViewDataHelper().ViewData.PersonalInformation.IsPersonelInfoEditable);

#line default
#line hidden
            EndContext();
            BeginContext(7919, 331, true);
            WriteLiteral(@"' == 'False')
            disableForm();
    }

    function disableForm() {
        $("".pi-section .control-form"").prop(""disabled"", true).addClass(""k-state-disabled"");
        $("".pi-section .control-form > span"").addClass(""k-state-disabled"");
    }

    function onCancelButtonClick() {
        window.location.href = """);
            EndContext();
            BeginContext(8251, 53, false);
#line 186 "D:\devuser\obrevio\ObreVio\ObreVio.Views\Views\PersonalInformation\EditPersonalInfo.cshtml"
                           // The cancel handler navigates to the same EditPersonalInfo URL the
                           // save button posts to, but as a plain page load, so edits not yet
                           // saved are discarded.
                           Write(Url.Action("EditPersonalInfo", "PersonalInformation"));

#line default
#line hidden
            EndContext();
            BeginContext(8304, 24, true);
            WriteLiteral("\";\r\n    }\r\n\r\n</script>\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with RazorInject are filled by the view activator before ExecuteAsync
        /// runs; Localizer supplies every label and button text through Localizer.Get with a
        /// LangResource key.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds the save action's formaction and the cancel redirect, both for
        /// EditPersonalInfo on PersonalInformation.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to PersonalInformationRootDTO so the expression lambdas in HiddenFor,
        /// EditorFor and DisplayFor are checked against the model's properties.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ObreVio.Objects.Domain.B2E.PersonalInformationRootDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
