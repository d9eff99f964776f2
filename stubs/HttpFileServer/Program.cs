// Stand-in for the file server that HttpServer.HtpServer_start runs: HttpFileServer.exe PORT FOLDER
// serves the files of FOLDER to HTTP GET on PORT until the process is ended, writing a line for
// each request to its standard output.
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace HttpFileServer
{
    class Program
    {
        static void Main(string[] args)
        {
            string root = Path.GetFullPath(string.Join(" ", args.Skip(1)));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
                if (File.Exists(file))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                Console.WriteLine(DateTime.Now.ToString("s") + " " + context.Request.HttpMethod + " " + file + " " + context.Response.StatusCode);
                context.Response.Close();
            }
        }
    }
}
