/*
 * Writes the HTML for six sidebar navigation entries of a shared page layout, one entry per
 * method. Each entry is an icon element carrying tooltip data attributes and a title-holder
 * attribute, followed by a span that shows the same localized label. Each method writes to the
 * page output in a fixed order: literal markup, then the attribute is opened, its value written
 * and the attribute closed, then the label text and the closing tag. Every write sits between
 * BeginContext and EndContext, which pass a source offset, a length and whether the content is
 * literal. Within one method these offsets follow on from each other. None of the methods awaits
 * anything, so each one runs to completion synchronously.
 */
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"597f6aaad4725eb64e0f96303f3aeaf879bfb66e188fe470234cfb036f0f8482", @"/Views/Shared/_Layout.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public partial class Views_Shared__Layout : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the home page entry, using the "HomePage" key for both the tooltip attribute and
        /// the visible label.
        /// </summary>
        public async Task Inner_3_497()
        {
            BeginContext(18062, 134, true);
            WriteLiteral("\r\n            <i class=\"logo-layout-dashboard\" data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"right\" data-trigger=\"hover\"");
            EndContext();
            // The offsets chain together: the literal starts at 18062 and is 134 long, so it ends
            // at 18196, where the attribute prefix begins. The prefix is 15 characters, so the
            // value starts at 18211, and its length of 33 ends it at 18244, the suffix offset.
            BeginWriteAttribute("title-holder", " title-holder=\"", 18196, "\"", 18244, 1);
#line 53 "/Views/Shared/_Layout.cshtml"
// The final false marks the value as non-literal, so the localized string is HTML-encoded when it
// is written.
WriteAttributeValue("", 18211, Localizer.Get("HomePage"), 18211, 33, false);

#line default
#line hidden
            // Writes the closing quote; it must come after the single declared value so the
            // attribute stays well formed.
            EndWriteAttribute();
            // Starts at 18245, one past the closing quote at 18244; the 12 characters close the
            // icon element and open the label span.
            BeginContext(18245, 12, true);
            WriteLiteral("></i> <span>");
            EndContext();
            BeginContext(18258, 32, false);
#line 53 "/Views/Shared/_Layout.cshtml"
                                                                                                                               // Unlike WriteLiteral, Write HTML-encodes the string
                                                                                                                               // before emitting it.
                                                                                                                               Write(Localizer.Get("HomePage"));

#line default
#line hidden
            EndContext();
            BeginContext(18290, 17, true);
            // The trailing line break and spaces set the indentation of whatever markup follows
            // this entry.
            WriteLiteral("</span>\r\n        ");
            EndContext();
        }

        /// <summary>
        /// Writes the leaves entry in the same sequence as Inner_3_497, with its own icon class,
        /// the "Leaves" key and wider indentation.
        /// </summary>
        public async Task Inner_21_497()
        {
            BeginContext(18567, 115, true);
            WriteLiteral("\r\n                <i class=\"logo-plane-take-off\" data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"right\"");
            EndContext();
            // The prefix offset 18682 plus its 15 characters gives the value offset 18697; a
            // length of 31 ends the value at the suffix offset 18728.
            BeginWriteAttribute("title-holder", " title-holder=\"", 18682, "\"", 18728, 1);
#line 97 "/Views/Shared/_Layout.cshtml"
WriteAttributeValue("", 18697, Localizer.Get("Leaves"), 18697, 31, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(18729, 12, true);
            WriteLiteral("></i> <span>");
            EndContext();
            BeginContext(18742, 30, false);
#line 97 "/Views/Shared/_Layout.cshtml"
                                                                                                                          Write(Localizer.Get("Leaves"));

#line default
#line hidden
            EndContext();
            BeginContext(18772, 21, true);
            WriteLiteral("</span>\r\n            ");
            EndContext();
        }

        /// <summary>
        /// Writes the finance entry from the "Finance" key, using the same pattern and indentation
        /// as the leaves entry.
        /// </summary>
        public async Task Inner_31_497()
        {
            BeginContext(19071, 117, true);
            WriteLiteral("\r\n                <i class=\"logo-accounting-bills\" data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"right\"");
            EndContext();
            BeginWriteAttribute("title-holder", " title-holder=\"", 19188, "\"", 19235, 1);
#line 101 "/Views/Shared/_Layout.cshtml"
WriteAttributeValue("", 19203, Localizer.Get("Finance"), 19203, 32, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(19236, 12, true);
            WriteLiteral("></i> <span>");
            EndContext();
            BeginContext(19249, 31, false);
#line 101 "/Views/Shared/_Layout.cshtml"
                                                                                                                          Write(Localizer.Get("Finance"));

#line default
#line hidden
            EndContext();
            BeginContext(19280, 21, true);
            WriteLiteral("</span>\r\n            ");
            EndContext();
        }

        /// <summary>
        /// Writes the performance entry from the "Performance" key. Its 119-character literal runs
        /// from 19595 to 19714, where the attribute starts.
        /// </summary>
        public async Task Inner_39_497()
        {
            BeginContext(19595, 119, true);
            WriteLiteral("\r\n                <i class=\"logo-graph-stats-ascend\" data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"right\"");
            EndContext();
            BeginWriteAttribute("title-holder", " title-holder=\"", 19714, "\"", 19765, 1);
#line 105 "/Views/Shared/_Layout.cshtml"
WriteAttributeValue("", 19729, Localizer.Get("Performance"), 19729, 36, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(19766, 12, true);
            WriteLiteral("></i> <span>");
            EndContext();
            BeginContext(19779, 35, false);
#line 105 "/Views/Shared/_Layout.cshtml"
                                                                                                                             Write(Localizer.Get("Performance"));

#line default
#line hidden
            EndContext();
            BeginContext(19814, 21, true);
            WriteLiteral("</span>\r\n            ");
            EndContext();
        }

        /// <summary>
        /// Writes the education entry from the "Education" key. Its offsets follow the same chain:
        /// 20236 plus 15 gives 20251, and 20251 plus 34 gives 20285.
        /// </summary>
        public async Task Inner_47_497()
        {
            BeginContext(20121, 115, true);
            WriteLiteral("\r\n                <i class=\"logo-book-flip-page\" data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"right\"");
            EndContext();
            BeginWriteAttribute("title-holder", " title-holder=\"", 20236, "\"", 20285, 1);
#line 134 "/Views/Shared/_Layout.cshtml"
WriteAttributeValue("", 20251, Localizer.Get("Education"), 20251, 34, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(20286, 12, true);
            WriteLiteral("></i> <span>");
            EndContext();
            BeginContext(20299, 33, false);
#line 134 "/Views/Shared/_Layout.cshtml"
                                                                                                                          Write(Localizer.Get("Education"));

#line default
#line hidden
            EndContext();
            BeginContext(20332, 21, true);
            WriteLiteral("</span>\r\n            ");
            EndContext();
        }

        /// <summary>
        /// Writes the personal information entry. It uses the shallower indentation of Inner_3_497
        /// and the same 17-character closing literal.
        /// </summary>
        public async Task Inner_51_497()
        {
            BeginContext(20572, 124, true);
            WriteLiteral("\r\n            <i class=\"logo-single-man-circle-alternate\" data-toggle=\"tooltip\" data-container=\"body\" data-placement=\"right\"");
            EndContext();
            BeginWriteAttribute("title-holder", " title-holder=\"", 20696, "\"", 20755, 1);
#line 138 "/Views/Shared/_Layout.cshtml"
// The 44-character value, from 20711 to 20755, is the longest of the six because the
// "PersonalInformation" key is the longest.
WriteAttributeValue("", 20711, Localizer.Get("PersonalInformation"), 20711, 44, false);

#line default
#line hidden
            EndWriteAttribute();
            BeginContext(20756, 12, true);
            WriteLiteral("></i> <span>");
            EndContext();
            BeginContext(20769, 43, false);
#line 138 "/Views/Shared/_Layout.cshtml"
                                                                                                                                       Write(Localizer.Get("PersonalInformation"));

#line default
#line hidden
            EndContext();
            BeginContext(20812, 17, true);
            WriteLiteral("</span>\r\n        ");
            EndContext();
        }
        #pragma warning restore 1998
    }
}
