using System.Collections.Generic;
using System.Globalization;
using System.Net;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using ObreVio.B2E.UI.Extensions;
using ObreVio.Objects.Domain.General;

namespace ObreVio.B2E.UI
{
    /// <summary>What the layouts put on every page: the styles and scripts, and the notices of the last action.</summary>
    public static class LayoutAssets
    {
        static readonly string Libraries =
            "<link rel=\"stylesheet\" href=\"/lib/bootstrap/dist/css/bootstrap.min.css\" />\r\n" +
            "<link rel=\"stylesheet\" href=\"/lib/kendo-theme-default/dist/all.css\" />\r\n" +
            "<link rel=\"stylesheet\" href=\"/lib/slider-pro/dist/css/slider-pro.min.css\" />\r\n" +
            "<link rel=\"stylesheet\" href=\"/css/site.css\" />\r\n" +
            "<script src=\"/lib/jquery/dist/jquery.min.js\"></script>\r\n" +
            "<script src=\"/lib/bootstrap/dist/js/bootstrap.bundle.min.js\"></script>\r\n" +
            "<script src=\"/lib/kendo-ui/js/kendo.all.min.js\"></script>\r\n" +
            "<script src=\"/lib/kendo-ui/js/kendo.aspnetmvc.min.js\"></script>\r\n" +
            "<script src=\"/lib/orgchart/orgchart.js\"></script>\r\n" +
            "<script src=\"/lib/cropit/dist/jquery.cropit.js\"></script>\r\n" +
            "<script src=\"/lib/slider-pro/dist/js/jquery.sliderPro.min.js\"></script>\r\n";

        /// <summary>The libraries, kendo's culture of the request (dates and numbers as the server binds them) and the site script.</summary>
        public static string Head => Libraries +
            "<script src=\"/lib/kendo-ui/js/cultures/kendo.culture." + CultureInfo.CurrentCulture.Name + ".min.js\"></script>\r\n" +
            "<script>kendo.culture(\"" + CultureInfo.CurrentCulture.Name + "\");</script>\r\n" +
            "<script src=\"/js/site.js\"></script>\r\n";

        /// <summary>The notices that the controller kept in TempData ("Notifications"), one box each.</summary>
        public static IHtmlContent Notifications(ViewContext context)
        {
            var notifications = context.TempData.Get<List<NotificationDTO>>("Notifications");
            var html = new HtmlContentBuilder();
            if (notifications == null) return html;
            foreach (var notification in notifications)
            {
                html.AppendHtml("<div class=\"notification notification-" + WebUtility.HtmlEncode(notification.Type) + "\">"
                                + WebUtility.HtmlEncode(notification.Message) + "</div>\r\n");
            }
            return html;
        }
    }
}
