/*
 * Gathers one server's application pools, virtual directories, applications, override strings and
 * applications to remove into one serializable object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Web.Administration;

namespace MqIISUtil
{
    [Serializable]
    public class MqIISConfig
    {
        public String ServerName;
        public List<MqApplicationPool> MqApplicationPools;
        public List<MqVirtualDirectory> MqVirtualDirectories;
        public List<MqApplication> MqApplications;
        public List<string> MqOverrides;
        public List<MqApplication> MqApplicationsRemove;

        /// <summary>
        /// Every list starts empty, so code and XmlSerializer can add items without a null check.
        /// MqApplicationsRemove reuses the MqApplication type.
        /// </summary>
        public MqIISConfig() 
        {
            ServerName = "";
            MqApplicationPools = new List<MqApplicationPool>();
            MqVirtualDirectories = new List<MqVirtualDirectory>();
            MqApplications = new List<MqApplication>();
            MqOverrides = new List<string>();
            MqApplicationsRemove = new List<MqApplication>();
        }//MqIISConfig
    }//MqIISConfig
}//MqIISUtil
