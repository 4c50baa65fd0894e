/*
 * Hosts the Operate window, a WinForms user control embedded as an ActiveX view in an FDT frame
 * that shows live Observe values and a Trend chart for a HART device. IDtmActiveXControl.Init
 * fetches the FDT manager and the always-view, registers this control as a view, builds the
 * navigation tree, initialises the Observe page and, unless read-only mode is on, forces a read
 * sequence. SetAppletItemManagRef creates objSvItems, registers the device items and fills
 * objObserveObjects; MakeTree and observe1.Init use what it creates, so it has to run first.
 * NotifyChanged caches the PV/SV/TV/QV selections and sensor types, and sets blnReloadNeeded
 * whenever one changes. When the read sequence ends, or the always-view raises OnDoReload,
 * ReloadOperate rebuilds the observed objects and the trend filter while keeping the user's trend
 * settings. Resource lookups swap the generic DTM_TREND_* captions for selection-specific ones.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using Library = DRAVEVIO.DTM500.Library;

using System.Runtime.InteropServices;

namespace RENSATO
    {
    /// <summary>
    /// This is Applet File Class for Operate.
    /// This implements the core functionality for Operate Window.
    /// </summary>
    public sealed class Operate : UserControl, IDtmActiveXControl, DRAVEVIO.DTM500.Library.IView, IResource,DRAVEVIO.DTM500.Library.IContextHelp
        {
        #region Fields
        /// <summary>
        /// Component name passed to every trace and error log call in this class.
        /// </summary>
        private string strComponentName = "Operate";

        // To store the Return values from FetchAppletItemHandleValue and Put*Value*
        private Library.DTGSVItems objSvItems;
        /// <summary>
        /// Set in Init from the IDtm argument; audit trail events are forwarded only while it is
        /// not null, and Cleanup clears it.
        /// </summary>
        private Library.IFDTManagerCallback objFDTManagerRef = null;
        private Library.IDTMStartAlwaysCallback objDTMStartAlwaysCallback = null;
        /// <summary>
        /// Supplies localized strings, icons, culture, HART revision and read-only mode. Init sets
        /// it, and most methods dereference it without a check, so they assume Init has already
        /// run.
        /// </summary>
        private IAlwaysView objAlwaysView;
        // Sequence Manager
        private Library.DTGSequenceManager objSequenceManager;
        /// <summary>
        /// Read sequence registered in Init; it stays null in HART read-only mode because no
        /// sequence is started then.
        /// </summary>
        private Library.DTGSequence objSeqOperate;
        private Library.IAppletItemManager objAppletItemManager;
        //DlgHelp
        private Library.IDlg objDlg;
        private Library.IDlgHelp objHelp = null;
        /// <summary>
        /// Handle for the FDT invoke-id item. It stays -1 until SetAppletItemManagRef registers at
        /// that item, and AboutToolStripMenuItem_Click writes through it.
        /// </summary>
        private int intFDTInvokeIdHdl = -1;
        /// <summary>
        /// Handle for the FDT operation item, obtained in SetAppletItemManagRef; -1 until then.
        /// </summary>
        private int intFDTOperationHdl = -1;
        /// <summary>
        /// Handle for the FDT ActiveX view-name item, obtained in SetAppletItemManagRef; -1 until
        /// then.
        /// </summary>
        private int intFDTActiveXViewNameHdl = -1;
        private string strInvokeID;
        /// <summary>
        /// Starts as a detached node, so the first font reset in SelectNode or NodeMouseUp lands on
        /// a harmless node instead of null.
        /// </summary>
        private Telerik.WinControls.UI.RadTreeNode radLastSelectedNode = new RadTreeNode();
        /// <summary>
        /// Makes Cleanup run its main body only once; it is set only after every unsubscribe and
        /// release step has succeeded.
        /// </summary>
        private bool blnDisposed = false;
        /// <summary>
        /// Mirrors the &amp;&amp;private&amp;&amp;Connect item; MakeTree and SetAppletItemManagRef
        /// call Connect only while it is false.
        /// </summary>
        private bool blnConnected;
        /// <summary>
        /// Starts true so the first OnDoReload or finished read sequence triggers a reload;
        /// NotifyChanged sets it again whenever a sensor type or value selection changes.
        /// </summary>
        private bool blnReloadNeeded = true;
        //To create object for the classDTGDebuggerHelper
        Library.DTGDebuggerHelper objDTGDebuggerHelper = Library.DTGDebuggerHelper.GetInstance;
        #region ReadObserveData
        /// <summary>
        /// Culture built from the always-view country code; it parses item values in NotifyChanged
        /// and LoadObserveObjects and chooses the help ID table.
        /// </summary>
        CultureInfo objCurrentCulture;
        /// <summary>
        /// Set when the read sequence reaches PARSED and cleared when it returns to NONE, so
        /// objSeqOperate_SequenceStateChanged can tell that a read has finished.
        /// </summary>
        private bool blnReadActive = false;
        /// <summary>
        /// Once set, it stops objSeqOperate_SequenceStateChanged from refreshing again; nothing in
        /// this class clears it.
        /// </summary>
        private bool blnAdjustActive = false;
        /// <summary>
        /// Holds this control as an IView so Init can pass it by reference to
        /// InvokeSVAppletRegisterView and fncStartFormbyRef.
        /// </summary>
        private IView objIView;
        /// <summary>
        /// Last sequence found by name in NotifyChanged's default branch;
        /// objSeqOperate_SequenceStateChanged marks it COMPLETED.
        /// </summary>
        private Library.DTGSequence objOperateSquence;
        #endregion
        /// <summary>
        /// Last CFG_PV_SELECT value; -1 means none received yet, and GetVariablelabel returns null
        /// for -1.
        /// </summary>
        private double dblPV = -1;
        private double dblSV = -1;
        private double dblTV = -1;
        private double dblQV = -1;
        /// <summary>
        /// True while the Observe page is shown, false while Trend is shown; it drives the heading,
        /// the status group and the help ID.
        /// </summary>
        private bool blnObserve;
        /// <summary>
        /// Set the first time NotifyChanged sees a new PV selection, or always in read-only mode;
        /// only then are DTM_TREND_PV captions replaced.
        /// </summary>
        private bool blnPVchanged;
        private bool blnSVchanged;
        private bool blnTVchanged;
        private bool blnQVchanged;
        /// <summary>
        /// Semicolon-separated list of one-based OverallObjects positions; LoadObserveObjects
        /// rebuilds it and writes it to TREND_FILTER.
        /// </summary>
        private string strTrend = string.Empty;
        /// <summary>
        /// Measurement type of sensor 1 derived from SENSORTYPE1; AssignNewRanges uses it to choose
        /// between the two electrical-input objects.
        /// </summary>
        private Constants.EnumMeasurementType enmMeasType1;
        private Constants.EnumMeasurementType enmMeasType2;
        /// <summary>
        /// Five-slot array handed to observe1.Init, filled by LoadObserveObjects with the non-empty
        /// entries of tempobserveObjects in order.
        /// </summary>
        private ObserveObject_struct[] objObserveObjects;
        /// <summary>
        /// Taken from the always-view in Init; when true no read sequence is started and
        /// LoadObserveObjects reads the selections directly.
        /// </summary>
        private bool blnHARTReadOnlyModeEnabled;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of the class Operate
        /// </summary>
        public Operate()
            {
            // Must run before the subscriptions below, because it creates dtgHeaderBar1 and the
            // other controls they reference.
            InitializeComponent();
            //Handling singleClick event
            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new System.EventHandler(IdentficationToolStripMenuItem_Click);
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Click += new System.EventHandler(NavigationToolStripMenuItem_Click);
            // Both menu items start checked, matching the designer's CheckNavigationButton and
            // CheckIdentificationButton set to true.
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            this.dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new System.EventHandler(ToolBarToolStripMenuItem_Click);
            this.dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new System.EventHandler(this.HelpDTMToolStripMenuItem_Click);
            this.dtgHeaderBar1.HelpButtonClick += new System.EventHandler(this.HelpDTMToolStripMenuItem_Click);
            // Database, file, settings and options entries are hidden, so the header offers only
            // help, print, close, about and the show/hide toggles.
            dtgHeaderBar1.EnableButtonOptions = false;
            dtgHeaderBar1.VisibleButtonOptions = false;
            dtgHeaderBar1.PrintButtonClick += new System.EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.PrintToolStripMenuItem.Click += new EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler(CloseToolStripMenuItem_Click);
            dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            // The tree panel stays collapsed until MakeTree finds menu children and opens it.
            this.splitContainer1.Panel1Collapsed = true;//Hiding Tree in the Beginning
            dtgHeaderBar1.AboutToolStripMenuItem.Click +=new EventHandler(AboutToolStripMenuItem_Click);

            // objHelp serves both the help buttons (through ShowHelp) and F1 (through
            // onHelpRequested).
            objHelp = new DlgHelp();
            HelpRequested += new HelpEventHandler(onHelpRequested);

            }
        #endregion
        #region Private Function
        /// <summary>
        /// To show the about page with the current version information.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param> 
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
            {
           // Writes three private FDT items to ask the frame to open the About view: first the
           // stored invoke id, then the view class name, then the operation name. A failed write
           // only raises an error message, and the remaining writes still run.
           GeneralCodes eRetVal= objAppletItemManager.fncPutStringValue(intFDTInvokeIdHdl, strInvokeID);
           if (eRetVal != GeneralCodes.DD_ACCESS_NO_ERROR)
               // Debug error msg
               objDlg.DTGErrorMsg(this.Name, SeverityLevel.dtgCriticalReject, "Updating AppletItems in ActiveX - intFDTInvokeIdHdl FAILED");
           eRetVal = objAppletItemManager.fncPutStringValue(intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
           if(eRetVal!=GeneralCodes.DD_ACCESS_NO_ERROR)
               // Debug error msg
           objDlg.DTGErrorMsg(this.Name, SeverityLevel.dtgCriticalReject, "Updating AppletItems in ActiveX - intFDTActiveXViewNameHdl FAILED");
            eRetVal = objAppletItemManager.fncPutStringValue(intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");
            if(eRetVal!=GeneralCodes.DD_ACCESS_NO_ERROR)
               // Debug error msg
            objDlg.DTGErrorMsg(this.Name, SeverityLevel.dtgCriticalReject, "Updating AppletItems in ActiveX - intFDTOperationHdl FAILED");
            }
        /// <summary>
        /// It used to close the current Operate window.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param> 
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
            {
            // Unsaved edits are discarded before the frame is asked to close the ActiveX view with
            // the invoke id stored in Init.
            dtgCtrlItemHandler1.DiscardDataChanges();
            objSvItems.CloseActivex(strInvokeID);
            }
        /// <summary>
        /// Handles print button click
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param> 
        private void dtgHeaderBar1_PrintButtonClick(object sender, EventArgs e)
            {
            // The print view is shown only after the applet item manager accepts its registration;
            // otherwise the click does nothing.
            GeneralCodes status = GeneralCodes.DD_DEVICE_UNEXPECTED_ERROR;
            IView DTMPrintView = new DTMPrintView();
            status = objAppletItemManager.fncRegisterView(DTMPrintView);
            if (status == GeneralCodes.DD_ACCESS_NO_ERROR)
                DTMPrintView.Show();
            }
        /// <summary>
        /// Used for Register the Operate window.
        /// </summary>
        ///  <param name="type">To check the documnet type.</param>
        [ComRegisterFunction]
        [ComVisible(false)]
        private static void RegisterFunction(Type type)
            {
            // COM registration hook that adds the ActiveX keys under the class's CLSID in
            // HKEY_CLASSES_ROOT, which must already exist.
            try
                {
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + type.GUID.ToString("B"), true);
                key.CreateSubKey("Control");
                // Adds this fixed category GUID under Implemented Categories.
                key.CreateSubKey(@"Implemented Categories\" + "{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                key.CreateSubKey("MiscStatus").SetValue("", "131457");
                // Points the TypeLib key at the type library GUID of this assembly.
                key.CreateSubKey("TypeLib").SetValue("", Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
                Version version = type.Assembly.GetName().Version;
                key.CreateSubKey("Version").SetValue("",
                    version.Major.ToString(invariant) + "." + version.Minor.ToString(invariant));
                key.Close();
                }
            catch(System.Security.SecurityException) 
                {
                }
            }
        /// <summary>
        /// Used for Unregister the Operate window.
        /// </summary>
        ///  <param name="type">To check the documnet type.</param>
        [ComUnregisterFunction]
        [ComVisible(false)]
        private static void Unregisterfunction(Type type)
            {
            try
                {
                // Deletes the whole CLSID subtree. ArgumentException, thrown when the key does not
                // exist, is swallowed, so unregistering twice causes no error.
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + type.GUID.ToString("B"));
                }
            catch(System.Security.SecurityException) { }
            catch(System.ArgumentException) { }
            }

        /// <summary>
        /// To retrieve Observe, Trend after getting data from TreeView.
        /// </summary>
        /// <returns></returns>
        private void FillTree()
            {
            // Builds a root node named by the menu caption with one child per section, all
            // localized through LoadResString.
            DTGMenu objMenu = objAlwaysView.GetMenu("Operate");
 
            string[] strSecs = objMenu.Sections;

            // With no sections the tree is left untouched.
            if(strSecs == null ||
                strSecs.Length == 0)
                {
                return;
                }

            string rootCaption = objAlwaysView.LoadResString(objMenu.Caption);

            RadTreeNode radRootNode = new RadTreeNode(rootCaption);
            for(int intCount = 0; intCount < strSecs.Length; intCount++)
                {
                radRootNode.Nodes.Add(objAlwaysView.LoadResString(strSecs[intCount]));
                }
            this.radTreeView1.Nodes.Add(radRootNode);
            this.radTreeView1.ExpandAll();
            }
       
        /// <summary>
        /// To Hide and Show Header bar.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param>  
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
            {
            ShowHeaderBar();
            }

        /// <summary>
        /// To Hide and Show device informations.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param> 
        void IdentficationToolStripMenuItem_Click(object sender, EventArgs e)
            {

            // Copies the menu item's check state to the header button, then reapplies the header
            // layout.
            if(dtgHeaderBar1.IdentficationToolStripMenuItem.Checked)
                {
                dtgHeaderBar1.CheckIdentificationButton = true;
                }
            else
                {
                dtgHeaderBar1.CheckIdentificationButton = false;
                }
            ShowHeaderBar();
            }
        /// <summary>
        /// To Show heaer bar.
        /// </summary>
        private void ShowHeaderBar()
            {
          
            // Maps the toolbar and identification check states to one header bar property. Both
            // checked clears ShowMenuAndIdent, toolbar only sets ShowMenuAndTool, neither sets
            // ShowOnlyMenuBar, identification only sets ShowMenuAndIdent. An Indeterminate state
            // matches no branch and changes nothing.
            if(((dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) &&
                (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)))
                dtgHeaderBar1.ShowMenuAndIdent = false;
            else if((dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) &&
                   (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
                dtgHeaderBar1.ShowMenuAndTool = true;
            else if((dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) &&
                  (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
                dtgHeaderBar1.ShowOnlyMenuBar = true;
            else if((dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) &&
                     (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
                dtgHeaderBar1.ShowMenuAndIdent = true;
            }

        /// <summary>
        /// To change the state of device information by using arrow button.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param> 
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
            {
            // Reverse direction of IdentficationToolStripMenuItem_Click: the header button's state
            // is copied onto the menu item before the layout is reapplied.
            if(dtgHeaderBar1.CheckIdentificationButton)
                {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
                }
            else
                {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
                }
            ShowHeaderBar();
            }
        /// <summary>
        /// To get searches help items on selecting Help option.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param> 
        private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
            {
            ShowHelp();
            }
        /// <summary>
        /// To check the navigation show/visiblestate.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param> 
        private void NavigationToolStripMenuItem_Click(object sender, System.EventArgs e)
            {
            // Keeps the header's navigation button in step with the menu item and collapses or
            // expands the tree panel to match.
            if(dtgHeaderBar1.NavigationToolStripMenuItem.Checked)
                {
                dtgHeaderBar1.CheckNavigationButton = true;
                ShowNavigation(true);
                }
            else
                {
                dtgHeaderBar1.CheckNavigationButton = false;
                ShowNavigation(false);
                }
            }
        /// <summary>
        /// To handle Help DTM event.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param> 
        private void HelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
            {
            ShowHelp();
            }

        /// <summary>
        /// To clean up all the objects.
        /// </summary>

        private void Cleanup()
            {
            try
                {
                // Repeat calls return here, but the finally block below still runs each time.
                if(blnDisposed)
                    return;

                // Removing a new delegate works because delegates compare equal by target and
                // method, so this detaches the handlers RegisterEvent added.
                objAlwaysView.OnCultureChanged -= new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
                objAlwaysView.OnDoReload -= new EventHandler<EventArgs>(objAlwaysView_OnDoReload);
                // The item handler is unregistered from the applet item manager before the
                // references are dropped.
                if(dtgCtrlItemHandler1 != null)
                    dtgCtrlItemHandler1.UnRegister();
                objFDTManagerRef = null;
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                blnDisposed = true;
                objAppletItemManager = null;
                objDlg = null;
                }
            catch(NullReferenceException ex)
                {
                // If objAlwaysView is already null, the exception lands here, blnDisposed stays
                // false and the later fields are not cleared, but the finally block still releases
                // objSvItems.
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.Error, ex.Message + ex.StackTrace);
                }
            finally
                {
                // Always unregisters this view and disposes objSvItems when present, whether or
                // not the try block completed.
                if(objSvItems != null)
                    {
                    objSvItems.AppletItemManager.fncUnRegisterView(this);
                    objSvItems.Dispose();
                    objSvItems = null;
                    }
                }
            }

        /// <summary>
        /// Show and hide Navigation.
        /// </summary>
        /// <param name="show">It accepts show and hide property</param>
        private void ShowNavigation(bool show)
            {
            // Collapsing Panel1 hides the navigation tree and gives its space to the page panel.
            if(!show)
                {
                this.splitContainer1.Panel1Collapsed = true;
                }
            else
                {
                this.splitContainer1.Panel1Collapsed = false;
                }
            }

        /// <summary>
        /// To mouse up on tree view control.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter RadTreeViewMouseEventArgs</param> 
        private void radTreeView1_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
            {
            // Nodes are recognized by their localized text, so every node text must come from
            // LoadResString in the current culture.
            try
                {
                // Open the selected node if it is Observe
                if(e.Node.Text == objAlwaysView.LoadResString("DTM_OBSERVE"))
                    {
                    ShowObserve();
                    }

                // Open the selected node if it is Trend
                if(e.Node.Text == objAlwaysView.LoadResString("DTM_TREND"))
                    {
                    ShowTrend();
                    }

                // Change the last selected node back to normal
                if(radLastSelectedNode != null)
                    {
                    // The root Operate node keeps its bold font; any other click resets the
                    // previously bold node.
                    if(e.Node.Text != objAlwaysView.LoadResString("DTM_OPERATE"))
                        {
                        radLastSelectedNode.Font = new Font(this.Font, FontStyle.Regular);
                        }

                    }
                #region Node Selection
                // For a child of the Observe or Trend node, the parent page is shown and the
                // parent is bolded instead of the clicked child.
                if(e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                    {
                    if(e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_OBSERVE"))
                        {
                        ShowObserve();
                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new Font(this.Font, FontStyle.Bold);
                        radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1); //Set to dirty node to Parent node (TemplateSetup)
                        }
                    else if(e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_TREND"))
                        {
                        ShowTrend();
                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new Font(this.Font, FontStyle.Bold);
                        radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1); //Set to dirty node to Parent node (TemplateSetup)
                        }
                    }
                // Change the selected node's font to DTM_BOLD
                if(e.Node.Text != objAlwaysView.LoadResString("DTM_OPERATE") && e.Node.GetParentByDepth(e.Node.Level - 1).Text != objAlwaysView.LoadResString("DTM_OBSERVE") && e.Node.GetParentByDepth(e.Node.Level - 1).Text != objAlwaysView.LoadResString("DTM_TREND"))
                    {
                    e.Node.Font = new Font(this.Font, FontStyle.Bold);
                    radLastSelectedNode = e.Node; //Set to dirty node
                    }
                if(e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                    {
                    if(e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_OBSERVE") || e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_TREND"))
                        {
                        // Children of Observe and Trend always stay regular, because their parent
                        // carries the bold mark.
                        e.Node.Font = new Font(this.Font, FontStyle.Regular);
                        }
                    }
                #endregion
                // Forces the tree to re-layout so the font changes appear.
                this.radTreeView1.InvalidateLayout();
                }
            catch(NullReferenceException ex)
                {
                // Any NullReferenceException while handling the click, for example from a missing
                // parent node, shows the fatal error and closes the view.
                CloseOnError(ex);
                }
            }
        /// <summary>
        /// To select node.
        /// </summary>
        ///  <param name="strCtrlName">It denotes the control</param>
        private void SelectNode(string strCtrlName)
            {
            // Searches only the direct children of the first root node and bolds the first one
            // whose text equals the localized string.
            foreach(RadTreeNode node in radTreeView1.Nodes[0].Nodes)
                {
                if(node.Text == objAlwaysView.LoadResString(strCtrlName))
                    {
                    radLastSelectedNode.Font = new Font(this.Font, FontStyle.Regular);
                    node.Font = new Font(this.Font, FontStyle.Bold);
                    radLastSelectedNode = node;
                    node.Selected = true;
                    radTreeView1.Invalidate(true);
                    break;
                    }
                }
            }

    /// <summary>
    /// Show Observe page.
    /// </summary>
        private void ShowObserve()
            {
            // The status group is shown only for HART revision 7, the only revision for which
            // SetAppletItemManagRef registers the value status items.
            observe1.Visible = true;
            dtgTrend1.Visible = false;
            if(objAlwaysView.HARTRevision == 7)
                this.groupBox1.Visible = true;
            else
                this.groupBox1.Visible = false;
           dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_OPERATE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString("DTM_OBSERVE");
           // blnObserve chooses between the Observe and Trend help topics in ContextHelpID and
           // the heading that RefreshStrings rebuilds.
           blnObserve = true;
           observe1.Focus();
            }
    /// <summary>
    /// Show Trend page.
    /// </summary>
        private void ShowTrend()
            {
            // Trend never shows the status group, whatever the revision.
            dtgTrend1.Visible = true;
            observe1.Visible = false;
            this.groupBox1.Visible = false;
            dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_OPERATE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString("DTM_TREND");
            blnObserve = false;          
            dtgTrend1.Focus();
            }

        /// <summary>
        /// To Cancel the operation on some error.
        /// </summary>
        /// <param name="ex">It denotes the object</param>
        /// <param name="messageID">It tells the message id</param>
        void CloseOnError(NullReferenceException ex, string messageID)
            {
            // Reports the given message under the Observe title, then closes the view through the
            // Cancel handler, which discards changes first.
            objDlg.DTGErrorMsg(this.objAlwaysView.LoadResString("DTM_OBSERVE"), SeverityLevel.dtgRejectCancel, this.objAlwaysView.LoadResString(messageID));
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.Error, ex.Message + ex.StackTrace);
            }

        /// <summary>
        /// To cancel the operation on exception.
        /// </summary>
        /// <param name="ex">It denotes the object</param>
        void CloseOnError(NullReferenceException ex)
            {
            // Before SetAppletItemManagRef there is no dialog to show and nothing to close.
            if(objDlg != null)
                objDlg.DTGErrorMsg(this.objAlwaysView.LoadResString("DTM_OBSERVE"), SeverityLevel.dtgRejectCancel, this.objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            // The Cancel handler calls CloseActivex on objSvItems, so the close is skipped when it
            // has not been created.
            if(objSvItems != null)
                dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.Error, ex.Message + ex.StackTrace);
            }

        /// <summary>
        /// To show contenxt help when the help button is pressed.
        /// </summary>
        private void ShowHelp()
            {
            // The help file name comes from objSvItems and is resolved against the installation
            // root only to check that it exists. objHelp then receives the bare name and the
            // numeric country code.
            string strHelpFileName = objSvItems.FetchHelpFileName();
            if(strHelpFileName.Length == 0)
                {
                DebugTrace.LogError(strComponentName, "No Help file specified");
                // If no Help filename was passed to HH then exit
                // Function
                return;
                }
            string strHelpFile = objDlg.GetInstallationRoot + strHelpFileName;
            if(!File.Exists(strHelpFile))
                {
                DebugTrace.LogError(strComponentName, "Help File " + strHelpFileName + " Doesn't Exist");
                // If no Help file was found then exit Function
                return;
                }
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), strHelpFileName);
            }

        /// <summary>
        /// To refresh the strings.
        /// </summary>
        private void RefreshStrings()
            {
            // Recomputes every visible caption after a culture change, using blnObserve for the
            // heading and the cached selections for the four status labels.
            string strHeading;
            // blnObserve tells the page shown, whatever the language was when it opened.
            if (!blnObserve)
                strHeading = objAlwaysView.LoadResString("DTM_OPERATE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString("DTM_TREND");
            else
                strHeading = objAlwaysView.LoadResString("DTM_OPERATE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString("DTM_OBSERVE");
            dtglblWindowName.Text = strHeading;
            if (objAlwaysView.HARTRevision == 7 && blnObserve)
                this.groupBox1.Visible = true;
            else
                this.groupBox1.Visible = false;
            this.groupBox1.Text = objAlwaysView.LoadResString("DTM_OBSERVE_VALUE_STATUS");
             // Each label key comes from the cached selection truncated to an int. For example,
             // dblPV = 2 gives "DTM_PV_DIFF_SENSOR1-SENSOR2". A selection still at -1 gives a null
             // key.
             this.dtgLabelTextUnit1.Text =
                objAlwaysView.LoadResString(GetVariablelabel((int)dblPV,"PV"));

            this.dtgLabelTextUnit2.Text =
                objAlwaysView.LoadResString(GetVariablelabel((int)dblSV, "SV"));

            this.dtgLabelTextUnit3.Text =
                objAlwaysView.LoadResString(GetVariablelabel((int)dblTV, "TV"));

            this.dtgLabelTextUnit4.Text =
                objAlwaysView.LoadResString(GetVariablelabel((int)dblQV, "QV"));
            }
        /// <summary>
        /// To build the Observe,Trending window as tree.
        /// </summary>
        private void MakeTree()
            {
            // DTMHelper fills the tree from the "Operate" menu. It relies on the static references
            // Init assigned just before this call.
            DTMHelper.MakeTree(ref radTreeView1, "Operate");

            // The navigation button is enabled again below only if the root has children.
            dtgHeaderBar1.EnableNavigationButton = false;

            // An empty tree stops here, before any Nodes[0] access.
            if(radTreeView1.Nodes.Count == 0)
                return;

            if(radTreeView1.Nodes[0].Nodes.Count > 0)
                {
                radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                // Selects the first child and opens the tree panel; identification is turned off
                // to give the page more room.
                radTreeView1.Nodes[0].Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = true;
                dtgHeaderBar1.CheckIdentificationButton = false;
                this.splitContainer1.Panel1Collapsed = false;

                radTreeView1.ExpandAll();
                }

            // Get the initial text
            radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("DTM_OPERATE");
            
            // Set the text to the buttons

            RefreshStrings();

            // Make service call to SVAPI Connect Item
            if(!blnConnected)
                objSvItems.Connect("");

            // Displays Observe Window
            ShowObserve();
            // Observe is the start page, and SelectNode bolds its tree node to match.
            SelectNode("DTM_OBSERVE");

            }

        /// <summary>
        /// Subscribes to culture and reload notifications from the always-view; Cleanup removes the
        /// same two handlers.
        /// </summary>
        private void RegisterEvent()
            {
            //To subscribe the OnCultureChanged related action listner
            objAlwaysView.OnCultureChanged += new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
            objAlwaysView.OnDoReload += new EventHandler<EventArgs>(objAlwaysView_OnDoReload);

          
            }


        /// <summary>
        /// To subscribe the OnDoReload related action listner.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param>
        private void objAlwaysView_OnDoReload(object sender, EventArgs e)
            {
            // The flag is cleared before reloading, so further reload events do nothing until
            // NotifyChanged or a finished sequence sets it again.
            if(blnReloadNeeded)
                {
                blnReloadNeeded = false;
                // ReloadOperate touches controls, so it is marshalled to the UI thread; EndInvoke
                // blocks the notifying thread until the reload has finished.
                if(this.InvokeRequired)
                    {
                    System.Windows.Forms.MethodInvoker d = () =>
                        {
                        ReloadOperate();
                        };

                    IAsyncResult res = this.BeginInvoke(d);
                    this.EndInvoke(res);
                    }
                else
                    {
                    ReloadOperate();
                    }
                }
            }

        
        /// <summary>
        /// To subscribe the OnCultureChanged related action listner.
        /// </summary>
        ///  <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter CultureArgs</param>
        private void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
            {
            // The culture from the event replaces objCurrentCulture, which also changes number
            // parsing and the help ID table.
            objCurrentCulture = new CultureInfo(e.CountryCode());
            // Get the initial strings
            RefreshStrings();
            }
        #endregion
        #region IView Members

        /// <summary>
        /// To Destroy the window.
        /// </summary>
        /// <returns>The ViewResult value</returns>
        DRAVEVIO.DTM500.Library.ViewResult Library.IView.Destroy()
            {
            // Disposes objSvItems but leaves the field set; the view reports success either way.
            if(objSvItems != null)
                objSvItems.Dispose();
            return ViewResult.VIEW_RESULT_NOERROR;
            }

        /// <summary>
        /// To Hide the window.
        /// </summary>
        /// <returns>The ViewResult value</returns>
        DRAVEVIO.DTM500.Library.ViewResult Library.IView.Hide()
            {
            return ViewResult.VIEW_RESULT_NOERROR;
            }

        /// <summary>
        /// It notifies on changes made in Viewmanager or Apple Item Handle Manager.
        /// </summary>
        /// <param name="lAppletItemHandle">It denotes the applet item handle</param>
        /// <param name="bShadowValue">It returns the current shadow value</param>
        /// <param name="lStateInfo">It denotes the current state</param>
        /// <param name="lUserlong">It denotes The parameter is an extra parameter, it has actually no use within the DTM context.</param>
        /// <returns>The ViewResult value</returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
            {
            try
                {
                #region Get changed applet item
                // Resolves the changed handle to its item; unknown handles and unnamed items are
                // ignored with a success result.
                DTGSVItem item = objSvItems.GetItemByHandle(lAppletItemHandle);
                object returnval = objSvItems.GetItemCurrentValue(item);
                if (item == null || item.ItemName == null)
                    return ViewResult.VIEW_RESULT_NOERROR;

                // The connection state enables or disables the whole control and is cached for
                // later Connect checks.
                if (item.ItemName == "&&private&&Connect")
                    {
                    blnConnected = System.Convert.ToBoolean(returnval, objCurrentCulture);

                    if (blnConnected)
                        {
                        this.Enabled = true;
                        }
                    else
                        {
                        this.Enabled = false;
                        }
                    }
                #endregion
                #region Analysing changed applet items to decide update the the applet items
                switch (item.ItemName)
                    {
                    // A true value on either release item closes the ActiveX view.
                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        bool blnRelease = Convert.ToBoolean(returnval, objCurrentCulture);
                        if (blnRelease)
                            objSvItems.CloseActivex(strInvokeID);
                        break;
                    // A new sensor-1 type only marks a reload when it changes the measurement
                    // class. For example, 129 (RTD) to 245 (TC) sets blnReloadNeeded, but 129 to
                    // 130 does not.
                    case "SENSORTYPE1":
                        double Sensor1 = Convert.ToDouble(objSvItems.GetItemCurrentValue("SENSORTYPE1", true), objCurrentCulture.NumberFormat);
                        Constants.EnumMeasurementType MeasTypeNew1 = fncGetMeasurementType(Sensor1);
                        if (MeasTypeNew1 != enmMeasType1)
                            {
                            enmMeasType1 = MeasTypeNew1;
                            blnReloadNeeded = true;
                            }
                        break;
                    case "SENSORTYPE2":
                        double Sensor2 = Convert.ToDouble(objSvItems.GetItemCurrentValue("SENSORTYPE2", true), objCurrentCulture.NumberFormat);
                        Constants.EnumMeasurementType MeasTypeNew2 = fncGetMeasurementType(Sensor2);
                        if (MeasTypeNew2 != enmMeasType2)
                            {
                            enmMeasType2 = MeasTypeNew2;
                            blnReloadNeeded = true;
                            }
                        break;
                    case "CFG_PV_SELECT":

                        // Configuration-select notifications are acted on only when the Shadow
                        // bit of lStateInfo is clear; with the bit set, the cached selection, the
                        // labels and the reload flag all stay as they were.
                        if ((lStateInfo & (int)StateMask.Shadow) == 0)// Write Sequence
                            {
                            // Example: a cached dblPV of -1 and a new value of 1 store 1, set both
                            // changed flags, push the label key "DTM_PV_SENSOR2" to the
                            // always-view and request a reload.
                            double pv = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_PV_SELECT", true), objCurrentCulture.NumberFormat);
                            if (pv != dblPV)
                                {
                                dblPV = pv;
                                this.blnPVchanged = true;
                                objAlwaysView.IsPVchanged = true;
                                objAlwaysView.SetPVlabel(GetVariablelabel((int)this.dblPV, "PV"));
                                blnReloadNeeded = true;
                                }
                            }
                        break;
                    case "CFG_SV_SELECT":

                        // Same rule as CFG_PV_SELECT, applied to the secondary selection and its
                        // label.
                        if((lStateInfo & (int)StateMask.Shadow) == 0)// Write Sequence
                            {
                             double sv = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_SV_SELECT", true), objCurrentCulture.NumberFormat);
                             if(sv!=dblSV)
                                 {
                                 dblSV = sv;
                                 this.blnSVchanged = true;
                                 objAlwaysView.IsSVchanged = true;
                                 objAlwaysView.SetSVlabel(GetVariablelabel((int)this.dblSV,"SV"));
                                 blnReloadNeeded = true;
                                 }
                            }
                        break;

                    case "CFG_TV_SELECT":
                        // Same rule for the tertiary selection.
                        if((lStateInfo & (int)StateMask.Shadow) == 0)// Write Sequence
                            {
                             double tv = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_TV_SELECT", true), objCurrentCulture.NumberFormat);
                             if(tv!=dblTV)
                                 {
                                 dblTV = tv;
                                 this.blnTVchanged = true;
                                 objAlwaysView.IsTVchanged = true;
                                 objAlwaysView.SetTVlabel(GetVariablelabel((int)this.dblTV,"TV"));
                                 blnReloadNeeded = true;
                                 }
                            }  
                        break;

                    case "CFG_QV_SELECT":

                        // Same rule for the quaternary selection.
                        if((lStateInfo & (int)StateMask.Shadow) == 0)// Write Sequence
                            {
                             double qv = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_QV_SELECT", true), objCurrentCulture.NumberFormat);
                             if(qv!=dblQV)
                                 {
                                 dblQV = qv;
                                 this.blnQVchanged = true;
                                 objAlwaysView.IsQVchanged = true;
                                 objAlwaysView.SetQVlabel(GetVariablelabel((int)this.dblQV,"QV"));
                                 blnReloadNeeded = true;
                                 }
                            }  
                        break;
                    case "PrimaryValueStatus_Read":
                        // Only the top two bits of the raw status are examined. A masked value of
                        // 0xC0 writes 0x03 to the display item, while 0x00, 0x40 or 0x80 write
                        // 0x00. For example, 0xD5 gives 0x03 and 0x45 gives 0x00.
                        int intValueStatus1 = Convert.ToInt32(objSvItems.GetItemCurrentValue("PrimaryValueStatus_Read"));
                        if ((intValueStatus1 & 0xC0) == 0xC0)
                            {
                            objSvItems.PutItemValue("PrimaryValueStatus", 0x03);
                            }
                        else
                            {
                            if((intValueStatus1 & 0xC0) == 0x00 ||
                                (intValueStatus1 & 0xC0) == 0x40 ||
                                (intValueStatus1 & 0xC0) == 0x80)
                                {
                                objSvItems.PutItemValue("PrimaryValueStatus", 0x00);
                                }
                            else
                                {
                                objSvItems.PutItemValue("PrimaryValueStatus", 0xFF);
                                }
                            }
                        break;
                    case "SecondaryValueStatus_Read":
                        // Same bit test as the primary status, written to SecondaryValueStatus.
                        int intValueStatus2 = Convert.ToInt32(objSvItems.GetItemCurrentValue("SecondaryValueStatus_Read"));
                        if ((intValueStatus2 & 0xC0) == 0xC0)
                            {
                            objSvItems.PutItemValue("SecondaryValueStatus", 0x03);
                            }
                        else
                            {
                            if ((intValueStatus2 & 0xC0) == 0x00 ||
                                (intValueStatus2 & 0xC0) == 0x40 ||
                                (intValueStatus2 & 0xC0) == 0x80)
                                {
                                objSvItems.PutItemValue("SecondaryValueStatus", 0x00);
                                }
                            else
                                {
                                objSvItems.PutItemValue("SecondaryValueStatus", 0xFF);
                                }
                            }
                        break;
                    case "TeritiaryValueStatus_Read":
                        // Same bit test, written to TeritiaryValueStatus.
                        int intValueStatus3 = Convert.ToInt32(objSvItems.GetItemCurrentValue("TeritiaryValueStatus_Read"));
                        if ((intValueStatus3 & 0xC0) == 0xC0)
                            {
                            objSvItems.PutItemValue("TeritiaryValueStatus", 0x03);
                            }
                        else
                            {
                            if ((intValueStatus3 & 0xC0) == 0x00 ||
                                (intValueStatus3 & 0xC0) == 0x40 ||
                                (intValueStatus3 & 0xC0) == 0x80)
                                {
                                objSvItems.PutItemValue("TeritiaryValueStatus", 0x00);
                                }
                            else
                                {
                                objSvItems.PutItemValue("TeritiaryValueStatus", 0xFF);
                                }
                            }
                        break;
                    case "QuaternaryValueStatus_Read":
                        // Same bit test, written to QuaternaryValueStatus.
                        int intValueStatus = Convert.ToInt32(objSvItems.GetItemCurrentValue("QuaternaryValueStatus_Read"));
                        if ((intValueStatus & 0xC0) == 0xC0)
                            {
                            objSvItems.PutItemValue("QuaternaryValueStatus", 0x03);
                            }
                        else
                            {
                            if ((intValueStatus & 0xC0) == 0x00 ||
                                (intValueStatus & 0xC0) == 0x40 ||
                                (intValueStatus & 0xC0) == 0x80)
                                {
                                objSvItems.PutItemValue("QuaternaryValueStatus", 0x00);
                                }
                            else
                                {
                                objSvItems.PutItemValue("QuaternaryValueStatus", 0xFF);
                                }
                            }
                        break;
                    default:
                        // Sequence items are passed to the sequence registered under the same
                        // name, with the value, state bits and shadow flag; that sequence becomes
                        // objOperateSquence.
                        if(item.ItemType == DTGSVItemType.Sequence)
                            {
                            if(objSequenceManager != null)
                                {
                                objOperateSquence = objSequenceManager.GetSequenceByIdentifier(item.ItemName);
                                if(objOperateSquence != null)
                                    objOperateSquence.RaiseEvent(item.ItemName, returnval, lStateInfo, bShadowValue);
                                }
                            }
                        break;
                    }
                #endregion
                return ViewResult.VIEW_RESULT_NOERROR;
                }
            catch(Exception ex)
                {
                // Any failure is only traced, and the view still reports no error to the caller.
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.Error, ex.Message + ex.StackTrace);
                return ViewResult.VIEW_RESULT_NOERROR;
                }
            }


        /// <summary>
        /// Classifies a numeric sensor type. 129 and 130 are RTD; the listed ranges, such as 1–3,
        /// 100–103 and 240–243, are Resistance; 251 is NonInvasive; 244–248 are TC; everything else
        /// falls to Volt. For example, 104 gives Volt, 242 gives Resistance and 246 gives TC.
        /// </summary>
        private static Constants.EnumMeasurementType fncGetMeasurementType(double dblSensorType)
            {
            if (dblSensorType == 129 ||
                dblSensorType == 130)
                {
                return Constants.EnumMeasurementType.RTD;
                }
            else if (
                (dblSensorType >= 1 && dblSensorType <= 3) ||
                (dblSensorType >= 11 && dblSensorType <= 15) ||
                (dblSensorType == 21) ||
                (dblSensorType == 22) ||
                (dblSensorType >= 31 && dblSensorType <= 35) ||
                (dblSensorType >= 41 && dblSensorType <= 43) ||
                (dblSensorType == 51) ||
                (dblSensorType >= 61 && dblSensorType <= 64) ||
                (dblSensorType >= 71 && dblSensorType <= 74) ||
                (dblSensorType == 81) ||
                (dblSensorType == 82) ||
                (dblSensorType == 91) ||
                (dblSensorType == 92))
                {
                return Constants.EnumMeasurementType.Resistance;
                }
            else if (
                (dblSensorType >= 100 && dblSensorType <= 103) ||
                (dblSensorType == 106) ||
                (dblSensorType >= 240 && dblSensorType <= 243)
                )
                {
                return Constants.EnumMeasurementType.Resistance;
                }
            else if (dblSensorType == 251)
                {
                return Constants.EnumMeasurementType.NonInvasive;
                }
            else if (dblSensorType >= 244 && dblSensorType <= 248)
                {
                return Constants.EnumMeasurementType.TC;
                }
            else
                {
                return Constants.EnumMeasurementType.Volt;
                }

            }
        /// <summary>
        /// To Open the Window with the relevent applet item.
        /// </summary>
        /// <param name="lViewHandle">This argument value is supplied by View Manager during
        /// the startup</param>
        /// <param name="clsAppletItemManager">It gets the variables from SV_Item manager that contains all the available 
        /// SV items </param>
        /// <returns>The ViewResult value</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
            {
            // To store the Return values
            try
            {
                // Assing ClassWide Variables
                objAppletItemManager = clsAppletItemManager;
                // objSvItems and the sequence manager are created here, so every later use of
                // either depends on this method having run.
                objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                objSequenceManager = new DTGSequenceManager(objSvItems);
                // Needs objAlwaysView from Init. If it is null, the NullReferenceException is
                // caught below and the method returns INVALID_ARGUMENT.
                objCurrentCulture = new CultureInfo(objAlwaysView.GetCountryCode);
                objDlg = Dlg.GetInstance;
                // If there is an error attaching to DTM_SVItem_Manager we return early.
                if(!objSvItems.RegisterFDTItems())
                    return ViewResult.VIEW_RESULT_INVALID_ARGUMENT;

                #region Register Private Applet Item

                // Private items registered without shadow values carry the connection and release
                // requests checked in NotifyChanged.
                if(null == objSvItems.Register(DataTypeId.DtString, "&&private&&Connect", false, DTGSVItemType.Read))
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");

                if(null == objSvItems.Register(DataTypeId.DtString, "&&private&&CurrentSource", false, DTGSVItemType.Read))
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");

                if(null == objSvItems.Register(DataTypeId.DtBoolean, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.Read))
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");

                if(null == objSvItems.Register(DataTypeId.DtBoolean, "&&private&&PreparetoRelease", false, DTGSVItemType.Read))
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");

                #endregion

                #region Invoke Private applet item
                // The view is registered at the three FDT private items only to obtain their
                // handles; it is unregistered right after, but the handles are kept for
                // AboutToolStripMenuItem_Click.
                objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId",
                    false, lViewHandle, ref intFDTInvokeIdHdl, 0, 0);
                objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname",
                    false, lViewHandle, ref intFDTActiveXViewNameHdl, 0, 0);
                objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation",
                    false, lViewHandle, ref intFDTOperationHdl, 0, 0);

                GeneralCodes eRetVal = (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTInvokeIdHdl, false);

                if (eRetVal != GeneralCodes.DD_ACCESS_NO_ERROR)
                    // Debug error msg
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.dtgFatalReject, "Unregister AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");

                eRetVal = (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTActiveXViewNameHdl, false);

                if (eRetVal != GeneralCodes.DD_ACCESS_NO_ERROR)
                    // Debug error msg
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.dtgFatalReject, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");

                eRetVal = (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTOperationHdl, false);

                if (eRetVal != GeneralCodes.DD_ACCESS_NO_ERROR)
                    // Debug error msg
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.dtgFatalReject, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                #endregion

                #region Register Device Variables
                // Selection and sensor items are registered with shadow values; NotifyChanged
                // reads them back with shadow set to true.
                if (null == objSvItems.Register(DataTypeId.DtString, "CFG_PV_SELECT", true, DTGSVItemType.Read))
                    {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CFG_PV_SELECT");
                    }
                if (null == objSvItems.Register(DataTypeId.DtString, "CFG_SV_SELECT", true, DTGSVItemType.Read))
                    {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CFG_SV_SELECT");
                    }
                if (null == objSvItems.Register(DataTypeId.DtString, "CFG_TV_SELECT", true, DTGSVItemType.Read))
                    {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CFG_TV_SELECT");
                    }
                if (null == objSvItems.Register(DataTypeId.DtString, "CFG_QV_SELECT", true, DTGSVItemType.Read))
                    {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CFG_QV_SELECT");
                    }
                if (null == objSvItems.Register(DataTypeId.DtString, "SENSORTYPE1", true, DTGSVItemType.Read))
                    {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_SENSORTYPE1");
                    }
                if (null == objSvItems.Register(DataTypeId.DtString, "SENSORTYPE2", true, DTGSVItemType.Read))
                    {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_SENSORTYPE1");
                    }
                // The value status items exist only for HART revision 7, matching the revision
                // check in ShowObserve and RefreshStrings.
                if (objAlwaysView.HARTRevision == 7)
                    {
                    if (null == objSvItems.Register(DataTypeId.DtString,
                        "PrimaryValueStatus_Read", true, -1, 0xA, DTGSVItemType.Read))
                        {
                        DebugTrace.LogError(strComponentName, "Failed to Register the PrimaryValueStatus_Read");
                        }
                    if (null == objSvItems.Register(DataTypeId.DtString,
                        "SecondaryValueStatus_Read", true, -1, 0xA, DTGSVItemType.Read))
                        {
                        DebugTrace.LogError(strComponentName, "Failed to Register the SecondaryValueStatus_Read");
                        }
                    if (null == objSvItems.Register(DataTypeId.DtString,
                        "TeritiaryValueStatus_Read", true, -1, 0xA, DTGSVItemType.Read))
                        {
                        DebugTrace.LogError(strComponentName, "Failed to Register the TeritiaryValueStatus_Read");
                        }
                    if (null == objSvItems.Register(DataTypeId.DtString,
                        "QuaternaryValueStatus_Read", true, -1, 0xA, DTGSVItemType.Read))
                        {
                        DebugTrace.LogError(strComponentName, "Failed to Register the QuaternaryValueStatus_Read");
                        }
                    if (null == objSvItems.Register(DataTypeId.DtString,
                        "PrimaryValueStatus", false, DTGSVItemType.Read))
                        {
                        DebugTrace.LogError(strComponentName, "Failed to Register the PrimaryValueStatus");
                        }
                    if (null == objSvItems.Register(DataTypeId.DtString,
                        "SecondaryValueStatus", false, DTGSVItemType.Read))
                        {
                        DebugTrace.LogError(strComponentName, "Failed to Register the SecondaryValueStatus");
                        }
                    if (null == objSvItems.Register(DataTypeId.DtString,
                        "TeritiaryValueStatus", false, DTGSVItemType.Read))
                        {
                        DebugTrace.LogError(strComponentName, "Failed to Register the TeritiaryValueStatus");
                        }
                    if (null == objSvItems.Register(DataTypeId.DtString,
                        "QuaternaryValueStatus", true, DTGSVItemType.Read))
                        {
                        DebugTrace.LogError(strComponentName, "Failed to Register the QuaternaryValueStatus");
                        }
                    }
                #endregion

                // Asks for a connection unless NotifyChanged has already reported one.
                if(!blnConnected)
                    objSvItems.Connect("");

                // Register on-the-fly subscription option
                if (this.InvokeRequired)
                    {
                    System.Windows.Forms.MethodInvoker d = () =>
                    {
                        RegisterEvent();
                    };

                    IAsyncResult res = this.BeginInvoke(d);
                    this.EndInvoke(res);
                    }
                else
                    {
                    RegisterEvent();
                 }

                // objObserveObjects must be filled here, before Init passes it to observe1.Init.
                if (this.InvokeRequired)
                    {
                    System.Windows.Forms.MethodInvoker d = () =>
                    {
                        LoadObserveObjects();
                    };

                    IAsyncResult res = this.BeginInvoke(d);
                    this.EndInvoke(res);
                    }
                else
                    {
                    LoadObserveObjects();
                    }
                return ViewResult.VIEW_RESULT_NOERROR;
            }
            catch(NullReferenceException ex1)
            {
                // Any null dereference closes the view and reports INVALID_ARGUMENT to the view
                // manager.
                CloseOnError(ex1);
                return ViewResult.VIEW_RESULT_INVALID_ARGUMENT;
            }
            }

        /// <summary>
        /// Tracks the read sequence. PARSED marks a read as running; the following NONE refreshes
        /// the page once, if a reload is pending.
        /// </summary>
        private void objSeqOperate_SequenceStateChanged(object sender, SequenceStateEventArgs e)
            {
            System.Windows.Forms.MethodInvoker d=null;
            try
                {
                if(e.SeqState == Sequence.PARSED)
                    {
                    // Start Read
                    blnReadActive = true;
                    return;
                    }
                // Refreshes only when a read was running and no refresh has yet been made;
                // blnAdjustActive is never cleared, so this happens at most once per instance.
                if(e.SeqState == Sequence.NONE &&
                    blnReadActive == true &&
                    blnAdjustActive == false)
                    {
                    // Refresh Observe Values
                    blnAdjustActive = true;
                    blnReadActive = false;
                    if(blnReloadNeeded)
                        {
                        blnReloadNeeded = false;
                      if(this.InvokeRequired)
                            {
                          d = () =>
                            {
                              ReloadOperate();
                            };

                            IAsyncResult res = this.BeginInvoke(d);
                                this.EndInvoke(res); 
                            }
                        else
                            ReloadOperate();

                       
                       
                        }
                    }
                // Every state other than NONE marks objOperateSquence, the sequence last found in
                // NotifyChanged, as COMPLETED.
                if((e.SeqState != Sequence.NONE) &&
                    (objOperateSquence != null))
                    {
                    objOperateSquence.DOAction(Sequence.COMPLETED);
                    }
                }
            catch(Exception)
                {
                // Completion is repeated on failure, so the sequence is still closed after an
                // exception.
                if((e.SeqState != Sequence.NONE) &&
                    (objOperateSquence != null))
                    {
                    objOperateSquence.DOAction(Sequence.COMPLETED);
                    }
                }
            }


        /// <summary>
        /// To show the input window.
        /// </summary>
        /// <returns>The ViewResult value</returns>
        ViewResult IView.Show()
            {
            return ViewResult.VIEW_RESULT_NOERROR;
            }
        #endregion

        #region IResource Members
        /// <summary>
        /// To get resource id for a form.
        /// </summary>
        /// <param name="ResourceId">The name of the resource id</param>
        /// <returns>A Resource ID which is a unique code</returns>
        private string GetResourceID(string ResourceId)
            {
            // Replaces a DTM_TREND_* key with the selection label once that selection has changed,
            // then looks the key up. For example, with blnSVchanged set and dblSV = 8,
            // "DTM_TREND_SV" becomes "DTM_SV_ELECTRONICS_TEMPERATURE".
            if(this.blnPVchanged)
                {
                if(ResourceId == "DTM_TREND_PV")
                    {
                    ResourceId = GetVariablelabel((int)this.dblPV, "PV");
                    }
                }
            if(this.blnSVchanged)
                {
                if(ResourceId == "DTM_TREND_SV")
                    {
                    ResourceId = GetVariablelabel((int)this.dblSV, "SV");
                    }
                }
            if(this.blnTVchanged)
                {
                if(ResourceId == "DTM_TREND_TV")
                    {
                    ResourceId = GetVariablelabel((int)this.dblTV, "TV");
                    }
                }
            if(this.blnQVchanged)
                {
                if(ResourceId == "DTM_TREND_QV")
                    {
                    ResourceId = GetVariablelabel((int)this.dblQV, "QV");
                    }
                }
            return objAlwaysView.GetTextFromResource(ResourceId);
            }

        /// <summary>
        /// To get resource id for a form.
        /// </summary>
        /// <param name="ResourceId">The name of the resource id</param>
        /// <returns>A Resource ID which is a unique code</returns>
        string IResource.GetTextFromResource(string ResourceId)
            {
            // Before Init sets the always-view, the key itself is returned as the text.
            if (objAlwaysView == null)
                return ResourceId;
            // Same key substitution as GetResourceID, so controls asking through IResource see the
            // selection-specific captions.
            if (this.blnPVchanged)
                {
                if (ResourceId == "DTM_TREND_PV")
                    {
                    ResourceId = GetVariablelabel((int)this.dblPV, "PV");
                    }
                }
            if (this.blnSVchanged)
                {
                if (ResourceId == "DTM_TREND_SV")
                    {
                    ResourceId = GetVariablelabel((int)this.dblSV, "SV");
                    }
                }
            if (this.blnTVchanged)
                {
                if (ResourceId == "DTM_TREND_TV")
                    {
                    ResourceId = GetVariablelabel((int)this.dblTV, "TV");
                    }
                }
            if (this.blnQVchanged)
                {
                if (ResourceId == "DTM_TREND_QV")
                    {
                    ResourceId = GetVariablelabel((int)this.dblQV, "QV");
                    }
                }
            return objAlwaysView.GetTextFromResource(ResourceId);
            }



        /// <summary>
        /// Sets whether the window is opened from MDI.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
            {
            set
                {
                // Only true has an effect: the header is reduced to a bare toolbar without menus,
                // help, print or identification, and the status bar is hidden.
                if(value)
                    {
                    dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    dtgHeaderBar1.EnableIdentificationButton = false;
                    dtgStatusBar1.Visible = false;
                    dtgHeaderBar1.ShowOnlyToolBar = true;
                    dtgHeaderBar1.CheckNavigationButton = true;
                    dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;

                    dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                    } 

                }
            }

        /// <summary>
        /// To write the audit trail variable event.
        /// </summary>
        /// <param name="ParameterName">The parameter name</param>
        /// <param name="ChangedFrom">From which form it is changed</param>
        /// <param name="ChangedTo">To which form it is changed</param>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
            {
            // Audit events are dropped when no FDT manager callback has been stored.
            if(objFDTManagerRef != null)
                objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
            }

        /// <summary>
        /// To update the parameter data state.
        /// </summary>
        /// <param name="ObjectName">The Applet Item name</param>
        /// <param name="ParameterState">The state of the parameter</param>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
            {
            //Do Nothing            
            }

        /// <summary>
        /// Get the path of the icon from resource
        /// </summary>
        /// <param name="ResourceId">The name of the resource id</param>
        /// <returns>The path of the icon</returns>
        System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
            {
            // Returns null until Init has set the always-view.
            if (objAlwaysView == null)
                return null;
            return objAlwaysView.GetIconFromResource(ResourceId);
            }

        /// <summary>
        /// Get the path of the icon from resource
        /// </summary>
        /// <param name="ResourceId">The name of the resource id</param>
        /// <returns>The path of the icon</returns>
        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
            {
            if (objAlwaysView == null)
                return null;
            return objAlwaysView.GetImageFromResource(ResourceId);
            }

        void IResource.IsLaunchedFromEasySetUp()
            {
            //nothing to be done
            }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
            {
            //nothing to be done
            }

        #endregion
        #region Private variable
        // Bool to store whether the window is already loaded.
        private bool blnFirstTime = true;
        #endregion
        #region IDtmActiveXControl Members
        /// <summary>
        /// To initialize the FDT object.
        /// </summary>
        /// <param name="invokeId">The ID while starting up document</param>
        /// <param name="functionCall">Here it is the DRAVEVIO.DTM500.Library.OptionMenuHandling.ToString()</param>
        /// <param name="dtm">FDT object of Main FDT window</param>
        /// <returns>It returns false in initialization fail</returns>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
            {
            bool bRet;
            GeneralCodes eRetVal;
            try
                {
                // Returns false before anything is stored when the frame passes no IDtm.
                if (dtm == null)
                    {
                    return false; //could not continue, must ensure that we have the service of the FDTManager!
                    }

                //To get the callback reference
                objFDTManagerRef = dtm as IFDTManagerCallback;
                bRet = false; //indicating the success for the call InvokeSVAppletRegisterView

                //Getting the reference of the callback object and as well the reference of the IAlwayView class!
                objDTMStartAlwaysCallback = objFDTManagerRef.FetchStartAlwaysView();
                objAlwaysView = (IAlwaysView)objDTMStartAlwaysCallback;

                // Read-only mode is cached once here and decides later whether a read sequence
                // runs.
                this.blnHARTReadOnlyModeEnabled = objAlwaysView.GetHARTReadOnlyMode == ReadOnlyMode.ReadOnlyModeEnabled;
                objIView = this;

                //To complete the initialization, call the FDT manager Initialize_Applet
                bRet = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                if (!bRet)
                    {
                    DebugTrace.LogError(strComponentName, "Retruning Since not Registered");
                    return false; //could not continue, my HMI failed to be initialized!
                    }

                objAppletItemManager = objFDTManagerRef.FetchAppletItemmanager();
                //Setting the reference for the HMI with the help of the Fetch option for the AppletItemManager
                eRetVal = objAppletItemManager.fncStartFormbyRef(ref objIView, "RENSATO.Operate");
                if (eRetVal != GeneralCodes.DD_ACCESS_NO_ERROR)
                    {
                    //you can make the MMI display any errors if necessary here
                    return false;
                    }

                // The invoke id is stored only after registration succeeds, and every later
                // CloseActivex call uses it.
                this.strInvokeID = invokeId;

                // These are shared DTMHelper fields, so the last Operate to run Init sets them for
                // MakeTree.
                DTMHelper.objAlwaysView = this.objAlwaysView;
                DTMHelper.objSvItems = this.objSvItems;
                DTMHelper.objDlg = this.objDlg;

                #region Setting the current configured value to the user controls

                // MakeTree must run on the UI thread and finish before observe1 is initialised.
                if (this.InvokeRequired)
                    {
                    System.Windows.Forms.MethodInvoker d = () =>
                    {
                        MakeTree();
                    };

                    IAsyncResult res = this.BeginInvoke(d);
                    this.EndInvoke(res);
                    }
                else
                    {
                    MakeTree();
                    }

                if(this.InvokeRequired)
                    {
                    System.Windows.Forms.MethodInvoker d = () =>
                    {
                        // Uses the objObserveObjects filled by LoadObserveObjects during
                        // SetAppletItemManagRef.
                        observe1.Init(objAppletItemManager, objAlwaysView, this.objObserveObjects); // Initialise Observe

                    };

                    IAsyncResult res = this.BeginInvoke(d);
                    this.EndInvoke(res);
                    }
                else
                    {
                    observe1.Init(objAppletItemManager, objAlwaysView, this.objObserveObjects); // Initialise Observe
                    }

                // Binds the hidden item handler to the applet item manager so that item-bound
                // controls are attached.
                dtgCtrlItemHandler1.Register(objAppletItemManager, this);

                // The read sequence name depends on the HART revision. The state handler is
                // attached before Force, so no state change is missed.
                if (!this.blnHARTReadOnlyModeEnabled)
                    {
                    //To read/ initial the read sequence
                    if (objAlwaysView.HARTRevision == 7)
                        this.objSeqOperate = this.objSequenceManager.RegisterSequence("OPERATE_READ_HART7",0); // *Read
                    else
                        this.objSeqOperate = objSequenceManager.RegisterSequence("OPERATE_READ", 0); // *Read
                    this.objSeqOperate.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(objSeqOperate_SequenceStateChanged);
                    eRetVal = this.objSeqOperate.Force();
                    }

                #endregion
                // The designer size is reapplied only when already on the UI thread.
                if (!this.InvokeRequired)
                    this.Size = new Size(758, 644);
                return true; //Successfully initialized. 
                //DTM has to be successfully initialized to allow the communications

                }

            catch(NullReferenceException ex)
                {
                CloseOnError(ex);
                return false;
                }
            }

        /// <summary>
        /// To clean up all the objects.
        /// </summary>
        /// <returns>It returns true on success</returns>
        bool IDtmActiveXControl.PrepareToRelease()
            {
            // Release always reports success; Cleanup absorbs its own null-reference failures.
            Cleanup();
            return true;
            }

        /// <summary>
        /// To get the current context help
        /// </summary>
        int Library.IContextHelp.ContextHelpID
            {
            get
                {
                // The German LCID selects the German help table and any other culture the default
                // one; blnObserve then chooses the Observe or Trend topic.
                if(objCurrentCulture.LCID.Equals(GlobalConstants.LCIDGerman))
                    {
                    if(blnObserve)
                        return Convert.ToInt32(HelpDefines_German.DM_OBSERVE, objCurrentCulture.NumberFormat);
                    else
                        return Convert.ToInt32(HelpDefines_German.DM_TREND, objCurrentCulture.NumberFormat);
                    }
                else
                    {
                    if(blnObserve)
                        return Convert.ToInt32(HelpIdDefine.DM_OBSERVE, objCurrentCulture.NumberFormat);
                    else
                        return Convert.ToInt32(HelpIdDefine.DM_TREND, objCurrentCulture.NumberFormat);
                    }
                }
            }
        #endregion

        #region Event Handlers

        /// <summary>
        /// On clicking the Cancel button of the control, it sends the dialog box to the 
        /// previous dialog box.
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The parameter EventArgs</param>
        void dtgButtonControl1_CancelButtonClick(object sender, System.EventArgs e)
            {
            // Discards unsaved changes, then asks the frame to close this view; CloseOnError also
            // reaches this path.
            dtgCtrlItemHandler1.DiscardDataChanges();
            objSvItems.CloseActivex(strInvokeID);
            }
        /// <summary>
        /// To Navigate and show the navigation bar.
        /// </summary>
        /// <param name="sender">It denotes the object</param>
        /// <param name="e">The parameter EventArgs</param>
        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
            {
            // Mirrors the header's navigation button onto the menu item and shows or hides the
            // tree to match.
            if(dtgHeaderBar1.CheckNavigationButton)
                {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
                ShowNavigation(true);
                }
            else
                {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;
                ShowNavigation(false);
                }
            }
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
            {

            // F1 help skips the empty-name and file-existence checks that ShowHelp performs.
            string helpFileName = objSvItems.FetchHelpFileName();
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), helpFileName);

            }
        #endregion

        #region PrivateMethods
        /// <summary>
        /// Order matters: the trend settings are saved first, the observed objects and filter are
        /// rebuilt, and RegisterAgain then reinitialises the page and writes the saved settings
        /// back.
        /// </summary>
        private void ReloadOperate()
            {
            // Make a note of the current settings
            StoreCurrentState();
            LoadObserveObjects();

            if(this.InvokeRequired)
                {
                System.Windows.Forms.MethodInvoker d = () =>
                {
                    RegisterAgain();
                };

                // Off the UI thread RegisterAgain is only queued, so this method may return before
                // the page is reinitialised.
                this.BeginInvoke(d);
                }
            else
                RegisterAgain();
            this.Focus();
            }

        /// <summary>
        /// Fills slots 1–3 from the SV, TV and QV selections and appends each chosen OverallObjects
        /// position plus one to strTrend. SV uses positions 1–6, TV 7–12 and QV 13–18. Selection
        /// values not listed, such as 9 or 10, leave the slot and strTrend unchanged.
        /// </summary>
        private void AssignNewRanges()
            {
            if (blnSVchanged)
                {
                    switch (Convert.ToInt32(dblSV))
                    {
                        case 0: //Sensor1
                            this.tempobserveObjects[1] = this.OverallObjects[1];
                            strTrend += "2;"; 
                            break;
                        case 1: //Sensor2
                            this.tempobserveObjects[1] = this.OverallObjects[2];
                            strTrend += "3;";
                            break;
                        case 2: //Diff1-2
                        case 3: //Diff2-1
                        case 4: //Average1-2
                        case 7: //Redundancy
                            this.tempobserveObjects[1] = this.OverallObjects[3];
                            strTrend += "4;";
                            break;
                        // Electrical input depends on the sensor's measurement class: Resistance
                        // picks position 5 and trend entry 6, any other class picks position 6 and
                        // entry 7. For example, dblSV = 5 with sensor 1 as Volt appends "7;".
                        case 5: //Electrical input 1
                            if (this.enmMeasType1 == Constants.EnumMeasurementType.Resistance)
                                {
                                this.tempobserveObjects[1] = this.OverallObjects[5];
                                strTrend += "6;";
                                }
                            else
                                {
                                this.tempobserveObjects[1] = this.OverallObjects[6];
                                strTrend += "7;";
                                }
                            break;
                        case 6: //Electrical input 2
                            if (this.enmMeasType2 == Constants.EnumMeasurementType.Resistance)
                                {
                                this.tempobserveObjects[1] = this.OverallObjects[5];
                                strTrend += "6;";
                                }
                            else
                                {
                                this.tempobserveObjects[1] = this.OverallObjects[6];
                                strTrend += "7;";
                                }
                            break;
                        case 8: //Ambient temperature
                        case 11:
                            this.tempobserveObjects[1] = this.OverallObjects[4];
                            strTrend += "5;"; 
                            break;
                    }
                }

            if (blnTVchanged)
                {
                    // Same pattern as SV, shifted by six positions: Sensor1 uses position 7 and
                    // appends "8;".
                    switch (Convert.ToInt32(dblTV))
                    {
                        case 0: //Sensor1
                            this.tempobserveObjects[2] = this.OverallObjects[7]; 
                            strTrend += "8;"; 
                            break;
                        case 1: //Sensor2
                            this.tempobserveObjects[2] = this.OverallObjects[8];
                            strTrend += "9;"; 
                            break;
                        case 2: //Diff1-2
                        case 3: //Diff2-1
                        case 4: //Average1-2
                        case 7: //Redundancy
                            this.tempobserveObjects[2] = this.OverallObjects[9];
                            strTrend += "10;";
                            break;
                        case 5: //Electrical input 1
                            if (this.enmMeasType1 == Constants.EnumMeasurementType.Resistance)
                                {
                                this.tempobserveObjects[2] = this.OverallObjects[11];
                                strTrend += "12;";
                                }
                            else
                                {
                                this.tempobserveObjects[2] = this.OverallObjects[12];
                                strTrend += "13;";
                                }
                            break;
                        case 6: //Electrical input 2
                            if (this.enmMeasType2 == Constants.EnumMeasurementType.Resistance)
                                {
                                this.tempobserveObjects[2] = this.OverallObjects[11];
                                strTrend += "12;";
                                }
                            else
                                {
                                this.tempobserveObjects[2] = this.OverallObjects[12];
                                strTrend += "13;";
                                }
                            break;
                        case 8: //Ambient temperature
                        case 11:
                            this.tempobserveObjects[2] = this.OverallObjects[10];
                            strTrend += "11;"; 
                            break;
                    }
                }
            if (blnQVchanged)
                {
                    // Same pattern shifted by twelve: Sensor1 uses position 13 and appends "14;",
                    // ambient uses 16 and appends "17;".
                    switch (Convert.ToInt32(dblQV))
                    {
                        case 0: //Sensor1
                            this.tempobserveObjects[3] = this.OverallObjects[13]; 
                            strTrend +="14;"; 
                            break;
                        case 1: //Sensor2
                            this.tempobserveObjects[3] = this.OverallObjects[14]; 
                            strTrend +="15;"; 
                            break;
                        case 2: //Diff1-2
                        case 3: //Diff2-1
                        case 4: //Average1-2
                        case 7: //Redundancy
                            this.tempobserveObjects[3] = this.OverallObjects[15]; 
                            strTrend +="16;";
                            break;
                        case 5: //Electrical input 1
                            if (this.enmMeasType1 == Constants.EnumMeasurementType.Resistance)
                                {
                                this.tempobserveObjects[3] = this.OverallObjects[17];
                                strTrend += "18;";
                                }
                            else
                                {
                                this.tempobserveObjects[3] = this.OverallObjects[18];
                                strTrend += "19;";
                                }
                            break;
                        case 6: //Electrical input 2
                            if (this.enmMeasType2 == Constants.EnumMeasurementType.Resistance)
                                {
                                this.tempobserveObjects[3] = this.OverallObjects[17];
                                strTrend += "18;";
                                }
                            else
                                {
                                this.tempobserveObjects[3] = this.OverallObjects[18];
                                strTrend += "19;";
                                }
                            break;
                        case 8: //Ambient temperature
                        case 11:
                            this.tempobserveObjects[3] = this.OverallObjects[16];
                            strTrend +="17;"; 
                            break;
                    }

                }
            }
        /// <summary>
        /// Every observable object from objSvItems; LoadObserveObjects indexes up to 19, and up to
        /// 24 in read-only mode.
        /// </summary>
        ObserveObject_struct[] OverallObjects;
        /// <summary>
        /// Created once, on the first load, with the Sensor1 defaults for SV, TV and QV; later
        /// loads keep the previous choice for any selection that is not handled.
        /// </summary>
        private ObserveObject_struct[] tempobserveObjects = null;
        GeneralCodes LoadObserveObjects()
            {
            // Rebuilds the observed objects and the trend filter from the current selections and
            // returns the result of writing TREND_FILTER.
            OverallObjects = objSvItems.GetObserveObjects();
            GeneralCodes requestResult = GeneralCodes.DD_ACCESS_ERROR;
            if (blnFirstTime)
                {
                tempobserveObjects = new ObserveObject_struct[OverallObjects.Length];
                tempobserveObjects[1] = this.OverallObjects[1];
                tempobserveObjects[2] = this.OverallObjects[7];
                tempobserveObjects[3] = this.OverallObjects[13];
                blnFirstTime = false;
                }
            // Slot 0 is always the first object, and the filter always starts with it as "1;".
            tempobserveObjects[0] = this.OverallObjects[0];
            strTrend = "1;";
            // Read-only mode has no read sequence, so all four selections are read directly and
            // marked as changed, which makes AssignNewRanges fill every slot.
            if (this.blnHARTReadOnlyModeEnabled)
                {
                this.blnPVchanged = true;
                this.blnSVchanged = true;
                this.blnTVchanged = true;
                this.blnQVchanged = true;
                this.dblQV = Convert.ToDouble(this.objSvItems.GetItemCurrentValue("CFG_QV_SELECT", true), objCurrentCulture.NumberFormat);
                this.dblTV = Convert.ToDouble(this.objSvItems.GetItemCurrentValue("CFG_TV_SELECT", true), objCurrentCulture.NumberFormat);
                this.dblSV = Convert.ToDouble(this.objSvItems.GetItemCurrentValue("CFG_SV_SELECT", true), objCurrentCulture.NumberFormat);
                this.dblPV = Convert.ToDouble(this.objSvItems.GetItemCurrentValue("CFG_PV_SELECT", true), objCurrentCulture.NumberFormat);
                }
            AssignNewRanges();
            // Slot 4 is always position 19. For example, SV = 1, TV = 8 and QV = 0 give the filter
            // "1;3;11;14;20;".
            tempobserveObjects[4] = this.OverallObjects[19]; 
            strTrend += "20;";
            // In read-only mode the displayed slots are replaced by positions 20–24, while
            // strTrend keeps the filter built from the selections above.
            if(objAlwaysView.GetHARTReadOnlyMode == ReadOnlyMode.ReadOnlyModeEnabled)
                {
                tempobserveObjects = new ObserveObject_struct[OverallObjects.Length];
                tempobserveObjects[0] = this.OverallObjects[20];
                tempobserveObjects[1] = this.OverallObjects[21];
                tempobserveObjects[2] = this.OverallObjects[22];
                tempobserveObjects[3] = this.OverallObjects[23];
                tempobserveObjects[4] = this.OverallObjects[24];
                }
            // Copies, in order, the entries with a display object into five slots; empty entries
            // are skipped, so any unused slots are left at the end.
            objObserveObjects = new ObserveObject_struct[5];
            int intCounter = 0;
            for (int intTranferCounter = 0; intTranferCounter < tempobserveObjects.Length; intTranferCounter++)
                {
                if (tempobserveObjects[intTranferCounter].DisplaySVDObject != null)
                    objObserveObjects[intCounter++] = tempobserveObjects[intTranferCounter];
                }
            // The filter goes through PutObjectValue, which registers TREND_FILTER if needed and
            // unregisters it afterwards.
            requestResult=PutObjectValue("TREND_FILTER", strTrend, DataTypeId.DtAscii, false);
            return requestResult;
            }

        /// <summary>
        /// Writes one item value, registering the item first if objSvItems does not yet know it.
        /// DD_ACCESS_ERROR is returned when the name is empty or objSvItems is null.
        /// </summary>
        private GeneralCodes PutObjectValue(string objectName, object Value, DataTypeId dataType, bool blnShadow)
            {
            GeneralCodes enmRetVal = GeneralCodes.DD_ACCESS_ERROR;
            try
                {
                if (!string.IsNullOrEmpty(objectName) && objSvItems != null)
                    {
                    if (objSvItems.GetItemByName(objectName) == null)
                        {
                        objSvItems.Register(dataType, objectName, blnShadow, DTGSVItemType.Read);
                        }
                    enmRetVal = objSvItems.PutItemValue(objectName, Value);
                    }
                // The item is unregistered after the write, even when it was registered before
                // this call.
                objSvItems.UnRegister(objSvItems.GetItemByName(objectName));
                }
            catch (NullReferenceException ex)
                {
                DebugTrace.LogError(strComponentName, ex.Message);
                }
            return enmRetVal;
            }

        /// <summary>
        /// Resolves the handle, then reads an unsigned value. dblResult stays 0 on any failure, and
        /// the returned code tells which step failed.
        /// </summary>
        internal GeneralCodes GetItemUIntValue(string strObjectName, bool shadow, out double dblResult)
            {
            int lngAppletHandle = -1;
            dblResult = 0; // nothing returned, so just return value
            GeneralCodes retVal = GeneralCodes.DD_ACCESS_ERROR;
            retVal = objAppletItemManager.GetItemHandle(strObjectName, out lngAppletHandle);
            if (retVal == GeneralCodes.DD_ACCESS_NO_ERROR)
                {
                double dblValue = 0;
                retVal = objAppletItemManager.fncGetUInt(lngAppletHandle, ref dblValue, shadow);
                if (retVal == GeneralCodes.DD_ACCESS_NO_ERROR)
                    dblResult = dblValue;
                }
            return retVal;
            }

        /// <summary>
        /// Same two-step read as GetItemUIntValue for booleans; blnResult stays false on failure.
        /// </summary>
        internal GeneralCodes GetItemBooleanValue(string strObjectName, bool shadow, out bool blnResult)
            {
            int lngAppletHandle = -1;
            blnResult = false; // nothing returned, so just return value
            GeneralCodes retVal = GeneralCodes.DD_ACCESS_ERROR;
            retVal = objAppletItemManager.GetItemHandle(strObjectName, out lngAppletHandle);
            if (retVal == GeneralCodes.DD_ACCESS_NO_ERROR)
                {
                bool blnValue = false;
                retVal = objAppletItemManager.fncGetBoolean(lngAppletHandle, ref blnValue, shadow);
                if (retVal == GeneralCodes.DD_ACCESS_NO_ERROR)
                    blnResult = blnValue;
                }
            return retVal;
            }
        /// <summary>
        /// Saved trend enable flags and graph types, one per trace: primary, second, third and
        /// fourth value, then primary current.
        /// </summary>
        bool[] arrblnCheckState = new bool[5];
        double[] arrdblGraphType = new double[5];
        /// <summary>
        /// To Storing the current Value
        /// </summary>
        private void StoreCurrentState()
            {
            // Each read overwrites result, so the failure log below reflects only the last
            // graph-type read.
            GeneralCodes result = GeneralCodes.DD_DEVICE_UNEXPECTED_ERROR;

            // Store Primary Value
            result = GetItemBooleanValue("PRIMARY_VALUE_ENABLE", false, out arrblnCheckState[0]);
            result = GetItemBooleanValue("SECOND_VALUE_ENABLE", false, out arrblnCheckState[1]);
            result = GetItemBooleanValue("THIRD_VALUE_ENABLE", false, out arrblnCheckState[2]);
            result = GetItemBooleanValue("FOURTH_VALUE_ENABLE", false, out arrblnCheckState[3]);
            result = GetItemBooleanValue("PRIMARY_CURR_ENABLE", false, out arrblnCheckState[4]);

            result = GetItemUIntValue("PRIMARY_VALUE_GraphType", false, out arrdblGraphType[0]);
            result = GetItemUIntValue("SECOND_VALUE_GraphType", false, out arrdblGraphType[1]);
            result = GetItemUIntValue("THIRD_VALUE_GraphType", false, out arrdblGraphType[2]);
            result = GetItemUIntValue("FOURTH_VALUE_GraphType", false, out arrdblGraphType[3]);
            result = GetItemUIntValue("PRIMARY_CURR_GraphType", false, out arrdblGraphType[4]);

            if (result == GeneralCodes.DD_DEVICE_UNEXPECTED_ERROR)
                DebugTrace.LogError(strComponentName, "Failed to Store CurrentState");
            }
        /// <summary>
        /// To Setting the current value in its place
        /// </summary>
        private void SetCurrentState()
            {

            // Writes the saved flags and graph types back in the same order; as with the reads,
            // only the last write's result is checked.
            GeneralCodes result = GeneralCodes.DD_DEVICE_UNEXPECTED_ERROR;
            result = PutObjectValue("PRIMARY_VALUE_ENABLE", this.arrblnCheckState[0], DataTypeId.DtBoolean, false);
            result = PutObjectValue("SECOND_VALUE_ENABLE", this.arrblnCheckState[1], DataTypeId.DtBoolean, false);
            result = PutObjectValue("THIRD_VALUE_ENABLE", this.arrblnCheckState[2], DataTypeId.DtBoolean, false);
            result = PutObjectValue("FOURTH_VALUE_ENABLE", this.arrblnCheckState[3], DataTypeId.DtBoolean, false);
            result = PutObjectValue("PRIMARY_CURR_ENABLE", this.arrblnCheckState[4], DataTypeId.DtBoolean, false);

            result = PutObjectValue("PRIMARY_VALUE_GraphType", this.arrdblGraphType[0], DataTypeId.DtString, false);
            result = PutObjectValue("SECOND_VALUE_GraphType", this.arrdblGraphType[1], DataTypeId.DtString, false);
            result = PutObjectValue("THIRD_VALUE_GraphType", this.arrdblGraphType[2], DataTypeId.DtString, false);
            result = PutObjectValue("FOURTH_VALUE_GraphType", this.arrdblGraphType[3], DataTypeId.DtString, false);
            result = PutObjectValue("PRIMARY_CURR_GraphType", this.arrdblGraphType[4], DataTypeId.DtString, false);

            if (result == GeneralCodes.DD_DEVICE_UNEXPECTED_ERROR)
                DebugTrace.LogError(strComponentName, "Failed to Set CurrentState");
            }
        /// <summary>
        /// To Register with Dig_SV_Manager
        /// </summary>
        private void RegisterAgain()
            {
            // Unregisters the item handler, reinitialises Observe with the rebuilt objects,
            // re-registers the handler and then restores the saved trend settings.
            if(dtgCtrlItemHandler1!=null)
            dtgCtrlItemHandler1.UnRegister();
            // Open Observe Screen
            try
                {
                // A NullReferenceException from Observe is only logged; the handler is still
                // re-registered and the settings are still restored.
                observe1.Init(objAppletItemManager, objAlwaysView, this.objObserveObjects); // Initialise Observe
                }
            catch(NullReferenceException)
                {
                DebugTrace.LogError(strComponentName, "Failed to register DTGObserve");
                }

            //Find out if any existing signals need attaching
            if(dtgCtrlItemHandler1!=null)
            dtgCtrlItemHandler1.Register(objAppletItemManager, this);
            SetCurrentState();

            }

        /// <summary>
        /// To Get the label for observe and Trending values
        /// </summary>
        /// <param name="value">Set value</param>
        /// <param name="Var">Value variable name</param>
        /// <returns></returns>
        static string GetVariablelabel(int value,string Var)
            {
            // Builds the label key from the selection and the variable name. For example, (4,
            // "PV") gives "DTM_PV_AVERAGE_SENSOR1_SENSOR2". Values 9, 10, -1 and any other value
            // not listed give null.
            switch(value)
                {
                case 0://Sensor1
                    return "DTM_" + Var + "_SENSOR1";
                case 1://Sensor2
                    return "DTM_" + Var + "_SENSOR2";
                case 2://Diff1-2
                    return "DTM_" + Var + "_DIFF_SENSOR1-SENSOR2";
                case 3://Diff2-1
                    return "DTM_" + Var + "_DIFF_SENSOR2-SENSOR1";
                case 4: //Average1-2
                    return "DTM_" + Var + "_AVERAGE_SENSOR1_SENSOR2";
                case 5://Electrical input 1
                    return "DTM_" + Var + "_ELECTRICAL_INPUT1";
                case 6://Electrical input 2
                    return "DTM_" + Var + "_ELECTRICAL_INPUT2";
                case 7: //Redundancy
                    return "DTM_" + Var + "_REDUNDANCY_SENSOR1_SENSOR2";
                case 8://Electronics Temperature
                    return "DTM_" + Var + "_ELECTRONICS_TEMPERATURE";
                case 11://Non invasive
                    return "DTM_" + Var + "_NON_INVASIVE";
                default:
                    return null;
                }
            }
        #endregion
        #region .NetDesignerMethod
        /// <summary>
        /// To clean up all the resource used for each object.
        /// </summary>
        /// <param name="disposing">It deactivate the unused object</param>
        protected override void Dispose(bool disposing)
            {
            // Disposes the designer container; item registrations are released by Cleanup, not
            // here.
            if(disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Component Designer generated code
        /// <summary>
        /// Control controler
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hidden helper that Init and RegisterAgain bind to the applet item manager, and that
        /// Cleanup and RegisterAgain unregister.
        /// </summary>
        private Library.DTGCtrlItemHandler dtgCtrlItemHandler1;
        private Library.DTGHeaderBar dtgHeaderBar1;
        private Library.DTGStatusBar dtgStatusBar1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private Library.DTGButtonControl dtgButtonControl1;
        private Library.DTGLabel dtglblWindowName;
        /// <summary>
        /// observe1 and dtgTrend1 share panel3; ShowObserve and ShowTrend make one visible at a
        /// time.
        /// </summary>
        private Library.Observe observe1;
        private Library.DTGTrend dtgTrend1;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        /// <summary>
        /// Holds the four value status fields bound to the *ValueStatus items; it is shown only on
        /// the Observe page for HART revision 7.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Library.DTGLabelTextUnit dtgLabelTextUnit4;
        private Library.DTGLabelTextUnit dtgLabelTextUnit1;
        private Library.DTGLabelTextUnit dtgLabelTextUnit3;
        private Library.DTGLabelTextUnit dtgLabelTextUnit2;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Operate));
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DRAVEVIO.DTM500.Library.DTGHeaderBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.dtgButtonControl1 = new DRAVEVIO.DTM500.Library.DTGButtonControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.observe1 = new DRAVEVIO.DTM500.Library.Observe();
            this.dtgTrend1 = new DRAVEVIO.DTM500.Library.DTGTrend();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtglblWindowName = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.dtgStatusBar1 = new DRAVEVIO.DTM500.Library.DTGStatusBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dtgLabelTextUnit4 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit3 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.BackColor = System.Drawing.Color.Azure;
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(49, 552);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(60, 20);
            this.dtgCtrlItemHandler1.TabIndex = 3;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // dtgHeaderBar1
            // 
            this.dtgHeaderBar1.BackColor = System.Drawing.Color.White;
            this.dtgHeaderBar1.CheckDataBase = false;
            this.dtgHeaderBar1.CheckDevice = false;
            this.dtgHeaderBar1.CheckFromDevice = false;
            this.dtgHeaderBar1.CheckIdentificationButton = true;
            this.dtgHeaderBar1.CheckNavigationButton = true;
            this.dtgHeaderBar1.CheckToDevice = false;
            this.dtgHeaderBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtgHeaderBar1.EnableButtonAdjustSetValue = false;
            this.dtgHeaderBar1.EnableButtonCalibration = false;
            this.dtgHeaderBar1.EnableButtonDataBase = true;
            this.dtgHeaderBar1.EnableButtonDevice = true;
            this.dtgHeaderBar1.EnableButtonDevReset = false;
            this.dtgHeaderBar1.EnableButtonDiagnosis = false;
            this.dtgHeaderBar1.EnableButtonLoadFromDatabase = true;
            this.dtgHeaderBar1.EnableButtonNew = true;
            this.dtgHeaderBar1.EnableButtonObserve = false;
            this.dtgHeaderBar1.EnableButtonOptions = false;
            this.dtgHeaderBar1.EnableButtonSaveToDatabase = true;
            this.dtgHeaderBar1.EnableButtonSimulation = false;
            this.dtgHeaderBar1.EnableButtonTrend = false;
            this.dtgHeaderBar1.EnableEditMenus = true;
            this.dtgHeaderBar1.EnableFromDeviceButton = false;
            this.dtgHeaderBar1.EnableIdentificationButton = true;
            this.dtgHeaderBar1.EnableNavigationButton = true;
            this.dtgHeaderBar1.EnableSepratorFirst = true;
            this.dtgHeaderBar1.EnableSepratorSecond = true;
            this.dtgHeaderBar1.EnableToDeviceButton = false;
            this.dtgHeaderBar1.Location = new System.Drawing.Point(0, 0);
            this.dtgHeaderBar1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.dtgHeaderBar1.Name = "dtgHeaderBar1";
            this.dtgHeaderBar1.ShowMenuAndIdent = false;
            this.dtgHeaderBar1.ShowMenuAndTool = false;
            this.dtgHeaderBar1.ShowOnlyMenuBar = false;
            this.dtgHeaderBar1.ShowOnlyToolBar = false;
            this.dtgHeaderBar1.Size = new System.Drawing.Size(758, 117);
            this.dtgHeaderBar1.TabIndex = 4;
            this.dtgHeaderBar1.ToolTipFromDevice = "DTM_Tooltip_FromDevicePartial";
            this.dtgHeaderBar1.ToolTipHelpButton = "DTM_Tooltip_Help";
            this.dtgHeaderBar1.ToolTipHideIdentification = "DTM_Tooltip_Show_Hide_Identification";
            this.dtgHeaderBar1.ToolTipHideNavigation = "DTM_Tooltip_Show_Hide_Navigation";
            this.dtgHeaderBar1.ToolTipLoadFromDatabase = "DTM_Tooltip_LoadFromDatabase";
            this.dtgHeaderBar1.ToolTipNew = "DTM_Tooltip_New";
            this.dtgHeaderBar1.ToolTipPrintButton = "DTM_Tooltip_Print";
            this.dtgHeaderBar1.ToolTipSaveToDatabase = "DTM_Tooltip_SaveToDatabase";
            this.dtgHeaderBar1.ToolTipTextAdjustSetVal = "DTM_Tooltip_AdjustSet";
            this.dtgHeaderBar1.ToolTipTextCalibration = "DTM_Tooltip_Calibration";
            this.dtgHeaderBar1.ToolTipTextDataBase = "DTM_Tooltip_DataSource_Database";
            this.dtgHeaderBar1.ToolTipTextDesc = "DTM_Tooltip_Desc";
            this.dtgHeaderBar1.ToolTipTextDescValue = "DTM_Tooltip_DescVal";
            this.dtgHeaderBar1.ToolTipTextDevice = "DTM_Tooltip_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceDataSet = "DTM_Tooltip_DataSource_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceReset = "DTM_Tooltip_DevReset";
            this.dtgHeaderBar1.ToolTipTextDeviceValue = "DTM_Tooltip_DeviceVal";
            this.dtgHeaderBar1.ToolTipTextDiagnosis = "DTM_Tooltip_Diagnosis";
            this.dtgHeaderBar1.ToolTipTextObserve = "DTM_Tooltip_Observe";
            this.dtgHeaderBar1.ToolTipTextOptionButton = "DTM_Tooltip_OptionButton";
            this.dtgHeaderBar1.ToolTipTextSimulation = "DTM_Tooltip_Simulation";
            this.dtgHeaderBar1.ToolTipTextTag = "DTM_Tooltip_Tag";
            this.dtgHeaderBar1.ToolTipTextTagValue = "DTM_Tooltip_TagValue";
            this.dtgHeaderBar1.ToolTipTextTrend = "DTM_Tooltip_Trend";
            this.dtgHeaderBar1.ToolTipToDevice = "DTM_Tooltip_ToDevicePartial";
            this.dtgHeaderBar1.VisibleButtonAdjustSetValue = false;
            this.dtgHeaderBar1.VisibleButtonCalibration = false;
            this.dtgHeaderBar1.VisibleButtonDataBase = false;
            this.dtgHeaderBar1.VisibleButtonDevice = false;
            this.dtgHeaderBar1.VisibleButtonDevReset = false;
            this.dtgHeaderBar1.VisibleButtonDiagnosis = false;
            this.dtgHeaderBar1.VisibleButtonFromDevice = false;
            this.dtgHeaderBar1.VisibleButtonLoadFromDatabase = false;
            this.dtgHeaderBar1.VisibleButtonNew = false;
            this.dtgHeaderBar1.VisibleButtonObserve = false;
            this.dtgHeaderBar1.VisibleButtonOptions = false;
            this.dtgHeaderBar1.VisibleButtonSaveToDatabase = false;
            this.dtgHeaderBar1.VisibleButtonSimulation = false;
            this.dtgHeaderBar1.VisibleButtonToDevice = false;
            this.dtgHeaderBar1.VisibleButtonTrend = false;
            this.dtgHeaderBar1.VisibleSepratorFirst = false;
            this.dtgHeaderBar1.VisibleSepratorSecond = false;
            this.dtgHeaderBar1.HelpButtonClick += new System.EventHandler(this.dtgHeaderBar1_HelpButtonClick);
            this.dtgHeaderBar1.HideNavClick += new System.EventHandler(this.dtgHeaderBar1_NavigationClick);
            this.dtgHeaderBar1.HideIdentificationClick += new System.EventHandler(this.dtgHeaderBar1_HeaderClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 117);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(758, 483);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radTreeView1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 479);
            this.panel1.TabIndex = 0;
            // 
            // radTreeView1
            // 
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.radTreeView1.AllowDefaultContextMenu = false;
            this.radTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.radTreeView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radTreeView1.BackgroundImage")));
            this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
            this.radTreeView1.Location = new System.Drawing.Point(0, 0);
            this.radTreeView1.Margin = new System.Windows.Forms.Padding(0);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Padding = new System.Windows.Forms.Padding(4);
            this.radTreeView1.ShowLines = true;
            this.radTreeView1.Size = new System.Drawing.Size(159, 477);
            this.radTreeView1.TabIndex = 7;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ThemeName = "ApplicationDefault";
            this.radTreeView1.NodeMouseUp += new Telerik.WinControls.UI.RadTreeView.TreeViewMouseEventHandler(this.radTreeView1_NodeMouseUp);
            // 
            // dtgButtonControl1
            // 
            this.dtgButtonControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgButtonControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dtgButtonControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtgButtonControl1.Button1Enabled = false;
            this.dtgButtonControl1.Button1Text = "DTGBUTTONCONTROL_OK";
            this.dtgButtonControl1.Button2Enabled = false;
            this.dtgButtonControl1.Button2Text = "DTGBUTTONCONTROL_APPLY";
            this.dtgButtonControl1.Button3Enabled = true;
            this.dtgButtonControl1.Button3Text = "DTGBUTTONCONTROL_CLOSE";
            this.dtgButtonControl1.Button4Enabled = false;
            this.dtgButtonControl1.Button4Text = "Apply";
            this.dtgButtonControl1.Location = new System.Drawing.Point(0, 445);
            this.dtgButtonControl1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.dtgButtonControl1.Name = "dtgButtonControl1";
            this.dtgButtonControl1.ShowButton1 = false;
            this.dtgButtonControl1.ShowButton2 = false;
            this.dtgButtonControl1.ShowButton3 = true;
            this.dtgButtonControl1.ShowButton4 = false;
            this.dtgButtonControl1.Size = new System.Drawing.Size(593, 33);
            this.dtgButtonControl1.TabIndex = 3;
            this.dtgButtonControl1.Button3Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.observe1);
            this.panel3.Controls.Add(this.dtgTrend1);
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 412);
            this.panel3.TabIndex = 2;
            // 
            // observe1
            // 
            this.observe1.AutoScroll = true;
            this.observe1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.observe1.Location = new System.Drawing.Point(0, 0);
            this.observe1.Margin = new System.Windows.Forms.Padding(0);
            this.observe1.Name = "observe1";
            this.observe1.ObjectNameObserve = "ObserveData";
            this.observe1.Size = new System.Drawing.Size(635, 455);
            this.observe1.TabIndex = 1;
            // 
            // dtgTrend1
            // 
            this.dtgTrend1.AreaColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.dtgTrend1.CaptionId = null;
            this.dtgTrend1.ChartBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.dtgTrend1.ConfigFilename = "DRAVEVIO_TSP341-N-HART Trend.xml";
            this.dtgTrend1.DrawGrid = false;
            this.dtgTrend1.EnableAutoSave = false;
            this.dtgTrend1.EnableAutoScroll = true;
            this.dtgTrend1.EnableZoom = false;
            this.dtgTrend1.GridColor = System.Drawing.Color.Black;
            this.dtgTrend1.HelpContextId = 0;
            this.dtgTrend1.Location = new System.Drawing.Point(18, 13);
            this.dtgTrend1.LogFilename = "";
            this.dtgTrend1.Name = "dtgTrend1";
            this.dtgTrend1.ObjectNameTrend = "TrendData";
            this.dtgTrend1.SavePath = null;
            this.dtgTrend1.Size = new System.Drawing.Size(625, 421);
            this.dtgTrend1.StatusType = DRAVEVIO.DTM500.Library.enmStatusType.TimeOut;
            this.dtgTrend1.TabIndex = 0;
            this.dtgTrend1.TimeBase = "0";
            this.dtgTrend1.TimeScopeInSeconds = 60;
            this.dtgTrend1.ToolTipTextId = null;
            this.dtgTrend1.XAxisIntervals = 5;
            this.dtgTrend1.YAxisIntervals = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dtglblWindowName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(593, 25);
            this.panel2.TabIndex = 0;
            // 
            // dtglblWindowName
            // 
            this.dtglblWindowName.AutoSize = true;
            this.dtglblWindowName.Caption = "Name";
            this.dtglblWindowName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtglblWindowName.LabelTextID = "";
            this.dtglblWindowName.Location = new System.Drawing.Point(13, 3);
            this.dtglblWindowName.Name = "dtglblWindowName";
            this.dtglblWindowName.ObjectNameLabel = "";
            this.dtglblWindowName.SetPrecision = 0;
            this.dtglblWindowName.Size = new System.Drawing.Size(49, 17);
            this.dtglblWindowName.TabIndex = 2;
            this.dtglblWindowName.Text = "Name";
            this.dtglblWindowName.ToolTipTextID = "";
            // 
            // dtgStatusBar1
            // 
            this.dtgStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtgStatusBar1.BackgroundImage")));
            this.dtgStatusBar1.ChangeDirectOnDevice = false;
            this.dtgStatusBar1.CommunicationActive = false;
            this.dtgStatusBar1.CommunicationInProgress = false;
            this.dtgStatusBar1.ConnectionState = DRAVEVIO.DTM500.Library.ConnectionState.Offline;
            this.dtgStatusBar1.CustomSequenceRegiser = false;
            this.dtgStatusBar1.DataSetSource = DRAVEVIO.DTM500.Library.DataSource.Device;
            this.dtgStatusBar1.DeviceDiagnosisStatus = DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.OK;
            this.dtgStatusBar1.DirectMode = false;
            this.dtgStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtgStatusBar1.InstanceDataSet = DRAVEVIO.DTM500.Library.InstanceDataSet.Null;
            this.dtgStatusBar1.IsCommunicationSet = false;
            this.dtgStatusBar1.Location = new System.Drawing.Point(0, 600);
            this.dtgStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dtgStatusBar1.Name = "dtgStatusBar1";
            this.dtgStatusBar1.ProgressBarMaximum = 100;
            this.dtgStatusBar1.ProgressBarMinimum = 0;
            this.dtgStatusBar1.ProgressBarValue = 0;
            this.dtgStatusBar1.SequenceObjects = new string[0];
            this.dtgStatusBar1.Size = new System.Drawing.Size(758, 44);
            this.dtgStatusBar1.TabIndex = 5;
            this.dtgStatusBar1.UserRole = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(18, 454);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(604, 151);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DTM_OBSERVE_VALUE_STATUS";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel1.Controls.Add(this.dtgLabelTextUnit4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.dtgLabelTextUnit1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtgLabelTextUnit3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dtgLabelTextUnit2, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.69231F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.30769F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(591, 126);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dtgLabelTextUnit4
            // 
            this.dtgLabelTextUnit4.AcceptsReturn = false;
            this.dtgLabelTextUnit4.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit4.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit4.AutoSize = true;
            this.dtgLabelTextUnit4.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit4.CaptionLabel = "DTM_TREND_QV";
            this.dtgLabelTextUnit4.CaptionUnit = null;
            this.dtgLabelTextUnit4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit4.CycleTimeText = ((short)(0));
            this.dtgLabelTextUnit4.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit4.HideSelection = true;
            this.dtgLabelTextUnit4.LabelTextId = "DTM_TREND_QV";
            this.dtgLabelTextUnit4.LeftLabel = 0;
            this.dtgLabelTextUnit4.LeftText = 216;
            this.dtgLabelTextUnit4.LeftUnit = 0;
            this.dtgLabelTextUnit4.Lines = new string[0];
            this.dtgLabelTextUnit4.Location = new System.Drawing.Point(3, 98);
            this.dtgLabelTextUnit4.MaxLength = 32767;
            this.dtgLabelTextUnit4.MaxLimt = "";
            this.dtgLabelTextUnit4.MinLimt = "";
            this.dtgLabelTextUnit4.Multiline = false;
            this.dtgLabelTextUnit4.Name = "dtgLabelTextUnit4";
            this.dtgLabelTextUnit4.ObjectNameDispVal = "";
            this.dtgLabelTextUnit4.ObjectNameText = "QuaternaryValueStatus";
            this.dtgLabelTextUnit4.ObjectNameUnit = "Unit";
            this.dtgLabelTextUnit4.PasswordChar = '\0';
            this.dtgLabelTextUnit4.ReadOnly = true;
            this.dtgLabelTextUnit4.RegisterStatusText = false;
            this.dtgLabelTextUnit4.RegisterStatusUnit = false;
            this.dtgLabelTextUnit4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit4.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Ok;
            this.dtgLabelTextUnit4.SetPrecision = 0;
            this.dtgLabelTextUnit4.ShowIcon = true;
            this.dtgLabelTextUnit4.Size = new System.Drawing.Size(464, 20);
            this.dtgLabelTextUnit4.SuppressResize = false;
            this.dtgLabelTextUnit4.TabIndex = 3;
            this.dtgLabelTextUnit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit4.TextWidth = 248;
            this.dtgLabelTextUnit4.ToolTipIcon = null;
            this.dtgLabelTextUnit4.ToolTipText = "";
            this.dtgLabelTextUnit4.UnitTextId = "";
            this.dtgLabelTextUnit4.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit4.VisibleLabel = true;
            this.dtgLabelTextUnit4.VisibleUnit = false;
            this.dtgLabelTextUnit4.WidthLabel = 186;
            this.dtgLabelTextUnit4.WidthUnit = 53;
            this.dtgLabelTextUnit4.WordWrap = true;
            // 
            // dtgLabelTextUnit1
            // 
            this.dtgLabelTextUnit1.AcceptsReturn = false;
            this.dtgLabelTextUnit1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit1.AutoSize = true;
            this.dtgLabelTextUnit1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit1.CaptionLabel = "DTM_TREND_PV";
            this.dtgLabelTextUnit1.CaptionUnit = null;
            this.dtgLabelTextUnit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit1.CycleTimeText = ((short)(0));
            this.dtgLabelTextUnit1.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit1.HideSelection = true;
            this.dtgLabelTextUnit1.LabelTextId = "DTM_TREND_PV";
            this.dtgLabelTextUnit1.LeftLabel = 0;
            this.dtgLabelTextUnit1.LeftText = 216;
            this.dtgLabelTextUnit1.LeftUnit = 506;
            this.dtgLabelTextUnit1.Lines = new string[0];
            this.dtgLabelTextUnit1.Location = new System.Drawing.Point(3, 3);
            this.dtgLabelTextUnit1.MaxLength = 32767;
            this.dtgLabelTextUnit1.MaxLimt = "";
            this.dtgLabelTextUnit1.MinLimt = "";
            this.dtgLabelTextUnit1.Multiline = false;
            this.dtgLabelTextUnit1.Name = "dtgLabelTextUnit1";
            this.dtgLabelTextUnit1.ObjectNameDispVal = "";
            this.dtgLabelTextUnit1.ObjectNameText = "PrimaryValueStatus";
            this.dtgLabelTextUnit1.ObjectNameUnit = "";
            this.dtgLabelTextUnit1.PasswordChar = '\0';
            this.dtgLabelTextUnit1.ReadOnly = true;
            this.dtgLabelTextUnit1.RegisterStatusText = false;
            this.dtgLabelTextUnit1.RegisterStatusUnit = false;
            this.dtgLabelTextUnit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Ok;
            this.dtgLabelTextUnit1.SetPrecision = 0;
            this.dtgLabelTextUnit1.ShowIcon = true;
            this.dtgLabelTextUnit1.Size = new System.Drawing.Size(500, 20);
            this.dtgLabelTextUnit1.SuppressResize = true;
            this.dtgLabelTextUnit1.TabIndex = 0;
            this.dtgLabelTextUnit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit1.TextWidth = 284;
            this.dtgLabelTextUnit1.ToolTipIcon = null;
            this.dtgLabelTextUnit1.ToolTipText = "";
            this.dtgLabelTextUnit1.UnitTextId = "";
            this.dtgLabelTextUnit1.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit1.VisibleLabel = true;
            this.dtgLabelTextUnit1.VisibleUnit = false;
            this.dtgLabelTextUnit1.WidthLabel = 186;
            this.dtgLabelTextUnit1.WidthUnit = 56;
            this.dtgLabelTextUnit1.WordWrap = true;
            // 
            // dtgLabelTextUnit3
            // 
            this.dtgLabelTextUnit3.AcceptsReturn = false;
            this.dtgLabelTextUnit3.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit3.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit3.AutoSize = true;
            this.dtgLabelTextUnit3.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit3.CaptionLabel = "DTM_TREND_TV";
            this.dtgLabelTextUnit3.CaptionUnit = null;
            this.dtgLabelTextUnit3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit3.CycleTimeText = ((short)(0));
            this.dtgLabelTextUnit3.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit3.HideSelection = true;
            this.dtgLabelTextUnit3.LabelTextId = "DTM_TREND_TV";
            this.dtgLabelTextUnit3.LeftLabel = 0;
            this.dtgLabelTextUnit3.LeftText = 216;
            this.dtgLabelTextUnit3.LeftUnit = 0;
            this.dtgLabelTextUnit3.Lines = new string[0];
            this.dtgLabelTextUnit3.Location = new System.Drawing.Point(3, 68);
            this.dtgLabelTextUnit3.MaxLength = 32767;
            this.dtgLabelTextUnit3.MaxLimt = "";
            this.dtgLabelTextUnit3.MinLimt = "";
            this.dtgLabelTextUnit3.Multiline = false;
            this.dtgLabelTextUnit3.Name = "dtgLabelTextUnit3";
            this.dtgLabelTextUnit3.ObjectNameDispVal = "";
            this.dtgLabelTextUnit3.ObjectNameText = "TeritiaryValueStatus";
            this.dtgLabelTextUnit3.ObjectNameUnit = "Unit";
            this.dtgLabelTextUnit3.PasswordChar = '\0';
            this.dtgLabelTextUnit3.ReadOnly = true;
            this.dtgLabelTextUnit3.RegisterStatusText = false;
            this.dtgLabelTextUnit3.RegisterStatusUnit = false;
            this.dtgLabelTextUnit3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit3.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Ok;
            this.dtgLabelTextUnit3.SetPrecision = 0;
            this.dtgLabelTextUnit3.ShowIcon = true;
            this.dtgLabelTextUnit3.Size = new System.Drawing.Size(464, 20);
            this.dtgLabelTextUnit3.SuppressResize = false;
            this.dtgLabelTextUnit3.TabIndex = 2;
            this.dtgLabelTextUnit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit3.TextWidth = 248;
            this.dtgLabelTextUnit3.ToolTipIcon = null;
            this.dtgLabelTextUnit3.ToolTipText = "";
            this.dtgLabelTextUnit3.UnitTextId = "";
            this.dtgLabelTextUnit3.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit3.VisibleLabel = true;
            this.dtgLabelTextUnit3.VisibleUnit = false;
            this.dtgLabelTextUnit3.WidthLabel = 186;
            this.dtgLabelTextUnit3.WidthUnit = 53;
            this.dtgLabelTextUnit3.WordWrap = true;
            // 
            // dtgLabelTextUnit2
            // 
            this.dtgLabelTextUnit2.AcceptsReturn = false;
            this.dtgLabelTextUnit2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit2.AutoSize = true;
            this.dtgLabelTextUnit2.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit2.CaptionLabel = "DTM_TREND_SV";
            this.dtgLabelTextUnit2.CaptionUnit = null;
            this.dtgLabelTextUnit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit2.CycleTimeText = ((short)(0));
            this.dtgLabelTextUnit2.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit2.HideSelection = true;
            this.dtgLabelTextUnit2.LabelTextId = "DTM_TREND_SV";
            this.dtgLabelTextUnit2.LeftLabel = 0;
            this.dtgLabelTextUnit2.LeftText = 216;
            this.dtgLabelTextUnit2.LeftUnit = 0;
            this.dtgLabelTextUnit2.Lines = new string[0];
            this.dtgLabelTextUnit2.Location = new System.Drawing.Point(3, 34);
            this.dtgLabelTextUnit2.MaxLength = 32767;
            this.dtgLabelTextUnit2.MaxLimt = "";
            this.dtgLabelTextUnit2.MinLimt = "";
            this.dtgLabelTextUnit2.Multiline = false;
            this.dtgLabelTextUnit2.Name = "dtgLabelTextUnit2";
            this.dtgLabelTextUnit2.ObjectNameDispVal = "";
            this.dtgLabelTextUnit2.ObjectNameText = "SecondaryValueStatus";
            this.dtgLabelTextUnit2.ObjectNameUnit = "Unit";
            this.dtgLabelTextUnit2.PasswordChar = '\0';
            this.dtgLabelTextUnit2.ReadOnly = true;
            this.dtgLabelTextUnit2.RegisterStatusText = false;
            this.dtgLabelTextUnit2.RegisterStatusUnit = false;
            this.dtgLabelTextUnit2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit2.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Ok;
            this.dtgLabelTextUnit2.SetPrecision = 0;
            this.dtgLabelTextUnit2.ShowIcon = true;
            this.dtgLabelTextUnit2.Size = new System.Drawing.Size(464, 20);
            this.dtgLabelTextUnit2.SuppressResize = false;
            this.dtgLabelTextUnit2.TabIndex = 1;
            this.dtgLabelTextUnit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit2.TextWidth = 248;
            this.dtgLabelTextUnit2.ToolTipIcon = null;
            this.dtgLabelTextUnit2.ToolTipText = "";
            this.dtgLabelTextUnit2.UnitTextId = "";
            this.dtgLabelTextUnit2.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit2.VisibleLabel = true;
            this.dtgLabelTextUnit2.VisibleUnit = false;
            this.dtgLabelTextUnit2.WidthLabel = 186;
            this.dtgLabelTextUnit2.WidthUnit = 53;
            this.dtgLabelTextUnit2.WordWrap = true;
            // 
            // Operate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgStatusBar1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Name = "Operate";
            this.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

            }
        #endregion
        #endregion
        }
    }
