// Stand-in for MqCenCore, the Census application's web session core (the host's API), which can't
// be had here: only the members the parts call. A session is a user signed in to the Census data
// that a session info file names:
//   <CenSession><DataFolder>App_Data/CensusData</DataFolder></CenSession>
// (a relative info file is taken from the application's folder, a relative data folder from the
// info file's folder). Signing in is the host's: the stand-in accepts only a user/signature pair, or
// a user/password pair for the debug session, that [tblUsers] holds. The session is kept in the
// HTTP session under "MqSession".
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Xml.Linq;
using MqCenX20;

namespace MqCenCore
{
    public class MqCensusSessionCore
    {
        #region "   Declarations    "
        /// <summary>The key of the session in the HTTP session.</summary>
        public const string SESSION_KEY = "MqSession";

        /// <summary>A signed-in user on the Census data.</summary>
        private class CMqSession
        {
            public int UserID;
            public CMqCenApp CenApp;
            public bool Closed;
        }

        private CMqSession m_objSession;
        #endregion

        #region "   Properties    "
        /// <summary>The signed-in user's id in [tblUsers].</summary>
        public int UserID
        {
            get { return Active.UserID; }
        }

        /// <summary>The Census application on the session's data.</summary>
        public CMqCenApp CenApp
        {
            get { return Active.CenApp; }
        }

        private CMqSession Active
        {
            get
            {
                if (m_objSession == null || m_objSession.Closed)
                {
                    throw new InvalidOperationException("There is no open Census session.");
                }
                return m_objSession;
            }
        }
        #endregion

        #region "   Methods    "
        /// <summary>Opens the session of a user that the Census application signed (the web session).</summary>
        public void OpenSession(string strUserName, string strSignature, HttpRequest objRequest, string strSessionInfoFile)
        {
            Open(strUserName, "[tSignature]", strSignature, strSessionInfoFile, HttpContext.Current.Session);
        }

        /// <summary>Opens the session of a user by password (the debug session).</summary>
        public void OpenSession(string strUserName, string strPassword, string strSessionInfoFile, HttpSessionState objSession, bool bReserved)
        {
            Open(strUserName, "[tPassword]", strPassword, strSessionInfoFile, objSession);
        }

        /// <summary>Takes up the session kept in the current HTTP session, if any.</summary>
        public void UseActiveSession()
        {
            m_objSession = StoredSession();
        }

        /// <summary>Closes the session taken up; it can't be used again.</summary>
        public void CloseSession()
        {
            Active.CenApp.SystemDataStore.Close();
            m_objSession.Closed = true;
        }

        /// <summary>Closes the connections that the session opened; they open again on next use.</summary>
        public void CloseAllConnections()
        {
            CMqSession objSession = m_objSession ?? StoredSession();
            if (objSession != null)
            {
                objSession.CenApp.SystemDataStore.Close();
            }
        }

        public bool DoesSessionExist()
        {
            CMqSession objSession = StoredSession();
            return objSession != null && !objSession.Closed;
        }

        private void Open(string strUserName, string strCredentialColumn, string strCredential, string strSessionInfoFile, HttpSessionState objHttpSession)
        {
            string strInfoFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strSessionInfoFile);
            string strDataFolder = XElement.Load(strInfoFile).Element("DataFolder").Value;
            CMqCenApp objCenApp = new CMqCenApp(Path.Combine(Path.GetDirectoryName(strInfoFile), strDataFolder));
            DataTable dtUser = objCenApp.SystemDataStore.Query("SELECT [nID] FROM [tblUsers] WHERE [tName]=@p0 AND " + strCredentialColumn + "=@p1 AND " + strCredentialColumn + "<>''", strUserName, strCredential);
            if (dtUser.Rows.Count == 0)
            {
                objCenApp.SystemDataStore.Close();
                throw new UnauthorizedAccessException("The Census application refused the session of user '" + strUserName + "'.");
            }
            m_objSession = new CMqSession { UserID = Convert.ToInt32(dtUser.Rows[0]["nID"]), CenApp = objCenApp };
            objHttpSession[SESSION_KEY] = m_objSession;
        }

        private static CMqSession StoredSession()
        {
            HttpContext objContext = HttpContext.Current;
            return objContext == null || objContext.Session == null ? null : objContext.Session[SESSION_KEY] as CMqSession;
        }
        #endregion
    }

    /// <summary>
    /// The views of the Census data ([tblViews]): a view is the URL that shows it.
    /// </summary>
    public class MqViewsManager
    {
        private readonly MqCensusSessionCore m_objSession;

        public MqViewsManager(MqCensusSessionCore objSession)
        {
            m_objSession = objSession;
        }

        public string GetViewURL(int lViewID)
        {
            DataTable dtView = m_objSession.CenApp.SystemDataStore.Query("SELECT [tURL] FROM [tblViews] WHERE [nID]=@p0", lViewID);
            if (dtView.Rows.Count == 0)
            {
                throw new ArgumentException("There is no view " + lViewID + ".");
            }
            return dtView.Rows[0][0].ToString();
        }
    }
}
