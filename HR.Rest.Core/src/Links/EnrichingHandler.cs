using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace HR.Rest.Core.Links
{
    /// <summary>
    /// Runs after the inner handler, then passes the response through every registered enricher
    /// that accepts it, in registration order.
    /// </summary>
    public class EnrichingHandler : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken);
            var enrichers = request.GetConfiguration().GetResponseEnrichers();

            // Each enricher gets the accumulated response from the enrichers before it.
            // ObjectContentResponseEnricher returns the same instance, so the results agree.
            return enrichers.Where(e => e.CanEnrich(response)).Aggregate(response, (resp, enricher) => enricher.Enrich(resp));
        }
    }
}
