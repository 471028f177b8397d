using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Web;
using Xunit;

// Under Mono, two WebServiceHosts open at once in one process sometimes answer with an empty body.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MivoRio.Tests
{
    /// <summary>
    /// Serves NortaTec on a free localhost port, as the host program does, and reads its JSON.
    /// </summary>
    internal sealed class ServedHost : IDisposable
    {
        private readonly Uri _baseAddress;
        private readonly WebServiceHost _host;

        public ServedHost()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _baseAddress = new Uri("http://localhost:" + port + "/");
            _host = new WebServiceHost(typeof(NortaTec), _baseAddress);
            _host.Open();
        }

        public T Get<T>(string path)
        {
            WebRequest request = WebRequest.Create(new Uri(_baseAddress, path));
            using (WebResponse response = request.GetResponse())
            using (Stream body = response.GetResponseStream())
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(body);
            }
        }

        public void Dispose()
        {
            _host.Close();
        }
    }
}
