/*
 * Starts the host executable as a child process under mono and calls it over SOAP to check that it
 * publishes the services. The test reads the host's standard output until it has nine lines, which
 * it treats as the listed service addresses. It then calls the account, category and
 * image-resizing services through client channels. The host is killed in the finally block, so a
 * failed assertion does not leave it holding the port for the next run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using Mitenex.Business.Server.Model;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class HostTests
    {
        /// <summary>
        /// Builds a client channel for the named service at the host's address. The host's own
        /// AddKnownTypes is applied to the client endpoint too, so both sides share the same
        /// known-type setup.
        /// </summary>
        private static T Client<T>(string service)
        {
            var factory = new ChannelFactory<T>(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8080/" + service + ".svc"));
            Mitenex.Host.Program.AddKnownTypes(factory.Endpoint);
            return factory.CreateChannel();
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
                    var path = Path.Combine(Path.GetTempPath(), TestData.Unique("soap") + ".png");
                    // The 40x20 image is red on its left half and blue on its right. After scaling
                    // to 10x5, the pixel at x=1 should stay red and the one at x=8 should be blue,
                    // which shows the image was scaled rather than cropped.
                    using (var original = new Bitmap(40, 20))
                    {
                        using (var g = Graphics.FromImage(original))
                        {
                            g.Clear(Color.Red);
                            g.FillRectangle(Brushes.Blue, 20, 0, 20, 20);
                        }
                        // The image is sent to the host, which writes the file at the temp path,
                        // and the test then reads that file locally.
                        Client<IUtilities>("Utilities").ResizeImg(original, 10, 5, path);
                    }
                    using (var saved = new Bitmap(path))
                    {
                        Assert.Equal(new Size(10, 5), saved.Size);
                        Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(1, 2).ToArgb());
                        Assert.Equal(Color.Blue.ToArgb(), saved.GetPixel(8, 2).ToArgb());
                    }
                }
                finally
                {
                    host.Kill();
                }
            }
        }
    }
}
