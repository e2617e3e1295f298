/*
 * After NHibernate loads an entity, and only while ProductConf.UseLatin1Conversion is set, runs
 * every string-typed property value through Formatter.Latin1ToTurkish and writes the result back.
 * It then calls the session Reset extension so the converted values become the loaded snapshot.
 * Without that step, NHibernate's dirty check would treat the converted strings as changes and
 * could write them back on flush.
 */
using System;
using HR.Rest.Core.Extensions;
using HR.Rest.Core.Security.OAuth;
using Dorlevel.Framework.Persister.Hibernate.Listeners;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Framework.Utils.NToolkit;
using Dorlevel.HR.Lib;
using NHibernate;
using NHibernate.Event;
using NHibernate.Persister.Entity;
using NHibernate.Type;

namespace HR.Rest.Core.Events
{
    public class PostLoadEventListener : NEventListener, IPostLoadEventListener
    {
        /// <summary>
        /// StringType olarak atanan propertyler için post load olayında Latin1-->Türkçe dönüşümü yapar.
        /// </summary>
        public void OnPostLoad(PostLoadEvent @event)
        {
            if (ProductConf.UseLatin1Conversion)
            {
                var session = @event.Session;
                var persister = @event.Persister;
                var newFormattedEntity = @event.Entity;

                for (int index = 0; index < persister.PropertyTypes.Length; index++)
                {

                    // Compares the exact runtime class of the property's NHibernate type, so only
                    // StringType and AnsiStringType qualify, not their subclasses.
                    if (IsStringType(persister.PropertyTypes[index].GetType()))
                    {
                        var currPropValue = persister.GetPropertyValue(newFormattedEntity, index);

                        // Null values stay null.
                        if (currPropValue != null)
                        {
                            string convertedProp = Formatter.Latin1ToTurkish(currPropValue.ToString());

                            persister.SetPropertyValue(newFormattedEntity, index, convertedProp);
                        }
                    }
                }

                session.Reset(newFormattedEntity);
            }
        }

        private bool IsStringType(Type type)
        {
            return type == typeof(StringType) || type == typeof(AnsiStringType);
        }


    }
}
