// Stand-in for MqUtilsNET.VNString, the maker's string helper, which can't be had here: only
// PropStringEncode.
using System;

namespace MqUtilsNET
{
    public static class VNString
    {
        /// <summary>
        /// Encodes a value for a property string (delimited field/value pairs), so that no delimiter
        /// or reserved character stays in it.
        /// </summary>
        public static string PropStringEncode(string sValue)
        {
            return Uri.EscapeDataString(sValue ?? "");
        }
    }
}
