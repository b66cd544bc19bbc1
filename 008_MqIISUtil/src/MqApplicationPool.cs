/*
 * Describes one application pool's settings as serializable properties, with defaults set in the
 * parameterless constructor. Clone returns a separate copy typed as Object.
 */
using System;
using Microsoft.Web.Administration;

namespace MqIISUtil
{
    [Serializable]
    public class MqApplicationPool
    {
        /// <summary>
        /// XmlSerializer runs this constructor first and then sets only the elements the XML
        /// contains. Any setting the XML leaves out keeps these defaults: a queue length of 65535,
        /// one process, runtime "v4.0", 32-bit enabled and pinging on.
        /// </summary>
        public MqApplicationPool()
        {
            Name = "";
            AppPoolQueueLength = 65535;
            CPULimit = 0;
            IdleTimeoutSeconds = 0;
            PeriodicRestartMemory = 0;
            PeriodicRestartPrivateMemory = 0;
            PeriodicRestartRequests = 0;
            PeriodicRestartTimeSeconds = 0;
            PingingEnabled = true;
            RapidFailProtection = false;
            ProcessesLimit = 1;
            IsClassic = false;
            Runtime = "v4.0";
            Enable32bit = true;
            Identity = "";
            Instances = 0;
        }//MqApplicationPool

        public string Name { get; set; }
        public int AppPoolQueueLength {get;set;}
        public int CPULimit {get;set;}
        public int IdleTimeoutSeconds {get;set;}
        public int PeriodicRestartMemory {get;set;}
        public int PeriodicRestartPrivateMemory {get;set;}
        public int PeriodicRestartRequests {get;set;}
        public int PeriodicRestartTimeSeconds {get;set;}
        public bool PingingEnabled {get;set;}
        public bool RapidFailProtection {get;set;}
        public int ProcessesLimit {get;set;}
        public bool IsClassic {get;set;}
        public string Runtime {get;set;}
        public bool Enable32bit {get;set;}
        public string Identity {get;set;}
        public int Instances { get; set; }


        /// <summary>
        /// Make a copy of this MqApplicationPool object.
        /// </summary>
        /// <returns>The copy of this object</returns>
        public Object Clone()
        {
            // All members are value types or strings, so the memberwise copy can be edited without
            // touching the source.
            return this.MemberwiseClone();
        }//Clone
     }//MqApplicationPool
}//MqIISUtil
