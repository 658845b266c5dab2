/*
 * Serves byte arrays from an in-memory path table over HttpListener on a loopback port, using a
 * background thread that handles one request at a time. Each request's path and query is added to
 * Requests before its answer is looked up. Files and Requests are locked on the server thread
 * because tests also change and read them. Dispose closes the listener, which makes the blocked
 * GetContext throw and ends the loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DotWrapper.Tests
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 for one test: answers the files it is given (404 for the rest)
    /// and keeps each request's path and query.
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        public readonly string Url;

        public TestServer()
        {
            // Port 0 lets the system choose a free port; the probe releases it before HttpListener
            // claims it through the URL prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static byte[] Stub(string path)
        {
            return File.ReadAllBytes(Path.Combine(Runner.Stubs, path));
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                lock (Requests)
                {
                    Requests.Add(context.Request.Url.PathAndQuery);
                }
                byte[] body;
                lock (Files)
                {
                    // The lookup uses the path without its query, so "/analytics?..." is answered
                    // from a "/analytics" entry, or with 404 when there is none.
                    Files.TryGetValue(context.Request.Url.AbsolutePath, out body);
                }
                context.Response.StatusCode = body == null ? 404 : 200;
                context.Response.ContentLength64 = body?.Length ?? 0;
                context.Response.OutputStream.Write(body ?? new byte[0], 0, body?.Length ?? 0);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
