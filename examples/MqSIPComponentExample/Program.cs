using System;
using System.Configuration;
using Vector.Networks.MqSIPComponent;

namespace MqSIPComponentExample
{
    /// <summary>
    /// The host's part of the caller-ID control, as the web page does it: create it, handle
    /// DisplayCaller, register, wait for calls, unregister.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var s = ConfigurationManager.AppSettings;
            CMqSIP objSIP = new CMqSIP();
            objSIP.DisplayCaller += strCaller => Console.WriteLine("Call from " + strCaller);
            objSIP.Initialize(s["VOIPServer"], s["VOIPUser"], s["VOIPPwd"], s["LocalIP"],
                int.Parse(s["VOIPServerPort"]), int.Parse(s["KeepAlive"]), int.Parse(s["Expire"]));
            objSIP.RegisterWithSIP();
            Console.WriteLine("Registering " + s["VOIPUser"] + " with " + s["VOIPServer"] + ":" + s["VOIPServerPort"] + "; waiting for calls, Enter unregisters.");
            Console.ReadLine();
            objSIP.UnregisterWithSIP();
            Console.WriteLine("Unregistered.");
        }
    }
}
