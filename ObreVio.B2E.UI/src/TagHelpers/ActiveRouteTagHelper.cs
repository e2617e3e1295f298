/*
 * Marks a menu element as active when it belongs to the view being rendered. For each element
 * carrying is-active-route, the view path yields a controller name and an action name. The
 * matching controller type and action methods in this assembly are then searched for an
 * LMenuItemName attribute. If that name equals asp-menu-item-name, the element gets the active
 * class.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using ObreVio.Objects.Attributes;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace ObreVio.B2E.UI.TagHelpers
{
	[HtmlTargetElement(Attributes = AttributeName)]
	public class ActiveRouteTagHelper : TagHelper
	{
	    private const string AttributeName = "is-active-route";

	    [HtmlAttributeName("asp-menu-item-name")]
        public string MenuItemName { get; set; }

        [ViewContext]
	    [HtmlAttributeNotBound]
        public ViewContext ViewContext { get; set; }
        
        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            base.Process(context, output);

	        if (ShouldBeActive())
	        {
	            MakeActive(output);
	        }

	        // Removing the marker keeps is-active-route out of the rendered HTML, whether or not
	        // the element matched.
	        output.Attributes.RemoveAll(AttributeName);
		}

	    private bool ShouldBeActive()
	    {
	        string activeMenuItemName = GetMenuItemNameForCurrentView();

	        return activeMenuItemName == MenuItemName;
	    }

	    private string GetMenuItemNameForCurrentView()
	    {
	        // For '/Views/Leave/Index.cshtml', the last two parts give controller 'Leave' and
	        // action 'Index', so LeaveController is looked up.
	        var pathArray = ViewContext.View.Path.Split("/");

	        if (pathArray.Length < 2)
	            return string.Empty;

	        var currentControllerName = pathArray[pathArray.Length - 2];
	        var currentActionName = pathArray[pathArray.Length - 1].Replace(".cshtml", string.Empty);

	        var controllerType = Assembly.GetExecutingAssembly().GetTypes().Where(t => t.Name == $"{currentControllerName}Controller");

	        if (controllerType.Count() == 0)
                return string.Empty;

	        var controller = controllerType.First();

	        var actions = controller.GetMethods().Where(m => m.Name.Equals(currentActionName));

            // A name on an action method takes priority. If no method has that name, or none
            // carries a menu name, the controller's attribute is used.
            if (actions.Count() == 0)
                return GetMenuItemNameOfMember(controller);

	        foreach (var action in actions)
	        {
	            var actionMenuItemName = GetMenuItemNameOfMember(action);
                if (actionMenuItemName != string.Empty)
                    return actionMenuItemName;
	        }

	        return GetMenuItemNameOfMember(controller);
	    }

	    private string GetMenuItemNameOfMember(MemberInfo memberInfo)
	    {
	        return (memberInfo.GetCustomAttribute(typeof(LMenuItemNameAttribute)) as LMenuItemNameAttribute)?.MenuItemName ?? string.Empty;
	    }

        private void MakeActive(TagHelperOutput output)
        {
            TagHelperAttribute currentClassAttribute =
                output.Attributes.FirstOrDefault(a => a.Name == "class");

            // With no class attribute, 'active' becomes the class. Otherwise it is appended, so
            // 'nav-item' becomes 'nav-item active', unless the value already contains the text
            // 'active'.
            if (currentClassAttribute == null)
            {
                currentClassAttribute = new TagHelperAttribute("class", "active");

                output.Attributes.Add(currentClassAttribute);
            }
            else if (currentClassAttribute.Value == null
                     || currentClassAttribute.Value.ToString().IndexOf("active") < 0)
            {
                output.Attributes.SetAttribute("class",
                    currentClassAttribute.Value == null
                        ? "active"
                        : currentClassAttribute.Value.ToString() + " active");
            }
        }
	}
}
