/*
 * Holds string constants for the diagnosis tree: NODE_ values for the seven category nodes, and
 * RES_ identifiers for settings, monitoring, the categories, causes and actions.
 */
namespace RENSATO
{
	public static class DiagTreeConstants
	{
		/// <summary>
		/// Each NODE_ value differs from the others, so each one names a single category node.
		/// </summary>
		internal const string NODE_HEALTH = "nodeHealth";

		internal const string NODE_ELECTRONICS = "nodeElectronics";

		internal const string NODE_SENSORACTUARORS = "nodeSensor";

		internal const string NODE_INSTALLATIONSTARTUP = "nodeInstallation";

		internal const string NODE_PROCESS = "nodeProcess";

		internal const string NODE_OPERATINGCONDITIONS = "nodeOperatingConditions";

		internal const string NODE_OTHERS = "nodeOthers";

		internal const string RES_DIAGNOSISSETTINGS = "DTM_DIAG_SETTINGS";

		internal const string RES_DIAGNOSISMONITORING = "DTM_DIAGNOSISMONITORING";

		internal const string RES_HEALTH = "DTM_HEALTH";

		internal const string RES_ELECTRONICS = "DTM_DIAG_ELECTRONICS";

		internal const string RES_SENSORACTUATORS = "DTM_DIAG_SENSOR_ACT";

		internal const string RES_INSTALLATIONSTARTUP = "DTM_DIAG_INSTAL_STARTUP";

		internal const string RES_PROCESS = "DTM_DIAG_PROCESS";

		internal const string RES_OPERATINGCONDITIONS = "DTM_DIAG_OPER_COND";

		/// <summary>
		/// This differs from RES_OTHER: "DTM_OTHERS" versus "DTM_DIAG_OTHERS", so the two are not
		/// interchangeable.
		/// </summary>
		internal const string RES_OTHERS = "DTM_OTHERS";

		internal const string RES_OTHER = "DTM_DIAG_OTHERS";

		internal const string RES_POSSIBLECAUSE = "DTM_DIAG_POSS_CAUSE";

		internal const string RES_SUGGESTEDACTION = "DTM_DIAG_SUGG_ACT";
	}
}
