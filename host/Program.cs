// The start: does IIS's part, which Debian's xsp4 cannot do under this Mono. Opens one ServiceHost
// with BasicHttpBinding for each service at <BaseAddress><ServiceClass>.svc and runs until stopped.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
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
                // Room for an uploaded image of a few MB; the default is 64 KB.
                AddKnownTypes(host.AddServiceEndpoint(contract, new BasicHttpBinding { MaxReceivedMessageSize = 8 << 20 }, ""));
                host.Open();
                hosts.Add(host);
            }
            return hosts;
        }

        // Mono's WCF leaves an operation's [ServiceKnownType] types out of its serializer: hand them in.
        public static void AddKnownTypes(ServiceEndpoint endpoint)
        {
            foreach (var operation in endpoint.Contract.Operations)
            {
                var types = operation.SyncMethod.GetCustomAttributes(typeof(ServiceKnownTypeAttribute), false)
                    .Select(a => ((ServiceKnownTypeAttribute)a).Type).ToList();
                if (types.Count == 0) continue;
                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                operation.Behaviors.Add(new KnownTypesBehavior(operation, types));
            }
        }

        private class KnownTypesBehavior : DataContractSerializerOperationBehavior
        {
            private readonly List<Type> types;

            public KnownTypesBehavior(OperationDescription operation, List<Type> types) : base(operation)
            {
                this.types = types;
            }

            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, knownTypes.Concat(types).ToList());
            }
        }

        public static void Main()
        {
            foreach (var host in Start(ConfigurationManager.AppSettings["BaseAddress"]))
                Console.WriteLine(host.BaseAddresses[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
