// Stand-in for the update server (the real one cannot be had here). It serves the files of one
// folder over HTTP on 127.0.0.1: the program's Update class reads latest.txt (first line the
// latest version, second line the installer's file name) and then downloads that file.
// Usage: mono UpdateServer.exe <folder> [port]   (default port 8080)
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UpdateServer
{
    public class Server
    {
        readonly HttpListener listener = new HttpListener();
        readonly string folder;

        public Server(string folder, int port)
        {
            this.folder = Path.GetFullPath(folder);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string path = Path.Combine(folder, Path.GetFileName(Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath)));
                if (File.Exists(path))
                {
                    byte[] data = File.ReadAllBytes(path);
                    ctx.Response.ContentLength64 = data.Length;
                    ctx.Response.OutputStream.Write(data, 0, data.Length);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }

        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: UpdateServer.exe <folder> [port]");
                return;
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 8080;
            Server server = new Server(args[0], port);
            server.Start();
            Console.WriteLine("Serving " + server.folder + " on http://127.0.0.1:" + port + "/ (Enter to stop)");
            // Without a console (stdin closed) it serves until it is killed.
            if (Console.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            server.Stop();
        }
    }
}
