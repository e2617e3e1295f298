/*
 * Builds the validation message placeholder for a field: a Semantic UI red pointing label whose
 * data-valmsg-for holds the field's element id.
 */
namespace UIBoilerplate.Semantic.HtmlTags
{
    using System.Web.Mvc;
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;

    public class SemanticInlineValidatorBuilder : IElementBuilder
    {
        public HtmlTag Build(ElementRequest request)
        {
            return new HtmlTag("div").AddClass("ui pointing red basic label").Data("valmsg-for", request.ElementId);
        }
    }
}
