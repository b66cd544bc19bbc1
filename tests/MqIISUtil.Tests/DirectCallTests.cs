using System;
using System.IO;
using Xunit;

namespace MqIISUtil.Tests
{
    /// <summary>
    /// The calls a setup script makes one by one, committed and read back by a new manager.
    /// </summary>
    public class DirectCallTests : IISTestBase
    {
        [Fact]
        public void CreateApplicationPool_WritesTheSettingsWithTheIdentityByName()
        {
            IISManager objIIS = NewManager();
            // Each setting lands in its own attribute; 1200 seconds is written as "00:20:00".
            objIIS.CreateApplicationPool(new MqApplicationPool { Name = "Reports", IdleTimeoutSeconds = 1200, Identity = "NetworkService", IsClassic = true, PeriodicRestartMemory = 1024000, PeriodicRestartPrivateMemory = 512000 });
            // Name, runtime version and a classic flag; false gives the Integrated pipeline.
            objIIS.CreateApplicationPool("Plain", "v2.0", false);
            Assert.True(objIIS.Commit());

            Assert.Equal("00:20:00", AppHost("//add[@name='Reports']/processModel/@idleTimeout"));
            Assert.Equal("NetworkService", AppHost("//add[@name='Reports']/processModel/@identityType"));
            Assert.Equal("1024000", AppHost("//add[@name='Reports']/recycling/periodicRestart/@memory"));
            Assert.Equal("512000", AppHost("//add[@name='Reports']/recycling/periodicRestart/@privateMemory"));
            Assert.Equal("Classic", AppHost("//add[@name='Reports']/@managedPipelineMode"));
            Assert.Equal("v2.0", AppHost("//add[@name='Plain']/@managedRuntimeVersion"));
            Assert.Equal("Integrated", AppHost("//add[@name='Plain']/@managedPipelineMode"));
        }

        [Fact]
        public void CreateApplicationPool_LeavesAnExistingPoolAloneAndKeepsTheDefaultIdentityForAnUnknownName()
        {
            IISManager objIIS = NewManager();
            objIIS.CreateApplicationPool(new MqApplicationPool { Name = "Reports", IsClassic = true });
            // Pool names match regardless of case, so REPORTS counts as the existing Reports. It
            // isn't added and Reports stays Classic.
            objIIS.CreateApplicationPool(new MqApplicationPool { Name = "REPORTS", IsClassic = false });
            // The identity name must match exactly. "networkservice" isn't recognised, so no
            // identityType is written and the default identity stays.
            objIIS.CreateApplicationPool(new MqApplicationPool { Name = "Other", Identity = "networkservice" });
            Assert.True(objIIS.Commit());

            Assert.Equal("Classic", AppHost("//add[@name='Reports']/@managedPipelineMode"));
            Assert.Null(AppHost("//add[@name='REPORTS']/@name"));
            Assert.Equal("Other", AppHost("//add[@name='Other']/@name"));
            Assert.Null(AppHost("//add[@name='Other']/processModel/@identityType"));
        }

        [Fact]
        public void Applications_CreateFindGetPathAssignSitePoolAndDelete()
        {
            IISManager objIIS = NewManager();
            // The site pool is assigned before the application exists, and the new application
            // takes it.
            objIIS.AssignSiteAppPool(SITE, "SitePool");
            objIIS.CreateApplication(SITE, "Api", Folder("Api"));
            Assert.True(objIIS.Commit());

            IISManager objReader = NewManager();
            // Application lookup ignores case.
            Assert.True(objReader.ApplicationExists(SITE, "api"));
            Assert.Equal(Folder("Api"), objReader.GetPhysicalPath(1, "Api"));
            Assert.Equal("SitePool", objReader.GetApplication(SITE, "Api").ApplicationPoolName);
            objReader.DeleteApplication(SITE, "Api");
            Assert.True(objReader.Commit());
            Assert.False(NewManager().ApplicationExists(SITE, "Api"));
        }

        [Fact]
        public void CreateApplication_ExpandsTheProgramFilesToken()
        {
            // A 64-bit process expands $PROGFILES$ from ProgramFiles(x86) and a 32-bit one from
            // ProgramFiles, so the variable that will be read is the one set. It is cleared in
            // finally so other tests don't see it.
            string strVariable = IntPtr.Size == 8 ? "ProgramFiles(x86)" : "ProgramFiles";
            Environment.SetEnvironmentVariable(strVariable, Folder("Programs"));
            try
            {
                IISManager objIIS = NewManager();
                objIIS.CreateApplication(new MqApplication { Name = "Demo", PhysicalLocation = "$PROGFILES$/Demo" });

                // Read back from the same manager without a Commit.
                Assert.Equal(Folder("Programs") + "/Demo", objIIS.GetPhysicalPath(1, "Demo"));
            }
            finally
            {
                Environment.SetEnvironmentVariable(strVariable, null);
            }
        }

        [Fact]
        public void SitesAndVirtualDirectories_CreateListLookUpAndUrl()
        {
            IISManager objIIS = NewManager();
            objIIS.CreateSite("Intranet", Folder("Intranet"), 8080);
            objIIS.CreateVirtualDirectory("Intranet", "docs", Folder("docs"));
            Assert.True(objIIS.Commit());

            IISManager objReader = NewManager();
            // Site names come in creation order; GetSitesByID gives the IDs as strings.
            Assert.Equal(new object[] { SITE, "Intranet" }, objReader.GetSites());
            Assert.Equal(new object[] { "1", "2" }, objReader.GetSitesByID());
            Assert.Equal("Intranet", objReader.GetSiteName(2));
            Assert.Equal(2, objReader.GetSiteID("Intranet"));
            // An unknown ID gives "", and site names match case-sensitively, so "intranet" gives
            // 0.
            Assert.Equal("", objReader.GetSiteName(9));
            Assert.Equal(0, objReader.GetSiteID("intranet"));
            Assert.True(objReader.ApplicationOrVirtualDirectoryExists("Intranet", "docs"));
            Assert.False(objReader.ApplicationOrVirtualDirectoryExists("Intranet", "other"));
            Assert.False(objReader.ApplicationOrVirtualDirectoryExists("No Site", "docs"));
            // A port other than 80 stays in the URL.
            Assert.Equal("http://" + Environment.MachineName + ":8080/", objReader.GetURL(2, "", false));
        }

        [Fact]
        public void DefaultDocuments_AddOnceInOrderAndGiveTheUrlWithoutPort80()
        {
            IISManager objIIS = new IISManager();
            // A named server instead of NewManager, so the URLs use websrv as host.
            objIIS.Init("websrv");
            objIIS.CreateApplication(SITE, "Shop", Folder("Shop"));
            Assert.True(objIIS.AddDefaultDocumentToApplication(SITE, "Shop", "home.aspx"));
            // A document already in the list returns false and isn't added twice.
            Assert.False(objIIS.AddDefaultDocumentToApplication(SITE, "Shop", "home.aspx"));
            Assert.True(objIIS.AddDefaultDocumentToApplication(SITE, "Shop", "index.aspx"));
            // An empty application name puts the document on the site root.
            Assert.True(objIIS.AddDefaultDocumentToApplication(SITE, "", "default.htm"));
            Assert.True(objIIS.Commit());

            // An application's default documents are written to its own web.config.
            Assert.True(File.Exists(Path.Combine(Folder("Shop"), "web.config")));
            IISManager objReader = new IISManager();
            objReader.Init("websrv");
            Assert.Equal(new object[] { "home.aspx", "index.aspx" }, objReader.GetDefaultDocs(1, "Shop"));
            // Port 80 is left out, and passing true appends the first default document.
            Assert.Equal("http://websrv/Shop/home.aspx", objReader.GetURL(1, "Shop", true));
            Assert.Equal("http://websrv/default.htm", objReader.GetURL(1, "", true));
        }

        [Fact]
        public void Authentication_AnonymousUserAndWindowsAuthenticationPerLocation()
        {
            IISManager objIIS = NewManager();
            objIIS.CreateApplication(new MqApplication { Name = "Secure", SiteName = SITE, PhysicalLocation = Folder("Secure"), AnonymousUsername = "guest", AnonymousPassword = "pw", WindowsAuthentication = true });
            Assert.True(objIIS.Commit());

            IISManager objReader = NewManager();
            Assert.Equal("guest", objReader.GetAnonymousUsername(1, "Secure"));
            Assert.Equal("pw", objReader.GetAnonymousPassword(1, "Secure"));
            const string LOCATION = "/configuration/location[@path='Default Web Site/Secure']/system.webServer/security/authentication/";
            Assert.Equal("true", AppHost(LOCATION + "windowsAuthentication/@enabled"));
            Assert.Equal("true", AppHost(LOCATION + "anonymousAuthentication/@enabled"));

            // Disabling takes one "site/application" path rather than a site and a name.
            objReader.DisableAnonymousUser(SITE + "/Secure");
            objReader.DisableWindowsAuthentication(SITE + "/Secure");
            Assert.True(objReader.Commit());
            Assert.Equal("false", AppHost(LOCATION + "windowsAuthentication/@enabled"));
            Assert.Equal("false", AppHost(LOCATION + "anonymousAuthentication/@enabled"));
        }
    }
}
