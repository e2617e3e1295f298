/*
 * Starts the built web UI as a separate dotnet process on a free local port, passing the API
 * address as a command-line configuration value. It then waits until the process answers HTTP and
 * offers a client that keeps cookies. Output and error lines are gathered into Log under a lock,
 * and Dispose stops the whole process tree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace B2E.Tests
{
    /// <summary>
    /// The web UI as it is started (the built program of ObreVio.Views's output folder, which holds 025
    /// and the views), bound to a free port on 127.0.0.1 and pointed at the given API address; with a
    /// client that keeps the session's cookies.
    /// </summary>
    public sealed class B2EUi : IDisposable
    {
        readonly Process process;

        public B2EUi(string apiUrl)
        {
            var port = FakeHrApi.FreePort();
            Url = "http://127.0.0.1:" + port;
            // The configuration name comes from the test output path. For example, a BaseDirectory
            // of .../bin/Debug/net10.0/ loses its trailing slash, and the parent of net10.0 is
            // Debug, so the UI runs from the same configuration.
            var configuration = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/')).Parent.Name;
            var root = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(root.FullName, "Enterprise.slnx"))) root = root.Parent;
            var folder = Path.Combine(root.FullName, "ObreVio.Views", "bin", configuration, "net10.0");
            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = folder,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            // ArgumentList passes each item as its own argument, so paths with spaces need no
            // quoting. --AppSettings:RestHRUrl sets that configuration key to the API address.
            foreach (var arg in new[] { Path.Combine(folder, "ObreVio.B2E.UI.dll"), "--urls", Url, "--AppSettings:RestHRUrl", apiUrl }) start.ArgumentList.Add(arg);
            process = Process.Start(start);
            // These handlers run on other threads, so appends lock Log. At the end of the stream
            // e.Data is null, which appends an empty line.
            process.OutputDataReceived += (s, e) => { lock (Log) Log.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (Log) Log.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Redirects are not followed, so a test sees the redirect response itself. The cookie
            // container carries the signed-in session across requests.
            Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(Url) };
            WaitUntilListening();
        }

        public string Url { get; }
        /// <summary>What the program wrote (its log), for a failing test's message.</summary>
        public System.Text.StringBuilder Log { get; } = new System.Text.StringBuilder();
        public HttpClient Client { get; }

        void WaitUntilListening()
        {
            // Up to 300 tries 100 ms apart, about 30 seconds in all. Any HTTP answer, even 404,
            // ends the wait, because only a failed connection throws HttpRequestException.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (var probe = new HttpClient())
                    {
                        probe.GetAsync(Url + "/favicon.ico").GetAwaiter().GetResult();
                        return;
                    }
                }
                catch (HttpRequestException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("the web UI did not start");
        }

        public Task<HttpResponseMessage> PostForm(string path, IDictionary<string, string> form) => Client.PostAsync(path, new FormUrlEncodedContent(form));

        public void Dispose()
        {
            Client.Dispose();
            // Kill(true) also ends the process's children.
            if (!process.HasExited) process.Kill(true);
            process.Dispose();
        }
    }
}
