// Stand-in for the DTM object of the framework (DRAVEVIO.DTM500.Library) as the FDT frame holds
// it: implements IDtm and IFDTManagerCallback, owns one item manager, creates the plug-in's start
// always view and sets it going, takes the frame's settings (user level, country code, FDT lock),
// connects to the device stand-in and runs sequences of records against it, one after another and
// one record at a time on the frame's thread (a WinForms timer), after the call that started them
// has returned; a sequence a view forces (a cyclic read) runs again every second while the view is
// registered.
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
        private readonly LinkedList<IEnumerator<bool>> objQueue = new LinkedList<IEnumerator<bool>>();
        private IEnumerator<bool> objCurrentJob;
        private System.Windows.Forms.Timer objStepTimer;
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
            // The DTM's own items: the connection state is a number (ConnectState), the dataset
            // flags are flags.
            ItemManager.EnsureItem("&&private&&Connect", DataTypeId.UnsignedInt, DTGSVItemType.SVD_APPLET_ITEM, 0);
            ItemManager.EnsureItem("&&private&&DatasetEqualsDevice", DataTypeId.Boolean, DTGSVItemType.SVD_APPLET_ITEM, 0);
            ItemManager.EnsureItem("&&private_FDT&&modifiedInDevice", DataTypeId.Boolean, DTGSVItemType.SVD_APPLET_ITEM, 0);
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
        /// connection state goes connected, then the identification is read. A connected DTM
        /// stays as it is.
        /// </summary>
        public GeneralCodes Connect()
        {
            if (Equals(ItemManager.GetValue("&&private&&Connect", false), (double)ConnectState.Connected))
                return GeneralCodes.OK;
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
            return true;
        }

        bool IFDTManagerCallback.NormalSequenceRequest(string requestId, string sequenceIdentifier)
        {
            return StartSequence(sequenceIdentifier) == GeneralCodes.OK;
        }

        void IFDTManagerCallback.OnItemListChanged(ItemListtype type)
        {
        }

        void IFDTManagerCallback.ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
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
            if (CloseRequested != null)
                CloseRequested(invokeId);
        }

        /// <summary>
        /// Queues the sequence with the values its write records write, as they are now; it runs
        /// once the one running now has ended.
        /// </summary>
        public GeneralCodes StartSequence(string sequenceName)
        {
            List<string> lstRecords;
            if (!ItemManager.Description.Sequences.TryGetValue(sequenceName, out lstRecords))
                return GeneralCodes.ItemNotFound;
            Dictionary<string, object> objWrite = new Dictionary<string, object>();
            foreach (string strRecord in lstRecords)
            {
                RecordDefinition objRecord;
                if (ItemManager.Description.Records.TryGetValue(strRecord, out objRecord) && objRecord.Write)
                    objRecord.Items.ForEach(s => objWrite[s] = ItemManager.GetValue(s, false));
            }
            Run(RunSequence(sequenceName, objWrite), false);
            return GeneralCodes.OK;
        }

        /// <summary>
        /// Queues the adjust step: the values the sequence read become the instance dataset's. It
        /// needs no device traffic and runs next, before the sequences that wait.
        /// </summary>
        public void StartAdjust(string sequenceName)
        {
            Run(Once(() =>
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
                ItemManager.CompareDataset();
                SetState(sequenceName, Sequence.Aborted);
            }), true);
        }

        /// <summary>
        /// The upload the start always view chains from MAIN_UPLOAD.
        /// </summary>
        GeneralCodes IDtmHost.LoadFromDevice()
        {
            return StartSequence("MAIN_UPLOAD");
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
                && !Writes(lstRecords))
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
        /// The first read of an item registered for cyclic update (such as squawk), during the
        /// registration: the description's sequence of the one record reading it runs, and the
        /// value read becomes the instance dataset's too.
        /// </summary>
        void IDtmHost.ReadCyclic(string itemName)
        {
            foreach (KeyValuePair<string, List<string>> objSequence in ItemManager.Description.Sequences)
            {
                RecordDefinition objRecord;
                if (objSequence.Value.Count != 1 || !ItemManager.Description.Records.TryGetValue(objSequence.Value[0], out objRecord) || objRecord.Write || !objRecord.Items.Contains(itemName))
                    continue;
                foreach (bool blnStep in RunSequence(objSequence.Key, null)) { }
                ItemManager.SetShadow(itemName, ItemManager.GetValue(itemName, false));
                return;
            }
        }

        #endregion

        #region Sequence runner

        /// <summary>
        /// Queues a job, at the front when it runs next; the timer runs it step by step on the
        /// frame's thread once the queue reaches it (only where a message loop runs: tests call
        /// RunPending).
        /// </summary>
        private void Run(IEnumerable<bool> objJob, bool blnNext)
        {
            if (blnNext)
                objQueue.AddFirst(objJob.GetEnumerator());
            else
                objQueue.AddLast(objJob.GetEnumerator());
            if (objStepTimer == null)
            {
                objStepTimer = new System.Windows.Forms.Timer();
                objStepTimer.Interval = 1;
                objStepTimer.Tick += delegate { Step(); };
            }
            objStepTimer.Start();
        }

        private static IEnumerable<bool> Once(Action objAction)
        {
            objAction();
            yield break;
        }

        /// <summary>Whether a sequence runs or waits to run.</summary>
        public bool Busy
        {
            get { return objCurrentJob != null || objQueue.Count > 0; }
        }

        /// <summary>
        /// Runs the next step: the start or one record of the running sequence, or the next job.
        /// A step that a view's handler reaches again (through a dialog's message loop) waits.
        /// </summary>
        public void Step()
        {
            if (blnRunning)
                return;
            if (objCurrentJob == null && objQueue.Count > 0)
            {
                objCurrentJob = objQueue.First.Value;
                objQueue.RemoveFirst();
            }
            if (objCurrentJob == null)
            {
                objStepTimer.Stop();
                return;
            }
            blnRunning = true;
            try
            {
                if (!objCurrentJob.MoveNext())
                    objCurrentJob = null;
            }
            catch
            {
                objCurrentJob = null;
                throw;
            }
            finally
            {
                blnRunning = false;
            }
        }

        /// <summary>
        /// Runs every step queued now and those they queue, as the message loop would.
        /// </summary>
        public void RunPending()
        {
            while (Busy)
                Step();
        }

        /// <summary>
        /// Whether one of the records is a write record of the description.
        /// </summary>
        private bool Writes(List<string> lstRecords)
        {
            return lstRecords.Exists(r => ItemManager.Description.Records.ContainsKey(r) && ItemManager.Description.Records[r].Write);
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
        /// Runs the records of the sequence against the device, one a step. The sequence item goes
        /// SQ_STARTED, then WriteActive or ReadActive as the kind of record changes, then Aborted.
        /// A record the views abort with a communication error is tried again (at most 12
        /// times); any other aborted record is skipped; an abort or stop of the sequence ends it
        /// before its next record. A sequence that wrote compares the dataset at its end.
        /// </summary>
        private IEnumerable<bool> RunSequence(string strSequence, Dictionary<string, object> objWrite)
        {
            SequencesRun.Add(strSequence);
            objAbortRequests.Remove(strSequence);
            List<string> lstRecords = new List<string>(ItemManager.Description.Sequences[strSequence]);
            Sequence enmActive = Sequence.SQ_STARTED;
            SetState(strSequence, enmActive);
            yield return true;
            foreach (string strRecord in lstRecords)
            {
                RecordDefinition objRecord;
                if (objAbortRequests.Contains(strSequence))
                    break;
                if (!ItemManager.Description.Records.TryGetValue(strRecord, out objRecord))
                    continue;
                if (enmActive != (objRecord.Write ? Sequence.WriteActive : Sequence.ReadActive))
                    SetState(strSequence, enmActive = objRecord.Write ? Sequence.WriteActive : Sequence.ReadActive);
                for (int intTry = 0; intTry < 12 && !objAbortRequests.Contains(strSequence); intTry++)
                {
                    int[] arrResponse = objCyclic.ContainsKey(strSequence) && !objRecord.Write ? ExecuteCyclicRead(objRecord) : Device.Execute(objRecord, ItemManager, objWrite);
                    AppletItem objItem = ItemManager.EnsureItem(strRecord, DataTypeId.UnsignedInt, DTGSVItemType.Record, 0);
                    objItem.Response = arrResponse;
                    enmRecordAction = null;
                    ItemManager.SetValue(strRecord, (int)(objRecord.Write ? RecordState.WriteCompleted : RecordState.ReadCompleted), 8, false);
                    bool blnCommError = arrResponse[1] >= 0x80 || arrResponse[1] == 0x20;
                    if (enmRecordAction != RecordState.Abort || !blnCommError)
                        break;
                }
                yield return true;
            }
            objAbortRequests.Remove(strSequence);
            if (Writes(lstRecords))
                ItemManager.CompareDataset();
            SetState(strSequence, Sequence.Aborted);
        }

        #endregion
    }
}
