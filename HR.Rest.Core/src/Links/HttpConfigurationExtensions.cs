/*
 * Keeps an ordered list of response enrichers in HttpConfiguration.Properties. EnrichingHandler
 * reads the list back and runs the enrichers in the order they were added.
 */
using System.Collections.ObjectModel;
using System.Web.Http;

namespace HR.Rest.Core.Links
{
    public static class HttpConfigurationExtensions
    {
        public static void AddResponseEnrichers(this HttpConfiguration config, params IResponseEnricher[] enrichers)
        {
            // Appends each enricher in argument order without de-duplicating, so passing the same
            // enricher twice makes it run twice per response; an empty argument list adds nothing.
            foreach (var enricher in enrichers)
            {
                config.GetResponseEnrichers().Add(enricher);
            }
        }

        public static Collection<IResponseEnricher> GetResponseEnrichers(this HttpConfiguration config)
        {
            // GetOrAdd keyed by the collection type creates the list once per configuration and
            // returns the same instance afterwards; the as cast yields null if that key already
            // holds a value of another type.
            return config.Properties.GetOrAdd(typeof(Collection<IResponseEnricher>), k => new Collection<IResponseEnricher>()) as Collection<IResponseEnricher>;
        }
    }
}
