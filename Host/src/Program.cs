using System;
using System.ServiceModel.Web;
using MivoRio;

namespace Host
{
    /// <summary>
    /// Self-hosts NortaTec over HTTP, doing the part a web server would do on Windows.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://localhost:8733/";
            WebServiceHost host = new WebServiceHost(typeof(NortaTec), new Uri(address));
            host.Open();
            Console.WriteLine("Listening on {0}; press Enter to stop.", address);
            Console.ReadLine();
            host.Close();
        }
    }
}
