// Stand-in for the principals of System.DirectoryServices.AccountManagement (Windows-only, not in Mono):
// users and groups read from the stand-in directory (DirectoryStore). Changes are kept until Save writes
// them; GetUnderlyingObject gives Mono's real DirectoryEntry, over LDAP to LdapServer.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public abstract class Principal : IDisposable
    {
        #region Declarations
        /// <summary>
        /// The entry as read (with the unsaved changes applied), its distinguished name in the store (null
        /// until a new principal is saved), and the changes that Save writes.
        /// </summary>
        internal XElement m_oEntry;
        private string m_strDn;
        private readonly List<Action<XElement>> m_lstChanges = new List<Action<XElement>>();
        #endregion

        internal Principal(PrincipalContext context, XElement oEntry)
        {
            Context = context;
            m_oEntry = oEntry;
            m_strDn = (string)oEntry.Attribute("distinguishedName");
        }

        public PrincipalContext Context { get; }

        internal string SamAccountName => (string)m_oEntry.Attribute("sAMAccountName");

        internal void Change(Action<XElement> actChange)
        {
            actChange(m_oEntry);
            m_lstChanges.Add(actChange);
        }

        /// <summary>
        /// A new principal is added to the context's container; a found one gets its changes.
        /// </summary>
        public void Save()
        {
            m_strDn = DirectoryStore.Use(Context.Name, true, oRoot =>
            {
                if (m_strDn != null)
                {
                    XElement oStored = DirectoryStore.Find(oRoot, "distinguishedName", m_strDn)
                        ?? throw new InvalidOperationException("There is no such object on the server.");
                    m_lstChanges.ForEach(actChange => actChange(oStored));
                    return m_strDn;
                }
                string strContainer = Context.Container ?? "CN=Users," + (string)oRoot.Attribute("distinguishedName");
                if (DirectoryStore.Find(oRoot, "distinguishedName", strContainer)?.Name != "container")
                {
                    throw new InvalidOperationException("There is no such object on the server: " + strContainer);
                }
                if (DirectoryStore.FindIdentity(oRoot, SamAccountName) != null)
                {
                    // An account name that is already taken throws InvalidOperationException in
                    // this stub, where the library throws PrincipalExistsException.
                    throw new InvalidOperationException("The object already exists.");
                }
                m_oEntry.SetAttributeValue("distinguishedName", "CN=" + SamAccountName + "," + strContainer);
                oRoot.Add(m_oEntry);
                return (string)m_oEntry.Attribute("distinguishedName");
            });
            m_lstChanges.Clear();
        }

        /// <summary>
        /// Removes the principal, and a user from every group, at once.
        /// </summary>
        public void Delete()
        {
            DirectoryStore.Use(Context.Name, true, oRoot =>
            {
                DirectoryStore.Find(oRoot, "distinguishedName", m_strDn)?.Remove();
                oRoot.Descendants("member").Where(o => o.Value == SamAccountName).Remove();
                return 0;
            });
        }

        /// <summary>Nothing to release: each GetUnderlyingObject entry belongs to its caller.</summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Each call gives a new DirectoryEntry, which the caller owns. The library instead returns
        /// the principal's one cached entry and disposes of it along with the principal.
        /// </summary>
        public object GetUnderlyingObject()
        {
            return new DirectoryEntry("LDAP://" + LdapServer.Start(Context.Name) + "/" + m_strDn,
                Context.UserName, Context.Password);
        }

        public bool IsMemberOf(GroupPrincipal group)
        {
            return group.Members.Contains(this);
        }

        internal static XElement FindEntry(PrincipalContext context, string identityValue, string strType)
        {
            XElement oEntry = DirectoryStore.Use(context.Name, false, oRoot => DirectoryStore.FindIdentity(oRoot, identityValue));
            return oEntry?.Name == strType ? oEntry : null;
        }
    }

    public class UserPrincipal : Principal
    {
        public UserPrincipal(PrincipalContext context, string samAccountName, string password, bool enabled)
            : base(context, new XElement("user", new XAttribute("sAMAccountName", samAccountName)))
        {
            SetPassword(password);
            Enabled = enabled;
        }

        private UserPrincipal(PrincipalContext context, XElement oEntry) : base(context, oEntry)
        {
        }

        public static UserPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            XElement oEntry = FindEntry(context, identityValue, "user");
            return oEntry == null ? null : new UserPrincipal(context, oEntry);
        }

        public string GivenName
        {
            get { return (string)m_oEntry.Attribute("givenName"); }
            set { Change(o => o.SetAttributeValue("givenName", value)); }
        }

        public string Surname
        {
            get { return (string)m_oEntry.Attribute("sn"); }
            set { Change(o => o.SetAttributeValue("sn", value)); }
        }

        public string HomeDirectory
        {
            get { return (string)m_oEntry.Attribute("homeDirectory"); }
            set { Change(o => o.SetAttributeValue("homeDirectory", value)); }
        }

        public bool? Enabled
        {
            get { return (bool?)m_oEntry.Attribute("enabled"); }
            set { Change(o => o.SetAttributeValue("enabled", value)); }
        }

        public bool PasswordNotRequired
        {
            get { return (bool?)m_oEntry.Attribute("passwordNotRequired") == true; }
            set { Change(o => o.SetAttributeValue("passwordNotRequired", value)); }
        }

        /// <summary>
        /// A password set by an administrator ends any demand to change it at the next logon.
        /// </summary>
        public void SetPassword(string newPassword)
        {
            Change(o =>
            {
                o.SetAttributeValue("password", DirectoryStore.Hash(newPassword));
                o.SetAttributeValue("mustChangePassword", null);
            });
        }

        public void ExpirePasswordNow()
        {
            Change(o => o.SetAttributeValue("mustChangePassword", true));
        }

        /// <summary>
        /// Read from the directory at each call, so failed logons made meanwhile show.
        /// </summary>
        public bool IsAccountLockedOut()
        {
            return (bool?)FindEntry(Context, SamAccountName, "user")?.Attribute("lockedOut") == true;
        }

        public void UnlockAccount()
        {
            Change(o =>
            {
                o.SetAttributeValue("lockedOut", null);
                o.SetAttributeValue("badPwdCount", 0);
            });
        }
    }

    public class GroupPrincipal : Principal
    {
        private GroupPrincipal(PrincipalContext context, XElement oEntry) : base(context, oEntry)
        {
            Members = new PrincipalCollection(this);
        }

        public static GroupPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            XElement oEntry = FindEntry(context, identityValue, "group");
            return oEntry == null ? null : new GroupPrincipal(context, oEntry);
        }

        public PrincipalCollection Members { get; }
    }

    /// <summary>
    /// A group's members, held in the store as member elements naming each account.
    /// </summary>
    public class PrincipalCollection
    {
        private readonly GroupPrincipal m_oGroup;

        internal PrincipalCollection(GroupPrincipal oGroup)
        {
            m_oGroup = oGroup;
        }

        public void Add(Principal principal)
        {
            // A principal that is already a member is added a second time in this stub, where the
            // library throws PrincipalExistsException.
            m_oGroup.Change(o => o.Add(new XElement("member", principal.SamAccountName)));
        }

        public bool Remove(Principal principal)
        {
            bool bFound = Contains(principal);
            m_oGroup.Change(o => o.Elements("member").Where(m => m.Value == principal.SamAccountName).Remove());
            return bFound;
        }

        public bool Contains(Principal principal)
        {
            return m_oGroup.m_oEntry.Elements("member").Any(m => m.Value == principal.SamAccountName);
        }
    }
}
