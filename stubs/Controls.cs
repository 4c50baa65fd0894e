// Stands in for the DTM framework library's user controls placed by the views' designers
// (button bar, label, label-text-unit and label-combo-unit fields, status bar and the control
// item handler), as plain WinForms controls bound to items (Controls.Binding.cs). The header bar
// is in Controls.HeaderBar.cs, observe and trend in Controls.Observe.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DTGSVItemManager;

namespace DRAVEVIO.DTM500.Library
{
    #region DTGButtonControl

    /// <summary>
    /// Bar of up to four buttons, right aligned, button 1 leftmost.
    /// </summary>
    public class DTGButtonControl : UserControl, IItemBound
    {
        private readonly Button[] arrButtons = new Button[4];
        private readonly bool[] arrShow = new bool[] { true, true, true, true };

        /// <summary>Raised when button 1 is clicked.</summary>
        public event EventHandler Button1Click;
        /// <summary>Raised when button 2 is clicked.</summary>
        public event EventHandler Button2Click;
        /// <summary>Raised when button 3 is clicked.</summary>
        public event EventHandler Button3Click;
        /// <summary>Raised when button 4 is clicked.</summary>
        public event EventHandler Button4Click;

        /// <summary>
        /// Creates the four buttons.
        /// </summary>
        public DTGButtonControl()
        {
            FlowLayoutPanel objPanel = new FlowLayoutPanel();
            objPanel.Dock = DockStyle.Fill;
            objPanel.FlowDirection = FlowDirection.RightToLeft;
            objPanel.WrapContents = false;
            for (int intCount = 0; intCount < arrButtons.Length; intCount++)
            {
                arrButtons[intCount] = new Button();
                arrButtons[intCount].Size = new Size(90, 23);
                arrButtons[intCount].UseVisualStyleBackColor = true;
            }
            arrButtons[0].Click += delegate(object sender, EventArgs e) { if (Button1Click != null) Button1Click(this, e); };
            arrButtons[1].Click += delegate(object sender, EventArgs e) { if (Button2Click != null) Button2Click(this, e); };
            arrButtons[2].Click += delegate(object sender, EventArgs e) { if (Button3Click != null) Button3Click(this, e); };
            arrButtons[3].Click += delegate(object sender, EventArgs e) { if (Button4Click != null) Button4Click(this, e); };
            for (int intCount = arrButtons.Length - 1; intCount >= 0; intCount--)
            {
                objPanel.Controls.Add(arrButtons[intCount]);
            }
            Controls.Add(objPanel);
        }

        #region Properties

        /// <summary>Text of button 1.</summary>
        public string Button1Text { get { return arrButtons[0].Text; } set { arrButtons[0].Text = value; } }
        /// <summary>Text of button 2.</summary>
        public string Button2Text { get { return arrButtons[1].Text; } set { arrButtons[1].Text = value; } }
        /// <summary>Text of button 3.</summary>
        public string Button3Text { get { return arrButtons[2].Text; } set { arrButtons[2].Text = value; } }
        /// <summary>Text of button 4.</summary>
        public string Button4Text { get { return arrButtons[3].Text; } set { arrButtons[3].Text = value; } }

        /// <summary>Whether button 1 is enabled.</summary>
        public bool Button1Enabled { get { return arrButtons[0].Enabled; } set { arrButtons[0].Enabled = value; } }
        /// <summary>Whether button 2 is enabled.</summary>
        public bool Button2Enabled { get { return arrButtons[1].Enabled; } set { arrButtons[1].Enabled = value; } }
        /// <summary>Whether button 3 is enabled.</summary>
        public bool Button3Enabled { get { return arrButtons[2].Enabled; } set { arrButtons[2].Enabled = value; } }
        /// <summary>Whether button 4 is enabled.</summary>
        public bool Button4Enabled { get { return arrButtons[3].Enabled; } set { arrButtons[3].Enabled = value; } }

        /// <summary>Whether button 1 is shown.</summary>
        public bool ShowButton1 { get { return arrShow[0]; } set { SetShow(0, value); } }
        /// <summary>Whether button 2 is shown.</summary>
        public bool ShowButton2 { get { return arrShow[1]; } set { SetShow(1, value); } }
        /// <summary>Whether button 3 is shown.</summary>
        public bool ShowButton3 { get { return arrShow[2]; } set { SetShow(2, value); } }
        /// <summary>Whether button 4 is shown.</summary>
        public bool ShowButton4 { get { return arrShow[3]; } set { SetShow(3, value); } }

        #endregion

        /// <summary>
        /// Shows or hides one button.
        /// </summary>
        private void SetShow(int index, bool show)
        {
            arrShow[index] = show;
            arrButtons[index].Visible = show;
        }

        #region IItemBound

        private string[] arrTextIds;

        /// <summary>
        /// The button texts are resource ids: their texts come through the view's resource.
        /// </summary>
        void IItemBound.Bind(ItemContext context)
        {
            if (arrTextIds == null)
                arrTextIds = Array.ConvertAll(arrButtons, b => b.Text);
            for (int intCount = 0; intCount < arrButtons.Length; intCount++)
                arrButtons[intCount].Text = context.Text(arrTextIds[intCount]);
        }

        void IItemBound.Unbind()
        {
        }

        void IItemBound.ShowValues()
        {
        }

        #endregion
    }

    #endregion

    #region DTGLabel

    /// <summary>
    /// Label showing a caption, or the value of the item named by ObjectNameLabel.
    /// </summary>
    public class DTGLabel : ItemBoundControl, IRegUnregister
    {
        private readonly Label objLabel = new Label();
        private readonly ToolTip objToolTip = new ToolTip();

        /// <summary>
        /// Creates the label.
        /// </summary>
        public DTGLabel()
        {
            objLabel.Dock = DockStyle.Fill;
            objLabel.AutoSize = false;
            objLabel.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(objLabel);
        }

        #region Properties

        /// <summary>Shown caption.</summary>
        public string Caption
        {
            get { return objLabel.Text; }
            set { SetCaption(value); }
        }

        /// <summary>Shown caption (same as Caption).</summary>
        public override string Text
        {
            get { return objLabel.Text; }
            set { SetCaption(value); }
        }

        /// <summary>Alignment of the caption.</summary>
        public ContentAlignment TextAlign
        {
            get { return objLabel.TextAlign; }
            set { objLabel.TextAlign = value; }
        }

        /// <summary>Resource id of the caption.</summary>
        public string LabelTextID { get; set; }

        /// <summary>Resource id of the tool tip.</summary>
        public string ToolTipTextID { get; set; }

        /// <summary>Item whose value is shown.</summary>
        public string ObjectNameLabel { get; set; }

        /// <summary>Number of decimals shown.</summary>
        public int SetPrecision { get; set; }

        #endregion

        #region IRegUnregister

        /// <summary>
        /// Binds the label alone to its item (again, with the ObjectNameLabel now set).
        /// </summary>
        public void Register(IAppletItemManager appletItemManager, IResource resource)
        {
            ((IItemBound)this).Bind(ItemContext.Create(appletItemManager, resource, null));
        }

        /// <summary>
        /// Releases the item.
        /// </summary>
        public void UnRegister()
        {
            ((IItemBound)this).Unbind();
        }

        #endregion

        #region IItemBound

        /// <summary>
        /// Translates caption and tool tip and follows the item (none without a context).
        /// </summary>
        private protected override void WatchItems(ItemContext context)
        {
            if (context == null)
                return;
            if (!string.IsNullOrEmpty(LabelTextID) && string.IsNullOrEmpty(ObjectNameLabel))
                Caption = context.Text(LabelTextID);
            if (!string.IsNullOrEmpty(ToolTipTextID))
                objToolTip.SetToolTip(objLabel, context.Text(ToolTipTextID));
            lstWatches.Add(context.Watch(ObjectNameLabel, this, false, ((IItemBound)this).ShowValues));
        }

        /// <summary>
        /// Shows the item value.
        /// </summary>
        private protected override void ShowItems()
        {
            if (!string.IsNullOrEmpty(ObjectNameLabel))
                Caption = objContext.Format(ObjectNameLabel, SetPrecision);
        }

        #endregion

        /// <summary>
        /// Releases the item with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ((IItemBound)this).Unbind();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the caption and fits the size when AutoSize is on.
        /// </summary>
        private void SetCaption(string value)
        {
            objLabel.Text = value;
            FitSize();
        }

        /// <summary>
        /// Refits after a font change.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitSize();
        }

        /// <summary>
        /// Sizes the control to its caption when AutoSize is on.
        /// </summary>
        private void FitSize()
        {
            if (AutoSize)
            {
                Size = objLabel.GetPreferredSize(Size.Empty);
            }
        }
    }

    #endregion

    #region LabelUnitControl

    /// <summary>
    /// Caption label, a middle part and unit label in one row, placed by the Left*/Width*
    /// properties: the parts DTGLabelTextUnit and DTGLblCmbUnit share.
    /// </summary>
    public abstract class LabelUnitControl : ItemBoundControl
    {
        private readonly Label objLabel = new Label();
        private readonly Label objUnit = new Label();
        private readonly ToolTip objToolTip = new ToolTip();
        private int intLeftLabel;
        private int intWidthLabel = 100;
        private int intLeftUnit;
        private int intWidthUnit = 40;
        private bool blnVisibleLabel = true;
        private bool blnVisibleUnit = true;
        private string strToolTipId;

        /// <summary>
        /// Adds caption, middle part and unit and places them; the unit starts at leftUnit.
        /// </summary>
        protected LabelUnitControl(int leftUnit)
        {
            intLeftUnit = leftUnit;
            objLabel.AutoSize = false;
            objLabel.TextAlign = ContentAlignment.MiddleLeft;
            objUnit.AutoSize = false;
            objUnit.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(objLabel);
            Controls.Add(Middle);
            Controls.Add(objUnit);
            PlaceParts();
        }

        /// <summary>
        /// The middle part (text box or combo box).
        /// </summary>
        protected abstract Control Middle { get; }

        #region Layout properties

        /// <summary>Left of the caption.</summary>
        public int LeftLabel { get { return intLeftLabel; } set { intLeftLabel = value; PlaceParts(); } }
        /// <summary>Width of the caption.</summary>
        public int WidthLabel { get { return intWidthLabel; } set { intWidthLabel = value; PlaceParts(); } }
        /// <summary>Left of the unit.</summary>
        public int LeftUnit { get { return intLeftUnit; } set { intLeftUnit = value; PlaceParts(); } }
        /// <summary>Width of the unit.</summary>
        public int WidthUnit { get { return intWidthUnit; } set { intWidthUnit = value; PlaceParts(); } }
        /// <summary>Whether the caption is shown.</summary>
        public bool VisibleLabel { get { return blnVisibleLabel; } set { blnVisibleLabel = value; objLabel.Visible = value; } }
        /// <summary>Whether the unit is shown.</summary>
        public bool VisibleUnit { get { return blnVisibleUnit; } set { blnVisibleUnit = value; objUnit.Visible = value; } }
        /// <summary>Alignment of the caption.</summary>
        public ContentAlignment AlignmentLabel { get { return objLabel.TextAlign; } set { objLabel.TextAlign = value; } }
        /// <summary>Alignment of the unit.</summary>
        public ContentAlignment AlignmentUnit { get { return objUnit.TextAlign; } set { objUnit.TextAlign = value; } }
        /// <summary>Whether the control keeps its size (kept only).</summary>
        public bool SuppressResize { get; set; }

        #endregion

        #region Text properties

        /// <summary>Caption text.</summary>
        public string CaptionLabel { get { return objLabel.Text; } set { objLabel.Text = value; } }
        /// <summary>Unit text.</summary>
        public string CaptionUnit { get { return objUnit.Text; } set { objUnit.Text = value; } }
        /// <summary>Tool tip of the middle part.</summary>
        public string ToolTipText { get { return objToolTip.GetToolTip(Middle); } set { objToolTip.SetToolTip(Middle, value); } }
        /// <summary>Resource id of the caption.</summary>
        public string LabelTextId { get; set; }
        /// <summary>Resource id of the unit.</summary>
        public string UnitTextId { get; set; }
        /// <summary>Back colour of the middle part.</summary>
        public Color BackColorControl { get { return Middle.BackColor; } set { Middle.BackColor = value; } }

        #endregion

        #region Item binding properties

        /// <summary>Item giving the unit.</summary>
        public string ObjectNameUnit { get; set; }
        /// <summary>Whether the unit item is registered.</summary>
        public bool RegisterStatusUnit { get; set; }
        /// <summary>Whether the state icon is shown.</summary>
        public bool ShowIcon { get; set; }
        /// <summary>Icon of the tool tip.</summary>
        public Image ToolTipIcon { get; set; }

        #endregion

        #region IItemBound

        /// <summary>
        /// Translates caption, unit and tool tip and sees whether the unit item exists; the
        /// middle part follows its items and the unit item after this.
        /// </summary>
        private protected override void WatchItems(ItemContext context)
        {
            if (strToolTipId == null)
                strToolTipId = ToolTipText;
            if (!string.IsNullOrEmpty(LabelTextId))
                CaptionLabel = context.Text(LabelTextId);
            if (!string.IsNullOrEmpty(UnitTextId))
                CaptionUnit = context.Text(UnitTextId);
            if (!string.IsNullOrEmpty(strToolTipId))
                ToolTipText = context.Text(strToolTipId);
            RegisterStatusUnit = context.Exists(ObjectNameUnit);
        }

        /// <summary>
        /// The unit item is no longer registered.
        /// </summary>
        private protected override void ReleaseItems()
        {
            RegisterStatusUnit = false;
        }

        /// <summary>
        /// Shows a unit item's text as the unit (the end of ShowItems).
        /// </summary>
        private protected void ShowUnit()
        {
            if (RegisterStatusUnit && objContext.IsText(ObjectNameUnit))
                CaptionUnit = objContext.Format(ObjectNameUnit, -1);
        }

        #endregion

        /// <summary>
        /// Releases the items with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ((IItemBound)this).Unbind();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the parts after a size change.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceParts();
        }

        /// <summary>
        /// Places caption, middle part and unit by their Left/Width values.
        /// </summary>
        protected void PlaceParts()
        {
            int intHeight = Math.Max(ClientSize.Height, 1);
            objLabel.SetBounds(intLeftLabel, 0, intWidthLabel, intHeight);
            PlaceMiddle(intHeight);
            objUnit.SetBounds(intLeftUnit, 0, intWidthUnit, intHeight);
        }

        /// <summary>
        /// Places the middle part in a row of the given height.
        /// </summary>
        protected abstract void PlaceMiddle(int height);
    }

    #endregion

    #region DTGLabelTextUnit

    /// <summary>
    /// Caption label, text box and unit label in one row, placed by the Left*/Width* properties.
    /// </summary>
    public class DTGLabelTextUnit : LabelUnitControl
    {
        private readonly TextBox objText = new TextBox();
        private int intLeftText = 100;
        private int intTextWidth = 60;
        private string strShown = string.Empty;

        /// <summary>
        /// Creates the three parts; a typed text is taken on Enter and when the box is left.
        /// </summary>
        public DTGLabelTextUnit()
            : base(160)
        {
            objText.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) TakeEdit(); };
            objText.Leave += delegate(object sender, EventArgs e) { TakeEdit(); };
        }

        /// <summary>The text box.</summary>
        protected override Control Middle { get { return objText; } }

        #region Layout and text properties

        /// <summary>Left of the text box.</summary>
        public int LeftText { get { return intLeftText; } set { intLeftText = value; PlaceParts(); } }
        /// <summary>Width of the text box.</summary>
        public int TextWidth { get { return intTextWidth; } set { intTextWidth = value; PlaceParts(); } }
        /// <summary>Caption text (same as CaptionLabel).</summary>
        public override string Text { get { return CaptionLabel; } set { CaptionLabel = value; } }
        /// <summary>Lowest number a typed value may have (none when empty).</summary>
        public string MinLimt { get; set; }
        /// <summary>Highest number a typed value may have (none when empty).</summary>
        public string MaxLimt { get; set; }

        #endregion

        #region Text box properties

        /// <summary>Text box AcceptsReturn.</summary>
        public bool AcceptsReturn { get { return objText.AcceptsReturn; } set { objText.AcceptsReturn = value; } }
        /// <summary>Text box AutoCompleteMode.</summary>
        public AutoCompleteMode AutoCompleteMode { get { return objText.AutoCompleteMode; } set { objText.AutoCompleteMode = value; } }
        /// <summary>Text box AutoCompleteSource.</summary>
        public AutoCompleteSource AutoCompleteSource { get { return objText.AutoCompleteSource; } set { objText.AutoCompleteSource = value; } }
        /// <summary>Text box CharacterCasing.</summary>
        public CharacterCasing CharacterCasing { get { return objText.CharacterCasing; } set { objText.CharacterCasing = value; } }
        /// <summary>Text box HideSelection.</summary>
        public bool HideSelection { get { return objText.HideSelection; } set { objText.HideSelection = value; } }
        /// <summary>Text box Lines.</summary>
        public string[] Lines { get { return objText.Lines; } set { objText.Lines = value; } }
        /// <summary>Text box MaxLength.</summary>
        public int MaxLength { get { return objText.MaxLength; } set { objText.MaxLength = value; } }
        /// <summary>Text box Multiline.</summary>
        public bool Multiline { get { return objText.Multiline; } set { objText.Multiline = value; } }
        /// <summary>Text box PasswordChar.</summary>
        public char PasswordChar { get { return objText.PasswordChar; } set { objText.PasswordChar = value; } }
        /// <summary>Text box ReadOnly.</summary>
        public bool ReadOnly { get { return objText.ReadOnly; } set { objText.ReadOnly = value; } }
        /// <summary>Text box ScrollBars.</summary>
        public ScrollBars ScrollBars { get { return objText.ScrollBars; } set { objText.ScrollBars = value; } }
        /// <summary>Text box TextAlign.</summary>
        public HorizontalAlignment TextAlign { get { return objText.TextAlign; } set { objText.TextAlign = value; } }
        /// <summary>Text box UseSystemPasswordChar.</summary>
        public bool UseSystemPasswordChar { get { return objText.UseSystemPasswordChar; } set { objText.UseSystemPasswordChar = value; } }
        /// <summary>Text box WordWrap.</summary>
        public bool WordWrap { get { return objText.WordWrap; } set { objText.WordWrap = value; } }

        #endregion

        #region Item binding properties

        /// <summary>Item shown in the text box.</summary>
        public string ObjectNameText { get; set; }
        /// <summary>Item whose value is displayed instead (optional).</summary>
        public string ObjectNameDispVal { get; set; }
        /// <summary>Whether the text item is registered.</summary>
        public bool RegisterStatusText { get; set; }
        /// <summary>Refresh cycle of the text item.</summary>
        public short CycleTimeText { get; set; }
        /// <summary>Refresh cycle of the unit item.</summary>
        public short CycleTimeUnit { get; set; }
        /// <summary>Number of decimals shown.</summary>
        public int SetPrecision { get; set; }
        /// <summary>State icon shown beside the value.</summary>
        public ParameterIcon SetIcon { get; set; }

        #endregion

        #region IItemBound

        /// <summary>
        /// Follows the text, display and unit items.
        /// </summary>
        private protected override void WatchItems(ItemContext context)
        {
            base.WatchItems(context);
            Action objShow = ((IItemBound)this).ShowValues;
            lstWatches.Add(context.Watch(ObjectNameText, this, false, objShow));
            lstWatches.Add(context.Watch(ObjectNameDispVal, this, true, objShow));
            lstWatches.Add(context.Watch(ObjectNameUnit, this, true, objShow));
            RegisterStatusText = !string.IsNullOrEmpty(ObjectNameText);
        }

        /// <summary>
        /// The text and unit items are no longer registered.
        /// </summary>
        private protected override void ReleaseItems()
        {
            base.ReleaseItems();
            RegisterStatusText = false;
        }

        /// <summary>
        /// Shows the value (of the display item when there is one) and a unit item's text; a
        /// rejected text stays until it is corrected, committed or discarded.
        /// </summary>
        private protected override void ShowItems()
        {
            string strName = string.IsNullOrEmpty(ObjectNameDispVal) ? ObjectNameText : ObjectNameDispVal;
            if (!string.IsNullOrEmpty(strName) && (objContext.Edits == null || !objContext.Edits.IsInvalid(this)))
            {
                strShown = objContext.Format(strName, SetPrecision);
                objText.Text = strShown;
            }
            ShowUnit();
        }

        /// <summary>
        /// Takes a changed text as an edit of the text item, or marks it rejected.
        /// </summary>
        private void TakeEdit()
        {
            if (objContext == null || objContext.Edits == null || ReadOnly || string.IsNullOrEmpty(ObjectNameText))
                return;
            object objValue = null;
            bool blnChanged = objText.Text != strShown;
            bool blnValid = !blnChanged || objContext.Parse(ObjectNameText, objText.Text, MinLimt, MaxLimt, out objValue);
            objContext.Edits.SetInvalid(this, !blnValid);
            if (blnValid && blnChanged)
                objContext.Put(ObjectNameText, objValue);
        }

        #endregion

        /// <summary>
        /// Places the text box by LeftText/TextWidth.
        /// </summary>
        protected override void PlaceMiddle(int height)
        {
            objText.SetBounds(intLeftText, 0, intTextWidth, height);
        }
    }

    #endregion

    #region DTGLblCmbUnit

    /// <summary>
    /// Caption label, combo box and unit label in one row, placed by the Left*/Width* properties.
    /// </summary>
    public class DTGLblCmbUnit : LabelUnitControl
    {
        private readonly ComboBox objCombo = new ComboBox();
        private int intLeftCombo = 100;
        private int intComboWidth = 120;
        private bool blnEditable = true;
        private int[] arrValues = new int[0];
        private bool blnShowing;

        /// <summary>Raised when the selected entry changes.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Creates the three parts; a chosen entry is taken as an edit before the event is raised.
        /// </summary>
        public DTGLblCmbUnit()
            : base(220)
        {
            objCombo.SelectedIndexChanged += delegate(object sender, EventArgs e)
            {
                TakeChoice();
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, e);
                }
            };
        }

        /// <summary>The combo box.</summary>
        protected override Control Middle { get { return objCombo; } }

        #region Combo box properties

        /// <summary>Left of the combo box.</summary>
        public int LeftCombo { get { return intLeftCombo; } set { intLeftCombo = value; PlaceParts(); } }
        /// <summary>Width of the combo box.</summary>
        public int ComboWidth { get { return intComboWidth; } set { intComboWidth = value; PlaceParts(); } }
        /// <summary>Whether the user may change the selection.</summary>
        public bool Editable { get { return blnEditable; } set { blnEditable = value; objCombo.Enabled = value; } }
        /// <summary>Combo box AutoCompleteMode.</summary>
        public AutoCompleteMode AutoCompleteMode { get { return objCombo.AutoCompleteMode; } set { objCombo.AutoCompleteMode = value; } }
        /// <summary>Combo box AutoCompleteSource.</summary>
        public AutoCompleteSource AutoCompleteSource { get { return objCombo.AutoCompleteSource; } set { objCombo.AutoCompleteSource = value; } }
        /// <summary>Combo box DataSource.</summary>
        public object DataSource { get { return objCombo.DataSource; } set { objCombo.DataSource = value; } }
        /// <summary>Combo box DrawMode.</summary>
        public DrawMode DrawMode { get { return objCombo.DrawMode; } set { objCombo.DrawMode = value; } }
        /// <summary>Combo box DropDownHeight.</summary>
        public int DropDownHeight { get { return objCombo.DropDownHeight; } set { objCombo.DropDownHeight = value; } }
        /// <summary>Combo box DropDownStyle.</summary>
        public ComboBoxStyle DropDownStyle { get { return objCombo.DropDownStyle; } set { objCombo.DropDownStyle = value; } }
        /// <summary>Combo box DropDownWidth.</summary>
        public int DropDownWidth { get { return objCombo.DropDownWidth; } set { objCombo.DropDownWidth = value; } }
        /// <summary>Combo box FlatStyle.</summary>
        public FlatStyle FlatStyle { get { return objCombo.FlatStyle; } set { objCombo.FlatStyle = value; } }
        /// <summary>Combo box FormatInfo.</summary>
        public IFormatProvider FormatInfo { get { return objCombo.FormatInfo; } set { objCombo.FormatInfo = value; } }
        /// <summary>Combo box FormattingEnabled.</summary>
        public bool FormattingEnabled { get { return objCombo.FormattingEnabled; } set { objCombo.FormattingEnabled = value; } }
        /// <summary>Combo box IntegralHeight.</summary>
        public bool IntegralHeight { get { return objCombo.IntegralHeight; } set { objCombo.IntegralHeight = value; } }
        /// <summary>Combo box ItemHeight.</summary>
        public int ItemHeight { get { return objCombo.ItemHeight; } set { objCombo.ItemHeight = value; } }
        /// <summary>Combo box MaxDropDownItems.</summary>
        public int MaxDropDownItems { get { return objCombo.MaxDropDownItems; } set { objCombo.MaxDropDownItems = value; } }
        /// <summary>Combo box MaxLength.</summary>
        public int MaxLength { get { return objCombo.MaxLength; } set { objCombo.MaxLength = value; } }
        /// <summary>Combo box Sorted.</summary>
        public bool Sorted { get { return objCombo.Sorted; } set { objCombo.Sorted = value; } }
        /// <summary>Combo box SelectedItem.</summary>
        public object SelectedItem { get { return objCombo.SelectedItem; } set { objCombo.SelectedItem = value; } }

        /// <summary>
        /// Index of the selected entry; an index outside the entries is ignored.
        /// </summary>
        public int SelectedIndex
        {
            get { return objCombo.SelectedIndex; }
            set
            {
                if (value >= -1 && value < objCombo.Items.Count)
                {
                    objCombo.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Combo box SelectedValue (only with a data source).
        /// </summary>
        public object SelectedValue
        {
            get { return objCombo.SelectedValue; }
            set
            {
                if (objCombo.DataSource != null)
                {
                    objCombo.SelectedValue = value;
                }
            }
        }

        #endregion

        #region Item binding properties

        /// <summary>Item shown in the combo box.</summary>
        public string ObjectNameCombo { get; set; }
        /// <summary>Whether the combo item is registered.</summary>
        public bool RegisterStatusCombo { get; set; }
        /// <summary>Refresh cycle of the combo item.</summary>
        public int CycleTimeCombo { get; set; }
        /// <summary>State icon shown beside the value.</summary>
        public ComboParameterIcon SetIcon { get; set; }

        #endregion

        #region IItemBound

        /// <summary>
        /// Follows the combo item, its &amp;&amp;ObjectLimit&amp;&amp; item and the unit item.
        /// </summary>
        private protected override void WatchItems(ItemContext context)
        {
            base.WatchItems(context);
            if (!string.IsNullOrEmpty(ObjectNameCombo))
            {
                Action objShow = ((IItemBound)this).ShowValues;
                lstWatches.Add(context.Watch(ObjectNameCombo, this, false, objShow));
                lstWatches.Add(context.Watch("&&ObjectLimit&&" + ObjectNameCombo, this, false, objShow));
                lstWatches.Add(context.Watch(ObjectNameUnit, this, true, objShow));
            }
            RegisterStatusCombo = !string.IsNullOrEmpty(ObjectNameCombo);
        }

        /// <summary>
        /// The combo and unit items are no longer registered.
        /// </summary>
        private protected override void ReleaseItems()
        {
            base.ReleaseItems();
            RegisterStatusCombo = false;
        }

        /// <summary>
        /// Fills the entries offered (refilled only when they change) and selects the item value.
        /// </summary>
        private protected override void ShowItems()
        {
            if (string.IsNullOrEmpty(ObjectNameCombo))
                return;
            blnShowing = true;
            try
            {
                List<KeyValuePair<int, string>> lstEntries = objContext.Entries(objContext.Manager.FindItem(ObjectNameCombo));
                int[] arrNew = lstEntries.ConvertAll(p => p.Key).ToArray();
                if (!((IStructuralEquatable)arrNew).Equals(arrValues, StructuralComparisons.StructuralEqualityComparer))
                {
                    objCombo.BeginUpdate();
                    objCombo.Items.Clear();
                    foreach (KeyValuePair<int, string> objEntry in lstEntries)
                        objCombo.Items.Add(objEntry.Value);
                    objCombo.EndUpdate();
                    arrValues = arrNew;
                }
                double dblValue;
                int intIndex = ItemContext.TryNumber(objContext.Value(ObjectNameCombo), out dblValue) ? Array.IndexOf(arrValues, (int)Math.Round(dblValue)) : -1;
                if (objCombo.SelectedIndex != intIndex)
                    objCombo.SelectedIndex = intIndex;
            }
            finally
            {
                blnShowing = false;
            }
            ShowUnit();
        }

        /// <summary>
        /// Takes an entry the user (or the view) chose as an edit of the combo item.
        /// </summary>
        private void TakeChoice()
        {
            int intIndex = objCombo.SelectedIndex;
            if (blnShowing || objContext == null || intIndex < 0 || intIndex >= arrValues.Length)
                return;
            objContext.Put(ObjectNameCombo, (double)arrValues[intIndex]);
        }

        #endregion

        /// <summary>
        /// Places the combo box by LeftCombo/ComboWidth (at its own height).
        /// </summary>
        protected override void PlaceMiddle(int height)
        {
            objCombo.SetBounds(intLeftCombo, 0, intComboWidth, objCombo.Height);
        }
    }

    #endregion

    #region DTGStatusBar

    /// <summary>
    /// Status strip showing connection state, data source, instance data set, diagnosis,
    /// user role and a progress bar. Bound by DTGCtrlItemHandler, it follows the DTM's items
    /// &amp;&amp;private&amp;&amp;Connect, CurrentSource, DiagnosisStatus and UserLevel.
    /// </summary>
    public class DTGStatusBar : ItemBoundControl
    {
        private const string ITEM_CONNECT = "&&private&&Connect";
        private const string ITEM_SOURCE = "&&private&&CurrentSource";
        private const string ITEM_DIAGNOSIS = "&&private&&DiagnosisStatus";
        private const string ITEM_USERLEVEL = "&&private&&UserLevel";
        private static readonly string[] arrUserRoles = { string.Empty, "Observer", "Operator", "Maintenance", "Specialist" };
        private static readonly string[] arrDiagnosis = { string.Empty, "OK", "Maintenance required", "Out of specification", "Function check", "Failure" };
        private readonly StatusStrip objStrip = new StatusStrip();
        private readonly ToolStripStatusLabel lblConnection = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel lblDataSource = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel lblDataSet = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel lblDiagnosis = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel lblUserRole = new ToolStripStatusLabel();
        private readonly ToolStripProgressBar objProgress = new ToolStripProgressBar();
        private ConnectionState enmConnectionState;
        private DataSource enmDataSource;
        private InstanceDataSet enmInstanceDataSet;
        private DeviceDiagnosisStatus enmDiagnosis;

        /// <summary>
        /// Creates the strip.
        /// </summary>
        public DTGStatusBar()
        {
            objStrip.Dock = DockStyle.Fill;
            objStrip.SizingGrip = false;
            lblUserRole.Spring = true;
            lblUserRole.TextAlign = ContentAlignment.MiddleRight;
            objStrip.Items.AddRange(new ToolStripItem[] { lblConnection, lblDataSource, lblDataSet, lblDiagnosis, lblUserRole, objProgress });
            Controls.Add(objStrip);
            ShowState();
        }

        #region Properties

        /// <summary>Connection state shown.</summary>
        public ConnectionState ConnectionState { get { return enmConnectionState; } set { enmConnectionState = value; ShowState(); } }
        /// <summary>Source of the data set shown.</summary>
        public DataSource DataSetSource { get { return enmDataSource; } set { enmDataSource = value; ShowState(); } }
        /// <summary>State of the instance data set shown.</summary>
        public InstanceDataSet InstanceDataSet { get { return enmInstanceDataSet; } set { enmInstanceDataSet = value; ShowState(); } }
        /// <summary>Device diagnosis shown.</summary>
        public DeviceDiagnosisStatus DeviceDiagnosisStatus { get { return enmDiagnosis; } set { enmDiagnosis = value; ShowState(); } }
        /// <summary>User role shown.</summary>
        public string UserRole { get { return lblUserRole.Text; } set { lblUserRole.Text = value; } }
        /// <summary>Lower end of the progress bar.</summary>
        public int ProgressBarMinimum { get { return objProgress.Minimum; } set { objProgress.Minimum = value; } }
        /// <summary>Upper end of the progress bar.</summary>
        public int ProgressBarMaximum { get { return objProgress.Maximum; } set { objProgress.Maximum = value; } }

        /// <summary>
        /// Position of the progress bar, held within its range.
        /// </summary>
        public int ProgressBarValue
        {
            get { return objProgress.Value; }
            set { objProgress.Value = Math.Max(objProgress.Minimum, Math.Min(objProgress.Maximum, value)); }
        }

        /// <summary>Whether changes go straight to the device (kept only).</summary>
        public bool ChangeDirectOnDevice { get; set; }
        /// <summary>Whether communication is active (kept only).</summary>
        public bool CommunicationActive { get; set; }
        /// <summary>Whether communication is running (kept only).</summary>
        public bool CommunicationInProgress { get; set; }
        /// <summary>Whether own sequences are registered (kept only).</summary>
        public bool CustomSequenceRegiser { get; set; }
        /// <summary>Whether direct mode is on (kept only).</summary>
        public bool DirectMode { get; set; }
        /// <summary>Whether a communication channel is set (kept only).</summary>
        public bool IsCommunicationSet { get; set; }
        /// <summary>Sequences followed by the progress bar (kept only).</summary>
        public string[] SequenceObjects { get; set; }

        #endregion

        #region IItemBound

        /// <summary>
        /// Follows the DTM's connection, source, diagnosis and user level items.
        /// </summary>
        private protected override void WatchItems(ItemContext context)
        {
            foreach (string strName in new string[] { ITEM_CONNECT, ITEM_SOURCE, ITEM_DIAGNOSIS, ITEM_USERLEVEL })
                lstWatches.Add(context.Watch(strName, this, false, ((IItemBound)this).ShowValues));
        }

        /// <summary>
        /// Takes the item values into the properties.
        /// </summary>
        private protected override void ShowItems()
        {
            enmConnectionState = Number(ITEM_CONNECT) == (int)ConnectState.Connected ? ConnectionState.Connected : ConnectionState.Disconnected;
            enmDataSource = (DataSource)Number(ITEM_SOURCE);
            enmDiagnosis = (DeviceDiagnosisStatus)Number(ITEM_DIAGNOSIS);
            int intLevel = Number(ITEM_USERLEVEL);
            UserRole = intLevel >= 0 && intLevel < arrUserRoles.Length ? arrUserRoles[intLevel] : string.Empty;
            ShowState();
        }

        /// <summary>
        /// The item value as a whole number (0 when it is none).
        /// </summary>
        private int Number(string name)
        {
            double dblValue;
            return ItemContext.TryNumber(objContext.Value(name), out dblValue) ? (int)Math.Round(dblValue) : 0;
        }

        #endregion

        /// <summary>
        /// Releases the items with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ((IItemBound)this).Unbind();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes the state values into the labels.
        /// </summary>
        private void ShowState()
        {
            lblConnection.Text = enmConnectionState == ConnectionState.Connected ? "Connected" : "Disconnected";
            lblDataSource.Text = enmDataSource == DataSource.Device ? "Device" : enmDataSource == DataSource.DB ? "Data set" : string.Empty;
            lblDataSet.Text = enmInstanceDataSet == InstanceDataSet.Valid ? "Data set valid" : enmInstanceDataSet == InstanceDataSet.Null ? "No data set" : string.Empty;
            int intDiagnosis = (int)enmDiagnosis;
            lblDiagnosis.Text = intDiagnosis >= 0 && intDiagnosis < arrDiagnosis.Length ? arrDiagnosis[intDiagnosis] : string.Empty;
        }
    }

    #endregion

    #region DTGCtrlItemHandler

    /// <summary>
    /// Invisible helper binding the DTG controls of the view it sits in (its parent, searched
    /// through all child controls) to the items named by their ObjectName* properties, and
    /// keeping their edits (see EditLog for what an edit does) until commit or discard.
    /// </summary>
    public class DTGCtrlItemHandler : UserControl
    {
        private readonly EditLog objEdits = new EditLog();
        private readonly List<IItemBound> lstBound = new List<IItemBound>();
        private AppletItemManager objManager;

        /// <summary>Whether the controls are registered.</summary>
        public bool RegisterStatus { get; set; }

        /// <summary>
        /// Binds the DTG controls of the view; texts come through the view's resource.
        /// </summary>
        public void Register(IAppletItemManager appletItemManager, IResource resource)
        {
            UnRegister();
            ItemContext objContext = ItemContext.Create(appletItemManager, resource, objEdits);
            if (objContext == null || Parent == null)
                return;
            objManager = objContext.Manager;
            Collect(Parent);
            foreach (IItemBound objBound in lstBound)
                objBound.Bind(objContext);
            RegisterStatus = true;
        }

        /// <summary>
        /// Releases the controls and forgets the edits (their values stay in the items).
        /// </summary>
        public void UnRegister()
        {
            foreach (IItemBound objBound in lstBound)
                objBound.Unbind();
            lstBound.Clear();
            objEdits.Commit();
            RegisterStatus = false;
        }

        /// <summary>
        /// Keeps the edits: they are in their items already; rejected texts are dropped.
        /// </summary>
        public void CommitDataChanges()
        {
            objEdits.Commit();
            ShowAll();
        }

        /// <summary>
        /// Puts back the values the items had before the edits and shows them.
        /// </summary>
        public void DiscardDataChanges()
        {
            objEdits.Discard(objManager);
            ShowAll();
        }

        /// <summary>
        /// Invalid while a rejected text is shown, Modified while edits are kept, else NotModified.
        /// </summary>
        public DataState ControlDataModifiedStatus()
        {
            return objEdits.State;
        }

        /// <summary>
        /// Collects the DTG controls below a control (not searching inside them).
        /// </summary>
        private void Collect(Control parent)
        {
            foreach (Control objChild in parent.Controls)
            {
                IItemBound objBound = objChild as IItemBound;
                if (objBound != null)
                    lstBound.Add(objBound);
                else
                    Collect(objChild);
            }
        }

        /// <summary>
        /// Shows the item values in all bound controls.
        /// </summary>
        private void ShowAll()
        {
            foreach (IItemBound objBound in lstBound)
                objBound.ShowValues();
        }

        /// <summary>
        /// Releases the controls with the handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                UnRegister();
            base.Dispose(disposing);
        }
    }

    #endregion
}
