/*
 * Checks the static converters that map template types to main and sub product types and back, and
 * templates to schemas and schema strings. It also checks how MenuPageDTO builds a URL from its
 * raw URL plus parameters.
 */
using System.Collections.Generic;
using Dorlevel.Common.Products.Enums;
using NDF.Service.Contracts.DTO;
using NDF.Service.Contracts.Types;
using NDF.Service.Contracts.Types.Enums;
using Xunit;

namespace NDF.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void Template_types_map_to_products_and_back()
        {
            // The sub-product narrows the template: HRM with the PDKS sub-product gives B2E, while
            // HRM alone gives HR. A pairing with no template, such as CRM with an HRM sub-product,
            // gives None instead of throwing.
            Assert.Equal(NDFTemplateType.B2E, DorlevelProductTypeConverter.GetTemplateType(MainProductType.HRM, SubProductType.HRM_PDKS));
            Assert.Equal(NDFTemplateType.HR, DorlevelProductTypeConverter.GetTemplateType(MainProductType.HRM, null));
            Assert.Equal(NDFTemplateType.Portal, DorlevelProductTypeConverter.GetTemplateType(MainProductType.Orion, null));
            Assert.Equal(NDFTemplateType.None, DorlevelProductTypeConverter.GetTemplateType(MainProductType.CRM, SubProductType.HRM_PDKS));

            MainProductType main;
            SubProductType? sub;
            // The reverse mapping fills both out parameters. A template with no sub-product sets
            // sub to null, as for CRM.
            DorlevelProductTypeConverter.GetProductType(NDFTemplateType.Recruit, out main, out sub);
            Assert.Equal(MainProductType.HRM, main);
            Assert.Equal(SubProductType.HRM_Recruiting, sub);
            DorlevelProductTypeConverter.GetProductType(NDFTemplateType.CRM, out main, out sub);
            Assert.Equal(MainProductType.CRM, main);
            Assert.Null(sub);
        }

        [Fact]
        public void Templates_map_to_schemas_and_schemas_to_their_strings()
        {
            Assert.Equal(DorlevelSchema.HR, DorlevelSchemaConverter.GetSchemaFromTemplate(NDFTemplateType.B2E));
            Assert.Equal(DorlevelSchema.BasicSetCompany, DorlevelSchemaConverter.GetSchemaFromTemplate(NDFTemplateType.ERP));
            // Schema strings are wrapped in braces. An empty or unknown string maps back to Other.
            Assert.Equal("{TEMELSET}", DorlevelSchemaConverter.GetSchemaString(DorlevelSchema.BasicSetCompany));
            Assert.Equal(DorlevelSchema.CRM, DorlevelSchemaConverter.GetSchemaFromString("{CRM}"));
            Assert.Equal(DorlevelSchema.Other, DorlevelSchemaConverter.GetSchemaFromString(""));
        }

        [Fact]
        public void A_template_without_a_schema_maps_to_Other()
        {
            // A template with no schema also maps to Other, not to an exception.
            Assert.Equal(DorlevelSchema.Other, DorlevelSchemaConverter.GetSchemaFromTemplate(NDFTemplateType.Netflow));
        }

        [Fact]
        public void A_menu_page_url_carries_its_parameters_as_a_query_string()
        {
            var page = new MenuPageDTO { RawUrl = "a.aspx" };

            // Parameters are appended after ? as key=value pairs joined by &. An empty or null
            // dictionary leaves the URL unchanged, and a page without RawUrl gives null whatever
            // the parameters.
            Assert.Equal("a.aspx?x=1&y=2", page.Url(new Dictionary<string, string> { { "x", "1" }, { "y", "2" } }));
            Assert.Equal("a.aspx", page.Url(new Dictionary<string, string>()));
            Assert.Equal("a.aspx", page.Url(null));
            Assert.Null(new MenuPageDTO().Url(new Dictionary<string, string> { { "x", "1" } }));
        }
    }
}
