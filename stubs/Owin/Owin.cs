// Stand-in for OWIN/Katana (Owin, Microsoft.Owin, Microsoft.Owin.Hosting): a small pipeline of
// middleware over an OwinContext, served by System.Net.HttpListener. Not served by any registry here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Owin;

namespace Owin
{
    public interface IAppBuilder
    {
        IDictionary<string, object> Properties { get; }

        /// <summary>Adds a middleware: a Func&lt;IOwinContext, Func&lt;Task&gt;, Task&gt;.</summary>
        IAppBuilder Use(object middleware, params object[] args);
    }

    public class AppBuilder : IAppBuilder
    {
        private readonly List<Func<IOwinContext, Func<Task>, Task>> _middleware = new List<Func<IOwinContext, Func<Task>, Task>>();

        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        public IAppBuilder Use(object middleware, params object[] args)
        {
            // Only a Func<IOwinContext, Func<Task>, Task> is accepted, and args is ignored; unlike
            // Katana, which also takes middleware types and other delegate shapes and passes args
            // to their constructors, anything else throws InvalidCastException here.
            _middleware.Add((Func<IOwinContext, Func<Task>, Task>)middleware);
            return this;
        }

        /// <summary>Runs the pipeline; what no middleware answers is a 404.</summary>
        public Task Invoke(IOwinContext context) => Invoke(context, 0);

        private Task Invoke(IOwinContext context, int index)
        {
            if (index >= _middleware.Count)
            {
                context.Response.StatusCode = 404;
                return Task.FromResult(0);
            }
            return _middleware[index](context, () => Invoke(context, index + 1));
        }
    }

    public static class AppBuilderUseExtensions
    {
        public static IAppBuilder Use(this IAppBuilder app, Func<IOwinContext, Func<Task>, Task> handler) => app.Use((object)handler);
    }
}

namespace Microsoft.Owin
{
    public struct PathString
    {
        public PathString(string value) { Value = value; }
        public string Value { get; }
        public bool HasValue => !string.IsNullOrEmpty(Value);
        public override string ToString() => Value;
        public static bool operator ==(PathString a, PathString b) => string.Equals(a.Value, b.Value, StringComparison.OrdinalIgnoreCase);
        public static bool operator !=(PathString a, PathString b) => !(a == b);
        public override bool Equals(object obj) => obj is PathString p && p == this;
        public override int GetHashCode() => (Value ?? "").ToLowerInvariant().GetHashCode();
    }

    public interface IHeaderDictionary : IDictionary<string, string[]>
    {
        string Get(string key);
    }

    public class HeaderDictionary : Dictionary<string, string[]>, IHeaderDictionary
    {
        public HeaderDictionary() : base(StringComparer.OrdinalIgnoreCase) { }
        public string Get(string key) => TryGetValue(key, out var v) ? string.Join(",", v) : null;
    }

    public interface IReadableStringCollection : IEnumerable<KeyValuePair<string, string[]>>
    {
        string this[string key] { get; }
        string Get(string key);
    }

    public interface IFormCollection : IReadableStringCollection { }

    public class FormCollection : IFormCollection
    {
        private readonly Dictionary<string, string[]> _values;
        public FormCollection(Dictionary<string, string[]> values) { _values = values; }
        public string this[string key] => Get(key);
        public string Get(string key) => _values.TryGetValue(key, out var v) ? string.Join(",", v) : null;
        public IEnumerator<KeyValuePair<string, string[]>> GetEnumerator() => _values.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Parses an application/x-www-form-urlencoded body.</summary>
        public static FormCollection Parse(string text)
        {
            var values = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in (text ?? "").Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var i = pair.IndexOf('=');
                var key = Uri.UnescapeDataString((i < 0 ? pair : pair.Substring(0, i)).Replace('+', ' '));
                var value = i < 0 ? "" : Uri.UnescapeDataString(pair.Substring(i + 1).Replace('+', ' '));
                values[key] = values.TryGetValue(key, out var old) ? old.Concat(new[] { value }).ToArray() : new[] { value };
            }
            return new FormCollection(values);
        }
    }

    public interface IOwinRequest
    {
        string Method { get; set; }
        Uri Uri { get; }
        PathString Path { get; }
        string ContentType { get; }
        IHeaderDictionary Headers { get; }
        Stream Body { get; set; }
        ClaimsPrincipal User { get; set; }
        string RemoteIpAddress { get; }
        Task<IFormCollection> ReadFormAsync();
    }

    public interface IOwinResponse
    {
        int StatusCode { get; set; }
        string ContentType { get; set; }
        IHeaderDictionary Headers { get; }
        Stream Body { get; set; }
        Task WriteAsync(string text);
    }

    public interface IOwinContext
    {
        IOwinRequest Request { get; }
        IOwinResponse Response { get; }
        IDictionary<string, object> Environment { get; }
    }

    public class OwinRequest : IOwinRequest
    {
        private IFormCollection _form;
        public string Method { get; set; }
        public Uri Uri { get; set; }
        /// <summary>
        /// Path is the whole absolute path of the URI in its escaped form, since this stub has no
        /// PathBase; in Katana, Path is relative to PathBase and unescaped.
        /// </summary>
        public PathString Path => new PathString(Uri.AbsolutePath);
        public string ContentType => Headers.Get("Content-Type");
        public IHeaderDictionary Headers { get; } = new HeaderDictionary();
        public Stream Body { get; set; } = Stream.Null;
        public ClaimsPrincipal User { get; set; }
        public string RemoteIpAddress { get; set; }

        /// <summary>Reads the body once as a form; the body stays readable from the start.</summary>
        public async Task<IFormCollection> ReadFormAsync()
        {
            if (_form != null) return _form;
            var buffer = new MemoryStream();
            await Body.CopyToAsync(buffer);
            buffer.Position = 0;
            Body = buffer;
            _form = FormCollection.Parse(Encoding.UTF8.GetString(buffer.ToArray()));
            return _form;
        }
    }

    public class OwinResponse : IOwinResponse
    {
        public int StatusCode { get; set; } = 200;
        public string ContentType { get => Headers.Get("Content-Type"); set => Headers["Content-Type"] = new[] { value }; }
        public IHeaderDictionary Headers { get; } = new HeaderDictionary();
        public Stream Body { get; set; } = new MemoryStream();
        public Task WriteAsync(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            return Body.WriteAsync(bytes, 0, bytes.Length);
        }
    }

    public class OwinContext : IOwinContext
    {
        public OwinContext() { }
        public OwinContext(OwinRequest request, OwinResponse response) { Request = request; Response = response; }
        public IOwinRequest Request { get; } = new OwinRequest();
        public IOwinResponse Response { get; } = new OwinResponse();
        /// <summary>
        /// Environment is an empty dictionary that is not linked to Request or Response, unlike
        /// Katana, where it holds the owin.* keys that both of them read and write.
        /// </summary>
        public IDictionary<string, object> Environment { get; } = new Dictionary<string, object>();
    }
}

namespace Microsoft.Owin.Hosting
{
    using AppBuilder = global::Owin.AppBuilder;
    using IAppBuilder = global::Owin.IAppBuilder;

    /// <summary>Starts an HttpListener on the url and runs the Startup's pipeline for each request.</summary>
    public static class WebApp
    {
        public static IDisposable Start<TStartup>(string url) where TStartup : new()
        {
            var app = new AppBuilder();
            var startup = new TStartup();
            // Only a public Configuration(IAppBuilder) method is found, and if there is none,
            // GetMethod gives null and the call throws NullReferenceException; Katana also honours
            // startup attributes and reports a missing method with its own error.
            typeof(TStartup).GetMethod("Configuration", new[] { typeof(IAppBuilder) }).Invoke(startup, new object[] { app });
            return Start(url, app);
        }

        public static IDisposable Start(string url, AppBuilder app)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await listener.GetContextAsync(); }
                    catch (Exception) { break; }
                    var _ = Task.Run(() => Serve(app, ctx));
                }
            });
            return new Stopper(listener);
        }

        private static async Task Serve(AppBuilder app, HttpListenerContext ctx)
        {
            var request = new OwinRequest
            {
                Method = ctx.Request.HttpMethod,
                Uri = ctx.Request.Url,
                Body = ctx.Request.InputStream,
                RemoteIpAddress = ctx.Request.RemoteEndPoint?.Address.ToString()
            };
            foreach (string key in ctx.Request.Headers)
                request.Headers[key] = ctx.Request.Headers.GetValues(key);
            var response = new OwinResponse();
            var context = new OwinContext(request, response);
            try
            {
                await app.Invoke(context);
            }
            catch (Exception ex)
            {
                response.StatusCode = 500;
                // An unhandled exception gives a 500 whose body is the exception's full text, and
                // headers already set are kept; Katana's HttpListener host sends an empty 500.
                response.Body = new MemoryStream(Encoding.UTF8.GetBytes(ex.ToString()));
            }
            try
            {
                ctx.Response.StatusCode = response.StatusCode;
                foreach (var header in response.Headers)
                {
                    if (header.Key.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                    if (header.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) { ctx.Response.ContentType = header.Value.FirstOrDefault(); continue; }
                    foreach (var value in header.Value) ctx.Response.AppendHeader(header.Key, value);
                }
                // The response is buffered whole and sent only after the pipeline ends, with
                // Content-Length taken from the buffer, unlike Katana, which streams to the
                // client. A middleware that sets Body to anything but a MemoryStream makes this
                // cast throw, and the response is aborted.
                var body = (MemoryStream)response.Body;
                ctx.Response.ContentLength64 = body.Length;
                body.Position = 0;
                await body.CopyToAsync(ctx.Response.OutputStream);
                ctx.Response.Close();
            }
            catch (Exception)
            {
                ctx.Response.Abort();
            }
        }

        private class Stopper : IDisposable
        {
            private readonly HttpListener _listener;
            public Stopper(HttpListener listener) { _listener = listener; }
            public void Dispose() { _listener.Stop(); _listener.Close(); }
        }
    }
}
