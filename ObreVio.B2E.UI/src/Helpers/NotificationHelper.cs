/*
 * Finds which notification types belong to a module tab by reading the redirect attributes on
 * NotificationTypeEnum members, and returns their numeric values.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Enums.Notification;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ObreVio.B2E.UI.Helpers
{
    public static class NotificationHelper
    {
        public static List<int> DetermineNotificationTypesByTab(ModuleEnum module, int tabId)
        {
            var moduleType = typeof(NotificationTypeEnum);
            var notificationTypesByTab = new List<int>();

            // A member qualifies when any one of its NotificationRedirectInfo attributes matches
            // both the module and the tab index. Members without the attribute are skipped, and if
            // nothing matches the list comes back empty.
            var typeInfos =
                from FieldInfo fieldInfo in moduleType.GetFields()
                where fieldInfo.GetAttributes<NotificationRedirectInfoAttribute>(false).Any(x => (x.Module == module) && (x.SelectedTabIndex == tabId))
                select fieldInfo;

            foreach (FieldInfo fieldInfo in typeInfos)
            {
                // Parses the member name back into the enum so that its underlying integer can be
                // collected.
                var enumObj = (NotificationTypeEnum)Enum.Parse(typeof(NotificationTypeEnum), fieldInfo.Name);
                notificationTypesByTab.Add((int)enumObj);
            }

            return notificationTypesByTab;
        }
    }
}
