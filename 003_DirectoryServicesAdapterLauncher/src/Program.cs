/*
 * Reads command-line flags and runs one Active Directory user operation through an
 * IManageDirectory object, logging progress to the console or the Windows event log. Main first
 * reads the /l and /p options, which set two static flags that the logging and password helpers
 * read later. It then tests the command flags in a fixed order and runs only the first one
 * present. Each branch gathers its values through the get helpers, which return an empty string
 * and log a message when a flag is absent, then checks that the user exists before calling the
 * directory. An exception thrown anywhere inside Main's try block is reported through WriteError
 * with runtime and assembly version details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DirectoryServicesAdapter;
using System.IO;
using System.Diagnostics;
using Mqsysutils40;
using System.Security.Cryptography;
using System.Reflection;

namespace DirectoryServicesAdapter.Launcher
{
    /// <summary>
    /// All members are static; the two flags at the bottom are set while arguments are read and
    /// then consulted by the logging and password helpers.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Runs at most one operation per call: when several command flags are given, the one
        /// earliest in the else-if chain wins, so /delete together with /new runs the create.
        /// </summary>
        static void Main(string[] args)
        {
            // The try covers parsing and every directory call, so a failure in any step, including
            // Boolean.Parse in getResetPassword, lands in the catch below instead of leaving Main.
            try
            {

                //usage guide
                string sUsageComment = @"
Function argument to use (only one should be selected at a time):

/new          
Create a new AD User using the given values.
/new /d='domain' /u='username' /ou='OU path' /fn='first name' /ln='last name' /up='temp password' /a='admin user' /ap='admin password' /rp='true'

/delete
Delete the specified AD user.
/delete /d='domain' /u='username' /a='admin name' /ap='admin password'
        
/changePass
Manually change a user's password.
/changePass /d='domain' /u='username' /up='new password' /a='admin user' /ap='admin password'

/setHomeDirectory
Set the specified AD user home directory.
/setHomeDirectory /d='domain' /u='username' /a='admin name' /ap='admin password' /hd='c:\'

/disable
Disable an AD user account.
/disable /d='domain' /u='username' /a='admin user' /ap='admin password'

/enable
Enable an AD user account.
/enable /d='domain' /u='username' /a='admin user' /ap='admin password'

/lock
Lock an AD user account.
/lock /d='domain' /u='username' /a='admin user' /ap='admin password'

/unlock
Unlock an AD user account.
/unlock /d='domain' /u='username' /a='admin user' /ap='admin password'

/resetPass
Force user to change their password on next login.
/resetPass /d='domain' /u='username' /a='admin user' /ap='admin password'

/changeOU
Change the OU the user belongs to.
/changeOU /d='domain' /u='username' /ou='OU path' /a='admin user' /ap='admin password'

/addGroup
Add user to specified group.
/addGroup /d='domain' /u='username' /grp='group name' /a='admin user' /ap='admin password'

/remGroup
Remove user from specified group
/remGroup /d='domain' /u='username' /grp='Group name' /a='admin user' /ap='admin password'

Variables:

/d '<value>'  = Domain to use.
/a '<value>'  = Admin username with AD modification privileges.
/ap '<value>' = Password for the user with AD modification privileges.
/grp '<value>'= An existing domain group name.
/ou '<value>' = OU the user belongs to. eg 'OU=test,DC=EXAMPLE,DC=local'
/u '<value>'  = Username to use.
/up '<value>' = New or temporary password for user.
/fn '<value>' = User's first name.
/ln '<value>' = User's last name.
/hd '<value>' = User's home directory.
/l '<value>'  = Log errors and information to EVENTLOG / CONSOLE (Default = CONSOLE).
/p '<value>'  = All given Passwords are supplied in TEXT / ENCRYPTED (Default = TEXT).
/s '<value>'  = Directory Service type, AD (Default = AD).
/rp '<value>' = Reset password on user first logon TRUE / FALSE (Default = FALSE)";


                //Arguments variables
                string sUsername = "", sDomain = "",
                    sGroup = "", sUserPassword = "", sOU = "", sFirstname = "", sLastname = "",
                    sAdminUser = "", sAdminPassword = "", sUserHomeDirectory = "";

                //Arguments
                argument cmd = new argument(args);

                //get logging and password options passed from user
                getLogging(cmd);
                // This call and getLogging above must stay ahead of every other get helper:
                // getLogging decides where WriteInformation writes, and this one decides whether
                // ParsePassword decrypts. If they ran later, earlier messages would go to the
                // console and encrypted passwords would pass through unchanged.
                getPasswordsEncrypted(cmd);

                //create object to manage directory using factory
                IManageDirectory mdDirectory = ManageDirectoryFactory.Create(DirectoryService.ActiveDirectory);

                // The argument indexer returns null for an absent key, so each test only checks
                // presence. A bare flag such as /new is stored as "true" when the next token is
                // another flag or the list ends. StringDictionary keys ignore case, so /changepass
                // also matches here. For a repeated flag, the first value is kept.
                if (cmd["new"] != null)
                {
                    // Every value is read even when its flag is absent; a missing one yields ""
                    // plus a "not defined" message, and that empty string is still passed on. A
                    // value written as /d='corp' arrives as corp, because the parser strips one
                    // enclosing quote from each end.
                    sDomain = getDomain(cmd);
                    sOU = getOU(cmd);
                    sUsername = getUsername(cmd);
                    sFirstname = getFirstName(cmd);
                    sLastname = getLastName(cmd);
                    sUserPassword = getUserPassword(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);
                    sUserHomeDirectory = getUserHomeDirectory(cmd);

                    // getResetPassword is evaluated only inside this call's argument list. An
                    // invalid /rp value such as yes therefore throws from Boolean.Parse only after
                    // the existence check, and the exception reaches the catch block.
                    if (!mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        //go create new user
                        mdDirectory.CreateUser(sDomain, sOU, sUsername, sFirstname,
                            sLastname, sUserPassword, sAdminUser, sAdminPassword,
                            sUserHomeDirectory, getResetPassword(cmd));
                    }
                    else
                    {
                        // An existing user is reported only as information: nothing is changed and
                        // the run goes on to the "Arguments parsed" message.
                        WriteInformation("The user already exists.");
                    }

                }
                else if (cmd["delete"] != null)
                {
                    // Domain, username, admin user and admin password make up the common set that
                    // every directory branch reads. The branches differ only in their extra values
                    // and in which directory method they call.
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    // Checking existence first means an unknown name produces a "User not found"
                    // message instead of an operation call with that name.
                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.DeleteUser(sDomain, sUsername, sAdminUser, sAdminPassword);
                    }
                    else
                    {
                        WriteInformation("User not found");
                    }

                }
                else if (cmd["setHomeDirectory"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);
                    // The path is taken whole. In /hd=c:\x the splitter stops after three parts,
                    // so the colon stays inside the value, and a path given as a separate argument
                    // is never split at all.
                    sUserHomeDirectory = getUserHomeDirectory(cmd);

                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.SetHomeDirectory(sDomain, sUsername, sAdminUser, sAdminPassword, sUserHomeDirectory);
                    }
                    else
                    {
                        WriteInformation("User not found");
                    }

                }
                else if (cmd["changePass"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    // getUserPassword runs the value through ParsePassword, so with /p=ENCRYPTED
                    // the new password is decrypted before UpdateUserPassword receives it.
                    sUserPassword = getUserPassword(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.UpdateUserPassword(
                            sDomain, sUsername, sUserPassword, sAdminUser, sAdminPassword);
                    }
                    else
                    {
                        WriteInformation("User not found");
                    }

                }
                else if (cmd["disable"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.DisableAccount(sDomain, sUsername, sAdminUser, sAdminPassword);
                    }
                    else
                    {
                        WriteInformation("User not found");
                    }
                }
                else if (cmd["enable"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.EnableAccount(sDomain, sUsername, sAdminUser, sAdminPassword);
                    }
                    else
                    {
                        WriteInformation("User not found");
                    }
                }
                else if (cmd["lock"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.LockUser(sDomain, sUsername, sAdminUser, sAdminPassword);
                    }
                    else
                    {
                        WriteInformation("User not found");
                    }
                }
                else if (cmd["unlock"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.UnlockUser(sDomain, sUsername, sAdminUser, sAdminPassword);
                    }
                    else
                    {
                        WriteInformation("User not found");
                    }
                }
                else if (cmd["resetPass"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        // Per the usage text, /resetPass maps to expiring the password, which
                        // makes the user change it at the next login; no new password is read for
                        // this branch.
                        mdDirectory.ExpireUserPassword(sDomain, sUsername, sAdminUser, sAdminPassword);
                    }
                    else
                    {
                        WriteInformation("User not found");
                    }

                }
                else if (cmd["changeOU"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    // An OU path such as OU=test,DC=EXAMPLE,DC=local contains = signs. It still
                    // survives whole when written as /ou=... or /ou:..., because only the first
                    // separator ends the flag name, and also when given as the next argument.
                    sOU = getOU(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.ChangeUserOU(sDomain, sUsername, sOU, sAdminUser, sAdminPassword);
                    }
                    else
                    {
                        WriteInformation("User not found");
                    }

                }
                else if (cmd["addGroup"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    sGroup = getGroup(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    // In the group branches, a user who is not found produces no message of its
                    // own; the group call is simply skipped.
                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.AddUserToGroup(
                            sDomain,
                            sUsername,
                            sGroup,
                            sAdminUser,
                            sAdminPassword);
                    }
                }
                else if (cmd["remGroup"] != null)
                {
                    sDomain = getDomain(cmd);
                    sUsername = getUsername(cmd);
                    sGroup = getGroup(cmd);
                    sAdminUser = getAdminUser(cmd);
                    sAdminPassword = getAdminPassword(cmd);

                    if (mdDirectory.IsUserExisting(sDomain, sUsername, sAdminUser, sAdminPassword))
                    {
                        mdDirectory.RemoveUserFromGroup(
                            sDomain, sUsername, sGroup, sAdminUser, sAdminPassword);
                    }
                }
                else if (cmd["help"] != null)
                {
                    // /help prints the usage here and then also logs "Arguments parsed" below,
                    // because args is not empty.
                    Console.WriteLine(sUsageComment);
                }

                //If no arguments were passed display Usage
                if (args.Length == 0)
                {
                    // With no arguments, none of the command tests above matched, so the usage
                    // text is printed once, here.
                    Console.WriteLine(sUsageComment);
                }
                else
                {
                    // Written whenever any argument was given, even if no command flag matched or
                    // the user was not found.
                    WriteInformation("Arguments parsed");
                }
            }
            catch (Exception ex)
            {
                // Joins the exception message, the inner exception message (blank when there is
                // none), the stack trace, the runtime version and this assembly's version, one per
                // line.
                WriteError(
                    ex.Message + Environment.NewLine +
                    "Inner exception : " + (ex.InnerException != null ? ex.InnerException.Message : "") + Environment.NewLine +
                    "Stack trace : " + ex.StackTrace + Environment.NewLine +
                    ".net : " + Environment.Version.ToString() + Environment.NewLine + 
                    "Assembly : " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }

        }
        #region Get Parameters

        /// <summary>
        /// Each get helper follows one pattern: read the flag, log "not defined" when it is absent,
        /// and return "" rather than null. This one logs the value even when it is empty, as
        /// "username = ".
        /// </summary>
        private static string getUsername(argument command)
        {
            string sUsername = "";

            if (command["u"] != null)
            {
                sUsername = command["u"];
            }
            else
            {
                WriteInformation("User name not defined !");
            }

            WriteInformation("username = " + sUsername);

            return sUsername;
        }
        private static string getDomain(argument command)
        {
            string sDomain = "";

            if (command["d"] != null)
            {
                sDomain = command["d"];
            }
            else
            {
                WriteInformation("Domain not defined !");
            }

            WriteInformation("udomain = " + sDomain);

            return sDomain;
        }
        /// <summary>
        /// Only a value equal to EVENTLOG after trimming and upper-casing switches output; for
        /// example, " eventlog " matches. Any other value, including CONSOLE or a bare /l (stored
        /// as "true"), keeps console output. Nothing resets the flag afterwards.
        /// </summary>
        private static string getLogging(argument command)
        {
            string sLogging = "";
            if (command["l"] != null)
            {
                sLogging = command["l"];
                if (sLogging.Trim().ToUpper() == "EVENTLOG")
                {
                    _bLogToEventLog = true;
                }
            }

            return sLogging;
        }
        /// <summary>
        /// Mirrors getLogging: /p=encrypted turns decryption on, while CONSOLE-style values, TEXT
        /// or a bare /p (stored as "true") leave passwords as given.
        /// </summary>
        private static string getPasswordsEncrypted(argument command)
        {
            string sType = "";
            if (command["p"] != null)
            {
                sType = command["p"];
                if (sType.Trim().ToUpper() == "ENCRYPTED")
                {
                    _bPasswordsEncrypted = true;
                }
            }

            return sType;
        }
        private static string getGroup(argument command)
        {
            string sGroup = "";

            if (command["grp"] != null)
            {
                sGroup = command["grp"];
            }
            else
            {
                WriteInformation("Group not defined !");
            }

            WriteInformation("nGroup = " + sGroup);

            return sGroup;
        }
        /// <summary>
        /// Unlike username and domain, the OU is logged only when it is present.
        /// </summary>
        private static string getOU(argument command)
        {
            string sOU = "";

            if (command["ou"] != null)
            {
                sOU = command["ou"];
                WriteInformation("nOU = " + sOU);
            }
            else
            {
                WriteInformation("OU not defined !");
            }

            return sOU;
        }
        private static string getFirstName(argument command)
        {
            string sFirstName = "";

            if (command["fn"] != null)
            {
                sFirstName = command["fn"];
            }
            else
            {
                WriteInformation("First name not defined !");
            }

            WriteInformation("first name = " + sFirstName);

            return sFirstName;
        }
        private static string getLastName(argument command)
        {
            string sLastName = "";

            if (command["ln"] != null)
            {
                sLastName = command["ln"];
            }
            else
            {
                WriteInformation("Last name not defined !");
            }

            WriteInformation("last name = " + sLastName);

            return sLastName;
        }
        /// <summary>
        /// The raw value is never logged; the message masks it with asterisks, and ParsePassword
        /// then may decrypt it.
        /// </summary>
        private static string getUserPassword(argument command)
        {
            string sUserPassword = "";

            if (command["up"] != null)
            {
                sUserPassword = command["up"];
                WriteInformation("New / Temporary password = ********");
                sUserPassword = ParsePassword(sUserPassword);
            }
            else
            {
                WriteInformation("New / Temporary password not defined !");
            }

            return sUserPassword;
        }
        /// <summary>
        /// Relies on _bPasswordsEncrypted having been set already. When it is set, the value goes
        /// through MqDecrypt; otherwise it is returned unchanged.
        /// </summary>
        private static string ParsePassword(string Password)
        {
            if(_bPasswordsEncrypted)
            {
                WriteInformation("Password supplied encrypted");
                CMqStringManipulation oStringManip = new CMqStringManipulation();
                // MqDecrypt takes its input by ref, so a local copy is passed and its return value
                // becomes the result.
                string strCipher = Password;
                Password = oStringManip.MqDecrypt(ref strCipher);
            }
            else
            {
                WriteInformation("Password supplied in plain text");
            }

            return Password;
        }
        private static string getAdminUser(argument command)
        {
            string sAdminUser = "";
            
            if (command["a"] != null)
            {
                sAdminUser = command["a"];
            }
            else
            {
                WriteInformation("Admin username not defined !");
            }

            WriteInformation("admin user = " + sAdminUser);

            return sAdminUser;
        }
        /// <summary>
        /// Uses the same masking and decryption as the user password. Both depend on the single /p
        /// setting, so user and admin passwords must be supplied in the same form.
        /// </summary>
        private static string getAdminPassword(argument command)
        {
            string sAdminPassword = "";
            
            if (command["ap"] != null)
            {
                sAdminPassword = command["ap"];
                WriteInformation("admin password = ********");
                sAdminPassword = ParsePassword(sAdminPassword);
            }
            else
            {
                WriteInformation("Admin user password not defined !");
            }

            return sAdminPassword;
        }
        /// <summary>
        /// Logged only when present; without /hd, CreateUser and SetHomeDirectory receive "".
        /// </summary>
        private static string getUserHomeDirectory(argument command)
        {
            string sUserHomeDirectory = "";

            if (command["hd"] != null)
            {
                sUserHomeDirectory = command["hd"];
                WriteInformation("User home directory = " + sUserHomeDirectory);
            }
            else
            {
                WriteInformation("User home directory not defined");
            }

            return sUserHomeDirectory;
        }
        /// <summary>
        /// Returns false when /rp is absent. A present value goes to Boolean.Parse, which accepts
        /// only true or false in any case and throws FormatException otherwise, as with /rp=yes. A
        /// bare /rp is stored as "true" by the parser and yields true.
        /// </summary>
        private static bool getResetPassword(argument command)
        {
            if (command["rp"] != null)
            {
                string value = command["rp"];
                WriteInformation("Reset password = " + value);
                return Boolean.Parse(value.ToLower());
            }
            else
            {
                WriteInformation("User reset password on logon not defined");
            }

            return false;
        }
        #endregion

        #region Logging
        /// <summary>
        /// Chooses the target from _bLogToEventLog. Any message written before getLogging runs goes
        /// to the console.
        /// </summary>
        private static void WriteInformation(string Message)
        {
            if (_bLogToEventLog)
            {
                MqUtilsNET.MqEventLog.LogInformation(Message);
            }
            else
            {
                Console.WriteLine(Message);
            }
        }
        /// <summary>
        /// In event-log mode, the launcher name is added on its own line ahead of the text; console
        /// output carries no prefix.
        /// </summary>
        private static void WriteError(string Message)
        {
            if (_bLogToEventLog)
            {
                MqUtilsNET.MqEventLog.LogError(
                    "DirectoryServicesAdapter.Launcher" + Environment.NewLine +
                    Message);
            }
            else
            {
                Console.WriteLine(Message);
            }
        }
        #endregion
        #region General Variables
        /// <summary>
        /// Set to true only by getLogging when /l is EVENTLOG, and it stays set for the rest of the
        /// process.
        /// </summary>
        static bool _bLogToEventLog = false;
        /// <summary>
        /// Set to true only by getPasswordsEncrypted when /p is ENCRYPTED; ParsePassword reads it
        /// for both the user and admin passwords.
        /// </summary>
        static bool _bPasswordsEncrypted = false;
        #endregion
    }
}
