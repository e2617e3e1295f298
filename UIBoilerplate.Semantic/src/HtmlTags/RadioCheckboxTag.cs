/*
 * Builds radio button markup. RadioCheckboxTag is a bare input of type radio. SemanticRadioTag
 * wraps one in a div with the ui radio checkbox classes and follows it with a label. The checked
 * state is written twice: as a class on the wrapper and as the input's checked attribute.
 */
using UIBoilerplate.HtmlTags;

namespace UIBoilerplate.Semantic.HtmlTags
{
    public class RadioCheckboxTag : HtmlTag
    {
        public RadioCheckboxTag(bool isChecked) : base("input")
        {
            Attr("type", "radio");
            if (isChecked)
            {
                Attr("checked", "true");
            }
        }
    }

    public class SemanticRadioTag : HtmlTag
    {
        public SemanticRadioTag(string name, string labelText, string value, bool isChecked)
            : base("div")
        {
            // An unchecked radio gets an empty string in place of the checked class.
            AddClasses(new[] { "ui", isChecked ? "checked" : "", "radio", "checkbox" });
            Tag = new RadioCheckboxTag(isChecked);
            Tag.Name(name);
            if (isChecked)
            {
                Tag.Attr("checked", "checked");
            }
            Tag.Value(value);
            Append(Tag);
            Append(new HtmlTag("label").Attr("for", name).Text(labelText));
        }

        public RadioCheckboxTag Tag { get; private set; }
    }
}
