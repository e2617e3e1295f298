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
    using ObreVio.Auth.Constants;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Lib.Files;
    using ObreVio.Lib.MessageHandler;
    using ObreVio.MessageHandler;
    using ObreVio.Objects.Core;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.B2E;
    using ObreVio.Objects.Domain.Common;
    using ObreVio.Objects.Domain.Geographical;
    using ObreVio.Objects.Domain.Request;
    using ObreVio.Objects.Domain.Request.Performance;
    using ObreVio.Objects.Domain.Request.Share;
    using ObreVio.Objects.Domain.Response;
    using ObreVio.Objects.Enums.Common;
    using ObreVio.Objects.Enums.Performance;
    using ObreVio.Service.Client;
    using ObreVio.Service.Common;
    using ObreVio.Service.Interface;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using ObreVio.Web.Services;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Mvc.Routing;
    using Microsoft.Extensions.Caching.Memory;
    using ObreVio.Service.Client.Performance;
    using ObreVio.Resources;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.Lib.Extensions;
    using ObreVio.Constants;
    using ObreVio.Lib.DataExport;
    using ObreVio.Lib;
    using ObreVio.Objects.Domain.B2E.Included;
    using ObreVio.Objects.Domain.Included;
    using Newtonsoft.Json;
    using ObreVio;
    using ObreVio.Service.Client.Transaction;
    using ObreVio.Lib.Clients;
    #nullable restore
    #line 2 "/Views/_ViewImports.cshtml"
  
    using ObreVio.Ribbon.UI.Controllers;
    using ObreVio.Web.Controllers;
    using ObreVio.Models;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using Microsoft.Extensions.Configuration;
    using ObreVio.Ribbon.UI;
    using ObreVio.Ribbon.UI.Libraries;
    using Kendo.Mvc.UI;
    using Newtonsoft.Json.Linq;
    using Kendo.Mvc.UI.Fluent;
    using Kendo.Mvc.Extensions;
    using ObreVio.Ribbon.UI.Libraries.Connector;
    using Microsoft.AspNetCore.Http.Extensions;
    using ObreVio.Objects.Domain;
    using ObreVio.Objects.Domain.Dynamic;
    using ObreVio.Objects.Core;
    using ObreVio.Service.Client.Transaction;
    using Microsoft.AspNetCore.Mvc.Filters;
    using ObreVio.Objects.Enums.Common;
    using ObreVio.Resources;
    using ObreVio.Objects.Domain.Response;
    using ObreVio.Objects.Common;
    using ObreVio.Lib.Files;
    using ObreVio.Auth.Constants;
    using ObreVio.Objects.Domain.Common;
    using ObreVio.Lib.Service;
    using Microsoft.AspNetCore.Http;
    using ObreVio.Ribbon.UI.Libraries.DataExport;
    using ObreVio.Lib.Extensions;
    using ObreVio.Service.Interface;
    using ObreVio.Constants;
    using ObreVio.Objects.Domain.Transaction;
    using ObreVio.B2E.UI.Fluent;
    using ObreVio.B2E.UI.Extensions;
    using ObreVio.Objects.Enums.Performance;
    using ObreVio.Service.Client.Performance;
    using ObreVio.B2E.UI.Fluent.Composite;
    using ObreVio.B2E.UI.Fluent.Composite.Multilingual;
    using ObreVio.B2E.UI.Fluent.Composite.RecommendOnboarding;
    using ObreVio.Web.TransactionItemCheckServices;
    using ObreVio.Service.Client.B2E;

#line default
#line hidden
}
#pragma warning restore 1591
