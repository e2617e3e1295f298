// Stand-in for the LFlow workflow server (not in the repo, not to be had here): the routes that
// 005's LFlowClient calls, over HttpListener on 127.0.0.1. It registers the caller's security
// info, signs clients in with it, keeps the issued tokens, lists its workflow forms as the menu
// and numbers the workflows it starts. Run as its own program (Program.cs) for the HR web host, or
// created in-process by the 005 example and the tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LFlowServer
{
    /// <summary>
    /// Answers requests one at a time on a background loop. Handle picks a route by method and
    /// path, any exception becomes a 500 with its message, and every body goes out as JSON. POST
    /// api/securityinfo must come first; the login then checks client_id and client_secret from the
    /// query against it and issues a token. Every route after logout and parsetoken needs that
    /// token as the Authorization query value, else 401. Secrets and tokens live only in memory.
    /// </summary>
    public class LFlowServerStandIn : IDisposable
    {
        private class Form
        {
            public string Text;
            public int InitialStorageId;
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentDictionary<string, string> _secrets = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, JObject> _tokens = new ConcurrentDictionary<string, JObject>();
        private readonly List<Form> _forms = new List<Form>
        {
            new Form { Text = "Leave request", InitialStorageId = 100 },
            new Form { Text = "Expense claim", InitialStorageId = 200 }
        };
        private int _lastWorkflowId;

        public string Url { get; }

        public int TokenCount => _tokens.Count;

        /// <summary>Listens on url (e.g. http://127.0.0.1:2005/), or on a free 127.0.0.1 port when none is given.</summary>
        public LFlowServerStandIn(string url = null)
        {
            if (url == null)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                url = $"http://127.0.0.1:{port}/";
            }

            Url = url;
            _listener.Prefixes.Add(Url);
            _listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }

                int status;
                object body;
                try { (status, body) = Handle(context.Request); }
                catch (Exception ex) { (status, body) = (500, new { error = ex.Message }); }

                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private (int, object) Handle(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath.Trim('/');
            var segments = path.Split('/');
            string text;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) text = reader.ReadToEnd();

            if (request.HttpMethod == "POST" && path == "api/securityinfo")
            {
                var info = JObject.Parse(text)["SecurityInfo"];
                _secrets[(string)info["SECURITYID"]] = (string)info["SECURITYSECRET"];
                return (200, new { SecurityId = (string)info["SECURITYID"] });
            }

            if (request.HttpMethod == "POST" && path == "api/login/impersonated")
            {
                var id = request.QueryString["client_id"];
                if (id == null || !_secrets.TryGetValue(id, out var secret) || secret != request.QueryString["client_secret"])
                    return (401, new { error = "invalid_client" });

                var token = Guid.NewGuid().ToString("n");
                var user = string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
                user["ClientId"] = id;
                _tokens[token] = user;
                return (200, new { AccessToken = token });
            }

            if (request.HttpMethod == "GET" && segments.Length == 3 && segments[1] == "logout")
            {
                return _tokens.TryRemove(segments[2], out _) ? (200, (object)new { LoggedOut = true }) : (404, new { error = "unknown_token" });
            }

            if (request.HttpMethod == "GET" && segments.Length == 3 && segments[1] == "parsetoken")
            {
                return _tokens.TryGetValue(segments[2], out var user) ? (200, (object)user) : (404, new { error = "unknown_token" });
            }

            var authorization = request.QueryString["Authorization"];
            if (authorization == null || !_tokens.ContainsKey(authorization))
                return (401, new { error = "unauthorized" });

            if (request.HttpMethod == "GET" && path.StartsWith("api/form/menu/retrieve/"))
            {
                return (200, new { MenuList = _forms.Select(f => new { f.Text, f.InitialStorageId }) });
            }

            if (request.HttpMethod == "POST" && path == "api/workflow/start")
            {
                if (!int.TryParse(request.QueryString["storageid"], out var storageId))
                    return (400, new { error = "storageid" });

                var form = _forms.FirstOrDefault(f => f.InitialStorageId == storageId);
                if (form == null)
                    return (404, new { error = "unknown_form" });

                // Workflow ids start at 1 and count across both forms; storageid must be one the
                // menu lists, 100 or 200.
                return (200, new { WorkflowId = Interlocked.Increment(ref _lastWorkflowId), StorageId = storageId, FormName = form.Text });
            }

            return (404, new { error = "not_found" });
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
