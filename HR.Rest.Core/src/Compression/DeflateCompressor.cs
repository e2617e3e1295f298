/*
 * Supplies the "deflate" encoding to CompressionHandler: the name to match against
 * Accept-Encoding, plus DeflateStream wrappers for either direction.
 */
using System.IO;
using System.IO.Compression;

namespace HR.Rest.Core.Compression
{
    public class DeflateCompressor : Compressor
    {
        private const string DeflateEncoding = "deflate";

        public override string EncodingType
        {
            get { return DeflateEncoding; }
        }

        public override Stream CreateCompressionStream(Stream output)
        {
            // leaveOpen is true, so disposing the wrapper flushes it without closing the caller's
            // stream.
            return new DeflateStream(output, CompressionMode.Compress, true);
        }

        public override Stream CreateDecompressionStream(Stream input)
        {
            return new DeflateStream(input, CompressionMode.Decompress, true);
        }
    }
}
