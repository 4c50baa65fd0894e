using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using Telerik.WinControls.UI;

namespace RENSATO
{
    /// <summary>
    /// ActiveX user control for the diagnosis overview: the health line with its categories and
    /// one entry per diagnosis value of the diagnosis configuration, each kept by a
    /// DiagNodeProperties.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IDtmActiveXControlEvents))]
    public sealed class Diagnosis : UserControl, IDtmActiveXControl, IView
    {
        #region"--- Declarations ---"

        private const string COMPONENT_NAME = "Diagnosis";

        private IFDTManagerCallback objFDTManagerRef;

        private IAppletItemManager objAppletItemManager;

        private IAlwaysView objAlwaysView;

        private DTGSVItems objSvItems;

        private readonly List<DiagNodeProperties> lstDiagNodes = new List<DiagNodeProperties>();

        private RadTreeView radTreeView1;

        #endregion"--- Declarations ---"

        /// <summary>
        /// Constructor: the tree fills the control.
        /// </summary>
        public Diagnosis()
        {
            radTreeView1 = new RadTreeView();
            radTreeView1.Dock = DockStyle.Fill;
            Controls.Add(radTreeView1);
        }

        #region"--- Tree ---"

        /// <summary>
        /// Builds the health line and its categories, then one entry per configuration entry
        /// under the category its Parent names, and registers each entry, which shows its
        /// current value.
        /// </summary>
        private void MakeTree()
        {
            RadTreeNode objHealth = AddNode(radTreeView1.Nodes, DiagTreeConstants.NODE_HEALTH, DiagTreeConstants.RES_HEALTH);
            AddNode(objHealth.Nodes, DiagTreeConstants.NODE_ELECTRONICS, DiagTreeConstants.RES_ELECTRONICS);
            AddNode(objHealth.Nodes, DiagTreeConstants.NODE_SENSORACTUARORS, DiagTreeConstants.RES_SENSORACTUATORS);
            AddNode(objHealth.Nodes, DiagTreeConstants.NODE_INSTALLATIONSTARTUP, DiagTreeConstants.RES_INSTALLATIONSTARTUP);
            AddNode(objHealth.Nodes, DiagTreeConstants.NODE_PROCESS, DiagTreeConstants.RES_PROCESS);
            AddNode(objHealth.Nodes, DiagTreeConstants.NODE_OPERATINGCONDITIONS, DiagTreeConstants.RES_OPERATINGCONDITIONS);
            AddNode(objHealth.Nodes, DiagTreeConstants.NODE_OTHERS, DiagTreeConstants.RES_OTHER);
            objHealth.Expand();

            XmlDocument objConfig = new XmlDocument();
            objConfig.Load(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), DiagConstants.XMLFILENAME));
            foreach (XmlNode objEntry in objConfig.DocumentElement.SelectNodes("Entry"))
            {
                DiagNodeProperties objDiagNode = new DiagNodeProperties(objEntry, objSvItems, objAlwaysView, DiagnosisControlType.Overview);
                RadTreeNode objParent = null;
                foreach (RadTreeNode objCategory in objHealth.Nodes)
                {
                    if (objCategory.Name == objDiagNode.ParentName)
                        objParent = objCategory;
                }
                if (objParent == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "No tree node " + objDiagNode.ParentName + " for " + objDiagNode.Name);
                    continue;
                }
                objDiagNode.DiagRadTreeNode = new RadTreeNode(objDiagNode.DisplayText);
                objDiagNode.DiagRadTreeNode.Name = objDiagNode.Name;
                objParent.Nodes.Add(objDiagNode.DiagRadTreeNode);
                objDiagNode.RadTreeNodeDataHandler += new RadTreeNodeData(objDiagNode_RadTreeNodeData);
                lstDiagNodes.Add(objDiagNode);
                if (!objDiagNode.Register())
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register the diagnosis entry " + objDiagNode.Name);
            }
        }

        /// <summary>
        /// Adds a node with its name and the text of its resource key.
        /// </summary>
        private RadTreeNode AddNode(RadTreeNodeCollection objNodes, string strName, string strResource)
        {
            RadTreeNode objNode = objNodes.Add(objAlwaysView.LoadResString(strResource));
            objNode.Name = strName;
            return objNode;
        }

        /// <summary>
        /// An entry shows a message: the health line is opened so the message can be seen.
        /// </summary>
        private void objDiagNode_RadTreeNodeData(RadTreeNode node, int value)
        {
            node.GetParentByDepth(0).Expand();
        }

        /// <summary>
        /// Unregisters the entries and the view's items.
        /// </summary>
        private void Cleanup()
        {
            foreach (DiagNodeProperties objDiagNode in lstDiagNodes)
            {
                objDiagNode.RadTreeNodeDataHandler -= new RadTreeNodeData(objDiagNode_RadTreeNodeData);
                objDiagNode.UnRegister();
            }
            if (objSvItems != null)
                objSvItems.Dispose();
        }

        #endregion"--- Tree ---"

        #region ###### DRAVEVIO.DTM500.Library.IView Implemented Members ######

        ViewResult IView.Destroy()
        {
            Cleanup();
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// Every entry whose value item changed rebuilds itself; the others return at once.
        /// </summary>
        ViewResult IView.NotifyChanged(Int32 lAppletItemHandle, bool bShadowValue, Int32 lStateInfo, Int32 lUserlong)
        {
            foreach (DiagNodeProperties objDiagNode in lstDiagNodes)
                objDiagNode.SetMessageNodesForOverview();
            return ViewResult.OK;
        }

        /// <summary>
        /// Takes the item manager and builds the tree.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(Int32 lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                objAppletItemManager = clsAppletItemManager;
                objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                MakeTree();
                return ViewResult.OK;
            }
            catch (Exception ex)
            {
                DebugTrace.LogError(COMPONENT_NAME, "The diagnosis tree was not built: " + ex.Message);
                return ViewResult.S_FALSE;
            }
        }

        #endregion

        #region ### Implementation of Resource class - Jigfdt.Fdt100.IDtmActiveXControl ###

        /// <summary>
        /// Registers the view, builds the tree through SetAppletItemManagRef and reads the
        /// diagnosis of the device.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            objFDTManagerRef = dtm as IFDTManagerCallback;
            if (objFDTManagerRef == null)
                return false;
            objAlwaysView = (IAlwaysView)objFDTManagerRef.FetchStartAlwaysView();
            IView objIView = this;
            if (!objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall))
            {
                DebugTrace.LogError(COMPONENT_NAME, "Returning since not registered");
                return false;
            }
            objAppletItemManager = objFDTManagerRef.FetchAppletItemmanager();
            if (objAppletItemManager.fncStartFormbyRef(ref objIView, "RENSATO.Diagnosis") != GeneralCodes.OK)
                return false;
            objAlwaysView.StartSequence("READ_DIAG_INFO", true);
            return true;
        }

        /// <summary>
        /// Releases the entries.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            Cleanup();
            return true;
        }

        #endregion
    }
}
