/*
 * Enum of template types, each tagged with a DorlevelSchema attribute and/or a DorlevelProductType
 * attribute that ties it to a main product type and optionally a sub product type. The implicit
 * values run from None 0 to Portal 11 in declaration order, so inserting a member shifts every
 * value after it. The using alias binds DorlevelProductType to the attribute class in
 * Dorlevel.Common.Products.
 */
using Dorlevel.Common.Products.Enums;
using DorlevelProductTypeAttribute = Dorlevel.Common.Products.DorlevelProductTypeAttribute;

namespace NDF.Service.Contracts.Types.Enums
{
    public enum NDFTemplateType : int
    {
        /// <summary>
        /// None is 0, the default for an unset field, and maps to the Other schema.
        /// </summary>
        [DorlevelSchema(DorlevelSchema.Other)]
        None,

        [DorlevelSchema(DorlevelSchema.BasicSetCompany)]
        [DorlevelProductType(MainProductType.Framework)]
        Windows,

        [DorlevelSchema(DorlevelSchema.BasicSetCompany)]
        ERP,

        [DorlevelSchema(DorlevelSchema.CRM)]
        [DorlevelProductType(MainProductType.CRM)]
        CRM,

        [DorlevelSchema(DorlevelSchema.HR)]
        [DorlevelProductType(MainProductType.HRM)]
        HR,

        [DorlevelSchema(DorlevelSchema.Other)]
        Entity,

        [DorlevelSchema(DorlevelSchema.B2B)]
        [DorlevelProductType(MainProductType.ECommercil)]
        B2B,

        /// <summary>
        /// B2E and Recruit share the HR schema and the HRM main type and differ only by sub product
        /// type.
        /// </summary>
        [DorlevelSchema(DorlevelSchema.HR)]
        [DorlevelProductType(MainProductType.HRM, SubProductType.HRM_PDKS)]
        B2E,

        [DorlevelSchema(DorlevelSchema.HR)]
        [DorlevelProductType(MainProductType.HRM, SubProductType.HRM_Recruiting)]
        Recruit,

        /// <summary>
        /// Netflow, NetPos and Portal carry a product type but no DorlevelSchema attribute.
        /// </summary>
        [DorlevelProductType(MainProductType.NetFlow)]
        Netflow,

        [DorlevelProductType(MainProductType.NetPOS)]
        NetPos,

        [DorlevelProductType(MainProductType.Orion)]
        Portal,
    }
}
