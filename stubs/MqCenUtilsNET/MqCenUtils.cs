// Stand-in for MqCenUtilsNET.MqCenUtils, the maker's Census helper library, which can't be had
// here: only the helpers the parts call.
using System;
using MqDBTools404;

namespace MqCenUtilsNET
{
    public static class MqCenUtils
    {
        /// <summary>The first data store of the given type in a project's stores, or null.</summary>
        public static CMqDataStore GetDataStore(CMqDataStoreCollection colDataStores, cenDataStoreType enmType)
        {
            foreach (CMqDataStore objStore in colDataStores)
            {
                if (objStore.DataStoreType == enmType)
                {
                    return objStore;
                }
            }
            return null;
        }

        /// <summary>A value as a number: null, DBNull or an empty string give 0.</summary>
        public static int IfNullL(object vValue)
        {
            if (vValue == null || vValue is DBNull || vValue.ToString() == "")
            {
                return 0;
            }
            return Convert.ToInt32(vValue);
        }
    }
}
