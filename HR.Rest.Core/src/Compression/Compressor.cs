/*
 * Skeleton for stream codings: a derived class names the encoding and supplies the wrapping
 * streams, and Compress and Decompress pump the data through them asynchronously.
 */
using System.IO;
using System.Threading.Tasks;

namespace HR.Rest.Core.Compression
{
    /// <summary>
    /// Copies through the stream that the derived coding wraps around the destination or source.
    /// </summary>
    public abstract class Compressor : ICompressor
    {
        public abstract string EncodingType { get; }

        public abstract Stream CreateCompressionStream(Stream output);

        public abstract Stream CreateDecompressionStream(Stream input);

        public virtual async Task Compress(Stream source, Stream destination)
        {
            // The wrapper is disposed only after CopyToAsync completes, so anything it writes on
            // disposal comes after all the copied data.
            using (var compressed = CreateCompressionStream(destination))
            {
                await source.CopyToAsync(compressed);
            }
        }

        public virtual async Task Decompress(Stream source, Stream destination)
        {
            using (var decompressed = CreateDecompressionStream(source))
            {
                await decompressed.CopyToAsync(destination);
            }
        }
    }
}
