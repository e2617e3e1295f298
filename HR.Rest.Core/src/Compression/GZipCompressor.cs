/*
 * Supplies the "gzip" encoding to CompressionHandler: the name to match against Accept-Encoding,
 * plus GZipStream wrappers for either direction.
 */
using System.IO;
using System.IO.Compression;

namespace HR.Rest.Core.Compression
{
    public class GZipCompressor : Compressor
    {
        private const string GZipEncoding = "gzip";

        public override string EncodingType
        {
            get { return GZipEncoding; }
        }

        public override Stream CreateCompressionStream(Stream output)
        {
            // leaveOpen is true, so disposing the wrapper flushes it without closing the caller's
            // stream.
            return new GZipStream(output, CompressionMode.Compress, true);
        }

        public override Stream CreateDecompressionStream(Stream input)
        {
            return new GZipStream(input, CompressionMode.Decompress, true);
        }

    }
}
