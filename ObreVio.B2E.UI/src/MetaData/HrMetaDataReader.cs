/*
 * Answers every metadata lookup from HRMetaDataCache, so reflection results are cached per model
 * type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Attributes;
using ObreVio.Objects;
using ObreVio.Resources;

namespace ObreVio.B2E.UI.MetaData
{
    public class HrMetaDataReader : IMetaDataReaderProvider
    {
        public PropertyMetaData GetPropertyMetaData(Type modelType, string propertyName)
        {
            return HRMetaDataCache.GetPropertyMetaData(modelType, propertyName);
        }
    }
}
