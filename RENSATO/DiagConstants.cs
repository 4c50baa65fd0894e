/*
 * Holds string constants for the diagnosis views: two plain names, RES_ identifiers and the
 * configuration file name.
 */
namespace RENSATO
{
	public static class DiagConstants
	{
		/// <summary>
		/// Because these are const, their values are copied into each use at compile time, so a
		/// change needs the callers rebuilt.
		/// </summary>
		internal const string OVERVIEW = "Overview";

		internal const string CONFIGURATION = "Configuration";

		internal const string RES_DIAGNOSIS = "DTM_DIAGNOSIS_MENU";

		internal const string RES_OVERVIEW = "DTM_OVERVIEW";

		/// <summary>
		/// This has the same value as DiagTreeConstants.RES_OTHERS. RES_DIAGNOSISMONITORING,
		/// RES_POSSIBLECAUSE and RES_SUGGESTEDACTION also match their namesakes there.
		/// </summary>
		internal const string RES_OTHERS = "DTM_OTHERS";

		internal const string RES_CONFIGURATION = "DIAG_CONFIGURATION";

		internal const string RES_DIAGNOSISMONITORING = "DTM_DIAGNOSISMONITORING";

		internal const string RES_DIAGNOSISRECORDING = "DTM_DIAG_REC";

		internal const string RES_SEVERITY = "DTM_DIAG_SEVERITY";

		internal const string RES_SIMULATION = "SIMULATION";

		internal const string RES_CONDITION = "DTM_DIAG_COND";

		internal const string RES_POSSIBLECAUSE = "DTM_DIAG_POSS_CAUSE";

		internal const string RES_SUGGESTEDACTION = "DTM_DIAG_SUGG_ACT";

		internal const string RES_TIMESTAMP = "DTM_DIAG_TIMESTAMP";

		internal const string RES_GENERALSETTINGS = "DTM_DIAG_GEN_SETTINGS";

		/// <summary>
		/// File name must match the installed diagnosis configuration file exactly.
		/// </summary>
		internal const string XMLFILENAME = "DiagnosisConfig.xml";
	}
}
