/*
 * Holds the settings for one application as serializable properties. The parameterless constructor
 * gives every property a value, so an instance can be filled in by hand or by XmlSerializer. Clone
 * makes an independent copy.
 */
using System;
using Microsoft.Web.Administration;
using MqUtilsNET;

namespace MqIISUtil
{
    [Serializable]
    public class MqApplication
    {
        /// <summary>
        /// Strings start empty rather than null. SiteID and WindowsAuthentication start null, so an
        /// unset value stays distinct from any real one.
        /// </summary>
        public MqApplication()
        {
            Name = "";
            AppPoolName = "";
            SiteName = "";
            PhysicalLocation = "";
            AnonymousUsername = "";
            AnonymousPassword = "";
            DefaultDoc = "";
            AnonymousPasswordEncrypted = false;
            SiteID = null;
            Instances = 0;
            WindowsAuthentication = null;
            CreateAppPoolInstances = false;
        }//MqApplication

        public string Name { get; set; }
        public string AppPoolName { get; set; }
        public string SiteName { get; set; }
        public string DefaultDoc { get; set; }
        public int ? SiteID { get; set; }
        public string PhysicalLocation { get; set; }
        public string AnonymousUsername { get; set; }
        public string AnonymousPassword { get; set; }
        public Boolean AnonymousPasswordEncrypted {get;set;}
        public Boolean? WindowsAuthentication { get; set; }
        public int Instances { get; set; }
        public bool CreateAppPoolInstances { get; set; }


        /// <summary>
        /// Make a copy of this MqApplication object.
        /// </summary>
        /// <returns>The copy of this object</returns>
        public Object Clone()
        {
            // This is a shallow copy, but every member is a string, int or bool, so changing the
            // copy never changes the original. Callers must cast the returned Object.
            return this.MemberwiseClone();
        }//Clone
    }//MqApplication
}//MqIISUtil
