/*
 * Tests Myupdate against a local UpdateHost serving a fresh temp folder: the constructor starts it
 * on a free loopback port, makes it the default proxy for all web requests and accepts only its
 * certificate, and each test writes its files before the call.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace cysafen.lib.Tests
{
    public class MyupdateTests
    {
        readonly string folder = Directory.CreateTempSubdirectory().FullName;
        readonly X509Certificate2 host;
        string checkedCertificate;

        public MyupdateTests()
        {
            // The update host's stand-in, named as the proxy as https_proxy names it for the program.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            // Port 0 makes the OS pick a free port; the listener is stopped so the host can bind
            // that same number.
            string port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            host = UpdateHost.Program.Start(port, folder);
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            // Trusted as SSL_CERT_FILE trusts it for the program.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => (checkedCertificate = certificate.GetCertHashString()) == host.Thumbprint;
        }

        [Fact]
        public void CheckupdateFetchesTheUpdateDescriptionOverTls()
        {
            Directory.CreateDirectory(Path.Combine(folder, "update_app"));
            File.WriteAllText(Path.Combine(folder, "update_app", "update.json"), "{\"version\":\"2.3.4\"}");

            Assert.Equal("{\"version\":\"2.3.4\"}", Myupdate.Checkupdate());
            // Shows the TLS handshake really ran the validation callback with the host's
            // certificate.
            Assert.Equal(host.Thumbprint, checkedCertificate);
        }

        [Fact]
        public void MyGetReturnsTheFileTextAndThrowsOnAMissingFile()
        {
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "满100减20");

            Assert.Equal("满100减20", Myupdate.myGet("http://admin.update-host.example/notes.txt"));
            WebException missing = Assert.Throws<WebException>(() => Myupdate.myGet("http://admin.update-host.example/none.txt"));
            // The status comes from the exception's response, so a missing file surfaces as a
            // thrown WebException, not as returned text.
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)missing.Response).StatusCode);
        }
    }
}
