/*
 * Builds a RadTreeView of menus from the menu data in objSvItems and labels each node through
 * objAlwaysView.LoadResString. MakeTree creates the root node and passes it to FillTree. FillTree
 * adds one child per section and recurses into sections that are menus, so the tree follows the
 * menu nesting. Each menu node's Tag gets that menu's function name with its dotted prefix
 * removed. The static fields must be set before MakeTree runs.
 */
using System.Collections;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace RENSATO
{
	/// <summary>
	/// It has only static members and a private constructor, so it is never instantiated.
	/// </summary>
	public sealed class DTMHelper
	{
		public static IAlwaysView objAlwaysView;

		public static DRAVEVIO.DTM500.Library.IDlg objDlg;

		public static DTGSVItems objSvItems;

		private DTMHelper()
		{
		}

		/// <summary>
		/// Recursively adds one child node per comma-separated section of the menu strMenuName;
		/// sections that are themselves menus get their own subtree, with the menu's function name
		/// stored in the child's Tag.
		/// </summary>
		internal static void FillTree(RadTreeNode objTnode, string strMenuName, ref string sFunc)
		{
			try
			{
				System.Collections.Hashtable normalMenuData = objSvItems.GetNormalMenuData(strMenuName);
				string strSections = normalMenuData["Sections"].ToString();
				sFunc = normalMenuData["FunctionName"].ToString();
				string[] arrSections = strSections.Trim().Split(new char[]
				{
					','
				});
				if (!string.IsNullOrEmpty(sFunc.Trim()))
				{
					// This keeps the text after the last dot, so "Menu.Show" gives "Show". With no
					// dot, LastIndexOf returns -1 and the whole name stays.
					sFunc = sFunc.Substring(sFunc.LastIndexOf('.') + 1);
				}
				for (int i = 0; i < arrSections.Length; i++)
				{
					string strResourceStringName = arrSections[i];
					// Blank entries, such as the one between two adjacent commas, add no node.
					if (!string.IsNullOrEmpty(strResourceStringName.Trim()))
					{
						if (!objSvItems.CheckForMenuItem(strResourceStringName))
						{
							RadTreeNode radTreeNode = new RadTreeNode();
							radTreeNode.Text = objAlwaysView.LoadResString(strResourceStringName);
							objTnode.Nodes.Add(radTreeNode);
						}
						else
						{
							RadTreeNode radTreeNode = new RadTreeNode(objAlwaysView.LoadResString(strResourceStringName));
							string strSubFunc = string.Empty;
							DTMHelper.FillTree(radTreeNode, strResourceStringName, ref strSubFunc);
							radTreeNode.Tag = strSubFunc;
							objTnode.Nodes.Add(radTreeNode);
						}
					}
				}
			}
			catch (System.NullReferenceException ex)
			{
				// A missing Hashtable key yields null, so the ToString calls above throw. The
				// error is logged, and nodes added before the failure stay in the tree.
				DebugTrace.LogError("TSP341NHelper", "NullReferenceException Occured in FillTree :" + ex.Message);
				DebugTrace.LogError("TSP341NHelper", "Stack Trace :" + ex.StackTrace);
			}
		}

		internal static void MakeTree(ref Telerik.WinControls.UI.RadTreeView radTreeView, string rootName)
		{
			RadTreeNode radTreeNode = new RadTreeNode(objAlwaysView.LoadResString(rootName));
			string strFunc = string.Empty;
			DTMHelper.FillTree(radTreeNode, rootName, ref strFunc);
			radTreeNode.Tag = strFunc;
			radTreeView.Nodes.Add(radTreeNode);
		}
	}
}
