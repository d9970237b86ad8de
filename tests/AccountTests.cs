/*
 * xUnit checks of AccountSer. Each test makes its own accounts with TestData, then drives sign-up,
 * login, profile edits, subscriptions, points, publisher and admin management, and password change
 * and reset. Each result is confirmed by rereading through the service or Membership. In these
 * tests most edit and delete calls return 1 when done and 0 when refused, with the reason in the
 * out message; -1 marks an account that is not a member.
 */
using System;
using System.Linq;
using System.Web.Security;
using Mitenex.Business.Server.Model;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// xUnit builds a new test class object for each test, so every Fact gets its own
        /// AccountSer.
        /// </summary>
        private readonly AccountSer account = new AccountSer();

        [Fact]
        public void SignUpMakesAMemberLoginAndSaysWhyItIsRefused()
        {
            var mem = TestData.NewMember();
            string msg;
            // On success the out message names the account's kind: Member here, Publisher and
            // Admin in later tests.
            Assert.True(account.Login(mem.UserName, "secret1", out msg));
            Assert.Equal("Member", msg);
            // Same user name with a new email: the sign-up returns 0, and the message names the
            // taken account rather than the email.
            Assert.Equal(0, account.AddNewMember(new MemberFull { UserName = mem.UserName, Password = "secret1", Email = "x" + mem.Email }, out msg));
            Assert.Equal("Tài Khoản Này Đã Tồn Tại. Xin Hãy Dùng Tài Khoản Khác.", msg);
            Assert.Equal(0, account.AddNewMember(new MemberFull { UserName = TestData.Unique("m"), Password = "secret1", Email = mem.Email }, out msg));
            Assert.Equal("Email Này Đã Tồn Tại. Xin Hãy Dùng Email Khác.", msg);
            // A three-letter password is refused with the password message, while secret1 passes.
            Assert.Equal(0, account.AddNewMember(new MemberFull { UserName = TestData.Unique("m"), Password = "abc", Email = "a@b.org" }, out msg));
            Assert.Equal("Mật Khẩu Không Hợp Lệ. Xin Hãy Dùng Mật Khẩu Khác.", msg);
        }

        [Fact]
        public void MemberAdminListsFindsEditsAndDeletes()
        {
            var mem = TestData.NewMember();
            Assert.Contains(account.AllMembers(), m => m.MemId == mem.MemId);
            // With 0 the member's own name finds exactly that member; with 1 the same search finds
            // nothing.
            Assert.Equal(mem.MemId, account.ListMembers(0, mem.UserName).Single().MemId);
            Assert.Empty(account.ListMembers(1, mem.UserName));
            Assert.Equal(mem.UserName, account.GetMemberById(mem.MemId).UserName);
            Assert.Equal(mem.MemId, account.GetMemberByUserName(mem.UserName).MemId);

            string msg;
            mem.FirstName = "Binh";
            mem.CMND = "0123";
            mem.Email = TestData.Unique("new") + "@test.org";
            // 1 marks a saved edit; the reread shows the first name, CMND and new email all
            // stored.
            Assert.Equal(1, account.EditProfilesMember(mem, out msg));
            var edited = account.GetMemberById(mem.MemId);
            Assert.Equal(new[] { "Binh", "0123", mem.Email }, new[] { edited.FirstName, edited.CMND, edited.Email });

            mem.Email = TestData.NewMember().Email;
            // Taking another member's email makes the edit return 0 with the email-taken message.
            Assert.Equal(0, account.EditProfilesMember(mem, out msg));
            Assert.StartsWith("Email đã tồn tại", msg);

            Assert.Equal(1, account.DeleteMember(mem.MemId));
            // Deleting the member also removes its membership login.
            Assert.Null(Membership.GetUser(mem.UserName));
            Assert.DoesNotContain(account.AllMembers(), m => m.MemId == mem.MemId);
        }

        [Fact]
        public void OwnProfileEditsAndAvatarChanges()
        {
            var mem = TestData.NewMember();
            mem.Birthday = new DateTime(2000, 5, 6);
            mem.Address = "Hanoi";
            mem.Phone = "0909";
            string msg;
            Assert.Equal(1, account.EditFullProfilesMember(mem, out msg));
            var edited = account.GetMemberByUserName(mem.UserName);
            Assert.Equal(new DateTime(2000, 5, 6), edited.Birthday);
            Assert.Equal("Hanoi", edited.Address);

            var pub = TestData.NewPublisher();
            // A publisher's user name is not a member, so the full edit returns -1 with the
            // account-missing message rather than 0.
            Assert.Equal(-1, account.EditFullProfilesMember(new MemberFull { UserName = pub.UserName, Email = pub.Email }, out msg));
            Assert.StartsWith("Tài khoản này không tồn tại", msg);

            // The avatar name is the user name plus the given extension; the first change has no
            // old avatar, and the second reports the first name as the old one.
            var first = account.ChangeAvatar(mem.UserName, "png");
            Assert.Null(first.OldAvatar);
            Assert.Equal(mem.UserName + ".png", first.NewAvatar);
            Assert.Equal(mem.UserName + ".png", account.ChangeAvatar(mem.UserName, "jpg").OldAvatar);
        }

        [Fact]
        public void SubscriptionsAndPointsArePaged()
        {
            var mem = TestData.NewMember();
            var pub = TestData.NewPublisher();
            var advId = TestData.NewAd(pub);
            var adv = new AdvertiseSer();
            adv.Advertise_Subcribe(mem.UserName, advId);
            int totalPage;
            // One subscription fills page 1, so totalPage is 1; after removal there are no pages
            // at all, so totalPage is 0.
            var sub = account.GetSubcribeList(mem.UserName, 1, out totalPage).Single();
            Assert.Equal(1, totalPage);
            Assert.Equal(pub.PubId, sub.PubId);
            Assert.Equal(1, account.RemoveSubcribe(sub.SubId));
            Assert.Empty(account.GetSubcribeList(mem.UserName, 1, out totalPage));
            Assert.Equal(0, totalPage);

            // Eleven views make eleven entries; ten fit on page 1, so totalPage is 2 and page 2
            // holds the one left.
            for (var i = 0; i < 11; i++) adv.ViewAdv(mem.UserName, advId);
            Assert.Equal(10, account.GetPointList(mem.UserName, 1, out totalPage).Count);
            Assert.Equal(2, totalPage);
            Assert.Equal(advId, account.GetPointList(mem.UserName, 2, out totalPage).Single().AdvId);
        }

        [Fact]
        public void PublisherAccountsAreAddedEditedRenewedAndDeleted()
        {
            var pub = TestData.NewPublisher();
            string msg;
            Assert.True(account.Login(pub.UserName, "secret1", out msg));
            Assert.Equal("Publisher", msg);
            Assert.Contains(account.AllPublishers(), p => p.PubId == pub.PubId);
            Assert.Equal(pub.PubId, account.ListPublishers(0, pub.UserName).Single().PubId);

            pub.CompanyName = "Renamed";
            pub.Facebook = "fb.com/renamed";
            Assert.Equal(1, account.EditProfilesPublisher(pub, out msg));
            Assert.Equal("Renamed", account.ListPublishers(0, pub.UserName).Single().CompanyName);
            var other = TestData.NewPublisher();
            other.Email = pub.Email;
            // other takes pub's email, so the edit is refused with 0 and the in-use message.
            Assert.Equal(0, account.EditProfilesPublisher(other, out msg));
            Assert.StartsWith("The e-mail address that you entered is already in use", msg);

            // The package sets the expiry to the second date, as the reread shows.
            Assert.Equal(1, account.PublisherRegPackage(pub.PubId, new DateTime(2027, 1, 1), new DateTime(2028, 1, 1)));
            Assert.Equal(new DateTime(2028, 1, 1), account.ListPublishers(0, pub.UserName).Single().ExpriedDate);

            // A publisher that still has an ad can be deleted, and its login then fails.
            TestData.NewAd(pub);
            Assert.Equal(1, account.DeletePublisher(pub.PubId));
            Assert.False(account.Login(pub.UserName, "secret1", out msg));
            Assert.DoesNotContain(account.AllPublishers(), p => p.PubId == pub.PubId);
        }

        [Fact]
        public void AdminAccountsAreAddedListedAndDeleted()
        {
            var name = TestData.Unique("adm");
            string msg;
            var adId = account.AddNewAdmin(new AdminFull { UserName = name, Password = "secret1", Email = name + "@test.org", ImgUrl = "a.png" }, out msg);
            // msg is shown as the failure text if the new id is not positive.
            Assert.True(adId > 0, msg);
            Assert.True(account.Login(name, "secret1", out msg));
            Assert.Equal("Admin", msg);
            Assert.Equal("a.png", account.AllAdmin().Single(a => a.AdId == adId).ImgUrl);
            Assert.Equal(adId, account.ListAdmin(0, name).Single().AdId);
            Assert.Equal(1, account.DeleteAdmin(adId));
            Assert.Empty(account.ListAdmin(0, name));
            // Deleting the admin also removes its membership login.
            Assert.Null(Membership.GetUser(name));
        }

        [Fact]
        public void SignInChecksThePasswordWhichCanBeChangedAndReset()
        {
            var mem = TestData.NewMember();
            string msg;
            Assert.False(account.Login(mem.UserName, "wrong!", out msg));
            // A wrong password and an unknown user name both fail.
            Assert.False(account.Login("nobody" + mem.UserName, "secret1", out msg));

            Assert.False(account.ChangePwd(new ChangePassModel { UserName = mem.UserName, OldPassword = "wrong!", NewPassword = "newpass" }, out msg));
            Assert.Equal("Đổi Mật Khẩu Thất Bại", msg);
            Assert.True(account.ChangePwd(new ChangePassModel { UserName = mem.UserName, OldPassword = "secret1", NewPassword = "newpass" }, out msg));
            Assert.True(account.Login(mem.UserName, "newpass", out msg));

            // The reset returns 1 and replaces the password, so neither the changed password nor a
            // simple guess works any more.
            Assert.Equal(1, account.ResetPassword(mem.UserName));
            Assert.False(account.Login(mem.UserName, "newpass", out msg));
            Assert.False(account.Login(mem.UserName, "123456", out msg));
            // The new password arrives by mail: the mail's last line is decoded from Base64, and
            // the password is the last line of that text.
            var mail = TestData.Mail("To: " + mem.Email);
            var body = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(mail.Trim().Split('\n').Last()));
            Assert.True(account.Login(mem.UserName, body.Split('\n').Last(), out msg));
        }
    }
}
