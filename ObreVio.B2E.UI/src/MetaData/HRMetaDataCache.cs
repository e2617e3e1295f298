/*
 * Builds and caches metadata for each property of a type, read from custom display, length and
 * required attributes. On the first request for a type, Reflect walks its public properties and
 * stores the results as a MetaDataCacheObject; later requests reuse that object. Lookup and the
 * first fill happen under one lock, so a type is reflected once until Clear drops every entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Linq;
using ObreVio.Resources;
using ObreVio.B2E.UI.Configuration;
using ObreVio.Objects.Attributes;
using ObreVio.Objects;

namespace ObreVio.B2E.UI.MetaData
{
    public static class HRMetaDataCache
    {
        private static object _lock = new object();

        private static Dictionary<Type, MetaDataCacheObject> _metadataCache = new Dictionary<Type, MetaDataCacheObject>();

        public static PropertyMetaData GetPropertyMetaData(Type type, string propertyName)
        {
            lock (_lock)
            {
                if (!_metadataCache.ContainsKey(type))
                {
                    var objectToBeCached = Reflect(type);

                    _metadataCache.Add(type, objectToBeCached);

                    // Returns null when propertyName is not a public property of the type, because
                    // the cache object answers unknown names with null.
                    return objectToBeCached[propertyName];
                }

                return _metadataCache[type][propertyName];
            }
        }

        public static void Clear()
        {
            _metadataCache.Clear();
        }

        private static MetaDataCacheObject Reflect(Type type)
        {
            var result = new MetaDataCacheObject(type);

            var properties = type.GetProperties();

            foreach (var property in properties)
            {
                var metaData = new PropertyMetaData();

                // The display name is read first because the required message below falls back on
                // it.
                var displayAttribute = property.GetAttribute<LDisplayAttribute>();
                if (displayAttribute != null)
                {
                    metaData.DisplayName = displayAttribute.DisplayName;
                }

                var stringLenghtAttribute = property.GetAttribute<LStringLengthAttribute>();
                if (stringLenghtAttribute != null)
                {
                    metaData.MaxLength = stringLenghtAttribute.Length;
                }

                // Applied after LStringLength, so this length wins when both attributes are
                // present. The product configuration chooses which of its two lengths applies.
                var customstringLenghtAttribute = property.GetAttribute<LCustomStringLengthAttribute>();
                if (customstringLenghtAttribute != null)
                {
                    metaData.MaxLength = ConfigurationHelper.WebApiProductConf.IsDorlevel ? customstringLenghtAttribute.LengthForNetIKS : customstringLenghtAttribute.LengthForTigerHR;
                }

                var requiredAttribute = property.GetAttribute<LRequiredAttribute>();
                if (requiredAttribute != null)
                {
                    metaData.Required = true;
                    // The translated FieldIsRequired text is a format string whose {0} receives
                    // the display name, or the property name when there is no display attribute.
                    metaData.RequiredErrorMessage = string.Format(LLanguageResource.Translate("FieldIsRequired"), metaData.DisplayName ?? property.Name);
                }

                result[property] = metaData;
            }

            return result;
        }

        private static T GetAttribute<T>(this PropertyInfo propertyInfo)
        {
            return GetAttribute<T>(propertyInfo, true);
        }

        private static T GetAttribute<T>(this PropertyInfo propertyInfo, bool inherit)
        {
            object[] attributes = propertyInfo.GetCustomAttributes(typeof(T), inherit);

            // More than one matching attribute on a property makes SingleOrDefault throw; with
            // none it returns the default value.
            return (T)attributes.SingleOrDefault();
        }
    }
}
