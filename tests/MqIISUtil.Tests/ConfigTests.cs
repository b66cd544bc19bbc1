using System.IO;
using MqWVD;
using Xunit;

namespace MqIISUtil.Tests
{
    /// <summary>
    /// The config XML (MqIISConfig) and what Commit makes of it, and ReadVDInfo.
    /// </summary>
    public class ConfigTests : IISTestBase
    {
        /// <summary>
        /// A pool, a virtual directory, and Shop with two instances each given its own pool. Also
        /// one override and the removal of Shop01, one of those instances.
        /// </summary>
        private MqIISConfig ShopConfig()
        {
            MqIISConfig objConfig = new MqIISConfig();
            objConfig.MqApplicationPools.Add(new MqApplicationPool { Name = "Pool", Instances = 2 });
            objConfig.MqVirtualDirectories.Add(new MqVirtualDirectory { Name = "img", SiteName = SITE, PhysicalLocation = Folder("img") });
            objConfig.MqApplications.Add(new MqApplication { Name = "Shop", SiteName = SITE, AppPoolName = "Pool", PhysicalLocation = Folder("Shop"), DefaultDoc = "home.aspx", Instances = 2, CreateAppPoolInstances = true });
            objConfig.MqOverrides.Add("system.webServer/defaultDocument");
            objConfig.MqApplicationsRemove.Add(new MqApplication { Name = "Shop01", SiteName = SITE });
            return objConfig;
        }

        [Fact]
        public void WriteConfig_ReadConfig_RoundTrip()
        {
            MqIISConfig objConfig = ShopConfig();
            // Both are set away from their defaults so the round trip shows they are written.
            objConfig.MqApplications[0].SiteID = 1;
            objConfig.MqApplications[0].WindowsAuthentication = false;
            IISManager objIIS = new IISManager();
            objIIS.ReadConfig(objConfig);
            objIIS.WriteConfig(Folder("first.xml"));

            IISManager objReader = new IISManager();
            objReader.ReadConfig(Folder("first.xml"));
            objReader.WriteConfig(Folder("second.xml"));

            string strFirst = File.ReadAllText(Folder("first.xml"));
            // Write, read and write again must give identical text, so ReadConfig keeps everything
            // WriteConfig writes.
            Assert.Equal(strFirst, File.ReadAllText(Folder("second.xml")));
            Assert.Contains("<SiteID>1</SiteID>", strFirst);
            Assert.Contains("<WindowsAuthentication>false</WindowsAuthentication>", strFirst);
            Assert.Contains("<string>system.webServer/defaultDocument</string>", strFirst);
        }

        [Fact]
        public void ReadConfigAndCommit_AppliesPoolsDirectoriesApplicationsOverridesThenRemovals()
        {
            IISManager objWriter = new IISManager();
            objWriter.ReadConfig(ShopConfig());
            objWriter.WriteConfig(Folder("config.xml"));

            new IISManager().ReadConfigAndCommit(Folder("config.xml"));

            IISManager objIIS = NewManager();
            // Instances = 2 with CreateAppPoolInstances gives Pool plus Pool00 and Pool01. Shop
            // stays on Pool and Shop00 gets Pool00.
            Assert.True(objIIS.ApplicationPoolExists("Pool") && objIIS.ApplicationPoolExists("Pool00") && objIIS.ApplicationPoolExists("Pool01"));
            Assert.True(objIIS.VirtualDirectoryExists(SITE, "img"));
            Assert.Equal("Pool", objIIS.GetApplication(SITE, "Shop").ApplicationPoolName);
            Assert.Equal("Pool00", objIIS.GetApplication(SITE, "Shop00").ApplicationPoolName);
            // Shop01 is created as an instance and then removed, because removals come last.
            Assert.False(objIIS.ApplicationExists(SITE, "Shop01"));
            Assert.Equal("home.aspx", objIIS.GetDefaultDoc(1, "Shop"));
            // Listing the section as an override unlocks it in applicationHost.config.
            Assert.Equal("Allow", AppHost("/configuration/system.webServer/defaultDocument/@overrideMode"));
        }

        [Fact]
        public void Commit_InstancesShareThePoolUnlessAskedAndDefaultDocsCanBeSkipped()
        {
            MqIISConfig objConfig = ShopConfig();
            // Without CreateAppPoolInstances the numbered applications share the configured pool.
            objConfig.MqApplications[0].CreateAppPoolInstances = false;
            IISManager objIIS = new IISManager();
            objIIS.ReadConfig(objConfig);
            objIIS.IgnoreDefaultDocsOnCommit = true;

            Assert.True(objIIS.Commit());

            IISManager objReader = NewManager();
            Assert.Equal("Pool", objReader.GetApplication(SITE, "Shop00").ApplicationPoolName);
            Assert.Empty(objReader.GetDefaultDocs(1, "Shop"));
        }

        [Fact]
        public void Commit_NumberedVirtualDirectoriesLeaveTheConfiguredNameForWriteConfig()
        {
            MqIISConfig objConfig = ShopConfig();
            objConfig.MqVirtualDirectories[0].Instances = 2;
            IISManager objIIS = new IISManager();
            objIIS.ReadConfig(objConfig);
            Assert.True(objIIS.Commit());
            objIIS.WriteConfig(Folder("after.xml"));

            IISManager objReader = NewManager();
            Assert.True(objReader.VirtualDirectoryExists(SITE, "img00") && objReader.VirtualDirectoryExists(SITE, "img01"));
            // The directories are created as img00 and img01, yet WriteConfig still writes the
            // configured name img.
            Assert.Contains("<Name>img</Name>", File.ReadAllText(Folder("after.xml")));
        }

        [Fact]
        public void Commit_ReturnsFalseWhenTheServerConfigurationCannotBeWritten()
        {
            // A file where a folder should be makes the applicationHost.config path unwritable.
            // Commit reports false instead of throwing.
            File.WriteAllText(Folder("file"), "");
            System.Environment.SetEnvironmentVariable(Microsoft.Web.Administration.ServerManager.CONFIG_PATH_VARIABLE, Path.Combine(Folder("file"), "applicationHost.config"));
            IISManager objIIS = new IISManager();
            objIIS.ReadConfig(ShopConfig());

            Assert.False(objIIS.Commit());
        }

        [Fact]
        public void ReadVDInfo_HoldsThePasswordEncryptedAndCommitsItDecryptedWithTrimmedNamesAndInstancePools()
        {
            // The padded user and pool names check trimming. AuxiliaryVDs = 1 with AuxAppPoolsOn
            // gives one instance, Help00, with its own pool.
            CMqVDInfo objInfo = new CMqVDInfo { WebSite = 1, VDName = "Help", VDPath = Folder("Help"), AnonymousUser = " guest ", AnonymousPwd = "secret", AppPoolID = "HelpPool  ", DefaultDocument = "help.aspx", AuxVDsOn = true, AuxiliaryVDs = 1, AuxAppPoolsOn = true };
            IISManager objIIS = NewManager();
            objIIS.ReadVDInfo(objInfo, true);
            objIIS.WriteConfig(Folder("vd.xml"));

            // The password is held encrypted in the XML and reaches the server decrypted through
            // Commit.
            Assert.DoesNotContain("secret", File.ReadAllText(Folder("vd.xml")));
            Assert.True(objIIS.Commit());

            IISManager objReader = NewManager();
            Assert.Equal("guest", objReader.GetAnonymousUsername(1, "Help"));
            Assert.Equal("secret", objReader.GetAnonymousPassword(1, "Help"));
            Assert.Equal("HelpPool", objReader.GetApplication(SITE, "Help").ApplicationPoolName);
            Assert.True(objReader.ApplicationPoolExists("HelpPool") && objReader.ApplicationPoolExists("HelpPool00"));
            Assert.Equal("HelpPool00", objReader.GetApplication(SITE, "Help00").ApplicationPoolName);
            Assert.Equal("help.aspx", objReader.GetDefaultDoc(1, "Help"));
        }

        [Fact]
        public void ReadVDInfo_BlankPoolIDCreatesNoPool()
        {
            IISManager objIIS = NewManager();
            // A pool ID of only spaces trims to empty, so the application is created but no pool
            // is.
            objIIS.ReadVDInfo(new CMqVDInfo { WebSite = 1, VDName = "Blank", VDPath = Folder("Blank"), AppPoolID = " " }, true);

            Assert.True(objIIS.Commit());
            IISManager objReader = NewManager();
            Assert.True(objReader.ApplicationExists(SITE, "Blank"));
            Assert.False(objReader.ApplicationPoolExists(""));
        }
    }
}
