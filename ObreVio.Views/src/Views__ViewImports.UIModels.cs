#pragma checksum "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb"
namespace AspNetCore
{
    #line hidden
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 2 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#line 3 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#line 4 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 5 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 6 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 7 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#line 8 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 9 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"
using ObreVio.Objects;

#line default
#line hidden
#line 10 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 11 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 12 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 13 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 14 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 15 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 16 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"
using ObreVio.Objects.Enums;

#line default
#line hidden
#line 17 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 18 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 19 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 20 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 21 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 22 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 23 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 24 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 25 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 26 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 27 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Helpers;

#line default
#line hidden
#line 28 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 29 "C:\Project\OBREVIO\OBREVIO\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.Models;

#line default
#line hidden
    /// <summary>
    /// Razor hosting matches this SHA256 and path against /Views/_ViewImports.cshtml. Every view
    /// page carries the same pair, as Views_Leave_MyTeam below does, so editing the imports changes
    /// a checksum that all pages must agree on. The class renders nothing. Its only effect is the
    /// set of usings above, which every page under /Views shares, including
    /// ObreVio.Objects.Models.Payrolss spelled as it stands. Adding a namespace here makes it
    /// visible to all those pages at once. Removing one can break any of them, not just the page
    /// that seems to use it.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views__ViewImports : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        public override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
#pragma warning restore 1591
