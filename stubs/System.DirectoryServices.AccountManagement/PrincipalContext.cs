// Stand-in for System.DirectoryServices.AccountManagement.PrincipalContext (Windows-only, not in Mono):
// a domain context whose credentials are checked against the stand-in directory (DirectoryStore) when it is
// made, as a logon that counts toward lockout.
using System.Security.Authentication;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Domain = 1
    }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType, string name, string userName, string password)
            : this(contextType, name, null, userName, password)
        {
        }

        /// <summary>
        /// container is the distinguished name new principals are saved in; null means the domain's Users
        /// container.
        /// </summary>
        public PrincipalContext(ContextType contextType, string name, string container, string userName, string password)
        {
            Name = name;
            Container = container;
            UserName = userName;
            Password = password;
            if (!DirectoryStore.Use(name, true, oRoot => DirectoryStore.Logon(oRoot, userName, password)))
            {
                throw new AuthenticationException("The user name or password is incorrect.");
            }
        }

        internal string Name { get; }
        internal string Container { get; }
        internal string UserName { get; }
        internal string Password { get; }

        /// <summary>Nothing to release: the stand-in holds no connection; each call reads the store file.</summary>
        public void Dispose()
        {
        }
    }
}
