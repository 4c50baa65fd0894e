using System.Collections;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace RENSATO
{
	public sealed class DTMHelper
	{
		public static IAlwaysView objAlwaysView;

		public static DRAVEVIO.DTM500.Library.IDlg objDlg;

		public static DTGSVItems objSvItems;

		private DTMHelper()
		{
		}

		/// <summary>
		/// Recursively adds one child node per comma-separated section of strParam; sections that
		/// are themselves menus get their own subtree, with the menu's function name stored in the
		/// child's Tag.
		/// </summary>
		internal static void FillTree(RadTreeNode objTnode, string strParam, ref string sFunc)
		{
			try
			{
				System.Collections.Hashtable normalMenuData = new System.Collections.Hashtable();
				string empty = string.Empty;
				// A missing "Sections" or "FunctionName" entry throws NullReferenceException,
				// which is caught below, leaving objTnode partly filled and sFunc unchanged.
				normalMenuData = objSvItems.GetNormalMenuData(strParam);
				empty = normalMenuData["Sections"].ToString();
				sFunc = normalMenuData["FunctionName"].ToString();
				string[] array = empty.Trim().Split(new char[]
				{
					','
				});
				bool flag = !string.IsNullOrEmpty(sFunc.Trim());
				if (flag)
				{
					// Keeps only the text after the last dot, e.g. "A.B.Func" gives "Func"; a name
					// without a dot is kept whole.
					sFunc = sFunc.Substring(sFunc.LastIndexOf('.') + 1);
				}
				string[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					string strResourceStringName = array2[i];
					// Skips blank entries such as those from a trailing comma.
					bool flag2 = !string.IsNullOrEmpty(strResourceStringName.Trim());
					if (flag2)
					{
						// Leaf sections get a node with no Tag and no recursion.
						bool flag3 = !objSvItems.CheckForMenuItem(strResourceStringName);
						if (flag3)
						{
							RadTreeNode radTreeNode = new RadTreeNode();
							radTreeNode.Text = objAlwaysView.LoadResString(strResourceStringName);
							objTnode.Nodes.Add(radTreeNode);
						}
						else
						{
							RadTreeNode radTreeNode = new RadTreeNode(objAlwaysView.LoadResString(strResourceStringName));
							string text = string.Empty;
							DTMHelper.FillTree(radTreeNode, strResourceStringName, ref text);
							radTreeNode.Tag = text;
							objTnode.Nodes.Add(radTreeNode);
						}
					}
				}
			}
			catch (System.NullReferenceException ex)
			{
				DebugTrace.LogError("TSP341NHelper", "NullReferenceException Occured in FillTree :" + ex.Message);
				DebugTrace.LogError("TSP341NHelper", "Stack Trace :" + ex.StackTrace);
			}
		}

		/// <summary>
		/// Builds the root node before adding it to the view, so the view receives a complete tree.
		/// </summary>
		internal static void MakeTree(ref Telerik.WinControls.UI.RadTreeView radTreeView, string rootName)
		{
			RadTreeNode radTreeNode = new RadTreeNode(objAlwaysView.LoadResString(rootName));
			string empty = string.Empty;
			DTMHelper.FillTree(radTreeNode, rootName, ref empty);
			radTreeNode.Tag = empty;
			radTreeView.Nodes.Add(radTreeNode);
		}
	}
}
