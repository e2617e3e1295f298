/*
 * Defines lookup of metadata for one named property of a given model type.
 */
using System;

namespace ObreVio.B2E.UI.MetaData
{
    public interface IMetaDataReaderProvider
    {
        PropertyMetaData GetPropertyMetaData(Type modelType, string propertyName);
    }
}
