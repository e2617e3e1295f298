/*
 * Builds the wrapper div for an editor field that users with write rights can customise. Fields
 * required by UIDefaults or marked NotCustomizable get the bare div. For a writer, the field's
 * metadata is fetched from the metadata store, or created and stored under the key from the key
 * strategy. That metadata becomes a required class or a disabled state and is exposed through a
 * settings link. Users without write rights get the bare div, even when the stored metadata marks
 * the field hidden or required.
 */
using System.Linq;

namespace UIBoilerplate.Semantic.HtmlTags
{
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;
    using UIBoilerplate.HtmlTags.Conventions.Elements;
    using UIBoilerplate.HtmlTags.Reflection;

    using UIBoilerplate.Attributes;

    public class SemanticCustomizableFieldBuilder : ElementTagBuilder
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
                    metadata = new CustomizationMetadata(){Key = key};
                    store.Set(key, metadata);
                }
                
                if(metadata.Required)
                    tag.AddClass("required");
                if(metadata.Hidden)
                    tag.Disabled();
                
                // The link's data-key, data-required and data-hidden mirror the stored metadata,
                // so the settings control starts from the field's current state.
                var cont = new HtmlTag("a")
                    .BooleanAttr("customizable")
                    .Attr("href", "#")
                    .Data("key", metadata.Key)
                    .Data("required", metadata.Required)
                    .Data("hidden", metadata.Hidden)
                    .Append(new LiteralTag(" "))
                    .Append(new HtmlTag("i").AddClass("setting").AddClass("icon"));
                    
                tag.Append(cont);
            }
            
            return tag;
        }
    }
}
