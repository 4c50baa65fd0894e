// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library): its helper for enumeration
// strings.
//
// Enumeration string format (as DTGSVItems.FncEnumFromDdm2String returns it for an enumeration
// of the device description):
//     value,text;value,text;...
// Entries are separated by ';'. In each entry the value (an integer, invariant culture) comes
// before the first ',' and the text after it, so a text may hold ',' but not ';'.
// Example: "0,Sensor break;1,Sensor short circuit;2,Out of range".
// For the diagnosis enumerations the value of an entry is its bit number (0 to 15).
using System;
using System.Globalization;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// Helpers for the enumeration strings of the description.
    /// </summary>
    public static class DTGHelper
    {
        #region Members

        /// <summary>
        /// The text of the entry of an enumeration string whose value is position; empty when there
        /// is none.
        /// </summary>
        public static string FncStringValFromEnmString(ref string enumString, int position)
        {
            if (string.IsNullOrEmpty(enumString))
                return string.Empty;
            foreach (string strEntry in enumString.Split(';'))
            {
                int intComma = strEntry.IndexOf(',');
                if (intComma <= 0)
                    continue;
                int intValue;
                if (int.TryParse(strEntry.Substring(0, intComma).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue)
                    && intValue == position)
                {
                    return strEntry.Substring(intComma + 1);
                }
            }
            return string.Empty;
        }

        #endregion
    }
}
