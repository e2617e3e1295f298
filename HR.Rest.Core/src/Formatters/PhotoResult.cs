/*
 * Wraps a byte array as an HTTP 200 response whose content type is always image/png, whatever
 * format the bytes hold; Web API calls ExecuteAsync to build the reply.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace HR.Rest.Core.Formatters
{
    public class PhotoResult : IHttpActionResult
    {
        private readonly byte[] _photo;

        public PhotoResult(byte[] photo)
        {
            _photo = photo;
        }
        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            var response = new HttpResponseMessage(HttpStatusCode.OK);
            response.Content = new ByteArrayContent(_photo);
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("image/png");
            return System.Threading.Tasks.Task.FromResult(response);
        }
    }
}
