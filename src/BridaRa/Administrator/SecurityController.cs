/*
 * Forwards user, identity, password and role operations to SecurityEntity and hands back its
 * result unchanged. Every method builds a fresh SecurityEntity, makes one call on it and then
 * drops it, so the controller keeps no state between calls and its methods can be called in any
 * order. Success or failure comes back as the bool the entity returns, and lookups come back as
 * the entity's DataTable. No argument is checked or changed here, so null dictionaries or strings
 * reach the entity exactly as given.
 */
using System.Data;
using System.Collections.Generic;
using BridaRa;

namespace BridaRa.Administrator
{
    public class SecurityController
    {
        #region 08.04.2011 Method for saving user
        /// <summary>
        /// The whole dictionary goes to the entity, and the entity, not this method, decides which
        /// keys it must hold.
        /// </summary>
        public bool SaveUser(Dictionary<string, string> UserInformation)
        {
            SecurityEntity obj = new SecurityEntity();
            return obj.SaveUser(UserInformation);
        }
        #endregion
        
        #region Method for uploading all users
        public DataTable UploadAllUser()
        {
            SecurityEntity obj = new SecurityEntity();
            return obj.UploadAllUser();
        }
        #endregion
        
        /// <summary>
        /// Forwards userId untouched, so any filtering of users without an account happens in the
        /// entity.
        /// </summary>
        public DataTable UploadWithOutAccountUser(int userId)
        {

            SecurityEntity obj = new SecurityEntity();
            return obj.UploadWithOutAccountUser(userId);
        }
        #region 08-04-2011 Method for uploading user
        public DataTable UploadUser(int userId)
        {
            SecurityEntity obj = new SecurityEntity();
            return obj.UploadUser(userId);
        }
        #endregion

        #region Method for updateing  user
        /// <summary>
        /// The record ID is passed as its own argument beside the dictionary, unlike UpdateRole
        /// below, which takes only a dictionary.
        /// </summary>
        public bool UpdateUser(Dictionary<string, string> UserInformation,int ID)
        {
            SecurityEntity obj = new SecurityEntity();
            return obj.UpdateUser(UserInformation, ID); 
        }
        #endregion

        #region Method for createating user identity
        public bool CreateUser(Dictionary<string, string> IdentityInfo)
        {
            SecurityEntity obj =
                new SecurityEntity();
            return obj.CreateUser(IdentityInfo);
        }
        #endregion

        #region Method chek for existance of already inserted userName 11-07-2011
        /// <summary>
        /// Forwards the name and the password together, and adds no check of its own before the
        /// entity answers.
        /// </summary>
        public bool IsUserExsist(string userName,string password)
        {
            SecurityEntity obj =
                new SecurityEntity();
            return obj.IsUserExsist(userName,password);
        }
        #endregion

        #region Method for getting user Identity
        public DataTable UploadIdentity(string userName,string password)
        {
            SecurityEntity obj = 
                new SecurityEntity();
            return obj.UploadIdentity(userName, password);
        }
        #endregion

        #region Method for checking correctness of the password
        /// <summary>
        /// Takes an identity ID and a user ID along with the password, and passes all three in that
        /// same order.
        /// </summary>
        public bool IsPassWordCorrect(int identityId, int userID, string password)
        {
            SecurityEntity obj =
               new  SecurityEntity();
            return obj.IsPassWordCorrect(identityId, userID, password);
        }
        #endregion
        
        #region Method for changing password
        /// <summary>
        /// Only the identity ID and the new password are passed, and the old password is not
        /// checked here. A caller that needs that check has to do it first, for example with
        /// IsPassWordCorrect.
        /// </summary>
        public bool ChangePassword(int identityId,string password)
        {
            SecurityEntity obj =
                new SecurityEntity();
            return obj.ChangePassword(identityId, password);
                    
        }
        #endregion

        #region Method for Deleting User Information
        public bool DeleteUser(int ID)
        {
            SecurityEntity obj =
                new SecurityEntity();
            return obj.DeleteUser(ID);
        }
        #endregion

        #region Methiod for Creating roles
        public bool CreateRole(Dictionary<string, string> roleInformation)
        {
            SecurityEntity obj =
                new SecurityEntity();
            return obj.CreateRole(roleInformation);

        }
        #endregion

        #region FOr Uploading Roles
        /// <summary>
        /// This parameterless overload and the roleId overload below each go to the matching
        /// overload on the entity.
        /// </summary>
        public DataTable UploadRoles()
        {
            SecurityEntity obj =
                new SecurityEntity();
            return obj.UploadRoles();
        }
        public DataTable UploadRoles(int roleId)
        {
            SecurityEntity obj =
                new SecurityEntity();
            return obj.UploadRoles(roleId);

        }
        #endregion

        #region FOr UpdatingRoles
        /// <summary>
        /// The role to change is known only from what the dictionary holds, since no separate ID is
        /// passed.
        /// </summary>
        public bool UpdateRole(Dictionary<string, string> roleInformation)
        {
            SecurityEntity obj =
                new SecurityEntity();
            return obj.UpdateRole(roleInformation);   
        }
        #endregion

        #region FOr Deleteing Role
        public bool DeleteRole(int roleId)
        {
            SecurityEntity obj =
                new SecurityEntity();
            return obj.DeleteRole(roleId);
        }
        #endregion
    }
   
}
