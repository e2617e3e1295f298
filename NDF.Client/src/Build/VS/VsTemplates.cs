using System.Linq;
using System.IO;
using System.Threading;
using NDF.Common.Registry;
using NDF.Common.Settings;
using NDF.Service.Contracts.Types.Enums;
using Dorlevel.Common.Products.Enums;
using Dorlevel.Framework.Utils.Extensions;
using NDF.Client.Build.Template;

namespace NDF.Client.Build.VS
{
    public sealed class VsTemplates
    {
        #region Static methods

        /// <summary>
        /// Writers replace the whole array, so readers only need the lock to see a consistent
        /// reference.
        /// </summary>
        private static ReaderWriterLock _lock = new ReaderWriterLock();
        /// <summary>
        /// Remains null until Initialize or ReloadAllTemplates runs; the GetTemplate calls throw
        /// before then.
        /// </summary>
        private static VsTemplate[] _templates = null;

        public static void Initialize()
        {
            ReloadAllTemplates();
        }


        /// <summary>
        /// Re-initializes all project templates in the memory
        /// </summary>
        public static void ReloadAllTemplates()
        {
            _lock.AcquireWriterLock(-1);

            try
            {
                // Every zip below the templates location is parsed; one invalid zip makes the
                // reload throw and leaves the previous array in place.
                _templates = Directory.GetFiles(NDFRegistry.Client.GetProjectTemplatesLocation(), "*.zip", SearchOption.AllDirectories).Select(t => new VsTemplate(t)).ToArray();
            }
            finally
            {
                _lock.ReleaseWriterLock();
            }
        }


        /// <summary>
        /// Returns all project template files that is installed on both solution development and client applicationz
        /// </summary>
        /// <returns></returns>
        public static VsTemplate[] GetAllTemplates()
        {
            _lock.AcquireReaderLock(-1);

            try
            {
                // The array itself is returned, so callers share it with later readers until the
                // next reload.
                return _templates;
            }
            finally
            {
                _lock.ReleaseReaderLock();
            }
        }


        /// <summary>
        /// Returns the project template that matches specified criterias
        /// </summary>
        /// <param name="templateType">the NDF environment type of the project template whose full path will be returned</param>
        /// <param name="language">the programming language of the desired project template template</param>
        /// <returns></returns>
        public static VsTemplate GetTemplate(NDFTemplateType templateType, TemplateLanguage language)
        {
            _lock.AcquireReaderLock(-1);

            try
            {
                return _templates.Where(t => t.TemplateType == templateType && t.Language == language).SingleOrDefault();
            }
            finally
            {
                _lock.ReleaseReaderLock();
            }
        }


        public static VsTemplate GetTemplate(MainProductType productType, TemplateLanguage language)
        {
            // Fixed sub-product value used when a caller gives only the main product type.
            return GetTemplate(productType, (SubProductType)99, language);
        }


        /// <summary>
        /// Returns the project template that matches specified criterias
        /// </summary>
        /// <param name="productType">the main product type of the project template whose full path will be returned</param>
        /// <param name="subProductType">the sub product type of the project template whose full path will be returned</param>
        /// <param name="language">the programming language of the desired project template template</param>
        /// <returns></returns>
        public static VsTemplate GetTemplate(MainProductType productType, SubProductType subProductType, TemplateLanguage language)
        {
            _lock.AcquireReaderLock(-1);

            try
            {
                return _templates.Where(t => t.ProductType == productType && t.SubProductType == subProductType && t.Language == language).SingleOrDefault();
            }
            finally
            {
                _lock.ReleaseReaderLock();
            }
        }

        #endregion
    }
}
