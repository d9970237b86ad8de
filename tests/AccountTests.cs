using System;
using System.Linq;
using Mitenex.Business.Server.Model;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class AccountTests
    {
        private readonly AccountSer account = new AccountSer();

        [Fact]
        public void SignUpMakesAMemberLoginAndRejectsATakenName()
        {
            var mem = TestData.NewMember();
            string msg;
            Assert.True(account.Login(mem.UserName, "secret1", out msg));
            Assert.Equal("Member", msg);
            Assert.Equal(0, account.AddNewMember(new MemberFull { UserName = mem.UserName, Password = "secret1", Email = "x" + mem.Email }, out msg));
            Assert.Equal("Tài Khoản Này Đã Tồn Tại. Xin Hãy Dùng Tài Khoản Khác.", msg);
        }
    }
}
