// Stand-in for Microsoft.Web.Administration's application pool classes and enums (IIS's own API,
// which needs IIS). Each pool is an <add> element under applicationPools in the stand-in's
// applicationHost.config; its settings are attributes of it and of its child elements.
using System;

namespace Microsoft.Web.Administration
{
    public enum ManagedPipelineMode
    {
        Integrated,
        Classic
    }

    public enum ProcessModelIdentityType
    {
        LocalSystem,
        LocalService,
        NetworkService,
        SpecificUser,
        ApplicationPoolIdentity
    }

    public class ApplicationPoolCollection : ConfigurationElementCollectionBase<ApplicationPool>
    {
        protected override string ItemName { get { return "add"; } }
        protected override string KeyName { get { return "name"; } }

        public ApplicationPool Add(string name)
        {
            ApplicationPool objPool = CreateElement();
            objPool["name"] = name;
            return Add(objPool);
        }
    }

    /// <summary>
    /// Settings of a pool; as applicationPoolDefaults, those of every pool.
    /// </summary>
    public class ApplicationPoolDefaults : ConfigurationElement
    {
        #region "   Properties    "
        public long QueueLength
        {
            get { return GetValue<long>("queueLength"); }
            set { this["queueLength"] = value; }
        }

        public string ManagedRuntimeVersion
        {
            get { return GetValue<string>("managedRuntimeVersion"); }
            set { this["managedRuntimeVersion"] = value; }
        }

        public bool Enable32BitAppOnWin64
        {
            get { return GetValue<bool>("enable32BitAppOnWin64"); }
            set { this["enable32BitAppOnWin64"] = value; }
        }

        public ManagedPipelineMode ManagedPipelineMode
        {
            get { return GetValue<ManagedPipelineMode>("managedPipelineMode"); }
            set { this["managedPipelineMode"] = value; }
        }

        public ApplicationPoolCpu Cpu
        {
            get { return GetChild<ApplicationPoolCpu>("cpu"); }
        }

        public ApplicationPoolProcessModel ProcessModel
        {
            get { return GetChild<ApplicationPoolProcessModel>("processModel"); }
        }

        public ApplicationPoolRecycling Recycling
        {
            get { return GetChild<ApplicationPoolRecycling>("recycling"); }
        }

        public ApplicationPoolFailure Failure
        {
            get { return GetChild<ApplicationPoolFailure>("failure"); }
        }
        #endregion
    }

    public class ApplicationPool : ApplicationPoolDefaults
    {
        /// <summary>
        /// This stub gives Name only a getter; in Microsoft.Web.Administration it also has a
        /// setter, which renames the pool.
        /// </summary>
        public string Name
        {
            get { return GetValue<string>("name"); }
        }
    }

    public class ApplicationPoolCpu : ConfigurationElement
    {
        public long Limit
        {
            get { return GetValue<long>("limit"); }
            set { this["limit"] = value; }
        }
    }

    public class ApplicationPoolProcessModel : ConfigurationElement
    {
        public TimeSpan IdleTimeout
        {
            get { return GetValue<TimeSpan>("idleTimeout"); }
            set { this["idleTimeout"] = value; }
        }

        public bool PingingEnabled
        {
            get { return GetValue<bool>("pingingEnabled"); }
            set { this["pingingEnabled"] = value; }
        }

        public long MaxProcesses
        {
            get { return GetValue<long>("maxProcesses"); }
            set { this["maxProcesses"] = value; }
        }

        public ProcessModelIdentityType IdentityType
        {
            get { return GetValue<ProcessModelIdentityType>("identityType"); }
            set { this["identityType"] = value; }
        }

        public string UserName
        {
            get { return GetValue<string>("userName"); }
            set { this["userName"] = value; }
        }
    }

    public class ApplicationPoolRecycling : ConfigurationElement
    {
        public ApplicationPoolPeriodicRestart PeriodicRestart
        {
            get { return GetChild<ApplicationPoolPeriodicRestart>("periodicRestart"); }
        }
    }

    public class ApplicationPoolPeriodicRestart : ConfigurationElement
    {
        public long Memory
        {
            get { return GetValue<long>("memory"); }
            set { this["memory"] = value; }
        }

        public long PrivateMemory
        {
            get { return GetValue<long>("privateMemory"); }
            set { this["privateMemory"] = value; }
        }

        public long Requests
        {
            get { return GetValue<long>("requests"); }
            set { this["requests"] = value; }
        }

        public TimeSpan Time
        {
            get { return GetValue<TimeSpan>("time"); }
            set { this["time"] = value; }
        }
    }

    public class ApplicationPoolFailure : ConfigurationElement
    {
        public bool RapidFailProtection
        {
            get { return GetValue<bool>("rapidFailProtection"); }
            set { this["rapidFailProtection"] = value; }
        }
    }
}
