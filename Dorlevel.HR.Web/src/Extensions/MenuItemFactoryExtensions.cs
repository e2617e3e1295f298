using System;
using System.Linq;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Web.Configuration;
using Telerik.Web.Mvc.UI;

namespace Dorlevel.HR.Web.Extensions
{
    /// <summary>The rights a menu entry is checked against.</summary>
    public enum OperationType
    {
        View,
        Add,
        Update
    }

    public static class MenuItemFactoryExtensions
    {
        /// <summary>
        /// Adds a menu entry that shows only when the signed-in user holds the operation right on the module's
        /// item (an admin holds every right) and the licence passed in holds.
        /// </summary>
        public static MenuItemBuilder HrAdd(this MenuItemFactory factory, int moduleNo, int itemNo, OperationType operation, bool license = true)
        {
            return factory.Add().Visible(license && HasRight(moduleNo, itemNo, operation));
        }

        public static bool HasRight(int moduleNo, int itemNo, OperationType operation)
        {
            var user = LogonDetail.Current;
            if (user != null && user.IsAdmin) return true;
            var wanted = new[] { moduleNo.ToString(), itemNo.ToString(), operation.ToString() };
            return HRWebConfiguration.UserRights.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(r => r.Trim().Split('/'))
                .Any(r => r.Length == 3 && Enumerable.Range(0, 3).All(i => r[i] == "*" || string.Equals(r[i], wanted[i], StringComparison.OrdinalIgnoreCase)));
        }
    }
}
