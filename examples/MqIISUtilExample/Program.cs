using System;
using Microsoft.Web.Administration;
using MqIISUtil;

namespace MqIISUtilExample
{
    /// <summary>
    /// Applies a config XML file (e.g. SampleConfig.xml) to the server, then lists what a new
    /// ServerManager reads back: sites, their applications and virtual directories with URLs, pools.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: MqIISUtilExample.exe CONFIG.xml");
                return 1;
            }
            IISManager objIIS = new IISManager();
            objIIS.ReadConfigAndCommit(args[0]);

            // A new ServerManager is created after the commit, so it reads the committed
            // configuration.
            ServerManager objServer = new ServerManager();
            foreach (object objSiteName in objIIS.GetSites())
            {
                int intSiteID = objIIS.GetSiteID((string)objSiteName);
                Console.WriteLine("Site " + intSiteID + ": " + objSiteName);
                foreach (Application objApp in objServer.Sites[(string)objSiteName].Applications)
                {
                    // Application paths start with "/". The root application "/" gives the name
                    // "".
                    string strName = objApp.Path.TrimStart('/');
                    Console.WriteLine("  Application " + objApp.Path + " (pool " + objApp.ApplicationPoolName + ") " + objIIS.GetURL(intSiteID, strName, false) + " -> " + objIIS.GetPhysicalPath(intSiteID, strName));
                    foreach (VirtualDirectory objDir in objApp.VirtualDirectories)
                        if (objDir.Path != "/")
                            Console.WriteLine("    Virtual directory " + objDir.Path + " -> " + objDir.PhysicalPath);
                }
            }
            foreach (ApplicationPool objPool in objServer.ApplicationPools)
                Console.WriteLine("Pool " + objPool.Name + " (" + objPool.ManagedPipelineMode + ")");
            return 0;
        }
    }
}
