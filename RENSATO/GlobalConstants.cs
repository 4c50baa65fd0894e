using DRAVEVIO.DTM500.Library;

namespace RENSATO
{
    /// <summary>
    /// Names of the private applet items, trace severities and culture ids used by the views.
    /// </summary>
    public static class GlobalConstants
    {
        public const string PRIV_APPLETITEM_CONNECT = "&&private&&Connect";
        public const string PRIV_APPLETITEM_PREPARE_TO_RELEASE = "&&private&&PreparetoRelease";
        public const string PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM = "&&private&&PreparetoReleaseComm";
        public const string PRIV_APPLETITEM_FDT_LOCKED = "&&private_Fdt&&Locked";
        public const string PRIV_APPLETITEM_FDT_INVOKEID_HDL = "&&private_FDT&&FDT_InvokeId";
        public const string PRIV_APPLETITEM_FDT_ACTIVEX_VIEWNAME_HDL = "&&private_FDT&&ActiveX_Viewname";
        public const string PRIV_APPLETITEM_FDT_OPERATION_HDL = "&&private_FDT&&FDT_Operation";

        public const Severity DEBUG_ERROR = Severity.Error;
        public const Severity DEBUG_WARN = Severity.Warning;

        public const int LCIDGerman = 1031;
    }

    /// <summary>
    /// Context help ids of the English help file.
    /// </summary>
    public static class HelpIdDefine
    {
        public const string DTM_PARAMETER = "1100";
        public const string DTM_EXTRAS = "1200";
        public const string DM_OBSERVE = "1300";
        public const string DM_TREND = "1310";
        public const string HELPID_PARAMETERSETUP = "1400";
        public const string HELPID_OVERVIEW = "1410";
    }

    /// <summary>
    /// Context help ids of the German help file.
    /// </summary>
    public static class HelpDefines_German
    {
        public const string DTM_PARAMETER = "2100";
        public const string DTM_EXTRAS = "2200";
        public const string DM_OBSERVE = "2300";
        public const string DM_TREND = "2310";
        public const string HELPID_PARAMETERSETUP = "2400";
        public const string HELPID_OVERVIEW = "2410";
    }
}
