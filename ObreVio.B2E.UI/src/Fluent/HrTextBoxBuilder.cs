/*
 * A Kendo text-box builder that applies property metadata to the component's HTML attributes at
 * render time. A required field gets its validation message, and maxlength is reconciled with the
 * metadata limit. Built without metadata, it renders unchanged.
 */
using Kendo.Mvc.UI.Fluent;
using Kendo.Mvc.UI;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.MetaData;

namespace ObreVio.B2E.UI.Fluent
{
    public class HrTextBoxBuilder<T> : TextBoxBuilder<T>
    {
        ObreVio.B2E.UI.MetaData.PropertyMetaData _propertyMetaData;
        public HrTextBoxBuilder(TextBox<T> component) : base(component)
        {
        }

        public HrTextBoxBuilder(TextBox<T> component, PropertyMetaData propertyMetaData) : base(component)
        {
            _propertyMetaData = propertyMetaData;

        }

        public override string ToHtmlString()
        {
            if (_propertyMetaData != null && Component.HtmlAttributes != null)
            {
                HtmlHelperExtensions.MergeRequired(_propertyMetaData, Component.HtmlAttributes);
                HtmlHelperExtensions.MergeMaxLength(_propertyMetaData, Component.HtmlAttributes);
            }
            return base.ToHtmlString();
        }
    }
}
