using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Mitenex.Business.Server.Model;
using Mitenex.Host;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class HostTests
    {
        private static T Client<T>(string service)
        {
            return ChannelFactory<T>.CreateChannel(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8091/" + service + ".svc"));
        }

        // Mono's WCF client leaves a completed TransactionScope on the calling thread, which would
        // break the next test's database calls on that thread: the client runs on a thread of its own.
        private static void OnOwnThread(Action calls)
        {
            Exception failure = null;
            var thread = new Thread(() => { try { calls(); } catch (Exception e) { failure = e; } });
            thread.Start();
            thread.Join();
            if (failure != null) throw failure;
        }

        [Fact]
        public void TheHostPublishesEveryServiceOverSoap()
        {
            var hosts = Program.Start("http://127.0.0.1:8091/");
            try
            {
                Assert.Equal(Program.Services.Select(s => "http://127.0.0.1:8091/" + s.Name + ".svc"),
                    hosts.Select(h => h.BaseAddresses[0].ToString()));
                OnOwnThread(() =>
                {
                    var name = TestData.Unique("soap");
                    var account = Client<IAccountSer>("AccountSer");
                    string msg;
                    var memId = account.AddNewMember(new MemberFull { UserName = name, Password = "secret1", Email = name + "@test.org" }, out msg);
                    Assert.Equal("Create New Member Sucessfull !!!", msg);
                    Assert.Equal(name, account.GetMemberById(memId).UserName);
                    Assert.NotNull(Client<ICategorySer>("CategorySer").AllCategories());
                });
            }
            finally
            {
                hosts.ForEach(h => h.Close());
            }
        }
    }
}
