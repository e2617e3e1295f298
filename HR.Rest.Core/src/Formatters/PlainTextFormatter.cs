/*
 * Lets Web API bind string parameters and return values to text/plain bodies, reading or writing
 * the whole text synchronously and returning a completed task.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Net;
using System.Threading.Tasks;
using System.Web;

namespace HR.Rest.Core.Formatters
{
    public class PlainTextFormatter : MediaTypeFormatter
    {
        public PlainTextFormatter()
        {
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("text/plain"));
        }

        public override bool CanReadType(Type type)
        {
            return type == typeof(string);
        }

        public override bool CanWriteType(Type type)
        {
            return type == typeof(string);
        }

        public override Task<object> ReadFromStreamAsync(Type type, Stream stream, HttpContent content, IFormatterLogger formatterLogger)
        {
            string result;
            // StreamReader takes the encoding from a byte order mark, or else uses UTF-8, and
            // disposing it also closes the request stream.
            using (var streamReader = new StreamReader(stream))
            {
                result = streamReader.ReadToEnd();
            }

            var taskSource = new TaskCompletionSource<object>();
            taskSource.SetResult(result);

            return taskSource.Task;
        }

        public override Task WriteToStreamAsync(Type type, object value, Stream stream, HttpContent content, TransportContext transportContext)
        {
            // StreamWriter writes UTF-8 without a byte order mark, and disposing it also closes
            // the response stream.
            using (var streamWriter = new StreamWriter(stream))
            {
                // A null value writes nothing, so the body is empty.
                streamWriter.Write((string)value);
                streamWriter.Flush();
            }

            var taskSource = new TaskCompletionSource<object>();
            taskSource.SetResult(null);

            return taskSource.Task;
        }
    }
}
