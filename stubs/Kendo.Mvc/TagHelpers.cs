// Stand-in for Kendo.Mvc (Telerik UI for ASP.NET Core): the validator tag helper that the views put on
// their forms (kendo-validator="true"); it starts the browser validator on the form.
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("form", Attributes = "kendo-validator")]
    public class ValidatorTagHelper : TagHelper
    {
        [HtmlAttributeName("kendo-validator")]
        public bool IsEnabled { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            if (!IsEnabled) return;
            var id = output.Attributes.TryGetAttribute("id", out var attribute) ? attribute.Value?.ToString() : null;
            if (string.IsNullOrEmpty(id)) return;
            output.PostElement.AppendHtml("<script>jQuery(function(){if(jQuery.fn.kendoValidator){jQuery(\"#" + id + "\").kendoValidator();}});</script>");
        }
    }
}
