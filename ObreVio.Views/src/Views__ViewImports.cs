/*
 * Declares an MVC Razor page bound to /Views/_ViewImports.cshtml that carries that file's
 * namespace imports and renders nothing itself. The using directives sit inside the namespace
 * block, so they apply only to code in this block, and a namespace listed more than once adds
 * nothing new. Each #line directive ties the next lines to the named line of the .cshtml file, so
 * errors and debugging point there. #line default ends that mapping, and #line hidden keeps the
 * lines in between out of the debugger's stepping. Mapped blocks with no using in them add no
 * imports.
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
    using ObreVio.Lib.Helpers;
    using ObreVio.B2E.UI.Extensions;
    #line 2 "../../Views/_ViewImports.cshtml"
    using ObreVio;
    
    #line default
    #line hidden
    #line 3 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 4 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 5 "../../Views/_ViewImports.cshtml"
    #line default
    #line hidden
    #line 7 "../../Views/_ViewImports.cshtml"
    using ObreVio.Lib.Helpers;
    
    #line default
    #line hidden
    #line 8 "../../Views/_ViewImports.cshtml"
    using Microsoft.Extensions.Options;
    
    #line default
    #line hidden
    #line 9 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 10 "../../Views/_ViewImports.cshtml"
    using System.Net.Mail;
    
    #line default
    #line hidden
    #line 12 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client.Api;
    
    #line default
    #line hidden
    #line 13 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client.Model;
    
    #line default
    #line hidden
    #line 14 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client;
    
    #line default
    #line hidden
    #line 15 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Screen;
    
    #line default
    #line hidden
    #line 16 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 17 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain;
    
    #line default
    #line hidden
    #line 18 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client.Client;
    
    #line default
    #line hidden
    #line 19 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 20 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 21 "../../Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    #line 22 "../../Views/_ViewImports.cshtml"
    using System.Security.Claims;
    
    #line default
    #line hidden
    #line 23 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Enums;
    
    #line default
    #line hidden
    #line 24 "../../Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI;
    
    #line default
    #line hidden
    #line 25 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Leaving;
    
    #line default
    #line hidden
    #line 26 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.TrainingProgram;
    
    #line default
    #line hidden
    #line 27 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Salary;
    
    #line default
    #line hidden
    #line 28 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 29 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 30 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 31 "../../Views/_ViewImports.cshtml"
    using System.Threading.Tasks;
    
    #line default
    #line hidden
    #line 32 "../../Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc;
    
    #line default
    #line hidden
    #line 33 "../../Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;
    
    #line default
    #line hidden
    #line 34 "../../Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    #line default
    #line hidden
    #line 35 "../../Views/_ViewImports.cshtml"
    using ObreVio.Lib.Helpers;
    
    #line default
    #line hidden
    #line 36 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 37 "../../Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.UI;
    
    #line default
    #line hidden
    #line 38 "../../Views/_ViewImports.cshtml"
    using Kendo.Mvc;
    
    #line default
    #line hidden
    #line 39 "../../Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI;
    
    #line default
    #line hidden
    #line 40 "../../Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI.Fluent;
    
    #line default
    #line hidden
    #line 41 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 42 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client.Model;
    
    #line default
    #line hidden
    #line 43 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client.Api;
    
    #line default
    #line hidden
    #line 44 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client;
    
    #line default
    #line hidden
    #line 45 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 46 "../../Views/_ViewImports.cshtml"
    using Microsoft.Extensions.Localization;
    
    #line default
    #line hidden
    #line 47 "../../Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.CustomLocalizationServices;
    
    #line default
    #line hidden
    #line 48 "../../Views/_ViewImports.cshtml"
    using ObreVio.B2E.UI.Extensions;
    
    #line default
    #line hidden
    #line 49 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Screen;
    
    #line default
    #line hidden
    #line 50 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Screen.MedicalApp;
    
    #line default
    #line hidden
    #line 51 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 52 "../../Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI.Fluent;
    
    #line default
    #line hidden
    #line 53 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 54 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client.Model;
    
    #line default
    #line hidden
    #line 55 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client.Api;
    
    #line default
    #line hidden
    #line 56 "../../Views/_ViewImports.cshtml"
    using ObreVio.Service.Client;
    
    #line default
    #line hidden
    #line 57 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 58 "../../Views/_ViewImports.cshtml"
    using Microsoft.Extensions.Localization;
    
    #line default
    #line hidden
    #line 59 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain;
    
    #line default
    #line hidden
    #line 60 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects;
    
    #line default
    #line hidden
    #line 61 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 62 "../../Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 63 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Domain.Education;
    
    #line default
    #line hidden
    #line 64 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Screen.Screen;
    
    #line default
    #line hidden
    #line 65 "../../Views/_ViewImports.cshtml"
    using ObreVio.Objects.Screen.EducationEmployee;
    
    #line default
    #line hidden
    #line 66 "../../Views/_ViewImports.cshtml"
    using Kendo.Mvc.UI;
    
    #line default
    #line hidden
    /// <summary>
    /// This hash is the same one recorded on the MyEducationRequests view, because every view below
    /// this folder is tied to the same _ViewImports content. Any edit here changes this hash for
    /// all of them at once.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views__ViewImports : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
