using System;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Mqsysutils40;
using Xunit;

namespace DirectoryServicesAdapter.Tests
{
    /// <summary>
    /// The launcher runs as its own program (mono) and the library in this process, both on the stand-in
    /// directory of corp.local that the launcher's App.config names (the store file in the output folder,
    /// LDAP on a free loopback port in each process). Every test makes its own users.
    /// </summary>
    public class DirectoryServicesAdapterTests
    {
        private const string Domain = "corp.local", Admin = "Administrator", AdminPass = "Adm1nPass";
        private const string Staff = "OU=Staff,DC=corp,DC=local", Leavers = "OU=Leavers,DC=corp,DC=local";
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The library runs in this process and works on the same corp.local.xml the launcher
        /// changes.
        /// </summary>
        private readonly IManageDirectory m_oDirectory = ManageDirectoryFactory.Create(DirectoryService.ActiveDirectory);

        #region Helpers
        private static string Launch(string strArgs, string strEventLogDir = null)
        {
            return Launch(strArgs, strEventLogDir, out _, out _);
        }

        private static string Launch(string strArgs, string strEventLogDir, out int intExitCode, out string strError)
        {
            var oStart = new ProcessStartInfo("mono", "DirectoryServicesAdapter.Launcher.exe " + strArgs)
            {
                WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            if (strEventLogDir != null)
            {
                // Makes mono's EventLog write to files under this folder instead of the console,
                // so a test can read them back.
                oStart.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + strEventLogDir;
            }
            using (Process oProcess = Process.Start(oStart))
            {
                // Standard error is drained asynchronously while standard output is read. If
                // either pipe's buffer filled up, the launcher would block and WaitForExit would
                // never return.
                Task<string> tskError = oProcess.StandardError.ReadToEndAsync();
                string strOut = oProcess.StandardOutput.ReadToEnd();
                oProcess.WaitForExit();
                intExitCode = oProcess.ExitCode;
                strError = tskError.Result;
                return strOut;
            }
        }

        private static string Cmd(string strCommand, string strUser, string strMore = "", string strEventLogDir = null)
        {
            // The extra arguments go last, after the domain, user and admin credentials.
            return Launch($"/{strCommand} /d={Domain} /u={strUser} /a={Admin} /ap={AdminPass} {strMore}", strEventLogDir);
        }

        /// <summary>
        /// Reads the store file directly and gives null when the user is absent.
        /// </summary>
        private static XElement Stored(string strUser)
        {
            return XDocument.Load(Path.Combine(Dir, "corp.local.xml")).Root.Elements("user")
                .FirstOrDefault(o => (string)o.Attribute("sAMAccountName") == strUser);
        }

        private static bool CanLogOn(string strUser, string strPassword)
        {
            // Any exception counts as a refused logon, so false can also mean the directory was
            // unreachable.
            try { new PrincipalContext(ContextType.Domain, Domain, strUser, strPassword); return true; }
            catch (Exception) { return false; }
        }

        private string NewUser()
        {
            // A fresh name per test keeps tests apart on the shared store. It is 11 characters,
            // inside the 20-character sAMAccountName limit.
            string strUser = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // Made through the library rather than the launcher, so each launcher test exercises
            // only its own command.
            m_oDirectory.CreateUser(Domain, Staff, strUser, "Ann", "Lee", "Start123", Admin, AdminPass);
            return strUser;
        }
        #endregion

        #region Launcher commands
        [Fact]
        public void New_CreatesEnabledUserInOu_AndReportsAnExistingOne()
        {
            string strUser = "n" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // /rp=true is what sets mustChangePassword, which is checked below.
            string strNew = $"/new /d={Domain} /u={strUser} /ou={Staff} /fn=John /ln=Doe /up=Temp1234 /hd=/home/{strUser} /a={Admin} /ap={AdminPass} /rp=true";
            Assert.DoesNotContain("already", Launch(strNew));
            XElement oUser = Stored(strUser);
            Assert.Equal($"CN={strUser},{Staff}", (string)oUser.Attribute("distinguishedName"));
            Assert.Equal(new[] { "John", "Doe", "/home/" + strUser, "true", "true" },
                new[] { "givenName", "sn", "homeDirectory", "enabled", "mustChangePassword" }.Select(a => (string)oUser.Attribute(a)));
            Assert.True(CanLogOn(strUser, "Temp1234"));
            // The same arguments a second time must report the existing user.
            Assert.Contains("The user already exists.", Launch(strNew));
        }

        [Fact]
        public void Delete_RemovesTheUser()
        {
            string strUser = NewUser();
            Cmd("delete", strUser);
            Assert.Null(Stored(strUser));
        }

        [Fact]
        public void ChangePass_SetsTheNewPassword()
        {
            string strUser = NewUser();
            Cmd("changePass", strUser, "/up=Changed99");
            Assert.True(CanLogOn(strUser, "Changed99"));
            Assert.False(CanLogOn(strUser, "Start123"));
        }

        [Fact]
        public void SetHomeDirectory_WritesIt()
        {
            string strUser = NewUser();
            Cmd("setHomeDirectory", strUser, "/hd=/srv/home/x");
            Assert.Equal("/srv/home/x", (string)Stored(strUser).Attribute("homeDirectory"));
        }

        [Fact]
        public void DisableAndEnable_ShowInIsAccountEnabled()
        {
            string strUser = NewUser();
            Cmd("disable", strUser);
            Assert.False(m_oDirectory.IsAccountEnabled(Domain, strUser, Admin, AdminPass));
            Cmd("enable", strUser);
            Assert.True(m_oDirectory.IsAccountEnabled(Domain, strUser, Admin, AdminPass));
        }

        [Fact]
        public void LockAndUnlock_ShowInIsUserLocked()
        {
            string strUser = NewUser();
            // The launcher ends as Main intends, on an unlocked and then on an already locked account.
            for (int i = 0; i < 2; i++)
            {
                // Both runs must exit with 0 and print no unhandled exception, including the
                // second run on an already locked account.
                string strOut = Launch($"/lock /d={Domain} /u={strUser} /a={Admin} /ap={AdminPass}", null, out int intExitCode, out string strError);
                Assert.Equal(0, intExitCode);
                Assert.DoesNotContain("Unhandled Exception", strOut + strError);
            }
            Assert.True(m_oDirectory.IsUserLocked(Domain, strUser, Admin, AdminPass));
            Assert.False(CanLogOn(strUser, "Start123"));
            Cmd("unlock", strUser);
            Assert.False(m_oDirectory.IsUserLocked(Domain, strUser, Admin, AdminPass));
            Assert.True(CanLogOn(strUser, "Start123"));
        }

        [Fact]
        public void ResetPass_ExpiresThePassword()
        {
            string strUser = NewUser();
            // A new user has no such attribute, so the "true" below can only come from resetPass.
            Assert.Null(Stored(strUser).Attribute("mustChangePassword"));
            Cmd("resetPass", strUser);
            Assert.Equal("true", (string)Stored(strUser).Attribute("mustChangePassword"));
        }

        [Fact]
        public void ChangeOU_MovesTheUser()
        {
            string strUser = NewUser();
            Cmd("changeOU", strUser, "/ou=" + Leavers);
            Assert.Equal($"CN={strUser},{Leavers}", (string)Stored(strUser).Attribute("distinguishedName"));
            // The OU as a separate argument, its = signs kept.
            Cmd("changeOU", strUser, "/ou " + Staff);
            Assert.Equal($"CN={strUser},{Staff}", (string)Stored(strUser).Attribute("distinguishedName"));
        }

        [Fact]
        public void AddGroupAndRemGroup_ShowInIsUserGroupMember()
        {
            string strUser = NewUser();
            Cmd("addGroup", strUser, "/grp=Helpdesk");
            Assert.True(m_oDirectory.IsUserGroupMember(Domain, strUser, "Helpdesk", Admin, AdminPass));
            Cmd("remGroup", strUser, "/grp=Helpdesk");
            Assert.False(m_oDirectory.IsUserGroupMember(Domain, strUser, "Helpdesk", Admin, AdminPass));
        }

        [Fact]
        public void HelpAndNoArguments_PrintTheUsage()
        {
            Assert.Contains("Function argument to use", Launch("/help"));
            Assert.Contains("/rp '<value>' = Reset password", Launch(""));
        }

        [Fact]
        public void UnknownUser_IsReported()
        {
            Assert.Contains("User not found", Cmd("disable", "nobody" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void EncryptedPasswords_AreDecrypted()
        {
            string strUser = "e" + Guid.NewGuid().ToString("N").Substring(0, 10), strUp = "Secret77", strAp = AdminPass;
            var oCrypt = new CMqStringManipulation();
            // With /p=ENCRYPTED both /up and /ap are passed encrypted. MqEncrypt takes ref
            // arguments, so the constant is copied into a variable first.
            Launch($"/new /p=ENCRYPTED /d={Domain} /u={strUser} /up={oCrypt.MqEncrypt(ref strUp)} /a={Admin} /ap={oCrypt.MqEncrypt(ref strAp)}");
            Assert.True(CanLogOn(strUser, "Secret77"));
            // No /rp was given, so no password change may be demanded.
            Assert.Null(Stored(strUser).Attribute("mustChangePassword"));
        }

        [Fact]
        public void EventLog_TakesTheMessagesInsteadOfTheConsole()
        {
            string strLogDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), strUser = NewUser();
            // With /l=EVENTLOG nothing may reach standard output.
            Assert.Equal("", Cmd("disable", strUser, "/l=EVENTLOG", strLogDir));
            Assert.False(m_oDirectory.IsAccountEnabled(Domain, strUser, Admin, AdminPass));
            Assert.Contains(Directory.GetFiles(strLogDir, "*", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains("username = " + strUser));
            Directory.Delete(strLogDir, true);
        }
        #endregion

        #region Rules and error paths
        [Fact]
        public void WrongAdminPassword_IsReportedAndChangesNothing()
        {
            string strUser = NewUser();
            Assert.Contains("The user name or password is incorrect.", Launch($"/disable /d={Domain} /u={strUser} /a={Admin} /ap=wrong"));
            // The account must still be enabled after the refused command.
            Assert.True(m_oDirectory.IsAccountEnabled(Domain, strUser, Admin, AdminPass));
        }

        [Fact]
        public void ResetPasswordNotTrueOrFalse_IsReportedAndCreatesNoUser()
        {
            string strUser = "r" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // /rp is parsed as a Boolean before any user is created, so "yes" must leave the store
            // untouched.
            Assert.Contains("not recognized as a valid Boolean", Launch($"/new /d={Domain} /u={strUser} /up=Temp1234 /a={Admin} /ap={AdminPass} /rp=yes"));
            Assert.Null(Stored(strUser));
        }

        [Fact]
        public void GroupMembership_IsAddedOnce_AndUnknownGroupsOrUsersAreNoMembers()
        {
            string strUser = NewUser();
            m_oDirectory.AddUserToGroup(Domain, strUser, "Helpdesk", Admin, AdminPass);
            // The second add must not create a second member element.
            m_oDirectory.AddUserToGroup(Domain, strUser, "Helpdesk", Admin, AdminPass);
            Assert.Single(XDocument.Load(Path.Combine(Dir, "corp.local.xml")).Descendants("member"), m => m.Value == strUser);
            Assert.False(m_oDirectory.IsUserGroupMember(Domain, strUser, "NoSuchGroup", Admin, AdminPass));
            m_oDirectory.DeleteUser(Domain, strUser, Admin, AdminPass);
            // Deleting a user that no longer exists must not throw.
            m_oDirectory.DeleteUser(Domain, strUser, Admin, AdminPass);
            Assert.False(m_oDirectory.IsUserExisting(Domain, strUser, Admin, AdminPass));
        }
        #endregion
    }
}
