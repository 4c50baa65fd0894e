/*
 * Hosts a calibration page as an ActiveX user control for sensor trim and output trim. Init takes
 * the DTM, registers this view and builds the tree. SetAppletItemManagRef then creates objSvItems,
 * registers the device items, checks access, subscribes to objAlwaysView events and fills the
 * controls, so Init must set objAlwaysView first. Output trim runs in a loop: a radio handler
 * writes PRIMARY_FIXED_CURRENT and starts SIMULATE, and the echoed value comes back through
 * NotifyChanged into TrimCheck, which shows or hides the trim fields. btnTrim_Click converts the
 * measured value to mA and starts a TRIMPV sequence, and PrepareToRelease resets the fixed current
 * before Cleanup.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Jigfdt.Fdt100;
using System.Globalization;
using Microsoft.Win32;
using RENSATO;
using System.Runtime.InteropServices;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace RENSATO
{
    public sealed partial class Calibration : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        /// <summary>
        /// Wrapper used to read and write device items. It is created in SetAppletItemManagRef and
        /// set back to null in Cleanup's finally block, so several handlers check it for null
        /// before they write.
        /// </summary>
        private DTGSVItems objSvItems;
        /// <summary>
        /// The DTM passed to Init, cast with "as". It is used only for audit-trail forwarding and
        /// is cleared in Cleanup.
        /// </summary>
        private IFDTManagerCallback objFDTManagerRef;
        /// <summary>
        /// Source of resource strings, the country code, user level, write protection, sequence
        /// starts and the three events subscribed in RegisterEvent. Most methods dereference it
        /// without a check, so they assume Init has run and Cleanup has not.
        /// </summary>
        private IAlwaysView objAlwaysView;
        /// <summary>
        /// Dialog singleton fetched in SetAppletItemManagRef. It stays null before that call, which
        /// is why the one-argument CloseOnError tests it.
        /// </summary>
        private IDlg objDlg;
        private IDlgHelp objHelp;      
        /// <summary>
        /// Set in Init only after the form has started. CloseActivex and the About request both
        /// pass it back to the host.
        /// </summary>
        private string strInvokeID;
        private string strComponentName = "Calibration";
        /// <summary>
        /// Applet item manager. SetAppletItemManagRef and Init both assign it, and Cleanup clears
        /// it.
        /// </summary>
        private IAppletItemManager appletItemManager;
        /// <summary>
        /// Starts as a detached node so that SelectNode and the tree click handler always have a
        /// node whose font they can reset, even before any real node has been selected.
        /// </summary>
        private RadTreeNode radLastSelectedNode = new RadTreeNode();
        /// <summary>
        /// Fixed current, in mA, written to PRIMARY_FIXED_CURRENT by the Fixed Zero and Fixed Gain
        /// handlers. It is 4 or 20, or the start or end point text when the scale index is 3.
        /// </summary>
        private int intFixedCurrent;
        /// <summary>
        /// Last value of the private connect item. SetAppletItemManagRef calls Connect only while
        /// this is still false.
        /// </summary>
        private bool blnConnected;
        /// <summary>
        /// Set at the end of a Cleanup run that completes. A second Cleanup call then returns at
        /// once.
        /// </summary>
        private bool blnDisposed = false;
        /// <summary>
        /// True only while VisibleTrim rewrites the trim text boxes. While it is set,
        /// cmbOutScale_SelectedIndexChanged returns without touching the point values.
        /// </summary>
        private bool blnModify = false;
        /// <summary>
        /// Localized caption of the group that is shown, stored by ShowSensor1. RefreshStrings, the
        /// Leave handler and EnableDisableSensor2 compare it with LoadResString(grpbxSensor1.Text)
        /// to decide whether the sensor page is current.
        /// </summary>
        private string strWindow;
        /// <summary>
        /// Header text built by RefreshStrings when the sensor page is current. Otherwise the value
        /// from an earlier call is reused.
        /// </summary>
        private string strCaption;
        /// <summary>
        /// The three handles start at -1 and are filled by reference in SetAppletItemManagRef. The
        /// About handler writes through them.
        /// </summary>
        int intFDTInvokeIdHdl = -1;
        int intFDTOperationHdl = -1;
        int intFDTActiveXViewNameHdl = -1;
        /// <summary>
        /// This control typed as IView. It is passed by reference to the host registration calls in
        /// Init.
        /// </summary>
        private IView objIView;
        /// <summary>
        /// Mirrors the private FDT-locked item. When true, CheckAcess disables every trim control
        /// whatever the user level.
        /// </summary>
        private bool blnFdtLocked;
        /// <summary>
        /// Culture used to parse and format every number in this control. SetAppletItemManagRef
        /// creates it from the country code, and a culture-change event replaces it.
        /// </summary>
        private CultureInfo objCurrentCulture;
        /// <summary>
        /// Last label registered with the applet item manager, by a reset or a completed low trim.
        /// Cleanup unregisters it when it is not null.
        /// </summary>
        private IRegUnregister objRegUnReg;        
        private DTGDebuggerHelper objDTGDebuggerHelper;
        /// <summary>
        /// Shared result field written by the trim-button handlers and by
        /// rdoFixedGain_CheckedChanged. UpdateTrimvValue and btnResetTrim1_Click use locals of the
        /// same name instead.
        /// </summary>
        private GeneralCodes rc;
        /// <summary>
        /// Set first in PrepareToRelease so that NotifyChanged ignores all later notifications,
        /// including the echo of the fixed current reset that PrepareToRelease itself writes.
        /// </summary>
        private bool blnCleanup;
        /// <summary>
        /// Name of the last sensor trim sequence a button tried to start. It is stored even when
        /// the start fails, and OnTrimDone passes it to UpdateTrimvValue.
        /// </summary>
        private string strSeqenceName = string.Empty;

        /// <summary>
        /// Builds the designer controls, then connects the header bar's menu items to this class's
        /// handlers. Menu entries this page does not serve are hidden, and the navigation panel
        /// stays collapsed until MakeTree finds child nodes.
        /// </summary>
        public Calibration()
        {
            InitializeComponent();
            // Both menu items start checked. The identification and navigation handlers later
            // treat these check states as the source for the header buttons.
            dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new EventHandler(this.IdentficationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += new EventHandler(this.NavigationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new EventHandler(this.ToolBarToolStripMenuItem_Click);
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new EventHandler(HelpDTMToolStripMenuItem_Click);
            dtgHeaderBar1.HelpButtonClick += new EventHandler(HelpDTMToolStripMenuItem_Click);

            objHelp = new DlgHelp();
            objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
            // F1 and other help requests go to onHelpRequested, which shows help without checking
            // that the file exists.
            this.HelpRequested += new HelpEventHandler(this.onHelpRequested);
            dtgHeaderBar1.EnableButtonOptions = false;
            dtgHeaderBar1.VisibleButtonOptions = false;

            //For print button
            dtgHeaderBar1.PrintButtonClick += new EventHandler(this.dtgHeaderBar1_PrintButtonClick);
            // The menu's Print entry and the toolbar print button share one handler.
            dtgHeaderBar1.PrintToolStripMenuItem.Click += new EventHandler(this.dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler(this.CloseToolStripMenuItem_Click);
            // File import and export, database, settings and view menu entries are hidden because
            // this view gives them no handlers.
            dtgHeaderBar1.NewToolStripMenuItem.Visible =  false;
            dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            //End
            splitContainer1.Panel1Collapsed = true;
            //For About Box
            dtgHeaderBar1.AboutToolStripMenuItem.Click += new EventHandler(AboutToolStripMenuItem_Click);
        }        

        /// <summary>
        /// Asks the host to open the About view by writing three applet items in order: the invoke
        /// id, the view type name, then the operation name. A failed write is reported through
        /// objDlg but does not stop the writes after it.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneralCodes rc;

            // Uses the handle filled by SetAppletItemManagRef. Before that call the handle is
            // still -1.
            rc = appletItemManager.fncPutStringValue(this.intFDTInvokeIdHdl, strInvokeID);
            if (rc != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTG_CERROR, "Updating AppletItems in ActiveX - intFDTInvokeIdHdl FAILED");
            }

            // The view name is the full type name of the About control.
            rc = appletItemManager.fncPutStringValue(intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
            if (rc != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTG_CERROR, "Updating AppletItems in ActiveX - intFDTActiveXViewNameHdl FAILED");
            }

            // The operation item is written last, after the id and the view name it goes with are
            // already in place.
            rc = appletItemManager.fncPutStringValue(this.intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");

            if (rc != GeneralCodes.OK)
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTG_CERROR, "Updating AppletItems in ActiveX - intFDTOperationHdl FAILED");
        }
        /// <summary>
        /// Discards pending edits before closing so they are not kept. The same close path runs for
        /// the close button in dtgButtonControl1.
        /// </summary>
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //For Close Button Click
            dtgCtrlItemHandler1.DiscardDataChanges();
            objSvItems.CloseActivex(strInvokeID);
        }

        /// <summary>
        /// Creates a fresh print view on each click and shows it only when the applet item manager
        /// accepts its registration.
        /// </summary>
        private void dtgHeaderBar1_PrintButtonClick(object sender, EventArgs e)
        {
            //For Print Button Click
            GeneralCodes rc = GeneralCodes.UNDEFINED_ERROR;
            IView pView = new DTMPrintView();
            rc = this.appletItemManager.fncRegisterView(pView);
            if (rc == GeneralCodes.OK)
                pView.Show();
        }

        /// <summary>
        /// This method will get called when activex control registers.
        /// </summary>
        /// <param name="type">type</param>
        [ComVisible(false)]
        [ComRegisterFunction]
        static void RegisterFunction(Type type)
        {
            // COM registration hook. It opens the class's CLSID key, written in braced GUID form,
            // and adds the Control, implemented category, MiscStatus, TypeLib and Version subkeys
            // that mark the type as an ActiveX control.
            try
            {
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + type.GUID.ToString("B"), true);
                key.CreateSubKey("Control");
                key.CreateSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                key.CreateSubKey("MiscStatus").SetValue("", "131457");
                // The type library GUID comes from the assembly that holds the type and is written
                // in the same braced form as the CLSID.
                key.CreateSubKey("TypeLib").SetValue("", System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                CultureInfo ci = CultureInfo.InvariantCulture;
                Version ver = type.Assembly.GetName().Version;
                key.CreateSubKey("Version").SetValue("", ver.Major.ToString(ci) + "." + ver.Minor.ToString(ci));
                key.Close();
            }
            catch (System.Security.SecurityException){}
        }
        /// <summary>
        /// This method will get called when activex control unregisters.
        /// </summary>
        /// <param name="type">type</param>
        [ComUnregisterFunction]
        [ComVisible(false)]
        static void Unregisterfunction(Type type)
        {
            // Removes the whole CLSID subtree. A missing key raises ArgumentException, and that
            // error and a SecurityException are both swallowed.
            try
            {
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException) { }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// This method will create the tree structure.
        /// </summary>
        private void MakeTree()
        {            
          // DTMHelper fills the tree from the "calibration" layout. Navigation stays disabled
          // unless the root has child nodes; in that case the root is made bold, its first child
          // is selected, the tree panel is shown and every node is expanded.
          DTMHelper.MakeTree(ref radTreeView1, "calibration");
          dtgHeaderBar1.EnableNavigationButton = false;

          // With no nodes the method returns early, so the root caption, RefreshStrings,
          // SelectNode and ShowSensor1 are all skipped and the controls keep their resource-key
          // texts.
          if (radTreeView1.Nodes.Count == 0)
                return;
            if (radTreeView1.Nodes[0].Nodes.Count > 0)
            {
                radTreeView1.Nodes[0].Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                radTreeView1.Nodes[0].Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = true;
                dtgHeaderBar1.CheckIdentificationButton = false;
                splitContainer1.Panel1Collapsed = false;
                radTreeView1.ExpandAll();
            }
            // The root caption is set even when the root has no children, because SelectNode and
            // the click handler compare node texts against localized strings.
            radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("DTM_CALIBRATION");
            RefreshStrings(); 
            // SelectNode only searches the root's direct children, so the sensor node must sit at
            // the first level to be marked.
            SelectNode("DTM_SENSOR1");

            ShowSensor1();
        }

        /// <summary>
        /// This method will register events.
        /// </summary>
        private void RegisterEvent()
        {
            // Subscribes to the three objAlwaysView events. Cleanup removes exactly these three,
            // so any event added here must also be removed there.
            objAlwaysView.OnCultureChanged += new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
            objAlwaysView.OnTrimDone += new EventHandler<EventArgs>(objAlwaysView_OnTrimDone);
            objAlwaysView.OnReadSensor2 += new EventHandler<EventArgs>(objAlwaysView_OnReadSensor2);
        }         
        /// <summary>
        /// This method will get called when SENSORTYPE2 is get changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void objAlwaysView_OnReadSensor2(object sender, EventArgs e)
        {
            //Enable/disable sensor on basis of SENSORTYPE2
            if (this.InvokeRequired)
            {
                MethodInvoker x;
                // Reads SENSORTYPE2 on the calling thread, parsing it with the current culture's
                // number format, then queues EnableDisableSensor2 on the UI thread without waiting
                // for it.
                double dblSensor2 = Convert.ToDouble(objSvItems.GetItemCurrentValue("SENSORTYPE2", true), objCurrentCulture.NumberFormat);
                x = () => EnableDisableSensor2(dblSensor2);
                this.BeginInvoke(x);
            }
            else
            {
                // Already on the UI thread, the same read and the access refresh run directly.
                double dblSensor2 = Convert.ToDouble(objSvItems.GetItemCurrentValue("SENSORTYPE2", true), objCurrentCulture.NumberFormat);

            EnableDisableSensor2(dblSensor2);
        }
        }

        /// <summary>
        /// This method will get called when Trim seq done.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void objAlwaysView_OnTrimDone(object sender, EventArgs e)
        {
            // The lambda reads strSeqenceName only when it runs on the UI thread, not when it is
            // queued. A trim button pressed in the meantime changes which name UpdateTrimvValue
            // receives.
            if (this.InvokeRequired)
            {
                MethodInvoker x;
                x = () => UpdateTrimvValue(strSeqenceName);
                this.BeginInvoke(x);
            }
            else
            {
                this.UpdateTrimvValue(strSeqenceName);
            }
        }

        /// <summary>
        /// This method will get called when culture is get changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">CultureArgs</param>
        private void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
        {
            // Relabels the controls first, then replaces objCurrentCulture. RefreshStrings uses
            // objAlwaysView rather than this field, so only later number parsing sees the new
            // culture.
            RefreshStrings();
            
            //Get the culture info
            objCurrentCulture = new CultureInfo(e.CountryCode());
        }
               
        /// <summary>
        /// This method will get called when Toolbar is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Applies the new toolbar check state to the header bar layout.
            ShowHeaderBar();

        }

        /// <summary>
        /// This method will get called when Identification is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void IdentficationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the menu's identification check onto the header button before the layout is
            // recomputed.
            if (dtgHeaderBar1.IdentficationToolStripMenuItem.Checked)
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
        /// This method will get called when any check got changed.
        /// </summary>
        private void ShowHeaderBar()
        {
            // Maps the toolbar and identification check states to one header bar flag. Both
            // checked clears ShowMenuAndIdent, toolbar only sets ShowMenuAndTool, neither sets
            // ShowOnlyMenuBar, and identification only sets ShowMenuAndIdent. Indeterminate check
            // states match no branch.
            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked && (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
                dtgHeaderBar1.ShowMenuAndIdent = false;
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked && (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
                dtgHeaderBar1.ShowMenuAndTool = true;
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
                dtgHeaderBar1.ShowOnlyMenuBar = true;
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
                dtgHeaderBar1.ShowMenuAndIdent = true;
        }

        /// <summary>
        /// This method will get called when HeaderClick event is raised.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            // Works in the opposite direction to the menu handler: the header button's state is
            // copied onto the menu check, then the layout is recomputed.
            if (dtgHeaderBar1.CheckIdentificationButton)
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
        /// This method will get called when HelpButtonClick event is raised.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
        {
            ShowHelp();
        }
       
        
        /// <summary>
        /// This method will get called when Navigation Checkbox is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void NavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the header navigation button and the menu check in step, then collapses or
            // shows the tree panel.
            if (dtgHeaderBar1.NavigationToolStripMenuItem.Checked)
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
        /// This method will get called when Help Checkbox is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void HelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// This method will cleanup all the objects.
        /// </summary>
        private void Cleanup()
        {
            // Unsubscribes the events, unregisters the label and the item handler, drops the
            // references and marks itself disposed. The finally block then unregisters this view
            // and disposes objSvItems.
            try
            {
                // Returning here still runs the finally block. On a second call that block finds
                // objSvItems already null and does nothing.
                if (blnDisposed) return;

                // A new delegate for the same method and target compares equal to the one added in
                // RegisterEvent, so -= removes the earlier subscription.
                objAlwaysView.OnCultureChanged -= new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
                objAlwaysView.OnTrimDone -= new EventHandler<EventArgs>(objAlwaysView_OnTrimDone);
                objAlwaysView.OnReadSensor2 -= new EventHandler<EventArgs>(objAlwaysView_OnReadSensor2);

                // objRegUnReg is set only after a reset or a completed low trim, so it can still
                // be null here.
                if (objRegUnReg != null) { objRegUnReg.UnRegister(); }
                if (dtgCtrlItemHandler1 != null) { dtgCtrlItemHandler1.UnRegister(); }

                objFDTManagerRef = null;
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                
                // If a null reference stops the try block before this line, blnDisposed stays
                // false and a later call runs the cleanup again.
                blnDisposed = true;
                appletItemManager = null;
                objDlg = null;
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is caught. It is traced, and the finally block still
                // releases objSvItems.
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName, GlobalConstants.DEBUG_ERROR, ex.Message + ex.StackTrace);
            }
            finally
            {
                // Runs whether or not the try block finished, so the view is always unregistered
                // from the item manager when the wrapper exists.
                if (objSvItems != null)
                {
                    objSvItems.AppletItemManager.fncUnRegisterView(this);
                    objSvItems.Dispose();
                    objSvItems = null;
                }
            }            
        }
        
        /// <summary>
        /// This method will get called when NavigationButtonClick event is raised.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
        {
            // Keeps the menu check in step with the header navigation button and collapses or
            // shows the tree panel to match.
            if (dtgHeaderBar1.CheckNavigationButton)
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

        /// <summary>
        /// This method will get called when Cancel Button is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
        {
            // Wired to Button3, the close button. It discards pending edits, then asks the host to
            // close this control by invoke id.
            dtgCtrlItemHandler1.DiscardDataChanges();
            objSvItems.CloseActivex(strInvokeID);
        }

        /// <summary>
        /// This method will get called when the button control loses focus.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void dtgButtonControl1_Leave(object sender, EventArgs e)
        {
            // objAlwaysView is null after Cleanup, and the check avoids using it once the control
            // has been released.
            if (objAlwaysView == null)
                return;
            // When the sensor page is current, focus returns to its group box instead of leaving
            // the button row.
            if (strWindow == objAlwaysView.LoadResString(this.grpbxSensor1.Text)) grpbxSensor1.Focus();
        }

        /// <summary>
        /// This method will get called when NavigationButtonClick is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ShowNavigation(bool Show)
        {
            // Hiding the navigation only collapses Panel1. The tree keeps its nodes and selection.
            if(Show==false)
            {
                splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
           
            }
        }
       
        /// <summary>
        /// This method will get called when Exception occurs.
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="messageID">messageID</param>
        private void CloseOnError(NullReferenceException ex, string messageID)
        {
            // Reports a critical error, closes the control the same way the Close button does, and
            // then traces the exception. This overload needs objDlg and objAlwaysView to be set.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_CALIBRATION"), SeverityLevel.DTG_CRITICAL, objAlwaysView.LoadResString(messageID));
                    // Reuses the close-button path. That handler ignores its sender and arguments,
                    // so fresh placeholder objects are enough.
                    dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
                    objDTGDebuggerHelper.DTGTraceMessage(strComponentName, GlobalConstants.DEBUG_ERROR, ex.Message + ex.StackTrace);   
        }
        /// <summary>
        /// This method will get called when Exception occurs.
        /// </summary>
        /// <param name="ex">Exception</param>
        private void CloseOnError(NullReferenceException ex)
        {
            // Before SetAppletItemManagRef there is no dialog to show and nothing to close.
            if (objDlg != null)
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_CALIBRATION"), SeverityLevel.DTG_CRITICAL, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            if (objSvItems != null)
                dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            // The trace runs in every case, so the exception is recorded even when no dialog was
            // shown and nothing was closed.
            objDTGDebuggerHelper.DTGTraceMessage(strComponentName, GlobalConstants.DEBUG_ERROR, ex.Message + ex.StackTrace);
        }


        /// <summary>
        /// This method will get called when Sensor is selected.
        /// </summary>
        private void ShowSensor1()
        {
            // Shows the sensor group and sets the header to "Calibration / <group caption>".
            // strWindow is built from the same LoadResString(grpbxSensor1.Text) expression that
            // later checks compare against, so those checks match while the group text stays
            // unchanged.
            grpbxSensor1.Visible = true;
            dtglblWindowName.Text = "";
            dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_CALIBRATION") + " / " + objAlwaysView.LoadResString(grpbxSensor1.Text);
            strWindow = objAlwaysView.LoadResString(grpbxSensor1.Text);
            grpbxSensor1.Focus();
        }
       
        /// <summary>
        /// This method will get called when culture is get changed.
        /// </summary>
        private void RefreshStrings()
        {
            // The window check runs before grpbxSensor1.Text is rewritten below, so it compares
            // against the same text ShowSensor1 used. When the sensor page is not current, the
            // label gets the earlier strCaption, which is null before the first match.
            if (strWindow == objAlwaysView.LoadResString(this.grpbxSensor1.Text)) strCaption = objAlwaysView.LoadResString("DTM_CALIBRATION") + " / " + objAlwaysView.LoadResString(this.grpbxSensor1.Text);
            dtglblWindowName.Text = strCaption;
            // Each control's current text, a resource key from the designer, is passed through
            // LoadResString and written back.
            grpbxSensor1.Text = objAlwaysView.LoadResString(this.grpbxSensor1.Text);
            grpOutPutTrim.Text = objAlwaysView.LoadResString(this.grpOutPutTrim.Text);
            lblEndPointUnit.Text = objAlwaysView.LoadResString(this.lblEndPointUnit.Text);
            lblStartPointUnit.Text = objAlwaysView.LoadResString(this.lblStartPointUnit.Text);
            lblDeviceSetValue.Text = objAlwaysView.LoadResString(this.lblDeviceSetValue.Text);
            lblProcessScale.Text = objAlwaysView.LoadResString(this.lblProcessScale.Text);
            lblDeviceUnit.Text = objAlwaysView.LoadResString(this.lblDeviceUnit.Text);
            lblMeasuredUnit.Text = objAlwaysView.LoadResString(this.lblMeasuredUnit.Text);
            btnResetTrim1.Text = objAlwaysView.LoadResString(this.btnResetTrim1.Text);            
            btnTrim.Text = objAlwaysView.LoadResString(this.btnTrim.Text);
            btnTrimLow1.Text = objAlwaysView.LoadResString(this.btnTrimLow1.Text);
            rdoCurrentOutput.Text = objAlwaysView.LoadResString(this.rdoCurrentOutput.Text);
            lblDeviceSetValue.Text = objAlwaysView.LoadResString(this.lblDeviceSetValue.Text);
            lblMeasuredvalue.Text = objAlwaysView.LoadResString(this.lblMeasuredvalue.Text);
            rdoFixedGain.Text = objAlwaysView.LoadResString(this.rdoFixedGain.Text);
            rdoFixedZero.Text = objAlwaysView.LoadResString(this.rdoFixedZero.Text);
        }

        /// <summary>
        /// This method will perform intialization.
        /// </summary>
        private void InitControls()
        {
            // Called once from SetAppletItemManagRef after the items are registered. The four
            // scale entries are added in a fixed order, and btnTrim_Click, TrimCheck and the radio
            // handlers depend on that order: index 0 is 4 to 20 mA, 1 is percent, 2 is special
            // scaled, and 3 is ATOEMA with user-entered mA points.
            txtLowTrim1Value.Enabled = false;            
            cmbOutScale.Items.Clear();
            cmbOutScale.Items.Add(objAlwaysView.LoadResString("DTM_CALIB_4TO20MA"));
            cmbOutScale.Items.Add(objAlwaysView.LoadResString("DTM_CALIB_0TO100PERCT") + objAlwaysView.LoadResString("DTM_SCALED_4TO20MA"));
            cmbOutScale.Items.Add(objAlwaysView.LoadResString("DTM_CALIB_SPECIAL") + objAlwaysView.LoadResString("DTM_SCALED_4TO20MA"));
            cmbOutScale.Items.Add(objAlwaysView.LoadResString("DTM_CALIB_ATOEMA"));
            // Selecting index 0 raises SelectedIndexChanged, which sets 4 and 20 mA and disables
            // the point boxes. The texts are then set again on the next lines.
            cmbOutScale.SelectedIndex = 0;
            txtEndPoint.Text = "20";
            txtStratPoint.Text = "4";
            // Checking current output raises its CheckedChanged. That may write
            // PRIMARY_FIXED_CURRENT as 0 and queue SIMULATE. On a write-protected device no radio
            // is checked.
            if (!objAlwaysView.IsWriteProtcted) rdoCurrentOutput.Checked = true;            
            // All four trim items start at zero each time the view is initialized.
            objSvItems.PutItemValue("LOWER_TRIM_SENSOR1", 0);
            objSvItems.PutItemValue("LOWER_TRIM_SENSOR2", 0);
            objSvItems.PutItemValue("UPPER_TRIM_SENSOR1", 0);
            objSvItems.PutItemValue("UPPER_TRIM_SENSOR2", 0);
        }
       
        /// <summary>
        /// This method will fetch help file name.
        /// </summary>
        private void ShowHelp()
        {            
            // An empty help file name only logs a warning. Otherwise the file is looked for under
            // the installation root, and help opens only when that path exists.
            string strHelpFile = objSvItems.FetchHelpFileName();
            if (strHelpFile.Length == 0)
            {
                objDTGDebuggerHelper.DTGDebugMessage(strComponentName, GlobalConstants.DEBUG_WARN, "no help file specified");
                return;
            }
            string strHelpFilePath = objDlg.GetInstallationRoot + strHelpFile;
            if (!File.Exists(strHelpFilePath))
            {
                objDTGDebuggerHelper.DTGDebugMessage(strComponentName, GlobalConstants.DEBUG_WARN, "Help File " + strHelpFile + " Doesn't Exist");
                return;
            }

            // The country code is converted to an integer and passed to the help viewer as the
            // language.
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), strHelpFile);
        }
        /// <summary>
        /// This method will get called when ContextHelp event is raised.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="hlpevent">HelpEventArgs</param>
        private void onHelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            // Unlike ShowHelp, this path does not check for an empty name or a missing file before
            // calling the viewer.
            string strHelpFile = objSvItems.FetchHelpFileName();
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), strHelpFile);
        }

        /// <summary>
        /// This method will get called when node is selected.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RadTreeViewMouseEventArgs</param>
        private void radTreeView1_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
        {
            // Each rule compares localized node texts. Clicking the sensor node shows its page.
            // Clicking anything but the root resets the previous bold node. A child of the sensor
            // node bolds its parent. Other nodes outside the sensor branches are bolded
            // themselves, and children of either sensor node stay regular.
            try
            {
                if (e.Node.Text == objAlwaysView.LoadResString("DTM_SENSOR1"))
                {
                    
                    ShowSensor1();
                }

                //revert the selection of last one
                if (radLastSelectedNode != null && e.Node.Text != objAlwaysView.LoadResString("DTM_CALIBRATION"))
                {
                    radLastSelectedNode.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                }

                //select the parent node
                if (e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_SENSOR1"))
                    {
                        ShowSensor1();
                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                        radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1);                        
                    }

                }

                //select the child node
                if (e.Node.Text != objAlwaysView.LoadResString("DTM_CALIBRATION") && e.Node.GetParentByDepth(e.Node.Level - 1).Text != objAlwaysView.LoadResString("DTM_SENSOR1") && e.Node.GetParentByDepth(e.Node.Level - 1).Text != objAlwaysView.LoadResString("DTM_SENSOR2"))
                {
                    e.Node.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    radLastSelectedNode = e.Node;                    
                }

                //unselec the parent node
                if (e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_SENSOR1") || e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_SENSOR2"))
                    {
                        e.Node.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                    }
                }

                //refresh the tree
                radTreeView1.InvalidateLayout();
            }
            catch (NullReferenceException ex)
            {
                // A null reference anywhere in this handler closes the whole control through
                // CloseOnError.
                CloseOnError(ex);
            }
        }

        /// <summary>
        /// This method will make trim group visible.
        /// </summary>
        /// <param name="value"></param>
        private void VisibleTrim(bool value)
        {
            // blnModify stays true only while the point values are copied, so a scale change event
            // raised meanwhile does nothing. For example, with Fixed Zero and a start point of
            // "4", both the device box and the measured box read "4".
            blnModify = true;
            if (rdoFixedZero.Checked)
            {
                txtDeviceValue.Text = txtStratPoint.Text;
                txtMeasuredValue.Text = txtStratPoint.Text;
            }
            else if (rdoFixedGain.Checked)
            {
                txtDeviceValue.Text = txtEndPoint.Text;
                txtMeasuredValue.Text = txtEndPoint.Text;
            }
            blnModify = false;
            // The panel and the Trim button are shown or hidden together, following TrimCheck's
            // decision.
            pnlMeasuredValues.Visible = value;
            btnTrim.Visible = value;
        }
        
        
        /// <summary>
        /// This method will get called when btnTrimLow1 is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnTrimLow1_Click(object sender, EventArgs e)
        {            
            // The name is stored right after the start, whatever the result. OnTrimDone later
            // sends it to UpdateTrimvValue, which refreshes the low trim label only for this
            // sequence.
            rc = objAlwaysView.StartSequence("WRITE_S1_TRIM_LOW", true);
            strSeqenceName = "WRITE_S1_TRIM_LOW";
            if (rc != GeneralCodes.OK)
            {
                objDTGDebuggerHelper.DTGDebugMessage(strComponentName, GlobalConstants.DEBUG_WARN, "WRITE_S1_TRIM_LOWstart failed");
            }
        }
        
        /// <summary>
        /// This method will get called when btnTrimLow2 is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnTrimLow2_Click(object sender, EventArgs e)
        {
            // Same pattern for sensor 2. UpdateTrimvValue matches only WRITE_S1_TRIM_LOW, so a
            // completion after this start ends in its failure log.
            rc = objAlwaysView.StartSequence("WRITE_S2_TRIM_LOW", true);
            strSeqenceName = "WRITE_S2_TRIM_LOW";
            if (rc != GeneralCodes.OK)
            {
                objDTGDebuggerHelper.DTGDebugMessage(strComponentName, GlobalConstants.DEBUG_WARN, "WRITE_S2_TRIM_LOWstart failed");
            }
        }
        
        /// <summary>
        /// This method will get called when btnTrimHigh1 is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnTrimHigh1_Click(object sender, EventArgs e)
        {
            // Same pattern for the sensor 1 high trim. Its completion also reaches
            // UpdateTrimvValue, which has no case for this name.
            rc = objAlwaysView.StartSequence("WRITE_S1_TRIM_HIGH", true);
            strSeqenceName = "WRITE_S1_TRIM_HIGH";
            if (rc != GeneralCodes.OK)
            {
                objDTGDebuggerHelper.DTGDebugMessage(strComponentName, GlobalConstants.DEBUG_WARN, "WRITE_S1_TRIM_HIGHstart failed");
            }
        }
        
        /// <summary>
        /// This method will get called when btnTrimHigh2 is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnTrimHigh2_Click(object sender, EventArgs e)
        {
            // Same pattern for the sensor 2 high trim. Only the name and the debug text differ
            // from the other three handlers.
            rc = objAlwaysView.StartSequence("WRITE_S2_TRIM_HIGH", true);
            strSeqenceName = "WRITE_S2_TRIM_HIGH";
            if (rc != GeneralCodes.OK)
            {
                objDTGDebuggerHelper.DTGDebugMessage(strComponentName, GlobalConstants.DEBUG_WARN, "WRITE_S2_TRIM_HIGHstart failed");
            }
        }
        
        /// <summary>
        /// This method will get called when btnTrim is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnTrim_Click(object sender, EventArgs e)
        {
            // Turns the measured text into mA for PRIMARY_CURR_TRIMDAC. Index 0 and index 3 use
            // the value as it is, and index 1 maps 0 to 100 percent onto 4 to 20 mA. With no scale
            // selected the value stays 0.
            double dblScale = 0;
            if (cmbOutScale.SelectedIndex == 0)
            {
                dblScale = Convert.ToDouble(txtMeasuredValue.Text, objCurrentCulture);
            }
            else if (cmbOutScale.SelectedIndex == 1)
            {                
                dblScale = Convert.ToDouble(txtMeasuredValue.Text, objCurrentCulture);
                // Percent to mA: 16 mA span over 100 percent gives 0.16 per percent. So 50 percent
                // becomes 50 × 0.16 + 4 = 12 mA, and 100 percent becomes 20 mA.
                dblScale = ((dblScale * 0.16) + 4);
            }
            else if (cmbOutScale.SelectedIndex == 2)
            {                
                dblScale = Convert.ToDouble(txtMeasuredValue.Text, objCurrentCulture);
                // Linear map from the start..end range onto 4..20 mA. With start 0, end 200 and a
                // measured value of 50, the result is 50 × (16 / 200) + 4 = 8 mA.
                dblScale = (( dblScale - Convert.ToDouble(txtStratPoint.Text, objCurrentCulture)) * (16 / (Convert.ToDouble(txtEndPoint.Text, objCurrentCulture) - Convert.ToDouble(txtStratPoint.Text, objCurrentCulture))))+4;
            }
            else if (cmbOutScale.SelectedIndex == 3)
            {
                //ATOEMA
                dblScale = Convert.ToDouble(txtMeasuredValue.Text, objCurrentCulture);
            }

            // The trim value is written before either sequence starts. If neither fixed radio is
            // checked, the value is still written but no sequence follows.
            objSvItems.PutItemValue("PRIMARY_CURR_TRIMDAC", dblScale);
            if (rdoFixedGain.Checked)
            {
                objAlwaysView.StartSequence("TRIMPV_DACGAIN", true);
            }
            else if (rdoFixedZero.Checked)
            {
                objAlwaysView.StartSequence("TRIMPV_DACZERO", true);
            }

        }
        
        /// <summary>
        /// This method will get called when reset Trim is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnResetTrim1_Click(object sender, EventArgs e)
        {
            // A successful reset rebinds the sensor 1 label to the string item and writes "-/-" to
            // both sensor 1 string items, so the label shows that placeholder instead of a number.
            GeneralCodes rc = objAlwaysView.StartSequence("RESET_TRIM_S1", true);
            
            if (rc != GeneralCodes.OK)
            {
                objDTGDebuggerHelper.DTGDebugMessage(strComponentName, GlobalConstants.DEBUG_WARN, "RESET_TRIM_S1start failed");
            }
            if (rc == GeneralCodes.OK)
            {
                // Registering the label with the item manager makes it display whichever item
                // ObjectNameLabel names. Cleanup later unregisters it through objRegUnReg.
                objRegUnReg = txtLowTrim1Value;
                txtLowTrim1Value.ObjectNameLabel = "LOWER_TRIM_SENSOR1_WORKAROUND_STRING";                
                objRegUnReg.Register(appletItemManager, this);
                
                objSvItems.PutItemValue("LOWER_TRIM_SENSOR1_WORKAROUND_STRING", "-" + "/" + "-"); 
                objSvItems.PutItemValue("UPPER_TRIM_SENSOR1_WORKAROUND_STRING", "-" + "/" + "-");
                
            }
        }
        
        /// <summary>
        /// This method will get called when reset Trim is clicked.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btnResetTrim2_Click(object sender, EventArgs e)
        {
          // Same reset for sensor 2, but only the two string items are written. No label is
          // rebound.
          GeneralCodes rc = objAlwaysView.StartSequence("RESET_TRIM_S2", true);

          if (rc != GeneralCodes.OK)
          {
              objDTGDebuggerHelper.DTGDebugMessage(strComponentName, GlobalConstants.DEBUG_WARN, "RESET_TRIM_S2start failed");
          }
         
            if (rc == GeneralCodes.OK)
            {
                objSvItems.PutItemValue("LOWER_TRIM_SENSOR2_WORKAROUND_STRING", "-" + "/" + "-");
                objSvItems.PutItemValue("UPPER_TRIM_SENSOR2_WORKAROUND_STRING", "-" + "/" + "-");
            }
        }
        
        /// <summary>
        /// This method will get called when Current Output Check is changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void rdoCurrentOutput_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the scale choice and hides the trim fields. Checking enables the
            // scale, hides the trim fields and, once items exist, takes the device out of a fixed
            // current.
            if (rdoCurrentOutput.Checked == false)
            {
                cmbOutScale.Enabled = false;                
                pnlMeasuredValues.Visible = false;
                btnTrim.Visible = false;
            }
            else
            {
                cmbOutScale.Enabled = true;
                pnlMeasuredValues.Visible = false;
                btnTrim.Visible = false;

                if (objSvItems == null)
                    return;

                double dblFixedCurrent = Convert.ToDouble(objSvItems.GetItemCurrentValue("PRIMARY_FIXED_CURRENT", false), objCurrentCulture);
                bool blnQueued = true;
                // Writes and queues only when a fixed current is active. For example, a read of 0
                // leaves the device untouched, while a read of 4 writes 0 and queues SIMULATE.
                if (dblFixedCurrent != 0)
                {
                    objSvItems.PutItemValue("PRIMARY_FIXED_CURRENT", 0);                    
                    blnQueued = objAlwaysView.StartSequenceInQueue("SIMULATE");
                }

                // A SIMULATE that could not be queued, or write protection, unchecks this option
                // again.
                if (!blnQueued || objAlwaysView.IsWriteProtcted)
                {
                    // Setting Checked to false raises this handler again through its unchecked
                    // branch, which disables the scale combo and hides the trim controls.
                    rdoCurrentOutput.Checked = false;
                }
                else
                {
                    // The point boxes are editable only for the special and ATOEMA scales (index 2
                    // and above). The first two scales use fixed points.
                    if (cmbOutScale.SelectedIndex >= 2)
                    {
                        txtStratPoint.Enabled = true;
                        txtEndPoint.Enabled = true;
                    }
                    else
                    {
                        txtStratPoint.Enabled = false;
                        txtEndPoint.Enabled = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// This method will get called when Fixed Zero Check is changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void rdoFixedZero_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting Fixed Zero picks 4 mA, or for the ATOEMA scale the start point parsed as a
            // whole number. A text such as "3.5" makes Convert.ToInt32 throw a FormatException.
            // The fields are then set up to trim at the start point.
            if (rdoFixedZero.Checked)
            {
                if (cmbOutScale.SelectedIndex == 3)
                {
                    intFixedCurrent = Convert.ToInt32(txtStratPoint.Text, objCurrentCulture);
                }
                else                    
                   intFixedCurrent = 4;
                
                // The UI is set before the objSvItems check, so the fields look right even when no
                // device write can be made yet.
                txtStratPoint.Enabled = false;
                txtEndPoint.Enabled = false;
                pnlMeasuredValues.Visible = true;
                btnTrim.Visible = true;
                txtDeviceValue.Text = txtStratPoint.Text;
                txtMeasuredValue.Text = txtStratPoint.Text;
                lblDeviceUnit.Text = lblStartPointUnit.Text;
                lblMeasuredUnit.Text = lblStartPointUnit.Text;
                txtDeviceValue.Enabled = false;
                if (objSvItems == null)
                    return;

                // The fixed current is written, then SIMULATE is queued. If the queue refuses it,
                // or the device is write protected, the selection and the trim fields are undone.
                objSvItems.PutItemValue("PRIMARY_FIXED_CURRENT", intFixedCurrent);

                if (!this.objAlwaysView.StartSequenceInQueue("SIMULATE") || this.objAlwaysView.IsWriteProtcted)
                {
                    this.rdoFixedZero.Checked = false;
                    this.pnlMeasuredValues.Visible = false;
                    this.btnTrim.Visible = false;
                }
            }
            else
            {
                // On uncheck, the fields are hidden only when current output took over. When Fixed
                // Gain took over, its own handler sets them up.
                if (rdoCurrentOutput.Checked)
                {
                    pnlMeasuredValues.Visible = false;
                    btnTrim.Visible = false;
                }
            }
        }

        /// <summary>
        /// This method will get called when Scale index is changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void cmbOutScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 forces 4 and 20 mA, and index 1 forces 0 and 100 percent; both lock the
            // boxes. Indexes 2 and 3 only change the unit labels and unlock the boxes, keeping the
            // earlier texts. So switching from index 1 to index 3 leaves "0" and "100", which
            // Fixed Zero would then send as 0 mA.
            if (blnModify) return;
            switch (cmbOutScale.SelectedIndex)
            {
                case 0:
                    txtStratPoint.Text = "4";
                    txtEndPoint.Text = "20";
                    lblStartPointUnit.Text = objAlwaysView.LoadResString("DTM_UNIT_MA");
                    lblEndPointUnit.Text = objAlwaysView.LoadResString("DTM_UNIT_MA");
                    txtEndPoint.Enabled = false;
                    txtStratPoint.Enabled = false;
                    break;
                case 1:
                    txtStratPoint.Text = "0";
                    txtEndPoint.Text = "100";
                    lblEndPointUnit.Text = objAlwaysView.LoadResString("DTM_UNIT_PERCT");
                    lblStartPointUnit.Text= objAlwaysView.LoadResString("DTM_UNIT_PERCT");
                    txtEndPoint.Enabled = false;
                    txtStratPoint.Enabled = false;
                    break;
                case 2:
                    // For the special scale the unit labels show the special-scale caption. The
                    // radio handlers later copy these labels onto the device and measured units.
                    lblStartPointUnit.Text= objAlwaysView.LoadResString("DTM_CALIB_SPECIAL");
                    lblEndPointUnit.Text = objAlwaysView.LoadResString("DTM_CALIB_SPECIAL");
                    txtStratPoint.Enabled = true;
                    txtEndPoint.Enabled = true;
                    txtStratPoint.Focus();
                    break;
                case 3:
                    lblEndPointUnit.Text = objAlwaysView.LoadResString("DTM_UNIT_MA");
                    lblStartPointUnit.Text = objAlwaysView.LoadResString("DTM_UNIT_MA");
                    txtStratPoint.Enabled = true;
                    txtEndPoint.Enabled = true;
                    txtStratPoint.Focus();
                    break;
            }
        }
        
        /// <summary>
        /// This method will get called when FixedGain Check is changed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void rdoFixedGain_CheckedChanged(object sender, EventArgs e)
        {
            // Same as Fixed Zero, but forces 20 mA and uses the end point for the trim fields. It
            // starts SIMULATE directly and stores the result in the shared rc. For ATOEMA it forces
            // the end point's value.
            if (rdoFixedGain.Checked)
            {
                // For the ATOEMA scale the end text must be a whole number, such as "20";
                // Convert.ToInt32 rejects decimal text.
                if (cmbOutScale.SelectedIndex == 3)
                    intFixedCurrent = Convert.ToInt32(txtEndPoint.Text, objCurrentCulture);
                else
                    intFixedCurrent = 20;
                
                txtStratPoint.Enabled = false;
                txtEndPoint.Enabled = false;
                pnlMeasuredValues.Visible = true;
                txtDeviceValue.Enabled = false;
                btnTrim.Visible = true;
                txtDeviceValue.Text = txtEndPoint.Text;
                txtMeasuredValue.Text = txtEndPoint.Text;
                lblDeviceUnit.Text = lblEndPointUnit.Text;
                lblMeasuredUnit.Text = lblEndPointUnit.Text;
                if (objSvItems == null)
                    return;

                // Written before SIMULATE starts, so the sequence runs with the new fixed current
                // in place.
                objSvItems.PutItemValue("PRIMARY_FIXED_CURRENT", intFixedCurrent);

                rc = objAlwaysView.StartSequence("SIMULATE", true);

                // Write protection undoes the selection even when the sequence started
                // successfully.
                if (rc != GeneralCodes.OK || objAlwaysView.IsWriteProtcted)
                {
                    this.rdoFixedGain.Checked = false;
                    this.pnlMeasuredValues.Visible = false;
                    this.btnTrim.Visible = false;
                }

                
            }
            else
            {
                if (rdoCurrentOutput.Checked)
                {
                    pnlMeasuredValues.Visible = false;
                    btnTrim.Visible = false;
                }
            }
        }

        /// <summary>
        /// This method will select particular node in treeview object based on given control name.
        /// </summary>
        /// <param name="strCtrlName">string</param>
        private void SelectNode(string strCtrlName)
        {
            // Scans only the root's direct children and stops at the first whose text equals the
            // localized name. The old bold node is reset, the match is bolded, selected and
            // remembered. With no match nothing changes.
            foreach (RadTreeNode objNode in radTreeView1.Nodes[0].Nodes)
            {
                if (objNode.Text == objAlwaysView.LoadResString(strCtrlName))
                {
                    // On the first call this resets the detached placeholder node created with the
                    // field.
                    radLastSelectedNode.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
                    objNode.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
                    objNode.Selected = true;
                    radLastSelectedNode= objNode;
                    radTreeView1.InvalidateLayout();
                    break;
                }
            }
        }
        

        /// <summary>
        /// This Method will check the user access rights 
        /// </summary>
        private void CheckAcess()
        {
           
            // Trim controls stay usable only for the maintenance and specialist levels, and only
            // while the FDT is not locked. Any other level, or a lock, disables every button and
            // box below.
            if (blnFdtLocked || (objAlwaysView.UserLevel != SV4USER.USER_MAINTENANCE && objAlwaysView.UserLevel != SV4USER.USER_SPECIALIST))
            {
                btnResetTrim1.Enabled = false;
                btnTrim.Enabled = false;
                btnTrimLow1.Enabled = false;                
                cmbOutScale.Enabled = false;
                txtStratPoint.Enabled = false;
                txtEndPoint.Enabled = false;
                txtDeviceValue.Enabled = false;
                txtMeasuredValue.Enabled = false;
            }
            else
            {
                // The enabling branch turns on only the buttons and the scale combo. The point and
                // value boxes keep the state the scale and radio handlers gave them.
                btnResetTrim1.Enabled = true;
                btnTrim.Enabled = true;
                btnTrimLow1.Enabled = true;                
                cmbOutScale.Enabled = true;
            }           
           
        }

        /// <summary>
        /// Called for a SENSORTYPE2 change. It reapplies the access rules, then returns focus to
        /// the sensor group when that page is current.
        /// </summary>
        private void EnableDisableSensor2(double dblSensor2)
        {
            CheckAcess();
            if (strWindow == objAlwaysView.LoadResString(this.grpbxSensor1.Text)) grpbxSensor1.Focus();
        }

        #region IView Members

        /// <summary>
        /// Only the item wrapper is disposed here. Event removal and view unregistering happen in
        /// Cleanup.
        /// </summary>
        ViewResult IView.Destroy()
        {
            if (objSvItems != null) objSvItems.Dispose();
            return ViewResult.VIEW_RESULT_OK;
        }

        ViewResult IView.Hide() { return ViewResult.VIEW_RESULT_OK; }

        /// <summary>
        /// This methos will get called when requested variable value changed.
        /// </summary>
        /// <param name="lAppletItemHandle">int</param>
        /// <param name="bShadowValue">bool</param>
        /// <param name="lStateInfo">int</param>
        /// <param name="lUserlong">int</param>
        /// <returns>ViewResult</returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // After PrepareToRelease every notification is acknowledged without acting on it.
            if (blnCleanup)
                return ViewResult.VIEW_RESULT_OK;
            
            try
            {
                // The item is looked up by the handle given in the notification, and its current
                // value is read before the switch.
                DTGSVItem item = objSvItems.GetItemByHandle(lAppletItemHandle);
                object objTmp = objSvItems.GetItemCurrentValue(item);
                double dblFixedCurrent=0;

                if (item == null || item.ItemName == null)
                    return ViewResult.VIEW_RESULT_OK;

                switch (item.ItemName)
                {
                    case GlobalConstants.PRIV_APPLETITEM_CONNECT:
                        // The whole control is enabled only while the connect item reads true.
                        blnConnected = Convert.ToBoolean(objTmp, objCurrentCulture);
                        this.Enabled = blnConnected;
                        break;
                    case GlobalConstants.PRIV_APPLETITEM_PREPARE_TO_RELEASE:
                    case GlobalConstants.PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM:
                        //for.... "&&private&&PreparetoReleaseComm","&&private&&PreparetoRelease"
                        if (Convert.ToBoolean(objTmp, objCurrentCulture)) 
                            objSvItems.CloseActivex(this.strInvokeID);
                        break;
                    case GlobalConstants.PRIV_APPLETITEM_FDT_LOCKED:
                        //for ... "&&private_Fdt&&Locked",
                        blnFdtLocked = Convert.ToBoolean(objTmp, objCurrentCulture);
                        // Stores the lock flag on the calling thread, then queues CheckAcess on
                        // the UI thread without waiting for it.
                        if (this.InvokeRequired)
                        {
                            MethodInvoker x;
                            x = () => CheckAcess();
                            this.BeginInvoke(x);
                        }
                        else
                        {
                            CheckAcess();
                        }

                        break;
                    case "PRIMARY_FIXED_CURRENT":                        
                        // (lStateInfo & 12) is never negative, so this test passes only when both
                        // bits of mask 12 are clear. Only shadow-value notifications go on to
                        // TrimCheck.
                        if ((lStateInfo & 12) <= 0)
                        {
                            if (bShadowValue)
                            {   
                                // The value is read fresh by name, not taken from objTmp.
                                dblFixedCurrent = Convert.ToDouble(objSvItems.GetItemCurrentValue("PRIMARY_FIXED_CURRENT", false), objCurrentCulture);
                                if (this.InvokeRequired)
                                {
                                    MethodInvoker x;
                                    x = () => TrimCheck(dblFixedCurrent);
                                    IAsyncResult asr = this.BeginInvoke(x);
                                    // EndInvoke blocks the notifying thread until TrimCheck has
                                    // finished on the UI thread.
                                    this.EndInvoke(asr);
                                }
                                else
                                {
                                    TrimCheck(dblFixedCurrent);
                                }                                
                            }

                        }                        
                        break;
                }
                return ViewResult.VIEW_RESULT_OK;
            }
            catch (Exception exc)
            {
                // Any exception is traced and swallowed. The host always receives OK from this
                // method.
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName, GlobalConstants.DEBUG_ERROR, exc.Message + exc.StackTrace);
                return ViewResult.VIEW_RESULT_OK;
            }

        }

        /// <summary>
        /// Matches the radios to the fixed current the device reports. A value of 0 checks current
        /// output, and any other value unchecks it. For the first three scales the trim fields stay
        /// visible only for 4 with Fixed Zero or 20 with Fixed Gain. For example, 12 mA hides them
        /// and clears both fixed radios.
        /// </summary>
        private void TrimCheck(double dblFixedCurrent)
        {
            if (dblFixedCurrent == 0)
            {
                rdoCurrentOutput.Checked = true;
            }
            else
            {
                rdoCurrentOutput.Checked = false;
            }

            switch (cmbOutScale.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                    if (dblFixedCurrent == 4 && rdoFixedZero.Checked)
                    {
                        VisibleTrim(true);
                    }
                    else if (dblFixedCurrent == 20 && rdoFixedGain.Checked)
                    {
                        VisibleTrim(true);
                    }
                    else
                    {
                        VisibleTrim(false);
                        rdoFixedZero.Checked = false;
                        rdoFixedGain.Checked = false;
                    }
                    break;
                case 3 :
                    // For the ATOEMA scale the value is formatted with the current culture and
                    // compared with the point text. A reading of 4 gives "4" and matches a start
                    // text of "4", but not "04" or "4.0".
                    if (txtStratPoint.Text == dblFixedCurrent.ToString(objCurrentCulture) && rdoFixedZero.Checked)
                    {
                        VisibleTrim(true);
                    }
                    else if (txtEndPoint.Text == dblFixedCurrent.ToString(objCurrentCulture) && rdoFixedGain.Checked)
                    {
                        VisibleTrim(true);
                    }
                    else
                    {
                        // The point boxes are locked again as well, because with index 3 the scale
                        // handler leaves them editable.
                        VisibleTrim(false);
                        rdoFixedGain.Checked = false;
                        rdoFixedZero.Checked = false;
                        txtStratPoint.Enabled = false;
                        txtEndPoint.Enabled = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// This method will get called when Dtm loads.
        /// </summary>
        /// <param name="lViewHandle">int</param>
        /// <param name="clsAppletItemManager">IAppletItemManager</param>
        /// <returns>ViewResult</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Steps run in order: store the manager, create objSvItems, build the culture,
            // register the item handler, then register the device and private items. The three
            // host handles are fetched and released. Last, CheckAcess, RegisterEvent and
            // InitControls run on the UI thread, each finishing before the next.
            GeneralCodes gc;
            try
            {
                this.appletItemManager = clsAppletItemManager;
                this.objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                // Reads the country code from objAlwaysView, so Init must have set it. A null here
                // is caught below and gives VIEW_RESULT_ERROR.
                this.objCurrentCulture=new CultureInfo ( objAlwaysView.GetCountryCode);
                dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
                
                objDlg = Dlg.GetInstance;
                // Only a failure to register the FDT items aborts the method. Every later
                // registration failure is only logged.
                if (!objSvItems.RegisterFDTItems()) return ViewResult.VIEW_RESULT_ERROR;

                if (objSvItems.Register(DataTypeId.FLOAT, GlobalConstants.PRIV_APPLETITEM_CONNECT, false) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item PRIV_APPLETITEM_CONNECT");
                }

                // SENSORTYPE2 is the value OnReadSensor2 reads when the sensor 2 event fires.
                if (null == objSvItems.Register(DataTypeId.FLOAT, "SENSORTYPE2", true))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD_SENSORTYPE2");
                }

                if (null == objSvItems.Register(DataTypeId.FLOAT, "TRIM_UNIT_SENSOR1", true))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register TRIM_UNIT_SENSOR1");
                }

                // LOWER_TRIM_SENSOR1 is the source UpdateTrimvValue copies into the numeric
                // workaround item.
                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "LOWER_TRIM_SENSOR1", true))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CALIB_LOW_TRIM1");
                }

                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "UPPER_TRIM_SENSOR1", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CALIB_HIGH_TRIM1");
                }

                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "UPPER_TRIM_SENSOR2", true))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CALIB_HIGH_TRIM2");
                }

                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "LOWER_TRIM_SENSOR2", true))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CALIB_LOW_TRIM2");
                }

                // The four string items receive "-/-" from the reset handlers. The four number
                // items below are written by UpdateTrimvValue and shown by the low trim label.
                if (null == objSvItems.Register(DataTypeId.VISIBLESTRING, "LOWER_TRIM_SENSOR1_WORKAROUND_STRING", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_LOWER_TRIM_SENSOR1_WORKAROUND_STRING");
                }
                if (null == objSvItems.Register(DataTypeId.VISIBLESTRING, "UPPER_TRIM_SENSOR1_WORKAROUND_STRING", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_UPPER_TRIM_SENSOR1_WORKAROUND_STRING");
                }
                if (null == objSvItems.Register(DataTypeId.VISIBLESTRING, "LOWER_TRIM_SENSOR2_WORKAROUND_STRING", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_LOWER_TRIM_SENSOR2_WORKAROUND_STRING");
                }
                if (null == objSvItems.Register(DataTypeId.VISIBLESTRING, "UPPER_TRIM_SENSOR2_WORKAROUND_STRING", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_UPPER_TRIM_SENSOR2_WORKAROUND_STRING");
                }
                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "LOWER_TRIM_SENSOR1_WORKAROUND_NUMBER", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_LOWER_TRIM_SENSOR1_WORKAROUND_NUM");
                }
                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "UPPER_TRIM_SENSOR1_WORKAROUND_NUMBER", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_UPPER_TRIM_SENSOR1_WORKAROUND_NUM");
                }
                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "LOWER_TRIM_SENSOR2_WORKAROUND_NUMBER", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_LOWER_TRIM_SENSOR2_WORKAROUND_NUM");
                }
                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "UPPER_TRIM_SENSOR2_WORKAROUND_NUMBER", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_UPPER_TRIM_SENSOR2_WORKAROUND_NUM");
                }
                if (null == objSvItems.Register(DataTypeId.BOOLEAN, GlobalConstants.PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM, false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM");
                }
                if (null == objSvItems.Register(DataTypeId.BOOLEAN, GlobalConstants.PRIV_APPLETITEM_PREPARE_TO_RELEASE, false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }

                if (objSvItems.Register(DataTypeId.BOOLEAN, GlobalConstants.PRIV_APPLETITEM_FDT_LOCKED, false) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item PRIV_APPLETITEM_FDT_LOCKED");
                }
                // PRIMARY_FIXED_CURRENT is registered once with each flag value. NotifyChanged
                // acts only on notifications whose bShadowValue is true.
                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "PRIMARY_FIXED_CURRENT", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_PRIMARY_FIXED_CURRENT");
                }
                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "PRIMARY_FIXED_CURRENT", true))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_PRIMARY_FIXED_CURRENT");
                }
                // PRIMARY_CURR_TRIMDAC receives the converted mA value from btnTrim_Click.
                if (null == objSvItems.Register(DataTypeId.HART_FLOAT, "PRIMARY_CURR_TRIMDAC", false))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_PRIMARY_CURR_TRIMDAC");
                }

                // Fills the three handle fields by reference. The About handler later writes its
                // request through them.
                gc = appletItemManager.fncRegisterViewAtAppletItem(GlobalConstants.PRIV_APPLETITEM_FDT_INVOKEID_HDL, false, lViewHandle, ref this.intFDTInvokeIdHdl, 0, 0);
                gc = appletItemManager.fncRegisterViewAtAppletItem(GlobalConstants.PRIV_APPLETITEM_FDT_ACTIVEX_VIEWNAME_HDL, false, lViewHandle, ref intFDTActiveXViewNameHdl, 0, 0);
                gc = appletItemManager.fncRegisterViewAtAppletItem(GlobalConstants.PRIV_APPLETITEM_FDT_OPERATION_HDL, false, lViewHandle, ref intFDTOperationHdl, 0, 0);

                // The registration is released right away, but the handle values stay in the
                // fields and are still used by the About handler.
                gc = (GeneralCodes)appletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTInvokeIdHdl, false);
                if (gc != GeneralCodes.OK)
                {
                    objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.DTG_CERROR, "Unregister AppletItems inside ActiveX " + GlobalConstants.PRIV_APPLETITEM_FDT_INVOKEID_HDL + " FAILED");
                }
                gc = (GeneralCodes)appletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTActiveXViewNameHdl, false);
                if (gc != GeneralCodes.OK)
                {
                    objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.DTG_CERROR, "Unregister AppletItems inside ActiveX " + GlobalConstants.PRIV_APPLETITEM_FDT_ACTIVEX_VIEWNAME_HDL + " FAILED");
                }
                gc = (GeneralCodes)appletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTOperationHdl, false);
                if (gc != GeneralCodes.OK)
                {
                    objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.DTG_CERROR, "Unregister AppletItems inside ActiveX " + GlobalConstants.PRIV_APPLETITEM_FDT_ACTIVEX_VIEWNAME_HDL + " FAILED");
                }

                // Connects only when the connect item has not reported true yet.
                if (!blnConnected) gc = objSvItems.Connect("");
                
                // Each BeginInvoke is paired with EndInvoke, so the caller waits, and access,
                // events and control setup finish in this order before OK is returned.
                if (this.InvokeRequired)
                {
                    MethodInvoker x;
                    x = () => CheckAcess();
                    IAsyncResult y = this.BeginInvoke(x);
                    this.EndInvoke(y);
                }
                else
                {
                    CheckAcess();
                }

                if (this.InvokeRequired)
                {
                    MethodInvoker x;
                    x = () => RegisterEvent();
                    IAsyncResult y = this.BeginInvoke(x);
                    this.EndInvoke(y);
                }
                else
                {
                    RegisterEvent();
                }
                
                // Controls are initialized last because InitControls writes the trim items and
                // raises handlers that need objSvItems and the registered items.
                if (this.InvokeRequired)
                {
                    MethodInvoker x;
                    x = () => InitControls();
                    IAsyncResult y = this.BeginInvoke(x);
                    this.EndInvoke(y);
                }
                else 
                {
                    InitControls();
                }                
                return ViewResult.VIEW_RESULT_OK;
            }
            catch (NullReferenceException ex)
            {
                // Only a null reference is caught. It closes the control and reports an error to
                // the host; any other exception reaches the caller.
                CloseOnError(ex);
                return ViewResult.VIEW_RESULT_ERROR;
            }

        }

        ViewResult IView.Show() { return ViewResult.VIEW_RESULT_OK; }

        #endregion

        #region IResource Members

        string IResource.GetTextFromResource(string ResourceId)
        {
            // objAlwaysView is null before Init and after Cleanup, and each resource lookup then
            // returns null.
            if (objAlwaysView == null) return null;
            return objAlwaysView.GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// Only true has an effect. The menu is cleared, the status bar hidden, the header switched
        /// to toolbar only, and the help and print buttons and their separator are hidden. false
        /// changes nothing.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                if (value)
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
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        
            // Audit events are forwarded to the DTM only while it is still referenced, which ends
            // when Cleanup runs.
            if (objFDTManagerRef != null)objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        
        }
        System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
        {
            if (objAlwaysView == null) return null;
            return objAlwaysView.GetIconFromResource(ResourceId);
        }

        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            if (objAlwaysView == null) return null;
            return objAlwaysView.GetImageFromResource(ResourceId);
        }

        void IResource.IsLaunchedFromEasySetUp()
        {                        
        }

        void DRAVEVIO.DTM500.Library.IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            
        }

        void DRAVEVIO.DTM500.Library.IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
    
        }

        #endregion

        # region IDtmActiveXControl Members

        /// <summary>
        /// Null dtm returns false. Otherwise the view is registered with the DTM, the form is
        /// started by type name, the invoke id is kept, objects are shared with DTMHelper, and the
        /// tree is built on the UI thread before true is returned.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            bool rc = false;
            try
            {
                if (dtm == null) return false;
                
                // A dtm that is not an IFDTManagerCallback gives null here. The next line then
                // throws a NullReferenceException, which is handled below and returns false.
                this.objFDTManagerRef = dtm as IFDTManagerCallback;
                rc = false;
                this.objAlwaysView = (IAlwaysView)this.objFDTManagerRef.FetchStartAlwaysView();
                this.objIView = this;
                // objIView is passed by reference, so the callee may replace the view reference
                // this class keeps.
                rc = this.objFDTManagerRef.InvokeSVAppletRegisterView(ref this.objIView, invokeId, functionCall);
                if (!rc)
                {
                    this.objDTGDebuggerHelper.DTGTraceMessage(this.strComponentName, DRAVEVIO.DTM500.Library.Severity.DTG_ERROR, "Returning Since not Registered");
                    return false;
                }

                this.appletItemManager = this.objFDTManagerRef.FetchAppletItemmanager();
                // The type name string must match this class's namespace and name.
                GeneralCodes gc = appletItemManager.fncStartFormbyRef(ref this.objIView, "RENSATO.Calibration");
                if (gc != GeneralCodes.OK) return false;
                // Stored only after the form started. Any earlier failure leaves the invoke id
                // null.
                strInvokeID = invokeId;
                
                //For DTMHelper
                DTMHelper.objAlwaysView = this.objAlwaysView;
                // Copies the current field values into DTMHelper's static fields. objSvItems and
                // objDlg hold whatever SetAppletItemManagRef has assigned by this point, and null
                // otherwise.
                DTMHelper.objSvItems = this.objSvItems;
                DTMHelper.objDlg = this.objDlg;

                //for tree
                 if (this.InvokeRequired)
                {
                    MethodInvoker x;
                    x = () => MakeTree();
                    IAsyncResult y = this.BeginInvoke(x);
                    // Waits for MakeTree to finish on the UI thread before Init continues.
                    this.EndInvoke(y);
                }
                else
                {
                    this.MakeTree();
                }
                //For the size of control
                if (!this.InvokeRequired) this.Size = new System.Drawing.Size(758, 644);
                return true;
            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex);
                return false;
            }
        }
        bool IDtmActiveXControl.PrepareToRelease()
        {
            // Set first so NotifyChanged ignores the fixed-current echo caused by the reset below.
            blnCleanup = true;
            //set pimary fixed current to 0
            objSvItems.PutItemValue("PRIMARY_FIXED_CURRENT", 0);
            // Writing 0 and queuing SIMULATE takes the output out of any fixed current before the
            // items are released.
            objAlwaysView.StartSequenceInQueue("SIMULATE");
            // Cleanup removes events and references. The method returns true even if Cleanup
            // traced an error.
            this.Cleanup();
            return true;
        }
        #endregion
        #region IContextHelp Members

        /// <summary>
        /// ContextHelpID property
        /// </summary>
        /// <returns>int.</returns>
        int IContextHelp.ContextHelpID
        {
            get
            {
                // A German LCID selects the German help id table, and every other culture uses the
                // default table. objCurrentCulture is null until SetAppletItemManagRef has run.
                if (objCurrentCulture.LCID.Equals(GlobalConstants.LCIDGerman))
                    return Convert.ToInt32(HelpDefines_German.DTM_PARAMETER, objCurrentCulture.NumberFormat);
                else
                    return Convert.ToInt32(HelpIdDefine.DTM_PARAMETER, objCurrentCulture.NumberFormat);
            }
        }

        #endregion
        private void UpdateTrimvValue(string strSeqName)
        {
            // rc starts as FAIL, so any sequence name other than WRITE_S1_TRIM_LOW, or a failed
            // write, ends in the error log below.
            GeneralCodes rc = GeneralCodes.FAIL;
            switch (strSeqName)
            {
                case "WRITE_S1_TRIM_LOW":
                    objRegUnReg = txtLowTrim1Value;
                    // Rebinds the low trim label from the string item to the numeric item,
                    // replacing the "-/-" placeholder a reset may have left.
                    txtLowTrim1Value.ObjectNameLabel = "LOWER_TRIM_SENSOR1_WORKAROUND_NUMBER";
                    objRegUnReg.Register(appletItemManager, this);
                    // Copies the current LOWER_TRIM_SENSOR1 value into the numeric item that the
                    // label now shows.
                    rc =  objSvItems.PutItemValue("LOWER_TRIM_SENSOR1_WORKAROUND_NUMBER", objSvItems.GetItemCurrentValue("LOWER_TRIM_SENSOR1", false));
                    break;
            }
            if(rc==GeneralCodes.FAIL)
                    DebugTrace.LogError(strComponentName, "Failed to UpdateTrimvValue");
        }
    }
}
