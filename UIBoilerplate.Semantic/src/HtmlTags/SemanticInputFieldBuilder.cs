/*
 * Builds the wrapper div for an editor field, with no settings link. Both a UIDefaults required
 * flag and the stored customisation metadata apply: a stored entry adds a required class and hides
 * the div when it is marked hidden. The store is only read, so fields with no entry stay plain.
 */
namespace UIBoilerplate.Semantic.HtmlTags
{
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;
    using UIBoilerplate.HtmlTags.Reflection;

    using UIBoilerplate.Attributes;

    public class SemanticInputFieldBuilder : ElementTagBuilder
    {
        public override bool Matches(ElementRequest subject)
        {
            return true;
        }

        public override HtmlTag Build(ElementRequest request)
        {
            var tag = ( new HtmlTag("div") ).AddClass("field");

            var defaults = request.Accessor.GetAttribute<UIDefaultsAttribute>();
            if(defaults != null?defaults.Required : false)
                tag.Required();
            
            var store = IOC.MetadataStore;
            var key = IOC.CustomizationKeyStrategy.GetKey(request.Accessor);
            if(store.Exists(key))
            {
                var metadata = store.Get(key);
                if(metadata.Required)
                    tag.AddClass("required");
                if(metadata.Hidden)
                    tag.Hide();
            }
            
            return tag;
        }
    }
}
