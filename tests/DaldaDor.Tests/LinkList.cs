using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace DaldaDor.Tests
{
    /// <summary>
    /// Serves a link list on 127.0.0.1 on a free port, beside the files of stubs/links, and points
    /// Form1's link list at it (Form1 reads the setting when it is created).
    /// </summary>
    sealed class LinkList : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly string Root;

        /// <param name="links">The list's text; "{root}" stands for this server. Null serves stubs/links/links.txt.</param>
        public LinkList(string links = null)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            string folder = Path.Combine(Game.RepoRoot, "stubs", "links");
            links = (links ?? File.ReadAllText(Path.Combine(folder, "links.txt"))).Replace("{root}", Root).Replace("http://127.0.0.1:8765/", Root);
            listener.Prefixes.Add(Root);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    string name = context.Request.Url.AbsolutePath.TrimStart('/');
                    string file = Path.Combine(folder, name);
                    byte[] body = name == "links.txt" ? Encoding.UTF8.GetBytes(links) : File.Exists(file) ? File.ReadAllBytes(file) : null;
                    context.Response.StatusCode = body == null ? 404 : 200;
                    if (body != null) context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            Environment.SetEnvironmentVariable("DALDADOR_LINKS_URL", Root + "links.txt");
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
