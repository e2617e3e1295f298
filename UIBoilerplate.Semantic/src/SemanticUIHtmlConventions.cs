/*
 * Registers the Semantic UI conventions, choosing the builders and modifiers that produce
 * validators, labels, displays, editors and the extra field categories defined here. The
 * constructor does all of the wiring. Each category property at the end wraps the Default profile
 * of a named tag library category, so the constructor can attach builders to it.
 */
namespace UIBoilerplate.Semantic
{
    using System;
    using UIBoilerplate.HtmlTags;
    using UIBoilerplate.HtmlTags.Conventions;

    using UIBoilerplate.Semantic.HtmlTags;

    /// <summary>
    /// Semantic UI oriented <see cref="HtmlConventionRegistry"/>
    /// </summary>
    public class SemanticUIHtmlConventions : HtmlConventionRegistry
    {
        public SemanticUIHtmlConventions()
        {
            Validator.Always.BuildBy<SemanticInlineValidatorBuilder>();

            Labels.Always.BuildBy<DisplayNameLabelBuilder>();
            Displays.Modifier<SemanticDisplayModifier>();

            // Dates show only the short date, so the time of day is dropped and the format follows
            // the current culture.
            Displays.IfPropertyIs<DateTime>().ModifyWith(m => m.CurrentTag.Text(m.Value<DateTime>().ToShortDateString()));
            // A null nullable date is passed through as null text instead of being formatted.
            Displays.IfPropertyIs<DateTime?>().ModifyWith(m => m.CurrentTag.Text(!m.Value<DateTime?>().HasValue ? null : m.Value<DateTime?>().Value.ToShortDateString()));

            // Editor modifiers run in this order. UIDefaultsModifier goes before
            // AddDataTypeModifier and AddNumericModifier, which skip tags that already carry a
            // data-inputmask, so a UIDefaults mask wins over a DataType one and a DataType mask
            // (Currency) over the numeric one. AddLengthModifier follows AddDataTypeModifier, so
            // a MultilineText textarea gets the maxlength too.
            Editors.Modifier<UIDefaultsModifier>();
            Editors.Modifier<AddDataTypeModifier>();
            Editors.Modifier<AddLengthModifier>();
            Editors.Modifier<AddNumericModifier>();
            Editors.Modifier<SemanticCalendarModifier>();
            Editors.Modifier<SemanticEnumModifier>();
            Editors.BuilderPolicy<SemanticCheckboxBuilder>();

            // Each of the five extra categories gets a single builder for every property, and
            // those builders' Matches methods also accept every request.
            InputField.Always.BuildBy<SemanticInputFieldBuilder>();
            CustomizableField.Always.BuildBy<SemanticCustomizableFieldBuilder>();
            CustomizableDisplayField.Always.BuildBy<SemanticCustomizableDisplayFieldBuilder>();
            
            DisplayField.Always.BuildBy<SemanticDisplayFieldBuilder>();
            DisplayInput.Always.BuildBy<SemanticDisplayInputBuilder>();
            // For display inputs the date goes into the value attribute rather than the text,
            // because the display input is a textbox; the formatting is the same as for Displays.
            DisplayInput.IfPropertyIs<DateTime>().ModifyWith(m => m.CurrentTag.Value(m.Value<DateTime>().ToShortDateString()));
            DisplayInput.IfPropertyIs<DateTime?>().ModifyWith(m => m.CurrentTag.Value(!m.Value<DateTime?>().HasValue ? null : m.Value<DateTime?>().Value.ToShortDateString()));
        }

        /// <summary>
        /// Each access builds a new expression over the Default profile of the Validator category;
        /// the constructor's registration goes through it, and the same pattern holds for the
        /// properties below.
        /// </summary>
        public ElementCategoryExpression Validator
        {
            get { return new ElementCategoryExpression(Library.TagLibrary.Category("Validator").Profile(TagConstants.Default)); }
        }

        public ElementCategoryExpression InputField
        {
            get { return new ElementCategoryExpression(Library.TagLibrary.Category("InputField").Profile(TagConstants.Default)); }
        }
        public ElementCategoryExpression CustomizableField
        {
            get { return new ElementCategoryExpression(Library.TagLibrary.Category("CustomizableField").Profile(TagConstants.Default)); }
        }

        public ElementCategoryExpression DisplayField
        {
            get { return new ElementCategoryExpression(Library.TagLibrary.Category("DisplayField").Profile(TagConstants.Default)); }
        }
        public ElementCategoryExpression CustomizableDisplayField
        {
            get { return new ElementCategoryExpression(Library.TagLibrary.Category("CustomizableDisplayField").Profile(TagConstants.Default)); }
        }
        public ElementCategoryExpression DisplayInput
        {
            get { return new ElementCategoryExpression(Library.TagLibrary.Category("DisplayInput").Profile(TagConstants.Default)); }
        }
    }
}
