namespace RENSATO
{
    partial class Calibration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DRAVEVIO.DTM500.Library.DTGHeaderBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.dtgButtonControl1 = new DRAVEVIO.DTM500.Library.DTGButtonControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtglblWindowName = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grpOutPutTrim = new System.Windows.Forms.GroupBox();
            this.btnTrim = new System.Windows.Forms.Button();
            this.pnlMeasuredValues = new System.Windows.Forms.Panel();
            this.lblMeasuredUnit = new System.Windows.Forms.Label();
            this.txtMeasuredValue = new System.Windows.Forms.TextBox();
            this.lblDeviceUnit = new System.Windows.Forms.Label();
            this.txtDeviceValue = new System.Windows.Forms.TextBox();
            this.lblMeasuredvalue = new System.Windows.Forms.Label();
            this.lblDeviceSetValue = new System.Windows.Forms.Label();
            this.lblEndPointUnit = new System.Windows.Forms.Label();
            this.lblStartPointUnit = new System.Windows.Forms.Label();
            this.txtEndPoint = new System.Windows.Forms.TextBox();
            this.txtStratPoint = new System.Windows.Forms.TextBox();
            this.lblProcessScale = new System.Windows.Forms.Label();
            this.cmbOutScale = new System.Windows.Forms.ComboBox();
            this.rdoFixedGain = new System.Windows.Forms.RadioButton();
            this.rdoFixedZero = new System.Windows.Forms.RadioButton();
            this.rdoCurrentOutput = new System.Windows.Forms.RadioButton();
            this.grpbxSensor1 = new System.Windows.Forms.GroupBox();
            this.txtLowTrim1Value = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.txtLowTrim1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.btnResetTrim1 = new System.Windows.Forms.Button();
            this.btnTrimLow1 = new System.Windows.Forms.Button();
            this.dtgStatusBar1 = new DRAVEVIO.DTM500.Library.DTGStatusBar();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpOutPutTrim.SuspendLayout();
            this.pnlMeasuredValues.SuspendLayout();
            this.grpbxSensor1.SuspendLayout();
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
            this.dtgHeaderBar1.TabIndex = 0;
            this.dtgHeaderBar1.ToolTipFromDevice = "DTM_Tooltip_FromDevicePartialPartial";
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
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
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
            this.dtgButtonControl1.Leave += new System.EventHandler(this.dtgButtonControl1_Leave);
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
            this.dtglblWindowName.Caption = "DTM_CALIBRATION";
            this.dtglblWindowName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtglblWindowName.LabelTextID = "";
            this.dtglblWindowName.Location = new System.Drawing.Point(14, 3);
            this.dtglblWindowName.Name = "dtglblWindowName";
            this.dtglblWindowName.ObjectNameLabel = "";
            this.dtglblWindowName.SetPrecision = 0;
            this.dtglblWindowName.Size = new System.Drawing.Size(151, 17);
            this.dtglblWindowName.TabIndex = 1;
            this.dtglblWindowName.Text = "DTM_CALIBRATION";
            this.dtglblWindowName.ToolTipTextID = "";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoScroll = true;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.grpOutPutTrim);
            this.panel3.Controls.Add(this.grpbxSensor1);
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 412);
            this.panel3.TabIndex = 0;
            // 
            // grpOutPutTrim
            // 
            this.grpOutPutTrim.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.grpOutPutTrim.Controls.Add(this.btnTrim);
            this.grpOutPutTrim.Controls.Add(this.pnlMeasuredValues);
            this.grpOutPutTrim.Controls.Add(this.lblEndPointUnit);
            this.grpOutPutTrim.Controls.Add(this.lblStartPointUnit);
            this.grpOutPutTrim.Controls.Add(this.txtEndPoint);
            this.grpOutPutTrim.Controls.Add(this.txtStratPoint);
            this.grpOutPutTrim.Controls.Add(this.lblProcessScale);
            this.grpOutPutTrim.Controls.Add(this.cmbOutScale);
            this.grpOutPutTrim.Controls.Add(this.rdoFixedGain);
            this.grpOutPutTrim.Controls.Add(this.rdoFixedZero);
            this.grpOutPutTrim.Controls.Add(this.rdoCurrentOutput);
            this.grpOutPutTrim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOutPutTrim.Location = new System.Drawing.Point(18, 102);
            this.grpOutPutTrim.Name = "grpOutPutTrim";
            this.grpOutPutTrim.Size = new System.Drawing.Size(526, 267);
            this.grpOutPutTrim.TabIndex = 1;
            this.grpOutPutTrim.TabStop = false;
            this.grpOutPutTrim.Text = "DTM_CALIB_OUTPUTTRIM";
            // 
            // btnTrim
            // 
            this.btnTrim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTrim.Location = new System.Drawing.Point(415, 228);
            this.btnTrim.Name = "btnTrim";
            this.btnTrim.Size = new System.Drawing.Size(100, 23);
            this.btnTrim.TabIndex = 8;
            this.btnTrim.Text = "BTN_TRIM";
            this.btnTrim.UseVisualStyleBackColor = true;
            this.btnTrim.Click += new System.EventHandler(this.btnTrim_Click);
            // 
            // pnlMeasuredValues
            // 
            this.pnlMeasuredValues.Controls.Add(this.lblMeasuredUnit);
            this.pnlMeasuredValues.Controls.Add(this.txtMeasuredValue);
            this.pnlMeasuredValues.Controls.Add(this.lblDeviceUnit);
            this.pnlMeasuredValues.Controls.Add(this.txtDeviceValue);
            this.pnlMeasuredValues.Controls.Add(this.lblMeasuredvalue);
            this.pnlMeasuredValues.Controls.Add(this.lblDeviceSetValue);
            this.pnlMeasuredValues.Location = new System.Drawing.Point(6, 145);
            this.pnlMeasuredValues.Name = "pnlMeasuredValues";
            this.pnlMeasuredValues.Size = new System.Drawing.Size(454, 77);
            this.pnlMeasuredValues.TabIndex = 0;
            this.pnlMeasuredValues.Visible = false;
            // 
            // lblMeasuredUnit
            // 
            this.lblMeasuredUnit.AutoSize = true;
            this.lblMeasuredUnit.Location = new System.Drawing.Point(358, 46);
            this.lblMeasuredUnit.Name = "lblMeasuredUnit";
            this.lblMeasuredUnit.Size = new System.Drawing.Size(85, 13);
            this.lblMeasuredUnit.TabIndex = 0;
            this.lblMeasuredUnit.Text = "DTM_UNIT_MA";
            // 
            // txtMeasuredValue
            // 
            this.txtMeasuredValue.Location = new System.Drawing.Point(173, 43);
            this.txtMeasuredValue.Name = "txtMeasuredValue";
            this.txtMeasuredValue.Size = new System.Drawing.Size(179, 20);
            this.txtMeasuredValue.TabIndex = 7;
            this.txtMeasuredValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDeviceUnit
            // 
            this.lblDeviceUnit.AutoSize = true;
            this.lblDeviceUnit.Location = new System.Drawing.Point(358, 9);
            this.lblDeviceUnit.Name = "lblDeviceUnit";
            this.lblDeviceUnit.Size = new System.Drawing.Size(85, 13);
            this.lblDeviceUnit.TabIndex = 0;
            this.lblDeviceUnit.Text = "DTM_UNIT_MA";
            // 
            // txtDeviceValue
            // 
            this.txtDeviceValue.Location = new System.Drawing.Point(173, 10);
            this.txtDeviceValue.Name = "txtDeviceValue";
            this.txtDeviceValue.Size = new System.Drawing.Size(179, 20);
            this.txtDeviceValue.TabIndex = 6;
            this.txtDeviceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMeasuredvalue
            // 
            this.lblMeasuredvalue.AutoSize = true;
            this.lblMeasuredvalue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMeasuredvalue.Location = new System.Drawing.Point(3, 46);
            this.lblMeasuredvalue.Name = "lblMeasuredvalue";
            this.lblMeasuredvalue.Size = new System.Drawing.Size(130, 13);
            this.lblMeasuredvalue.TabIndex = 0;
            this.lblMeasuredvalue.Text = "DTM_DEV_MEASVALUE";
            // 
            // lblDeviceSetValue
            // 
            this.lblDeviceSetValue.AutoSize = true;
            this.lblDeviceSetValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceSetValue.Location = new System.Drawing.Point(2, 13);
            this.lblDeviceSetValue.Name = "lblDeviceSetValue";
            this.lblDeviceSetValue.Size = new System.Drawing.Size(121, 13);
            this.lblDeviceSetValue.TabIndex = 0;
            this.lblDeviceSetValue.Text = "DTM_DEV_SETVALUE";
            // 
            // lblEndPointUnit
            // 
            this.lblEndPointUnit.AutoSize = true;
            this.lblEndPointUnit.Location = new System.Drawing.Point(365, 124);
            this.lblEndPointUnit.Name = "lblEndPointUnit";
            this.lblEndPointUnit.Size = new System.Drawing.Size(85, 13);
            this.lblEndPointUnit.TabIndex = 0;
            this.lblEndPointUnit.Text = "DTM_UNIT_MA";
            // 
            // lblStartPointUnit
            // 
            this.lblStartPointUnit.AutoSize = true;
            this.lblStartPointUnit.Location = new System.Drawing.Point(365, 90);
            this.lblStartPointUnit.Name = "lblStartPointUnit";
            this.lblStartPointUnit.Size = new System.Drawing.Size(85, 13);
            this.lblStartPointUnit.TabIndex = 0;
            this.lblStartPointUnit.Text = "DTM_UNIT_MA";
            // 
            // txtEndPoint
            // 
            this.txtEndPoint.Location = new System.Drawing.Point(178, 121);
            this.txtEndPoint.Name = "txtEndPoint";
            this.txtEndPoint.Size = new System.Drawing.Size(180, 20);
            this.txtEndPoint.TabIndex = 5;
            this.txtEndPoint.Text = "20";
            this.txtEndPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtStratPoint
            // 
            this.txtStratPoint.Location = new System.Drawing.Point(179, 87);
            this.txtStratPoint.Name = "txtStratPoint";
            this.txtStratPoint.Size = new System.Drawing.Size(180, 20);
            this.txtStratPoint.TabIndex = 3;
            this.txtStratPoint.Text = "4";
            this.txtStratPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblProcessScale
            // 
            this.lblProcessScale.AutoSize = true;
            this.lblProcessScale.Location = new System.Drawing.Point(8, 20);
            this.lblProcessScale.Name = "lblProcessScale";
            this.lblProcessScale.Size = new System.Drawing.Size(135, 13);
            this.lblProcessScale.TabIndex = 0;
            this.lblProcessScale.Text = "DTM_CALIB_PRC_SCALE";
            // 
            // cmbOutScale
            // 
            this.cmbOutScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutScale.FormattingEnabled = true;
            this.cmbOutScale.Location = new System.Drawing.Point(179, 17);
            this.cmbOutScale.Name = "cmbOutScale";
            this.cmbOutScale.Size = new System.Drawing.Size(180, 21);
            this.cmbOutScale.TabIndex = 0;
            this.cmbOutScale.SelectedIndexChanged += new System.EventHandler(this.cmbOutScale_SelectedIndexChanged);
            // 
            // rdoFixedGain
            // 
            this.rdoFixedGain.AutoSize = true;
            this.rdoFixedGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoFixedGain.Location = new System.Drawing.Point(8, 122);
            this.rdoFixedGain.Name = "rdoFixedGain";
            this.rdoFixedGain.Size = new System.Drawing.Size(103, 17);
            this.rdoFixedGain.TabIndex = 4;
            this.rdoFixedGain.TabStop = true;
            this.rdoFixedGain.Text = "DTM_FIX_GAIN";
            this.rdoFixedGain.UseVisualStyleBackColor = true;
            this.rdoFixedGain.CheckedChanged += new System.EventHandler(this.rdoFixedGain_CheckedChanged);
            // 
            // rdoFixedZero
            // 
            this.rdoFixedZero.AutoSize = true;
            this.rdoFixedZero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoFixedZero.Location = new System.Drawing.Point(8, 88);
            this.rdoFixedZero.Name = "rdoFixedZero";
            this.rdoFixedZero.Size = new System.Drawing.Size(107, 17);
            this.rdoFixedZero.TabIndex = 2;
            this.rdoFixedZero.TabStop = true;
            this.rdoFixedZero.Text = "DTM_FIX_ZERO";
            this.rdoFixedZero.UseVisualStyleBackColor = true;
            this.rdoFixedZero.CheckedChanged += new System.EventHandler(this.rdoFixedZero_CheckedChanged);
            // 
            // rdoCurrentOutput
            // 
            this.rdoCurrentOutput.AutoSize = true;
            this.rdoCurrentOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoCurrentOutput.Location = new System.Drawing.Point(8, 55);
            this.rdoCurrentOutput.Name = "rdoCurrentOutput";
            this.rdoCurrentOutput.Size = new System.Drawing.Size(228, 17);
            this.rdoCurrentOutput.TabIndex = 1;
            this.rdoCurrentOutput.TabStop = true;
            this.rdoCurrentOutput.Text = "DTM_CALIB_CURR_NRML_OPERATION";
            this.rdoCurrentOutput.UseVisualStyleBackColor = true;
            this.rdoCurrentOutput.CheckedChanged += new System.EventHandler(this.rdoCurrentOutput_CheckedChanged);
            // 
            // grpbxSensor1
            // 
            this.grpbxSensor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.grpbxSensor1.Controls.Add(this.txtLowTrim1Value);
            this.grpbxSensor1.Controls.Add(this.txtLowTrim1);
            this.grpbxSensor1.Controls.Add(this.btnResetTrim1);
            this.grpbxSensor1.Controls.Add(this.btnTrimLow1);
            this.grpbxSensor1.Location = new System.Drawing.Point(18, 13);
            this.grpbxSensor1.Name = "grpbxSensor1";
            this.grpbxSensor1.Size = new System.Drawing.Size(526, 83);
            this.grpbxSensor1.TabIndex = 0;
            this.grpbxSensor1.TabStop = false;
            this.grpbxSensor1.Text = "DTM_CALIB_NITEMP";
            // 
            // txtLowTrim1Value
            // 
            this.txtLowTrim1Value.Caption = "";
            this.txtLowTrim1Value.LabelTextID = "";
            this.txtLowTrim1Value.Location = new System.Drawing.Point(349, 20);
            this.txtLowTrim1Value.Name = "txtLowTrim1Value";
            this.txtLowTrim1Value.ObjectNameLabel = "LOWER_TRIM_SENSOR1_WORKAROUND_STRING";
            this.txtLowTrim1Value.SetPrecision = 2;
            this.txtLowTrim1Value.Size = new System.Drawing.Size(60, 23);
            this.txtLowTrim1Value.TabIndex = 7;
            this.txtLowTrim1Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtLowTrim1Value.ToolTipTextID = "";
            // 
            // txtLowTrim1
            // 
            this.txtLowTrim1.AcceptsReturn = false;
            this.txtLowTrim1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowTrim1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowTrim1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLowTrim1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtLowTrim1.AutoSize = true;
            this.txtLowTrim1.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtLowTrim1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLowTrim1.CaptionLabel = "DTM_CALIB_LOWTRIM";
            this.txtLowTrim1.CaptionUnit = null;
            this.txtLowTrim1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLowTrim1.CycleTimeText = ((short)(0));
            this.txtLowTrim1.CycleTimeUnit = ((short)(0));
            this.txtLowTrim1.HideSelection = true;
            this.txtLowTrim1.LabelTextId = "DTM_CALIB_LOWTRIM";
            this.txtLowTrim1.LeftLabel = 0;
            this.txtLowTrim1.LeftText = 230;
            this.txtLowTrim1.LeftUnit = 298;
            this.txtLowTrim1.Lines = new string[0];
            this.txtLowTrim1.Location = new System.Drawing.Point(8, 23);
            this.txtLowTrim1.MaxLength = 32767;
            this.txtLowTrim1.MaxLimt = "";
            this.txtLowTrim1.MinLimt = "";
            this.txtLowTrim1.Multiline = false;
            this.txtLowTrim1.Name = "txtLowTrim1";
            this.txtLowTrim1.ObjectNameDispVal = "";
            this.txtLowTrim1.ObjectNameText = "LOWER_TRIM_SENSOR1";
            this.txtLowTrim1.ObjectNameUnit = "TRIM_UNIT_SENSOR1";
            this.txtLowTrim1.PasswordChar = '\0';
            this.txtLowTrim1.ReadOnly = false;
            this.txtLowTrim1.RegisterStatusText = false;
            this.txtLowTrim1.RegisterStatusUnit = false;
            this.txtLowTrim1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLowTrim1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.txtLowTrim1.SetPrecision = 2;
            this.txtLowTrim1.ShowIcon = false;
            this.txtLowTrim1.Size = new System.Drawing.Size(316, 20);
            this.txtLowTrim1.SuppressResize = true;
            this.txtLowTrim1.TabIndex = 0;
            this.txtLowTrim1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowTrim1.TextWidth = 62;
            this.txtLowTrim1.ToolTipIcon = null;
            this.txtLowTrim1.ToolTipText = "";
            this.txtLowTrim1.UnitTextId = "";
            this.txtLowTrim1.UseSystemPasswordChar = false;
            this.txtLowTrim1.VisibleLabel = true;
            this.txtLowTrim1.VisibleUnit = true;
            this.txtLowTrim1.WidthLabel = 200;
            this.txtLowTrim1.WidthUnit = 17;
            this.txtLowTrim1.WordWrap = true;
            // 
            // btnResetTrim1
            // 
            this.btnResetTrim1.Location = new System.Drawing.Point(415, 48);
            this.btnResetTrim1.Name = "btnResetTrim1";
            this.btnResetTrim1.Size = new System.Drawing.Size(100, 23);
            this.btnResetTrim1.TabIndex = 6;
            this.btnResetTrim1.Text = "BTN_RESET_TRIM";
            this.btnResetTrim1.UseVisualStyleBackColor = true;
            this.btnResetTrim1.Click += new System.EventHandler(this.btnResetTrim1_Click);
            // 
            // btnTrimLow1
            // 
            this.btnTrimLow1.Location = new System.Drawing.Point(415, 19);
            this.btnTrimLow1.Name = "btnTrimLow1";
            this.btnTrimLow1.Size = new System.Drawing.Size(100, 23);
            this.btnTrimLow1.TabIndex = 2;
            this.btnTrimLow1.Text = "BTN_TRIM_LOW";
            this.btnTrimLow1.UseVisualStyleBackColor = true;
            this.btnTrimLow1.Click += new System.EventHandler(this.btnTrimLow1_Click);
            // 
            // dtgStatusBar1
            // 
            this.dtgStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtgStatusBar1.BackgroundImage")));
            this.dtgStatusBar1.ChangeDirectOnDevice = false;
            this.dtgStatusBar1.CommunicationActive = false;
            this.dtgStatusBar1.CommunicationInProgress = false;
            this.dtgStatusBar1.ConnectionState = DRAVEVIO.DTM500.Library.ConnectionState.Disconnected;
            this.dtgStatusBar1.CustomSequenceRegiser = false;
            this.dtgStatusBar1.DataSetSource = DRAVEVIO.DTM500.Library.DataSource.Device;
            this.dtgStatusBar1.DeviceDiagnosisStatus = DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.Ok;
            this.dtgStatusBar1.DirectMode = false;
            this.dtgStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtgStatusBar1.InstanceDataSet = DRAVEVIO.DTM500.Library.InstanceDataSet.Valid;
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
            // Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgStatusBar1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Name = "Calibration";
            this.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.grpOutPutTrim.ResumeLayout(false);
            this.grpOutPutTrim.PerformLayout();
            this.pnlMeasuredValues.ResumeLayout(false);
            this.pnlMeasuredValues.PerformLayout();
            this.grpbxSensor1.ResumeLayout(false);
            this.grpbxSensor1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DRAVEVIO.DTM500.Library.DTGCtrlItemHandler dtgCtrlItemHandler1;
        private DRAVEVIO.DTM500.Library.DTGHeaderBar dtgHeaderBar1;
        private DRAVEVIO.DTM500.Library.DTGStatusBar dtgStatusBar1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DRAVEVIO.DTM500.Library.DTGButtonControl dtgButtonControl1;
        private DRAVEVIO.DTM500.Library.DTGLabel dtglblWindowName;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private System.Windows.Forms.GroupBox grpOutPutTrim;
        private System.Windows.Forms.Button btnTrim;
        private System.Windows.Forms.Panel pnlMeasuredValues;
        private System.Windows.Forms.Label lblMeasuredUnit;
        private System.Windows.Forms.TextBox txtMeasuredValue;
        private System.Windows.Forms.Label lblDeviceUnit;
        private System.Windows.Forms.TextBox txtDeviceValue;
        private System.Windows.Forms.Label lblMeasuredvalue;
        private System.Windows.Forms.Label lblDeviceSetValue;
        private System.Windows.Forms.Label lblEndPointUnit;
        private System.Windows.Forms.Label lblStartPointUnit;
        private System.Windows.Forms.TextBox txtEndPoint;
        private System.Windows.Forms.TextBox txtStratPoint;
        private System.Windows.Forms.Label lblProcessScale;
        private System.Windows.Forms.ComboBox cmbOutScale;
        private System.Windows.Forms.RadioButton rdoFixedGain;
        private System.Windows.Forms.RadioButton rdoFixedZero;
        private System.Windows.Forms.RadioButton rdoCurrentOutput;
        private System.Windows.Forms.GroupBox grpbxSensor1;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtLowTrim1;
        private System.Windows.Forms.Button btnResetTrim1;
        private System.Windows.Forms.Button btnTrimLow1;
        private DRAVEVIO.DTM500.Library.DTGLabel txtLowTrim1Value;
    }
}
