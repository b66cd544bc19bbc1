/*
 * Routes System.Diagnostics trace output into MqEventLog.
 */
using System.Diagnostics;
using MqUtilsNET;

namespace MqIISUtil
{
    public class MqEventLogTraceListener : TraceListener
    {

        /// <summary>
        /// Information events go to the Debug level, and errors and warnings go to the Logging
        /// level. Any other event type, such as Critical or Verbose, is dropped without being
        /// logged.
        /// </summary>
        public override void TraceEvent( TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message )
        {
            if(eventType == TraceEventType.Information)
            {
                MqEventLog.LogInformation( message, MqEventLog.EventLogLevel.Debug );
            }
            if(eventType == TraceEventType.Error)
            {
                MqEventLog.LogError( message, MqEventLog.EventLogLevel.Logging );
            }
            if(eventType == TraceEventType.Warning)
            {
                MqEventLog.LogWarning( message, MqEventLog.EventLogLevel.Logging );
            }
        }//TraceEvent

        /// <summary>
        /// Write and WriteLine both log the message as information through the overload that takes
        /// no level.
        /// </summary>
        public override void Write( string message )
        {
            MqEventLog.LogInformation( message );
        }//Write

        public override void WriteLine( string message )
        {
            MqEventLog.LogInformation( message );
        }//WriteLine

    }//MqEventLogTraceListener
}//MqIISUtil
