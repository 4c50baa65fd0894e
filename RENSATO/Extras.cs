/*
 * A user control exposed to COM as an ActiveX view gives a device its extra functions: device
 * reset, loading factory settings, acknowledging a configuration change, a blinking physical
 * identification (squawk), device locking and a display of the device lock status bits. The host
 * first calls Init, which fetches the always-view and applet item manager from the DTM and starts
 * the form; SetAppletItemManagRef then builds the item collection, registers items, hooks sequence
 * events, loads strings and applies access rights, and it reads objAlwaysView, so Init has to have
 * run first. Item changes arrive through NotifyChanged, which updates flags and checkboxes and
 * forwards remote items to their sequences. Buttons start named sequences through objAlwaysView.
 * The reset sequences' state changes open a modal progress form. PrepareToRelease runs Cleanup,
 * which unhooks events, stops the squawk and drops the references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
namespace RENSATO
{
    /// <summary>
    /// ClassInterfaceType.None gives COM clients only the implemented interfaces and no generated
    /// class interface. The events that COM sees are the ones declared on IDtmActiveXControlEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IDtmActiveXControlEvents))]
    public sealed class Extras : UserControl, IDtmActiveXControl, IView, DRAVEVIO.DTM500.Library.IResource, IContextHelp
    {
        #region"--- / / \\ \\ >>> Declarations <<< / / \\ \\ ---"

        #region" --- Const declarations ---"

        /// <summary>
        /// Passed as the update interval when the four diagnosis items are registered in group
        /// intGroupHandle.
        /// </summary>
        private const short DIAG_UPDATEINTERVAL = 10;

        #endregion" --- Const declarations ---"

        #region" --- Private Variables ---"

        /// <summary>
        /// Filled through ref by fncRegisterViewAtAppletItem in SetAppletItemManagRef, and -1 until
        /// then. The view unregisters from the item right after, but the stored handle stays and
        /// AboutToolStripMenuItem_Click writes the invoke id through it.
        /// </summary>
        private int intFDTInvokeIdHdl = -1;

        /// <summary>
        /// Handle of the operation item. The About click writes the open-control request string
        /// here last, after the invoke id and view name.
        /// </summary>
        private int intFDTOperationHdl = -1;

        /// <summary>
        /// Handle of the view-name item. The About click writes the About view's class name through
        /// it.
        /// </summary>
        private int intFDTActiveXViewNameHdl = -1;

        /// <summary>
        /// Item collection for this view, created in SetAppletItemManagRef. It is null before that,
        /// and again once Cleanup's finally block has disposed it.
        /// </summary>
        private DTGSVItems objSvItems;

        /// <summary>
        /// Host reference taken with an "as" cast in Init, so it is null when the dtm passed in
        /// does not implement IFDTManagerCallback. Audit trail events are forwarded only while it
        /// is set.
        /// </summary>
        private IFDTManagerCallback objFDTManagerRef;

        private IAppletItemManager objAppletItemManager;

        /// <summary>
        /// Source of localized strings, images, country code, user level and HART revision, and the
        /// starter of every named sequence here. It is set in Init and cleared in Cleanup.
        /// </summary>
        private IAlwaysView objAlwaysView;

        private IDlg objDlg;

        /// <summary>
        /// Created in the constructor, so help can be shown before the host references exist.
        /// </summary>
        private IDlgHelp objHelp = null;

        /// <summary>
        /// Mirrors the &amp;&amp;private&amp;&amp;Connect item. SetAppletItemManagRef calls Connect
        /// only while this is still false.
        /// </summary>
        private bool blnConnected = false;

        private string strInvokeID;

        /// <summary>
        /// Culture used for every value conversion. It is null until SetAppletItemManagRef builds
        /// it from the country code, and it is replaced on each culture change.
        /// </summary>
        private System.Globalization.CultureInfo objCurrentCulture = null;

        /// <summary>
        /// Set at the end of Cleanup's try block, so a second Cleanup skips straight to the finally
        /// block.
        /// </summary>
        private bool blnDisposed = false;

        private bool blnRecursionProtection=false;

        private DTGSequenceManager objSequenceManager = null;

        private string strComponentName = "Extras";

        /// <summary>
        /// Shared tracer that receives the message and stack trace of each caught exception.
        /// </summary>
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

        /// <summary>
        /// The progress bar, its timer and its form are created once per control and reused by each
        /// ShowProgress. Dispose releases them.
        /// </summary>
        private System.Windows.Forms.ProgressBar prbDevRst = new System.Windows.Forms.ProgressBar();
        private System.Windows.Forms.Timer tmrProgress = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Form frmShowProgress = new System.Windows.Forms.Form();

        /// <summary>
        /// Holds this control typed as IView so it can be handed by ref to
        /// InvokeSVAppletRegisterView and fncStartFormbyRef.
        /// </summary>
        IView objIView = null;

        /// <summary>
        /// Confirmation text that btnSetLock_Click assembles from two resource strings when
        /// simulation is active.
        /// </summary>
        private string strSimlnRes = null;

        /// <summary>
        /// Set from bit 0x0004 of the application diagnosis word. Either simulation flag makes the
        /// lock button ask for confirmation first.
        /// </summary>
        private bool blnSimulationOn = false;

        /// <summary>
        /// Set from bit 0x0080 of the communication diagnosis word.
        /// </summary>
        private bool blnDiagSimulationOn = false;

        /// <summary>
        /// Mirrors &amp;&amp;private_Fdt&amp;&amp;Locked. While true, CheckAccess keeps the three
        /// reset buttons disabled.
        /// </summary>
        private bool blnFdtLocked = false;

        private int[] intPwd = new int[10];

        /// <summary>
        /// Scratch fields for GetWord, overwritten on each call.
        /// </summary>
        private long lHighByte = 0;
        private long lLowByte = 0;
        private long lResult = 0;
        /// <summary>
        /// True between the SQ_STARTED and SQ_NONE states of the SET_WRITE_PROTECTION sequence, as
        /// reported through NotifyChanged.
        /// </summary>
        private bool blnSequence = false;

        /// <summary>
        /// Last sequence found for a RemoteSimple item in NotifyChanged, or null if none matched.
        /// The reset state handler calls DOAction on it.
        /// </summary>
        DTGSequence objSquence = null;
        private bool blnWriteProtected;

        /// <summary>
        /// Chooses the start/stop text of the squawk button and whether the cyclic squawk item and
        /// the blink timers are active.
        /// </summary>
        private bool _blnSquawkStarted = false;
        /// <summary>
        /// Both timers are created by EnableSquawkTimers(true) and disposed and set to null by
        /// EnableSquawkTimers(false), so each start gets fresh timers.
        /// </summary>
        System.Timers.Timer _squawkTimer;
        System.Timers.Timer _ovalTimer;
        /// <summary>
        /// View handle from SetAppletItemManagRef, needed to register and unregister the cyclic
        /// squawk item.
        /// </summary>
        private int _viewHandle;

        /// <summary>
        /// Handle of the cyclic squawk item, written by RegisterCyclicObjects and used by
        /// UnRegisterCyclicObjects.
        /// </summary>
        private int _intSquawkHandle = 0;
        private GeneralCodes rc;
        /// <summary>
        /// Both sequences are registered in RegisterEvent and share one state handler, so a
        /// factory-data load shows the same progress form as a master reset.
        /// </summary>
        DTGSequence objSeqReset;
        DTGSequence objSeqLoadFactSettings;
        /// <summary>
        /// Set when a reset sequence reports SQ_STARTED. The progress form appears only when
        /// SQ_NONE follows while this is set, so an idle SQ_NONE shows nothing.
        /// </summary>
        bool blnWriteActive = false;
        /// <summary>
        /// Group handle shared by the four diagnosis items registered in SetAppletItemManagRef.
        /// </summary>
        private int intGroupHandle = 1;

        #endregion" --- Private Variables ---"

        #region" --- Designer Variables ---"

        /// <summary>
        /// Hidden control that binds the data-bound controls to the item manager, and commits or
        /// discards their edits in SaveChanges and on Close.
        /// </summary>
        private DTGCtrlItemHandler dtgCtrlItemHandler1;
        private DTGHeaderBar dtgHeaderBar1;
        private DTGStatusBar dtgStatusBar1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private DTGButtonControl dtgButtonControl1;
        private System.Windows.Forms.GroupBox grpReset;
        private DTGLabel dtglblWindowName;
        private System.Windows.Forms.Label lblDeviceReset;
        private System.Windows.Forms.Button btnDeviceReset;
        private System.Windows.Forms.Label lblConfigChngd;
        private System.Windows.Forms.Label lblLoadFactSett;
        private System.Windows.Forms.Button btnConfigChngd;
        private System.Windows.Forms.Button btnLoadFactSett;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private System.Windows.Forms.GroupBox grpBxSquawk;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button btnStartSquawk;
        private System.Windows.Forms.GroupBox grpBxDevLockStatus;
        private System.Windows.Forms.CheckBox chkBxLkdGateway;
        private System.Windows.Forms.CheckBox chkBxCfnLkd;
        private System.Windows.Forms.CheckBox chkBxLkByPM;
        private System.Windows.Forms.CheckBox chkBxLkPmnt;
        private System.Windows.Forms.CheckBox chkBxDevLkd;
        private System.Windows.Forms.GroupBox gpBxDevLocking;
        private DTGLblCmbUnit dtgLCUDevLocking;
        private System.Windows.Forms.Button btnSetLock;
        private System.ComponentModel.IContainer components = null;

        #endregion" --- Designer Variables ---"
        #endregion"--- / / \\ \\ >>> Declarations <<< / / \\ \\ ---"

        /// <summary>
        /// Constructor: builds the controls and hooks up the header bar menu events
        /// </summary>
        public Extras()
        {
            // Has to run before the wiring below, because it creates dtgHeaderBar1 and the other
            // controls that the handlers attach to.
            InitializeComponent();
            dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new System.EventHandler(IdentficationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += new System.EventHandler(NavigationToolStripMenuItem_Click);
            // Both menu items start checked, matching the header bar's designer values
            // CheckNavigationButton and CheckIdentificationButton.
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new System.EventHandler(ToolBarToolStripMenuItem_Click);
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new System.EventHandler(HelpDTMToolStripMenuItem_Click);
            // The help menu item, the header help button and F1 all lead to help display.
            dtgHeaderBar1.HelpButtonClick += new System.EventHandler(HelpDTMToolStripMenuItem_Click);
            objHelp = new DlgHelp();
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(onHelpRequested);
            dtgHeaderBar1.EnableButtonOptions = false;
            dtgHeaderBar1.VisibleButtonOptions = false;
            dtgHeaderBar1.PrintButtonClick += new System.EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.PrintToolStripMenuItem.Click += new System.EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new System.EventHandler(CloseToolStripMenuItem_Click);
            // Data set menu entries that this view does not offer are hidden.
            dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            dtgHeaderBar1.AboutToolStripMenuItem.Click += new System.EventHandler(AboutToolStripMenuItem_Click);
            // The navigation tree starts collapsed even though the navigation menu item is
            // checked. MakeTree collapses it again once the tree has children.
            splitContainer1.Panel1Collapsed = true;
        }

 #region "--- / /\\ \\ COM registration /\\ /\\ \\ ---"
        //COM-Registration
        [System.Runtime.InteropServices.ComVisible(false)]
        [ComRegisterFunction()]

        static void RegisterFunction(Type type)
        {
            // Required to modify the registry paths contructed by .NET to contain HKEY_CLASSES_ROOT, 
            // which is automatically appended later for COM registration
            try
            {
                // Open the created subkey for the current class' guid for writting
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + type.GUID.ToString("B"), true);

                // Create sub keys for control, force ordinary button behaviour, enable keyboard activation
                key.CreateSubKey("Control");

                // Adds a component category key named by the GUID as written. Only the key is
                // created, with no values.
                key.CreateSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}");

                // Set the miscellaneous options value
                key.CreateSubKey("MiscStatus").SetValue("", "131457");

                // Set the typelib name. IMPORTANT this has to be the same as the type library id otherwise
                // the register will fail (nothing at all will appear on the registry).
                key.CreateSubKey("TypeLib").SetValue("", Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));

                System.Globalization.CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
                Version ver = type.Assembly.GetName().Version;
                key.CreateSubKey("Version").SetValue("", ver.Major.ToString(invariantCulture) + "." + ver.Minor.ToString(invariantCulture));
                // Only SecurityException is swallowed below. Any other exception from these
                // registry calls propagates to the registering tool.
                key.Close();
            }
            // Swallow exceptions when HKEY_CLASSES_ROOT cannot be opened for writting, 
            catch (System.Security.SecurityException)
            {
            }
        }



        /// <summary>
        /// ComVisible(false) keeps the registration helpers out of the COM interface. The attribute
        /// makes regasm call this method on unregistration.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [ComUnregisterFunction()]
        static void Unregisterfunction(Type type)
        {
            try
            {
                // Removes the whole CLSID subtree that RegisterFunction wrote. DeleteSubKeyTree
                // throws ArgumentException when the key is absent, which is swallowed below, so
                // unregistering twice is harmless.
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + type.GUID.ToString("B"));
            }
            // Swallow security and argument exceptions when HKEY_CLASSES_ROOT cannot be opened 
            // for writing.
            catch (System.Security.SecurityException)
            {
            }
            catch (System.ArgumentException)
            {
            }
        }
#endregion "--- / /\\ \\ COM registration /\\ /\\ \\ ---"

        /// <summary>
        /// The event which comes on Clicking About button on menu bar
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Asks the host to open the About view by filling three applet items through the
            // handles kept from SetAppletItemManagRef. A failed write is reported as information,
            // and the remaining writes still run.
            GeneralCodes RetCode;

            RetCode = objAppletItemManager.fncPutStringValue(intFDTInvokeIdHdl, strInvokeID);
            if (RetCode != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.vrINFORMATION, "Updating AppletItems in ActiveX - intFDTInvokeIdHdl FAILED");
            }

            RetCode = objAppletItemManager.fncPutStringValue(intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
            if (RetCode != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.vrINFORMATION, "Updating AppletItems in ActiveX - intFDTActiveXViewNameHdl FAILED");
            }

            // The operation string is written last, after the invoke id and view name it acts on.
            RetCode = objAppletItemManager.fncPutStringValue(intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");
            if (RetCode != GeneralCodes.OK)
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.vrINFORMATION, "Updating AppletItems in ActiveX - intFDTOperationHdl FAILED");
        }



        /// <summary>
        /// The event which comes on Clicking close button on menu bar
        /// </summary>
        private void CloseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Pending edits are discarded before the host is asked to close this view, so closing
            // never commits changes.
            dtgCtrlItemHandler1.DiscardDataChanges();
            objSvItems.CloseActivex(strInvokeID);
        }



        /// <summary>
        /// The event which comes on Clicking the print button on menu bar or the print button on toolbar-
        /// </summary>
        private void dtgHeaderBar1_PrintButtonClick(object sender, System.EventArgs e)
        {
            GeneralCodes RetValue = GeneralCodes.OK;
            IView objPrintview = new DTMPrintView();
            // The print view is shown only when the item manager accepts its registration.
            RetValue = objAppletItemManager.fncRegisterView(objPrintview);

            if (RetValue == GeneralCodes.OK)
                objPrintview.Show();
        }
        /// <summary>
        /// Initiating Sequence for Write Protection
        /// </summary>
        private void StartWriteProtection()
        {
            // Used by the lock button. The sequence's progress reaches NotifyChanged through the
            // &&Sequence_State&&SET_WRITE_PROTECTION item.
            objAlwaysView.StartSequence("SET_WRITE_PROTECTION", true);
        }
        /// <summary>
        /// Function to Load Resource Strings
        /// </summary>
        private void RefreshStrings()
        {
            // Runs from SetAppletItemManagRef and again on each culture change. It resets every
            // caption from its resource id.
            string Resetstr = objAlwaysView.LoadResString("DTM_RESET");
            dtglblWindowName.Text = Resetstr;
            // Each control takes the text of its designer resource id, so a second call, after a
            // language change, translates again.
            grpReset.Text = objAlwaysView.LoadResString("DTM_RESETS");
            grpBxDevLockStatus.Text = objAlwaysView.LoadResString("DTM_EXTRAS_DEVLOCKSTATUS");
            chkBxDevLkd.Text = objAlwaysView.LoadResString("DTM_EXTRAS_DEVICE_LOCKED");
            chkBxLkPmnt.Text = objAlwaysView.LoadResString("DTM_EXTRAS_DEVICE_LOCK_PERMANENT");
            chkBxLkByPM.Text = objAlwaysView.LoadResString("DTM_EXTRAS_DEVICE_LOCKED_PRIMARYMASTER");
            chkBxCfnLkd.Text = objAlwaysView.LoadResString("DTM_EXTRAS_DEVICE_CONFIG_LOCKED");
            chkBxLkdGateway.Text = objAlwaysView.LoadResString("DTM_EXTRAS_DEVICE_LOCKED_GATEWAY");
            gpBxDevLocking.Text = objAlwaysView.LoadResString("DTM_DEVICELOCKING");
            btnConfigChngd.Text = objAlwaysView.LoadResString("BTN_RESET");
            btnDeviceReset.Text = objAlwaysView.LoadResString("BTN_RESET");
            btnLoadFactSett.Text = objAlwaysView.LoadResString("BTN_RESET");
            lblConfigChngd.Text = objAlwaysView.LoadResString("DTM_EXTRS_CONFIG_CHNGED");
            lblDeviceReset.Text = objAlwaysView.LoadResString("DTM_EXTRS_DEV_RST");
            lblLoadFactSett.Text = objAlwaysView.LoadResString("DTM_EXTRS_LOAD_FACT_SETT");            
            grpBxSquawk.Text = objAlwaysView.LoadResString("DTM_PHYSICALDEVICEIDENTIFICATION");
            // The squawk button text follows the current squawk state, so a language change keeps
            // the start or stop label that applies.
            btnStartSquawk.Text = objAlwaysView.LoadResString(_blnSquawkStarted ? "DTM_STOP" : "DTM_START");
            btnSetLock.Text = objAlwaysView.LoadResString("DTM_EXTRAS_BTN_LOCK");
            // Sets the combo width back to the designer value of 160 after the language change.
            dtgLCUDevLocking.ComboWidth = 160;
            // The identification group is visible only when the device reports HART revision 7,
            // and this is checked again on each refresh.
            if (objAlwaysView.HARTRevision == 7)
                grpBxSquawk.Visible = true;
            else
                grpBxSquawk.Visible = false;
        }

        /// <summary>
        ///Function to save the datas 
        /// </summary>
        private void SaveChanges()
        {
            // Used by OK and Apply. Invalid data asks the user, and Yes discards the edits. No
            // leaves them uncommitted, and the OK handler still closes the view afterwards.
            // Modified data is committed, and unmodified data needs nothing.
            switch (dtgCtrlItemHandler1.ControlDataModifiedStatus())
            {
                case DataState.Invalid:
                    if (objDlg.DTGMessageBox("There are some invalid data in the DTM. Do you wish to discard your changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly,
                        "Invalid Data", "", 0) == System.Windows.Forms.DialogResult.Yes)
                    {
                        dtgCtrlItemHandler1.DiscardDataChanges();
                    }
                    break;

                case DataState.Modified:
                    dtgCtrlItemHandler1.CommitDataChanges();
                    break;

                case DataState.NoModificationFound:
                    break;
            }
        }
        /// <summary>
        /// Event for Checking and Unchecking Toolbar status
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowHeaderBar();
        }
        /// <summary>
        /// Event for Checking and Unchecking Identification button
        /// </summary>
        private void IdentficationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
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
        /// Function for Showing and Hiding Headerbar Elements
        /// </summary>
        private void ShowHeaderBar()
        {
            // Maps the two menu check states to a header layout. Toolbar and identification both
            // checked sets ShowMenuAndIdent to false. Toolbar checked with identification
            // unchecked shows the menu and toolbar. Both unchecked shows only the menu bar.
            // Identification checked alone sets ShowMenuAndIdent to true.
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
        /// Event for clicking HeaderClick in the Menu i.e enable or diable the headerclick
        /// </summary>
        private void dtgHeaderBar1_HeaderClick(object sender, System.EventArgs e)
        {
            // Copies the header's identification button state into the menu item, so ShowHeaderBar
            // sees both controls agree.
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
        /// Event for clicking HelpButtonClick in the Menu
        /// </summary>
        private void dtgHeaderBar1_HelpButtonClick(object sender, System.EventArgs e)
        {
            ShowHelp();
        }
        /// <summary>
        /// Event for clicking NavigationItem in the Menu NavigationToolStripMenuItem
        /// </summary>
        private void NavigationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Keeps the header navigation button in step with the menu item and shows or hides the
            // tree panel to match.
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
        /// Event for clicking HelpDTMToolStrip Item in the Menu HelpDTMToolStripMenuItem
        /// </summary>
        private void HelpDTMToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowHelp();
        }
        /// <summary>
        /// Clean up all created resources...
        /// </summary>
        private void Cleanup()
        {
            // Releases this view in a fixed order: unbind the controls, unhook events, stop any
            // squawk, then drop the references. A NullReferenceException at any step, for example
            // objSeqReset still null because RegisterEvent never ran, ends the try block early and
            // is only traced. The finally block still releases the item collection.
            try
            {
                if (blnDisposed == true) return;
                //unregister the svi & their events
                if (dtgCtrlItemHandler1 != null) dtgCtrlItemHandler1.UnRegister();

                //Deregister Event Handler Functions
                objAlwaysView.OnCultureChanged -= objAlwaysView_OnCultureChanged;
                // The four event hooks removed here are the ones RegisterEvent added.
                objAlwaysView.OnWriteOrAccessProtected -= OnWriteOrAccessProtected;
                objSeqReset.SequenceStateChanged -= objSeqReset_SequenceStateChanged;
                objSeqLoadFactSettings.SequenceStateChanged -= objSeqReset_SequenceStateChanged;
                // A squawk still running stops with the view.
                if (_blnSquawkStarted) UnRegisterCyclicObjects();
                // Runs even when no squawk is active. Disabling timers that do not exist does
                // nothing.
                EnableSquawkTimers(false);

                //release the references
                objFDTManagerRef = null;
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                // Set before the remaining references are cleared. A later call then returns at
                // the guard above.
                blnDisposed = true;
                objSequenceManager = null;
                objAppletItemManager = null;
                objDlg = null;
            }
            catch (NullReferenceException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.DebugSeverity3, ex.Message + ex.StackTrace);
            }
            finally
            {
                // Runs once at most, because objSvItems is set to null afterwards.
                if (objSvItems != null)
                {
                    //To address FDT memory leak
                    objSvItems.AppletItemManager.fncUnRegisterView(this);
                    // Disposed after the view is unregistered, so the item manager is reached
                    // through the collection while it is still alive.
                    objSvItems.Dispose();
                    objSvItems = null;
                }
            }
        }
        /// <summary>
        /// Show true expands the tree panel, and false collapses it.
        /// </summary>
        private void ShowNavigation(bool Show)
        {
            if (!Show)
            {
                splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
            }
        }

        /// <summary>
        /// Function to close applet when any null reference occurs
        /// </summary>
        /// <param name="ex"></param>
        private void CloseOnError(NullReferenceException ex, string messageID)
        {
            // Shows a localized error, closes the view through the Close button handler, and
            // traces the exception.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_EXTRAS_RESET"), SeverityLevel.vrERROR, objAlwaysView.LoadResString(messageID));
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.DebugSeverity3, ex.Message + ex.StackTrace);
        }

        /// <summary>
        /// The overload used by Init and SetAppletItemManagRef. The view is closed only when
        /// objSvItems exists, because closing goes through it.
        /// </summary>
        private void CloseOnError(NullReferenceException ex)
        {
            // Before SetAppletItemManagRef there is no dialog to show and nothing to close.
            if (objDlg != null)
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_SIMULATION"), SeverityLevel.vrERROR, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            if (objSvItems != null)
                dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.DebugSeverity3, ex.Message + ex.StackTrace);
        }
        /// <summary>
        /// Function to launch help file
        /// </summary>
        private void ShowHelp()
        {
            // An empty file name is only logged. Otherwise the installation root and the file name
            // are joined by plain concatenation, so the root needs a trailing separator for the
            // existence check to find the file. The help viewer receives the relative name
            // together with the country code.
            string filePath = objSvItems.FetchHelpFileName();

            if (filePath.Length == 0)
            {
                DebugTrace.LogError(strComponentName, "No Help file specified");
            }
            else
            {
                string fullPath = objDlg.GetInstallationRoot + filePath;
                if (!System.IO.File.Exists(fullPath))
                {
                    DebugTrace.LogError(strComponentName, "Help File " + filePath + " Doesn't Exist");
                }
                else
                    objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), filePath);
            }
        }

        /// <summary>
        /// This is the action done when we click on "Device Reset" button.
        /// </summary>
        private void btnDeviceReset_Click(object sender, System.EventArgs e)
        {
            // Starts the master reset with no confirmation. Its SQ_STARTED and SQ_NONE states
            // reach objSeqReset_SequenceStateChanged, which then shows the progress form.
            objAlwaysView.StartSequence("MASTERRESET", true);
        }
        /// <summary>
        /// This is the action done when we click on "Setting to Factory Settings" button.
        /// </summary>
        private void btnLoadFactSett_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The factory-data sequence starts only on OK. Cancel does nothing.
                if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_EXTRAS_MSG"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly, objAlwaysView.LoadResString("DTM_EXTRS_LOAD_FACT_SETT"), "", 0) == System.Windows.Forms.DialogResult.OK)
                {
                    objAlwaysView.StartSequence("SET_TO_FACTORY_DATA", true);
                }
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException here, such as objDlg not yet set, is traced and the
                // click is otherwise ignored.
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.DebugSeverity3, ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// This is the action done when we click on "Configuration changed" button.
        /// </summary>
        private void btnConfigChngd_Click(object sender, System.EventArgs e)
        {
            // A failed start is only logged, and the user sees nothing.
            GeneralCodes retcode = objAlwaysView.StartSequence("ACKNOLEDGE_CFG_CHANGED", true);
            if (retcode != GeneralCodes.OK)
                DebugTrace.LogError(strComponentName, "ACKNOLEDGE_CFG_CHANGED start failed");
        }

        /// <summary>
        /// This method will create the Tree for SideBar
        /// </summary>
        private void MakeTree()
        {
            // The shared helper fills the tree for the "Resets" page from its static
            // objAlwaysView, objSvItems and objDlg, which Init sets just before calling this
            // method.
            DTMHelper.MakeTree(ref radTreeView1, "Resets");

            // An empty tree returns early, so the root caption is set only when a root exists.
            if (radTreeView1.Nodes.Count == 0)
                return;
            else
            {
                if ((radTreeView1.Nodes[0].Nodes.Count > 0))
                {
                    //highlight the root node of the tree
                    radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                    // Selects the first child, disables the navigation button and collapses the
                    // tree panel. The tree is still built and expanded, but stays hidden.
                    radTreeView1.Nodes[0].Nodes[0].Selected = true;
                    dtgHeaderBar1.EnableNavigationButton = false;
                    dtgHeaderBar1.CheckIdentificationButton = false;
                    splitContainer1.Panel1Collapsed = true;
                    //Expand the root node
                    radTreeView1.ExpandAll();
                }
            }
            // Runs whenever a root exists, whether or not it has children.
            radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("DTM_EXTRAS");
        }
        /// <summary>
        /// Method for Registering Eventhandle
        /// </summary>
        private void RegisterEvent()
        {
            // Needs objSequenceManager, which SetAppletItemManagRef creates first. Both sequences
            // are registered under their names and hooked to one shared state handler.
            objAlwaysView.OnCultureChanged += new System.EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
            objSeqReset = objSequenceManager.RegisterSequence("MASTERRESET", 0);
            objSeqReset.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(objSeqReset_SequenceStateChanged);

            objSeqLoadFactSettings = objSequenceManager.RegisterSequence("SET_TO_FACTORY_DATA", 0);
            objSeqLoadFactSettings.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(objSeqReset_SequenceStateChanged);
            objAlwaysView.OnWriteOrAccessProtected += new EventHandler<EventArgs>(OnWriteOrAccessProtected);
        }

        /// <summary>
        /// Event handler function for write or access protection event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnWriteOrAccessProtected(object sender, EventArgs e)
        {
            // Stops the squawk the same way the Stop button does. It runs whatever the squawk
            // state is, so the squawk handle is unregistered even when nothing was started.
            _blnSquawkStarted = false;
            radioButton1.Checked = false;
            btnStartSquawk.Text = objAlwaysView.LoadResString("DTM_START");
            UnRegisterCyclicObjects();
            EnableSquawkTimers(false);
        }
        /// <summary>
        /// Event handler to show progress bar while reseting the device
        /// </summary>
        private void objSeqReset_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // Turns the reset and factory-data state changes into a progress form. Trace for a
            // reset: SQ_STARTED sets blnWriteActive and returns. SQ_NONE then clears it and,
            // unless the device is write protected, posts ShowProgress. Any other state calls
            // DOAction on the last sequence that NotifyChanged looked up.
            try
            {
                if (e.SeqState == Sequence.SQ_STARTED)
                {
                    blnWriteActive = true;
                    return;
                }
                else if (e.SeqState == Sequence.SQ_NONE && blnWriteActive)
                {
                    blnWriteActive = false;
                    if (!objAlwaysView.IsWriteProtcted)
                    {
                        // BeginInvoke posts ShowProgress to the UI thread and returns at once. The
                        // handler is therefore not held up by ShowDialog, which blocks until the
                        // timer closes the form.
                        BeginInvoke(new MethodInvoker(delegate { ShowProgress(); }));
                    }
                }
                if (e.SeqState != Sequence.SQ_NONE && objSquence != null)
                {
                    objSquence.DOAction(Sequence.SQ_INITIALIZATION); //Called action only once
                }
            }
            catch (Exception)
            {
                // Any exception above still gets the same DOAction attempt.
                if (e.SeqState != Sequence.SQ_NONE && objSquence != null)
                {
                    objSquence.DOAction(Sequence.SQ_INITIALIZATION); //Called action only once
                }
            }
        }
        /// <summary>
        /// Event handler for Language setting
        /// </summary>
        private void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
        {
            // The culture is replaced before the strings are refreshed, so later value conversions
            // use the new country code as well.
            objCurrentCulture = new System.Globalization.CultureInfo(e.CountryCode());
            RefreshStrings();
        }

        #region ###### DRAVEVIO.DTM500.Library.IView Implemented Members ######

        /// <summary>
        /// Destroys the current instance of Applet.
        /// </summary>
        ViewResult IView.Destroy()
        {
            // objSvItems is disposed but the field keeps its reference, so Cleanup's finally block
            // later unregisters and disposes it again.
            if (objSvItems != null) objSvItems.Dispose();
            return ViewResult.S_OK;

        }


        /// <summary>
        /// To hide the implemented Applet.
        /// </summary>
        ViewResult IView.Hide()
        {
            // Hide and Show take no action, because the host shows and hides the control itself.
            return ViewResult.S_OK;
        }

        /// <summary>
        /// Implement this method to perform operations when a value changes for an applet view
        /// </summary>
        ViewResult IView.NotifyChanged(Int32 lAppletItemHandle, bool bShadowValue, Int32 lStateInfo, Int32 lUserlong)
        {
            try
            {
                // Any notification whose state info carries the HandleProtection bit returns at
                // once, before any value is read.
                if ((lStateInfo & (int)StateMask.HandleProtection) > 0) return ViewResult.S_OK;
                DTGSVItem svi = objSvItems.GetItemByHandle(lAppletItemHandle);
                object vItemValue = objSvItems.GetItemCurrentValue(svi);
                long lData = 0;
                // An unknown handle, or an item with no name, is acknowledged without any action.
                if (svi == null || svi.ItemName == null) return ViewResult.S_OK;

                if (svi.ItemName == "&&private&&Connect")
                {
                    ConnectState eConnectStatus = ConnectState.Disconnected;
                    // The connect value is parsed as a short with the current culture's number
                    // format. States other than Connected and Disconnected leave Enabled and
                    // blnConnected unchanged.
                    eConnectStatus = (ConnectState)Convert.ToInt16(objSvItems.GetItemCurrentValue("&&private&&Connect"),
                    objCurrentCulture.NumberFormat);
                    if (eConnectStatus == ConnectState.Connected)
                    {
                        // Enabling or disabling the whole control turns all of its child controls
                        // on or off together.
                        Enabled = true;
                        blnConnected = true;
                    }
                    else if (eConnectStatus == ConnectState.Disconnected)
                    {
                        Enabled = false;
                        blnConnected = false;
                    }
                }
                else if (svi.ItemName == "&&private_Fdt&&Locked")
                {
                    blnFdtLocked = Convert.ToBoolean(vItemValue, objCurrentCulture);
                    // A lock change immediately re-evaluates whether the reset buttons may be
                    // used.
                    CheckAccess();                        
                }

                //Added to get close applet notification from PreparetoRelease/PreparetoReleaseComm
                else if ((svi.ItemName == "&&private&&PreparetoRelease") || (svi.ItemName == "&&private&&PreparetoReleaseComm"))
                {
                    // A true value from either release item closes the view through the host.
                    bool blnCloseActivex = Convert.ToBoolean(vItemValue, objCurrentCulture);
                    if (blnCloseActivex) objSvItems.CloseActivex(strInvokeID);
                }
                
                else if ((svi.ItemName == "COMM_DIAGNOSIS_A") || (svi.ItemName == "COMM_DIAGNOSIS_B"))
                {
                    // Bit 0x0080 falls in the low byte, so only COMM_DIAGNOSIS_B decides it. For
                    // A=0 and B=0x80 the word is 128 and the flag is set. For A=1 and B=0 the word
                    // is 256, and 256 & 0x80 is 0, so the flag is clear.
                    lData = GetWord("COMM_DIAGNOSIS_A", "COMM_DIAGNOSIS_B");
                    if (Convert.ToBoolean(lData & 0x0080))
                    {
                        blnDiagSimulationOn = true;
                    }
                    else
                    {
                        blnDiagSimulationOn = false;
                    }
                }
                else if ((svi.ItemName == "APPLICATION_DIAGNOSIS_A") || (svi.ItemName == "APPLICATION_DIAGNOSIS_B"))
                {
                    // For APPLICATION_DIAGNOSIS_B = 5, 5 & 0x0004 = 4, so application simulation
                    // counts as on.
                    lData = GetWord("APPLICATION_DIAGNOSIS_A", "APPLICATION_DIAGNOSIS_B");
                    if (Convert.ToBoolean(lData & 0x0004))
                    {
                        blnSimulationOn = true;
                    }
                    else
                    {
                        blnSimulationOn = false;
                    }

                }

                else if (svi.ItemName == "&&Sequence_State&&SET_WRITE_PROTECTION")
                {
                    // The state is read as a double and compared as an int. SQ_STARTED sets
                    // blnSequence, SQ_NONE clears it, and any other state leaves it as it was.
                    double dblSeqState = Convert.ToDouble(objSvItems.GetItemCurrentValue("&&Sequence_State&&SET_WRITE_PROTECTION"), objCurrentCulture);
                    if ((int)dblSeqState == (int)Sequence.SQ_STARTED)
                    {
                        blnSequence = true;
                    }
                    else
                    {
                        if ((int)dblSeqState == (int)Sequence.SQ_NONE)
                        {
                            if (blnSequence)
                            {
                                blnSequence = false;
                            }
                        }
                    }
                }
                else if (svi.ItemName == "WRITE_PROTECTION_SOFTWARE")
                {
                    // Caches the software write-protection value, converted with the current
                    // culture.
                    blnWriteProtected = Convert.ToBoolean(objSvItems.GetItemCurrentValue("WRITE_PROTECTION_SOFTWARE", true), objCurrentCulture);
                }
                else if (svi.ItemName == "deviceLockStatus")
                {
                    // The status is written as a binary string, so its last character is bit 0.
                    // For value 5 the string is "101" and j is 3. c[2] checks device locked, c[1]
                    // leaves permanent lock clear, c[0] checks locked by primary master, and c[-1]
                    // throws IndexOutOfRangeException, leaving the last two boxes clear. A
                    // negative short becomes all 16 bits, so -1 checks every box.
                    string strValue = Convert.ToString(Convert.ToInt16(vItemValue), 2);
                    char[] c = strValue.ToCharArray();
                    int j = c.Length;
                    // All five boxes are cleared first, so bits that a shorter binary string does
                    // not reach stay unchecked.
                    chkBxDevLkd.Checked = false;
                    chkBxLkPmnt.Checked = false;
                    chkBxLkByPM.Checked = false;
                    chkBxCfnLkd.Checked = false;
                    chkBxLkdGateway.Checked = false;
                    try
                    {
                        chkBxDevLkd.Checked = c[j - 1] == '1';
                    }
                    catch (IndexOutOfRangeException)
                    {
                    }
                    try
                    {
                        chkBxLkPmnt.Checked = c[j - 2] == '1';
                    }
                    catch (IndexOutOfRangeException)
                    {
                    }
                    try
                    {
                        chkBxLkByPM.Checked = c[j - 3] == '1';
                    }
                    catch (IndexOutOfRangeException)
                    {
                    }
                    try
                    {
                        chkBxCfnLkd.Checked = c[j - 4] == '1';
                    }
                    catch (IndexOutOfRangeException)
                    {
                    }
                    try
                    {
                        chkBxLkdGateway.Checked = c[j - 5] == '1';
                    }
                    catch (IndexOutOfRangeException)
                    {
                    }
                }
                else
                {
                    // Any other RemoteSimple item is passed to the sequence registered under the
                    // same name. objSquence keeps that match, or null, for the reset state
                    // handler.
                    if (svi.ItemType == DTGSVItemType.RemoteSimple)
                    {
                        if (objSequenceManager != null)
                        {
                            objSquence = objSequenceManager.GetSequenceByIdentifier(svi.ItemName);
                            if (objSquence != null)
                                objSquence.RaiseEvent(svi.ItemName, vItemValue, lStateInfo, bShadowValue);
                        }
                    }
                }
                
                // Every path returns S_OK, errors included. Exceptions are only traced, so the host
                // never sees a failed notification.
                return ViewResult.S_OK;
            }
            catch (Exception ex)
            {
                // Exceptions, including an overflow from a status value beyond the short range,
                // are traced and reported as S_OK.
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.DebugSeverity3, ex.Message + ex.StackTrace);
                return ViewResult.S_OK;
            }
        }

        /// <summary>
        /// Sets up the shared progress form and shows it modally. It returns only when
        /// tmrProgress_Tick closes the form.
        /// </summary>
        private void ShowProgress()
        {
            frmShowProgress.Size = new Size(250, 100);
            frmShowProgress.BackColor = Color.FromArgb(240, 240, 240);
            frmShowProgress.FormBorderStyle = FormBorderStyle.FixedToolWindow; 

            Label lbl = new Label();
            lbl.Text = objAlwaysView.LoadResString("DEV_RESTART");
            lbl.AutoSize = true;
            lbl.Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            frmShowProgress.Controls.Add(lbl);
            lbl.Location = new Point(8, 20);

            prbDevRst.Location = new Point(8, 50);
            frmShowProgress.Controls.Add(prbDevRst);
            // The bar runs from 0 to 100, and each tick adds 5. Ticks come every 1500 ms, so after
            // 20 ticks the value is 100 and the 21st tick closes the form, about 31.5 seconds
            // after it opens.
            prbDevRst.Maximum = 100;
            prbDevRst.Minimum = 0;
            prbDevRst.Step = 5;
            prbDevRst.Value = 0;
            prbDevRst.Style = ProgressBarStyle.Blocks;
            prbDevRst.Size = new Size(200, 20);

            frmShowProgress.BringToFront();
            frmShowProgress.ControlBox = false;
            frmShowProgress.Text = objAlwaysView.LoadResString("DTM_RESET");
            frmShowProgress.TopMost = true;
            
            frmShowProgress.StartPosition = FormStartPosition.CenterParent;
            // The timer starts before ShowDialog, because ShowDialog does not return until a tick
            // closes the form. Its ticks run on the modal message loop.
            startProgressTimer();
            frmShowProgress.ShowDialog();
        }

        private void startProgressTimer()
        {
            tmrProgress.Interval = 1500;
            // Removing the handler before adding it keeps exactly one Tick subscription, however
            // often a progress form is shown.
            tmrProgress.Tick -= new EventHandler(tmrProgress_Tick);
            tmrProgress.Tick += new EventHandler(tmrProgress_Tick);
            tmrProgress.Start();
        }

        private void tmrProgress_Tick(object sender, EventArgs e)
        {
            if (prbDevRst.Value >= 100)
            {
                // The bar is reset and the timer stopped before closing. A modal form is hidden by
                // Close rather than disposed, so the same form can be shown again.
                prbDevRst.Value = 0;
                tmrProgress.Stop();
                frmShowProgress.Close();
            }
            else
            {
                prbDevRst.Value += 5;
            }
        }

        /// <summary>
        /// Handles the view handling of the Ident page getting active
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(Int32 lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                // Order matters here. The manager, view handle and culture come first, then the
                // item collection, the sequence manager built on it, the control binding and the
                // dialog. objAlwaysView must already be set by Init, or the culture line throws
                // and CloseOnError runs.
                objAppletItemManager = clsAppletItemManager;
                _viewHandle = lViewHandle;
                objCurrentCulture = new System.Globalization.CultureInfo(objAlwaysView.GetCountryCode);
                objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                objSequenceManager = new DTGSequenceManager(objSvItems);
                dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
                objDlg = Dlg.GetInstance;

                // If the base items fail to register, S_FALSE is returned before any item, event
                // or string setup happens.
                if (objSvItems.RegisterFDTItems() == false) return ViewResult.S_FALSE;


                // Failures in these registrations are only logged, and setup continues with the
                // next item.
                if (null == objSvItems.Register(DataTypeId.VT_BOOLEAN, "&&private&&CurrentSource", false, DTGSVItemType.LocalDerived))
                    DebugTrace.LogError(strComponentName, "Failed to register the private Applet Item FDT Locked");

                if (null == objSvItems.Register(DataTypeId.VT_STRING, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.LocalDerived))
                    DebugTrace.LogError(strComponentName, "Failed to register the private Applet Item FDT Locked");

                if (null == objSvItems.Register(DataTypeId.VT_STRING, "&&private&&PreparetoRelease", false, DTGSVItemType.LocalDerived))
                    DebugTrace.LogError(strComponentName, "Failed to register the private Applet Item FDT Locked");

                if (null == objSvItems.Register(DataTypeId.VT_STRING, "&&private_Fdt&&Locked", false, DTGSVItemType.LocalDerived))
                    DebugTrace.LogError(strComponentName, "Failed to register the private Applet Item FDT Locked");

                if (null == objSvItems.Register(DataTypeId.VT_BOOLEAN, "&&private&&Connect", false, DTGSVItemType.LocalDerived))
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");

                if (null == objSvItems.Register(DataTypeId.VT_INT32, "PASSWORD", false, DTGSVItemType.LocalDerived))
                    DebugTrace.LogError(strComponentName, "Failed to register SVD OBJECT :PASSWORD");

                if (null == objSvItems.Register(DataTypeId.VT_BOOLEAN, "WRITE_PROTECTION_SOFTWARE", true, DTGSVItemType.LocalDerived))
                    DebugTrace.LogError(strComponentName, "Failed to register SVD OBJECT :WRITE_PROTECTION_SOFTWARE");

                // Registered as RemoteSimple, but NotifyChanged handles this name in its own
                // branch before the generic sequence routing.
                if (null == objSvItems.Register(DataTypeId.VT_BOOLEAN, "&&Sequence_State&&SET_WRITE_PROTECTION", false, DTGSVItemType.RemoteSimple))              
                    DebugTrace.LogError(strComponentName, "Failed to register Sequence:&&Sequence_State&&SET_WRITE_PROTECTION");

                // The three host items are registered only to obtain their handles in the intFDT
                // fields. Only the first two registrations report a failure.
                rc = objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId", false, lViewHandle, ref intFDTInvokeIdHdl, 0, 0);
                if (rc != GeneralCodes.OK) objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.vrCRITICALINFORMATION, "Registering appletitems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");

                rc = objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname", false, lViewHandle, ref intFDTActiveXViewNameHdl, 0, 0);
                if (rc != GeneralCodes.OK) objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.vrCRITICALINFORMATION, "Registering appletitems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");

                rc = objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation", false, lViewHandle, ref intFDTOperationHdl, 0, 0);

                // Each item is unregistered by the handle just obtained. The handle values stay in
                // the fields for the About click.
                rc = (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTInvokeIdHdl, false);
                if (rc != GeneralCodes.OK) objDlg.DTGErrorMsg(strComponentName, SeverityLevel.vrCRITICALINFORMATION, "Unregister AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");

                rc = (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTActiveXViewNameHdl, false);
                if (rc != GeneralCodes.OK) objDlg.DTGErrorMsg(strComponentName, SeverityLevel.vrCRITICALINFORMATION, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");

                rc = (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTOperationHdl, false);
                if (rc != GeneralCodes.OK) objDlg.DTGErrorMsg(strComponentName, SeverityLevel.vrCRITICALINFORMATION, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");

                // Connects only when no connected notification has arrived yet. The result
                // overwrites rc and is not checked.
                if (!blnConnected) rc = objSvItems.Connect("");

                // The four diagnosis items share group 1 and the update interval
                // DIAG_UPDATEINTERVAL. NotifyChanged combines each A/B pair into one word.
                if (null == objSvItems.Register(DataTypeId.VT_BOOLEAN, "COMM_DIAGNOSIS_A", true, intGroupHandle, DIAG_UPDATEINTERVAL, DTGSVItemType.LocalDerived))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD Object SVD_COMM_DIAGNOSIS_A");
                }

                if (null == objSvItems.Register(DataTypeId.VT_BOOLEAN, "COMM_DIAGNOSIS_B", true, intGroupHandle, DIAG_UPDATEINTERVAL, DTGSVItemType.LocalDerived))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD Object SVD_COMM_DIAGNOSIS_B");
                }

                if (null == objSvItems.Register(DataTypeId.VT_BOOLEAN, "APPLICATION_DIAGNOSIS_A", true, intGroupHandle, DIAG_UPDATEINTERVAL, DTGSVItemType.LocalDerived))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD Object SVD_APPLN_DIAGNOSIS_A");
                }

                if (null == objSvItems.Register(DataTypeId.VT_BOOLEAN, "APPLICATION_DIAGNOSIS_B", true, intGroupHandle, DIAG_UPDATEINTERVAL, DTGSVItemType.LocalDerived))
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD Object SVD_APPLN_DIAGNOSIS_B");
                }

                if (null == objSvItems.Register(DataTypeId.VT_BOOLEAN, "deviceLockStatus", true, DTGSVItemType.LocalDerived))
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item deviceLockStatus");

                // When called off the UI thread, each step is posted to the UI thread and
                // EndInvoke waits for it, so events, strings and access checks still run in this
                // order.
                if (InvokeRequired)
                {
                    IAsyncResult result =BeginInvoke((MethodInvoker)delegate { RegisterEvent(); });
                    EndInvoke(result);
                }
                else
                {
                    RegisterEvent();
                }

                if (InvokeRequired)
                {
                    IAsyncResult result = BeginInvoke((MethodInvoker)delegate { RefreshStrings(); });
                    EndInvoke(result);
                }
                else
                {
                    RefreshStrings();
                }

                if (InvokeRequired)
                {
                    IAsyncResult result = BeginInvoke((MethodInvoker)delegate { CheckAccess(); });
                    EndInvoke(result);
                }
                else
                {
                    CheckAccess();
                }

                return ViewResult.S_OK;
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is caught. The view is closed and S_FALSE returned,
                // while other exceptions go to the caller.
                CloseOnError(ex);
                return ViewResult.S_FALSE;
            }

        }
        /// <summary>
        /// To show implemented Applet
        /// </summary>
        ViewResult IView.Show()
        {
            return ViewResult.S_OK;

        }

        #endregion

        #region ### Implementation of Resource class - DRAVEVIO.DTM500.Library.IResource ###

        /// <summary>
        /// Before Init or after Cleanup, the resource id itself is returned, so "DTM_RESET" comes
        /// back unchanged.
        /// </summary>
        string DRAVEVIO.DTM500.Library.IResource.GetTextFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
                return ResourceId;
            else
                return objAlwaysView.GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// Only true has an effect. The menu is stripped, the status bar hidden, only the toolbar
        /// kept, and the device, database and transfer buttons disabled or hidden.
        /// </summary>
        bool DRAVEVIO.DTM500.Library.IResource.IsLaunchedfromMDI
        {
            set
            {
                if (value == true)
                {
                    //status Bar 
                    //DTG Status Bar Hide
                    dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    dtgHeaderBar1.EnableIdentificationButton = false;
                    dtgStatusBar1.Visible = false;
                    dtgHeaderBar1.ShowOnlyToolBar = true;
                    dtgHeaderBar1.CheckNavigationButton = false;
                    dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    dtgHeaderBar1.EnableFromDeviceButton = false;
                    dtgHeaderBar1.EnableToDeviceButton = false;
                    dtgHeaderBar1.EnableButtonDataBase = false;
                    dtgHeaderBar1.EnableButtonDevice = false;
                    dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                }

            }
        }


        /// <summary>
        /// The audit trail event is dropped when no host reference is set.
        /// </summary>
        void DRAVEVIO.DTM500.Library.IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            if (objFDTManagerRef != null)
                objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }


        /// <summary>
        /// The parameter state is not used by this view.
        /// </summary>
        void DRAVEVIO.DTM500.Library.IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        /// <summary>
        /// Icons and images are null while no always-view is set.
        /// </summary>
        Icon DRAVEVIO.DTM500.Library.IResource.GetIconFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
                return null;
            else
                return objAlwaysView.GetIconFromResource(ResourceId);
        }


        Image DRAVEVIO.DTM500.Library.IResource.GetImageFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
                return null;
            else
                return objAlwaysView.GetImageFromResource(ResourceId);
        }

        /// <summary>
        /// Easy setup is not supported. The ref arguments of NextClickedinEasySetup are left as the
        /// caller passed them.
        /// </summary>
        void DRAVEVIO.DTM500.Library.IResource.IsLaunchedFromEasySetUp()
        {

        }

        void DRAVEVIO.DTM500.Library.IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {

        }

        #endregion

        #region ### Implementation of Resource class - Jigfdt.Fdt100.IDtmActiveXControl ###

        /// <summary>
        /// Handles the Initialization all resources.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // A null dtm returns false without any error display. If dtm does not implement
            // IFDTManagerCallback, the next call throws NullReferenceException, and CloseOnError
            // only traces it because objDlg and objSvItems are still null.
            try
            {
                if (dtm == null)
                    return (false);
                objFDTManagerRef = dtm as IFDTManagerCallback;
                bool RetStatus = false;
                IDTMStartAlwaysCallback objStrtAlwaysView = objFDTManagerRef.FetchStartAlwaysView();
                objAlwaysView = (IAlwaysView)objStrtAlwaysView;
                objIView = this;
                // A refused view registration is logged and ends Init with false, before any item
                // manager is fetched.
                RetStatus = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                if (!RetStatus)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError(strComponentName, "Retruning Since not Registered"); return false;
                }
                // Get an IAppletItemManager instance  
                objAppletItemManager = objFDTManagerRef.FetchAppletItemmanager();
                // The form is started by its class name. If the item manager refuses, Init returns
                // false and strInvokeID stays unset.
                GeneralCodes RetValue = objAppletItemManager.fncStartFormbyRef(ref objIView, "RENSATO.Extras");
                if (RetValue != GeneralCodes.OK)
                    return false;

                // Closing through CloseActivex uses this id, so it is stored only after both
                // registrations succeed.
                strInvokeID = invokeId;

                //Updating DTMHelper whenever we are initializing the extras UC
                DTMHelper.objAlwaysView = objAlwaysView;
                DTMHelper.objSvItems = objSvItems;
                DTMHelper.objDlg = objDlg;

                // The tree is built on the UI thread, and EndInvoke waits until that is done.
                if (this.InvokeRequired)
                {
                    IAsyncResult result = BeginInvoke((MethodInvoker)delegate { MakeTree(); });
                    EndInvoke(result);
                }
                else
                {
                    MakeTree();
                }
                // The READ_WRITE_PROT sequence starts after the tree is built, and its return code
                // is ignored.
                objAlwaysView.StartSequence("READ_WRITE_PROT", true);
                // The size is set only on the UI thread. Off that thread the designer size
                // applies, which is the same 758 by 644.
                if(!this.InvokeRequired)
                this.Size = new Size(758, 644);
                return true;
            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex);
                return false;
            }

        }


        /// <summary>
        /// Releases all resources.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {

            //releases the resources 
            Cleanup();

            // Always reports success, whatever Cleanup ran into.
            return (true);
        }

        int IContextHelp.ContextHelpID
        {
            get
            {
                // The German help id table is used for the German LCID and the default table for
                // every other culture. objCurrentCulture stays null until SetAppletItemManagRef
                // has run.
                if (objCurrentCulture.LCID.Equals(GlobalConstants.LCIDGerman))
                    return Convert.ToInt32((HelpDefines_German.DTM_EXTRAS), objCurrentCulture.NumberFormat);
                else
                    return Convert.ToInt32((HelpIdDefine.DTM_EXTRAS), objCurrentCulture.NumberFormat);
            }
        }
        #endregion

        #region"--- Event Handling ---"

        private void dtgButtonControl1_CancelButtonClick(object sender, System.EventArgs e)
        {
            // Closes without saving or discarding edits.
            objSvItems.CloseActivex(strInvokeID);
        }

        private void dtgButtonControl1_OkButtonClick(object sender, System.EventArgs e)
        {
           // Saves first, then closes whatever the user answered about invalid data.
           SaveChanges();
            objSvItems.CloseActivex(strInvokeID);
        }


        private void dtgButtonControl1_ApplyButtonClick(object sender, System.EventArgs e)
        {
            // Saves and keeps the view open.
            SaveChanges();
        }

        private void dtgHeaderBar1_NavigationClick(object sender, System.EventArgs e)
        {
            // Copies the header navigation button state into the menu item and shows or hides the
            // tree to match.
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
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Unlike ShowHelp, the file name is neither checked for being empty nor for existing
            // before the viewer gets it.
            string filePath = objSvItems.FetchHelpFileName();
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), filePath);
        }

        #endregion"--- Event Handling Routines ---"

        #region "User Level Checking"
        /// <summary>
        /// Funtion for Checking a read - only or write protection
        /// </summary>
        private void CheckAccess()
        {
            // The reset buttons are enabled only when the host has not locked the device and the
            // user level is MaxAccess or WriteAccess. For example, an unlocked device with
            // WriteAccess enables all three. The squawk and lock controls are not affected.
            if (blnFdtLocked || (objAlwaysView.UserLevel != SV4USER.MaxAccess && objAlwaysView.UserLevel != SV4USER.WriteAccess))
            {
                btnDeviceReset.Enabled = false;
                btnLoadFactSett.Enabled = false;
                btnConfigChngd.Enabled = false;
            }
            else
            {
                btnDeviceReset.Enabled = true;
                btnLoadFactSett.Enabled = true;
                btnConfigChngd.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Combines two items into one value as high * 256 + low. For high 0x01 and low 0x80 this
        /// gives 384 (0x180). The low value is not masked, so a low value above 255 carries into
        /// the high range.
        /// </summary>
        private long GetWord(string strHighItem, string strLowItem)
        {

            lHighByte = 0; lLowByte = 0;
            lHighByte = Convert.ToInt64(objSvItems.GetItemCurrentValue(strHighItem, true), objCurrentCulture.NumberFormat);
            lLowByte = Convert.ToInt64(objSvItems.GetItemCurrentValue(strLowItem, true), objCurrentCulture.NumberFormat);
            lResult = 256 * lHighByte + lLowByte;
            return lResult;
        }

        private void dtgButtonControl1_Leave(object sender, EventArgs e)
        {
            grpReset.Focus();//forcefully make focus goes from this button to the very first which in turn ensures that the invalid data is updated into the SVIs
        }
        #region SquawkRelated
        private void btnStartSquawk_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting sets the flag and text, registers the cyclic squawk item, starts the
                // blink timers, then reads the squawk value. A value of 9 shows the
                // unable-to-squawk message while the squawk stays started.
                if (!_blnSquawkStarted)
                {
                    _blnSquawkStarted = true;
                    btnStartSquawk.Text = objAlwaysView.LoadResString("DTM_STOP");  
                    RegisterCyclicObjects();
                    EnableSquawkTimers(true);
                    // The squawk value is converted with a culture built from the current country
                    // code rather than with objCurrentCulture.
                    int value = System.Convert.ToInt32(objSvItems.GetItemCurrentValue("squawk", true), new System.Globalization.CultureInfo(objAlwaysView.GetCountryCode));
                    if (value == 9)
                        MessageBox.Show(objAlwaysView.LoadResString("DTM_UNABLE_TO_SQUAWK"), strComponentName);
                }
                else
                {
                    // Stopping undoes the start in reverse order and clears the blink indicator.
                    _blnSquawkStarted = false;
                    radioButton1.Checked = false;
                    btnStartSquawk.Text = objAlwaysView.LoadResString("DTM_START");
                    UnRegisterCyclicObjects();
                    EnableSquawkTimers(false);
                }
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is caught. It is logged, and the flag may already
                // have changed.
                DebugTrace.LogError(strComponentName, ex.Message);
            }

        }
        //for timer
        internal void EnableSquawkTimers(bool enable)
        {
            // Timers are created only when none exist. Each one is given this control as its
            // synchronizing object, so Elapsed runs on the UI thread. Start and Enabled = true
            // both switch a timer on.
            if (enable)
            {

                if (_squawkTimer == null)
                {
                    // A 3000 ms timer whose Elapsed handler has no body.
                    _squawkTimer = new System.Timers.Timer() { Interval = 3000 };
                    _squawkTimer.Elapsed += new System.Timers.ElapsedEventHandler(SquawkElapsed);
                    _squawkTimer.SynchronizingObject = this;
                    _squawkTimer.Start();
                }
                _squawkTimer.Enabled = true;
                if (_ovalTimer == null)
                {
                    // A 1000 ms timer that drives the blinking indicator.
                    _ovalTimer = new System.Timers.Timer(1000);
                    _ovalTimer.Elapsed += new System.Timers.ElapsedEventHandler(OvalTimerElapsed);
                    _ovalTimer.SynchronizingObject = this;
                    _ovalTimer.Start();
                }
                _ovalTimer.Enabled = true;

            }
            else
            {
                // Disabling disposes each timer and sets it to null, so the next start builds new
                // ones.
                if (_squawkTimer != null)
                {
                    try
                    {
                        _squawkTimer.Enabled = false;
                        _squawkTimer.Dispose();
                        _squawkTimer = null;
                    }
                    catch (NullReferenceException ex)
                    {
                        DebugTrace.LogError(strComponentName, Severity.DebugSeverity3, ex.Message + ex.StackTrace);
                    }
                }
                if (_ovalTimer != null)
                {
                    try
                    {
                        _ovalTimer.Enabled = false;
                        _ovalTimer.Dispose();
                        _ovalTimer = null;
                    }
                    catch (NullReferenceException ex)
                    {
                        DebugTrace.LogError(strComponentName, Severity.DebugSeverity3, ex.Message + ex.StackTrace);
                    }
                }
            }
        }
        //event of timer
        private void SquawkElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }
        private void OvalTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Toggles the indicator every second, giving one second on and one second off. The
            // indicator is disabled, so the user cannot change it.
            radioButton1.Checked = !radioButton1.Checked;
            Invalidate();
        }
        //deAllocation of Unused variables
        private void UnRegisterCyclicObjects()
        {
            // Uses the handle from RegisterCyclicObjects and ignores the return value.
            objAppletItemManager.fncUnRegisterViewAtAppletItem(_viewHandle, _intSquawkHandle, true);
        }

        //Allocation of  Variables
        private void RegisterCyclicObjects()
        {
            GeneralCodes RetCode;

            // Registers the squawk item cyclically and stores its handle in _intSquawkHandle for
            // unregistration. A failure is shown as critical information.
            RetCode = objAppletItemManager.fncRegisterViewAtAppletItem("squawk", true, _viewHandle, ref _intSquawkHandle, 31, 3);
            if (RetCode != GeneralCodes.OK)
            {
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.vrCRITICALINFORMATION, "Registering appletitems inside ActiveX squawk FAILED");
            }
        }
        #endregion


        private void btnSetLock_Click(object sender, EventArgs e)
        {
            // While either simulation flag is set, the user must confirm, and No skips the lock.
            // Without simulation the lock starts directly.
            if (blnDiagSimulationOn ||  blnSimulationOn)
            {
                strSimlnRes = objAlwaysView.LoadResString("DTM_SIMLN_ON_MSG") + " \n " + objAlwaysView.LoadResString("DTM_SIMLN_ON_NOTE");
                
                if (objDlg.DTGMessageBox(strSimlnRes, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0,
                    objAlwaysView.LoadResString("DTM_WRITEPROTECTION"), "", 0) == System.Windows.Forms.DialogResult.Yes)
                {
                    StartWriteProtection();
                }
            }
            else
            {
                StartWriteProtection();              
            }
            // The selection goes back to index 0 whether or not the lock started, which disables
            // the button again through SelectedIndexChanged.
            dtgLCUDevLocking.SelectedIndex = 0;
        }

        private void dtgLCUDevLocking_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSetLock.Enabled = false;
            // Any index other than 0 enables the button, including -1 when nothing is selected.
            if (dtgLCUDevLocking.SelectedIndex != 0 )
            {
                btnSetLock.Enabled = true;
            }
        }

        #region "--- Component Designer generated code ---"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components, the progress form and its timer are disposed here. The
            // registrations and the squawk timers are released in Cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // These two are created by field initializers and are not part of components, so
                // they are disposed here separately.
                tmrProgress.Dispose();
                frmShowProgress.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Extras));
            this.dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DTGHeaderBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.dtgButtonControl1 = new DTGButtonControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grpBxDevLockStatus = new System.Windows.Forms.GroupBox();
            this.chkBxLkdGateway = new System.Windows.Forms.CheckBox();
            this.chkBxCfnLkd = new System.Windows.Forms.CheckBox();
            this.chkBxLkByPM = new System.Windows.Forms.CheckBox();
            this.chkBxLkPmnt = new System.Windows.Forms.CheckBox();
            this.chkBxDevLkd = new System.Windows.Forms.CheckBox();
            this.gpBxDevLocking = new System.Windows.Forms.GroupBox();
            this.btnSetLock = new System.Windows.Forms.Button();
            this.dtgLCUDevLocking = new DTGLblCmbUnit();
            this.grpBxSquawk = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.btnStartSquawk = new System.Windows.Forms.Button();
            this.grpReset = new System.Windows.Forms.GroupBox();
            this.btnConfigChngd = new System.Windows.Forms.Button();
            this.btnLoadFactSett = new System.Windows.Forms.Button();
            this.btnDeviceReset = new System.Windows.Forms.Button();
            this.lblConfigChngd = new System.Windows.Forms.Label();
            this.lblLoadFactSett = new System.Windows.Forms.Label();
            this.lblDeviceReset = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtglblWindowName = new DTGLabel();
            this.dtgStatusBar1 = new DTGStatusBar();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.grpBxDevLockStatus.SuspendLayout();
            this.gpBxDevLocking.SuspendLayout();
            this.grpBxSquawk.SuspendLayout();
            this.grpReset.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.BackColor = System.Drawing.Color.Azure;
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(49, 552);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(60, 20);
            this.dtgCtrlItemHandler1.TabIndex = 0;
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
            this.dtgHeaderBar1.EnableButtonDataBase = false;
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
            this.dtgHeaderBar1.EnableNavigationButton = false;
            this.dtgHeaderBar1.EnableSepratorFirst = false;
            this.dtgHeaderBar1.EnableSepratorSecond = false;
            this.dtgHeaderBar1.EnableToDeviceButton = false;
            this.dtgHeaderBar1.Location = new System.Drawing.Point(0, 0);
            this.dtgHeaderBar1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.dtgHeaderBar1.Name = "dtgHeaderBar1";
            this.dtgHeaderBar1.ShowMenuAndIdent = false;
            this.dtgHeaderBar1.ShowMenuAndTool = false;
            this.dtgHeaderBar1.ShowOnlyMenuBar = false;
            this.dtgHeaderBar1.ShowOnlyToolBar = false;
            this.dtgHeaderBar1.Size = new System.Drawing.Size(758, 117);
            this.dtgHeaderBar1.TabIndex = 0;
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
            this.splitContainer1.TabIndex = 0;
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
            this.radTreeView1.TabIndex = 0;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ThemeName = "ApplicationDefault";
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
            this.dtgButtonControl1.Button2Click += new System.EventHandler(this.dtgButtonControl1_ApplyButtonClick);
            this.dtgButtonControl1.Button1Click += new System.EventHandler(this.dtgButtonControl1_OkButtonClick);
            this.dtgButtonControl1.Button3Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            this.dtgButtonControl1.Leave += new System.EventHandler(this.dtgButtonControl1_Leave);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.grpBxDevLockStatus);
            this.panel3.Controls.Add(this.gpBxDevLocking);
            this.panel3.Controls.Add(this.grpBxSquawk);
            this.panel3.Controls.Add(this.grpReset);
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 412);
            this.panel3.TabIndex = 0;
            // 
            // grpBxDevLockStatus
            // 
            this.grpBxDevLockStatus.Controls.Add(this.chkBxLkdGateway);
            this.grpBxDevLockStatus.Controls.Add(this.chkBxCfnLkd);
            this.grpBxDevLockStatus.Controls.Add(this.chkBxLkByPM);
            this.grpBxDevLockStatus.Controls.Add(this.chkBxLkPmnt);
            this.grpBxDevLockStatus.Controls.Add(this.chkBxDevLkd);
            this.grpBxDevLockStatus.Enabled = false;
            this.grpBxDevLockStatus.Location = new System.Drawing.Point(16, 244);
            this.grpBxDevLockStatus.Name = "grpBxDevLockStatus";
            this.grpBxDevLockStatus.Size = new System.Drawing.Size(563, 135);
            this.grpBxDevLockStatus.TabIndex = 8;
            this.grpBxDevLockStatus.TabStop = false;
            this.grpBxDevLockStatus.Text = "DTM_EXTRAS_DEVLOCKSTATUS";
            // 
            // chkBxLkdGateway
            // 
            this.chkBxLkdGateway.AutoSize = true;
            this.chkBxLkdGateway.Location = new System.Drawing.Point(20, 111);
            this.chkBxLkdGateway.Name = "chkBxLkdGateway";
            this.chkBxLkdGateway.Size = new System.Drawing.Size(253, 17);
            this.chkBxLkdGateway.TabIndex = 4;
            this.chkBxLkdGateway.Text = "DTM_EXTRAS_DEVICE_LOCKED_GATEWAY";
            this.chkBxLkdGateway.UseVisualStyleBackColor = true;
            // 
            // chkBxCfnLkd
            // 
            this.chkBxCfnLkd.AutoSize = true;
            this.chkBxCfnLkd.Location = new System.Drawing.Point(20, 88);
            this.chkBxCfnLkd.Name = "chkBxCfnLkd";
            this.chkBxCfnLkd.Size = new System.Drawing.Size(239, 17);
            this.chkBxCfnLkd.TabIndex = 3;
            this.chkBxCfnLkd.Text = "DTM_EXTRAS_DEVICE_CONFIG_LOCKED";
            this.chkBxCfnLkd.UseVisualStyleBackColor = true;
            // 
            // chkBxLkByPM
            // 
            this.chkBxLkByPM.AutoSize = true;
            this.chkBxLkByPM.Location = new System.Drawing.Point(20, 65);
            this.chkBxLkByPM.Name = "chkBxLkByPM";
            this.chkBxLkByPM.Size = new System.Drawing.Size(293, 17);
            this.chkBxLkByPM.TabIndex = 2;
            this.chkBxLkByPM.Text = "DTM_EXTRAS_DEVICE_LOCKED_PRIMARYMASTER";
            this.chkBxLkByPM.UseVisualStyleBackColor = true;
            // 
            // chkBxLkPmnt
            // 
            this.chkBxLkPmnt.AutoSize = true;
            this.chkBxLkPmnt.Location = new System.Drawing.Point(20, 42);
            this.chkBxLkPmnt.Name = "chkBxLkPmnt";
            this.chkBxLkPmnt.Size = new System.Drawing.Size(252, 17);
            this.chkBxLkPmnt.TabIndex = 1;
            this.chkBxLkPmnt.Text = "DTM_EXTRAS_DEVICE_LOCK_PERMANENT";
            this.chkBxLkPmnt.UseVisualStyleBackColor = true;
            // 
            // chkBxDevLkd
            // 
            this.chkBxDevLkd.AutoSize = true;
            this.chkBxDevLkd.Location = new System.Drawing.Point(20, 19);
            this.chkBxDevLkd.Name = "chkBxDevLkd";
            this.chkBxDevLkd.Size = new System.Drawing.Size(193, 17);
            this.chkBxDevLkd.TabIndex = 0;
            this.chkBxDevLkd.Text = "DTM_EXTRAS_DEVICE_LOCKED";
            this.chkBxDevLkd.UseVisualStyleBackColor = true;
            // 
            // gpBxDevLocking
            // 
            this.gpBxDevLocking.Controls.Add(this.btnSetLock);
            this.gpBxDevLocking.Controls.Add(this.dtgLCUDevLocking);
            this.gpBxDevLocking.Location = new System.Drawing.Point(18, 182);
            this.gpBxDevLocking.Name = "gpBxDevLocking";
            this.gpBxDevLocking.Size = new System.Drawing.Size(561, 56);
            this.gpBxDevLocking.TabIndex = 7;
            this.gpBxDevLocking.TabStop = false;
            this.gpBxDevLocking.Text = "DTM_DEVICELOCKING";
            // 
            // btnSetLock
            // 
            this.btnSetLock.Location = new System.Drawing.Point(390, 19);
            this.btnSetLock.Name = "btnSetLock";
            this.btnSetLock.Size = new System.Drawing.Size(75, 23);
            this.btnSetLock.TabIndex = 2;
            this.btnSetLock.Text = "DTM_EXTRAS_BTN_LOCK";
            this.btnSetLock.UseVisualStyleBackColor = true;
            this.btnSetLock.Click += new System.EventHandler(this.btnSetLock_Click);
            // 
            // dtgLCUDevLocking
            // 
            this.dtgLCUDevLocking.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLCUDevLocking.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLCUDevLocking.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.dtgLCUDevLocking.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.dtgLCUDevLocking.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLCUDevLocking.CaptionLabel = "DTM_DEVICELOCKING";
            this.dtgLCUDevLocking.CaptionUnit = null;
            this.dtgLCUDevLocking.ComboWidth = 160;
            this.dtgLCUDevLocking.CycleTimeCombo = 0;
            this.dtgLCUDevLocking.DataSource = null;
            this.dtgLCUDevLocking.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.dtgLCUDevLocking.DropDownHeight = 106;
            this.dtgLCUDevLocking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtgLCUDevLocking.DropDownWidth = 140;
            this.dtgLCUDevLocking.Editable = true;
            this.dtgLCUDevLocking.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.dtgLCUDevLocking.FormatInfo = null;
            this.dtgLCUDevLocking.FormattingEnabled = true;
            this.dtgLCUDevLocking.IntegralHeight = true;
            this.dtgLCUDevLocking.ItemHeight = 13;
            this.dtgLCUDevLocking.LabelTextId = "DTM_DEVICELOCKING";
            this.dtgLCUDevLocking.LeftCombo = 145;
            this.dtgLCUDevLocking.LeftLabel = 0;
            this.dtgLCUDevLocking.LeftUnit = 311;
            this.dtgLCUDevLocking.Location = new System.Drawing.Point(14, 19);
            this.dtgLCUDevLocking.MaxDropDownItems = 8;
            this.dtgLCUDevLocking.MaxLength = 0;
            this.dtgLCUDevLocking.Name = "dtgLCUDevLocking";
            this.dtgLCUDevLocking.ObjectNameCombo = "deviceLock";
            this.dtgLCUDevLocking.ObjectNameUnit = "";
            this.dtgLCUDevLocking.RegisterStatusCombo = false;
            this.dtgLCUDevLocking.RegisterStatusUnit = false;
            this.dtgLCUDevLocking.SelectedIndex = -1;
            this.dtgLCUDevLocking.SelectedItem = null;
            this.dtgLCUDevLocking.SelectedValue = null;
            this.dtgLCUDevLocking.SetIcon = ComboParameterIcon.NoIcon;
            this.dtgLCUDevLocking.ShowIcon = true;
            this.dtgLCUDevLocking.Size = new System.Drawing.Size(306, 21);
            this.dtgLCUDevLocking.Sorted = false;
            this.dtgLCUDevLocking.SuppressResize = true;
            this.dtgLCUDevLocking.TabIndex = 1;
            this.dtgLCUDevLocking.ToolTipIcon = null;
            this.dtgLCUDevLocking.ToolTipText = "TOOLTIP_PARA_GEN_SOFTPROTECTION";
            this.dtgLCUDevLocking.UnitTextId = "";
            this.dtgLCUDevLocking.VisibleLabel = true;
            this.dtgLCUDevLocking.VisibleUnit = false;
            this.dtgLCUDevLocking.WidthLabel = 115;
            this.dtgLCUDevLocking.WidthUnit = 33;
            this.dtgLCUDevLocking.SelectedIndexChanged += new System.EventHandler(this.dtgLCUDevLocking_SelectedIndexChanged);
            // 
            // grpBxSquawk
            // 
            this.grpBxSquawk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.grpBxSquawk.Controls.Add(this.radioButton1);
            this.grpBxSquawk.Controls.Add(this.btnStartSquawk);
            this.grpBxSquawk.Location = new System.Drawing.Point(18, 124);
            this.grpBxSquawk.Name = "grpBxSquawk";
            this.grpBxSquawk.Size = new System.Drawing.Size(561, 52);
            this.grpBxSquawk.TabIndex = 5;
            this.grpBxSquawk.TabStop = false;
            this.grpBxSquawk.Text = "DTM_PHYSICALDEVICEIDENTIFICATION";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Enabled = false;
            this.radioButton1.Location = new System.Drawing.Point(255, 24);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(14, 13);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // btnStartSquawk
            // 
            this.btnStartSquawk.Location = new System.Drawing.Point(24, 19);
            this.btnStartSquawk.Name = "btnStartSquawk";
            this.btnStartSquawk.Size = new System.Drawing.Size(85, 23);
            this.btnStartSquawk.TabIndex = 2;
            this.btnStartSquawk.Text = "DTM_START";
            this.btnStartSquawk.UseVisualStyleBackColor = true;
            this.btnStartSquawk.Click += new System.EventHandler(this.btnStartSquawk_Click);
            // 
            // grpReset
            // 
            this.grpReset.Controls.Add(this.btnConfigChngd);
            this.grpReset.Controls.Add(this.btnLoadFactSett);
            this.grpReset.Controls.Add(this.btnDeviceReset);
            this.grpReset.Controls.Add(this.lblConfigChngd);
            this.grpReset.Controls.Add(this.lblLoadFactSett);
            this.grpReset.Controls.Add(this.lblDeviceReset);
            this.grpReset.Location = new System.Drawing.Point(18, 13);
            this.grpReset.Name = "grpReset";
            this.grpReset.Size = new System.Drawing.Size(561, 105);
            this.grpReset.TabIndex = 0;
            this.grpReset.TabStop = false;
            this.grpReset.Text = "DTM_RESETS";
            // 
            // btnConfigChngd
            // 
            this.btnConfigChngd.Location = new System.Drawing.Point(255, 73);
            this.btnConfigChngd.Name = "btnConfigChngd";
            this.btnConfigChngd.Size = new System.Drawing.Size(75, 23);
            this.btnConfigChngd.TabIndex = 5;
            this.btnConfigChngd.Text = "BTN_RESET";
            this.btnConfigChngd.UseVisualStyleBackColor = true;
            this.btnConfigChngd.Click += new System.EventHandler(this.btnConfigChngd_Click);
            // 
            // btnLoadFactSett
            // 
            this.btnLoadFactSett.Location = new System.Drawing.Point(255, 44);
            this.btnLoadFactSett.Name = "btnLoadFactSett";
            this.btnLoadFactSett.Size = new System.Drawing.Size(75, 23);
            this.btnLoadFactSett.TabIndex = 3;
            this.btnLoadFactSett.Text = "BTN_RESET";
            this.btnLoadFactSett.UseVisualStyleBackColor = true;
            this.btnLoadFactSett.Click += new System.EventHandler(this.btnLoadFactSett_Click);
            // 
            // btnDeviceReset
            // 
            this.btnDeviceReset.Location = new System.Drawing.Point(255, 15);
            this.btnDeviceReset.Name = "btnDeviceReset";
            this.btnDeviceReset.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceReset.TabIndex = 1;
            this.btnDeviceReset.Text = "BTN_RESET";
            this.btnDeviceReset.UseVisualStyleBackColor = true;
            this.btnDeviceReset.Click += new System.EventHandler(this.btnDeviceReset_Click);
            // 
            // lblConfigChngd
            // 
            this.lblConfigChngd.AutoSize = true;
            this.lblConfigChngd.Location = new System.Drawing.Point(8, 78);
            this.lblConfigChngd.Name = "lblConfigChngd";
            this.lblConfigChngd.Size = new System.Drawing.Size(171, 13);
            this.lblConfigChngd.TabIndex = 4;
            this.lblConfigChngd.Text = "DTM_EXTRS_CONFIG_CHNGED";
            // 
            // lblLoadFactSett
            // 
            this.lblLoadFactSett.AutoSize = true;
            this.lblLoadFactSett.Location = new System.Drawing.Point(8, 49);
            this.lblLoadFactSett.Name = "lblLoadFactSett";
            this.lblLoadFactSett.Size = new System.Drawing.Size(175, 13);
            this.lblLoadFactSett.TabIndex = 2;
            this.lblLoadFactSett.Text = "DTM_EXTRS_LOAD_FACT_SETT";
            // 
            // lblDeviceReset
            // 
            this.lblDeviceReset.AutoSize = true;
            this.lblDeviceReset.Location = new System.Drawing.Point(8, 20);
            this.lblDeviceReset.Name = "lblDeviceReset";
            this.lblDeviceReset.Size = new System.Drawing.Size(129, 13);
            this.lblDeviceReset.TabIndex = 0;
            this.lblDeviceReset.Text = "DTM_EXTRS_DEV_RST";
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
            this.dtglblWindowName.TabIndex = 0;
            this.dtglblWindowName.Text = "Name";
            this.dtglblWindowName.ToolTipTextID = "";
            // 
            // dtgStatusBar1
            // 
            this.dtgStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtgStatusBar1.BackgroundImage")));
            this.dtgStatusBar1.ChangeDirectOnDevice = false;
            this.dtgStatusBar1.CommunicationActive = false;
            this.dtgStatusBar1.CommunicationInProgress = false;
            this.dtgStatusBar1.ConnectionState = ConnectionState.Disconnected;
            this.dtgStatusBar1.CustomSequenceRegiser = false;
            this.dtgStatusBar1.DataSetSource = DataSource.None;
            this.dtgStatusBar1.DeviceDiagnosisStatus = DeviceDiagnosisStatus.None;
            this.dtgStatusBar1.DirectMode = false;
            this.dtgStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtgStatusBar1.InstanceDataSet = InstanceDataSet.Unknown;
            this.dtgStatusBar1.IsCommunicationSet = false;
            this.dtgStatusBar1.Location = new System.Drawing.Point(0, 600);
            this.dtgStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dtgStatusBar1.Name = "dtgStatusBar1";
            this.dtgStatusBar1.ProgressBarMaximum = 100;
            this.dtgStatusBar1.ProgressBarMinimum = 0;
            this.dtgStatusBar1.ProgressBarValue = 0;
            this.dtgStatusBar1.SequenceObjects = new string[0];
            this.dtgStatusBar1.Size = new System.Drawing.Size(758, 44);
            this.dtgStatusBar1.TabIndex = 0;
            this.dtgStatusBar1.UserRole = "";
            // 
            // Extras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgStatusBar1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Name = "Extras";
            this.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.grpBxDevLockStatus.ResumeLayout(false);
            this.grpBxDevLockStatus.PerformLayout();
            this.gpBxDevLocking.ResumeLayout(false);
            this.grpBxSquawk.ResumeLayout(false);
            this.grpBxSquawk.PerformLayout();
            this.grpReset.ResumeLayout(false);
            this.grpReset.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
