/*
 * A Kendo date-picker builder that can carry property metadata. Just before rendering, it passes
 * the metadata to MergeRequired so a required attribute gets its validation message. Without
 * metadata or HTML attributes, it renders exactly as the base builder does.
 */
using Kendo.Mvc.UI.Fluent;
using Kendo.Mvc.UI;
using System.Runtime.CompilerServices;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.MetaData;
[assembly: InternalsVisibleTo("ObreVio.B2E.UI.Evotional")]
namespace ObreVio.B2E.UI.Fluent
{
    public class HrDatePickerBuilder : DatePickerBuilder
    {
        /// <summary>
        /// Stays null when the one-argument constructor is used.
        /// </summary>
        ObreVio.B2E.UI.MetaData.PropertyMetaData _propertyMetaData;
        public HrDatePickerBuilder(DatePicker component) : base(component)
        {
        }

        public HrDatePickerBuilder(DatePicker component, PropertyMetaData propertyMetaData) : base(component) {
            _propertyMetaData = propertyMetaData;
        }

        public override string ToHtmlString()
        {
            if (_propertyMetaData != null && Component.HtmlAttributes != null)
            {
                HtmlHelperExtensions.MergeRequired(_propertyMetaData, Component.HtmlAttributes);
            }
            return base.ToHtmlString();
        }

    }
}
