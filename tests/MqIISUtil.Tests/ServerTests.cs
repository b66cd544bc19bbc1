using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace MqIISUtil.Tests
{
    /// <summary>
    /// Logging, the configuration script and server health.
    /// </summary>
    public class ServerTests : IISTestBase
    {
        [Fact]
        public void EnableLoggingToFile_WritesTheTraceUntilDisabled()
        {
            // Pending finalizers run first so no earlier manager is still writing when logging is
            // set up.
            RunFinalizers();
            IISManager objIIS = new IISManager();
            objIIS.EnableLoggingToFile(Folder("iis.log"));
            objIIS.Init();
            objIIS.DisableLogging();
            // Init after DisableLogging must add nothing to the file; "afterwards" is the marker
            // for that.
            objIIS.Init("afterwards");

            string strLog = File.ReadAllText(Folder("iis.log"));
            Assert.Contains("Using default IIS server", strLog);
            Assert.DoesNotContain("afterwards", strLog);
        }

        [Fact]
        public void Constructor_LogsToTheEventLog()
        {
            // Mono reads the variable at every write, so no write may be under way when it changes.
            RunFinalizers();
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Folder("eventlog"));
            try
            {
                new IISManager();
            }
            finally
            {
                // Finalizers run again so this manager's writes are done before the variable is
                // cleared.
                RunFinalizers();
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            }

            string[] arrEntries = Directory.GetFiles(Path.Combine(Folder("eventlog"), "Application"), "*.log", SearchOption.AllDirectories);
            Assert.Contains(arrEntries, strFile => File.ReadAllText(strFile).Contains("mqIISUtil started"));
        }

        [Fact]
        public void ExecuteConfigIISBat_GivesTheScriptsExitCode()
        {
            IISManager objIIS = new IISManager();

            // True only for exit code 0.
            Assert.True(objIIS.ExecuteConfigIISBat("/bin/true"));
            Assert.False(objIIS.ExecuteConfigIISBat("/bin/false"));

            // A script that writes much to its error output still ends.
            File.WriteAllText(Folder("noisy.sh"), "#!/bin/sh\nhead -c 1000000 /dev/zero >&2\n");
            Process.Start("chmod", "+x " + Folder("noisy.sh")).WaitForExit();
            // Runs on a task with a 30 s limit so a hang fails the test instead of blocking the
            // run.
            Task<bool> tskRun = Task.Run(() => objIIS.ExecuteConfigIISBat(Folder("noisy.sh")));
            Assert.True(tskRun.Wait(30000), "The script didn't end.");
            Assert.True(tskRun.Result);
        }

        [Fact]
        public void ServerHealth_NoIISInTheRegistryAndTheDefaultPoolUser()
        {
            IISManager objIIS = NewManager();

            // With no IIS entries in the registry the version is 0.0 and the WAM user is empty.
            Assert.Equal(new Version(0, 0), objIIS.GetIISVersion());
            Assert.Equal(0, objIIS.GetIISMajorVersion());
            Assert.Equal("", objIIS.GetDefaultWAMUserName());
        }
    }
}
