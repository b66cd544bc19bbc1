// Stand-in for the logger of the commercial SIP library (Independentsoft.Sip), which no registry
// serves: SipClient hands each SIP message it sends or receives to WriteLog.
using System;

namespace Independentsoft.Sip
{
    public delegate void WriteLogEventHandler(object sender, WriteLogEventArgs e);
    public delegate void ReceiveRequestEventHandler(object sender, RequestEventArgs e);
    public delegate void ReceiveResponseEventHandler(object sender, ResponseEventArgs e);

    /// <summary>Receives the text of every message the client sends or receives.</summary>
    public class Logger
    {
        public event WriteLogEventHandler WriteLog;

        internal void Write(string strLog)
        {
            WriteLog?.Invoke(this, new WriteLogEventArgs(strLog));
        }
    }

    public class WriteLogEventArgs : EventArgs
    {
        internal WriteLogEventArgs(string strLog) { Log = strLog; }

        public string Log { get; }
    }

    public class RequestEventArgs : EventArgs
    {
        internal RequestEventArgs(Request objRequest) { Request = objRequest; }

        public Request Request { get; }
    }

    public class ResponseEventArgs : EventArgs
    {
        internal ResponseEventArgs(Response objResponse) { Response = objResponse; }

        public Response Response { get; }
    }
}
