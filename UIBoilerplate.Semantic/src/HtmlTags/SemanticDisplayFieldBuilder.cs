/*
 * Builds the wrapper div for a display field. The div is hidden when the customisation store holds
 * an entry marked hidden for the property's key; with no entry it stays visible and nothing is
 * stored.
 */
namespace UIBoilerplate.Semantic.HtmlTags
{
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;

    public class SemanticDisplayFieldBuilder : ElementTagBuilder
    {
        public override bool Matches(ElementRequest subject)
        {
            return true;
        }

        public override HtmlTag Build(ElementRequest request)
        {
            var tag = ( new HtmlTag("div") ).AddClass("field");
            
            var store = IOC.MetadataStore;
            var key = IOC.CustomizationKeyStrategy.GetKey(request.Accessor);
            
            if(store.Exists(key) && store.Get(key).Hidden) 
                tag.Hide();
            
            return tag;
        }
    }
}
