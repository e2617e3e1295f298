using System;
using Dorlevel.Common.Products.Enums;

namespace Dorlevel.Common.Products.Enums
{
    /// <summary>The product lines of the suite.</summary>
    public enum MainProductType
    {
        Framework = 0,
        CRM = 1,
        HRM = 2,
        ECommercil = 3,
        NetFlow = 4,
        NetPOS = 5,
        Orion = 6
    }

    /// <summary>Sub-products of a product line; 99 stands for "none".</summary>
    public enum SubProductType
    {
        HRM_PDKS = 1,
        HRM_Recruiting = 2,
        None = 99
    }
}

namespace Dorlevel.Common.Products
{
    /// <summary>Marks a member with the product (and sub-product) it belongs to.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
    public class DorlevelProductTypeAttribute : Attribute
    {
        public DorlevelProductTypeAttribute(MainProductType mainProduct)
        {
            MainProduct = mainProduct;
        }

        public DorlevelProductTypeAttribute(MainProductType mainProduct, SubProductType subProduct) : this(mainProduct)
        {
            SubProduct = subProduct;
        }

        public MainProductType MainProduct { get; private set; }
        public SubProductType? SubProduct { get; private set; }
    }
}
