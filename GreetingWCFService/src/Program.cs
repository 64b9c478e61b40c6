using System;
using System.Configuration;
using System.ServiceModel;

namespace GreetingWCFService
{
    /// <summary>Hosts the greeting service at the address in App.config until Enter is pressed or the process is stopped.</summary>
    public static class Program
    {
        public static void Main()
        {
            // The database, its schema and the mail pickup folder are named relative to the service's folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (var host = new ServiceHost(typeof(GreetingService), new Uri(ConfigurationManager.AppSettings["ServiceAddress"])))
            {
                host.AddServiceEndpoint(typeof(IGreetingService), new BasicHttpBinding(), "");
                host.Open();
                Console.WriteLine("Greeting service listening at " + ConfigurationManager.AppSettings["ServiceAddress"]);
                if (Console.ReadLine() == null)
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
