// Stands in for the DTM framework library's observe and trend controls: the observe control shows
// one row per observe entry (caption, value, unit) and the trend draws the values of the observe
// entries chosen by the TREND_FILTER item over time, both following their items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    #region Observe

    /// <summary>
    /// Live view of items: one row per observe entry with caption, value and unit.
    /// </summary>
    public class Observe : UserControl
    {
        private const int OBSERVE_PRECISION = 2;
        private readonly TableLayoutPanel objTable = new TableLayoutPanel();
        private readonly List<ItemWatch> lstWatches = new List<ItemWatch>();

        /// <summary>
        /// Creates the empty table.
        /// </summary>
        public Observe()
        {
            objTable.ColumnCount = 3;
            objTable.AutoSize = true;
            objTable.Location = new Point(12, 12);
            Controls.Add(objTable);
        }

        /// <summary>Item observed.</summary>
        public string ObjectNameObserve { get; set; }

        /// <summary>
        /// Shows a row for each entry naming an item (entries without a name are skipped) and
        /// follows the items; called again, it starts over.
        /// </summary>
        public void Init(IAppletItemManager appletItemManager, IResource resource, ObserveObject_struct[] observeObjects)
        {
            Release();
            ItemContext objContext = ItemContext.Create(appletItemManager, resource, null);
            if (objContext == null || observeObjects == null)
                return;
            foreach (ObserveObject_struct objObserve in observeObjects)
            {
                if (!string.IsNullOrEmpty(objObserve.DisplaySVDObject))
                    AddRow(objContext, objObserve);
            }
        }

        /// <summary>Rows shown, as "caption|value|unit" (for checks).</summary>
        public string[] RowTexts
        {
            get
            {
                List<string> lstRows = new List<string>();
                for (int intRow = 0; intRow < objTable.RowCount; intRow++)
                {
                    string[] arrCells = new string[3];
                    for (int intColumn = 0; intColumn < 3; intColumn++)
                    {
                        Control objCell = objTable.GetControlFromPosition(intColumn, intRow);
                        arrCells[intColumn] = objCell == null ? string.Empty : objCell.Text;
                    }
                    lstRows.Add(string.Join("|", arrCells));
                }
                return lstRows.ToArray();
            }
        }

        /// <summary>
        /// Adds the row of one entry: its caption through the resource (the item name when it
        /// has none), the value, and the unit: the text of the unit item, or of the unit's
        /// resource id when no item has that name.
        /// </summary>
        private void AddRow(ItemContext context, ObserveObject_struct observe)
        {
            string name = observe.DisplaySVDObject;
            string strUnit = context.Exists(observe.UnitSVDObject) ? observe.UnitSVDObject : null;
            Label lblCaption = NewLabel(context.Text(string.IsNullOrEmpty(observe.CaptionId) ? name : observe.CaptionId), ContentAlignment.MiddleLeft);
            Label lblValue = NewLabel(string.Empty, ContentAlignment.MiddleRight);
            Label lblUnit = NewLabel(strUnit == null ? context.Text(observe.UnitSVDObject) : string.Empty, ContentAlignment.MiddleLeft);
            lblValue.Font = new Font(Font, FontStyle.Bold);
            int intRow = objTable.RowCount++;
            objTable.Controls.Add(lblCaption, 0, intRow);
            objTable.Controls.Add(lblValue, 1, intRow);
            objTable.Controls.Add(lblUnit, 2, intRow);
            Action objShow = delegate
            {
                lblValue.Text = context.Format(name, OBSERVE_PRECISION);
                if (strUnit != null)
                    lblUnit.Text = context.Format(strUnit, -1);
            };
            lstWatches.Add(context.Watch(name, this, false, objShow));
            if (strUnit != null)
                lstWatches.Add(context.Watch(strUnit, this, true, objShow));
            objShow();
        }

        /// <summary>
        /// A label of the table.
        /// </summary>
        private static Label NewLabel(string text, ContentAlignment align)
        {
            Label lblNew = new Label();
            lblNew.AutoSize = true;
            lblNew.TextAlign = align;
            lblNew.Margin = new Padding(4, 6, 12, 6);
            lblNew.Text = text;
            return lblNew;
        }

        /// <summary>
        /// Stops following the items and removes the rows.
        /// </summary>
        private void Release()
        {
            ItemWatch.ReleaseAll(lstWatches);
            List<Control> lstRows = new List<Control>();
            foreach (Control objRow in objTable.Controls)
                lstRows.Add(objRow);
            objTable.Controls.Clear();
            foreach (Control objRow in lstRows)
                objRow.Dispose();
            objTable.RowCount = 0;
        }

        /// <summary>
        /// Releases the items with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Release();
            base.Dispose(disposing);
        }
    }

    #endregion

    #region DTGTrend

    /// <summary>
    /// Trend chart, bound by DTGCtrlItemHandler: draws the items of the observe entries (with
    /// their captions through the view's resource) named by the 1-based positions in TREND_FILTER ("1;2;10;17;20;", see Operate.LoadObserveObjects), or
    /// the item ObjectNameTrend when the filter names none. It samples on each item change and
    /// every second while shown, over the last TimeScopeInSeconds.
    /// </summary>
    public class DTGTrend : UserControl, IItemBound
    {
        private const string ITEM_FILTER = "TREND_FILTER";
        private static readonly Color[] arrColors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal };
        private readonly Timer objTimer = new Timer();
        private readonly List<Curve> lstCurves = new List<Curve>();
        private readonly ToolTip objToolTip = new ToolTip();
        private ItemContext objContext;
        private ItemWatch objFilterWatch;

        /// <summary>
        /// One drawn item with its samples.
        /// </summary>
        private sealed class Curve
        {
            public string Name;
            public string Caption;
            public ItemWatch Watch;
            public readonly List<KeyValuePair<DateTime, double>> Samples = new List<KeyValuePair<DateTime, double>>();
        }

        /// <summary>
        /// Creates the chart with a one second sample timer.
        /// </summary>
        public DTGTrend()
        {
            DoubleBuffered = true;
            ChartBackColor = Color.White;
            GridColor = Color.LightGray;
            TimeScopeInSeconds = 60;
            XAxisIntervals = 5;
            YAxisIntervals = 5;
            objTimer.Interval = 1000;
            objTimer.Tick += delegate(object sender, EventArgs e) { SampleAll(); };
        }

        #region Properties

        /// <summary>Item drawn when TREND_FILTER names none.</summary>
        public string ObjectNameTrend { get; set; }
        /// <summary>Resource id of the caption.</summary>
        public string CaptionId { get; set; }
        /// <summary>Resource id of the tool tip.</summary>
        public string ToolTipTextId { get; set; }
        /// <summary>Help context.</summary>
        public int HelpContextId { get; set; }
        /// <summary>Colour under the curve (kept only).</summary>
        public Color AreaColor { get; set; }
        /// <summary>Back colour of the chart.</summary>
        public Color ChartBackColor { get; set; }
        /// <summary>Colour of the grid.</summary>
        public Color GridColor { get; set; }
        /// <summary>Whether the grid is drawn.</summary>
        public bool DrawGrid { get; set; }
        /// <summary>Whether the data are saved automatically (kept only).</summary>
        public bool EnableAutoSave { get; set; }
        /// <summary>Whether the chart scrolls with time (kept only: it always does).</summary>
        public bool EnableAutoScroll { get; set; }
        /// <summary>Whether zooming is allowed (kept only).</summary>
        public bool EnableZoom { get; set; }
        /// <summary>Status shown (kept only).</summary>
        public enmStatusType StatusType { get; set; }
        /// <summary>Time shown, in seconds.</summary>
        public int TimeScopeInSeconds { get; set; }
        /// <summary>Grid lines on the X axis.</summary>
        public int XAxisIntervals { get; set; }
        /// <summary>Grid lines on the Y axis.</summary>
        public int YAxisIntervals { get; set; }
        /// <summary>Configuration file (kept only).</summary>
        public string ConfigFilename { get; set; }
        /// <summary>Log file (kept only).</summary>
        public string LogFilename { get; set; }
        /// <summary>Folder for saved data (kept only).</summary>
        public string SavePath { get; set; }
        /// <summary>Time base of the X axis (kept only).</summary>
        public string TimeBase { get; set; }

        /// <summary>Captions of the items drawn, in order (for checks).</summary>
        public string[] TrendCaptions
        {
            get { return lstCurves.ConvertAll(c => c.Caption).ToArray(); }
        }

        /// <summary>Items drawn, in order (for checks).</summary>
        public string[] TrendItems
        {
            get { return lstCurves.ConvertAll(c => c.Name).ToArray(); }
        }

        /// <summary>Number of samples held per drawn item (for checks).</summary>
        public int[] SampleCounts
        {
            get { return lstCurves.ConvertAll(c => c.Samples.Count).ToArray(); }
        }

        #endregion

        #region IItemBound

        /// <summary>
        /// Follows TREND_FILTER and the items it names.
        /// </summary>
        void IItemBound.Bind(ItemContext context)
        {
            ((IItemBound)this).Unbind();
            objContext = context;
            if (!string.IsNullOrEmpty(ToolTipTextId))
                objToolTip.SetToolTip(this, context.Text(ToolTipTextId));
            context.Manager.EnsureItem(ITEM_FILTER, DataTypeId.VisibleString, DTGSVItemType.SVD_APPLET_ITEM, 0);
            objFilterWatch = context.Watch(ITEM_FILTER, this, false, ((IItemBound)this).ShowValues);
            ((IItemBound)this).ShowValues();
            UpdateTimer();
        }

        /// <summary>
        /// Stops following the items and sampling.
        /// </summary>
        void IItemBound.Unbind()
        {
            if (objFilterWatch != null)
                objFilterWatch.Release();
            objFilterWatch = null;
            ReleaseCurves();
            objContext = null;
            UpdateTimer();
        }

        /// <summary>
        /// Takes the curves TREND_FILTER names now (keeping the samples of those that stay).
        /// </summary>
        void IItemBound.ShowValues()
        {
            if (objContext == null)
                return;
            List<string> lstNames = new List<string>();
            List<string> lstCaptions = new List<string>();
            List<ObserveObject_struct> lstObserve = objContext.Manager.Description.ObserveObjects;
            foreach (string strPart in Convert.ToString(objContext.Value(ITEM_FILTER)).Split(';'))
            {
                int intPos;
                if (!int.TryParse(strPart.Trim(), out intPos) || intPos < 1 || intPos > lstObserve.Count)
                    continue;
                ObserveObject_struct objEntry = lstObserve[intPos - 1];
                if (string.IsNullOrEmpty(objEntry.DisplaySVDObject) || lstNames.Contains(objEntry.DisplaySVDObject))
                    continue;
                lstNames.Add(objEntry.DisplaySVDObject);
                lstCaptions.Add(objContext.Text(string.IsNullOrEmpty(objEntry.CaptionId) ? objEntry.DisplaySVDObject : objEntry.CaptionId));
            }
            if (lstNames.Count == 0 && objContext.Exists(ObjectNameTrend))
            {
                lstNames.Add(ObjectNameTrend);
                lstCaptions.Add(objContext.Text(ObjectNameTrend));
            }
            if (string.Join("\n", lstNames.ToArray()) == string.Join("\n", TrendItems))
            {
                for (int intCurve = 0; intCurve < lstCurves.Count; intCurve++)
                    lstCurves[intCurve].Caption = lstCaptions[intCurve];
                Invalidate();
                return;
            }
            ReleaseCurves();
            for (int intCurve = 0; intCurve < lstNames.Count; intCurve++)
            {
                Curve objCurve = new Curve();
                objCurve.Name = lstNames[intCurve];
                objCurve.Caption = lstCaptions[intCurve];
                objCurve.Watch = objContext.Watch(objCurve.Name, this, false, delegate { Sample(objCurve); });
                lstCurves.Add(objCurve);
                Sample(objCurve);
            }
        }

        #endregion

        #region Sampling

        /// <summary>
        /// Drops the curves and their registrations.
        /// </summary>
        private void ReleaseCurves()
        {
            foreach (Curve objCurve in lstCurves)
                objCurve.Watch.Release();
            lstCurves.Clear();
            Invalidate();
        }

        /// <summary>
        /// Samples every curve (timer tick).
        /// </summary>
        private void SampleAll()
        {
            foreach (Curve objCurve in lstCurves)
                Sample(objCurve);
        }

        /// <summary>
        /// Adds the current value of the curve's item and drops samples out of the time scope.
        /// </summary>
        private void Sample(Curve curve)
        {
            double dblValue;
            if (objContext == null || !ItemContext.TryNumber(objContext.Value(curve.Name), out dblValue))
                return;
            DateTime dtNow = DateTime.Now;
            curve.Samples.Add(new KeyValuePair<DateTime, double>(dtNow, dblValue));
            curve.Samples.RemoveAll(s => (dtNow - s.Key).TotalSeconds > Scope);
            Invalidate();
        }

        /// <summary>
        /// The time shown, at least one second.
        /// </summary>
        private double Scope
        {
            get { return Math.Max(1, TimeScopeInSeconds); }
        }

        /// <summary>
        /// Samples every second while bound and shown.
        /// </summary>
        private void UpdateTimer()
        {
            objTimer.Enabled = objContext != null && Visible;
        }

        /// <summary>
        /// Starts or stops the timer with the visibility.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateTimer();
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Draws the legend (caption and last value of each curve), the plot area, the grid, the
        /// value range and the curves.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the part the parent shows is used (the view's panel may be smaller than the chart).
            Rectangle rcShown = Parent == null ? ClientRectangle : Rectangle.Intersect(ClientRectangle, RectangleToClient(Parent.RectangleToScreen(Parent.ClientRectangle)));
            int intLegend = 16 * lstCurves.Count;
            Rectangle rcPlot = new Rectangle(rcShown.Left + 60, rcShown.Top + 10 + intLegend, rcShown.Width - 70, rcShown.Height - 50 - intLegend);
            if (rcPlot.Width < 10 || rcPlot.Height < 10)
                return;
            Graphics objGraphics = e.Graphics;
            using (Brush objBack = new SolidBrush(ChartBackColor))
                objGraphics.FillRectangle(objBack, rcPlot);
            double dblMin = double.MaxValue, dblMax = double.MinValue;
            foreach (Curve objCurve in lstCurves)
            {
                foreach (KeyValuePair<DateTime, double> objSample in objCurve.Samples)
                {
                    dblMin = Math.Min(dblMin, objSample.Value);
                    dblMax = Math.Max(dblMax, objSample.Value);
                }
            }
            if (dblMin > dblMax)
            {
                dblMin = 0;
                dblMax = 1;
            }
            if (dblMax - dblMin < 1e-9)
            {
                dblMin -= 1;
                dblMax += 1;
            }
            double dblMargin = (dblMax - dblMin) * 0.05;
            dblMin -= dblMargin;
            dblMax += dblMargin;
            if (DrawGrid)
            {
                using (Pen objGrid = new Pen(GridColor))
                {
                    for (int intLine = 1; intLine < Math.Max(1, XAxisIntervals); intLine++)
                        objGraphics.DrawLine(objGrid, rcPlot.Left + rcPlot.Width * intLine / XAxisIntervals, rcPlot.Top, rcPlot.Left + rcPlot.Width * intLine / XAxisIntervals, rcPlot.Bottom);
                    for (int intLine = 1; intLine < Math.Max(1, YAxisIntervals); intLine++)
                        objGraphics.DrawLine(objGrid, rcPlot.Left, rcPlot.Top + rcPlot.Height * intLine / YAxisIntervals, rcPlot.Right, rcPlot.Top + rcPlot.Height * intLine / YAxisIntervals);
                }
            }
            objGraphics.DrawRectangle(Pens.Gray, rcPlot);
            objGraphics.DrawString(dblMax.ToString("G4"), Font, Brushes.Black, 2, rcPlot.Top);
            objGraphics.DrawString(dblMin.ToString("G4"), Font, Brushes.Black, 2, rcPlot.Bottom - Font.Height);
            objGraphics.DrawString("-" + Scope + " s", Font, Brushes.Black, rcPlot.Left, rcPlot.Bottom + 2);
            DateTime dtEnd = DateTime.Now;
            for (int intCurve = 0; intCurve < lstCurves.Count; intCurve++)
            {
                Curve objCurve = lstCurves[intCurve];
                List<PointF> lstPoints = objCurve.Samples.ConvertAll(s => new PointF(
                    (float)(rcPlot.Right - (dtEnd - s.Key).TotalSeconds / Scope * rcPlot.Width),
                    (float)(rcPlot.Bottom - (s.Value - dblMin) / (dblMax - dblMin) * rcPlot.Height)));
                int intTop = rcShown.Top + 4 + 16 * intCurve;
                using (Pen objPen = new Pen(arrColors[intCurve % arrColors.Length], 2))
                {
                    objGraphics.SetClip(rcPlot);
                    if (lstPoints.Count > 1)
                        objGraphics.DrawLines(objPen, lstPoints.ToArray());
                    else if (lstPoints.Count == 1)
                        objGraphics.DrawEllipse(objPen, lstPoints[0].X - 2, lstPoints[0].Y - 2, 4, 4);
                    objGraphics.ResetClip();
                    objGraphics.DrawLine(objPen, rcPlot.Left, intTop + Font.Height / 2, rcPlot.Left + 20, intTop + Font.Height / 2);
                }
                string strLast = objCurve.Samples.Count == 0 ? string.Empty : ": " + objCurve.Samples[objCurve.Samples.Count - 1].Value.ToString("G6");
                objGraphics.DrawString(objCurve.Caption + strLast, Font, Brushes.Black, rcPlot.Left + 26, intTop);
            }
        }

        #endregion

        /// <summary>
        /// Stops the timer and releases the items with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ((IItemBound)this).Unbind();
                objTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    #endregion
}
