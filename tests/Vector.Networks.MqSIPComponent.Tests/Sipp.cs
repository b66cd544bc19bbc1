using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace Vector.Networks.MqSIPComponent.Tests
{
    /// <summary>
    /// sipp (Debian package sip-tester) playing the VOIP server on loopback with one of the
    /// scenarios beside the tests, for one registration; its message log tells what it received.
    /// A REGISTER sent before it listens is retransmitted by the client, as UDP SIP does.
    /// </summary>
    internal sealed class Sipp : IDisposable
    {
        public const string User = "bob", Password = "secret";
        public static readonly string Host = IPAddress.Loopback.ToString();

        private readonly Process m_objProcess;
        private readonly string m_strLog = Path.GetTempFileName();

        public Sipp(string strScenario, int intPort = 0)
        {
            Port = intPort > 0 ? intPort : FreePort();
            m_objProcess = Process.Start(new ProcessStartInfo("sipp", string.Join(" ",
                "-sf", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strScenario), "-i", Host, "-p", Port.ToString(),
                "-m 1 -timeout 20s -nostdin -key user", User, "-key password", Password, "-trace_msg -message_file", m_strLog))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            m_objProcess.OutputDataReceived += (s, e) => { };
            m_objProcess.ErrorDataReceived += (s, e) => { };
            m_objProcess.BeginOutputReadLine();
            m_objProcess.BeginErrorReadLine();
        }

        public int Port { get; }

        /// <summary>The SIP messages of that method sipp received, in order.</summary>
        public string[] Received(string strMethod)
        {
            string strLog;
            using (StreamReader objReader = new StreamReader(new FileStream(m_strLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                strLog = objReader.ReadToEnd();
            }
            return Regex.Split(strLog, "^-{10,}.*$", RegexOptions.Multiline)
                .Where(m => m.Contains("message received"))
                .Select(m => m.Substring(m.IndexOf("\n\n", StringComparison.Ordinal) + 2).Trim())
                .Where(m => m.StartsWith(strMethod + " ", StringComparison.Ordinal)).ToArray();
        }

        /// <summary>sipp's exit code once the scenario is through: 0 when it ran as written.</summary>
        public int WaitForExit()
        {
            Require(m_objProcess.WaitForExit(10000), "sipp to finish its scenario");
            return m_objProcess.ExitCode;
        }

        public void Dispose()
        {
            if (!m_objProcess.HasExited)
            {
                m_objProcess.Kill();
            }
            m_objProcess.WaitForExit();
            File.Delete(m_strLog);
        }

        public static void WaitUntil(Func<bool> objCondition, string strWhat)
        {
            Stopwatch objWatch = Stopwatch.StartNew();
            while (!objCondition())
            {
                Require(objWatch.ElapsedMilliseconds < 10000, strWhat);
                Thread.Sleep(50);
            }
        }

        private static void Require(bool blnCondition, string strWhat)
        {
            if (!blnCondition)
            {
                throw new TimeoutException("Timed out waiting for " + strWhat);
            }
        }

        private static int FreePort()
        {
            using (UdpClient objSocket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)objSocket.Client.LocalEndPoint).Port;
            }
        }
    }
}
