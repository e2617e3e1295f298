/*
 * Renders the editor for a PerRequestFormSummaryDTO as one Kendo tab strip with seven tabs, each
 * showing a localized label and a partial view. Five tabs pass the whole model to their partial,
 * while the foreign-language and work-experience tabs pass only Model.LanguageList and
 * Model.WorkExperienceList. Each tab body is a deferred template that redirects page output into
 * the tab strip's own writer while it runs, then restores the page writer. The injected Localizer
 * and Html properties must be set before ExecuteAsync runs, because every label and every partial
 * depends on them.
 */
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.UI;
#line 1 "/Views/Shared/EditorTemplates/PerRequestFormSummaryDTO.cshtml"
    using System.Web;
    
#line default
#line hidden
#line 2 "/Views/Shared/EditorTemplates/PerRequestFormSummaryDTO.cshtml"
    using Kendo.Mvc.UI.Fluent;
    
#line default
#line hidden
#line 3 "/Views/Shared/EditorTemplates/PerRequestFormSummaryDTO.cshtml"
    using ObreVio.Objects.Domain.Recruitment;
    
#line default
#line hidden
#line 4 "/Views/Shared/EditorTemplates/PerRequestFormSummaryDTO.cshtml"
    
#line default
#line hidden
#line 5 "/Views/Shared/EditorTemplates/PerRequestFormSummaryDTO.cshtml"
    
#line default
#line hidden
    /// <summary>
    /// Each attribute pairs a SHA256 hash with a view path, one for this editor template and one
    /// for the shared imports file it draws its usings from.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"c3dadee1de57f2d45e32407f6cd16da297597727084d7a1a845f79889fb81586", @"/Views/Shared/EditorTemplates/PerRequestFormSummaryDTO.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Shared_EditorTemplates_PerRequestFormSummaryDTO : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ObreVio.Objects.Domain.Recruitment.PerRequestFormSummaryDTO>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Declared async to fit the RazorPage contract even though nothing in the body awaits,
        /// which is why the async-without-await warning is suppressed around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 7 "/Views/Shared/EditorTemplates/PerRequestFormSummaryDTO.cshtml"


            // An empty Layout means the tab strip is written on its own, with no surrounding
            // layout page, so it can sit inside whatever form embeds this editor.
            Layout = string.Empty;

#line default
#line hidden
            // BeginContext takes a position, a length and a literal flag for the span of template
            // text being written; each call is closed by the EndContext that follows it.
            BeginContext(111, 4, true);
            WriteLiteral("\r\n\r\n");
            EndContext();
            // This span covers the whole tab strip expression, so it stays open until the
            // EndContext after the strip is written, at the end of the method.
            BeginContext(117, 2421, false);
            // The widget is built fluently and written once; Animation(false) makes tab switches
            // show content at once, and SelectedIndex(0) opens the first tab added, General info,
            // on load.
            Write(
                Html.Kendo().TabStrip()
                .Name("PerRequestTabstrip")
                .Animation(false)
                .Items(
                    tabstrip =>
                    {
                        // Tabs appear in the order they are added, so this General info tab is
                        // index 0, Position is 1, and the last, Working experience, is 6;
                        // reordering these calls changes which tab SelectedIndex(0) opens.
                        tabstrip.Add()
                            .Text(Localizer.Get("GeneralInfo"))
                            .Content(
                              item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
                              {
                                  // Pushing the template writer sends the WriteLiteral and Write
                                  // calls below into the tab's content instead of the page body;
                                  // without it the partial would render outside the tab strip.
                                  PushWriter(__razor_template_writer);
                                  BeginContext(465, 42, true);
                                  WriteLiteral("\r\n                                        ");
                                  EndContext();
                                  BeginContext(508, 93, false);
                                  // The partial receives the full DTO, so it can read any part of
                                  // the model and its fields bind under the same model as the rest
                                  // of the form.
                                  Write(Html.Partial("~/Views/Shared/EditorTemplates/PerRequestFormGeneralInformation.cshtml", Model));
                                  EndContext();
                                  BeginContext(601, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  // Must pair with the PushWriter above; if it were skipped,
                                  // everything the page writes afterwards would keep going into
                                  // this tab's writer.
                                  PopWriter();
                              })
                      );
                        // Same push, write, pop pattern as the first tab; only the label key and
                        // the partial path differ.
                        tabstrip.Add()
                            .Text(Localizer.Get("Position"))
                            .Content(
                              item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
                              {
                                  PushWriter(__razor_template_writer);
                                  BeginContext(785, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  BeginContext(824, 83, false);
                                  Write(Html.Partial("~/Views/Shared/EditorTemplates/PerRequestFormPosition.cshtml", Model));
                                  EndContext();
                                  BeginContext(907, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  PopWriter();
                              })
                      );
                        // The label key is passed exactly as spelled, so it has to match the entry
                        // in the localization resources character for character.
                        tabstrip.Add()
                            .Text(Localizer.Get("Spesifications"))
                            .Content(
                              item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
                              {
                                  PushWriter(__razor_template_writer);
                                  BeginContext(1097, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  BeginContext(1136, 85, false);
                                  // The Specifications tab renders the properties partial with the
                                  // whole DTO.
                                  Write(Html.Partial("~/Views/Shared/EditorTemplates/PerRequestFormProperties.cshtml", Model));
                                  EndContext();
                                  BeginContext(1221, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  PopWriter();
                              })
                      ); tabstrip.Add()
                            .Text(Localizer.Get("OrganisationInfo"))
                            .Content(
                              item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
                              {
                                  PushWriter(__razor_template_writer);
                                  BeginContext(1413, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  BeginContext(1452, 82, false);
                                  // The organisation tab is added in the same statement as the end
                                  // of the previous tab, but it is still a separate Add call and
                                  // keeps its place in the order, index 3.
                                  Write(Html.Partial("~/Views/Shared/EditorTemplates/PerRequestFormOrgInfo.cshtml", Model));
                                  EndContext();
                                  BeginContext(1534, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  PopWriter();
                              })
                      );
                        tabstrip.Add()
                            .Text(Localizer.Get("Education"))
                            .Content(
                              item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
                              {
                                  PushWriter(__razor_template_writer);
                                  BeginContext(1737, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  BeginContext(1776, 84, false);
                                  // Education also takes the full model, unlike the two list-based
                                  // tabs that follow.
                                  Write(Html.Partial("~/Views/Shared/EditorTemplates/PerRequestFormEducation.cshtml", Model));
                                  EndContext();
                                  BeginContext(1860, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  PopWriter();
                              })
                      );
                        // From this tab on, the partial gets a collection instead of the DTO, so
                        // that partial's model type must match the type of LanguageList.
                        tabstrip.Add().Text(Localizer.Get("ForeignLanguage"))
                            .Content(
                                item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
                                {
                                    PushWriter(__razor_template_writer);
                                    BeginContext(2051, 38, true);
                                    WriteLiteral("\r\n                                    ");
                                    EndContext();
                                    BeginContext(2090, 100, false);
                                    // Only the language list reaches this partial, so it cannot
                                    // see any other field of the DTO through its Model.
                                    Write(Html.Partial("~/Views/Shared/EditorTemplates/PerRequestFormLanguageInfo.cshtml", Model.LanguageList));
                                    EndContext();
                                    BeginContext(2190, 38, true);
                                    WriteLiteral("\r\n                                    ");
                                    EndContext();
                                    PopWriter();
                                })
                        );
                        tabstrip.Add()
                            .Text(Localizer.Get("WorkingExperience"))
                            .Content(
                              item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async (__razor_template_writer) =>
                              {
                                  PushWriter(__razor_template_writer);
                                  BeginContext(2383, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  BeginContext(2422, 108, false);
                                  // The work-experience partial likewise gets only
                                  // WorkExperienceList as its model; it is the last tab added,
                                  // index 6.
                                  Write(Html.Partial("~/Views/Shared/EditorTemplates/PerRequestFormWorkExperience.cshtml", Model.WorkExperienceList));
                                  EndContext();
                                  BeginContext(2530, 38, true);
                                  WriteLiteral("\r\n                                    ");
                                  EndContext();
                                  PopWriter();
                              })
                      );
                    }
                ).SelectedIndex(0)
            );
            // Closes the span opened before the tab strip, after the whole widget and all of its
            // tab templates have been written.
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with RazorInject are filled by the view activator before ExecuteAsync;
        /// Localizer supplies every tab label through Get with a resource key.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to the DTO, so the Kendo builder and every Partial call run with this
        /// page's ViewData and the PerRequestFormSummaryDTO model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ObreVio.Objects.Domain.Recruitment.PerRequestFormSummaryDTO> Html { get; private set; }
    }
}
#pragma warning restore 1591
