// Stand-in for the HtmlTags fork's field security contract (UIBoilerplate.HtmlTags.Security); the host
// application supplies the implementation through the MVC DependencyResolver.
using UIBoilerplate.HtmlTags.Conventions.Elements;

namespace UIBoilerplate.HtmlTags.Security
{
    public class AccessRight
    {
        public bool Read { get; set; }
        public bool Write { get; set; }
    }

    public interface IFieldAccessService
    {
        AccessRight RightsFor(ElementRequest request);
    }
}
