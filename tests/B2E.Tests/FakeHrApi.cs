using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace B2E.Tests
{
    /// <summary>
    /// A small local stand-in of the HR REST API (part 001) for the web UI's tests: answers the paths it
    /// is given with the JSON it is given, and keeps the requests it received.
    /// </summary>
    public sealed class FakeHrApi : IDisposable
    {
        readonly HttpListener listener;
        static int nextPort = 20000 + new Random().Next(5000) * 2;
        readonly ConcurrentDictionary<string, Func<string, (int Status, string Body)>> answers = new ConcurrentDictionary<string, Func<string, (int, string)>>();

        public FakeHrApi()
        {
            // Its ports come from below the system's ephemeral range, where the web UIs' free ports lie,
            // so a fake never takes the port a UI started beside it is about to bind; a taken one is skipped.
            while (true)
            {
                Port = System.Threading.Interlocked.Increment(ref nextPort);
                listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
                try { listener.Start(); break; }
                catch (HttpListenerException) { listener.Close(); }
            }
            Task.Run(Loop);
        }

        public int Port { get; }
        public string Url => "http://127.0.0.1:" + Port;
        public ConcurrentQueue<(string Method, string PathAndQuery, string Authorization, string Body)> Requests { get; } = new ConcurrentQueue<(string, string, string, string)>();

        /// <summary>Answers "METHOD /path" (query left out) with the status and body the function gives for the request body.</summary>
        public void On(string methodAndPath, Func<string, (int, string)> answer) => answers[methodAndPath] = answer;
        public void On(string methodAndPath, string json) => On(methodAndPath, _ => (200, json));

        async Task Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = await reader.ReadToEndAsync();
                var key = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath.TrimEnd('/');
                Requests.Enqueue((context.Request.HttpMethod, context.Request.Url.PathAndQuery, context.Request.Headers["Authorization"], body));
                var (status, json) = answers.TryGetValue(key, out var answer) ? answer(body) : (404, "{\"Message\":\"No answer for " + key + "\"}");
                var bytes = Encoding.UTF8.GetBytes(json);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        public void Dispose() => listener.Close();
    }
}
