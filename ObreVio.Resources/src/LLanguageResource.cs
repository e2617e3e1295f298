/*
 * Turns enum values and strings into display text by using them as keys into culture-specific
 * resource sets, chosen from the current thread's culture. Translate calls InnerTranslate, which
 * picks the tr or en common resources and reads them through GetString. GetString takes a
 * ResourceManager from a shared concurrent cache, seeded with four types in the static constructor
 * and extended lazily for any other type.
 */
using System;
using System.Collections.Concurrent;
using System.Resources;
using System.Threading;
using ObreVio.Resources.Resources;

namespace ObreVio.Resources
{
    public static class LLanguageResource
    {
        /// <summary>
        ///     use caching to increase performance
        /// </summary>
        private static readonly ConcurrentDictionary<Type, ResourceManager> _resourceManagers;

        static LLanguageResource()
        {
            _resourceManagers = new ConcurrentDictionary<Type, ResourceManager>();
            // Preloading the four known resource types means lookups for them never build a
            // manager at call time.
            _resourceManagers.TryAdd(typeof(ModelDisplayNameResource_tr), new ResourceManager(GetResourceBaseName(typeof(ModelDisplayNameResource_tr)), typeof(ModelDisplayNameResource_tr).Assembly));
            _resourceManagers.TryAdd(typeof(ModelDisplayNameResource_en), new ResourceManager(GetResourceBaseName(typeof(ModelDisplayNameResource_en)), typeof(ModelDisplayNameResource_en).Assembly));
            _resourceManagers.TryAdd(typeof(CommonResource_tr), new ResourceManager(GetResourceBaseName(typeof(CommonResource_tr)), typeof(CommonResource_tr).Assembly));
            _resourceManagers.TryAdd(typeof(CommonResource_en), new ResourceManager(GetResourceBaseName(typeof(CommonResource_en)), typeof(CommonResource_en).Assembly));
        }
        public static string Translate(this Enum lang)
        {
            if (lang == null)
            {
                return string.Empty;
            }

            var translatedLang = InnerTranslate(lang.ToString());
            // A missing key comes back from GetString as "[?]" plus the key, so the raw name is
            // returned only when the lookup yields empty.
            return string.IsNullOrEmpty(translatedLang) ? lang.ToString() : translatedLang;
        }

        public static string Translate(this string lang)
        {
            if (lang == null)
            {
                return string.Empty;
            }

            var translatedLang = InnerTranslate(lang.ToString());
            return string.IsNullOrEmpty(translatedLang) ? lang.ToString() : translatedLang;
        }

        private static string InnerTranslate(string resource)
        {
            // The culture name must match exactly: "tr" or "en-GB" match neither branch, so the
            // key itself is returned untranslated.
            if (Thread.CurrentThread.CurrentCulture.Name == "tr-TR")
            {
                return LLanguageResource.GetString(typeof(CommonResource_tr), resource);
            }

            return Thread.CurrentThread.CurrentCulture.Name == "en-US"
                ? LLanguageResource.GetString(typeof(CommonResource_en), resource)
                : resource;
        }

        public static string GetString(Type resourceType, string resourceId)
        {
            var res = GetResourceManager(resourceType).GetString(resourceId);
            // Example: a missing key "Foo" yields "[?]Foo".
            return string.IsNullOrEmpty(res) ? "[?]" + resourceId : res;
        }

        private static ResourceManager GetResourceManager(Type resourceType)
        {
            _resourceManagers.TryGetValue(resourceType, out var ret);
            if (ret != null)
            {
                return ret;
            }

            ret = new ResourceManager(GetResourceBaseName(resourceType), resourceType.Assembly);
            // If two threads race here, TryAdd keeps the first manager and the other caller still
            // returns its own unstored one.
            _resourceManagers.TryAdd(resourceType, ret);
            return ret;
        }

        private static string GetResourceBaseName(Type type)
        {
            // Only the type's simple name is used, so the embedded resource must sit under this
            // fixed namespace.
            return $"ObreVio.Resources.Resources.{type.Name}";
        }
    }
}
