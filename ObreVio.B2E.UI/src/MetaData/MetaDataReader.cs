/*
 * A static entry point for property metadata. The static constructor fixes the provider to
 * HrMetaDataReader, so every call ends in HRMetaDataCache.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ObreVio.Resources;
using ObreVio.Objects.Attributes;
using ObreVio.Objects;

namespace ObreVio.B2E.UI.MetaData
{
    public class MetaDataReader
    {
        private static readonly IMetaDataReaderProvider _provider;

        static MetaDataReader()
        {
            _provider = new HrMetaDataReader();
        }

        public static PropertyMetaData GetPropertyMetaData(Type modelType, string propertyName)
        {
            return _provider.GetPropertyMetaData(modelType, propertyName);
        }
    }
}
