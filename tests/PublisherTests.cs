/*
 * Tests the publisher-channel service: looking a channel up by publisher id or user name, editing
 * its fields, paging its ads, listing its subscribers and recent comments, and keeping its image
 * gallery. Each test creates a fresh publisher, so the channel's lists start empty. Another fresh
 * publisher serves as the case that must return nothing.
 */
using System.Linq;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class PublisherTests
    {
        private readonly PublisherSer channel = new PublisherSer();

        [Fact]
        public void TheChannelIsFoundAndEachChangeShows()
        {
            var pub = TestData.NewPublisher();
            // A new publisher's channel name is its company name, and the lookup by user name
            // finds the same channel.
            var found = channel.GetChanelByPubId(pub.PubId);
            Assert.Equal(pub.CompanyName, found.ChannelName);
            Assert.Equal(found.ChannelId, channel.GetCurrentChanel(pub.UserName).ChannelId);

            // Channel_Edit returns the number of rows changed, so an unknown id gives 0.
            Assert.Equal(1, channel.Channel_Edit(new Publisher { PubId = pub.PubId, CompanyName = "New Co", Phone = "0909", Facebook = "fb", Address = "Hue" }));
            Assert.Equal(0, channel.Channel_Edit(new Publisher { PubId = -1, CompanyName = "None" }));
            // Avatar, cover and about text are set by separate calls, and the about text is keyed
            // by user name rather than id. The final read checks that no call overwrote the others
            // or the edited fields.
            channel.Channel_ChangeAvatar(pub.PubId, "logo.png");
            channel.Channel_ChangeCover(pub.PubId, "cover.png");
            channel.Channel_updateAbout(pub.UserName, "About us");
            found = channel.GetChanelByPubId(pub.PubId);
            Assert.Equal(new[] { "New Co", "0909", "fb", "Hue", "logo.png", "cover.png", "About us" },
                new[] { found.ChannelName, found.Phone, found.Facebook, found.Address, found.LogoLink, found.ChannelCover, found.About });
        }

        [Fact]
        public void ItsAdsArePagedInTheOrderAsked()
        {
            var pub = TestData.NewPublisher();
            // The titles B and then A make alphabetical order differ from insertion order.
            var first = TestData.NewAd(pub, "B");
            var second = TestData.NewAd(pub, "A");
            // One like on the first ad lets an order code separate the two ads by likes.
            new AdvertiseSer().Advertise_Like(TestData.NewMember().UserName, first);
            // The arguments are publisher id, offset, count and order code. Order 0 lists second
            // before first, and order 3 reverses that, putting the liked ad first.
            Assert.Equal(new[] { second, first }, channel.GetAdvByPubId(pub.PubId, 0, 5, 0).Select(a => a.AdvId));
            Assert.Equal(new[] { first, second }, channel.GetAdvByPubId(pub.PubId, 0, 5, 3).Select(a => a.AdvId));
            // An offset of 1 skips the first row of order 0.
            Assert.Equal(new[] { first }, channel.GetAdvByPubId(pub.PubId, 1, 5, 0).Select(a => a.AdvId));
            // Looked up by user name, order 1 with a count of 1 gives the second ad.
            Assert.Equal(new[] { second }, channel.GetAdvByCurrentPub(pub.UserName, 0, 1, 1).Select(a => a.AdvId));
            Assert.Empty(channel.GetAdvByCurrentPub(TestData.NewPublisher().UserName, 0, 5, 0));
        }

        [Fact]
        public void ItsSubscribersAndNewCommentsAreListed()
        {
            var pub = TestData.NewPublisher();
            var advId = TestData.NewAd(pub, "Shown");
            var mem = TestData.NewMember();
            var adv = new AdvertiseSer();
            // Subscribing through an ad makes the member a subscriber of that ad's publisher.
            adv.Advertise_Subcribe(mem.UserName, advId);
            adv.Advertise_SendComment(advId, mem.UserName, "old");
            adv.Advertise_SendComment(advId, mem.UserName, "new");

            var subscriber = channel.Channel_Subcribers(pub.UserName).Single();
            Assert.Equal(mem.MemId, subscriber.MemId);
            Assert.Equal("Ann Le", subscriber.Name);
            var comments = channel.Channel_NewComments(pub.UserName);
            // Comments come newest first, and each carries the title of its ad.
            Assert.Equal(new[] { "new", "old" }, comments.Select(c => c.Content));
            Assert.Equal("Shown", comments.First().Title);
            Assert.Empty(channel.Channel_Subcribers(TestData.NewPublisher().UserName));
        }

        [Fact]
        public void ItsGalleryKeepsImagesByPublisher()
        {
            var pub = TestData.NewPublisher();
            var advId = TestData.NewAd(pub);
            channel.Gallery_insert(pub.UserName, advId, "one.png");
            channel.Gallery_insert(pub.UserName, advId, "two.png");
            // Gallery images come back in insertion order, whether looked up by user name or by
            // publisher id.
            Assert.Equal(new[] { "one.png", "two.png" }, channel.Gallery_GetByPub(pub.UserName).Select(g => g.ImgLink));
            Assert.Equal(advId, channel.Gallery_GetByPubId(pub.PubId).First().AdvId);
            Assert.Empty(channel.Gallery_GetByPubId(TestData.NewPublisher().PubId));
        }
    }
}
