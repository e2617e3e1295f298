/*
 * Describes one zipped project template. The constructor calls Initialize at once, which hands the
 * file to VsTemplateHelper.ParseTemplateInfo. That call extracts the archive and reads the name,
 * language, NDF template type, the product types mapped from it and the project's content items.
 * All of these are set once here and are read-only afterwards.
 */
using Dorlevel.Common.Products.Enums;
using NDF.Service.Contracts.Types.Enums;
using NDF.Client.Build.Template;


namespace NDF.Client.Build.VS
{
    public class VsTemplate
    {
        public string FileName { get; private set; }

        public TemplateLanguage Language { get; private set; }

        public string TemplateName { get; private set; }

        public NDFTemplateType TemplateType { get; private set; }

        public MainProductType ProductType { get; private set; }

        public SubProductType SubProductType { get; private set; }

        public string[] ProjectItems { get; private set; }


        public VsTemplate(string fileName)
        {
            this.FileName = fileName;
            this.Initialize();
        }


        private void Initialize()
        {
            string name = null;
            var language = TemplateLanguage.CSharp;
            NDFTemplateType templateType;
            MainProductType productType;
            SubProductType subProductType;
            string[] unEvalaluatedItems;

            // Any exception from parsing (missing file, bad content, unsupported language) leaves
            // the constructor, so no partly filled instance is returned.
            VsTemplateHelper.ParseTemplateInfo(this.FileName, out name, out language, out productType, out subProductType, out templateType, out unEvalaluatedItems);

            this.Language = language;
            this.TemplateName = name;
            this.TemplateType = templateType;
            this.ProductType = productType;
            this.ProjectItems = unEvalaluatedItems;
            this.SubProductType = subProductType;
        }
    }
}
