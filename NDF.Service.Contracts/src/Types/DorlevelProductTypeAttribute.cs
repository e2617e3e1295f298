using System;
using Dorlevel.Common.Products.Enums;

namespace NDF.Service.Contracts.Types
{
    /// <summary>
    /// Placed on enum fields of NDFTemplateType and read by DorlevelProductTypeConverter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class DorlevelProductTypeAttribute : Attribute
    {
        public MainProductType MainPoduct { get; private set; }

        public SubProductType? SubProduct { get; private set; }

        /// <summary>
        /// With a sub product, matching needs that exact sub product.
        /// </summary>
        public DorlevelProductTypeAttribute(MainProductType mainProduct, SubProductType subProduct)
        {
            this.MainPoduct = mainProduct;
            this.SubProduct = subProduct;
        }

        /// <summary>
        /// Matches only lookups whose sub product is null.
        /// </summary>
        public DorlevelProductTypeAttribute(MainProductType mainProduct)
        {
            this.MainPoduct = mainProduct;
            this.SubProduct = null;
        }
    }

    /// <summary>
    /// Maps a template enum field to a database schema for DorlevelSchemaConverter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class DorlevelSchemaAttribute : Attribute
    {
        public Enums.DorlevelSchema Schema { get; private set; }

        public DorlevelSchemaAttribute(Enums.DorlevelSchema schema)
        {
            this.Schema = schema;
        }
    }
}
