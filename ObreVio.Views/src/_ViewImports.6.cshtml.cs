namespace AspNetCore
{
    #line 1 "C:\Workspace\HR\ObreVio.B2E.UI\Views\_ViewImports.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
}
