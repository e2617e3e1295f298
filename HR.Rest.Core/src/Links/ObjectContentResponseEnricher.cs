using System;
using System.Net.Http;
using System.Threading;

namespace HR.Rest.Core.Links
{
    /// <summary>
    /// Base enricher for responses whose ObjectContent declares exactly type T. Derived types are
    /// excluded unless CanEnrich is overridden.
    /// </summary>
    public abstract class ObjectContentResponseEnricher<T> : IResponseEnricher
    {
        /// <summary>
        /// Per-call state on a shared instance, kept per thread so concurrent requests do not
        /// overwrite each other.
        /// </summary>
        private readonly ThreadLocal<HttpResponseMessage> httpResponse = new ThreadLocal<HttpResponseMessage>();

        public abstract void Enrich(T content);

        public virtual bool CanEnrich(Type contentType)
        {
            return contentType == typeof(T);
        }

        bool IResponseEnricher.CanEnrich(HttpResponseMessage response)
        {
            var objectContent = response.Content as ObjectContent;
            return objectContent != null && CanEnrich(objectContent.ObjectType);
        }

        HttpResponseMessage IResponseEnricher.Enrich(HttpResponseMessage response)
        {
            httpResponse.Value = response;

            T content;
            // If the value cannot be read as T, the response passes through untouched.
            if (response.TryGetContentValue(out content))
            {
                Enrich(content);
            }

            return response;
        }

        /// <summary>
        /// Valid only during Enrich; before the first call on a thread, httpResponse holds null.
        /// </summary>
        protected HttpRequestMessage Request
        {
            get { return httpResponse.Value.RequestMessage; }
        }
    }
}
