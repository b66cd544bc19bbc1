using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MqDBTools404;
using Tests.Shared;
using Xunit;

namespace DashEndpoint.Tests
{
    /// <summary>
    /// The dashboard running as the README starts it (examples/WebHost/run-site.sh, on a free loopback
    /// port, below /Dashboard as under the Census web site), on a copy of 001_DashEndpoint/src whose
    /// session info file points at fresh Census data made by the example.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public const string SIGNATURE = DashEndpointExample.Program.SIGNATURE;
        /// <summary>
        /// One folder per fixture holds both the Census data and the site copy, so Dispose removes
        /// everything with a single recursive delete.
        /// </summary>
        private readonly string m_strTempFolder = Path.Combine(Path.GetTempPath(), "DashEndpoint.Tests." + Guid.NewGuid().ToString("N"));
        private readonly WebSiteHost m_objHost;
        private readonly string m_strSite;

        public SiteFixture()
        {
            string strRoot = WebSiteHost.RepoRoot();
            DataFolder = Path.Combine(m_strTempFolder, "CensusData");
            DashEndpointExample.Program.CreateFreshData(DataFolder);
            string strSite = m_strSite = Path.Combine(m_strTempFolder, "site");
            CopySite(Path.Combine(strRoot, "001_DashEndpoint", "src"), strSite);
            // Written after CopySite so it replaces any CenSession.xml copied from src, pointing
            // the site at the data made above.
            File.WriteAllText(Path.Combine(strSite, "CenSession.xml"), "<CenSession><DataFolder>" + DataFolder + "</DataFolder></CenSession>");

            m_objHost = new WebSiteHost(strSite, "/Dashboard");
            BaseAddress = new Uri("http://127.0.0.1:" + m_objHost.Port + "/Dashboard/");
            using (DashClient objClient = new DashClient(this))
            {
                // Polls every 200 ms and gives up after 300 tries, about 60 seconds. Refused
                // connections while the host starts come out of .Result as AggregateException and
                // count as not ready.
                for (int i = 0; ; i++)
                {
                    try
                    {
                        if (objClient.Get("MqCenSession.asmx/DoesSessionExist") == HttpStatusCode.OK)
                        {
                            break;
                        }
                    }
                    catch (AggregateException)
                    {
                    }
                    Assert.True(i < 300, "The site didn't start.");
                    Thread.Sleep(200);
                }
            }
        }

        public Uri BaseAddress { get; private set; }

        public string DataFolder { get; private set; }

        /// <summary>Runs a statement on a store of the Census data (Census.db or ProjectN.db).</summary>
        public void Execute(string strStore, string strSQL, params object[] arrValues)
        {
            CMqDataStore objStore = new CMqDataStore(Path.Combine(DataFolder, strStore), cenDataStoreType.cenCurrentData);
            try
            {
                objStore.Execute(strSQL, arrValues);
            }
            finally
            {
                objStore.Close();
            }
        }

        /// <summary>
        /// An empty POST as nginx hands it to the app over FastCGI, from a browser at strRemoteAddress;
        /// gives the status the app answers.
        /// </summary>
        public int FastCgiPost(string strPath, string strRemoteAddress)
        {
            string strUri = "/Dashboard/" + strPath;
            var colParams = new Dictionary<string, string>
            {
                { "REQUEST_METHOD", "POST" }, { "REQUEST_URI", strUri }, { "SCRIPT_NAME", strUri }, { "QUERY_STRING", "" },
                { "CONTENT_TYPE", "application/x-www-form-urlencoded" }, { "CONTENT_LENGTH", "0" }, { "PATH_INFO", "" },
                { "DOCUMENT_ROOT", m_strSite }, { "SCRIPT_FILENAME", m_strSite + strUri }, { "SERVER_PROTOCOL", "HTTP/1.1" },
                { "SERVER_ADDR", "127.0.0.1" }, { "SERVER_PORT", m_objHost.Port.ToString() }, { "HTTP_HOST", "127.0.0.1" },
                { "REMOTE_ADDR", strRemoteAddress }, { "REMOTE_PORT", "40000" }, { "GATEWAY_INTERFACE", "CGI/1.1" }
            };
            // The FastCGI listener is expected on the web port plus 1000.
            using (TcpClient objClient = new TcpClient("127.0.0.1", m_objHost.Port + 1000))
            {
                NetworkStream objStream = objClient.GetStream();
                // Role 1 (responder) as a big-endian short. Flags 0 does not ask the app to keep
                // the connection open.
                FastCgiRecord(objStream, 1, new byte[] { 0, 1, 0, 0, 0, 0, 0, 0 }); // BEGIN_REQUEST, responder
                // Each pair is the name length, the value length, then the name and the value
                // bytes. All pairs must fit one record, under 65536 bytes.
                FastCgiRecord(objStream, 4, colParams.SelectMany(p => FastCgiLength(p.Key).Concat(FastCgiLength(p.Value)).Concat(Encoding.ASCII.GetBytes(p.Key + p.Value))).ToArray());
                // An empty PARAMS record ends the parameter stream; the app waits for it before
                // handling the request.
                FastCgiRecord(objStream, 4, new byte[0]);
                FastCgiRecord(objStream, 5, new byte[0]); // STDIN: no body
                StringBuilder sbOutput = new StringBuilder();
                // Header bytes are version, type, request id (2), content length (2), padding
                // length and reserved. The END_REQUEST body is never read because the connection
                // is dropped right after.
                for (byte[] arrHeader = Read(objStream, 8); arrHeader[1] != 3; arrHeader = Read(objStream, 8)) // until END_REQUEST
                {
                    // Content and padding are read together so the next read starts on a header.
                    // For example, length bytes 0x01 0x2C with padding 4 read 300 + 4 = 304 bytes.
                    byte[] arrContent = Read(objStream, (arrHeader[4] << 8) + arrHeader[5] + arrHeader[6]);
                    if (arrHeader[1] == 6) // STDOUT
                    {
                        // The padding is left out of the text.
                        sbOutput.Append(Encoding.UTF8.GetString(arrContent, 0, arrContent.Length - arrHeader[6]));
                    }
                }
                // Multiline lets ^ match the CGI "Status:" header on any line. A response without
                // one means 200.
                Match objStatus = Regex.Match(sbOutput.ToString(), @"^Status: (\d+)", RegexOptions.Multiline);
                return objStatus.Success ? int.Parse(objStatus.Groups[1].Value) : 200;
            }
        }

        private static void FastCgiRecord(Stream objStream, byte bytType, byte[] arrContent)
        {
            // Request id 1 and no padding. The length is big-endian in two bytes, so the content
            // must stay under 65536 bytes.
            objStream.Write(new byte[] { 1, bytType, 0, 1, (byte)(arrContent.Length >> 8), (byte)arrContent.Length, 0, 0 }, 0, 8);
            objStream.Write(arrContent, 0, arrContent.Length);
        }

        private static byte[] FastCgiLength(string strText)
        {
            int intLength = Encoding.ASCII.GetByteCount(strText);
            // Under 128 the length takes one byte; otherwise it takes four with the top bit set.
            // For example, 200 gives 0x80 0x00 0x00 0xC8. The count is of ASCII bytes, matching
            // the encoding used for the text.
            return intLength < 128 ? new[] { (byte)intLength } : new[] { (byte)(0x80 | intLength >> 24), (byte)(intLength >> 16), (byte)(intLength >> 8), (byte)intLength };
        }

        private static byte[] Read(Stream objStream, int intCount)
        {
            byte[] arrBytes = new byte[intCount];
            // Stream.Read may return fewer bytes than asked, so this loops until the whole count
            // arrives.
            for (int intRead = 0; intRead < intCount; )
            {
                int intGot = objStream.Read(arrBytes, intRead, intCount - intRead);
                // A read of 0 means the peer closed; failing here stops the loop from spinning
                // forever.
                Assert.True(intGot > 0, "The FastCGI server closed the connection.");
                intRead += intGot;
            }
            return arrBytes;
        }

        public void Dispose()
        {
            // The host goes first because the running site still uses files in the folder.
            m_objHost.Dispose();
            Directory.Delete(m_strTempFolder, true);
        }

        private static void CopySite(string strFrom, string strTo)
        {
            Directory.CreateDirectory(strTo);
            foreach (string strFile in Directory.GetFiles(strFrom))
            {
                File.Copy(strFile, Path.Combine(strTo, Path.GetFileName(strFile)));
            }
            // The same filter applies at every depth, so obj and App_Data are skipped in
            // subfolders too.
            foreach (string strDir in Directory.GetDirectories(strFrom).Where(strDir => !new[] { "obj", "App_Data" }.Contains(Path.GetFileName(strDir))))
            {
                CopySite(strDir, Path.Combine(strTo, Path.GetFileName(strDir)));
            }
        }
    }

    /// <summary>
    /// One site serves every test class in the "Site" collection, and xUnit runs that collection's
    /// tests one after another.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>A browser: its own cookies (so its own session), no redirects followed.</summary>
    public class DashClient : IDisposable
    {
        private readonly HttpClient m_objClient;

        public DashClient(SiteFixture objSite)
        {
            // Each client has its own cookie container and therefore its own session. Redirects
            // come back as 3xx so tests can assert on them.
            m_objClient = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = objSite.BaseAddress };
        }

        public string LastBody { get; private set; }

        public HttpResponseMessage LastResponse { get; private set; }

        public HttpStatusCode Get(string strPath)
        {
            // .Result blocks, and any failure arrives wrapped in AggregateException.
            return Answer(m_objClient.GetAsync(strPath).Result);
        }

        /// <summary>Posts form fields (name, value, name, value...) as a browser's script does.</summary>
        public HttpStatusCode Post(string strPath, params string[] arrNameValues)
        {
            // Integer division drops an unpaired last name; 5 strings make 2 fields.
            var colFields = Enumerable.Range(0, arrNameValues.Length / 2).Select(i => new KeyValuePair<string, string>(arrNameValues[2 * i], arrNameValues[2 * i + 1]));
            return Answer(m_objClient.PostAsync(strPath, new FormUrlEncodedContent(colFields)).Result);
        }

        /// <summary>The page's body, failing unless it answered 200.</summary>
        public string Page(string strPath)
        {
            Assert.Equal(HttpStatusCode.OK, Get(strPath));
            return LastBody;
        }

        public void Dispose()
        {
            m_objClient.Dispose();
        }

        private HttpStatusCode Answer(HttpResponseMessage objResponse)
        {
            LastResponse = objResponse;
            // The body is read before returning, so LastBody and LastResponse always belong to the
            // same call.
            LastBody = objResponse.Content.ReadAsStringAsync().Result;
            return objResponse.StatusCode;
        }
    }
}
