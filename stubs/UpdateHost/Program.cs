// Stand-in for the update host, not that host: UpdateHost PORT FOLDER CERTFILE serves the files under
// FOLDER by the request's path, whatever host it names (a missing file is 404), and answers a CONNECT
// over TLS with a certificate for the update host, made at start and written to CERTFILE.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UpdateHost
{
    public class Program
    {
        public static void Main(string[] args)
        {
            File.WriteAllText(args[2], Start(args[0], args[1]).ExportCertificatePem());
            Console.WriteLine("UpdateHost: serving " + args[1] + " on port " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static X509Certificate2 Start(string port, string folder)
        {
            X509Certificate2 certificate = new CertificateRequest("CN=admin.update-host.example", ECDsa.Create(), HashAlgorithmName.SHA256).CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddYears(1));
            TcpListener listener = new TcpListener(IPAddress.Any, int.Parse(port));
            listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Task.Run(() => Serve(client, folder, certificate));
                }
            });
            return certificate;
        }

        static void Serve(TcpClient client, string folder, X509Certificate2 certificate)
        {
            Stream stream = client.GetStream();
            string[] line = Head(stream);
            if (line[0] == "CONNECT")
            {
                stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\n\r\n"));
                stream = new SslStream(stream);
                ((SslStream)stream).AuthenticateAsServer(certificate);
                line = Head(stream);
            }
            string file = Path.Combine(folder, new Uri(new Uri("http://host"), line[1]).AbsolutePath.TrimStart('/'));
            bool found = File.Exists(file);
            byte[] body = found ? File.ReadAllBytes(file) : new byte[0];
            stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
            stream.Write(body);
            client.Close();
        }

        // The request line's words; the head is read up to its blank line.
        static string[] Head(Stream stream)
        {
            string head = "";
            int next;
            while (!head.EndsWith("\r\n\r\n") && (next = stream.ReadByte()) >= 0)
            {
                head += (char)next;
            }
            return head.Split(' ');
        }
    }
}
