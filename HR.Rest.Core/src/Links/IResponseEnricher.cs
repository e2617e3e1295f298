/*
 * Contract that maps one HttpResponseMessage to another, guarded by CanEnrich's test.
 */
using System.Net.Http;

namespace HR.Rest.Core.Links
{
    public interface IResponseEnricher
    {
        bool CanEnrich(HttpResponseMessage response);

        HttpResponseMessage Enrich(HttpResponseMessage response);
    }
}
