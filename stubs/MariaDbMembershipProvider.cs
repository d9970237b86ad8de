// Stand-in for SQL Server's membership provider (SqlMembershipProvider), which needs SQL Server:
// keeps logins in the aspnet_Users and aspnet_Membership tables of the MariaDB database, with
// salted SHA-256 password hashes. Only what the services reach is written; the rest throws
// NotSupportedException.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Security;

namespace Mitenex.Stubs
{
    public class MariaDbMembershipProvider : MembershipProvider
    {
        private StubDb db;
        private int minRequiredPasswordLength;

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            db = new StubDb(config["connectionStringName"]);
            // Defaults to 6, where SqlMembershipProvider defaults to 7 and to one required
            // non-alphanumeric character, which is fixed at 0 here.
            minRequiredPasswordLength = int.Parse(config["minRequiredPasswordLength"] ?? "6");
        }

        public override string ApplicationName { get; set; }
        public override bool EnablePasswordReset { get { return true; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return true; } }
        public override int MinRequiredPasswordLength { get { return minRequiredPasswordLength; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
        /// <summary>
        /// Throws here, and ValidateUser counts no failures, so no user is locked out;
        /// SqlMembershipProvider returns a configured limit and locks accounts.
        /// </summary>
        public override int MaxInvalidPasswordAttempts { get { throw new NotSupportedException(); } }
        public override int PasswordAttemptWindow { get { throw new NotSupportedException(); } }
        public override string PasswordStrengthRegularExpression { get { return ""; } }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            if (string.IsNullOrEmpty(password) || password.Length < MinRequiredPasswordLength)
                status = MembershipCreateStatus.InvalidPassword;
            else if (string.IsNullOrEmpty(email) || !email.Contains("@"))
                status = MembershipCreateStatus.InvalidEmail;
            else if (GetUser(username, false) != null)
                status = MembershipCreateStatus.DuplicateUserName;
            else if (GetUserNameByEmail(email) != null)
                status = MembershipCreateStatus.DuplicateEmail;
            else
            {
                // isApproved, passwordQuestion and passwordAnswer are ignored, and GetUser reports
                // every user approved and unlocked, unlike SqlMembershipProvider, which stores
                // them.
                var userId = providerUserKey as Guid? ?? Guid.NewGuid();
                var salt = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
                db.Execute("INSERT INTO aspnet_Users (UserId, UserName) VALUES (@p0, @p1);" +
                           "INSERT INTO aspnet_Membership (UserId, Password, PasswordSalt, Email) VALUES (@p0, @p2, @p3, @p4)",
                    userId.ToString(), username, Hash(password, salt), salt, email);
                status = MembershipCreateStatus.Success;
                return GetUser(username, false);
            }
            return null;
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            var row = db.Rows("SELECT u.UserId, u.UserName, m.Email, u.CreateDate FROM aspnet_Users u " +
                              "JOIN aspnet_Membership m ON m.UserId = u.UserId WHERE u.UserName = @p0", username).FirstOrDefault();
            if (row == null) return null;
            var created = (DateTime)row[3];
            return new MembershipUser(Name, (string)row[1], Guid.Parse(row[0].ToString()), row[2] as string, null, null,
                true, false, created, created, created, created, DateTime.MinValue);
        }

        public override string GetUserNameByEmail(string email)
        {
            var row = db.Rows("SELECT u.UserName FROM aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId " +
                              "WHERE m.Email = @p0", email).FirstOrDefault();
            return row == null ? null : (string)row[0];
        }

        public override void UpdateUser(MembershipUser user)
        {
            // Only Email is written; SqlMembershipProvider also saves Comment, IsApproved and the
            // last login and activity dates.
            db.Execute("UPDATE aspnet_Membership SET Email = @p0 WHERE UserId = @p1", user.Email, user.ProviderUserKey.ToString());
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            return db.Execute("DELETE FROM aspnet_Users WHERE UserName = @p0", username) > 0;
        }

        public override bool ValidateUser(string username, string password)
        {
            var row = db.Rows("SELECT m.Password, m.PasswordSalt FROM aspnet_Users u JOIN aspnet_Membership m " +
                              "ON m.UserId = u.UserId WHERE u.UserName = @p0", username).FirstOrDefault();
            return row != null && password != null && (string)row[0] == Hash(password, (string)row[1]);
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            // A too-short new password gives false here, where SqlMembershipProvider throws
            // ArgumentException.
            if (!ValidateUser(username, oldPassword) || newPassword == null || newPassword.Length < MinRequiredPasswordLength)
                return false;
            SetPassword(username, newPassword);
            return true;
        }

        public override string ResetPassword(string username, string answer)
        {
            // answer is ignored and the length is fixed at 10; SqlMembershipProvider checks the
            // answer when one is required and generates at least 14 characters.
            var password = Membership.GeneratePassword(10, 0);
            SetPassword(username, password);
            return password;
        }

        private void SetPassword(string username, string password)
        {
            var salt = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            db.Execute("UPDATE aspnet_Membership m JOIN aspnet_Users u ON u.UserId = m.UserId " +
                       "SET m.Password = @p0, m.PasswordSalt = @p1 WHERE u.UserName = @p2", Hash(password, salt), salt, username);
        }

        private static string Hash(string password, string salt)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password)));
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
    }
}
