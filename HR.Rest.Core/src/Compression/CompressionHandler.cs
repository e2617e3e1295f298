/*
 * Compresses HTTP responses on their way out. CompressionHandler first lets the inner handler
 * produce the response. It then matches the request's Accept-Encoding values against its
 * Compressors and, when one fits, swaps the response content for a CompressedContent.
 * CompressedContent keeps the original content, copies its headers and adds the compressor's name
 * to Content-Encoding. It compresses only when the body is serialized, reading the original stream
 * into the compressor, and it disposes the original content once that is done.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Dorlevel.Framework.Utils.Extensions;

namespace HR.Rest.Core.Compression
{
    public class CompressionHandler:DelegatingHandler
    {
        public Collection<ICompressor> Compressors { get; private set; }

        public CompressionHandler()
        {
            var gzipCompressor = new GZipCompressor();
            var defCompressor = new DeflateCompressor();
            // gzip is registered before deflate. The setter is private, but the collection itself
            // can still be added to after construction.
            Compressors = new Collection<ICompressor>{gzipCompressor,defCompressor};
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            //her zaman önce sunucudanki response'u elde ediyoruz.
            var response = await base.SendAsync(request, cancellationToken);

            // The response passes through untouched when the request has no Accept-Encoding or the
            // response has no body. In the selection below, a missing q counts as 1 and q=0
            // entries are dropped. Names must match a compressor exactly, ignoring case, and the
            // highest quality wins. Ties keep Accept-Encoding order because OrderByDescending is
            // stable. So "deflate;q=0.5, gzip" picks gzip, "gzip, deflate" picks gzip, and "*"
            // alone picks nothing.
            if (request.Headers.AcceptEncoding != null && request.Headers.AcceptEncoding.Any()
                && response.Content != null)
            {


                //bu compressin yapılıp yapılmamasını belirleyen kod blockudur.
                var selectedCompressor = 
                    request.Headers
                           .AcceptEncoding
                           .Select(encoding =>
                           new
                           {
                               encoding = encoding,
                               quality = encoding.Quality ?? 1
                           })
                           .Where(a => a.quality > 0)
                           .Join(Compressors,
                           encoding => encoding.encoding.Value.ToLowerInvariant(),
                           compressor => compressor.EncodingType.ToLowerInvariant(),
                           (encoding, compressor) => new
                           {
                               Encoding = encoding,
                               Compressor = compressor
                           })
                           .OrderByDescending(a => a.Encoding.quality)
                           .Select(comp=>comp.Compressor)
                           .FirstOrDefault();


                // With no match, the response is sent uncompressed rather than failing.
                if (selectedCompressor != null)
                {
                    response.Content = new CompressedContent(response.Content,selectedCompressor);
                }

            }
            return response;
        }
    }

    /// <summary>
    /// Takes over the wrapped content at construction and disposes it after the compressed body has
    /// been written.
    /// </summary>
    public class CompressedContent : HttpContent
    {
        private readonly HttpContent content;
        private readonly ICompressor compressor;

        public CompressedContent(HttpContent content, ICompressor compressor)
        {
            if (content.NotAssigned())
            {
                throw new System.ArgumentNullException("content");
            }

            if (compressor.NotAssigned())
            {
                throw new System.ArgumentNullException("compressor");
            }

            this.content = content;
            this.compressor = compressor;
            // Runs after both fields are set because it reads both of them.
            AddHeaders();

        }

        protected override bool TryComputeLength(out long length)
        {
            // The compressed size is only known after writing, so the length is reported as
            // unknown and no Content-Length is computed from this content.
            length = -1;

            return false;
        }

        protected override async Task SerializeToStreamAsync(
                                        System.IO.Stream stream,
                                        System.Net.TransportContext context)
        {
            if (stream.NotAssigned())
            {
                throw new System.ArgumentNullException("stream");
            }

            // The stream read here holds the uncompressed bytes, whatever its variable name
            // suggests. Compress reads it and writes into the transport stream, and the using
            // block then disposes the wrapped content.
            using (content)
            {
                System.IO.Stream compressedStream = await content.ReadAsStreamAsync();
                await compressor.Compress(compressedStream, stream);
            }
        }

        private void AddHeaders()
        {
            foreach (var header in content.Headers)
            {
                Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            // Added after the copied headers, so Content-Encoding ends with the compressor's name,
            // for example "gzip".
            Headers.ContentEncoding.Add(compressor.EncodingType);

        }

    }
}
