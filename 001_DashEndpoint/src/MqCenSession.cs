/*
 * Wraps MqCensusSessionCore in ASMX web methods that open, check and close the user's session,
 * each with session state enabled. Every method creates a new core object per call, and this class
 * has no fields, so it keeps no state of its own. Pages also create it as a plain object and call
 * it directly: DashBoard opens a session on load, DashBoard and WidgetLibrary close connections on
 * unload, and KillSession calls CloseSession. Each method wraps any failure in a new exception
 * naming the method, logs it and throws it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using MqUtilsNET;
using MqCenCore;

namespace DashEndpoint
{
    [WebService(Namespace = "http://dashboard.example/webservices/mqcencoreweb/mqcensession/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class MqCenSession : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        public void OpenSession(string UserName, string Signature)
        {
            try
            {
                

                // Only whether a signature was given is logged, not its value; the user name and
                // the session info file path are logged as they are.
                MqEventLog.LogInformation("Session UserName - " + UserName);
                MqEventLog.LogInformation("Session Signature - " + (String.IsNullOrEmpty(Signature) ? "none" : "supplied"));
                MqEventLog.LogInformation("Session CenSessionInfoFile - " + Properties.Settings.Default.CenSessionInfoFile);


                MqCensusSessionCore mqSession = new MqCensusSessionCore();
                // This overload receives the current HTTP request together with the credentials
                // and the session info file path.
                mqSession.OpenSession(UserName, Signature, HttpContext.Current.Request, Properties.Settings.Default.CenSessionInfoFile);



            }
            catch (Exception ex)
            {
                Exception eX = new Exception("MqCensession.asmx OpenSession error", ex);
                MqUtilsNET.MqEventLog.LogError(eX);
                throw eX;
            }
        }

        [WebMethod(EnableSession = true)]
        public void OpenDebugSession()
        {
            try
            {
              // The debug session signs in with the configured account, so only a browser on
              // this server may open it.
              if (!HttpContext.Current.Request.IsLocal)
                  throw new UnauthorizedAccessException("A debug session is only opened for a request from this server.");
              // Unlike OpenSession, this overload is given the configured CenUserName and
              // CenPassword and the current HttpSessionState instead of the request, plus a false
              // flag.
              MqCensusSessionCore mqSession = new MqCensusSessionCore();
              mqSession.OpenSession( Properties.Settings.Default.CenUserName, Properties.Settings.Default.CenPassword, Properties.Settings.Default.CenSessionInfoFile,HttpContext.Current.Session, false);
                   


            }
            catch(Exception ex)
            {
                Exception eX = new Exception("MqCensession.asmx OpenDebugSession error", ex);
                MqUtilsNET.MqEventLog.LogError(eX);
                throw eX;
            }
        }

        /// <summary>
        /// Tears down in a fixed order. Database connections close first, then the core object is
        /// pointed at the active session before CloseSession. Last, the MqSession entry is removed
        /// and the ASP.NET session is abandoned.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void CloseSession()
        {
            try
            {
                MqUtilsNET.MqEventLog.LogInformation("MqCenSession.CloseSession called");

                MqCenCore.MqCensusSessionCore mqSession = new MqCenCore.MqCensusSessionCore();

                MqUtilsNET.MqEventLog.LogInformation("MqCenSession.CloseSession, closing ADO and .net SqlConnections");
                mqSession.CloseAllConnections();

                MqUtilsNET.MqEventLog.LogInformation("MqCenSession.CloseSession, getting active MqCenApp session");
                mqSession.UseActiveSession();

                MqUtilsNET.MqEventLog.LogInformation("MqCenSession.CloseSession, closing active MqCenApp session");
                // A failing close is logged as already closed and swallowed, so removal and
                // Abandon still run, for example when CloseSession is called twice.
                try
                {
                    mqSession.CloseSession();
                }
                catch
                {
                    MqUtilsNET.MqEventLog.LogInformation("MqCenSession.CloseSession, failed close MqCenApp session, object already closed");
                }

                MqUtilsNET.MqEventLog.LogInformation("MqCenSession.CloseSession, removing .net MqSession from HttpSessionState");
                // Same pattern: an exception from Remove is logged and ignored, so Abandon is
                // still reached.
                try
                {
                    HttpContext.Current.Session.Remove("MqSession");
                }
                catch
                {
                    MqUtilsNET.MqEventLog.LogInformation("MqCenSession.CloseSession, failed to remove removing .net MqSession from HttpSessionState, object already removed");
                }

                MqUtilsNET.MqEventLog.LogInformation("MqCenSession.CloseSession, abandoning .net HttpSessionState");
                // Abandon ends the ASP.NET session once this request completes, so later requests
                // start with fresh session state.
                this.Session.Abandon();

            }
            catch (Exception ex)
            {
                Exception eX = new Exception("MqCensession.asmx CloseSession error", ex);
                MqUtilsNET.MqEventLog.LogError(eX);
                throw eX;
            }
        }

        /// <summary>
        /// Closes only the connections and leaves the session open; DashBoard and WidgetLibrary
        /// call this from OnUnload on every request.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void CloseAllConnections()
        {
            try
            {
                MqUtilsNET.MqEventLog.LogInformation("MqCenSession.CloseAllConnections called");
                MqCenCore.MqCensusSessionCore mqSession = new MqCenCore.MqCensusSessionCore();

                mqSession.CloseAllConnections();




            }
            catch (Exception ex)
            {
                Exception eX = new Exception("MqCensession.asmx CloseAllConnections error", ex);
                MqUtilsNET.MqEventLog.LogError(eX);
                throw eX;
            }

        }

        /// <summary>
        /// Returns the core object's answer; a failure is wrapped and thrown rather than reported
        /// as false.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool DoesSessionExist()
        {
            try
            {
                MqCenCore.MqCensusSessionCore mqSession = new MqCenCore.MqCensusSessionCore();
                return mqSession.DoesSessionExist();
            }
            catch (Exception ex)
            {
                Exception eX = new Exception("MqCensession.asmx DoesSessionExist error", ex);
                MqUtilsNET.MqEventLog.LogError(eX);
                throw eX;
            }
        }
    }
}
