// Stand-in for the update host that Myupdate.Checkupdate() asks: not that host, a plain file server.
// UpdateHost PORT FOLDER serves the files under FOLDER by the request URL's path, whatever host the
// request names, so a direct GET and one sent to it as the proxy are answered alike; a missing file is 404.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace UpdateHost
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Start(args[0], args[1]);
            Console.WriteLine("UpdateHost: serving " + args[1] + " on port " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string port, string folder)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    Serve(listener.GetContext(), folder);
                }
            });
            return listener;
        }

        static void Serve(HttpListenerContext context, string folder)
        {
            string file = Path.Combine(folder, context.Request.Url.AbsolutePath.TrimStart('/'));
            if (File.Exists(file))
            {
                byte[] body = File.ReadAllBytes(file);
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }
    }
}
