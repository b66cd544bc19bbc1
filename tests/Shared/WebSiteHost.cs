using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Tests.Shared
{
    /// <summary>
    /// A site folder served as the README starts it (examples/WebHost/run-site.sh) on a free loopback
    /// port whose FastCGI port (+1000) is free too; Dispose stops it (SIGTERM).
    /// </summary>
    public sealed class WebSiteHost : IDisposable
    {
        private readonly Process m_objHost;

        public WebSiteHost(string strSiteFolder, string strVirtualPath = "/")
        {
            Port = FreePort();
            m_objHost = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot(), "examples", "WebHost", "run-site.sh") + "\" \"" + strSiteFolder + "\" " + Port + " " + strVirtualPath) { UseShellExecute = false });
        }

        public int Port { get; private set; }

        /// <summary>The checkout's root folder, the one that holds Suite.sln.</summary>
        public static string RepoRoot()
        {
            string strRoot = AppDomain.CurrentDomain.BaseDirectory;
            // Walk up from the test binaries' folder until the folder holding Suite.sln is
            // reached.
            while (!File.Exists(Path.Combine(strRoot, "Suite.sln")))
            {
                strRoot = Path.GetDirectoryName(strRoot);
            }
            return strRoot;
        }

        public void Dispose()
        {
            // Wait for kill itself, then give the host up to 10 seconds to exit on SIGTERM.
            Process.Start("kill", "-TERM " + m_objHost.Id).WaitForExit();
            m_objHost.WaitForExit(10000);
        }

        private static int FreePort()
        {
            while (true)
            {
                TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
                objListener.Start();
                int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
                objListener.Stop();
                // Skip ports whose FastCGI partner (port + 1000) would pass 65535; an ephemeral
                // port such as 64600 gives 65600.
                if (intPort + 1000 > IPEndPoint.MaxPort)
                {
                    continue;
                }
                try
                {
                    // The site also listens on port + 1000, so that port must bind too; if it is
                    // taken, SocketException sends the loop back for a new port.
                    objListener = new TcpListener(IPAddress.Loopback, intPort + 1000);
                    objListener.Start();
                    objListener.Stop();
                    return intPort;
                }
                catch (SocketException)
                {
                }
            }
        }
    }
}
