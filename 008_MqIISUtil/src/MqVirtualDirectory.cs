/*
 * Holds one virtual directory's settings as serializable properties. The constructor sets every
 * one: strings to empty, SiteID to null and Instances to 0.
 */
using System;

namespace MqIISUtil
{
    [Serializable]
    public class MqVirtualDirectory
    {
        public MqVirtualDirectory()
        {
            Name = "";
            SiteName = "";
            SiteID = null;
            PhysicalLocation = "";
            ApplicationName = "";
            Instances = 0;
        }//MqVirtualDirectory

        public string Name { get; set; }
        public string ApplicationName { get; set; }
        public string SiteName { get; set; }
        public string PhysicalLocation { get; set; }
        public int ? SiteID { get; set; }
        public int Instances { get; set; }

    }//MqVirtualDirectory
}//MqIISUtil
