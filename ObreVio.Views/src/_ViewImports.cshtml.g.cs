#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 2 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 3 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Hosting;

#line default
#line hidden
#line 4 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 5 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Features;

#line default
#line hidden
#line 6 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Razor;

#line default
#line hidden
#line 7 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Razor;

#line default
#line hidden
#line 8 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using System.Security.Principal;

#line default
#line hidden
#line 9 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Abstractions;

#line default
#line hidden
#line 10 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 11 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#line 12 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#line 13 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 14 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 15 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 17 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI.Fluent;

#line default
#line hidden
#line 18 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Kendo.Mvc.UI;

#line default
#line hidden
#line 19 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using System.Security.Claims;

#line default
#line hidden
#line 20 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Newtonsoft.Json;

#line default
#line hidden
#line 21 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 22 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Resources;

#line default
#line hidden
#line 23 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Lib;

#line default
#line hidden
#line 24 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 25 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using System.Net.Http;

#line default
#line hidden
#line 26 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 27 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 28 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects;

#line default
#line hidden
#line 29 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Service.Client;

#line default
#line hidden
#line 30 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 31 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 32 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 33 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Base;

#line default
#line hidden
#line 34 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain;

#line default
#line hidden
#line 35 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 36 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 37 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Common;

#line default
#line hidden
#line 38 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 39 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 40 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 41 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 42 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 43 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 44 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 45 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 46 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 47 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 48 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 49 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 50 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 51 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 52 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 53 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 54 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 55 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 56 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 57 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 58 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 59 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 60 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 61 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 62 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 63 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 64 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 65 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 66 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 67 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 68 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 69 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 70 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 71 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 72 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 73 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 74 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 75 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.Objects.Domain.Recruitment;

#line default
#line hidden
#line 76 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 77 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 78 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 79 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 80 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 81 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 82 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 83 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 84 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 85 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 86 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 87 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 88 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 89 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 90 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using ObreVio.B2E.UI.CustomLocalizationServices;

#line default
#line hidden
#line 91 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using AspNetCore;

#line default
#line hidden
#line 92 "E:\Logo-Human-Resources-Project\BrareLia\ObreVio.Views\Views\_ViewImports.cshtml"
using Microsoft.Extensions.Localization;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views__ViewImports : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
