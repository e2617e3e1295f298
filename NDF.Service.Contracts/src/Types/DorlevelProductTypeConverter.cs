/*
 * Two-way lookup between NDFTemplateType values and the main and optional sub product pair that
 * each template field declares with DorlevelProductTypeAttribute. The static constructor reflects
 * over the enum once and fills both dictionaries. After that the dictionaries are only read:
 * GetTemplateType uses one direction and GetProductType the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Common.Products.Enums;
using NDF.Service.Contracts.Types.Enums;

namespace NDF.Service.Contracts.Types
{
    public sealed class DorlevelProductTypeConverter
    {
        /// <summary>
        /// Key type for the reverse map. Equals compares both parts, and the hash comes from a
        /// string such as "Main$" for a pair with no sub product, or "Main$Sub" with one, so equal
        /// pairs hash equally.
        /// </summary>
        private class ProductTypeWrapper
        {
            public MainProductType MainProduct { get; set; }

            public SubProductType? SubProduct { get; set; }

            public override int GetHashCode()
            {
                return (MainProduct.ToString() + "$" + (SubProduct.HasValue ? SubProduct.ToString() : string.Empty)).GetHashCode();
            }

            public override bool Equals(object obj)
            {
                var pw = obj as ProductTypeWrapper;

                if (pw != null)
                {
                    // Nullable comparison: two missing sub products are equal, and a missing one
                    // never equals a set one.
                    return (pw.MainProduct == MainProduct && pw.SubProduct == SubProduct);
                }

                return false;
            }
        }

        /// <summary>
        /// Filled by LoadTypes, read by GetProductType.
        /// </summary>
        private static Dictionary<NDFTemplateType, ProductTypeWrapper> _productTypesForTemplate;

        private static Dictionary<ProductTypeWrapper, NDFTemplateType> _templateTypesForProduct;

        static DorlevelProductTypeConverter()
        {
            _productTypesForTemplate = new Dictionary<NDFTemplateType, ProductTypeWrapper>();
            _templateTypesForProduct = new Dictionary<ProductTypeWrapper, NDFTemplateType>();
            LoadTypes();
        }

        private static void LoadTypes()
        {
            Type type = typeof(NDFTemplateType);

            // GetMembers lists the enum's public members; AllowMultiple is false on the attribute,
            // so SingleOrDefault sees at most one instance.
            foreach (var member in type.GetMembers())
            {
                DorlevelProductTypeAttribute attr = member.GetCustomAttributes(typeof(DorlevelProductTypeAttribute), false).OfType<DorlevelProductTypeAttribute>().SingleOrDefault();

                if (attr.Assigned())
                {
                    NDFTemplateType templateType = (NDFTemplateType)Enum.Parse(typeof(NDFTemplateType), member.Name);

                    var wrapper = new ProductTypeWrapper
                    {
                        MainProduct = attr.MainPoduct,
                        SubProduct = attr.SubProduct
                    };

                    // Dictionary.Add throws on a duplicate key, so two templates declaring the
                    // same product pair make the static constructor fail and the whole type
                    // unusable.
                    _productTypesForTemplate.Add(templateType, wrapper);
                    _templateTypesForProduct.Add(wrapper, templateType);
                }
            }
        }

        public static NDFTemplateType GetTemplateType(MainProductType mainProduct, SubProductType? subproduct)
        {
            NDFTemplateType templateType = NDFTemplateType.None;

            // TryGetValue overwrites the out value on a miss, so an unknown pair yields
            // default(NDFTemplateType); a null sub product matches only templates declared without
            // one.
            _templateTypesForProduct.TryGetValue(new ProductTypeWrapper { MainProduct = mainProduct, SubProduct = subproduct }, out templateType);

            return templateType;
        }

        /// <summary>
        /// The product pair of a template; a template without a product attribute gives the defaults
        /// (no sub product).
        /// </summary>
        public static void GetProductType(NDFTemplateType templateType, out MainProductType mainProduct, out SubProductType? subProduct)
        {
            ProductTypeWrapper wrapper;
            // wrapper stays null when the template has no entry; the next two lines pick the
            // defaults in that case.
            _productTypesForTemplate.TryGetValue(templateType, out wrapper);
            mainProduct = wrapper.Assigned() ? wrapper.MainProduct : default(MainProductType);
            subProduct = wrapper.Assigned() ? wrapper.SubProduct : null;
        }
    }
}
