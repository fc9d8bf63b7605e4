/*
 * Checks user records, login accounts and roles through SecurityController. Users are saved,
 * updated, listed and deleted; an account with a user name and a password is created for a user;
 * and logins, password checks and password changes are tried with right and wrong values. The
 * password asserts show that the plain password is stored in neither the hash nor the salt column,
 * that the identity row returned at login has no hash column, and that a wrong password gives
 * false or no rows. Roles are created, renamed and deleted, and an identity whose role is gone
 * still loads with a null role name.
 */
using System;
using System.Data;
using BridaRa;
using BridaRa.Administrator;
using Xunit;

namespace ZENNORIA.Tests
{
    public class SecurityTests : Database
    {
        /// <summary>
        /// xUnit creates a new class instance for every test method, so each test gets its own
        /// controller.
        /// </summary>
        private readonly SecurityController security = new SecurityController();

        /// <summary>
        /// Saves a user, then finds its id by scanning all users for the full name. It returns 0
        /// when nothing matches, so names must be unique within a test.
        /// </summary>
        private int NewUser(string name)
        {
            security.SaveUser(Row("full_name", name, "position", "Clerk"));
            foreach (DataRow row in security.UploadAllUser().Rows)
                if ((string)row["full_name"] == name) return Convert.ToInt32(row["id"]);
            return 0;
        }

        [Fact]
        public void UserRecordsAreKept()
        {
            int abebe = NewUser("Abebe");
            int kebede = NewUser("Kebede");
            Assert.True(security.UpdateUser(Row("position", "Accountant"), abebe));
            Assert.Equal("Accountant", security.UploadUser(abebe).Rows[0]["position"]);
            // Updating an id that does not exist returns false.
            Assert.False(security.UpdateUser(Row("position", "Accountant"), 99));
            security.CreateUser(Row("app_user_id", kebede.ToString(), "user_name", "kebede", "password", "s3cret"));
            // With 0, only the user without an account is listed; with the id of the user who has
            // an account, nothing is listed.
            DataTable withoutAccount = security.UploadWithOutAccountUser(0);
            Assert.Single(withoutAccount.Rows);
            Assert.Equal(abebe, Id(withoutAccount));
            Assert.Empty(security.UploadWithOutAccountUser(kebede).Rows);
            // After the delete only one user remains, and that user's login no longer works.
            Assert.True(security.DeleteUser(kebede));
            Assert.Single(security.UploadAllUser().Rows);
            Assert.False(security.IsUserExsist("kebede", "s3cret"));
        }

        [Fact]
        public void UserLogsInAndChangesPassword()
        {
            security.CreateRole(Row("name", "Admin"));
            int user = NewUser("Abebe");
            Assert.True(security.CreateUser(Row("app_user_id", user.ToString(), "user_name", "abebe", "password", "old", "role_id", "1")));
            // A second account with a user name already in use is refused, even for a different
            // user.
            Assert.False(security.CreateUser(Row("app_user_id", NewUser("Almaz").ToString(), "user_name", "abebe", "password", "x")));
            // Queries the table directly to show that the plain password was stored in neither the
            // hash nor the salt column.
            Assert.Null(DataAccess.Scalar("SELECT 1 FROM user_identity WHERE password_hash = 'old' OR salt = 'old'"));
            Assert.False(security.IsUserExsist("abebe", "wrong"));
            Assert.Empty(security.UploadIdentity("abebe", "wrong").Rows);
            Assert.True(security.IsUserExsist("abebe", "old"));
            DataRow identity = security.UploadIdentity("abebe", "old").Rows[0];
            Assert.Equal("Admin", identity["role_name"]);
            Assert.False(identity.Table.Columns.Contains("password_hash"));
            int identityId = Convert.ToInt32(identity["id"]);
            // The password check also requires the user id that owns the identity, so the same
            // password fails for user + 1.
            Assert.False(security.IsPassWordCorrect(identityId, user + 1, "old"));
            Assert.True(security.IsPassWordCorrect(identityId, user, "old"));
            Assert.True(security.ChangePassword(identityId, "new"));
            Assert.False(security.IsUserExsist("abebe", "old"));
            Assert.True(security.IsUserExsist("abebe", "new"));
            // After role 1 is deleted and Guest is created, the identity still loads but role_name
            // comes back as DBNull rather than Guest.
            Assert.True(security.DeleteRole(1));
            security.CreateRole(Row("name", "Guest"));
            Assert.Equal(DBNull.Value, security.UploadIdentity("abebe", "new").Rows[0]["role_name"]);
        }

        [Fact]
        public void RolesAreKept()
        {
            Assert.True(security.CreateRole(Row("name", "Clerk")));
            int role = Id(security.UploadRoles());
            Assert.True(security.UpdateRole(Row("id", role.ToString(), "name", "Cashier")));
            Assert.Equal("Cashier", security.UploadRoles(role).Rows[0]["name"]);
            Assert.True(security.DeleteRole(role));
            Assert.Empty(security.UploadRoles().Rows);
            // Deleting the same role a second time returns false.
            Assert.False(security.DeleteRole(role));
        }
    }
}
