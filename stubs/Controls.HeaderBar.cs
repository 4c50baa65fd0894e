// Stands in for the DTM framework library's header bar of the views: a menu strip, a tool
// strip and an identification strip, as plain WinForms controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// Header bar: menu (File/View/Help), tool bar and identification strip (tag, descriptor,
    /// device), shown in one of the modes set by the Show* properties.
    /// </summary>
    public class DTGHeaderBar : ItemBoundControl
    {
        #region Declarations

        /// <summary>
        /// Which parts are shown.
        /// </summary>
        private enum HeaderMode
        {
            All,
            MenuAndTool,
            MenuAndIdent,
            OnlyMenu,
            OnlyTool
        }

        private const int IDENT_HEIGHT = 40;

        private HeaderMode enmMode = HeaderMode.All;
        private readonly MenuStrip objMenuStrip = new MenuStrip();
        private readonly ToolStrip objToolStrip = new ToolStrip();
        private readonly TableLayoutPanel objIdentPanel = new TableLayoutPanel();
        private readonly ToolTip objToolTip = new ToolTip();
        private readonly Dictionary<object, string> objToolTipIds = new Dictionary<object, string>();

        private readonly ToolStripMenuItem objNewItem = new ToolStripMenuItem("New");
        private readonly ToolStripMenuItem objImpFileItem = new ToolStripMenuItem("Import from file...");
        private readonly ToolStripMenuItem objExpFileItem = new ToolStripMenuItem("Export to file...");
        private readonly ToolStripMenuItem objLoadDbItem = new ToolStripMenuItem("Load from database");
        private readonly ToolStripMenuItem objSaveDbItem = new ToolStripMenuItem("Save to database");
        private readonly ToolStripMenuItem objPrintItem = new ToolStripMenuItem("Print");
        private readonly ToolStripMenuItem objCloseItem = new ToolStripMenuItem("Close");
        private readonly ToolStripMenuItem objToolBarItem = new ToolStripMenuItem("Tool bar");
        private readonly ToolStripMenuItem objNavigationItem = new ToolStripMenuItem("Navigation");
        private readonly ToolStripMenuItem objIdentItem = new ToolStripMenuItem("Identification");
        private readonly ToolStripMenuItem objViewSettingItem = new ToolStripMenuItem("View settings");
        private readonly ToolStripMenuItem objUsItem = new ToolStripMenuItem("User settings");
        private readonly ToolStripMenuItem objUsCrtnAllItem = new ToolStripMenuItem("Use current settings for all");
        private readonly ToolStripMenuItem objUsDftItem = new ToolStripMenuItem("Use default settings");
        private readonly ToolStripMenuItem objHelpDtmItem = new ToolStripMenuItem("Help");
        private readonly ToolStripMenuItem objAboutItem = new ToolStripMenuItem("About");

        private readonly ToolStripButton btnNew = new ToolStripButton("New");
        private readonly ToolStripButton btnLoadDb = new ToolStripButton("Load");
        private readonly ToolStripButton btnSaveDb = new ToolStripButton("Save");
        private readonly ToolStripSeparator sepFirst = new ToolStripSeparator();
        private readonly ToolStripButton btnFromDevice = new ToolStripButton("From device");
        private readonly ToolStripButton btnToDevice = new ToolStripButton("To device");
        private readonly ToolStripSeparator sepSecond = new ToolStripSeparator();
        private readonly ToolStripButton btnDataBase = new ToolStripButton("Data set");
        private readonly ToolStripButton btnDevice = new ToolStripButton("Device");
        private readonly ToolStripButton btnObserve = new ToolStripButton("Observe");
        private readonly ToolStripButton btnTrend = new ToolStripButton("Trend");
        private readonly ToolStripButton btnDiagnosis = new ToolStripButton("Diagnosis");
        private readonly ToolStripButton btnSimulation = new ToolStripButton("Simulation");
        private readonly ToolStripButton btnCalibration = new ToolStripButton("Calibration");
        private readonly ToolStripButton btnAdjustSetValue = new ToolStripButton("Adjust");
        private readonly ToolStripButton btnDevReset = new ToolStripButton("Reset");
        private readonly ToolStripButton btnOptions = new ToolStripButton("Options");
        private readonly ToolStripButton btnNavigation = new ToolStripButton("Navigation");
        private readonly ToolStripButton btnIdentification = new ToolStripButton("Identification");
        private readonly ToolStripSeparator sepFourth = new ToolStripSeparator();
        private readonly ToolStripButton btnPrint = new ToolStripButton("Print");
        private readonly ToolStripButton btnHelp = new ToolStripButton("Help");

        private readonly Label lblTag = new Label();
        private readonly Label lblTagValue = new Label();
        private readonly Label lblDesc = new Label();
        private readonly Label lblDescValue = new Label();
        private readonly Label lblDevice = new Label();
        private readonly Label lblDeviceValue = new Label();

        #endregion

        #region Events

        /// <summary>Raised by the "from device" button.</summary>
        public event EventHandler FromDeviceClick;
        /// <summary>Raised by the "to device" button.</summary>
        public event EventHandler ToDeviceButtonClick;
        /// <summary>Raised by the data set (database) source button.</summary>
        public event EventHandler DataBaseButtonClick;
        /// <summary>Raised by the device source button.</summary>
        public event EventHandler DeviceButtonClick;
        /// <summary>Raised by the help button.</summary>
        public event EventHandler HelpButtonClick;
        /// <summary>Raised by the identification button (after its check toggled).</summary>
        public event EventHandler HideIdentificationClick;
        /// <summary>Raised by the navigation button (after its check toggled).</summary>
        public event EventHandler HideNavClick;
        /// <summary>Raised by the print button.</summary>
        public event EventHandler PrintButtonClick;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds menu, tool bar and identification strip.
        /// </summary>
        public DTGHeaderBar()
        {
            ToolStripMenuItem objFileMenu = new ToolStripMenuItem("File");
            objFileMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
                objNewItem, objImpFileItem, objExpFileItem, objLoadDbItem, objSaveDbItem,
                new ToolStripSeparator(), objPrintItem, new ToolStripSeparator(), objCloseItem
            });
            ToolStripMenuItem objViewMenu = new ToolStripMenuItem("View");
            objToolBarItem.CheckOnClick = true;
            objToolBarItem.Checked = true;
            objNavigationItem.CheckOnClick = true;
            objIdentItem.CheckOnClick = true;
            objViewMenu.DropDownItems.AddRange(new ToolStripItem[]
            {
                objToolBarItem, objNavigationItem, objIdentItem, new ToolStripSeparator(),
                objViewSettingItem, objUsItem, objUsCrtnAllItem, objUsDftItem
            });
            ToolStripMenuItem objHelpMenu = new ToolStripMenuItem("Help");
            objHelpMenu.DropDownItems.AddRange(new ToolStripItem[] { objHelpDtmItem, objAboutItem });
            objMenuStrip.Items.AddRange(new ToolStripItem[] { objFileMenu, objViewMenu, objHelpMenu });
            objMenuStrip.Dock = DockStyle.Top;

            btnNavigation.CheckOnClick = true;
            btnIdentification.CheckOnClick = true;
            objToolStrip.Items.AddRange(new ToolStripItem[]
            {
                btnNew, btnLoadDb, btnSaveDb, sepFirst, btnFromDevice, btnToDevice, sepSecond,
                btnDataBase, btnDevice, btnObserve, btnTrend, btnDiagnosis, btnSimulation,
                btnCalibration, btnAdjustSetValue, btnDevReset, btnOptions, btnNavigation,
                btnIdentification, sepFourth, btnPrint, btnHelp
            });
            objToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            objToolStrip.Dock = DockStyle.Top;
            btnFromDevice.Click += delegate(object sender, EventArgs e) { Raise(FromDeviceClick, e); };
            btnToDevice.Click += delegate(object sender, EventArgs e) { Raise(ToDeviceButtonClick, e); };
            btnDataBase.Click += delegate(object sender, EventArgs e) { Raise(DataBaseButtonClick, e); };
            btnDevice.Click += delegate(object sender, EventArgs e) { Raise(DeviceButtonClick, e); };
            btnHelp.Click += delegate(object sender, EventArgs e) { Raise(HelpButtonClick, e); };
            btnIdentification.Click += delegate(object sender, EventArgs e) { Raise(HideIdentificationClick, e); };
            btnNavigation.Click += delegate(object sender, EventArgs e) { Raise(HideNavClick, e); };
            btnPrint.Click += delegate(object sender, EventArgs e) { Raise(PrintButtonClick, e); };

            lblTag.Text = "Tag:";
            lblDesc.Text = "Descriptor:";
            lblDevice.Text = "Device:";
            objIdentPanel.ColumnCount = 6;
            objIdentPanel.RowCount = 1;
            foreach (Label objLabel in new Label[] { lblTag, lblTagValue, lblDesc, lblDescValue, lblDevice, lblDeviceValue })
            {
                objLabel.AutoSize = true;
                objLabel.Anchor = AnchorStyles.Left;
                objIdentPanel.Controls.Add(objLabel);
            }
            objIdentPanel.Height = IDENT_HEIGHT;
            objIdentPanel.Dock = DockStyle.Top;

            // Docking places the last added control first, so the menu ends up on top.
            Controls.Add(objIdentPanel);
            Controls.Add(objToolStrip);
            Controls.Add(objMenuStrip);
        }

        #endregion

        #region Menu, strip and button access

        /// <summary>The menu strip.</summary>
        public MenuStrip HeaderBarMenuStrip { get { return objMenuStrip; } }
        /// <summary>File/New.</summary>
        public ToolStripMenuItem NewToolStripMenuItem { get { return objNewItem; } }
        /// <summary>File/Import from file.</summary>
        public ToolStripMenuItem ImpFileToolStripMenuItem { get { return objImpFileItem; } }
        /// <summary>File/Export to file.</summary>
        public ToolStripMenuItem ExpFileToolStripMenuItem { get { return objExpFileItem; } }
        /// <summary>File/Load from database.</summary>
        public ToolStripMenuItem LoadFromDatabaseToolStripMenuItem { get { return objLoadDbItem; } }
        /// <summary>File/Save to database.</summary>
        public ToolStripMenuItem SaveToDatabaseToolStripMenuItem { get { return objSaveDbItem; } }
        /// <summary>File/Print.</summary>
        public ToolStripMenuItem PrintToolStripMenuItem { get { return objPrintItem; } }
        /// <summary>File/Close.</summary>
        public ToolStripMenuItem CloseToolStripMenuItem { get { return objCloseItem; } }
        /// <summary>View/Tool bar (check item, initially checked).</summary>
        public ToolStripMenuItem ToolBarToolStripMenuItem { get { return objToolBarItem; } }
        /// <summary>View/Navigation (check item).</summary>
        public ToolStripMenuItem NavigationToolStripMenuItem { get { return objNavigationItem; } }
        /// <summary>View/Identification (check item).</summary>
        public ToolStripMenuItem IdentficationToolStripMenuItem { get { return objIdentItem; } }
        /// <summary>View/View settings.</summary>
        public ToolStripMenuItem ViewSettingToolStripMenuItem { get { return objViewSettingItem; } }
        /// <summary>View/User settings.</summary>
        public ToolStripMenuItem UsToolStripMenuItem { get { return objUsItem; } }
        /// <summary>View/Use current settings for all.</summary>
        public ToolStripMenuItem UsCrtnStngAllToolStripMenuItem { get { return objUsCrtnAllItem; } }
        /// <summary>View/Use default settings.</summary>
        public ToolStripMenuItem UsDftStngToolStripMenuItem { get { return objUsDftItem; } }
        /// <summary>Help/Help.</summary>
        public ToolStripMenuItem HelpDTMToolStripMenuItem { get { return objHelpDtmItem; } }
        /// <summary>Help/About.</summary>
        public ToolStripMenuItem AboutToolStripMenuItem { get { return objAboutItem; } }
        /// <summary>Help button of the tool bar.</summary>
        public ToolStripButton HeaderBarToolStripHelpButton { get { return btnHelp; } }
        /// <summary>Print button of the tool bar.</summary>
        public ToolStripButton HeaderBarToolStripPrintButton { get { return btnPrint; } }
        /// <summary>Separator before print and help.</summary>
        public ToolStripSeparator HeaderBarToolStripSeparator4 { get { return sepFourth; } }

        #endregion

        #region Display modes

        /// <summary>Menu and tool bar without identification.</summary>
        public bool ShowMenuAndTool { get { return enmMode == HeaderMode.MenuAndTool; } set { SetMode(HeaderMode.MenuAndTool, value); } }
        /// <summary>Menu and identification without tool bar; false shows all parts.</summary>
        public bool ShowMenuAndIdent { get { return enmMode == HeaderMode.MenuAndIdent; } set { SetMode(HeaderMode.MenuAndIdent, value); } }
        /// <summary>Only the menu.</summary>
        public bool ShowOnlyMenuBar { get { return enmMode == HeaderMode.OnlyMenu; } set { SetMode(HeaderMode.OnlyMenu, value); } }
        /// <summary>Only the tool bar.</summary>
        public bool ShowOnlyToolBar { get { return enmMode == HeaderMode.OnlyTool; } set { SetMode(HeaderMode.OnlyTool, value); } }
        /// <summary>Whether the edit menus are enabled (kept only).</summary>
        public bool EnableEditMenus { get; set; }

        #endregion

        #region Check states

        /// <summary>Check of the "from device" button.</summary>
        public bool CheckFromDevice { get { return btnFromDevice.Checked; } set { btnFromDevice.Checked = value; } }
        /// <summary>Check of the "to device" button.</summary>
        public bool CheckToDevice { get { return btnToDevice.Checked; } set { btnToDevice.Checked = value; } }
        /// <summary>Check of the data set source button.</summary>
        public bool CheckDataBase { get { return btnDataBase.Checked; } set { btnDataBase.Checked = value; } }
        /// <summary>Check of the device source button.</summary>
        public bool CheckDevice { get { return btnDevice.Checked; } set { btnDevice.Checked = value; } }
        /// <summary>Check of the navigation button.</summary>
        public bool CheckNavigationButton { get { return btnNavigation.Checked; } set { btnNavigation.Checked = value; } }
        /// <summary>Check of the identification button.</summary>
        public bool CheckIdentificationButton { get { return btnIdentification.Checked; } set { btnIdentification.Checked = value; } }

        #endregion

        #region Enabled states

        /// <summary>Enables "new".</summary>
        public bool EnableButtonNew { get { return btnNew.Enabled; } set { btnNew.Enabled = value; } }
        /// <summary>Enables "load from database".</summary>
        public bool EnableButtonLoadFromDatabase { get { return btnLoadDb.Enabled; } set { btnLoadDb.Enabled = value; } }
        /// <summary>Enables "save to database".</summary>
        public bool EnableButtonSaveToDatabase { get { return btnSaveDb.Enabled; } set { btnSaveDb.Enabled = value; } }
        /// <summary>Enables the first separator.</summary>
        public bool EnableSepratorFirst { get { return sepFirst.Enabled; } set { sepFirst.Enabled = value; } }
        /// <summary>Enables "from device".</summary>
        public bool EnableFromDeviceButton { get { return btnFromDevice.Enabled; } set { btnFromDevice.Enabled = value; } }
        /// <summary>Enables "to device".</summary>
        public bool EnableToDeviceButton { get { return btnToDevice.Enabled; } set { btnToDevice.Enabled = value; } }
        /// <summary>Enables the second separator.</summary>
        public bool EnableSepratorSecond { get { return sepSecond.Enabled; } set { sepSecond.Enabled = value; } }
        /// <summary>Enables the data set source button.</summary>
        public bool EnableButtonDataBase { get { return btnDataBase.Enabled; } set { btnDataBase.Enabled = value; } }
        /// <summary>Enables the device source button.</summary>
        public bool EnableButtonDevice { get { return btnDevice.Enabled; } set { btnDevice.Enabled = value; } }
        /// <summary>Enables "observe".</summary>
        public bool EnableButtonObserve { get { return btnObserve.Enabled; } set { btnObserve.Enabled = value; } }
        /// <summary>Enables "trend".</summary>
        public bool EnableButtonTrend { get { return btnTrend.Enabled; } set { btnTrend.Enabled = value; } }
        /// <summary>Enables "diagnosis".</summary>
        public bool EnableButtonDiagnosis { get { return btnDiagnosis.Enabled; } set { btnDiagnosis.Enabled = value; } }
        /// <summary>Enables "simulation".</summary>
        public bool EnableButtonSimulation { get { return btnSimulation.Enabled; } set { btnSimulation.Enabled = value; } }
        /// <summary>Enables "calibration".</summary>
        public bool EnableButtonCalibration { get { return btnCalibration.Enabled; } set { btnCalibration.Enabled = value; } }
        /// <summary>Enables "adjust set value".</summary>
        public bool EnableButtonAdjustSetValue { get { return btnAdjustSetValue.Enabled; } set { btnAdjustSetValue.Enabled = value; } }
        /// <summary>Enables "device reset".</summary>
        public bool EnableButtonDevReset { get { return btnDevReset.Enabled; } set { btnDevReset.Enabled = value; } }
        /// <summary>Enables "options".</summary>
        public bool EnableButtonOptions { get { return btnOptions.Enabled; } set { btnOptions.Enabled = value; } }
        /// <summary>Enables the navigation button.</summary>
        public bool EnableNavigationButton { get { return btnNavigation.Enabled; } set { btnNavigation.Enabled = value; } }
        /// <summary>Enables the identification button.</summary>
        public bool EnableIdentificationButton { get { return btnIdentification.Enabled; } set { btnIdentification.Enabled = value; } }

        #endregion

        #region Visible states

        /// <summary>Shows "new".</summary>
        public bool VisibleButtonNew { get { return btnNew.Available; } set { btnNew.Available = value; } }
        /// <summary>Shows "load from database".</summary>
        public bool VisibleButtonLoadFromDatabase { get { return btnLoadDb.Available; } set { btnLoadDb.Available = value; } }
        /// <summary>Shows "save to database".</summary>
        public bool VisibleButtonSaveToDatabase { get { return btnSaveDb.Available; } set { btnSaveDb.Available = value; } }
        /// <summary>Shows the first separator.</summary>
        public bool VisibleSepratorFirst { get { return sepFirst.Available; } set { sepFirst.Available = value; } }
        /// <summary>Shows "from device".</summary>
        public bool VisibleButtonFromDevice { get { return btnFromDevice.Available; } set { btnFromDevice.Available = value; } }
        /// <summary>Shows "to device".</summary>
        public bool VisibleButtonToDevice { get { return btnToDevice.Available; } set { btnToDevice.Available = value; } }
        /// <summary>Shows the second separator.</summary>
        public bool VisibleSepratorSecond { get { return sepSecond.Available; } set { sepSecond.Available = value; } }
        /// <summary>Shows the data set source button.</summary>
        public bool VisibleButtonDataBase { get { return btnDataBase.Available; } set { btnDataBase.Available = value; } }
        /// <summary>Shows the device source button.</summary>
        public bool VisibleButtonDevice { get { return btnDevice.Available; } set { btnDevice.Available = value; } }
        /// <summary>Shows "observe".</summary>
        public bool VisibleButtonObserve { get { return btnObserve.Available; } set { btnObserve.Available = value; } }
        /// <summary>Shows "trend".</summary>
        public bool VisibleButtonTrend { get { return btnTrend.Available; } set { btnTrend.Available = value; } }
        /// <summary>Shows "diagnosis".</summary>
        public bool VisibleButtonDiagnosis { get { return btnDiagnosis.Available; } set { btnDiagnosis.Available = value; } }
        /// <summary>Shows "simulation".</summary>
        public bool VisibleButtonSimulation { get { return btnSimulation.Available; } set { btnSimulation.Available = value; } }
        /// <summary>Shows "calibration".</summary>
        public bool VisibleButtonCalibration { get { return btnCalibration.Available; } set { btnCalibration.Available = value; } }
        /// <summary>Shows "adjust set value".</summary>
        public bool VisibleButtonAdjustSetValue { get { return btnAdjustSetValue.Available; } set { btnAdjustSetValue.Available = value; } }
        /// <summary>Shows "device reset".</summary>
        public bool VisibleButtonDevReset { get { return btnDevReset.Available; } set { btnDevReset.Available = value; } }
        /// <summary>Shows "options".</summary>
        public bool VisibleButtonOptions { get { return btnOptions.Available; } set { btnOptions.Available = value; } }

        #endregion

        #region Tool tips (resource ids)

        /// <summary>Tool tip of "new".</summary>
        public string ToolTipNew { get { return btnNew.ToolTipText; } set { btnNew.ToolTipText = value; } }
        /// <summary>Tool tip of "load from database".</summary>
        public string ToolTipLoadFromDatabase { get { return btnLoadDb.ToolTipText; } set { btnLoadDb.ToolTipText = value; } }
        /// <summary>Tool tip of "save to database".</summary>
        public string ToolTipSaveToDatabase { get { return btnSaveDb.ToolTipText; } set { btnSaveDb.ToolTipText = value; } }
        /// <summary>Tool tip of "from device".</summary>
        public string ToolTipFromDevice { get { return btnFromDevice.ToolTipText; } set { btnFromDevice.ToolTipText = value; } }
        /// <summary>Tool tip of "to device".</summary>
        public string ToolTipToDevice { get { return btnToDevice.ToolTipText; } set { btnToDevice.ToolTipText = value; } }
        /// <summary>Tool tip of the data set source button.</summary>
        public string ToolTipTextDataBase { get { return btnDataBase.ToolTipText; } set { btnDataBase.ToolTipText = value; } }
        /// <summary>Tool tip of the device source button.</summary>
        public string ToolTipTextDeviceDataSet { get { return btnDevice.ToolTipText; } set { btnDevice.ToolTipText = value; } }
        /// <summary>Tool tip of "observe".</summary>
        public string ToolTipTextObserve { get { return btnObserve.ToolTipText; } set { btnObserve.ToolTipText = value; } }
        /// <summary>Tool tip of "trend".</summary>
        public string ToolTipTextTrend { get { return btnTrend.ToolTipText; } set { btnTrend.ToolTipText = value; } }
        /// <summary>Tool tip of "diagnosis".</summary>
        public string ToolTipTextDiagnosis { get { return btnDiagnosis.ToolTipText; } set { btnDiagnosis.ToolTipText = value; } }
        /// <summary>Tool tip of "simulation".</summary>
        public string ToolTipTextSimulation { get { return btnSimulation.ToolTipText; } set { btnSimulation.ToolTipText = value; } }
        /// <summary>Tool tip of "calibration".</summary>
        public string ToolTipTextCalibration { get { return btnCalibration.ToolTipText; } set { btnCalibration.ToolTipText = value; } }
        /// <summary>Tool tip of "adjust set value".</summary>
        public string ToolTipTextAdjustSetVal { get { return btnAdjustSetValue.ToolTipText; } set { btnAdjustSetValue.ToolTipText = value; } }
        /// <summary>Tool tip of "device reset".</summary>
        public string ToolTipTextDeviceReset { get { return btnDevReset.ToolTipText; } set { btnDevReset.ToolTipText = value; } }
        /// <summary>Tool tip of "options".</summary>
        public string ToolTipTextOptionButton { get { return btnOptions.ToolTipText; } set { btnOptions.ToolTipText = value; } }
        /// <summary>Tool tip of the navigation button.</summary>
        public string ToolTipHideNavigation { get { return btnNavigation.ToolTipText; } set { btnNavigation.ToolTipText = value; } }
        /// <summary>Tool tip of the identification button.</summary>
        public string ToolTipHideIdentification { get { return btnIdentification.ToolTipText; } set { btnIdentification.ToolTipText = value; } }
        /// <summary>Tool tip of the print button.</summary>
        public string ToolTipPrintButton { get { return btnPrint.ToolTipText; } set { btnPrint.ToolTipText = value; } }
        /// <summary>Tool tip of the help button.</summary>
        public string ToolTipHelpButton { get { return btnHelp.ToolTipText; } set { btnHelp.ToolTipText = value; } }
        /// <summary>Tool tip of the tag caption.</summary>
        public string ToolTipTextTag { get { return objToolTip.GetToolTip(lblTag); } set { objToolTip.SetToolTip(lblTag, value); } }
        /// <summary>Tool tip of the tag value.</summary>
        public string ToolTipTextTagValue { get { return objToolTip.GetToolTip(lblTagValue); } set { objToolTip.SetToolTip(lblTagValue, value); } }
        /// <summary>Tool tip of the descriptor caption.</summary>
        public string ToolTipTextDesc { get { return objToolTip.GetToolTip(lblDesc); } set { objToolTip.SetToolTip(lblDesc, value); } }
        /// <summary>Tool tip of the descriptor value.</summary>
        public string ToolTipTextDescValue { get { return objToolTip.GetToolTip(lblDescValue); } set { objToolTip.SetToolTip(lblDescValue, value); } }
        /// <summary>Tool tip of the device caption.</summary>
        public string ToolTipTextDevice { get { return objToolTip.GetToolTip(lblDevice); } set { objToolTip.SetToolTip(lblDevice, value); } }
        /// <summary>Tool tip of the device value.</summary>
        public string ToolTipTextDeviceValue { get { return objToolTip.GetToolTip(lblDeviceValue); } set { objToolTip.SetToolTip(lblDeviceValue, value); } }

        #endregion

        #region Methods

        /// <summary>
        /// Sets a display mode on, or back to all parts when one is set off (the views set
        /// ShowMenuAndIdent off to show tool bar and identification again).
        /// </summary>
        private void SetMode(HeaderMode mode, bool on)
        {
            if (on)
            {
                enmMode = mode;
            }
            else
            {
                enmMode = HeaderMode.All;
            }
            ShowParts();
        }

        /// <summary>
        /// Shows the parts of the display mode and fits the height to them.
        /// </summary>
        private void ShowParts()
        {
            bool blnMenu = enmMode != HeaderMode.OnlyTool;
            bool blnTool = enmMode == HeaderMode.All || enmMode == HeaderMode.MenuAndTool || enmMode == HeaderMode.OnlyTool;
            bool blnIdent = enmMode == HeaderMode.All || enmMode == HeaderMode.MenuAndIdent;
            objMenuStrip.Visible = blnMenu;
            objToolStrip.Visible = blnTool;
            objIdentPanel.Visible = blnIdent;
            if (IsHandleCreated)
            {
                Height = (blnMenu ? objMenuStrip.Height : 0) + (blnTool ? objToolStrip.Height : 0) + (blnIdent ? objIdentPanel.Height : 0);
            }
        }

        /// <summary>
        /// Fits the height once the control is shown (the designer sets its own size last).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowParts();
        }

        /// <summary>
        /// Raises one of the button events with this control as sender.
        /// </summary>
        private void Raise(EventHandler handler, EventArgs e)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region IItemBound

        /// <summary>
        /// Translates the tool tips (resource ids, kept from the first binding); the
        /// identification strip follows the tag, descriptor and device id of the DTM.
        /// </summary>
        private protected override void WatchItems(ItemContext context)
        {
            if (objToolTipIds.Count == 0)
            {
                foreach (ToolStripItem objItem in objToolStrip.Items)
                    objToolTipIds[objItem] = objItem.ToolTipText;
                foreach (Control objLabel in objIdentPanel.Controls)
                    objToolTipIds[objLabel] = objToolTip.GetToolTip(objLabel);
            }
            foreach (KeyValuePair<object, string> objPair in objToolTipIds)
            {
                if (objPair.Key is ToolStripItem)
                    ((ToolStripItem)objPair.Key).ToolTipText = context.Text(objPair.Value);
                else
                    objToolTip.SetToolTip((Control)objPair.Key, context.Text(objPair.Value));
            }
            foreach (string strItem in new string[] { "TAG", "DESCRIPTOR", "DEVICE_ID_DISPLAY" })
                lstWatches.Add(context.Watch(strItem, this, true, ((IItemBound)this).ShowValues));
        }

        /// <summary>
        /// Shows tag, descriptor and device id.
        /// </summary>
        private protected override void ShowItems()
        {
            lblTagValue.Text = Convert.ToString(objContext.Value("TAG"));
            lblDescValue.Text = Convert.ToString(objContext.Value("DESCRIPTOR"));
            lblDeviceValue.Text = Convert.ToString(objContext.Value("DEVICE_ID_DISPLAY"));
        }

        #endregion
    }
}
