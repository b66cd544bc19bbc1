using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Runtime.InteropServices;

namespace DirectoryServicesAdapter
{
    /// <summary>
    /// The class is created by COM clients through this ProgId and exposes only the members of
    /// IManageDirectory.
    /// </summary>
    [Guid("6BD57D24-9BFF-4D47-B1BA-E1FF7BA2147F")]
    [ComVisible(true)]
    [ProgId("ManageUser")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ManageActiveDirectory : IManageDirectory
    {
        public void UpdateUserPassword(string domain, string userName, string newPassword, 
            string admin, string adminPass)
        {
            // GetUser returns null when no account matches, so every call below that uses user
            // without a check throws NullReferenceException for an unknown name.
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            user.SetPassword(newPassword);
            user.Save();
        }

        public void ExpireUserPassword(string domain, string userName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            user.ExpirePasswordNow();
            user.Save();
        }

        public void UnlockUser(string domain, string userName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            // Unlock and Save run only when the account is locked, so calling this on an unlocked
            // account writes nothing.
            if (user.IsAccountLockedOut())
            {
                user.UnlockAccount();
                user.Save();
            }
        }

        public bool IsUserLocked(string domain, string userName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            return user.IsAccountLockedOut();
        }

        public void LockUser(string domain, string userName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            // The user's directory path is read once here so that each loop pass can bind to the
            // same object.
            var userProps = user.GetUnderlyingObject() as DirectoryEntry;

            // The account is locked by repeated failed binds under the user's own name. The loop
            // stops once the lockout shows or after 50 tries, so an account whose policy never
            // locks returns without an error after 50 attempts.
            for (var i = 0; !user.IsAccountLockedOut() && i < 50; ++i)
            {
                try
                {
                    // The bind is expected to fail. The exception is swallowed so the loop can go
                    // on counting attempts; each entry is disposed with its connection.
                    using (var badEntry = new DirectoryEntry(userProps.Path, userName, "BADpassword123.."))
                    {
                        badEntry.RefreshCache();
                    }
                }
                catch
                {
                }
            }
            userProps.Dispose();
        }

        public void EnableAccount(string domain, string userName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            user.Enabled = true;
            user.Save();
        }

        public bool IsAccountEnabled(string domain, string userName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            // Enabled is nullable, and .Value throws when the directory holds no value for it.
            return user.Enabled.Value;
        }

        public void DisableAccount(string domain, string userName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            user.Enabled = false;
            user.Save();
        }

        public bool IsUserExisting(string domain, string userName, string admin, string adminPass)
        {
            // This is the one public method that treats a null user as a result instead of a
            // fault, which makes it the guard for DeleteUser and SetHomeDirectory.
            bool isExist = false;
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            if (user != null)
            {
                isExist = true;
            }
            return isExist;
        }

        public void CreateUser(string domain, string ou, string userName, 
            string firstName, string lastName, string tmpPass, string admin, string adminPass,
            string homeDirectory = null, bool resetPasswordOnLogon = false)
        {
            // A blank OU becomes null so the context binds to the domain's default container
            // instead of an empty container path.
            if (string.IsNullOrWhiteSpace(ou))
            {
                ou = null;
            }
            // Create a new user account context; it and the new user are disposed at the end
            using (var userContext = new PrincipalContext(ContextType.Domain, domain, 
                ou, admin, adminPass))
            // The last argument is true, so the account is created enabled and tmpPass must
            // satisfy the domain password policy when Save runs.
            using (var user = new UserPrincipal(userContext, userName, tmpPass, true))
            {
                user.GivenName = firstName;
                user.Surname = lastName;
                user.PasswordNotRequired = false;
                if (resetPasswordOnLogon)
                {
                    // The expiry is set before Save, so it is written with the new account and the
                    // user has to change the password at first logon.
                    user.ExpirePasswordNow();
                }
                if (!string.IsNullOrWhiteSpace(homeDirectory))
                {
                    user.HomeDirectory = homeDirectory;
                }
                user.Save();
            }
        }


        /// <summary>
        /// A missing user is ignored without an error. Delete commits at once and needs no Save.
        /// </summary>
        public void DeleteUser(string domain, string userName, string admin, string adminPass)
        {
            if (IsUserExisting(domain, userName, admin, adminPass))
            {
                UserPrincipal user = GetUser(domain, userName, admin, adminPass);
                user.Delete();
            }
        }

        public void SetHomeDirectory(string domain, string userName, string admin, 
            string adminPass, string homeDirectory)
        {
            // Unlike CreateUser, this writes homeDirectory even when it is null or blank.
            if (IsUserExisting(domain, userName, admin, adminPass))
            {
                UserPrincipal user = GetUser(domain, userName, admin, adminPass);
                user.HomeDirectory = homeDirectory;
                user.Save();
            }
        }

        public void ChangeUserOU(string domain, string userName, 
            string newOU, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            DirectoryEntry uEntry, newOUEntry;

            try
            {
                uEntry = user.GetUnderlyingObject() as DirectoryEntry;
            }
            catch (Exception oEx)
            {
                throw new Exception("Failed to user GetUnderlyingObject ", oEx);
            }

            try
            {
                // newOU is appended to the server path as given, so it must be a distinguished
                // name such as "OU=Staff,DC=corp,DC=local". The admin name is given as
                // domain\admin.
                newOUEntry = new DirectoryEntry("LDAP://" + domain + "/" + newOU, 
                    domain + "\\" + admin, adminPass);
            }
            catch (Exception oEx)
            {
                throw new Exception("Failed to get DirectoryEntry object ", oEx);
            }

            try
            {
                // CommitChanges runs after MoveTo to flush the entry. COM and state failures are
                // rethrown as a plain Exception that carries only the message.
                uEntry.MoveTo(newOUEntry);
                uEntry.CommitChanges();
            }
            catch (System.InvalidOperationException ex)
            {
                throw new Exception(ex.Message);
            }
            catch (COMException ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                uEntry.Dispose();
                newOUEntry.Dispose();
            }
        }

        public void AddUserToGroup(string domain, string userName, 
            string groupName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            // The group is looked up in the user's own context, so it has to be resolvable in the
            // same domain with the same credentials.
            GroupPrincipal group = user != null ? GroupPrincipal.FindByIdentity(user.Context, groupName) : null;
            // The membership check opens a second pair of lookups. It keeps Save from running when
            // the user is already a member.
            if (user != null && group != null && !IsUserGroupMember(domain, userName, groupName, admin, adminPass))

            {
                group.Members.Add(user);
                group.Save();
            }
        }

        public void RemoveUserFromGroup(string domain, string userName, 
            string groupName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            GroupPrincipal group = user != null ? GroupPrincipal.FindByIdentity(user.Context, groupName) : null;
            // Nothing happens, and no error is raised, when the user or the group is missing or
            // the user is not a member.
            if (user != null && group != null)
                if (user.IsMemberOf(group))
                {
                    group.Members.Remove(user);
                    group.Save();
                }
        }

        public bool IsUserGroupMember(string domain, string userName, 
            string groupName, string admin, string adminPass)
        {
            UserPrincipal user = GetUser(domain, userName, admin, adminPass);
            GroupPrincipal group = user != null ? GroupPrincipal.FindByIdentity(user.Context, groupName) : null;
            bool isMember = false;
            if (user != null && group != null)
                if (group.Members.Contains(user))
                {
                    isMember = true;
                }
            return isMember;
        }

        private UserPrincipal GetUser(string domain, string userName, 
            string admin, string adminPass)
        {
            // A new context is opened on every call, so each public method binds to the directory
            // again with the given admin credentials.
            var domainContext = new PrincipalContext(ContextType.Domain, domain, admin, adminPass);
            var user = UserPrincipal.FindByIdentity(domainContext, userName);
            return user;
        }
    }
}
