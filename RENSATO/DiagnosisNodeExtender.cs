/*
 * Declares the delegates, enums and struct shared by the diagnosis tree nodes.
 */
using Telerik.WinControls.UI;

namespace RENSATO
{
	public delegate void RemoveRadTreeNode(RadTreeNode node);

	public delegate void RadTreeNodeData(RadTreeNode node, int value);

	internal enum DiagnosisControlType
	{
		None,
		Overview,
		OverviewSimulation
	}

	public enum ImageListIconIndex
	{
		/// <summary>
		/// The values are explicit and out of declaration order: Maintenance is 3 even though it is
		/// listed after OutOfSpecs at 4.
		/// </summary>
		NotModified = 0,
		Modified = 1,
		OK = 2,
		OutOfSpecs = 4,
		Test = 5,
		Maintenance = 3,
		Fail = 6
	}

	public enum DiagNodeType
	{
		None,
		MessageNode,
		ObjectNode
	}

	public enum DiagNodeState
	{
		None,
		Modified,
		NotModified
	}

	public enum Availability
	{
		None,
		OverviewSimln,
		Overview
	}

	internal struct MessageConditionStruct
	{
		internal string value;

		internal string diagCause;

		internal string diagAction;

		/// <summary>
		/// This is stored as a string, not as ImageListIconIndex.
		/// </summary>
		internal string iconIndex;

		internal string severity;
	}
}
