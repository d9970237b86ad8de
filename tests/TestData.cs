/*
 * Helpers that create members, publishers and ads through the real services, give names a random
 * suffix, read mail from the local SMTP server's folder and run raw SQL. The assembly attribute
 * turns off parallel test runs. All tests share one database, and the before-and-after counts in
 * the tests rely on one test running at a time.
 */
using System;
using System.IO;
using System.Linq;
using Mitenex.Business.Server;
using Mitenex.Business.Server.Model;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mitenex.Business.Server.Tests
{
    /// <summary>Makes the accounts and ads that the tests need, through the services.</summary>
    public static class TestData
    {
        /// <summary>
        /// Appends the first 10 hex digits of a new GUID, so "mem" becomes "mem" followed by ten
        /// characters.
        /// </summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static MemberFull NewMember()
        {
            var name = Unique("mem");
            var mem = new MemberFull { UserName = name, Password = "secret1", Email = name + "@test.org", FirstName = "Ann", LastName = "Le" };
            string msg;
            // AddNewMember returns the new id and a message, and a non-positive id fails the
            // calling test with that message shown.
            mem.MemId = new AccountSer().AddNewMember(mem, out msg);
            Assert.True(mem.MemId > 0, msg);
            return mem;
        }

        public static PublisherFull NewPublisher()
        {
            var name = Unique("pub");
            // The company name is the unique user name plus " Co", so it is unique too, and the
            // tests use it as a filter.
            var pub = new PublisherFull { UserName = name, Password = "secret1", Email = name + "@test.org", CompanyName = name + " Co",
                AvailableDate = new DateTime(2026, 1, 1), ExpriedDate = new DateTime(2027, 1, 1) };
            string msg;
            pub.PubId = new AccountSer().AddNewPublisher(pub, out msg);
            Assert.True(pub.PubId > 0, msg);
            return pub;
        }

        public static int NewAd(PublisherFull pub, string title = "Ad")
        {
            // Each ad gets its own new media type and no categories. The tests expect the preview
            // image and the single media link back.
            var mediaTypeId = new MediaTypeSer().AddNewMediaType(new MediaType { Name = "Video", Mime = "video/mp4" });
            return new AdvertiseSer().AddNewAdvertise(new AdvertiseUpload { Title = title, ProductName = "Phone", ShortDes = "short",
                PublisherId = pub.PubId.ToString(), MediaTypeId = mediaTypeId.ToString(), PreviewImg = "preview.png",
                MediaLink = new System.Collections.Generic.List<string> { "clip.mp4" }, Categories = new System.Collections.Generic.List<int>() });
        }

        /// <summary>The one message, in the Maildir that services.sh's SMTP server keeps, that holds this text.</summary>
        public static string Mail(string text)
        {
            // Single throws if no message, or more than one, holds the text, so callers pass a
            // unique string.
            return Directory.GetFiles("/tmp/mitenex-mail/new").Select(File.ReadAllText).Single(m => m.Contains(text));
        }

        /// <summary>Runs SQL against the test database, for rows that no service writes or reads.</summary>
        public static object Sql(string sql, params object[] args)
        {
            // The connection string comes from the app config, and the arguments bind in order as
            // @p0, @p1 and so on. ExecuteScalar returns the first column of the first row.
            var cs = System.Configuration.ConfigurationManager.ConnectionStrings["MitenexContext"].ConnectionString;
            using (var connection = new MySqlConnection(cs))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (var i = 0; i < args.Length; i++) command.Parameters.AddWithValue("@p" + i, args[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
