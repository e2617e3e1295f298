#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden

    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.Localization;
    using Microsoft.AspNetCore.Html;

    using System.Security.Claims;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.B2E;
    using ObreVio.Objects.Domain.Common;
    using ObreVio.Objects.Domain.Geographical;
    using ObreVio.Objects.Enums.Performance;
    using ObreVio.Service.Client;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Mvc.Routing;
    using Microsoft.Extensions.Caching.Memory;
    using ObreVio.Resources;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.Lib.Extensions;
    using ObreVio.Lib;
    using Newtonsoft.Json;
    using ObreVio;
    #nullable restore
    #line 2 "/Views/_ViewImports.cshtml"
  
    using Microsoft.AspNetCore.Mvc.Rendering;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using Microsoft.Extensions.Configuration;
    using Kendo.Mvc.UI;
    using Newtonsoft.Json.Linq;
    using Kendo.Mvc.UI.Fluent;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Http.Extensions;
    using ObreVio.Objects.Domain;
    using Microsoft.AspNetCore.Mvc.Filters;
    using ObreVio.Resources;
    using ObreVio.Objects.Domain.Common;
    using Microsoft.AspNetCore.Http;
    using ObreVio.Lib.Extensions;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Enums.Performance;

#line default
#line hidden
}
#pragma warning restore 1591
