// Stand-in for MqWVD.CMqVDInfo, the maker's mapped virtual-directory info, which can't be had
// here. Only the members IISManager.ReadVDInfo reads; the caller fills them.
namespace MqWVD
{
    public class CMqVDInfo
    {
        #region "   Properties    "
        /// <summary>Server that hosts the virtual directory; empty for the local one.</summary>
        public string WebServer { get; set; }
        /// <summary>Id of the web site.</summary>
        public int WebSite { get; set; }
        public string WebSiteName { get; set; }
        public string VDName { get; set; }
        /// <summary>Physical path of the virtual directory.</summary>
        public string VDPath { get; set; }
        public string AnonymousUser { get; set; }
        /// <summary>Anonymous user's password, in plain text.</summary>
        public string AnonymousPwd { get; set; }
        public string AppPoolID { get; set; }
        public string DefaultDocument { get; set; }
        /// <summary>Whether the auxiliary (numbered) virtual directories are on.</summary>
        public bool AuxVDsOn { get; set; }
        /// <summary>How many auxiliary virtual directories there are.</summary>
        public int AuxiliaryVDs { get; set; }
        /// <summary>Whether each auxiliary virtual directory gets its own application pool.</summary>
        public bool AuxAppPoolsOn { get; set; }
        #endregion
    }
}
