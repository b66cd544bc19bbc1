// Stand-in for SipClient of the commercial SIP library (Independentsoft.Sip), which no registry
// serves. Only the members the caller-ID control calls, doing real SIP over UDP: it writes and
// parses RFC 3261 messages, answers a 401/407 digest challenge with the password (RFC 2617, MD5,
// qop=auth when offered), raises ReceiveResponse and ReceiveRequest, answers an incoming INVITE
// with 100 Trying as the server transaction must, and logs every message through the Logger.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Independentsoft.Sip.Methods;

namespace Independentsoft.Sip
{
    public class SipClient
    {
        // RFC 3261 timers: T1, T2 and the 64*T1 a transaction may last.
        private const int T1 = 500, T2 = 4000, TransactionTimeout = 64 * T1;

        private readonly string m_strServer, m_strUsername, m_strPassword;
        private readonly int m_intPort;
        private readonly string m_strCallID = NewID() + "@" + Dns.GetHostName();
        private readonly string m_strTag = NewID();
        private readonly ConcurrentDictionary<string, TaskCompletionSource<Response>> m_objPending = new ConcurrentDictionary<string, TaskCompletionSource<Response>>();
        private UdpClient m_objSocket;
        private IPEndPoint m_objServerEndPoint;
        private int m_intCSeq;

        public SipClient(string server, int port, string username, string password)
        {
            m_strServer = server;
            m_intPort = port;
            m_strUsername = username;
            m_strPassword = password;
        }

        public event ReceiveRequestEventHandler ReceiveRequest;
        public event ReceiveResponseEventHandler ReceiveResponse;

        public Logger Logger { get; set; }

        /// <summary>The address written into Via instead of the local one (behind NAT).</summary>
        public string NatAddress { get; set; }

        public IPEndPoint LocalIPEndPoint => (IPEndPoint)m_objSocket.Client.LocalEndPoint;

        /// <summary>Opens the UDP socket towards the server and starts receiving.</summary>
        public void Connect()
        {
            IPAddress objAddress = IPAddress.TryParse(m_strServer, out IPAddress objParsed) ? objParsed
                : Dns.GetHostAddresses(m_strServer).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            m_objServerEndPoint = new IPEndPoint(objAddress, m_intPort);
            m_objSocket = new UdpClient(objAddress.AddressFamily);
            m_objSocket.Connect(m_objServerEndPoint);
            UdpClient objSocket = m_objSocket;
            new Thread(() => ReceiveLoop(objSocket)) { IsBackground = true, Name = "SipClient" }.Start();
        }

        /// <summary>Closes the socket; a client that never connected has none.</summary>
        public void Disconnect()
        {
            m_objSocket?.Close();
        }

        /// <summary>Sends a request and waits for its final response, answering one challenge.</summary>
        public Response SendRequest(Request request)
        {
            request.CallID = request.CallID ?? m_strCallID;
            request.From.Tag = request.From.Tag ?? m_strTag;
            string strCredentialsHeader = null, strCredentials = null;
            for (int intTry = 0; ; intTry++)
            {
                request.CSeq = Interlocked.Increment(ref m_intCSeq);
                request.WriteHeaders("SIP/2.0/UDP " + (NatAddress ?? LocalIPEndPoint.Address.ToString()) + ":" + LocalIPEndPoint.Port
                    + ";branch=z9hG4bK" + NewID() + ";rport", strCredentialsHeader, strCredentials);
                Response objResponse = Transact(request);
                if (intTry > 0 || (objResponse.StatusCode != 401 && objResponse.StatusCode != 407))
                {
                    return objResponse;
                }
                strCredentialsHeader = objResponse.StatusCode == 401 ? "Authorization" : "Proxy-Authorization";
                strCredentials = Authorize(request, objResponse.Value(objResponse.StatusCode == 401 ? "WWW-Authenticate" : "Proxy-Authenticate") ?? "");
            }
        }

        /// <summary>A REGISTER without Contact: the registrar answers with the bindings it holds.</summary>
        public Contact[] GetRegisteredContacts(string server, string username)
        {
            Register objRegister = new Register();
            objRegister.Uri = "sip:" + server;
            objRegister.From = new ContactInfo(username, "sip:" + username + "@" + server);
            objRegister.To = new ContactInfo(username, "sip:" + username + "@" + server);
            return SendRequest(objRegister).Values("Contact").SelectMany(v => v.Split(','))
                .Select(v => new Contact(ContactInfo.Parse(v.Trim()).Address)).ToArray();
        }

        /// <summary>Removes the binding of contact: a REGISTER with Expires 0.</summary>
        public Response Unregister(string uri, string address, string contact)
        {
            Register objRegister = new Register();
            objRegister.Uri = uri;
            objRegister.From = new ContactInfo(m_strUsername, address);
            objRegister.To = new ContactInfo(m_strUsername, address);
            objRegister.Contact = new Contact(contact);
            objRegister.Expires = 0;
            return SendRequest(objRegister);
        }

        #region Transport
        /// <summary>A non-INVITE client transaction over UDP: retransmits until the final response.</summary>
        private Response Transact(Request objRequest)
        {
            TaskCompletionSource<Response> objWaiter = new TaskCompletionSource<Response>();
            m_objPending[objRequest.CallID + " " + objRequest.CSeq] = objWaiter;
            try
            {
                for (int intWaited = 0, intInterval = T1; intWaited < TransactionTimeout; intWaited += intInterval, intInterval = Math.Min(intInterval * 2, T2))
                {
                    Send(objRequest);
                    if (objWaiter.Task.Wait(intInterval))
                    {
                        return objWaiter.Task.Result;
                    }
                }
                throw new TimeoutException("No response from " + m_objServerEndPoint + " to " + objRequest.StartLine);
            }
            finally
            {
                m_objPending.TryRemove(objRequest.CallID + " " + objRequest.CSeq, out objWaiter);
            }
        }

        private void Send(Message objMessage)
        {
            string strText = objMessage.ToString();
            byte[] arrBytes = Encoding.UTF8.GetBytes(strText);
            Logger?.Write("Sent to " + m_objServerEndPoint + ":\r\n" + strText);
            m_objSocket.Send(arrBytes, arrBytes.Length);
        }

        private void ReceiveLoop(UdpClient objSocket)
        {
            while (true)
            {
                IPEndPoint objRemote = null;
                string strText;
                try
                {
                    strText = Encoding.UTF8.GetString(objSocket.Receive(ref objRemote));
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                    if (ex is ObjectDisposedException || objSocket.Client == null)
                    {
                        return; // disconnected
                    }
                    continue; // an ICMP error from an earlier send; the socket is still open
                }
                if (strText.Trim().Length == 0)
                {
                    continue; // CRLF keep-alive
                }
                Logger?.Write("Received from " + objRemote + ":\r\n" + strText);
                try
                {
                    Dispatch(Message.Parse(strText));
                }
                catch (Exception ex)
                {
                    Logger?.Write("Dropped: " + ex.Message);
                }
            }
        }

        private void Dispatch(Message objMessage)
        {
            if (objMessage is Response objResponse)
            {
                ReceiveResponse?.Invoke(this, new ResponseEventArgs(objResponse));
                if (objResponse.StatusCode >= 200 && m_objPending.TryGetValue(objResponse.CallID + " " + objResponse.CSeq, out TaskCompletionSource<Response> objWaiter))
                {
                    objWaiter.TrySetResult(objResponse);
                }
                return;
            }
            Request objRequest = (Request)objMessage;
            if (objRequest.Method == SipMethod.Invite)
            {
                Response objTrying = new Response { StatusCode = 100, ReasonPhrase = "Trying" };
                objTrying.Headers.AddRange(objRequest.Headers.Where(h => new[] { "Via", "From", "To", "Call-ID", "CSeq" }.Contains(h.Key, StringComparer.OrdinalIgnoreCase)));
                Send(objTrying);
            }
            ReceiveRequest?.Invoke(this, new RequestEventArgs(objRequest));
        }
        #endregion

        #region Digest authentication
        private string Authorize(Request objRequest, string strChallenge)
        {
            Dictionary<string, string> objParams = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match objMatch in Regex.Matches(strChallenge, "(\\w+)\\s*=\\s*(?:\"([^\"]*)\"|([^,\\s]*))"))
            {
                objParams[objMatch.Groups[1].Value] = objMatch.Groups[2].Success ? objMatch.Groups[2].Value : objMatch.Groups[3].Value;
            }
            objParams.TryGetValue("realm", out string strRealm);
            objParams.TryGetValue("nonce", out string strNonce);
            string strHA1 = MD5Hex(m_strUsername + ":" + strRealm + ":" + m_strPassword);
            string strHA2 = MD5Hex(objRequest.Method.ToString().ToUpperInvariant() + ":" + objRequest.Uri);
            string strCredentials = "Digest username=\"" + m_strUsername + "\", realm=\"" + strRealm + "\", nonce=\"" + strNonce
                + "\", uri=\"" + objRequest.Uri + "\", algorithm=MD5";
            if (objParams.TryGetValue("qop", out string strQop) && strQop.Split(',').Any(q => q.Trim() == "auth"))
            {
                string strCnonce = NewID();
                strCredentials += ", qop=auth, nc=00000001, cnonce=\"" + strCnonce + "\", response=\""
                    + MD5Hex(strHA1 + ":" + strNonce + ":00000001:" + strCnonce + ":auth:" + strHA2) + "\"";
            }
            else
            {
                strCredentials += ", response=\"" + MD5Hex(strHA1 + ":" + strNonce + ":" + strHA2) + "\"";
            }
            return objParams.TryGetValue("opaque", out string strOpaque) ? strCredentials + ", opaque=\"" + strOpaque + "\"" : strCredentials;
        }

        private static string MD5Hex(string strText)
        {
            using (MD5 objMD5 = MD5.Create())
            {
                return string.Concat(objMD5.ComputeHash(Encoding.UTF8.GetBytes(strText)).Select(b => b.ToString("x2")));
            }
        }

        private static string NewID()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 16);
        }
        #endregion
    }
}
