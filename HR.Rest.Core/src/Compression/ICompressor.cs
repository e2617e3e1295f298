using System.IO;
using System.Threading.Tasks;

namespace HR.Rest.Core.Compression
{
    /// <summary>
    /// One content coding (gzip, deflate) that CompressionHandler can choose by Accept-Encoding.
    /// </summary>
    public interface ICompressor
    {
        string EncodingType { get; }

        Task Compress(Stream source, Stream destination);

        Task Decompress(Stream source, Stream destination);
    }
}
