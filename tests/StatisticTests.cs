/*
 * Tests the statistics service by taking a reading, adding rows through the other services and
 * checking that the reading moved by exactly the amount added. This only holds because TestData
 * turns off parallel test runs. Monthly figures are checked for the current month, and a long-past
 * year serves as a range that must come out all zeros. The year field is read from the clock once
 * for each test instance.
 */
using System;
using System.Linq;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class StatisticTests
    {
        private readonly StatisticSer statistics = new StatisticSer();
        private readonly AdvertiseSer adv = new AdvertiseSer();
        private readonly int year = DateTime.Now.Year;

        [Fact]
        public void NewestUsersAndSignUpsPerMonthCountMembersAndPublishers()
        {
            // The current month's figures are taken before one member and one publisher sign up.
            var month = statistics.Statistic_User(year).Single(m => m.Month == DateTime.Now.Month);
            var mem = TestData.NewMember();
            var pub = TestData.NewPublisher();
            var newest = statistics.Statistic_NewestUser().Take(2).ToList();
            // Newest users come first, so the publisher made second heads the list, and each user
            // is tagged with its type.
            Assert.Equal(new[] { pub.UserName, mem.UserName }, newest.Select(u => u.UserName));
            Assert.Equal(new[] { "Publisher", "Member" }, newest.Select(u => u.Type));

            var after = statistics.Statistic_User(year).Single(m => m.Month == DateTime.Now.Month);
            // The member adds 1 to Count and the publisher adds 1 to Pub.
            Assert.Equal(new[] { month.Count + 1, month.Pub + 1 }, new[] { after.Count, after.Pub });
            // A year with no rows still yields all 12 months, each of them zero.
            Assert.Equal(12, statistics.Statistic_User(2001).Count);
            Assert.All(statistics.Statistic_User(2001), m => Assert.Equal(0, m.Count + m.Pub));
        }

        [Fact]
        public void TheMostViewedPublisherAndAdAreNamed()
        {
            var hits = statistics.Statistic_HitsAds();
            var pub = TestData.NewPublisher();
            var title = TestData.Unique("Top");
            var advId = TestData.NewAd(pub, title);
            var mem = TestData.NewMember();
            // The loop gives one view more than the current top hit count, so the new publisher
            // takes first place; with a top of 5, for example, it makes 6 views. With no current
            // top, one view is enough.
            for (var i = 0; i <= (hits == null ? 0 : hits.Hits); i++) adv.ViewAdv(mem.UserName, advId);
            Assert.Equal(pub.PubId, statistics.Statistic_HitsAds().PubId);
            var top = statistics.Statistic_ViewLikeRate();
            Assert.Equal(new[] { title, title }, new[] { top.MostDate, top.MostView });
        }

        [Fact]
        public void MonthlyLikesViewsAndHitsCountOnlyThatYear()
        {
            var before = statistics.Statistic_LikeViewHits(year).Single(m => m.Month == DateTime.Now.Month);
            var mem = TestData.NewMember();
            var advId = TestData.NewAd(TestData.NewPublisher());
            adv.Advertise_Like(mem.UserName, advId);
            adv.ViewAdv(mem.UserName, advId);
            // Hit rows are written directly because no service inserts them. The empty column and
            // value lists insert one row made of defaults.
            TestData.Sql("INSERT INTO HitCount () VALUES ()");
            var after = statistics.Statistic_LikeViewHits(year).Single(m => m.Month == DateTime.Now.Month);
            Assert.Equal(new[] { before.Likes + 1, before.Views + 1, before.Hits + 1 }, new[] { after.Likes, after.Views, after.Hits });
            Assert.All(statistics.Statistic_LikeViewHits(2001), m => Assert.Equal(0, m.Likes + m.Views + m.Hits));
        }

        [Fact]
        public void DetailsCountOnlyRowsInTheRange()
        {
            var mem = TestData.NewMember();
            var advId = TestData.NewAd(TestData.NewPublisher());
            adv.ViewAdv(mem.UserName, advId);
            adv.Advertise_Like(mem.UserName, advId);
            adv.Advertise_Rate(mem.UserName, advId, 4);
            adv.Advertise_SendComment(advId, mem.UserName, "hi");
            // A window of one day either side of now takes in this ad's one view, one like, one
            // comment and its rating of 4.
            var now = statistics.Statistic_Details(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1)).Single(d => d.AdvId == advId);
            Assert.Equal(new[] { 1, 1, 1 }, new[] { now.Views, now.Likes, now.Comments });
            Assert.Equal(4, now.Rate);
            // In a window with no activity the ad is still listed, with zero counts and a null
            // Rate.
            var past = statistics.Statistic_Details(new DateTime(2001, 1, 1), new DateTime(2001, 12, 31)).Single(d => d.AdvId == advId);
            Assert.Equal(0, past.Views + past.Likes + past.Comments);
            Assert.Null(past.Rate);
        }

        [Fact]
        public void CountsAndBroadcastEmailsFollowNewRows()
        {
            var before = statistics.Statistic_CountAdsHitUser();
            var mem = TestData.NewMember();
            var pub = TestData.NewPublisher();
            TestData.NewAd(pub);
            var after = statistics.Statistic_CountAdsHitUser();
            // One new ad, and two new users because both the member and the publisher count as
            // users.
            Assert.Equal(new[] { before.Ads + 1, before.Users + 2 }, new[] { after.Ads, after.Users });
            var emails = statistics.Email_GetForBroadcast();
            // The broadcast list includes the member's address and leaves out the publisher's.
            Assert.Contains(mem.Email, emails);
            Assert.DoesNotContain(pub.Email, emails);
        }
    }
}
