/*
 * Holds the metadata for one model type's properties, keyed by property name. Both indexers share
 * one table, so a value stored through a PropertyInfo is found again by its name string. Reading
 * an unknown name returns null.
 */
using System;
using System.Collections;
using ObreVio.Objects.Attributes;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using LDisplayAttribute = ObreVio.Objects.LDisplayAttribute;

namespace ObreVio.B2E.UI.MetaData
{
    public class MetaDataCacheObject
    {
        private readonly Hashtable _propertyAttCollection = new Hashtable();

        public MetaDataCacheObject(Type type)
        {
            this.ObjectType = type;
        }

        public Type ObjectType { get; protected set; }

        public PropertyMetaData this[PropertyInfo propertyInfo]
        {
            get { return _propertyAttCollection[propertyInfo.Name] as PropertyMetaData; }
            set { _propertyAttCollection[propertyInfo.Name] = value; }
        }

        public PropertyMetaData this[string propertyName]
        {
            get { return _propertyAttCollection[propertyName] as PropertyMetaData; }
            set { _propertyAttCollection[propertyName] = value; }
        }
    }
}
