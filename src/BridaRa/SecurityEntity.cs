/*
 * Stores users in app_user and their log-ins in user_identity, where each identity gets a fresh
 * random salt and the hex SHA-256 of salt plus password. Log-in reads the identity by user name,
 * recomputes the hash through Matches and strips the salt and hash columns before returning.
 * Deleting a user or a role runs its two statements in one DataAccess transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace BridaRa
{
    /// <summary>
    /// Users, their log-in identities and roles. A password is kept only as a salted SHA-256 hash.
    /// </summary>
    public class SecurityEntity
    {
        /// <summary>
        /// The inner join drops identities whose user is gone; the left join keeps identities
        /// without a role, with role_name null.
        /// </summary>
        private const string Identity = "SELECT i.*, u.full_name, r.name AS role_name FROM user_identity i "
            + "JOIN app_user u ON u.id = i.app_user_id LEFT JOIN role r ON r.id = i.role_id ";

        public bool SaveUser(Dictionary<string, string> UserInformation)
        {
            return DataAccess.Insert("app_user", UserInformation) > 0;
        }

        public DataTable UploadAllUser()
        {
            return DataAccess.Query("SELECT * FROM app_user ORDER BY full_name");
        }

        /// <summary>
        /// The users that have no identity yet: all of them for 0, else that user if it has none.
        /// </summary>
        public DataTable UploadWithOutAccountUser(int userId)
        {
            // With 0 the id test passes for every user; NOT EXISTS then keeps only users with no
            // identity row.
            return DataAccess.Query("SELECT * FROM app_user u WHERE (@p0 = 0 OR u.id = @p0) "
                + "AND NOT EXISTS (SELECT 1 FROM user_identity i WHERE i.app_user_id = u.id) ORDER BY full_name", userId);
        }

        public DataTable UploadUser(int userId)
        {
            return DataAccess.Query("SELECT * FROM app_user WHERE id = @p0", userId);
        }

        public bool UpdateUser(Dictionary<string, string> UserInformation, int ID)
        {
            // A copy gets the id, so the caller's dictionary stays unchanged and ID wins over any
            // id it held.
            return DataAccess.Update("app_user", new Dictionary<string, string>(UserInformation) { ["id"] = ID.ToString() });
        }

        /// <summary>
        /// Reads "password" beside the identity's columns; a user name that exists already is refused.
        /// </summary>
        public bool CreateUser(Dictionary<string, string> IdentityInfo)
        {
            // IdentityInfo must hold "user_name" and "password", or the indexers throw
            // KeyNotFoundException.
            if (DataAccess.Scalar("SELECT 1 FROM user_identity WHERE user_name = @p0", IdentityInfo["user_name"]) != null) return false;
            Dictionary<string, string> identity = new Dictionary<string, string>(IdentityInfo);
            // 16 random bytes become a 32-character hex salt.
            identity["salt"] = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            identity["password_hash"] = Hash(identity["salt"], IdentityInfo["password"]);
            return DataAccess.Insert("user_identity", identity) > 0;
        }

        public bool IsUserExsist(string userName, string password)
        {
            return UploadIdentity(userName, password).Rows.Count > 0;
        }

        /// <summary>
        /// The identity with its user's name and its role's name; no row when the password is wrong.
        /// </summary>
        public DataTable UploadIdentity(string userName, string password)
        {
            DataTable identity = DataAccess.Query(Identity + "WHERE i.user_name = @p0", userName);
            // Matches needs exactly one row, so an unknown name and a wrong password both leave an
            // empty table.
            if (!Matches(identity, password)) identity.Clear();
            // The columns are removed even when the table is empty, so callers never see the salt
            // or the hash.
            identity.Columns.Remove("salt");
            identity.Columns.Remove("password_hash");
            return identity;
        }

        public bool IsPassWordCorrect(int identityId, int userID, string password)
        {
            // The identity must also belong to userID; otherwise no row comes back and the result
            // is false.
            return Matches(DataAccess.Query(Identity + "WHERE i.id = @p0 AND i.app_user_id = @p1", identityId, userID), password);
        }

        public bool ChangePassword(int identityId, string password)
        {
            // A new salt replaces the old one, so the old password no longer matches.
            string salt = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            return DataAccess.Execute("UPDATE user_identity SET salt = @p0, password_hash = @p1 WHERE id = @p2", salt, Hash(salt, password), identityId);
        }

        public bool DeleteUser(int ID)
        {
            return DataAccess.Transaction(() =>
            {
                // Identities go first so none is left pointing at a deleted user; the result is
                // that of the user delete.
                DataAccess.Execute("DELETE FROM user_identity WHERE app_user_id = @p0", ID);
                return DataAccess.Execute("DELETE FROM app_user WHERE id = @p0", ID);
            });
        }

        public bool CreateRole(Dictionary<string, string> roleInformation)
        {
            return DataAccess.Insert("role", roleInformation) > 0;
        }

        public DataTable UploadRoles()
        {
            return DataAccess.Query("SELECT * FROM role ORDER BY name");
        }

        public DataTable UploadRoles(int roleId)
        {
            return DataAccess.Query("SELECT * FROM role WHERE id = @p0", roleId);
        }

        public bool UpdateRole(Dictionary<string, string> roleInformation)
        {
            return DataAccess.Update("role", roleInformation);
        }

        /// <summary>
        /// The identities that had the role are left with none, so that no later role takes its id over for them.
        /// </summary>
        public bool DeleteRole(int roleId)
        {
            return DataAccess.Transaction(() =>
            {
                DataAccess.Execute("UPDATE user_identity SET role_id = NULL WHERE role_id = @p0", roleId);
                return DataAccess.Execute("DELETE FROM role WHERE id = @p0", roleId);
            });
        }

        private static bool Matches(DataTable identity, string password)
        {
            // String == compares exactly; both sides come from ToHexString here, so their letter
            // case agrees.
            return identity.Rows.Count == 1 && Hash((string)identity.Rows[0]["salt"], password) == (string)identity.Rows[0]["password_hash"];
        }

        private static string Hash(string salt, string password)
        {
            // The salt is prepended before UTF-8 encoding, so the same password with another salt
            // gives another hash.
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(salt + password)));
        }
    }
}
