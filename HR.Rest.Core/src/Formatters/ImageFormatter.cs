/*
 * Lets Web API read and write raw byte arrays as JPEG or PNG bodies by copying the stream whole,
 * without decoding the image. Each read or write runs synchronously and returns a task that is
 * already complete, so a failure shows up as a faulted task rather than a thrown exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Net;
using System.Web;
using System.Web.Http;
using System.Threading.Tasks;

namespace HR.Rest.Core.Formatters
{
    public class ImageFormatter : MediaTypeFormatter
    {
        public ImageFormatter()
        {
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("image/jpeg"));
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("image/jpg"));
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("image/png"));
        }

        public override bool CanReadType(Type type)
        {
            // Only byte[] is bound, so any other parameter or return type is left to the other
            // formatters.
            return type == typeof(byte[]);
        }

        public override bool CanWriteType(Type type)
        {
            return type == typeof(byte[]);
        }

        public override Task<object> ReadFromStreamAsync(Type type, Stream readStream, HttpContent content, IFormatterLogger formatterLogger)
        {
            var result = new TaskCompletionSource<object>();
            try
            {
                using (var ms = new MemoryStream())
                {
                    // The whole body is buffered in memory before the task completes.
                    readStream.CopyTo(ms);
                    result.SetResult(ms.ToArray());
                }
            }
            catch (Exception e)
            {
                result.SetException(e);
            }
            return result.Task;
        }

        public override Task WriteToStreamAsync(Type type, object value, Stream writeStream, HttpContent content, TransportContext transportContext)
        {
            var result = new TaskCompletionSource<object>();
            try
            {
                // A value that is not a byte[] makes the as-cast null, so the MemoryStream
                // constructor throws and the task faults.
                using (var ms = new MemoryStream(value as byte[]))
                {
                    ms.CopyTo(writeStream);
                    result.SetResult(ms.ToArray());
                }
            }
            catch (Exception e)
            {
                result.SetException(e);
            }
            return result.Task;
        }
    }
}
