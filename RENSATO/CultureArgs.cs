/*
 * Event data holding one integer country code, set once by the constructor.
 */
using System;

namespace RENSATO
{
    public class CultureArgs : System.EventArgs
    {
        private int intCountrycode;
        public CultureArgs(int intCountryCode)
        {
            intCountrycode = intCountryCode;
        }
        /// <summary>
        /// Exposed as a method rather than a property; no setter exists.
        /// </summary>
        public int CountryCode()
        {
            return intCountrycode;
        }
    }
}
