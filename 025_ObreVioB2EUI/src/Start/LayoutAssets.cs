using System.Collections.Generic;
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
        public const string Head =
            "<link rel=\"stylesheet\" href=\"/lib/kendo-ui-core/css/web/kendo.common.min.css\" />\r\n" +
            "<link rel=\"stylesheet\" href=\"/lib/kendo-ui-core/css/web/kendo.default.min.css\" />\r\n" +
            "<link rel=\"stylesheet\" href=\"/css/site.css\" />\r\n" +
            "<script src=\"/lib/jquery/dist/jquery.min.js\"></script>\r\n" +
            "<script src=\"/lib/kendo-ui-core/js/kendo.ui.core.min.js\"></script>\r\n" +
            "<script src=\"/js/kendo-standin.js\"></script>\r\n" +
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
