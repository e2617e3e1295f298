using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace ASP
{
    /// <summary>The HR portal's layout (~/Views/Shared/_Layout.cshtml): the page frame with the left menu.</summary>
    public class _Views_Shared__Layout_cshtml : WebViewPage<object>
    {
        public override void Execute()
        {
            WriteLiteral("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\" />\r\n<title>HR</title>\r\n</head>\r\n<body>\r\n<div id=\"leftmenu\">");
            Html.RenderPartial("_MenuHR");
            WriteLiteral("</div>\r\n<div id=\"content\"></div>\r\n</body>\r\n</html>\r\n");
        }
    }
}
