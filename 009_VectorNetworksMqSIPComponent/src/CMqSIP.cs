using System;
using System.Text;

using System.Runtime.InteropServices;
using Independentsoft.Sip;
using Independentsoft.Sip.Methods;

namespace Vector.Networks.MqSIPComponent
{
    [ClassInterface(ClassInterfaceType.AutoDual),
    ComVisible(true),
    GuidAttribute("9068ADA2-B0A1-4cf7-B565-192733AA5B24"),
    ProgIdAttribute("CMqSIP"),
    ComSourceInterfaces(typeof(ControlEvents))]
    public class CMqSIP : IObjectSafety
    {
        #region framework
        // The control registers with any SIP server under any credentials it is given, so it is not
        // marked safe for untrusted callers or data: a browser scripts it only where the site's zone
        // allows controls not marked safe.
        public int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            // Reports no supported and no enabled options, matching the refusal in
            // SetInterfaceSafetyOptions.
            pdwSupportedOptions = 0;
            pdwEnabledOptions = 0;
            return S_OK;
        }

        public int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            // Succeeds only when no option is both in the mask and requested on: mask 0x3 with
            // enabled 0 gives S_OK, while mask 0x1 with enabled 0x1 gives E_FAIL.
            return (dwOptionSetMask & dwEnabledOptions) == 0 ? S_OK : E_FAIL;
        }

        // constants for IObjectSafety interface
        private const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
        private const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
        private const int S_OK = 0x00000000;
        /// <summary>
        /// The HRESULT 0x80004005 is above int.MaxValue, so unchecked is needed to store its bit
        /// pattern as a negative int.
        /// </summary>
        private const int E_FAIL = unchecked((int)0x80004005);

        #endregion
        // Constructor 
        public CMqSIP()
        {
        }

        #region Variable Declaration
        /// <summary>
        /// All state is static, so every CMqSIP instance in the process shares one configuration,
        /// client, timer and last call ID; a later Initialize or RegisterWithSIP replaces them for
        /// all instances.
        /// </summary>
        private static string mstrVOIPServer;
        private static string mstrVOIPUser;
        private static string mstrLocalIP;

        private static string mstrVOIPPwd;
        private static int mintVOIPServerPort;
        private static bool mblnKeepAlive;

        private static int mintExpire;

        private static string mstrCallID;

        private static bool mblnKeepAliveOn;
        private static Logger objLogger;
        
        private static SipClient objClient;
        private static System.Threading.Timer stateTimer;

        #endregion
        // Event delegate
        private MyEventHandler displayCallerHandler;

        public event MyEventHandler DisplayCaller
        {
            // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                displayCallerHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                displayCallerHandler -= value;
            }
        }

        /// <summary>
        /// Initializes the object.
        /// </summary>
        /// <param name="strVOIPServer">String representing IP address to VOIP server</param>
        /// <param name="strVOIPUser">String representing VOIP user name</param>
        /// <param name="strVOIPPwd">String representing VOIP users password</param>
        /// <param name="strLocalIP">String representing local IP</param>
        /// <param name="intVOIPServerPort">Integer representing port used to communicate with VOIP server</param>
        /// <param name="blnKeepAlive">Boolean value representing whether or not to send keep alive messages</param>
        /// <param name="intExpire">Integer representing number of seconds the registration remains valid</param>
        [ComVisible(true)]
        public void Initialize(string strVOIPServer, string strVOIPUser, string strVOIPPwd,
            string strLocalIP, int intVOIPServerPort, int blnKeepAlive, int intExpire)
        {
            // Only stores settings; nothing reaches the server until RegisterWithSIP. Errors are
            // logged, not passed to the caller.
            try
            {
                mstrVOIPServer = strVOIPServer;
                mstrVOIPUser = strVOIPUser;
                mstrVOIPPwd = strVOIPPwd;
                mstrLocalIP = strLocalIP;
                // Only the value 1 turns keep-alive on; every other value, including -1, turns it
                // off.
                if (blnKeepAlive == 1)
                {
                    mblnKeepAlive = true;
                }
                else
                {
                    mblnKeepAlive = false;
                }
                mintExpire = intExpire;

                // Zero selects 5060, the standard SIP port; any other value is used as given.
                if (intVOIPServerPort == 0)
                {
                    mintVOIPServerPort = 5060;
                }
                else
                {
                    mintVOIPServerPort = intVOIPServerPort;
                }

            }
            catch (Exception ex)
            {
                LogMsg(ex.Message, System.Diagnostics.EventLogEntryType.Error);

            }
        }

        /// <summary>
        /// Registers the client with SIP server.
        /// </summary>
        [ComVisible(true)]
        public void RegisterWithSIP()
        {
            // Initialize must run first: while mstrLocalIP is null the Length check throws, and
            // the exception is logged and rethrown.
            try
            {
                // A new registration replaces the previous one's keep-alive and client.
                if (mblnKeepAliveOn)
                {
                    // Stopping the old timer here keeps EnableKeepAlive below from leaving two
                    // timers running.
                    stateTimer.Dispose();
                    mblnKeepAliveOn = false;
                }
                if (objClient != null)
                {
                    objClient.Disconnect();
                }

                objClient = new SipClient(mstrVOIPServer, mintVOIPServerPort,
                    mstrVOIPUser, mstrVOIPPwd);

                // A fresh Logger per registration routes the library's log text to the event log
                // at Information level.
                objLogger = new Logger();
                objLogger.WriteLog += new WriteLogEventHandler(OnWriteLog);

                objClient.Logger = objLogger;

                // Handlers are attached before Connect so messages arriving as soon as the client
                // connects are seen.
                objClient.ReceiveRequest += new ReceiveRequestEventHandler(OnReceiveRequest);
                objClient.ReceiveResponse += new ReceiveResponseEventHandler(OnReceiveResponse);

                // An empty local IP leaves the NAT address to the client.
                if (mstrLocalIP.Length > 0)
                {
                    objClient.NatAddress = mstrLocalIP;
                }

                objClient.Connect();

                Register objRegister = new Register();
                objRegister.Uri = "sip:" + mstrVOIPServer;

                objRegister.From = new ContactInfo(mstrVOIPUser, "sip:" + mstrVOIPUser + "@" + mstrVOIPServer);
                objRegister.To = new ContactInfo(mstrVOIPUser, "sip:" + mstrVOIPUser + "@" + mstrVOIPServer);

                if (mstrLocalIP.Length > 0)
                {
                    objRegister.Contact = new Contact("sip:" + mstrVOIPUser + "@" + mstrLocalIP + ":" + objClient.LocalIPEndPoint.Port);
                }
                else
                {
                    // IPEndPoint formats as address:port, so the contact has the same shape as
                    // above.
                    objRegister.Contact = new Contact("sip:" + mstrVOIPUser + "@" + objClient.LocalIPEndPoint);
                }

                // Zero or negative falls back to 3600 seconds, one hour.
                if (mintExpire > 0)
                {
                    objRegister.Expires = mintExpire;
                }
                else
                {
                    objRegister.Expires = 3600;
                }

                objClient.SendRequest(objRegister);

                if(mblnKeepAlive)
                {
                    this.EnableKeepAlive();
                }

            }
            catch (Exception ex)
            {
                LogMsg(ex.Message, System.Diagnostics.EventLogEntryType.Error);
                // Unlike the other methods, failures are rethrown so the COM caller receives an
                // error HRESULT.
                throw;
            }
        }

        /// <summary>
        /// Enables a timer to execute keep alive methods.
        /// </summary>
        [ComVisible(false)]
        private void EnableKeepAlive()
        {
            try
            {
                // Create an AutoResetEvent that the timer callback signals on each run.
                System.Threading.AutoResetEvent autoEvent = new System.Threading.AutoResetEvent(false);
                // The timer is held in a static field, which keeps it from being collected while
                // running.
                System.Threading.TimerCallback tcb = this.DoKeepAlive;
                // First tick after 1 second, then every 30 seconds, on thread-pool threads.
                stateTimer = new System.Threading.Timer(tcb, autoEvent, 1000, 30000);
                mblnKeepAliveOn = true;
            }
            catch (Exception ex)
            {
                LogMsg(ex.Message, System.Diagnostics.EventLogEntryType.Error);

            }
        }

        /// <summary>
        /// Performs keep alive method to keep connection alive
        /// </summary>
        /// <param name="stateInfo">State of application</param>
        [ComVisible(true)]
        public void DoKeepAlive(Object stateInfo)
        {
            try
            {
                // The registered-contacts query serves as the periodic traffic to the server.
                objClient.GetRegisteredContacts(mstrVOIPServer, mstrVOIPUser);

                // stateInfo must be an AutoResetEvent; anything else fails the cast and is only
                // logged.
                System.Threading.AutoResetEvent autoEvent = (System.Threading.AutoResetEvent)stateInfo;
                autoEvent.Set();
            }
            catch (Exception ex)
            {
                LogMsg(ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Unregisters client with SIP server.
        /// </summary>
        [ComVisible(true)]
        public void UnregisterWithSIP()
        {
            try
            {
                if (mblnKeepAliveOn)
                {
                    stateTimer.Dispose();
                    mblnKeepAliveOn = false;
                }

                string strContact;
                // Built the same way as the Contact in RegisterWithSIP, so the unregister names
                // the binding that was registered.
                if (mstrLocalIP.Length > 0)
                {
                    strContact = "sip:" + mstrVOIPUser + "@" + mstrLocalIP + ":" + objClient.LocalIPEndPoint.Port;
                }
                else
                {
                    strContact = "sip:" + mstrVOIPUser + "@" + objClient.LocalIPEndPoint;
                }

                objClient.Unregister("sip:" + mstrVOIPServer,
                    "sip:" + mstrVOIPUser + "@" + mstrVOIPServer,
                    strContact);

                objClient.Disconnect();

            }
            catch (Exception ex)
            {
                LogMsg(ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Event to call when log event is written.
        /// </summary>
        /// <param name="sender">Object representing sender of event</param>
        /// <param name="e">WriteLogEventArgs representing log text</param>
        [ComVisible(false)]
        private static void OnWriteLog(Object sender, WriteLogEventArgs e)
        {
            LogMsg(e.Log, System.Diagnostics.EventLogEntryType.Information);
        }

        /// <summary>
        /// Event to call when request event is received.
        /// </summary>
        /// <param name="sender">Object representing sender of event</param>
        /// <param name="e">RequestEventArgs representing events received</param>
        [ComVisible(false)]
        private void OnReceiveRequest(Object sender, RequestEventArgs e)
        {
            try
            {
                //avoid duplicates
                if (e.Request.Method == SipMethod.Invite && mstrCallID != e.Request.CallID)
                {
                    mstrCallID = e.Request.CallID;
                    // Raised on the client's receive thread, not the thread that created the
                    // control.
                    if (displayCallerHandler != null)
                    {
                        displayCallerHandler(e.Request.From.Address.ToString());
                    }
                    else
                    {
                        LogMsg("No DisplayCaller event", System.Diagnostics.EventLogEntryType.Warning);
                    }

                }
            }
            catch (Exception ex)
            {
                LogMsg(ex.Message, System.Diagnostics.EventLogEntryType.Error);
           }
        }

        /// <summary>
        /// Event to call when response event is received.
        /// </summary>
        /// <param name="sender">Object representing sender of event</param>
        /// <param name="e">ResponseEventArgs representing events received</param>
        [ComVisible(false)]
        private static void OnReceiveResponse(Object sender, ResponseEventArgs e)
        {
            LogMsg("Response from " + e.Response.From.Address, System.Diagnostics.EventLogEntryType.Information);
        }


        /// <summary>
        /// Logs a message to the Windows event viewer.
        /// </summary>
        /// <param name="strMsg">Message string to be logged</param>
        /// <param name="type">Event Log Type</param>
        [ComVisible(false)]
        private static void LogMsg(string strMsg, System.Diagnostics.EventLogEntryType type)
        {
            // Empty or whitespace-only text is not written. If the "MqSIPComponent" source does
            // not exist, WriteEntry tries to create it, which needs administrative rights.
            if (strMsg.Trim().Length > 0)
            {
                System.Diagnostics.EventLog.WriteEntry("MqSIPComponent", strMsg, type);
            
            }
        }

        #region COM Registration Functions
        /// <summary>
        /// Called during COM registration with a key of the form HKEY_CLASSES_ROOT\CLSID\{guid}.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterClass(String key)
        {
            // Strip off HKEY_CLASSES_ROOT\ from the passed key as I don't need it
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            // Open the CLSID\{guid} for the component and create a new sub key named the way the ControlWizard
            // builds the key names.
            Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);
            // The empty "Control" subkey lists the class as an ActiveX control to containers.
            Microsoft.Win32.RegistryKey ctrl = k.CreateSubKey("Control");
            ctrl.Close();
            // Next create a CodeBase entry - needed if not string named and GACced.
            Microsoft.Win32.RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);
            inprocServer32.SetValue("CodeBase", System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            inprocServer32.Close();
            k.Close();
        }

        [ComUnregisterFunction]
        public static void UnregisterClass(String key)
        {
            // Strip off HKEY_CLASSES_ROOT\ from the passed key as I don't need it
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            // Open HKCR\CLSID\{guid} for the component
            Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            // Passing false lets unregistration proceed when the subkey or value is already gone.
            k.DeleteSubKey("Control", false);

            Microsoft.Win32.RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);
            inprocServer32.DeleteValue("CodeBase", false);
            inprocServer32.Close();
            k.Close();
        }

        #endregion
    }
}
