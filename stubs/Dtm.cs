// Stand-in for the DTM object of the framework (DRAVEVIO.DTM500.Library) as the FDT frame holds
// it: implements IDtm and IFDTManagerCallback, owns one item manager, creates the plug-in's start
// always view and sets it going, takes the frame's settings (user level, country code, FDT lock),
// connects to the device stand-in and runs sequences of records against it, one after another;
// a sequence a view forces (a cyclic read) runs again every second while the view is registered.
using System;
using System.Collections.Generic;
using DRAVEVIO.DTM500.Library;
using DTGSVItemManager;
using Jigfdt.Fdt100;

namespace DTGInterfaces
{
    /// <summary>
    /// The DTM.
    /// </summary>
    public sealed class Dtm : IDtm, IFDTManagerCallback, IDtmHost
    {
        #region Fields
        private readonly IDTMStartAlwaysCallback objAlwaysView;
        private readonly Queue<Action> objQueue = new Queue<Action>();
        private readonly Dictionary<string, IView> objViews = new Dictionary<string, IView>();
        private readonly HashSet<string> objAbortRequests = new HashSet<string>();
        private bool blnRunning;
        private RecordState? enmRecordAction;
        private readonly Dictionary<string, int> objCyclic = new Dictionary<string, int>();
        private System.Windows.Forms.Timer objCycleTimer;
        #endregion

        /// <summary>
        /// Creates the DTM on a device, with the plug-in's start always view.
        /// </summary>
        public Dtm(IDTMStartAlwaysCallback alwaysView, Device device)
        {
            Device = device;
            ItemManager = new AppletItemManager();
            ItemManager.Host = this;
            objAlwaysView = alwaysView;
            objAlwaysView.Initialize(this);
            IView objView = (IView)objAlwaysView;
            objView.SetAppletItemManagRef(ItemManager.RegisterView(objView), ItemManager);
            ItemManager.Register(ItemManager.EnsureItem(FDT_OPERATION, DataTypeId.VisibleString, DTGSVItemType.SVD_APPLET_ITEM, 0), ItemManager.RegisterView(new FrameRequests(this)), false, null);
        }

        #region Open view requests of the views

        private const string FDT_OPERATION = "&&private_FDT&&FDT_Operation";

        /// <summary>
        /// Opens the view named in &amp;&amp;private_FDT&amp;&amp;ActiveX_Viewname when a view
        /// writes the open request into &amp;&amp;private_FDT&amp;&amp;FDT_Operation.
        /// </summary>
        private sealed class FrameRequests : IView
        {
            private readonly Dtm objDtm;

            public FrameRequests(Dtm dtm)
            {
                objDtm = dtm;
            }

            ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
            {
                if ((string)objDtm.ItemManager.GetValue(FDT_OPERATION, false) != "IFdtActiveX::OpenActiveXControlRequest")
                    return ViewResult.OK;
                objDtm.ItemManager.SetValue(FDT_OPERATION, string.Empty, 8, false);
                string strView = (string)objDtm.ItemManager.GetValue("&&private_FDT&&ActiveX_Viewname", false);
                if (strView == typeof(DTGAbout).FullName && objDtm.OpenViewRequested != null)
                {
                    DTGAbout objAbout = new DTGAbout();
                    objAbout.Init(objDtm.ItemManager);
                    objDtm.OpenViewRequested(objAbout);
                }
                return ViewResult.OK;
            }

            ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager) { return ViewResult.OK; }
            ViewResult IView.Show() { return ViewResult.OK; }
            ViewResult IView.Hide() { return ViewResult.OK; }
            ViewResult IView.Destroy() { return ViewResult.OK; }
        }

        #endregion

        #region Public members of the stand-in

        public AppletItemManager ItemManager { get; private set; }
        public Device Device { get; private set; }

        /// <summary>Raised when a view asks the frame to close it (its invoke id).</summary>
        public event Action<string> CloseRequested;

        /// <summary>Raised when a view asks the frame to open another view (such as About).</summary>
        public event Action<System.Windows.Forms.Control> OpenViewRequested;

        /// <summary>
        /// The frame asks the open views to release (they close themselves).
        /// </summary>
        public void RequestRelease()
        {
            ItemManager.SetValue("&&private&&PreparetoReleaseComm", true, 1, true, true);
        }

        /// <summary>Item list changes reported by the plug-in.</summary>
        public int ItemListChanges { get; private set; }

        /// <summary>Audit trail entries reported by the views.</summary>
        public readonly List<string> AuditTrail = new List<string>();

        /// <summary>Sequences run so far, in order.</summary>
        public readonly List<string> SequencesRun = new List<string>();

        /// <summary>
        /// The frame's settings: user level, country code (LCID) and FDT lock.
        /// </summary>
        public void SetFrameSettings(int userLevel, int countryCode, bool locked)
        {
            ItemManager.SetValue("&&private&&UserLevel", userLevel, 1, true);
            ItemManager.SetValue("&&private&&CountryCode", countryCode, 1, true);
            ItemManager.SetValue("&&private_Fdt&&Locked", locked, 1, true);
        }

        /// <summary>
        /// Connects: the menus go active (bit value 2 registers the sequences and records), the
        /// connection state goes connected, then the identification is read.
        /// </summary>
        public GeneralCodes Connect()
        {
            ItemManager.SetValue("&&Menu_State&&Connect", 3, 8, true);
            ItemManager.SetValue("&&private&&Connect", (int)ConnectState.Connected, 8, true);
            if (ItemManager.Description.Sequences.ContainsKey("IDENTIFY_UPLOAD"))
                StartSequence("IDENTIFY_UPLOAD");
            return GeneralCodes.OK;
        }

        public void Disconnect()
        {
            ItemManager.SetValue("&&private&&Connect", (int)ConnectState.Disconnected, 8, true);
            ItemManager.SetValue("&&Menu_State&&Connect", 0, 8, true);
        }

        /// <summary>
        /// The view registered under the invoke id, if still open.
        /// </summary>
        public IView GetView(string invokeId)
        {
            IView objView;
            return objViews.TryGetValue(invokeId, out objView) ? objView : null;
        }

        #endregion

        #region IFDTManagerCallback

        IAppletItemManager IFDTManagerCallback.FetchAppletItemmanager()
        {
            return ItemManager;
        }

        IDTMStartAlwaysCallback IFDTManagerCallback.FetchStartAlwaysView()
        {
            return objAlwaysView;
        }

        bool IFDTManagerCallback.InvokeSVAppletRegisterView(ref IView view, string p2, string p3)
        {
            ItemManager.RegisterView(view);
            objViews[p2 ?? string.Empty] = view;
            return true;
        }

        bool IFDTManagerCallback.NormalSequenceRequest(string requestId, string sequenceIdentifier)
        {
            return StartSequence(sequenceIdentifier) == GeneralCodes.OK;
        }

        void IFDTManagerCallback.OnItemListChanged(ItemListtype type)
        {
            ItemListChanges++;
        }

        void IFDTManagerCallback.ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            AuditTrail.Add(parameterName + ": " + changedFrom + " -> " + changedTo);
        }

        void IFDTManagerCallback.ReleaseStartAlwaysViewRef()
        {
        }

        #endregion

        #region IDtmHost

        GeneralCodes IDtmHost.Connect()
        {
            return Connect();
        }

        void IDtmHost.CloseActivex(string invokeId)
        {
            objViews.Remove(invokeId ?? string.Empty);
            if (CloseRequested != null)
                CloseRequested(invokeId);
        }

        /// <summary>
        /// Queues the sequence; it runs once the one running now has ended.
        /// </summary>
        public GeneralCodes StartSequence(string sequenceName)
        {
            if (!ItemManager.Description.Sequences.ContainsKey(sequenceName))
                return GeneralCodes.ItemNotFound;
            Run(() => RunSequence(sequenceName));
            return GeneralCodes.OK;
        }

        /// <summary>
        /// Queues the adjust step: the values the sequence read become the instance dataset's.
        /// </summary>
        public void StartAdjust(string sequenceName)
        {
            Run(() =>
            {
                SetState(sequenceName, Sequence.AdjustActive);
                foreach (string strRecord in ItemManager.Description.Sequences[sequenceName].ToArray())
                {
                    RecordDefinition objRecord;
                    if (!ItemManager.Description.Records.TryGetValue(strRecord, out objRecord) || objRecord.Write)
                        continue;
                    foreach (string strItem in objRecord.Items)
                        ItemManager.SetShadow(strItem, ItemManager.GetValue(strItem, false));
                }
                SetState(sequenceName, Sequence.Aborted);
            });
        }

        GeneralCodes IDtmHost.LoadFromDevice()
        {
            return StartSequence(Convert.ToInt32(ItemManager.GetValue("CMD_REV", false)) == 7 ? "UPLOAD_HART7" : "UPLOAD");
        }

        void IDtmHost.SequenceAction(string sequenceName, Sequence action)
        {
            if (action == Sequence.Abort || action == Sequence.Stop)
            {
                objAbortRequests.Add(sequenceName);
                objCyclic.Remove(sequenceName);
            }
        }

        /// <summary>
        /// Starts the sequence. A read sequence a view forces (Operate's) is repeated every second
        /// (a WinForms timer: only where a message loop runs) until it is aborted or the view
        /// leaves its item; tests call RunCyclicReads. A sequence with a write record (a trim, a
        /// fixed current, a reset), and any the start always view forces for the views, runs once.
        /// </summary>
        GeneralCodes IDtmHost.ForceSequence(string sequenceName, int viewHandle)
        {
            List<string> lstRecords;
            if (viewHandle != ItemManager.GetViewHandle((IView)objAlwaysView) && ItemManager.Description.Sequences.TryGetValue(sequenceName, out lstRecords)
                && !lstRecords.Exists(r => ItemManager.Description.Records.ContainsKey(r) && ItemManager.Description.Records[r].Write))
            {
                objCyclic[sequenceName] = viewHandle;
                if (objCycleTimer == null)
                {
                    objCycleTimer = new System.Windows.Forms.Timer();
                    objCycleTimer.Interval = 1000;
                    objCycleTimer.Tick += delegate { RunCyclicReads(); };
                }
                objCycleTimer.Start();
            }
            return StartSequence(sequenceName);
        }

        /// <summary>
        /// One cycle: runs each forced sequence again whose view is still registered at it; the
        /// others stop repeating.
        /// </summary>
        public void RunCyclicReads()
        {
            foreach (KeyValuePair<string, int> objPair in new List<KeyValuePair<string, int>>(objCyclic))
            {
                AppletItem objItem = ItemManager.FindItem(objPair.Key);
                if (objItem != null && objItem.Registrations.Exists(r => r.ViewHandle == objPair.Value))
                    StartSequence(objPair.Key);
                else
                    objCyclic.Remove(objPair.Key);
            }
            if (objCyclic.Count == 0 && objCycleTimer != null)
                objCycleTimer.Stop();
        }

        void IDtmHost.RecordAction(string recordName, RecordState action)
        {
            enmRecordAction = action;
        }

        /// <summary>
        /// The first read of an item registered for cyclic update (such as squawk): the
        /// description's sequence of the one record reading it runs, and the value read becomes
        /// the instance dataset's too.
        /// </summary>
        void IDtmHost.ReadCyclic(string itemName)
        {
            foreach (KeyValuePair<string, List<string>> objSequence in ItemManager.Description.Sequences)
            {
                RecordDefinition objRecord;
                if (objSequence.Value.Count != 1 || !ItemManager.Description.Records.TryGetValue(objSequence.Value[0], out objRecord) || objRecord.Write || !objRecord.Items.Contains(itemName))
                    continue;
                StartSequence(objSequence.Key);
                Run(() => ItemManager.SetShadow(itemName, ItemManager.GetValue(itemName, false)));
                return;
            }
        }

        #endregion

        #region Sequence runner

        private void Run(Action objAction)
        {
            objQueue.Enqueue(objAction);
            if (blnRunning)
                return;
            blnRunning = true;
            try
            {
                while (objQueue.Count > 0)
                    objQueue.Dequeue()();
            }
            finally
            {
                blnRunning = false;
                objQueue.Clear();
            }
        }

        private void SetState(string strSequence, Sequence enmState)
        {
            ItemManager.SetValue(strSequence, (int)enmState, 8, false);
        }

        /// <summary>
        /// A read of a cyclic sequence: the views hear of every value the device gave, changed or
        /// not (Operate derives the value status from each read).
        /// </summary>
        private int[] ExecuteCyclicRead(RecordDefinition objRecord)
        {
            List<object> lstBefore = objRecord.Items.ConvertAll(strItem => ItemManager.GetValue(strItem, false));
            int[] arrResponse = Device.Execute(objRecord, ItemManager);
            for (int intItem = 0; intItem < lstBefore.Count && arrResponse[1] == 0; intItem++)
            {
                AppletItem objItem = ItemManager.FindItem(objRecord.Items[intItem]);
                if (objItem != null && Equals(lstBefore[intItem], objItem.Value))
                    ItemManager.Notify(objItem, 8);
            }
            return arrResponse;
        }

        /// <summary>
        /// Runs the records of the sequence against the device. The sequence item goes
        /// SQ_STARTED, then WriteActive or ReadActive as the kind of record changes, then Aborted.
        /// A record the views abort with a communication error is tried again (at most 12
        /// times); any other aborted record is skipped; an abort of the sequence ends it.
        /// </summary>
        private void RunSequence(string strSequence)
        {
            SequencesRun.Add(strSequence);
            objAbortRequests.Remove(strSequence);
            List<string> lstRecords = new List<string>(ItemManager.Description.Sequences[strSequence]);
            Sequence enmActive = Sequence.SQ_STARTED;
            SetState(strSequence, enmActive);
            foreach (string strRecord in lstRecords)
            {
                RecordDefinition objRecord;
                if (!ItemManager.Description.Records.TryGetValue(strRecord, out objRecord))
                    continue;
                if (enmActive != (objRecord.Write ? Sequence.WriteActive : Sequence.ReadActive))
                    SetState(strSequence, enmActive = objRecord.Write ? Sequence.WriteActive : Sequence.ReadActive);
                for (int intTry = 0; intTry < 12 && !objAbortRequests.Contains(strSequence); intTry++)
                {
                    int[] arrResponse = objCyclic.ContainsKey(strSequence) && !objRecord.Write ? ExecuteCyclicRead(objRecord) : Device.Execute(objRecord, ItemManager);
                    AppletItem objItem = ItemManager.EnsureItem(strRecord, DataTypeId.UnsignedInt, DTGSVItemType.Record, 0);
                    objItem.Response = arrResponse;
                    enmRecordAction = null;
                    ItemManager.SetValue(strRecord, (int)(objRecord.Write ? RecordState.WriteCompleted : RecordState.ReadCompleted), 8, false);
                    bool blnCommError = arrResponse[1] >= 0x80 || arrResponse[1] == 0x20;
                    if (enmRecordAction != RecordState.Abort || !blnCommError)
                        break;
                }
                if (objAbortRequests.Contains(strSequence))
                    break;
            }
            objAbortRequests.Remove(strSequence);
            SetState(strSequence, Sequence.Aborted);
        }

        #endregion
    }
}
