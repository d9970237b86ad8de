// The start: does IIS's part, which Debian's xsp4 cannot do under this Mono. Opens one ServiceHost
// with BasicHttpBinding for each service at <BaseAddress><ServiceClass>.svc and runs until stopped.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Mitenex.Business.Server;
using Mitenex.Business.Server.Services;

namespace Mitenex.Host
{
    public static class Program
    {
        public static readonly Type[] Services =
        {
            typeof(AccountSer), typeof(AdvertiseSer), typeof(CategorySer), typeof(MediaTypeSer), typeof(ProductSer),
            typeof(PublisherSer), typeof(ExchangeSer), typeof(StatisticSer), typeof(Utilities)
        };

        public static List<ServiceHost> Start(string baseAddress)
        {
            // Under Mono each open host holds a pool thread while it listens; without spare threads
            // the first request waits seconds for the pool to grow.
            ThreadPool.SetMinThreads(64, 64);
            var hosts = new List<ServiceHost>();
            foreach (var service in Services)
            {
                var host = new ServiceHost(service, new Uri(baseAddress + service.Name + ".svc"));
                var contract = service.GetInterfaces().Single(i => i.IsDefined(typeof(ServiceContractAttribute), false));
                host.AddServiceEndpoint(contract, new BasicHttpBinding(), "");
                host.Open();
                hosts.Add(host);
            }
            return hosts;
        }

        public static void Main()
        {
            foreach (var host in Start(ConfigurationManager.AppSettings["BaseAddress"]))
                Console.WriteLine(host.BaseAddresses[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
