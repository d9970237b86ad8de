using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using Mitenex.Business.Server.Model;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class HostTests
    {
        private static T Client<T>(string service)
        {
            return ChannelFactory<T>.CreateChannel(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8080/" + service + ".svc"));
        }

        [Fact]
        public void TheHostPublishesEveryServiceOverSoap()
        {
            var start = new ProcessStartInfo("mono", "Mitenex.Host.exe") { UseShellExecute = false, RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            using (var host = Process.Start(start))
            {
                try
                {
                    var addresses = new List<string>();
                    while (addresses.Count < 9) addresses.Add(host.StandardOutput.ReadLine());
                    Assert.Contains("http://127.0.0.1:8080/ExchangeSer.svc", addresses);
                    var name = TestData.Unique("soap");
                    var account = Client<IAccountSer>("AccountSer");
                    string msg;
                    var memId = account.AddNewMember(new MemberFull { UserName = name, Password = "secret1", Email = name + "@test.org" }, out msg);
                    Assert.Equal("Create New Member Sucessfull !!!", msg);
                    Assert.Equal(name, account.GetMemberById(memId).UserName);
                    Assert.NotNull(Client<ICategorySer>("CategorySer").AllCategories());
                }
                finally
                {
                    host.Kill();
                }
            }
        }
    }
}
