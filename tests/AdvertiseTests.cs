/*
 * Exercises the ad service against the shared test database, and each test builds its own
 * publisher, member and ads through TestData so that unique titles and ids keep the tests apart.
 * The tests check what the browsing, view, like, rate, subscribe, comment and publishing calls
 * return, and most of them read values back through a second call to show that the first one
 * stored them. xUnit builds this class anew for each test method, so every test gets a fresh
 * service instance in adv.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mitenex.Business.Server.Model;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class AdvertiseTests
    {
        private readonly AdvertiseSer adv = new AdvertiseSer();

        /// <summary>
        /// Adds a category with a unique name and returns the id the service gives back, so each
        /// test gets a category that no other test touches.
        /// </summary>
        private int NewCategory()
        {
            return new CategorySer().AddNewCategory(new Category { Name = TestData.Unique("cat") });
        }

        [Fact]
        public void BrowsingFindsAnAdByCategoryIdSearchAndTop()
        {
            var pub = TestData.NewPublisher();
            var catId = NewCategory();
            var title = TestData.Unique("Browse");
            // This ad is published before the ad under test, so it can later outrank that ad by
            // views while losing to it on recency.
            var older = TestData.NewAd(pub);
            // Ids travel as strings in the upload. The new media type is named "Clip" so that
            // GetAdvertiseLink can be seen to report it, and two links are given so that order and
            // count can be checked.
            var advId = adv.AddNewAdvertise(new AdvertiseUpload { Title = title, PublisherId = pub.PubId.ToString(),
                MediaTypeId = new MediaTypeSer().AddNewMediaType(new MediaType { Name = "Clip" }).ToString(),
                MediaLink = new List<string> { "a.mp4", "b.mp4" }, Categories = new List<int> { catId } });
            // The gallery image tied to this ad is what Advertise_GetImage returns below.
            new PublisherSer().Gallery_insert(pub.UserName, advId, "shot.png");

            int totalPage;
            // An empty search string matches the ad within its category, and a single match makes
            // one page.
            Assert.Equal(advId, adv.Advertise_GetByCatId("", 1, catId, out totalPage).Single().AdvId);
            Assert.Equal(1, totalPage);
            // A title that matches nothing gives an empty list and zero pages, not one empty page.
            Assert.Empty(adv.Advertise_GetByCatId("no such title", 1, catId, out totalPage));
            Assert.Equal(0, totalPage);

            var ad = adv.GetAdvertise(advId);
            Assert.Equal(new[] { title, pub.CompanyName }, new[] { ad.Title, ad.CompanyName });
            string type;
            // Links come back in upload order, and the out parameter carries the media type's
            // name.
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, adv.GetAdvertiseLink(advId, out type).Select(l => l.MediaLink));
            Assert.Equal("Clip", type);
            Assert.Equal("shot.png", adv.Advertise_GetImage(advId).Single().ImgLink);
            Assert.Equal(2, adv.Advertise_GetMedia(advId).Count);
            Assert.Equal(advId, adv.Advertise_Search(title).Single().AdvId);

            // The ad under test was added last, so it heads the "latest" list.
            Assert.Equal(advId, adv.GetAdvertiseTop("latest").First().AdvId);
            var member = TestData.NewMember();
            // Three views by one member give the older ad views that the new ad, which has none,
            // cannot match.
            for (var i = 0; i < 3; i++) adv.ViewAdv(member.UserName, older);
            var popular = adv.GetAdvertiseTop("popular").Select(a => a.AdvId).ToList();
            Assert.Contains(older, popular);
            // The new ad may be missing from the popular list altogether; if it is present, it
            // must rank below the older one.
            Assert.True(!popular.Contains(advId) || popular.IndexOf(older) < popular.IndexOf(advId));
        }

        [Fact]
        public void AMembersViewsLikesRatesAndSubscriptionCount()
        {
            var mem = TestData.NewMember();
            var other = TestData.NewMember();
            var pub = TestData.NewPublisher();
            var advId = TestData.NewAd(pub);

            // The first view earns the member one point, shown both as the point for this view and
            // as the running total.
            var view = adv.ViewAdv(mem.UserName, advId);
            Assert.Equal(new[] { 1, 1 }, new[] { view.Point, view.TotalPoint });
            // A repeat view by the same member still earns a point, so the total reaches 2 and the
            // stored member record agrees.
            Assert.Equal(2, adv.ViewAdv(mem.UserName, advId).TotalPoint);
            Assert.Equal(2, new AccountSer().GetMemberByUserName(mem.UserName).Point);

            // A second like by the same member adds nothing, so Likes ends at 1, while both views
            // counted.
            adv.Advertise_Like(mem.UserName, advId);
            adv.Advertise_Like(mem.UserName, advId);
            // A member's later rating replaces their earlier one. The 2 from this member and the 5
            // from the other average to 3.5, whereas keeping the 4 as well would give about 3.67.
            adv.Advertise_Rate(mem.UserName, advId, 4);
            adv.Advertise_Rate(mem.UserName, advId, 2);
            adv.Advertise_Rate(other.UserName, advId, 5);
            var ad = adv.GetAdvertise(advId);
            Assert.Equal(new[] { 2, 1 }, new[] { ad.Views, ad.Likes });
            Assert.Equal(3.5, ad.Rate);

            // Subscribing twice through the ad still lists the ad's publisher only once.
            adv.Advertise_Subcribe(mem.UserName, advId);
            adv.Advertise_Subcribe(mem.UserName, advId);
            int totalPage;
            Assert.Equal(pub.PubId, new AccountSer().GetSubcribeList(mem.UserName, 1, out totalPage).Single().PubId);
        }

        [Fact]
        public void CommentsAreSentListedModeratedAndDeleted()
        {
            var mem = TestData.NewMember();
            var advId = TestData.NewAd(TestData.NewPublisher());
            // The returned comment carries the sender's full name, the type "Member" and the
            // member id as Id.
            var sent = adv.Advertise_SendComment(advId, mem.UserName, "Nice");
            Assert.Equal(new[] { "Nice", "Ann Le", "Member" }, new[] { sent.Content, sent.Name, sent.Type });
            Assert.Equal(mem.MemId, sent.Id);
            var spam = adv.Advertise_SendComment(advId, mem.UserName, "Buy now");
            Assert.Equal(2, adv.Advertise_GetComment(advId).Count);

            // EditComment returns the number of rows changed: 1 for a real comment and 0 for an
            // unknown id.
            Assert.Equal(1, adv.EditComment(new Comment { CommentId = spam.CommentId, Spam = true }));
            Assert.Equal(0, adv.EditComment(new Comment { CommentId = -1, Hide = true }));
            // Flagging a comment as spam hides it from Advertise_GetComment, yet GetCommentsByAdv
            // still returns it with the flag set.
            Assert.Equal(sent.CommentId, adv.Advertise_GetComment(advId).Single().CommentId);
            var all = adv.GetCommentsByAdv(advId);
            Assert.True(all.Single(c => c.CommentId == spam.CommentId).Spam);
            Assert.Equal("Ann Le", all.Single(c => c.CommentId == sent.CommentId).Name);

            // Delete also returns the affected count, so deleting the same id a second time gives
            // 0.
            Assert.Equal(1, adv.Advertise_DeleteComment(sent.CommentId));
            Assert.Equal(0, adv.Advertise_DeleteComment(sent.CommentId));
            Assert.Single(adv.GetCommentsByAdv(advId));
        }

        [Fact]
        public void PublishingStoresListsEditsAndDeletesAnAd()
        {
            var pub = TestData.NewPublisher();
            var catId = NewCategory();
            // The title prefixes Zed and Alpha make alphabetical order differ from insertion
            // order.
            var advId = TestData.NewAd(pub, TestData.Unique("Zed"));
            // Both link calls return a positive value on success.
            Assert.True(adv.AddNewCatMap(advId, catId) > 0);
            Assert.True(adv.AddNewMedia(advId, "extra.mp4") > 0);
            Assert.Equal(catId, adv.GetCategoriesByAdv(advId).Single().CatId);
            // Media come back in insertion order: the upload's link first, then the one added
            // here.
            Assert.Equal(new[] { "clip.mp4", "extra.mp4" }, adv.GetMediaByAdv(advId).Select(m => m.MediaLink));

            var second = TestData.NewAd(pub, TestData.Unique("Alpha"));
            // The first argument acts as a row offset and the second as a count, and the company
            // name limits the rows to this publisher. Under both order codes the Alpha ad comes
            // first; an offset of 0 with a count of 1 yields only that ad, and an offset of 1
            // yields the remaining ad.
            Assert.Equal(new[] { second, advId }, adv.ListAdvertising(0, 2, 1, pub.CompanyName).Select(a => a.AdvId));
            Assert.Equal(new[] { second }, adv.ListAdvertising(0, 1, 0, pub.CompanyName).Select(a => a.AdvId));
            Assert.Equal(new[] { advId }, adv.ListAdvertising(1, 5, 0, pub.CompanyName).Select(a => a.AdvId));

            // EditAdv returns the number of rows changed, so an unknown id gives 0.
            Assert.Equal(1, adv.EditAdv(new Advertisement { AdvId = advId, Title = "Edited", ProductName = "Tablet" }));
            Assert.Equal("Edited", adv.GetAdvertise(advId).Title);
            Assert.Equal(0, adv.EditAdv(new Advertisement { AdvId = -1, Title = "None" }));

            new PublisherSer().Gallery_insert(pub.UserName, advId, "g.png");
            // GetDelImg lists the image names tied to the ad: the upload's preview first, then the
            // gallery image.
            Assert.Equal(new[] { "preview.png", "g.png" }, adv.GetDelImg(advId));
            // Deleting the ad also removes its media and image records, so both lists are empty
            // afterwards and a second delete affects 0 rows.
            Assert.Equal(1, adv.DelAdv(advId));
            Assert.Empty(adv.GetMediaByAdv(advId));
            Assert.Empty(adv.GetDelImg(advId));
            Assert.Equal(0, adv.DelAdv(advId));
        }

        [Fact]
        public void AFailedPublishLeavesNoAdBehind()
        {
            var pub = TestData.NewPublisher();
            var title = TestData.Unique("Broken");
            // A category id of -1 makes the upload throw. The ad row must not remain afterwards,
            // so a search for the unique title comes back empty.
            Assert.ThrowsAny<Exception>(() => adv.AddNewAdvertise(new AdvertiseUpload { Title = title, PublisherId = pub.PubId.ToString(),
                MediaTypeId = new MediaTypeSer().AddNewMediaType(new MediaType { Name = "Clip" }).ToString(),
                MediaLink = new List<string> { "a.mp4" }, Categories = new List<int> { -1 } }));
            Assert.Empty(adv.Advertise_Search(title));
        }
    }
}
