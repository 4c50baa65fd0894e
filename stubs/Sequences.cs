// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library): sequences and records as
// the views see them. A sequence and a record are items of the item manager; the DTM runs them
// against the device and puts their states into those items, and the views registered on them
// pass the notifications on through RaiseEvent.
using System;
using System.Collections.Generic;
using System.Globalization;
using DTGSVItemManager;

namespace DRAVEVIO.DTM500.Library
{
    #region Event arguments

    /// <summary>
    /// The state a sequence reached.
    /// </summary>
    public class SequenceStateEventArgs : EventArgs
    {
        public SequenceStateEventArgs(Sequence state)
        {
            SeqState = state;
        }

        public Sequence SeqState { get; private set; }
    }

    /// <summary>
    /// The state a record reached.
    /// </summary>
    public class RecordStateEventArgs : EventArgs
    {
        public RecordStateEventArgs(RecordState state)
        {
            State = state;
        }

        public RecordState State { get; private set; }
    }

    #endregion

    #region Sequences

    /// <summary>
    /// A sequence registered by a view.
    /// </summary>
    public class DTGSequence
    {
        private readonly DTGSVItems objItems;

        internal DTGSequence(DTGSVItems items, string identifier)
        {
            objItems = items;
            Identifier = identifier;
        }

        public string Identifier { get; private set; }

        public event EventHandler<SequenceStateEventArgs> SequenceStateChanged;

        /// <summary>
        /// Passes the sequence item's new state on to the handlers.
        /// </summary>
        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            if (SequenceStateChanged != null)
                SequenceStateChanged(this, new SequenceStateEventArgs((Sequence)Convert.ToInt32(value, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Acknowledges a state or asks the running sequence to stop.
        /// </summary>
        public void DOAction(Sequence action)
        {
            IDtmHost objHost = objItems.Host;
            if (objHost != null)
                objHost.SequenceAction(Identifier, action);
        }

        /// <summary>
        /// Starts the sequence now; a read sequence a view forces repeats while the view stays
        /// registered at it (the DTM's cyclic read).
        /// </summary>
        public GeneralCodes Force()
        {
            IDtmHost objHost = objItems.Host;
            return objHost == null ? GeneralCodes.FAIL : objHost.ForceSequence(Identifier, objItems.ViewHandle);
        }
    }

    /// <summary>
    /// The sequences of one view.
    /// </summary>
    public class DTGSequenceManager
    {
        private readonly DTGSVItems objItems;
        private readonly Dictionary<string, DTGSequence> objSequences = new Dictionary<string, DTGSequence>();

        public DTGSequenceManager(DTGSVItems items)
        {
            objItems = items;
        }

        public DTGSequence RegisterSequence(string identifier, short p2)
        {
            DTGSequence objSequence;
            if (objSequences.TryGetValue(identifier, out objSequence))
                return objSequence;
            if (objItems.Register(DataTypeId.UnsignedInt, identifier, false, DTGSVItemType.Sequence) == null)
                return null;
            objSequence = new DTGSequence(objItems, identifier);
            objSequences[identifier] = objSequence;
            return objSequence;
        }

        public DTGSequence GetSequenceByIdentifier(string identifier)
        {
            DTGSequence objSequence;
            return identifier != null && objSequences.TryGetValue(identifier, out objSequence) ? objSequence : null;
        }

        public List<DTGSequence> FetchAllRegisteredSequences()
        {
            return new List<DTGSequence>(objSequences.Values);
        }
    }

    #endregion

    #region Records

    /// <summary>
    /// A record registered by a view.
    /// </summary>
    public class DTGRecord
    {
        private readonly DTGSVItems objItems;
        private RecordState enmState;

        internal DTGRecord(DTGSVItems items, string identifier)
        {
            objItems = items;
            Identifier = identifier;
        }

        public string Identifier { get; private set; }

        public event EventHandler<RecordStateEventArgs> RecordStateChanged;

        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            enmState = (RecordState)Convert.ToInt32(value, CultureInfo.InvariantCulture);
            if (RecordStateChanged != null)
                RecordStateChanged(this, new RecordStateEventArgs(enmState));
        }

        public RecordState FetchRecordState()
        {
            return enmState;
        }

        /// <summary>
        /// [command, response code, device status] of the last answer.
        /// </summary>
        public int[] GetRecordResponseCode()
        {
            AppletItem objItem = objItems.Manager == null ? null : objItems.Manager.FindItem(Identifier);
            return objItem == null || objItem.Response == null ? new int[3] : (int[])objItem.Response.Clone();
        }

        /// <summary>
        /// Tells the running sequence how to go on after this record.
        /// </summary>
        public void DoAction(RecordState action)
        {
            IDtmHost objHost = objItems.Host;
            if (objHost != null)
                objHost.RecordAction(Identifier, action);
        }
    }

    /// <summary>
    /// The records of one view.
    /// </summary>
    public class DTGRecordManager
    {
        private readonly DTGSVItems objItems;
        private readonly Dictionary<string, DTGRecord> objRecords = new Dictionary<string, DTGRecord>();

        public DTGRecordManager(DTGSVItems items)
        {
            objItems = items;
        }

        /// <summary>
        /// Registers every record of the description.
        /// </summary>
        public void RegisterAllRecords()
        {
            if (objItems.Manager == null)
                return;
            foreach (string strRecord in objItems.Manager.Description.Records.Keys)
            {
                if (!objRecords.ContainsKey(strRecord) && objItems.Register(DataTypeId.UnsignedInt, strRecord, false, DTGSVItemType.Record) != null)
                    objRecords[strRecord] = new DTGRecord(objItems, strRecord);
            }
        }

        public void UnRegisterRecord(string identifier)
        {
            if (!objRecords.Remove(identifier))
                return;
            objItems.UnRegister(objItems.GetItemByName(identifier));
        }

        public DTGRecord GetRecordByIdentifier(string identifier)
        {
            DTGRecord objRecord;
            return identifier != null && objRecords.TryGetValue(identifier, out objRecord) ? objRecord : null;
        }

        public List<DTGRecord> FetchAllRegisteredRecords()
        {
            return new List<DTGRecord>(objRecords.Values);
        }
    }

    #endregion
}
