/*
 * Builds the inline wrapper div for a display field whose visibility can be customised by users
 * with write rights. Fields fixed as required by UIDefaults, or marked NotCustomizable, get the
 * bare div. For a writer, the field's metadata is read from the shared store, or created and saved
 * under its key, and a settings link is appended. A hidden field stays visible to the writer but
 * is disabled. For other users, a field stored as hidden is told not to render, and nothing is
 * written to the store.
 */
using System.Linq;

namespace UIBoilerplate.Semantic.HtmlTags
{
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;
    using UIBoilerplate.HtmlTags.Reflection;

    using UIBoilerplate.Attributes;

    public class SemanticCustomizableDisplayFieldBuilder : ElementTagBuilder
    {
        public override bool Matches(ElementRequest subject)
        {
            return true;
        }

        public override HtmlTag Build(ElementRequest request)
        {
            var tag = ( new HtmlTag("div") ).AddClass("field").AddClass("inline");

            var defaults = request.Accessor.GetAttribute<UIDefaultsAttribute>();
            // Returns early, so a field that is required by its defaults never offers the settings
            // link.
            if(defaults != null?defaults.Required : false)
            {
                tag.Required();
                return tag;
            }
            
            if(request.Accessor.HasAttribute<NotCustomizableAttribute>())
                return tag;

            if(IOC.AccessService.RightsFor(request).Write)
            {
                var store = IOC.MetadataStore;
                var key = IOC.CustomizationKeyStrategy.GetKey(request.Accessor);
                
                CustomizationMetadata metadata;
                if(store.Exists(key))
                    metadata = store.Get(key);
                else
                {
                    // Saved at once, so later builds for the same key find this entry and reuse
                    // it.
                    metadata = new CustomizationMetadata(){Key = key};
                    store.Set(key, metadata);
                }
                
                if(metadata.Required)
                    tag.AddClass("required");
                if(metadata.Hidden)
                    tag.Disabled();
                
                // Unlike the editor field's link, this one is marked customizablehidden and
                // carries only the key and the hidden flag, with no data-required.
                var cont = new HtmlTag("a")
                    .BooleanAttr("customizablehidden")
                    .Attr("href", "#")
                    .Data("key", metadata.Key)
                    .Data("hidden", metadata.Hidden)
                    .Append(new LiteralTag(" "))
                    .Append(new HtmlTag("i").AddClass("setting").AddClass("icon"));
                    
                tag.Append(cont);
            }
            else
            {
                var store = IOC.MetadataStore;
                var key = IOC.CustomizationKeyStrategy.GetKey(request.Accessor);
                if(store.Exists(key) && store.Get(key).Hidden) 
                    tag.Render(false);
            }
            
            return tag;
        }
    }
}
