using Dorlevel.Framework.Resource;
using Dorlevel.HR.Resource;
using Dorlevel.HR.Web.Extensions;
using Telerik.Web.Mvc.UI;

namespace ASP
{
    public partial class _Views_Shared__MenuHR_cshtml
    {
        /// <summary>
        /// Fills the employee folder, which Execute adds under the employee licence or the combined safety
        /// licence. Like the recruitment folder, its first entry carries the folder's caption: the employee
        /// list, under module 401, the employee module's number between the definitions (400) and
        /// education (402).
        /// </summary>
        void o(MenuItemFactory child)
        {
            child.HrAdd(401, 1, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_LEFTMENU_TITLE)).Url(Url.Action("List", "../Employee/Employee")).HtmlAttributes(new { @class = "icon_fileedit" });
        }
    }
}
