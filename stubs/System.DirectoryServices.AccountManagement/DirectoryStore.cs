// Stand-in for the domain controller behind System.DirectoryServices.AccountManagement, which can't be had
// here. A domain named by a PrincipalContext is found in the host program's appSettings under its name,
// "Server=HOST:PORT;Store=FILE": FILE (beside the program unless rooted) is an XML store holding the domain's
// containers, users and groups; HOST:PORT is where LdapServer answers for it (port 0: any free port).
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace System.DirectoryServices.AccountManagement
{
    internal static class DirectoryStore
    {
        private static readonly object m_objLock = new object();

        /// <summary>
        /// One part (Server or Store) of the domain's setting.
        /// </summary>
        internal static string Setting(string strDomain, string strPart)
        {
            string strSetting = ConfigurationManager.AppSettings[strDomain ?? ""];
            if (strSetting == null)
            {
                throw new InvalidOperationException("The server could not be contacted: no setting for domain '" + strDomain + "'.");
            }
            return (string)new DbConnectionStringBuilder { ConnectionString = strSetting }[strPart];
        }

        /// <summary>
        /// Runs fnWork on the domain's root element under one lock, and writes the store back when bSave is
        /// set and fnWork returned normally.
        /// </summary>
        internal static T Use<T>(string strDomain, bool bSave, Func<XElement, T> fnWork)
        {
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting(strDomain, "Store"));
            lock (m_objLock)
            {
                XDocument oDoc = XDocument.Load(strFile);
                T objResult = fnWork(oDoc.Root);
                if (bSave)
                {
                    oDoc.Save(strFile);
                }
                return objResult;
            }
        }

        internal static XElement Find(XElement oRoot, string strAttribute, string strValue)
        {
            return oRoot.DescendantsAndSelf().FirstOrDefault(o =>
                string.Equals((string)o.Attribute(strAttribute), strValue, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// An account by its name (bare or DOMAIN\name) or its distinguished name.
        /// </summary>
        internal static XElement FindIdentity(XElement oRoot, string strIdentity)
        {
            return Find(oRoot, "sAMAccountName", strIdentity.Substring(strIdentity.IndexOf('\\') + 1))
                ?? Find(oRoot, "distinguishedName", strIdentity);
        }

        /// <summary>
        /// Checks a user's logon. A wrong password counts a failed logon, and the account locks when the
        /// count reaches the domain's lockoutThreshold; a locked or disabled account can't log on.
        /// </summary>
        internal static bool Logon(XElement oRoot, string strName, string strPassword)
        {
            XElement oUser = FindIdentity(oRoot, strName ?? "");
            if (oUser?.Name != "user" || (bool?)oUser.Attribute("lockedOut") == true || (bool?)oUser.Attribute("enabled") == false)
            {
                return false;
            }
            if ((string)oUser.Attribute("password") == Hash(strPassword))
            {
                oUser.SetAttributeValue("badPwdCount", 0);
                return true;
            }
            int intBad = ((int?)oUser.Attribute("badPwdCount") ?? 0) + 1;
            oUser.SetAttributeValue("badPwdCount", intBad);
            oUser.SetAttributeValue("lockedOut", intBad >= (int)oRoot.Attribute("lockoutThreshold") ? (object)true : null);
            return false;
        }

        internal static string Hash(string strPassword)
        {
            using (SHA256 oSha = SHA256.Create())
            {
                return Convert.ToBase64String(oSha.ComputeHash(Encoding.UTF8.GetBytes(strPassword ?? "")));
            }
        }
    }
}
