using System.Runtime.InteropServices;

namespace DirectoryServicesAdapter
{
    /// <summary>
    /// The interface is dispatch-only, so COM clients call members by name through late binding and
    /// the order of members does not form a binary contract.
    /// </summary>
    [Guid("520815A1-BF58-40C9-8E0C-DBCF626DD31E")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IManageDirectory
    {
        void UpdateUserPassword(string domain, string userName, string newPassword, string admin, string adminPass);

        void ExpireUserPassword(string domain, string userName, string admin, string adminPass);

        void UnlockUser(string domain, string userName, string admin, string adminPass);

        void LockUser(string domain, string userName, string admin, string adminPass);

        void EnableAccount(string domain, string userName, string admin, string adminPass);

        void DisableAccount(string domain, string userName, string admin, string adminPass);

        bool IsUserExisting(string domain, string userName, string admin, string adminPass);

        /// <summary>
        /// COM callers that use late binding can leave out the last two arguments. This leaves no
        /// home directory set and no password reset forced.
        /// </summary>
        void CreateUser(string domain, string ou, string userName, 
            string firstName, string lastName, string tmpPass, string admin, string adminPass,
        string homeDirectory = null, bool resetPasswordOnLogon = false);

        void DeleteUser(string domain, string userName, string admin, string adminPass);

        /// <summary>
        /// newOU is a distinguished name inside domain, not a bare OU name.
        /// </summary>
        void ChangeUserOU(string domain, string userName, string newOU, 
            string admin, string adminPass);

        void AddUserToGroup(string domain, string userName, string groupName, 
            string admin, string adminPass);

        void RemoveUserFromGroup(string domain, string userName, string groupName, 
            string admin, string adminPass);

        bool IsUserGroupMember(string domain, string userName, string groupName, 
            string admin, string adminPass);

        bool IsUserLocked(string domain, string userName, string admin, string adminPass);

        bool IsAccountEnabled(string domain, string userName, string admin, string adminPass);

        void SetHomeDirectory(string domain, string userName, string admin, 
            string adminPass, string homeDirectory);
    }
}
