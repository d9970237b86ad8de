// Stand-in for SQL Server's role provider (SqlRoleProvider), which needs SQL Server: keeps roles in
// the aspnet_Roles and aspnet_UsersInRoles tables of the MariaDB database. Only what the services
// reach is written; the rest throws NotSupportedException.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Security;

namespace Mitenex.Stubs
{
    public class MariaDbRoleProvider : RoleProvider
    {
        private StubDb db;

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            db = new StubDb(config["connectionStringName"]);
        }

        public override string ApplicationName { get; set; }

        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            foreach (var user in usernames)
                foreach (var role in roleNames)
                    if (db.Execute("INSERT INTO aspnet_UsersInRoles (UserId, RoleId) SELECT u.UserId, r.RoleId " +
                                   "FROM aspnet_Users u, aspnet_Roles r WHERE u.UserName = @p0 AND r.RoleName = @p1", user, role) == 0)
                        throw new System.Configuration.Provider.ProviderException("No user " + user + " or role " + role);
        }

        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            // A user who is not in the role is skipped silently; SqlRoleProvider throws
            // ProviderException in that case.
            foreach (var user in usernames)
                foreach (var role in roleNames)
                    db.Execute("DELETE ur FROM aspnet_UsersInRoles ur JOIN aspnet_Users u ON u.UserId = ur.UserId " +
                               "JOIN aspnet_Roles r ON r.RoleId = ur.RoleId WHERE u.UserName = @p0 AND r.RoleName = @p1", user, role);
        }

        public override string[] GetRolesForUser(string username)
        {
            return db.Rows("SELECT r.RoleName FROM aspnet_UsersInRoles ur JOIN aspnet_Users u ON u.UserId = ur.UserId " +
                           "JOIN aspnet_Roles r ON r.RoleId = ur.RoleId WHERE u.UserName = @p0", username)
                .Select(row => (string)row[0]).ToArray();
        }

        public override bool IsUserInRole(string username, string roleName) { throw new NotSupportedException(); }
        public override bool RoleExists(string roleName) { throw new NotSupportedException(); }
        public override void CreateRole(string roleName) { throw new NotSupportedException(); }
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole) { throw new NotSupportedException(); }
        public override string[] FindUsersInRole(string roleName, string usernameToMatch) { throw new NotSupportedException(); }
        public override string[] GetAllRoles() { throw new NotSupportedException(); }
        public override string[] GetUsersInRole(string roleName) { throw new NotSupportedException(); }
    }
}
