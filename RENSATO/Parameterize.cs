/*
 * Runs a device parameterization view as an ActiveX control. Init fetches the always-on view and
 * the applet item manager and registers this control as a view; SetAppletItemManagRef, called with
 * that manager, builds the DTGSVItems wrapper and registers the private applet items; InitControls
 * and MakeTree then set up the overview page and the navigation tree. After that, NotifyChanged is
 * the inbound path: it turns changes to the connection, data source, lock and release items into
 * button states and window label text. The header bar, the OK/Apply/Cancel/Close buttons and
 * PrepareToRelease are the outbound path: they commit edits, write to the database or the device,
 * and close the view. The shared fields blnDontSave, blnFdtLocked, dblDataSet and strControlName
 * link these paths, so every handler that closes, locks, switches source or changes page must keep
 * them current.
 */
#region Name Space Reference
using System;
using System.IO;
using System.Globalization;

using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using Telerik.WinControls.UI;

using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;

using RENSATO.Src;
using RENSATO;

#endregion Name Space Reference

namespace RENSATO
{
    /// <summary>
    /// "Main" User control of the DTM, houses other user controls.
    /// </summary>
    public sealed partial class Parameterize : UserControl, IDtmActiveXControl, DRAVEVIO.DTM500.Library.IView, DRAVEVIO.DTM500.Library.IResource, DRAVEVIO.DTM500.Library.IContextHelp
    {
        #region Private Variable Declaration

        /// <summary>
        /// The three handles start at -1. SetAppletItemManagRef fills them by ref through
        /// fncRegisterViewAtAppletItem, and AboutToolStripMenuItem_Click later uses them to write
        /// the invoke id, the view name and the operation request.
        /// </summary>
        private int intFDTInvokeIdHdl = -1;
        private int intFDTOperationHdl = -1;
        private int intFDTActiveXViewNameHdl = -1;
        private DTGSVItems objSvItems;
        /// <summary>
        /// Suffix appended to the window label. It is either empty or " - " plus the localized
        /// online/offline text, and it is rebuilt whenever the connection or the data source
        /// changes.
        /// </summary>
        private string strConnectState = string.Empty;
        private string strComponentName = "Parameterize";
        /// <summary>
        /// Holds the localized text of the page currently shown, set by ShowOverview and
        /// ShowParameterSetup. SetWindowLabel, UpdateFocus and ContextHelpID compare it with
        /// LoadResString results. While it is still empty, those comparisons fall to their
        /// non-setup branches.
        /// </summary>
        private string strControlName = string.Empty;
        private string strInvokeID;
        /// <summary>
        /// Makes the try body of Cleanup run only once. It is set only after every reference has
        /// been released without a NullReferenceException.
        /// </summary>
        private bool blnDisposed;
        /// <summary>
        /// Stays 0 until NotifyChanged reports the CurrentSource item. It is compared with
        /// DataSource values cast to int, so a value that matches neither DB nor Device makes the
        /// save paths commit without comparing datasets or downloading.
        /// </summary>
        private double dblDataSet;
        /// <summary>
        /// Null until SetAppletItemManagRef or a culture change sets it. RefreshStrings, the value
        /// conversions and ContextHelpID all read it, so none of them may run earlier.
        /// </summary>
        private CultureInfo objCurrentCulture;
        /// <summary>
        /// Written only from the Connect item in NotifyChanged. CheckAccess enables device buttons
        /// only while this equals Connected.
        /// </summary>
        private ConnectState connectState = ConnectState.Disconnected;
        private IView objIView;
        private IAlwaysView objAlwaysView;
        private IFDTManagerCallback objFDTManagerRef;
        private IAppletItemManager objAppletItemManager;
        private IDlg objDlg;
        private IDlgHelp objHelp;
        /// <summary>
        /// Gates objAlwaysView_OnSimlnRead so that each simulation round starts the download only
        /// once. objAlwaysView_OnSimlnOff sets it back to true.
        /// </summary>
        private bool blnFirstWrite = true;
        /// <summary>
        /// True when the current data source is the device. It chooses between the online and
        /// offline suffix of the window label.
        /// </summary>
        private bool blnDevice;
        /// <summary>
        /// When true, PrepareToRelease skips the save prompt. Every path that has already
        /// discarded, saved or closed sets it; OK and Apply clear it first.
        /// </summary>
        private bool blnDontSave;
        /// <summary>
        /// Mirrors the FDT lock item. While set, CheckAccess hides the editing buttons and
        /// PrepareToRelease does not try to save.
        /// </summary>
        private bool blnFdtLocked;
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        private bool blnSimulationEnabled;
        /// <summary>
        /// Current value read from PRIMARY_CURR at the start of a simulation round, then written as
        /// the fixed current.
        /// </summary>
        private double dblSimlnValue;
        /// <summary>
        /// Starts as a detached node, so the first SelectNode can reset its font without a null
        /// check before a real tree node replaces it.
        /// </summary>
        private RadTreeNode radLastSelectedNode = new RadTreeNode();
        #endregion PrivateVariabledeclaration

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the Parameterize class.
        /// </summary>
        public Parameterize()
        {
            // Must come first, because every following line reaches into controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.dtgHeaderBar1.DataBaseButtonClick +=new EventHandler(OnDBClicked);
            this.dtgHeaderBar1.DeviceButtonClick += new EventHandler(OnDVCClicked);
            // The Identification and Navigation menu items start checked, matching
            // CheckIdentificationButton and CheckNavigationButton, which the designer sets to
            // true. The sync handlers below keep menu and button in step.
            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new EventHandler(IdentficationToolStripMenuItem_Click);
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Click += new EventHandler(NavigationToolStripMenuItem_Click);
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            this.dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new EventHandler(ToolBarToolStripMenuItem_Click);
            this.dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new EventHandler(HelpDTMToolStripMenuItem_Click);
            this.dtgHeaderBar1.HelpButtonClick += new EventHandler(HelpDTMToolStripMenuItem_Click);
            // The help dialog object is created once here and reused by ShowHelp and
            // onHelpRequested. onHelpRequested answers F1 through the HelpRequested event.
            objHelp = new DlgHelp();
            this.HelpRequested += new HelpEventHandler(this.onHelpRequested);
            // The navigation pane stays collapsed until MakeTree finds child nodes and expands it.
            this.splitContainer1.Panel1Collapsed = true;
            this.dtgHeaderBar1.PrintButtonClick += new EventHandler(dtgHeaderBar1_PrintButtonClick);
            this.dtgHeaderBar1.PrintToolStripMenuItem.Click += new EventHandler(dtgHeaderBar1_PrintButtonClick);
            this.dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler(CloseToolStripMenuItem_Click);
            // Hides the file, database and view-setting menu entries, leaving close, print, help,
            // about and the show/hide toggles.
            this.dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.AboutToolStripMenuItem.Click += new EventHandler(AboutToolStripMenuItem_Click);

            // panelOverview and panelMain share the same location and size (0,29 and 593×413), so
            // z-order alone decides which page is visible. Bringing the overview to the front
            // makes it the starting page.
            this.panelOverview.BringToFront(); //need to set focus on the panel while starting up as the TabStop property is set to true
        }


        /// <summary>
        /// Called during COM registration with the class type. It writes the ActiveX registry
        /// entries under HKCR\CLSID\{guid}. Only SecurityException is caught; any other exception
        /// reaches the registering tool.
        /// </summary>
        [System.Runtime.InteropServices.ComRegisterFunction]
        [System.Runtime.InteropServices.ComVisible(false)]
        private static void RegisterFunction(Type type)
        {
            try
            {
                // Open the CLSID subkey under HKCR.
                RegistryKey key = Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);

                // Create sub keys.
                key.CreateSubKey("Control");
                // Adds the fixed component category subkey under Implemented Categories. The
                // "Control" subkey created just before marks the class as a control.
                key.CreateSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}");

                RegistryKey trueKey = key.CreateSubKey("MiscStatus");
                trueKey.SetValue("", "131457");

                trueKey = key.CreateSubKey("TypeLib");
                // The TypeLib default value is the assembly's type library GUID in braces ("B"
                // format), the same format used for the CLSID key name.
                trueKey.SetValue("", Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));

                CultureInfo ci = CultureInfo.InvariantCulture;
                Version version = type.Assembly.GetName().Version;
                trueKey = key.CreateSubKey("Version");
                trueKey.SetValue("", version.Major.ToString(ci) + "." + version.Minor.ToString(ci));

                // Close the key.
                key.Close();
            }
            catch (System.Security.SecurityException)
            {
                // User does not have the permissions required to register the control.
            }
        }

        /// <summary>
        /// Called during COM unregistration. DeleteSubKeyTree throws ArgumentException when the
        /// CLSID key does not exist, and that is swallowed, so unregistering twice does not fail.
        /// </summary>
        [System.Runtime.InteropServices.ComUnregisterFunction]
        [System.Runtime.InteropServices.ComVisible(false)]
        private static void Unregisterfunction(Type type)
        {
            // Delete the key.
            try
            {
                Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            {
                // User doesn't have permission, swallow exception
            }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// Asks the frame to open the About control by writing three exchange items in order: the
        /// invoke id, the view class name, and last the open request. A failed write is reported
        /// through objDlg, but the remaining writes still run.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GeneralCodes result = objAppletItemManager.fncPutStringValue(intFDTInvokeIdHdl, strInvokeID);

            if (result != GeneralCodes.NOERROR)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTGERROR, "Updating AppletItems in ActiveX - intFDTInvokeIdHdl FAILED");
            }
            result = objAppletItemManager.fncPutStringValue(intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");

            if (result != GeneralCodes.NOERROR)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTGERROR, "Updating AppletItems in ActiveX - intFDTActiveXViewNameHdl FAILED");
            }
            result = objAppletItemManager.fncPutStringValue(intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");

            if (result != GeneralCodes.NOERROR)
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTGERROR, "Updating AppletItems in ActiveX - intFDTOperationHdl FAILED");
        }


        /// <summary>
        /// Click handler of the close toolstrip menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same sequence as Cancel and Close. Pending edits are discarded and blnDontSave is
            // set before the close request, so PrepareToRelease does not prompt again.
            dtgCtrlItemHandler1.DiscardDataChanges();
            blnDontSave = true;
            objSvItems.CloseActivex(strInvokeID);
        }

        /// <summary>
        ///  Click event handler of the print toolstrip menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgHeaderBar1_PrintButtonClick(object sender, System.EventArgs e)
        {
            // A new print view is created on each click. It is shown only if the applet item
            // manager accepted its registration; otherwise it is neither shown nor kept.
            GeneralCodes resultView = GeneralCodes.NOERROR;

            IView tmpPrintView = new DTMPrintView();

            resultView = objAppletItemManager.fncRegisterView(tmpPrintView);

            if (resultView == GeneralCodes.NOERROR)
                tmpPrintView.Show();
        }

        /// <summary>
        /// Decides whether a download must first go through simulation. A fixed current of 0 starts
        /// READ_SIMULATE and returns true, and the caller must then skip its own download because
        /// objAlwaysView_OnSimlnRead queues it later. Any non-zero value returns false, and the
        /// caller downloads directly.
        /// </summary>
        private bool PutInSimulationMode()
        {
            double dblFixedCurrent = Convert.ToDouble(objSvItems.GetItemCurrentValue("PRIMARY_FIXED_CURRENT", false), objCurrentCulture);
            if (dblFixedCurrent == 0)
            {
                this.objAlwaysView.StartSequence("READ_SIMULATE", true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fired when a non-simulation state of the device is read.
        /// We need to take the device into simulation keeping its current state
        /// </summary>
        private void objAlwaysView_OnSimlnRead(Object sender, EventArgs e)
        {
            // Only the first read after each simulation-off event acts. Repeated reads while
            // blnFirstWrite is false are ignored, so the download is queued once per round.
            if (this.blnFirstWrite)
            {
                this.blnFirstWrite = false;
                // Reads PRIMARY_CURR with its shadow value (true), which matches the shadow flag
                // it was registered with in SetAppletItemManagRef.
                this.dblSimlnValue = Convert.ToDouble(this.objSvItems.GetItemCurrentValue("PRIMARY_CURR", true), objCurrentCulture);

                this.objSvItems.PutItemValue("PRIMARY_FIXED_CURRENT", this.dblSimlnValue);

                // SIMULATE is started directly, and the download sequence is queued behind it, so
                // the write happens after the device has received the fixed current.
                this.objAlwaysView.StartSequence("SIMULATE", true);
                if (this.objAlwaysView.HARTRevision == 7)
                    this.objAlwaysView.StartSequenceInQueue("PARAMETERIZE_DOWNLOAD_HART7");
                else
                    this.objAlwaysView.StartSequenceInQueue("PARAMETERIZE_DOWNLOAD");
                this.blnSimulationEnabled = true;
            }
        }

        /// <summary>
        /// Replicate cases for putting the device out of simulation mode
        /// </summary>
        private void objAlwaysView_OnSimlnOff(Object sender, EventArgs e)
        {
            // Acts only if this view started the simulation. Writing 0 back restores the value
            // PutInSimulationMode tests for, so the next download goes through simulation again.
            if (this.blnSimulationEnabled)
            {
                this.objSvItems.PutItemValue("PRIMARY_FIXED_CURRENT", 0);
                this.objAlwaysView.StartSequenceInQueue("SIMULATE");
                this.blnSimulationEnabled = false;
                this.blnFirstWrite = true;
            }
        }

        /// <summary>
        /// Used to take care of any access rights.
        /// To Check for User Access (View, Edit, Device, Db, Reset, Trend, Observe).
        /// </summary>
        private void CheckAccess()
        {
			// Example: a Service user, connected, not read-only and unlocked, takes the first
			// branch (only Close shown; print, save, to-device, from-device and device buttons
			// disabled). The second block then re-enables from-device and the device button while
			// to-device stays off.
			DRAVEVIO.DTM500.Library.ReadOnlyMode readOnlyMode = objAlwaysView.GetHARTReadOnlyMode;
			bool isReadOnlyMode = (readOnlyMode == ReadOnlyMode.ReadOnly) ? true : false;
			
			// Editing is allowed only for the two technician levels, and only when the view is
			// unlocked and not read-only. Every other case leaves just the Close button.
			if (blnFdtLocked || (objAlwaysView.UserLevel != SV4USER.SV4USER_TECH_LEVEL_3 && objAlwaysView.UserLevel != SV4USER.SV4USER_TECH) || isReadOnlyMode)
			{
				dtgButtonControl1.ShowButton1 = false;
				dtgButtonControl1.ShowButton2 = false;
				dtgButtonControl1.ShowButton3 = false;
				dtgButtonControl1.ShowButton4 = true;
				dtgButtonControl1.Button4Enabled = true;
				dtgHeaderBar1.HeaderBarToolStripPrintButton.Enabled = false;
				dtgHeaderBar1.PrintToolStripMenuItem.Enabled = false;
				dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Enabled = false;
				dtgHeaderBar1.EnableFromDeviceButton = false;
				dtgHeaderBar1.EnableToDeviceButton = false;
				dtgHeaderBar1.EnableButtonDevice = false;
			}
			else
			{
				// This branch changes only the button control. Header buttons disabled by an
				// earlier locked or read-only pass are re-enabled only by the connected block
				// below.
				dtgButtonControl1.ShowButton1 = true;
				dtgButtonControl1.ShowButton2 = true;
				dtgButtonControl1.ShowButton3 = true;
				dtgButtonControl1.ShowButton4 = false;
				dtgButtonControl1.Button4Enabled = false;
			}
			
            // Device button states are widened only while connected and not read-only. When
            // disconnected, NotifyChanged turns these buttons off itself.
            if (connectState == ConnectState.Connected && !isReadOnlyMode)
            {
                if (objAlwaysView.UserLevel == SV4USER.SV4USER_TECH_LEVEL_3 || objAlwaysView.UserLevel == SV4USER.SV4USER_TECH)
                {
                    dtgHeaderBar1.EnableToDeviceButton = true;
                    dtgHeaderBar1.EnableFromDeviceButton = true;
                    dtgHeaderBar1.EnableButtonDevice = true;
                }
                else if (objAlwaysView.UserLevel == SV4USER.SV4USER_SERVICE)
                {
                    dtgHeaderBar1.EnableFromDeviceButton = true;
                    dtgHeaderBar1.EnableToDeviceButton = false;
                    dtgHeaderBar1.EnableButtonDevice = true;
                }
                else
                {
                    dtgHeaderBar1.EnableFromDeviceButton = false;
                    dtgHeaderBar1.EnableToDeviceButton = false;
                }

                // A lock overrides the user level, so even a technician cannot download while
                // locked.
                if (blnFdtLocked)
                {
                    dtgHeaderBar1.EnableToDeviceButton = false;
                }
            }
        }

        /// <summary>
        /// To save data back to device, DB or just to close.
        /// </summary>
        /// <param name="caller">Enum_Caller</param>
        /// <param name="sequanceName">string</param>
        private void SaveChanges(Constants.Enum_Caller caller, String sequanceName)
        {
            // The item handler's data state chooses the path. Invalid asks whether to discard;
            // Modified commits and possibly writes; NotModified only offers dataset/device sync;
            // any other state just closes. Apply never closes the view.
            DataState state = dtgCtrlItemHandler1.ControlDataModifiedStatus();
            DialogResult messageBoxResult = DialogResult.None;

            switch (state)
            {
                case DataState.Invalid:
                    // On Yes the invalid edits are dropped and the view closes, except for Apply,
                    // which keeps it open. On No nothing changes and the edits stay on screen.
                    if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_MBOX_INVALIDDATA"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_INVALID_DATA"), "", 0L) == DialogResult.Yes)
                    {
                        this.dtgCtrlItemHandler1.DiscardDataChanges();
                        this.blnDontSave = true;
                        if (caller != Constants.Enum_Caller.ApplyButton)
                            this.objSvItems.CloseActivex(this.strInvokeID);
                    }
                    break;
                case DataState.Modified:
                    messageBoxResult = DialogResult.None;
                    switch (caller)
                    {
                        case Constants.Enum_Caller.X:
                            // X comes from PrepareToRelease while the frame closes the view. Yes
                            // commits and syncs through ConditionalClose; No discards. The view is
                            // closing anyway, so neither path closes it here.
                            messageBoxResult = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SAVE_CHANGES"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, objAlwaysView.LoadResString("DTM_CHANGED_DATA"), "", 0L);

                            if (messageBoxResult == DialogResult.Yes)
                                this.ConditionalClose(caller, sequanceName);
                            else
                                dtgCtrlItemHandler1.DiscardDataChanges();
                            break;

                        case Constants.Enum_Caller.ApplyButton:
                            // Apply commits first. In database mode it compares the dataset with
                            // the device; in device mode it downloads, either directly or through
                            // the simulation step.
                            this.dtgCtrlItemHandler1.CommitDataChanges();
                            if (this.dblDataSet == (int)DataSource.DB)
                                this.objSvItems.CompareDeviceAndInstanceDataset();

                            if (this.dblDataSet == (int)DataSource.Device)
                            {
                                if (!this.PutInSimulationMode())
                                    this.objAlwaysView.StartSequence(sequanceName, false);
                            }
                            break;

                        case Constants.Enum_Caller.OkButton:
                            this.ConditionalClose(caller, sequanceName);
                            break;
                    }//end of switch (caller)
                    break;
                case DataState.NotModified:
                    blnDontSave = true;

                    // The frame keeps this private item up to date. False means the dataset and
                    // the device differ, even though the view holds no unsaved edits.
                    bool blnDatasetEqualsDevice = Convert.ToBoolean(this.objSvItems.GetItemCurrentValue("&&private&&DatasetEqualsDevice"), objCurrentCulture.NumberFormat);
                    if (!blnDatasetEqualsDevice)
                    {
                        // Example: with OK and differing data, SynchroniseDataSetAndDevice closes
                        // the view itself unless Cancel was chosen, so the check below does not
                        // close it a second time. With X, the sync runs and the close below still
                        // follows.
                        SynchroniseDataSetAndDevice(caller, sequanceName);
                    }

                    // For OK, the sync above has already closed the view, or kept it open on
                    // Cancel.
                    if (caller != Constants.Enum_Caller.ApplyButton && (blnDatasetEqualsDevice || caller != Constants.Enum_Caller.OkButton))
                    {
                        if (this.objSvItems != null) 
                            this.objSvItems.CloseActivex(this.strInvokeID);
                    }
                    break;
                default:
                    // Any state not handled above is treated like a clean view: it closes for OK
                    // or X and stays open for Apply.
                    blnDontSave = true;

                    if (caller != Constants.Enum_Caller.ApplyButton)
                    {
                        if (this.objSvItems != null) 
                            this.objSvItems.CloseActivex(this.strInvokeID);
                    }
                    break;
            }//end of switch(state)
        }



        /// <summary>
        /// In device mode (2), answering No still downloads the dataset; Cancel writes nothing. In
        /// database mode (1), answering Yes downloads, while in device mode Yes saves to the
        /// database. The modifiedInDevice flag is set whenever a write is queued.
        /// </summary>
        private void SynchroniseDataSetAndDevice(Constants.Enum_Caller caller, string sequanceName)
        {
            // Only OK and X show a prompt. For Apply, messageBoxResult stays None, so when
            // connected in device mode the None != Cancel branch queues the download without
            // asking.
            DialogResult messageBoxResult = DialogResult.None;

            // The connected and not-connected branches differ. When only communication is set, Yes
            // always queues the download whatever the data source is, and No does nothing.
            if (this.objAlwaysView.IsConnected)
            {
                if (caller == Constants.Enum_Caller.OkButton)
                    messageBoxResult = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_SYNC"), "", 0L);
                else if (caller == Constants.Enum_Caller.X)
                    messageBoxResult = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_SYNC"), "", 0L);

                if (messageBoxResult == DialogResult.Yes)
                {
                    if (this.dblDataSet == (int)DataSource.DB)
                    {
                        this.objAlwaysView.StartSequenceInQueue(sequanceName);
                        // Each queued write also marks modifiedInDevice, which the code sets
                        // before any close below.
                        this.objSvItems.PutItemValue("&&private_FDT&&modifiedInDevice", true);
                    }
                    else if (this.dblDataSet == (int)DataSource.Device)
                    {
                        // In device mode, Yes saves the current dataset to the database instead of
                        // downloading. The save result is not checked here, and the call then
                        // pauses for one second before continuing.
                        this.objSvItems.SaveToDatabase("");
                        this.objSvItems.PutItemValue("&&private_FDT&&modifiedInDevice", true);
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                else if (messageBoxResult != DialogResult.Cancel)
                {
                    if (this.dblDataSet == (int)DataSource.Device)
                    {
                        this.objAlwaysView.StartSequenceInQueue(sequanceName);
                        this.objSvItems.PutItemValue("&&private_FDT&&modifiedInDevice", true);
                    }
                }

            }
            else
            {
                messageBoxResult = DialogResult.None;
                if (this.objAlwaysView.IsCommunicationSet())
                {
                    if (caller == Constants.Enum_Caller.OkButton)
                        messageBoxResult = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_SYNC"), "", 0L);
                    else if (caller == Constants.Enum_Caller.X)
                        messageBoxResult = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_SYNC"), "", 0L);

                    if (messageBoxResult == DialogResult.Yes)
                    {
                        this.objAlwaysView.StartSequenceInQueue(sequanceName);
                        this.objSvItems.PutItemValue("&&private_FDT&&modifiedInDevice", true);
                    }
                }
            }

            // OK closes after any answer except Cancel, including when no prompt was shown (None),
            // for example when neither connected nor communication set.
            if (caller == Constants.Enum_Caller.OkButton)
            {
                if (messageBoxResult != DialogResult.Cancel)
                {
                    this.blnDontSave = true;
                    objSvItems.CloseActivex(strInvokeID);
                }
            }

        }

        /// <summary>
        /// Reached from SaveChanges for OK and X when edits are modified. Edits are committed
        /// before any prompt, so choosing Cancel on OK keeps the view open with the changes already
        /// committed.
        /// </summary>
        private void ConditionalClose(Constants.Enum_Caller caller, String sequanceName)
        {
            DialogResult messageBoxResult = DialogResult.None;

            this.dtgCtrlItemHandler1.CommitDataChanges();
            if (this.dblDataSet == (int)DataSource.DB)
                this.objSvItems.CompareDeviceAndInstanceDataset();

            // Same prompt logic as SynchroniseDataSetAndDevice, except that no modifiedInDevice
            // flag is written and the X prompt passes DefaultDesktopOnly.
            if (this.objAlwaysView.IsConnected)
            {
                if (caller == Constants.Enum_Caller.OkButton)
                    messageBoxResult = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_SYNC"), "", 0L);
                else if (caller == Constants.Enum_Caller.X)
                    messageBoxResult = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, objAlwaysView.LoadResString("DTM_SYNC"), "", 0L);

                if (messageBoxResult == DialogResult.Yes)
                {
                    if (this.dblDataSet == (int)DataSource.DB)
                    {
                        this.objAlwaysView.StartSequenceInQueue(sequanceName);
                    }
                    else if (this.dblDataSet == (int)DataSource.Device)
                    {
                        // In device mode, Yes does both: it saves to the database and then queues
                        // the download. A failed save is only logged and does not stop the
                        // download.
                        GeneralCodes saveResult = this.objSvItems.SaveToDatabase("");
                        System.Threading.Thread.Sleep(700);
                        if (saveResult != GeneralCodes.NOERROR)
                        {
                            DebugTrace.LogError(this.strComponentName, "SaveToDatabase failed");
                        }
                        this.objAlwaysView.StartSequenceInQueue(sequanceName);
                    }
                }
                else if (messageBoxResult != DialogResult.Cancel)
                {
                    if (this.dblDataSet == (int)DataSource.Device)
                    {
                        this.objAlwaysView.StartSequenceInQueue(sequanceName);
                    }
                }
            }
            else
            {
                messageBoxResult = DialogResult.None;
                if (this.objAlwaysView.IsCommunicationSet())
                {
                    if (caller == Constants.Enum_Caller.OkButton)
                        messageBoxResult = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_SYNC"), "", 0L);
                    else if (caller == Constants.Enum_Caller.X)
                        messageBoxResult = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, objAlwaysView.LoadResString("DTM_SYNC"), "", 0L);

                    if (messageBoxResult == DialogResult.Yes)
                    {
                        this.objAlwaysView.StartSequenceInQueue(sequanceName);
                    }
                }
            }

            // Only OK closes, and only for an answer other than Cancel. X is already in the close
            // path of PrepareToRelease.
            if (caller == Constants.Enum_Caller.OkButton)
            {
                if (messageBoxResult != DialogResult.Cancel)
                {
                    this.blnDontSave = true;
                    this.objSvItems.CloseActivex(this.strInvokeID);
                }
            }

        }

        /// <summary>
        /// Delegate in the container of all the huge things happening when the database button is clicked needs to be inside DTGStatus
        /// </summary>
        private void OnDBClicked(Object sender, EventArgs e)
        {
            // Switching to the database does nothing if the database is already the source, and
            // stops silently if the load fails, leaving the current source unchanged.
            GeneralCodes retVal = GeneralCodes.NOERROR;
            if (this.dblDataSet == (int)DataSource.DB) return;

            if (this.objSvItems.LoadFromDatabase("") != GeneralCodes.NOERROR)
                return;

            // Only the private CurrentSource item is written here. dblDataSet changes only when
            // NotifyChanged reports that item, while the header check marks are set right away on
            // success.
            retVal = this.objSvItems.PutItemValue("&&private&&CurrentSource", (double)DataSource.DB);
            if (retVal == GeneralCodes.NOERROR)
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.INFOR, "Sucess in changing data-source to DB");
                this.dtgHeaderBar1.CheckDevice = false;
                this.dtgHeaderBar1.CheckDataBase = true;
            }
            else
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTGERROR, "Failure in changing data-source to DB");
            }
        }

        /// <summary>
        /// Delegate in the container of all the huge things happening when the Device button is clicked needs to be inside DTGStatus
        /// </summary>
        private void OnDVCClicked(Object sender, EventArgs e)
        {
            // Mirror of OnDBClicked for the device. An upload failure from LoadFromDevice leaves
            // the source as it was.
            GeneralCodes retVal = GeneralCodes.NOERROR;
            if (this.dblDataSet == (int)DataSource.Device) return;

            if (this.objSvItems.LoadFromDevice("") != GeneralCodes.NOERROR)
                return;

            retVal = this.objSvItems.PutItemValue("&&private&&CurrentSource", (double)DataSource.Device);
            if (retVal == GeneralCodes.NOERROR)
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.INFOR, "Sucess in changing data-source to Device");
                this.dtgHeaderBar1.CheckDevice = true;
                this.dtgHeaderBar1.CheckDataBase = false;
            }
            else
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTGERROR, "Failure in changing data-source to Device");
            }
        }

        /// <summary>
        /// Delegate for Menu setting-Toolbar
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // The toolbar menu item's check state is read back in ShowHeaderBar, which derives the
            // header layout from both menu items.
            this.ShowHeaderBar();
        }

        /// <summary>
        /// Delegate for Menu setting-Show/Hide indentification bar
        /// </summary>
        private void IdentficationToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            // Copies the menu check into the header button so the button and the menu show the
            // same state before the layout is recomputed.
            if (this.dtgHeaderBar1.IdentficationToolStripMenuItem.Checked)
            {
                this.dtgHeaderBar1.CheckIdentificationButton = true;
            }
            else
            {
                this.dtgHeaderBar1.CheckIdentificationButton = false;
            }
            this.ShowHeaderBar();
        }

        /// <summary>
        /// Shows headerbar
        /// </summary>
        private void ShowHeaderBar()
        {
            // Maps the two check states to a layout: both checked clears ShowMenuAndIdent; toolbar
            // only sets ShowMenuAndTool; neither sets ShowOnlyMenuBar; identification only sets
            // ShowMenuAndIdent. An Indeterminate state matches no branch and leaves the layout
            // unchanged.
            if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
                this.dtgHeaderBar1.ShowMenuAndIdent = false;
            else if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
                this.dtgHeaderBar1.ShowMenuAndTool = true;
            else if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
                this.dtgHeaderBar1.ShowOnlyMenuBar = true;
            else if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
                this.dtgHeaderBar1.ShowMenuAndIdent = true;
        }

        /// <summary>
        /// Delegate for Hide/show indentification bar
        /// </summary>
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            // Reverse direction of IdentficationToolStripMenuItem_Click: the header button's state
            // is copied into the menu item, then the same layout mapping runs.
            if (this.dtgHeaderBar1.CheckIdentificationButton)
            {
                this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
            }

            this.ShowHeaderBar();
        }

        /// <summary>
        /// Delegate for Standard toolstrip Help button
        /// </summary>
        private void dtgHeaderBar1_HelpButtonClick(object sender, System.EventArgs e)
        {
            this.ShowHelp();
        }


        /// <summary>
        /// Delegate for NavigationTree
        /// </summary>
        private void NavigationToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Keeps the navigation menu check and the header button in step, and collapses or
            // expands the tree pane to match.
            if (this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked)
            {
                this.dtgHeaderBar1.CheckNavigationButton = true;
                this.ShowNavigation(true);
            }
            else
            {
                this.dtgHeaderBar1.CheckNavigationButton = false;
                this.ShowNavigation(false);
            }

        }

        /// <summary>
        /// Delegate for Help button
        /// </summary>
        private void HelpDTMToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowHelp();
        }
        /// <summary>
        /// functionality when cancel button is pressed needs to be inside DTGButtonControl
        /// </summary>
        private void dtgButtonControl1_CancelButtonClick(Object sender, EventArgs e)
        {
            // Also bound to the Close button and used by CloseOnError with dummy arguments, so it
            // must not depend on sender or event data.
            this.dtgCtrlItemHandler1.DiscardDataChanges();
            this.blnDontSave = true;
            objSvItems.CloseActivex(this.strInvokeID);
        }

        /// <summary>
        /// functionality when ok button is pressed needs to be inside DTGButtonControl
        /// </summary>
        private void dtgButtonControl1_OkButtonClick(object sender, EventArgs e)
        {
            // Cleared before saving so that if SaveChanges leaves the view open, a later close
            // through PrepareToRelease still prompts. Devices reporting HART revision 7 use their
            // own download sequence.
            blnDontSave = false;
            if (objAlwaysView.HARTRevision == 7)
                this.SaveChanges(Constants.Enum_Caller.OkButton, "PARAMETERIZE_DOWNLOAD_HART7");
            else
                this.SaveChanges(Constants.Enum_Caller.OkButton, "PARAMETERIZE_DOWNLOAD");
        }

        /// <summary>
        /// functionality when Apply button is pressed needs to be inside DTGButtonControl
        /// </summary>
        private void dtgButtonControl1_ApplyButtonClick(object sender, EventArgs e)
        {
            // Same as OK, but SaveChanges is told it is Apply, so the view never closes on this
            // path.
            blnDontSave = false;
            if (objAlwaysView.HARTRevision == 7)
                this.SaveChanges(Constants.Enum_Caller.ApplyButton, "PARAMETERIZE_DOWNLOAD_HART7");
            else
                this.SaveChanges(Constants.Enum_Caller.ApplyButton, "PARAMETERIZE_DOWNLOAD");
        }

        /// <summary>
        /// Delegate for showing-hiding Navigation bar
        /// </summary>
        private void dtgHeaderBar1_NavigationClick(object sender, System.EventArgs e)
        {
            // Button-to-menu direction of the navigation toggle; NavigationToolStripMenuItem_Click
            // handles the menu-to-button direction.
            if (this.dtgHeaderBar1.CheckNavigationButton)
            {
                this.dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
                this.ShowNavigation(true);
            }
            else
            {
                this.dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;
                this.ShowNavigation(false);
            }
        }

        /// <summary>
        /// Event handler for ToDevice button
        /// </summary>
        private void dtgHeaderBar1_ToDeviceButtonClick(object sender, System.EventArgs e)
        {
            // Uses the same simulation gate as Apply. When simulation starts, the download is
            // queued later by objAlwaysView_OnSimlnRead rather than here.
            if (!this.PutInSimulationMode())
            {
                if (objAlwaysView.HARTRevision == 7)
                    this.objAlwaysView.StartSequenceInQueue("PARAMETERIZE_DOWNLOAD_HART7");
                else
                    this.objAlwaysView.StartSequenceInQueue("PARAMETERIZE_DOWNLOAD");
            }
        }

        /// <summary>
        /// Event handler for FromDevice button
        /// </summary>
        private void dtgHeaderBar1_FromDeviceClick(object sender, System.EventArgs e)
        {
            // Upload is started directly instead of queued, choosing the HART 7 sequence for
            // revision 7.
            if (objAlwaysView.HARTRevision == 7)
                this.objAlwaysView.StartSequence("PARAMETERIZE_UPLOAD_HART7", false);
            else
                this.objAlwaysView.StartSequence("PARAMETERIZE_UPLOAD", false);
        }

        /// <summary>
        /// This is event handler is needed to Update focus to the Navigartionpanel
        /// </summary>
        private void dtgButtonControl1_Leave(object sender, EventArgs e)
        {
            // When focus leaves the OK/Cancel/Apply/Close bar, it returns to the parameter setup
            // page if that page is showing.
            UpdateFocus();
        }

        private void UpdateFocus()
        {
            // Can run after Cleanup has cleared objAlwaysView, so it returns instead of
            // dereferencing null.
            if (this.objAlwaysView == null)
                return;

            // Only the parameter setup page takes focus here; on the overview page focus is left
            // where it is.
            if (this.strControlName == this.objAlwaysView.LoadResString("DTM_PARAMETERSETUP"))
            {
                this.parameter_Setup1.Focus();
            }
            else
            {
                return;

            }
        }
        #endregion Constructor

        #region  Clean Up

        /// <summary>
        /// Clean UP
        /// </summary>
        private void Cleanup()
        {
            // Releases in order: item handler registration, event subscriptions, then references.
            // The finally block runs even on the early return, but once objSvItems is null it does
            // nothing more.
            try
            {
                if (this.blnDisposed)
                    return;

                if (this.dtgCtrlItemHandler1 != null)
                    this.dtgCtrlItemHandler1.UnRegister();

                // If objAlwaysView is already null, for example when Init failed, this throws. The
                // handler below traces it, blnDisposed stays false, and the finally block still
                // releases objSvItems.
                this.objAlwaysView.OnCultureChanged -= this.objAlwaysView_OnCultureChanged;

                this.objAlwaysView.OnSimlnOff -= this.objAlwaysView_OnSimlnOff;

                this.objAlwaysView.OnSimlnRead -= this.objAlwaysView_OnSimlnRead;

                this.objFDTManagerRef = null;
                this.objAlwaysView = null;
                this.dtgCtrlItemHandler1 = null;
                this.objAppletItemManager = null;
                this.objDlg = null;
                this.blnDisposed = true;
            }
            catch (System.NullReferenceException exception)
            {
                this.objDTGDebuggerHelper.DTGTraceMessage(this.strComponentName, Severity.Error, exception.Message + exception.StackTrace);
            }
            finally
            {
                // Both registered views are removed, the setup control from InitControls and this
                // control, before the item wrapper is disposed and cleared.
                if (this.objSvItems != null)
                {
                    this.objSvItems.AppletItemManager.fncUnRegisterView(this.parameter_Setup1);

                    this.objSvItems.AppletItemManager.fncUnRegisterView(this);

                    this.objSvItems.Dispose();
                    this.objSvItems = null;
                }
            }
        }
        #endregion CleanUp

        #region Generic Methods
        /// <summary>
        /// Shows and Hdies the Navigation Panel.
        /// </summary>
        /// <param name="Show">If Show is True Navigation Panel is shown else hides it</param>
        private void ShowNavigation(bool Show)
        {
            // Collapsing Panel1 gives the whole split container to the page area; expanding
            // restores the navigation tree.
            if (!Show)
            {
                this.splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = false;
            }

        }
        #endregion
        #region Tree Event_Handler

        /// <summary>
        /// Event Handler when any Node in the TreeVIew is selcted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void radTreeView1_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
        {
            // Example: clicking a child of the parameter setup node restores the regular font on
            // the previous node, shows the setup page, then bolds that child's parent and
            // remembers it as the last selected node.
            try
            {
                // Clicks on the group nodes (Parameterize root, user-defined curve coefficients,
                // customer curves) do not switch pages, so the previous selection is reselected
                // instead of un-bolded.
                if (radLastSelectedNode != null && e.Node.Text != this.objAlwaysView.LoadResString("DTM_PARAMETERIZE")
                    && e.Node.Text != this.objAlwaysView.LoadResString("DTM_USRDEFCURVES_COEFF") && e.Node.Text != this.objAlwaysView.LoadResString("DTM_CUST_SPEC_CURVES"))
                {
                    radLastSelectedNode.Font = new Font(Font, FontStyle.Regular);
                }
                else
                {
                    radLastSelectedNode.Selected = true;
                }
                if (e.Node.Text == this.objAlwaysView.LoadResString("DTM_OVERVIEW"))
                {
                    this.ShowOverview();
                    this.SelectNode("DTM_OVERVIEW");
                }
                else if (e.Node.Text == this.objAlwaysView.LoadResString("DTM_PARAMETERSETUP"))
                {
                    this.ShowParameterSetup();
                    SelectNode("DTM_PARAMETERSETUP");
                }

                // GetParentByDepth(Level - 1) returns the node's direct parent. Only children of
                // the parameter setup node lead to that page; other nodes change only fonts and
                // selection.
                if (e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == this.objAlwaysView.LoadResString("DTM_PARAMETERSETUP"))
                    {
                        this.ShowParameterSetup();
                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new Font(Font, FontStyle.Bold);
                        radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1);
                    }
                }
                radTreeView1.InvalidateLayout();
            }
            catch (System.NullReferenceException exception)
            {
                CloseOnError(exception);
            }
        }

        /// <summary>
        /// Selects default node and changes its appearance.
        /// </summary>
        /// <param name="strCtrlName"></param>
        private void SelectNode(string strCtrlName)
        {
            // Searches only the direct children of the first root node. A key with no matching
            // child leaves the selection and fonts unchanged.
            foreach (RadTreeNode node in radTreeView1.Nodes[0].Nodes)
            {
                if (node.Text == this.objAlwaysView.LoadResString(strCtrlName))
                {
                    // The old node's bold is removed before the new node is bolded, so at most one
                    // child shows bold at a time.
                    radLastSelectedNode.Font = new Font(Font, FontStyle.Regular);
                    node.Font = new Font(Font, FontStyle.Bold);
                    radLastSelectedNode = node;
                    node.Selected = true;
                    radTreeView1.InvalidateLayout();
                    break;
                }
            }

        }

        /// <summary>
        /// Event handler for Mapping Button
        /// Overview screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMapping_Click(object sender, EventArgs e)
        {
            // The three overview buttons all open the same page, the parameter setup, and mark its
            // tree node.
            this.ShowParameterSetup();
            SelectNode("DTM_PARAMETERSETUP");
        }

        /// <summary>
        ///  Event handler for Mapping Button
        /// Overview screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCurrOutput_Click(object sender, EventArgs e)
        {
            this.ShowParameterSetup();
            SelectNode("DTM_PARAMETERSETUP");
        }

        /// <summary>
        ///  Event handler for Mapping Button
        /// Overview screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLimits_Click(object sender, EventArgs e)
        {
            this.ShowParameterSetup();
            SelectNode("DTM_PARAMETERSETUP");
        }

        /// <summary>
        /// Loads the Parametersetup control.
        /// </summary>
        private void ShowParameterSetup()
        {
            // Sets strControlName before any other step, because focus, help id and label refresh
            // all read it to tell which page is showing.
            this.strControlName = this.objAlwaysView.LoadResString("DTM_PARAMETERSETUP");
            this.parameter_Setup1.RefreshStrings(this.objAlwaysView);
            // parameter_Setup1 sits inside panelMain. Sending panelOverview back is what uncovers
            // panelMain, since the two panels overlap exactly.
            this.parameter_Setup1.BringToFront();
            this.panelOverview.SendToBack();
            this.parameter_Setup1.Focus();
            // Label is root text + separator + page text + state suffix. For example, resource
            // texts "P", " / ", "S" with suffix " - On" give "P / S - On".
            this.dtglblWindowName.Text = this.objAlwaysView.LoadResString("DTM_PARAMETERIZE") + this.objAlwaysView.LoadResString("DTM_SEPERATOR") + this.objAlwaysView.LoadResString("DTM_PARAMETERSETUP") + this.strConnectState;

        }

        /// <summary>
        /// Loads the overview screen.
        /// </summary>
        private void ShowOverview()
        {
            // Labels are refreshed before the overview is shown, so a language change since the
            // last visit shows up.
            RefreshStrings();

            this.strControlName = this.objAlwaysView.LoadResString("DTM_OVERVIEW");
            this.panelOverview.BringToFront();
            this.panelMain.SendToBack();
            this.panelOverview.Focus();
            this.dtglblWindowName.Text = this.objAlwaysView.LoadResString("DTM_PARAMETERIZE") + this.objAlwaysView.LoadResString("DTM_SEPERATOR") + this.objAlwaysView.LoadResString("DTM_OVERVIEW") + this.strConnectState;
        }
        #endregion

        #region DTMOverview Mouse Event_Handler

        /// <summary>
        /// Event handler for Mapping Button
        /// Overview screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMapping_MouseHover(object sender, System.EventArgs e)
        {
            // Index 1 in the button's image list is the hover image and index 0 the normal one,
            // following the key order set in the designer.
            this.btnMapping.ImageIndex = 1;
        }

        /// <summary>
        /// Event handler for Mapping Button
        /// Overview screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMapping_MouseLeave(object sender, System.EventArgs e)
        {
            this.btnMapping.ImageIndex = 0;
        }

        /// <summary>
        /// Event handler for Overview button 
        /// Overview screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLimits_MouseHover(object sender, System.EventArgs e)
        {
            this.btnLimits.ImageIndex = 1;
        }

        /// <summary>
        /// Event handler for Overview
        /// Overview screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLimits_MouseLeave(object sender, System.EventArgs e)
        {
            this.btnLimits.ImageIndex = 0;
        }

        /// <summary>
        /// Event handler for current Output button 
        /// Overview screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCurrentOutput_MouseHover(object sender, System.EventArgs e)
        {
            this.btnCurrentOutput.ImageIndex = 1;
        }

        /// <summary>
        /// Event handler for Current Output button 
        /// Overview screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCurrentOutput_MouseLeave(object sender, System.EventArgs e)
        {
            this.btnCurrentOutput.ImageIndex = 0;
        }

        #endregion

        #region Error Handlers

        /// <summary>
        /// Shows the Error message in the DMT and then unregisters appletItems.
        /// </summary>
        /// <param name="ex"></param>
        private void CloseOnError(System.NullReferenceException ex, string messageID)
        {
            // Variant with a caller-chosen message id. Unlike the overload below, it calls the
            // cancel path even when objSvItems is null.
            if (this.objDlg != null)
                this.objDlg.DTGErrorMsg(this.objAlwaysView.LoadResString("DTM_PARAMETERIZE"), SeverityLevel.DTGALARM, this.objAlwaysView.LoadResString(messageID));
            this.dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            this.objDTGDebuggerHelper.DTGTraceMessage(this.strComponentName, Severity.Error, ex.Message + ex.StackTrace);
        }

        /// <summary>
        /// Shows the Error message in the DMT and then Closes the DTM.
        /// </summary>
        /// <param name="ex"></param>
        private void CloseOnError(System.NullReferenceException ex)
        {
            // Shows the fatal-error message, closes through the cancel path when possible, and
            // traces the exception with its stack.
            if (this.objDlg != null)
                this.objDlg.DTGErrorMsg(this.objAlwaysView.LoadResString("DTM_PARAMETERIZE"), SeverityLevel.DTGALARM, this.objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            // Before SetAppletItemManagRef there is nothing to discard or close.
            if (this.objSvItems != null)
                this.dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            this.objDTGDebuggerHelper.DTGTraceMessage(this.strComponentName, Severity.Error, ex.Message + ex.StackTrace);
        }
        #endregion

        #region Developer Defined Methods

        /// <summary>
        /// Refreshes all strings with Resource strings based on the loaded language.
        /// </summary>
        private void RefreshStrings()
        {
            // Each label takes the text of its designer resource key, so a second call, after a
            // language change, translates again.
            this.btnCurrentOutput.Text = this.objAlwaysView.LoadResString("DTM_CURRENT_OUTPUT");
            this.btnLimits.Text = this.objAlwaysView.LoadResString("DTM_LIMIT");
            this.btnMapping.Text = this.objAlwaysView.LoadResString("DTM_MAPPING");
            this.lblElecTemp.Text = this.objAlwaysView.LoadResString("DTM_ELECTEMP");
            this.lblHart.Text = this.objAlwaysView.LoadResString("DTM_HART");
            this.lblIout.Text = this.objAlwaysView.LoadResString("DTM_IOUT");
            this.lblMeanValue.Text = this.objAlwaysView.LoadResString("DTM_BEREICH");
            this.lblS1Elec.Text = this.objAlwaysView.LoadResString("DTM_S1_ELEC");
            this.lblS1S2.Text = this.objAlwaysView.LoadResString("DTM_VC_CALCULATED");
            this.lblS2Elec.Text = this.objAlwaysView.LoadResString("DTM_S2_ELEC");
            this.lblSensor1.Text = this.objAlwaysView.LoadResString("DTM_SENSOR1");
            this.lblSensor2.Text = this.objAlwaysView.LoadResString("DTM_SENSOR2");
            // The mean-value label is hidden by default and shown only when the current culture's
            // LCID equals the German LCID, so it requires objCurrentCulture to be set.
            this.lblMeanValue.Visible = false;
            if (this.objCurrentCulture.LCID.Equals(GlobalConstants.LCIDGerman))
                this.lblMeanValue.Visible = true;
        }

        /// <summary>
        /// Brings the Context sensitive help.
        /// </summary>
        private void ShowHelp()
        {
            // An empty help file name is only logged. Otherwise the installation root and file
            // name are joined by plain concatenation, so the root must end with a separator for
            // File.Exists to match.
            string strHelpFilename = objSvItems.FetchHelpFileName();

            if (strHelpFilename.Length == 0)
            {
                DebugTrace.LogError(strComponentName, "No Help file specified");
            }
            else
            {
                string strFilePath = objDlg.GetInstallationRoot + strHelpFilename;
                if (!File.Exists(strFilePath))
                {
                    DebugTrace.LogError(strComponentName, "Help File " + strHelpFilename + " Doesn't Exist");
                }
                else
                    objHelp.ShowHelp(this, Convert.ToInt32(this.objAlwaysView.GetCountryCode), strHelpFilename);
            }
        }

        /// <summary>
        /// F1 path: unlike ShowHelp, it passes the file name without checking that it is empty or
        /// that the file exists.
        /// </summary>
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            string strHelpFilename = objSvItems.FetchHelpFileName();
            objHelp.ShowHelp(this, Convert.ToInt32(this.objAlwaysView.GetCountryCode), strHelpFilename);
        }

        /// <summary>
        /// Creates the Navigation tree
        /// </summary> 
        private void MakeTree()
        {
            // The helper fills the tree by reference. The navigation button stays disabled unless
            // the first root has children.
            DTMHelper.MakeTree(ref this.radTreeView1, "Parameterize");

            this.dtgHeaderBar1.EnableNavigationButton = false;
            if (this.radTreeView1.Nodes.Count == 0)
                return;
            // With children, the root is bolded, the first child selected, the pane expanded and
            // all nodes opened. Without children the pane stays collapsed.
            if (this.radTreeView1.Nodes[0].Nodes.Count > 0)
            {
                this.radTreeView1.Nodes[0].Font = new Font(Font, FontStyle.Bold);
                this.radTreeView1.Nodes[0].Nodes[0].Selected = true;
                this.dtgHeaderBar1.EnableNavigationButton = true;
                this.dtgHeaderBar1.CheckIdentificationButton = false;
                this.splitContainer1.Panel1Collapsed = false;

                this.radTreeView1.ExpandAll();
            }

            //This has to be done as it sets the default Control.
            this.SelectNode("DTM_OVERVIEW");
            this.radTreeView1.Nodes[0].Text = this.objAlwaysView.LoadResString("DTM_PARAMETERIZE");
            
            this.RefreshStrings();
        }

        /// <summary>
        /// Registering the Events Subscribing to the Framework Event Broadcaster
        /// </summary>
        private void RegisterEvent()
        {

            // Removing each handler before adding it keeps one subscription per event even if this
            // runs twice, since removing a handler that was never added does nothing.
            this.objAlwaysView.OnCultureChanged -= this.objAlwaysView_OnCultureChanged;

            this.objAlwaysView.OnSimlnOff -= this.objAlwaysView_OnSimlnOff;

            this.objAlwaysView.OnSimlnRead -= this.objAlwaysView_OnSimlnRead;

            this.objAlwaysView.OnCultureChanged += this.objAlwaysView_OnCultureChanged;
            this.objAlwaysView.OnSimlnOff += this.objAlwaysView_OnSimlnOff;
            this.objAlwaysView.OnSimlnRead += this.objAlwaysView_OnSimlnRead;

        }
        #endregion Developer Defined Methods

        #region Implementation of IView

        /// <summary>
        /// Destroys the display (view-internaly)
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Destroy()
        {
            // Only the item wrapper is disposed here; the field keeps its reference, and Cleanup
            // releases it later.
            if (this.objSvItems != null) this.objSvItems.Dispose();
            return ViewResult.NoError;
        }

        /// <summary>
        /// Hide
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Hide()
        {
            return ViewResult.NoError;
        }

        /// <summary>
        /// Gets an update Notification from FDT(APPLDGW) if any appletitem has been changed
        /// </summary>
        /// <param name="lAppletItemHandle">int</param>
        /// <param name="bShadowValue">bool</param>
        /// <param name="lStateInfo">int</param>
        /// <param name="lUserlong">int</param>
        /// <returns>ViewResult</returns>
        ViewResult IView.NotifyChanged(Int32 lAppletItemHandle, bool bShadowValue, Int32 lStateInfo, Int32 lUserlong)
        {
            try
            {
                // Handles that do not belong to a registered item are ignored.
                DTGSVItem objDTGSVItem = this.objSvItems.GetItemByHandle(lAppletItemHandle);
                if (objDTGSVItem == null) return ViewResult.NoError;

                object objValue = this.objSvItems.GetItemCurrentValue(objDTGSVItem);
                if (objDTGSVItem.ItemName == "&&private&&Connect")
                {
                    // The connect value arrives as text and is converted through Int16 to
                    // ConnectState.
                    this.connectState = (ConnectState)Convert.ToInt16(this.objSvItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture.NumberFormat);//#define FDT_CONNECT	"&&private&&Connect"

                    // Connected recomputes access and sets the suffix from the data source. Any
                    // other state disables device buttons, marks the view offline and switches the
                    // source to the database.
                    if (this.connectState == ConnectState.Connected)
                    {
                        this.CheckAccess();

                        if (this.blnDevice)
                            this.strConnectState = " - " + objAlwaysView.LoadResString("DTM_ONLINE");
                        else
                            this.strConnectState = " - " + objAlwaysView.LoadResString("DTM_OFFLINE");
                        if (this.InvokeRequired)
                        {
                            MethodInvoker runOnUIThread = new MethodInvoker(() => { this.SetWindowLabel(); });
                            this.BeginInvoke(runOnUIThread);
                        }
                        else
                        {
                            this.SetWindowLabel();
                        }
                    }
                    else
                    {
                        this.dtgHeaderBar1.EnableToDeviceButton = false;
                        this.dtgHeaderBar1.EnableFromDeviceButton = false;
                        this.dtgHeaderBar1.EnableButtonDevice = false;
                        this.strConnectState = " - " + this.objAlwaysView.LoadResString("DTM_OFFLINE");
                        this.objSvItems.PutItemValue("&&private&&CurrentSource", DataSource.DB);
                    }
                    // Like the update above, this one is marshalled to the UI thread.
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(this.SetWindowLabel));
                    else
                        this.SetWindowLabel();
                    // The Connect item is fully handled above, so the switch below is skipped.
                    return ViewResult.NoError;
                }

                switch (objDTGSVItem.ItemName)
                {
                    case "&&private&&CurrentSource":
                        // The only place dblDataSet is assigned. Device sets the device check mark
                        // and online suffix; any other value is treated as database and offline.
                        dblDataSet = Convert.ToDouble(objValue, objCurrentCulture);
                        if (dblDataSet == (int)DataSource.Device)
                        {
                            this.dtgHeaderBar1.CheckDevice = true;
                            this.dtgHeaderBar1.CheckDataBase = false;
                            this.blnDevice = true;
                        }
                        else
                        {
                            this.dtgHeaderBar1.CheckDevice = false;
                            this.dtgHeaderBar1.CheckDataBase = true;
                            this.blnDevice = false;
                        }

                        if (this.blnDevice)
                            this.strConnectState = " - " + objAlwaysView.LoadResString("DTM_ONLINE");
                        else
                            this.strConnectState = " - " + objAlwaysView.LoadResString("DTM_OFFLINE");
                        if (this.InvokeRequired)
                        {
                            MethodInvoker runOnUIThread = new MethodInvoker(() => { this.SetWindowLabel(); });
                            this.BeginInvoke(runOnUIThread);
                        }
                        else
                        {
                            this.SetWindowLabel();
                        }

                        break;
                    // Both release items share one body through the empty case label. A true value
                    // closes the view without the save prompt.
                    case "&&private&&PreparetoReleaseComm":
                        //#define FDT_PRIVATE_RELEASECOM_TO_DTM	"&&private&&PreparetoReleaseComm"
                    case "&&private&&PreparetoRelease":
                        // #define FDT_PRIVATE_RELEASE_TO_DTM	"&&private&&PreparetoRelease"
                        bool blnPrepareToRelease = Convert.ToBoolean(objValue, objCurrentCulture.NumberFormat);
                        if (blnPrepareToRelease)
                        {
                            this.blnDontSave = true;
                            this.objSvItems.CloseActivex(this.strInvokeID);
                        }
                        break;

                    case "&&private_Fdt&&Locked":
                        // A lock change immediately reapplies CheckAccess, hiding or restoring the
                        // editing buttons.
                        this.blnFdtLocked = Convert.ToBoolean(objValue, objCurrentCulture.NumberFormat);
                        this.CheckAccess(); //will do the needfull
                        break;
                }//end of switch

            }
            catch (Exception EX)
            {
                this.objDTGDebuggerHelper.DTGTraceMessage(this.strComponentName, Severity.Error, EX.Message + EX.StackTrace);
            }
            return ViewResult.NoError;
        }

        private void SetWindowLabel()
        {
            // Rebuilds the label for whichever page strControlName names and refreshes that page's
            // strings. A name matching neither page changes nothing.
            if (this.strControlName == this.objAlwaysView.LoadResString("DTM_OVERVIEW"))
            {
                this.dtglblWindowName.Text = this.objAlwaysView.LoadResString("DTM_PARAMETERIZE") + this.objAlwaysView.LoadResString("DTM_SEPERATOR") + this.objAlwaysView.LoadResString("DTM_OVERVIEW") + this.strConnectState;
                this.RefreshStrings();
            }
            else if (this.strControlName == this.objAlwaysView.LoadResString("DTM_PARAMETERSETUP"))
            {
                this.dtglblWindowName.Text = this.objAlwaysView.LoadResString("DTM_PARAMETERIZE") + this.objAlwaysView.LoadResString("DTM_SEPERATOR") + this.objAlwaysView.LoadResString("DTM_PARAMETERSETUP") + this.strConnectState;
                this.parameter_Setup1.RefreshStrings(this.objAlwaysView);
            }
        }


        /// <summary>
        /// called when the view is created. DTM uses the reference to the AppletItemManager to read and write AppletItems, register notifications...
        /// </summary>
        /// <param name="lViewHandle">int</param>
        /// <param name="clsAppletItemManager">AppletItemManager</param>
        /// <returns>ViewResult</returns>
        ViewResult IView.SetAppletItemManagRef(Int32 lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                GeneralCodes result;
                // Order matters: the wrapper and culture must exist before anything else, and the
                // culture reads objAlwaysView, which Init sets earlier.
                objAppletItemManager = clsAppletItemManager;

                objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                objCurrentCulture = new CultureInfo(this.objAlwaysView.GetCountryCode);
                dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
                objDlg = Dlg.GetInstance;
                // Failing to register the FDT items is the only fatal failure here. Failed private
                // item registrations below are only logged.
                if (!objSvItems.RegisterFDTItems())
                {
                    return ViewResult.FatalError;
                }


                if (this.objSvItems.Register(DataTypeId.ucs_types_text_long, "&&private&&CurrentSource", false, DTGSVItemType.PRIVATE) == null)
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item PRIV_APPLETITEM_CURRENTSOURCE");
                if (this.objSvItems.Register(DataTypeId.ucs_types_text_long, "&&private&&Connect", false, DTGSVItemType.PRIVATE) == null)
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item connect");

                if (this.objSvItems.Register(DataTypeId.ucs_types_boolean, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.PRIVATE) == null)
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM");

                if (this.objSvItems.Register(DataTypeId.ucs_types_boolean, "&&private&&PreparetoRelease", false, DTGSVItemType.PRIVATE) == null)
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE");

                if (this.objSvItems.Register(DataTypeId.ucs_types_boolean, "&&private_Fdt&&Locked", false, DTGSVItemType.PRIVATE) == null)
                    DebugTrace.LogError(this.strComponentName, "Failed to Register the Private Applet Item FDT LOCKED");


                // PRIMARY_FIXED_CURRENT is registered without a shadow value and PRIMARY_CURR with
                // one, matching how PutInSimulationMode and OnSimlnRead read them.
                if (this.objSvItems.Register(DataTypeId.ucs_types_integer, "PRIMARY_FIXED_CURRENT", false, DTGSVItemType.PRIVATE) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register SVD Object PRIMARY_FIXED_CURRENT with shadow value false");
                }

                if (this.objSvItems.Register(DataTypeId.ucs_types_integer, "PRIMARY_CURR", true, DTGSVItemType.PRIVATE) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register SVD Object PRIMARY_CURR with shadow value true");
                }

                if (this.objSvItems.Register(DataTypeId.ucs_types_boolean, "&&private&&DatasetEqualsDevice", false, DTGSVItemType.PRIVATE) == null)
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item PAModulesDefault");
                if (this.objSvItems.Register(DataTypeId.ucs_types_boolean, "&&private_FDT&&modifiedInDevice", false, DTGSVItemType.PRIVATE) == null)
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item PAModulesDefault");

                //Code segment that uses reference of AppletItemManager to Read and write values to AppletItems.

                result = objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId", false, lViewHandle, ref this.intFDTInvokeIdHdl, 0, 0);

                if (result != GeneralCodes.NOERROR)
                    objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.DTGCRITICAL, "Registering appletitems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");

                result = objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname", false, lViewHandle, ref this.intFDTActiveXViewNameHdl, 0, 0);

                if (result != GeneralCodes.NOERROR)
                    objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.DTGCRITICAL, "Registering appletitems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");

                result = objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation", false, lViewHandle, ref this.intFDTOperationHdl, 0, 0);

                //objAppletItemManager.fncRegisterViewAtAppletItem() assigned value to each of the variablesthat are used to hold handle of 3 appletitems
                //for the exchange protocol. So the following code will unregister the inernal message exchange mechnism.

                result = (DRAVEVIO.DTM500.Library.GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTInvokeIdHdl, false);

                if (result != GeneralCodes.NOERROR)
                    this.objDlg.DTGErrorMsg(strComponentName, SeverityLevel.DTGCRITICAL, "Unregister AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");

                result = (DRAVEVIO.DTM500.Library.GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTActiveXViewNameHdl, false);

                if (result != GeneralCodes.NOERROR)
                    this.objDlg.DTGErrorMsg(strComponentName, SeverityLevel.DTGCRITICAL, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");

                result = (DRAVEVIO.DTM500.Library.GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTOperationHdl, false);
                if (result != GeneralCodes.NOERROR)
                    this.objDlg.DTGErrorMsg(strComponentName, SeverityLevel.DTGCRITICAL, "Unregister AppletItems inside ActiveX &&private_FDT&&FDT_Operation FAILED");

                // BeginInvoke followed by EndInvoke waits for the UI thread, so CheckAccess has
                // finished before event registration begins.
                if (this.InvokeRequired)
                {
                    MethodInvoker runOnUIThread = new MethodInvoker(() => { this.CheckAccess(); });
                    IAsyncResult asyncResult = this.BeginInvoke(runOnUIThread);
                    this.EndInvoke(asyncResult);
                }
                else
                {
                    this.CheckAccess();
                }

                if (this.InvokeRequired)
                {
                    MethodInvoker runOnUIThread = new MethodInvoker(() => { this.RegisterEvent(); });
                    IAsyncResult asyncResult2 = this.BeginInvoke(runOnUIThread);
                    this.EndInvoke(asyncResult2);
                }
                else
                {
                    this.RegisterEvent();
                }
                return ViewResult.NoError;
            }
            catch (System.NullReferenceException exception)
            {
                this.CloseOnError(exception);
                return ViewResult.FatalError;
            }
        }
        /// <summary>
        /// Shows or hides the drift monitoring node of the navigation tree
        /// </summary>
        /// <param name="show"> if true than make the tree node visible else </param>
        void ShowHideDriftTreeNode(bool show)
        {
            // Only the first root node is searched. The first child named as sensor configuration
            // has its drift-monitoring children shown or hidden, and the search stops there.
            if (this.radTreeView1 == null || this.radTreeView1.Nodes[0] == null || this.radTreeView1.Nodes[0].Nodes == null)
            {
                return;
            }
            foreach (RadTreeNode node in this.radTreeView1.Nodes[0].Nodes)
            {
                if (node.Text.Equals(this.objAlwaysView.LoadResString("DTM_SENSORCONFIG")))
                {
                    foreach (RadTreeNode sensorNodes in node.Nodes)
                    {
                        if (sensorNodes.Text.Equals(this.objAlwaysView.LoadResString("DTM_DRIFT_MONITORING")))
                        {
                            sensorNodes.Visible = show;
                        }
                    }
                    this.radTreeView1.InvalidateLayout();
                    break;
                }
            }
        }

        /// <summary>
        /// Handles the OnCultureChanged event.
        /// </summary>
        void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
        {
            // The culture is replaced first, so the refresh shows the labels of the new one.
            this.objCurrentCulture = new CultureInfo(e.CountryCode());
            this.RefreshStrings();
            this.SetWindowLabel();
        }

        /// <summary>
        /// Shows the form
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Show()
        {

            // No work on show or hide; page visibility is handled by z-order inside the control.
            return ViewResult.NoError;
        }
        #endregion

        /// <summary>
        /// Gives the setup control its own culture and registers it as a view. Cleanup unregisters
        /// it, and the overview page is then shown first.
        /// </summary>
        private void InitControls()
        {
            this.parameter_Setup1.objCurrentCulture = new System.Globalization.CultureInfo(this.objAlwaysView.GetCountryCode);
            this.objAppletItemManager.fncRegisterView(this.parameter_Setup1);
            this.ShowOverview();
        }

        #region IResource Members

        /// <summary>
        /// Before objAlwaysView exists, the resource id itself is returned as the text.
        /// </summary>
        string DRAVEVIO.DTM500.Library.IResource.GetTextFromResource(string ResourceId)
        {
            if (this.objAlwaysView != null)
                return objAlwaysView.GetTextFromResource(ResourceId);
            else
                return ResourceId;
        }
        /// <summary>
        /// Only true acts: the menu strip is cleared, the status bar hidden, only the toolbar shown
        /// and the help and print buttons removed. False leaves the layout as it is.
        /// </summary>
        bool DRAVEVIO.DTM500.Library.IResource.IsLaunchedfromMDI
        {
            set
            {
                if (value)
                {
                    this.dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    this.dtgHeaderBar1.EnableIdentificationButton = false;
                    this.dtgStatusBar1.Visible = false;
                    this.dtgHeaderBar1.ShowOnlyToolBar = true;
                    this.dtgHeaderBar1.CheckNavigationButton = true;
                    this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    this.dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                }
            }

        }


        void DRAVEVIO.DTM500.Library.IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Audit-trail entries are forwarded only while the FDT manager reference is held;
            // after Cleanup they are dropped.
            if (this.objFDTManagerRef != null)
                this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }

        void DRAVEVIO.DTM500.Library.IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }


        System.Drawing.Icon DRAVEVIO.DTM500.Library.IResource.GetIconFromResource(string ResourceId)
        {
            // Returns null when no always-view is present, so callers must allow for a missing
            // icon or image.
            if (this.objAlwaysView != null)
                return objAlwaysView.GetIconFromResource(ResourceId);
            else
                return null;
        }
        System.Drawing.Image DRAVEVIO.DTM500.Library.IResource.GetImageFromResource(string ResourceId)
        {
            if (this.objAlwaysView != null)
                return objAlwaysView.GetImageFromResource(ResourceId);
            else
                return null;
        }

        void DRAVEVIO.DTM500.Library.IResource.IsLaunchedFromEasySetUp()
        {

        }

        void DRAVEVIO.DTM500.Library.IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }


        #endregion


        #region Implementation of IDtmActiveXControl

        /// <summary>
        /// Initialization of the dtm
        /// </summary>
        /// <param name="invokeId">string</param>
        /// <param name="functionCall">string</param>
        /// <param name="dtm">IDtm</param>
        /// <returns>bool</returns>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // Sequence: fetch the always-view, register this view, fetch the applet item manager,
            // start the form, then build the pages and tree on the UI thread. Any failed step
            // returns false.
            try
            {

                if (dtm == null)
                {
                    return false;
                }
                // If dtm does not implement IFDTManagerCallback, the cast yields null and the next
                // line throws. The NullReferenceException handler then traces it and returns
                // false.
                this.objFDTManagerRef = dtm as IFDTManagerCallback;
                bool blnRegistered = false;
                IDTMStartAlwaysCallback objDTMStartAlways = this.objFDTManagerRef.FetchStartAlwaysView();
                this.objAlwaysView = (IAlwaysView) objDTMStartAlways;

                //Registering the Application with FDT
                this.objIView = this;
                blnRegistered = this.objFDTManagerRef.InvokeSVAppletRegisterView(ref this.objIView, invokeId, functionCall);
                if (blnRegistered == false)
                {
                    DebugTrace.LogError(this.strComponentName, "Retruning Since not Registered");
                    return false;
                }

                this.parameter_Setup1.Dock = DockStyle.Fill;
                this.objAppletItemManager = this.objFDTManagerRef.FetchAppletItemmanager();

                GeneralCodes fncResult = this.objAppletItemManager.fncStartFormbyRef(ref this.objIView, "RENSATO.Parameterize");
                if (fncResult != GeneralCodes.NOERROR)
                    return false;

                // The invoke id is stored only after the form started, and every close request
                // later passes it.
                this.strInvokeID = invokeId;

                // Shared helper fields take the current references; objSvItems and objDlg are
                // copied as they stand at this point.
                DTMHelper.objAlwaysView = this.objAlwaysView;
                DTMHelper.objSvItems = this.objSvItems;
                DTMHelper.objDlg = objDlg;
                
                if (this.InvokeRequired)
                {
                    MethodInvoker runOnUIThread = new MethodInvoker(() => { this.InitControls(); });
                    IAsyncResult result = this.BeginInvoke(runOnUIThread);
                    this.EndInvoke(result);
                }
                else
                {
                    this.InitControls();
                }

                // Tree building waits for InitControls, because MakeTree's SelectNode and
                // RefreshStrings need the culture and the always-view set up.
                if (this.InvokeRequired)
                {
                    MethodInvoker runOnUIThread = new MethodInvoker(() => { this.MakeTree(); });
                    IAsyncResult result2 = this.BeginInvoke(runOnUIThread);
                    this.EndInvoke(result2);
                }
                else
                {
                    this.MakeTree();
                }
                    
                
                // The size is forced only when already on the UI thread; when called from another
                // thread, the designer size stays.
                if (!this.InvokeRequired)
                    this.Size = new Size(758, 644);

                return true;
            }
            catch(NullReferenceException ex)
            {
                DebugTrace.LogError(this.strComponentName, ex.Message  + "  "+ ex.StackTrace);
                this.CloseOnError(ex);
                return false;
            }
        }

        /// <summary>
        /// Removing the IDTM object from memory.
        /// </summary>
        /// <returns> bool</returns>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            // Example: a Service user closing with pending edits is not prompted, because only the
            // two technician levels reach SaveChanges. Cleanup runs either way and true is always
            // returned.
            bool isReadOnlyMode = (this.objAlwaysView.GetHARTReadOnlyMode == ReadOnlyMode.ReadOnly) ? true : false;
            if (!isReadOnlyMode && !this.blnDontSave && !this.blnFdtLocked)
            {
                if ((this.objAlwaysView.UserLevel == SV4USER.SV4USER_TECH_LEVEL_3 || this.objAlwaysView.UserLevel == SV4USER.SV4USER_TECH))
                {
                    if (objAlwaysView.HARTRevision == 7)
                        this.SaveChanges(Constants.Enum_Caller.X, "PARAMETERIZE_DOWNLOAD_HART7");
                    else
                        this.SaveChanges(Constants.Enum_Caller.X, "PARAMETERIZE_DOWNLOAD");
                }
            }
            this.Cleanup();

            return true;
        }


        #endregion



        #region IContextHelp Members

        int IContextHelp.ContextHelpID
        {
            get
            {
                // German LCID picks the German help ids. Within each language, any page other than
                // parameter setup, including an empty strControlName, maps to the overview id.
                if (this.objCurrentCulture.LCID.Equals(GlobalConstants.LCIDGerman))
                {
                    if (this.strControlName.Equals(this.objAlwaysView.LoadResString("DTM_PARAMETERSETUP")))
                    {
                        return Convert.ToInt32(HelpDefines_German.HELPID_PARAMETERSETUP, this.objCurrentCulture.NumberFormat);
                    }
                    else
                    {
                        return Convert.ToInt32(HelpDefines_German.HELPID_OVERVIEW, this.objCurrentCulture.NumberFormat);
                    }
                }
                else
                {
                    if (this.strControlName.Equals(this.objAlwaysView.LoadResString("DTM_PARAMETERSETUP")))
                    {
                        return Convert.ToInt32(HelpIdDefine.HELPID_PARAMETERSETUP, this.objCurrentCulture.NumberFormat);
                    }
                    else
                    {
                        return Convert.ToInt32(HelpIdDefine.HELPID_OVERVIEW, this.objCurrentCulture.NumberFormat);
                    }
                }
            }
        }

        #endregion
    }
}
