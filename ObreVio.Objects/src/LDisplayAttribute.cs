/*
 * Supplies a display name resolved by culture. On each DisplayName read, the stored resource id is
 * looked up in a Turkish or English model-name resource. For any other culture the id itself is
 * returned.
 */
using System;
using System.ComponentModel;
using ObreVio.Resources;

namespace ObreVio.Objects
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class LDisplayAttribute : DisplayNameAttribute
    {
        private readonly string _resourceId;

        /// <summary>
        /// The lookup runs at read time rather than in the constructor, so the result follows the
        /// current thread's culture when the name is read.
        /// </summary>
        public override string DisplayName
        {
            get { return GetMessageFromResource(_resourceId); }
        }

        public LDisplayAttribute(string resourceId) : base(resourceId)
        {
            _resourceId = resourceId;
        }

        private static string GetMessageFromResource(string resourceId)
        {
            if (resourceId == null)
            {
                return string.Empty;
            }
            // Only the exact culture names match, so cultures such as "tr" or "en-GB" fall through
            // to the raw id.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "tr-TR")
            {
                return LLanguageResource.GetString(typeof(Resources.Resources.ModelDisplayNameResource_tr), resourceId);
            }
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "en-US")
            {
                return LLanguageResource.GetString(typeof(Resources.Resources.ModelDisplayNameResource_en), resourceId);
            }
            return resourceId;
        }
    }
}
