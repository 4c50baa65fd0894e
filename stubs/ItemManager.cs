// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library): the applet item manager that
// holds every item of the DTM by name and handle, keeps the device value, the instance dataset
// value and the old value of each, and tells every view registered on an item about its changes.
// The item types, enumerations, records, sequences, menus and observe entries come from the
// device description (Description.xml beside the plug-in).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using DRAVEVIO.DTM500.Library;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// The item manager as the views reach it.
    /// </summary>
    public interface IAppletItemManager
    {
        ISequence GetISequenceInstance { get; }
        GeneralCodes GetItemHandle(string itemName, out int handle);
        void fncGetAsString(int handle, ref string value, bool shadow);
        GeneralCodes fncGetBoolean(int handle, ref bool value, bool shadow);
        GeneralCodes fncGetUInt(int handle, ref double value, bool shadow);
        void fncGetUIntValue(int handle, ref double value);
        GeneralCodes fncPutStringValue(int handle, string value);
        GeneralCodes fncPutValueAsString(int handle, string value);
        GeneralCodes fncRegisterView(IView view);
        void fncUnRegisterView(IView view);
        GeneralCodes fncRegisterViewAtAppletItem(string itemName, bool shadow, int viewHandle, ref int itemHandle, int p5, int p6);
        int fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow);
        GeneralCodes fncStartFormbyRef(ref IView view, string name);
    }

    /// <summary>
    /// Records of the sequences, as the description defines them.
    /// </summary>
    public interface ISequence
    {
        void GetAllRecordsOfSequence(string sequenceName, out List<string> records);
        RecSeqStatus AddRecordsToSequence(string sequenceName, List<string> records, SequenceType type);
    }
}

namespace DTGSVItemManager
{
    #region Description

    /// <summary>
    /// One item of the description: its data type, kind, enumeration and default value.
    /// </summary>
    public sealed class ItemDefinition
    {
        public string Name;
        public string Type = "float";
        public string Enumeration;
        public string Default;
        public int Group;
        public double Min = double.MinValue;
        public double Max = double.MaxValue;
    }

    /// <summary>
    /// One record: a HART command reading or writing its items.
    /// </summary>
    public sealed class RecordDefinition
    {
        public string Name;
        public int Command;
        public bool Write;
        public List<string> Items = new List<string>();
    }

    /// <summary>
    /// The device description: general section, enumerations, items, records, sequences, menus
    /// and observe entries.
    /// </summary>
    public sealed class DeviceDescription
    {
        public readonly Dictionary<string, string> General = new Dictionary<string, string>();
        public readonly Dictionary<string, List<KeyValuePair<int, string>>> Enumerations = new Dictionary<string, List<KeyValuePair<int, string>>>();
        public readonly Dictionary<string, ItemDefinition> Items = new Dictionary<string, ItemDefinition>();
        public readonly Dictionary<string, RecordDefinition> Records = new Dictionary<string, RecordDefinition>();
        public readonly Dictionary<string, List<string>> Sequences = new Dictionary<string, List<string>>();
        public readonly Dictionary<string, string[]> Menus = new Dictionary<string, string[]>();
        public readonly List<ObserveObject_struct> ObserveObjects = new List<ObserveObject_struct>();

        /// <summary>
        /// Reads the description from the file, or gives an empty one when there is none.
        /// </summary>
        public static DeviceDescription Load(string strPath)
        {
            DeviceDescription objDescription = new DeviceDescription();
            if (!File.Exists(strPath))
                return objDescription;
            XmlDocument objDoc = new XmlDocument();
            objDoc.Load(strPath);
            foreach (XmlElement e in objDoc.SelectNodes("/Description/General/Entry"))
                objDescription.General[e.GetAttribute("key")] = e.InnerText;
            foreach (XmlElement e in objDoc.SelectNodes("/Description/Enumerations/Enumeration"))
            {
                List<KeyValuePair<int, string>> lstValues = new List<KeyValuePair<int, string>>();
                foreach (XmlElement v in e.SelectNodes("Value"))
                    lstValues.Add(new KeyValuePair<int, string>(int.Parse(v.GetAttribute("value"), CultureInfo.InvariantCulture), v.InnerText));
                objDescription.Enumerations[e.GetAttribute("name")] = lstValues;
            }
            foreach (XmlElement e in objDoc.SelectNodes("/Description/Items/Item"))
            {
                ItemDefinition objItem = new ItemDefinition();
                objItem.Name = e.GetAttribute("name");
                if (e.HasAttribute("type")) objItem.Type = e.GetAttribute("type");
                if (e.HasAttribute("enum")) objItem.Enumeration = e.GetAttribute("enum");
                if (e.HasAttribute("default")) objItem.Default = e.GetAttribute("default");
                if (e.HasAttribute("group")) objItem.Group = int.Parse(e.GetAttribute("group"), CultureInfo.InvariantCulture);
                if (e.HasAttribute("min")) objItem.Min = double.Parse(e.GetAttribute("min"), CultureInfo.InvariantCulture);
                if (e.HasAttribute("max")) objItem.Max = double.Parse(e.GetAttribute("max"), CultureInfo.InvariantCulture);
                objDescription.Items[objItem.Name] = objItem;
            }
            foreach (XmlElement e in objDoc.SelectNodes("/Description/Records/Record"))
            {
                RecordDefinition objRecord = new RecordDefinition();
                objRecord.Name = e.GetAttribute("name");
                objRecord.Command = int.Parse(e.GetAttribute("command"), CultureInfo.InvariantCulture);
                objRecord.Write = e.GetAttribute("access") == "write";
                objRecord.Items.AddRange(e.InnerText.Split(new char[] { ' ', ',', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries));
                objDescription.Records[objRecord.Name] = objRecord;
            }
            foreach (XmlElement e in objDoc.SelectNodes("/Description/Sequences/Sequence"))
                objDescription.Sequences[e.GetAttribute("name")] = new List<string>(e.InnerText.Split(new char[] { ' ', ',', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (XmlElement e in objDoc.SelectNodes("/Description/Menus/Menu"))
                objDescription.Menus[e.GetAttribute("name")] = new string[] { e.GetAttribute("caption"), e.GetAttribute("sections"), e.GetAttribute("function") };
            foreach (XmlElement e in objDoc.SelectNodes("/Description/Observe/Object"))
                objDescription.ObserveObjects.Add(new ObserveObject_struct { DisplaySVDObject = e.InnerText.Trim(), CaptionId = e.GetAttribute("caption"), UnitSVDObject = e.GetAttribute("unit") });
            return objDescription;
        }

        /// <summary>
        /// The description shipped beside the plug-in.
        /// </summary>
        public static string DefaultPath
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "Description.xml"); }
        }
    }

    #endregion

    #region Items

    /// <summary>
    /// One registration of a view on an item, made by the DTGSVItem that asked for it (none for
    /// a registration through IAppletItemManager).
    /// </summary>
    internal sealed class Registration
    {
        public int ViewHandle;
        public bool Shadow;
        public DTGSVItem Owner;
    }

    /// <summary>
    /// An item with its device value, instance dataset value and old value.
    /// </summary>
    public sealed class AppletItem
    {
        public string Name;
        public int Handle;
        public DataTypeId DataType;
        public DTGSVItemType ItemType;
        public int GroupHandle;
        public string Kind = "float";
        public string Enumeration;
        public object Value;
        public object Shadow;
        public object OldValue;
        public int[] Response;
        internal readonly List<Registration> Registrations = new List<Registration>();
    }

    #endregion

    /// <summary>
    /// The item manager: items by name and handle, views by handle, notifications.
    /// </summary>
    public sealed class AppletItemManager : IAppletItemManager, ISequence
    {
        #region Fields
        private const string LIMIT_PREFIX = "&&ObjectLimit&&";
        private readonly Dictionary<string, AppletItem> objItems = new Dictionary<string, AppletItem>();
        private readonly List<AppletItem> objItemsByHandle = new List<AppletItem>();
        private readonly Dictionary<int, IView> objViews = new Dictionary<int, IView>();
        private int intNextViewHandle = 1;
        #endregion

        public AppletItemManager() : this(DeviceDescription.Load(DeviceDescription.DefaultPath))
        {
        }

        public AppletItemManager(DeviceDescription description)
        {
            Description = description;
            objItemsByHandle.Add(null);
        }

        #region Public members of the stand-in

        /// <summary>The device description the items are typed by.</summary>
        public DeviceDescription Description { get; private set; }

        /// <summary>The DTM that owns this item manager (connect, sequences, close requests).</summary>
        public IDtmHost Host { get; set; }

        /// <summary>
        /// Returns the item of the name, creating it from the description (or with the given
        /// type) when it does not exist yet.
        /// </summary>
        public AppletItem EnsureItem(string strName, DataTypeId enmType, DTGSVItemType enmItemType, int intGroup)
        {
            AppletItem objItem;
            if (objItems.TryGetValue(strName, out objItem))
                return objItem;
            objItem = new AppletItem();
            objItem.Name = strName;
            objItem.Handle = objItemsByHandle.Count;
            objItem.DataType = enmType;
            objItem.ItemType = enmItemType;
            objItem.GroupHandle = intGroup;
            objItem.Kind = KindOf(enmType);
            ItemDefinition objDef;
            if (Description.Items.TryGetValue(strName, out objDef))
            {
                objItem.Kind = objDef.Type;
                objItem.Enumeration = objDef.Enumeration;
                if (objDef.Group != 0)
                    objItem.GroupHandle = objDef.Group;
                if (objDef.Default != null)
                    objItem.Value = objItem.Shadow = Convert(objItem, objDef.Default);
            }
            if (Description.Records.ContainsKey(strName))
                objItem.ItemType = DTGSVItemType.Record;
            else if (Description.Sequences.ContainsKey(strName))
                objItem.ItemType = DTGSVItemType.Sequence;
            // A limit item starts by allowing every entry (255) of its item's enumeration.
            List<KeyValuePair<int, string>> lstEnum;
            if (strName.StartsWith(LIMIT_PREFIX, StringComparison.Ordinal) && Description.Items.TryGetValue(strName.Substring(LIMIT_PREFIX.Length), out objDef)
                && objDef.Enumeration != null && Description.Enumerations.TryGetValue(objDef.Enumeration, out lstEnum))
            {
                int[] arrAllowed = new int[lstEnum.Count];
                for (int i = 0; i < arrAllowed.Length; i++)
                    arrAllowed[i] = 255;
                objItem.Value = objItem.Shadow = arrAllowed;
            }
            if (objItem.Value == null)
                objItem.Value = objItem.Shadow = Convert(objItem, null);
            objItems[strName] = objItem;
            objItemsByHandle.Add(objItem);
            return objItem;
        }

        public AppletItem FindItem(string strName)
        {
            AppletItem objItem;
            objItems.TryGetValue(strName, out objItem);
            return objItem;
        }

        public AppletItem FindItem(int intHandle)
        {
            return intHandle > 0 && intHandle < objItemsByHandle.Count ? objItemsByHandle[intHandle] : null;
        }

        /// <summary>
        /// Reads the device value (shadow false) or the instance dataset value (shadow true).
        /// </summary>
        public object GetValue(string strName, bool blnShadow)
        {
            AppletItem objItem = FindItem(strName);
            if (objItem == null)
                return null;
            return blnShadow ? objItem.Shadow : objItem.Value;
        }

        /// <summary>
        /// Puts a value and notifies the registered views. State bit 1: a view or control put
        /// it; 8: it came from the device or the dataset. Record and sequence items (and forced
        /// puts) notify on every put, other items only on a change.
        /// </summary>
        public GeneralCodes SetValue(string strName, object objValue, int intState, bool blnShadowToo, bool blnForce = false)
        {
            AppletItem objItem = EnsureItem(strName, DataTypeId.Float, DTGSVItemType.SVD_APPLET_ITEM, 0);
            object objNew = Convert(objItem, objValue);
            bool blnChanged = !Equal(objItem.Value, objNew) || (blnShadowToo && !Equal(objItem.Shadow, objNew));
            bool blnAlways = blnForce || objItem.ItemType == DTGSVItemType.Record || objItem.ItemType == DTGSVItemType.Sequence;
            if (!Equal(objItem.Value, objNew))
                objItem.OldValue = objItem.Value;
            objItem.Value = objNew;
            if (blnShadowToo)
                objItem.Shadow = objNew;
            if (blnChanged || blnAlways)
                Notify(objItem, intState);
            return GeneralCodes.OK;
        }

        /// <summary>
        /// Puts only the instance dataset value; a change is told to the registrations made on
        /// the instance dataset (state 8).
        /// </summary>
        public void SetShadow(string strName, object objValue)
        {
            AppletItem objItem = EnsureItem(strName, DataTypeId.Float, DTGSVItemType.SVD_APPLET_ITEM, 0);
            object objNew = Convert(objItem, objValue);
            bool blnChanged = !Equal(objItem.Shadow, objNew);
            objItem.Shadow = objNew;
            if (blnChanged)
                Notify(objItem, 8, true);
        }

        /// <summary>
        /// Tells every registration of the item about its value; a view registered more than
        /// once on the same side of the item hears of it once.
        /// </summary>
        public void Notify(AppletItem objItem, int intState, bool blnShadowOnly = false)
        {
            List<Registration> lstTold = new List<Registration>();
            foreach (Registration objReg in objItem.Registrations.ToArray())
            {
                if (blnShadowOnly && !objReg.Shadow)
                    continue;
                if (objReg.Owner != null)
                    objReg.Owner.RaiseValueChanged(objReg.Shadow ? objItem.Shadow : objItem.Value);
                IView objView;
                if (lstTold.Exists(r => r.ViewHandle == objReg.ViewHandle && r.Shadow == objReg.Shadow) || !objViews.TryGetValue(objReg.ViewHandle, out objView) || objView == null)
                    continue;
                lstTold.Add(objReg);
                objView.NotifyChanged(objItem.Handle, objReg.Shadow, intState, 0);
            }
        }

        /// <summary>
        /// Whether the description allows the value: one of the item's enumeration, within its
        /// range.
        /// </summary>
        public bool Allows(AppletItem objItem, object objValue)
        {
            ItemDefinition objDef;
            if (!(objValue is double) || !Description.Items.TryGetValue(objItem.Name, out objDef))
                return true;
            double dblValue = (double)objValue;
            List<KeyValuePair<int, string>> lstEnum;
            if (objDef.Enumeration != null && Description.Enumerations.TryGetValue(objDef.Enumeration, out lstEnum) && !lstEnum.Exists(p => p.Key == dblValue))
                return false;
            return dblValue >= objDef.Min && dblValue <= objDef.Max;
        }

        /// <summary>
        /// Registers a view at an item (once per view, shadow flag and owner).
        /// </summary>
        public void Register(AppletItem objItem, int intViewHandle, bool blnShadow, DTGSVItem objOwner)
        {
            foreach (Registration objExisting in objItem.Registrations)
            {
                if (objExisting.ViewHandle == intViewHandle && objExisting.Shadow == blnShadow && objExisting.Owner == objOwner)
                    return;
            }
            objItem.Registrations.Add(new Registration { ViewHandle = intViewHandle, Shadow = blnShadow, Owner = objOwner });
        }

        /// <summary>
        /// Drops the registrations of a view on an item (of one owner where given).
        /// </summary>
        public void UnRegister(AppletItem objItem, int intViewHandle, DTGSVItem objOwner)
        {
            objItem.Registrations.RemoveAll(r => r.ViewHandle == intViewHandle && (objOwner == null || r.Owner == objOwner));
        }

        /// <summary>
        /// The handle of a registered view, or 0.
        /// </summary>
        public int GetViewHandle(IView view)
        {
            foreach (KeyValuePair<int, IView> objPair in objViews)
            {
                if (ReferenceEquals(objPair.Value, view))
                    return objPair.Key;
            }
            return 0;
        }

        /// <summary>
        /// Registers a view and returns its handle.
        /// </summary>
        public int RegisterView(IView view)
        {
            int intHandle = GetViewHandle(view);
            if (intHandle != 0)
                return intHandle;
            intHandle = intNextViewHandle++;
            objViews[intHandle] = view;
            return intHandle;
        }

        /// <summary>
        /// The parameters an instance dataset holds: the existing items that the description's
        /// write records write.
        /// </summary>
        public List<string> DatasetItems()
        {
            List<string> lstItems = new List<string>();
            foreach (RecordDefinition objRecord in Description.Records.Values)
            {
                foreach (string strItem in objRecord.Items)
                {
                    if (objRecord.Write && !lstItems.Contains(strItem) && FindItem(strItem) != null)
                        lstItems.Add(strItem);
                }
            }
            return lstItems;
        }

        /// <summary>
        /// Compares the device values of the dataset's parameters with the instance dataset:
        /// &amp;&amp;private&amp;&amp;DatasetEqualsDevice tells whether all are equal, and a
        /// difference is marked in &amp;&amp;private_FDT&amp;&amp;modifiedInDevice.
        /// </summary>
        public void CompareDataset()
        {
            bool blnEqual = DatasetItems().TrueForAll(s => Equal(GetValue(s, false), GetValue(s, true)));
            SetValue("&&private&&DatasetEqualsDevice", blnEqual, 8, true);
            if (!blnEqual)
                SetValue("&&private_FDT&&modifiedInDevice", true, 8, true);
        }

        #endregion

        #region Value conversion

        /// <summary>
        /// The kind of value a data type carries: float, string, bool.
        /// </summary>
        public static string KindOf(DataTypeId enmType)
        {
            if (enmType == DataTypeId.VisibleString || enmType == DataTypeId.OctetString || enmType == DataTypeId.PackedAscii)
                return "string";
            if (enmType == DataTypeId.Boolean)
                return "bool";
            return "float";
        }

        /// <summary>
        /// Numbers are kept as double, texts as string, flags as bool, arrays as they are.
        /// </summary>
        public static object Convert(AppletItem objItem, object objValue)
        {
            if (objValue is Array)
                return objValue;
            // An enumeration value is taken as its number, as COM passes it.
            if (objValue is Enum)
                objValue = System.Convert.ToInt64(objValue, CultureInfo.InvariantCulture);
            switch (objItem.Kind)
            {
                case "string":
                    return objValue == null ? string.Empty : System.Convert.ToString(objValue, CultureInfo.InvariantCulture);
                case "bool":
                    if (objValue == null) return false;
                    if (objValue is string)
                    {
                        double dblFlag;
                        if (double.TryParse((string)objValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dblFlag))
                            return dblFlag != 0;
                        return string.Equals((string)objValue, "true", StringComparison.OrdinalIgnoreCase);
                    }
                    return System.Convert.ToBoolean(objValue, CultureInfo.InvariantCulture);
                default:
                    if (objValue == null) return 0.0;
                    if (objValue is bool) return (bool)objValue ? 1.0 : 0.0;
                    if (objValue is string)
                    {
                        double dblValue;
                        if (double.TryParse((string)objValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue))
                            return dblValue;
                        return objValue;
                    }
                    return System.Convert.ToDouble(objValue, CultureInfo.InvariantCulture);
            }
        }

        private static bool Equal(object a, object b)
        {
            if (a is Array && b is Array)
            {
                Array x = (Array)a, y = (Array)b;
                if (x.Length != y.Length) return false;
                for (int i = 0; i < x.Length; i++)
                    if (!Equals(x.GetValue(i), y.GetValue(i))) return false;
                return true;
            }
            return Equals(a, b);
        }

        #endregion

        #region IAppletItemManager

        ISequence IAppletItemManager.GetISequenceInstance
        {
            get { return this; }
        }

        GeneralCodes IAppletItemManager.GetItemHandle(string itemName, out int handle)
        {
            AppletItem objItem = FindItem(itemName);
            handle = objItem == null ? 0 : objItem.Handle;
            return objItem == null ? GeneralCodes.ItemNotFound : GeneralCodes.OK;
        }

        void IAppletItemManager.fncGetAsString(int handle, ref string value, bool shadow)
        {
            AppletItem objItem = FindItem(handle);
            if (objItem != null)
                value = System.Convert.ToString(shadow ? objItem.Shadow : objItem.Value, CultureInfo.InvariantCulture);
        }

        GeneralCodes IAppletItemManager.fncGetBoolean(int handle, ref bool value, bool shadow)
        {
            AppletItem objItem = FindItem(handle);
            if (objItem == null)
                return GeneralCodes.ItemNotFound;
            value = System.Convert.ToBoolean(shadow ? objItem.Shadow : objItem.Value, CultureInfo.InvariantCulture);
            return GeneralCodes.OK;
        }

        GeneralCodes IAppletItemManager.fncGetUInt(int handle, ref double value, bool shadow)
        {
            AppletItem objItem = FindItem(handle);
            if (objItem == null)
                return GeneralCodes.ItemNotFound;
            value = System.Convert.ToDouble(shadow ? objItem.Shadow : objItem.Value, CultureInfo.InvariantCulture);
            return GeneralCodes.OK;
        }

        void IAppletItemManager.fncGetUIntValue(int handle, ref double value)
        {
            AppletItem objItem = FindItem(handle);
            if (objItem != null)
                value = System.Convert.ToDouble(objItem.Value, CultureInfo.InvariantCulture);
        }

        GeneralCodes IAppletItemManager.fncPutStringValue(int handle, string value)
        {
            AppletItem objItem = FindItem(handle);
            return objItem == null ? GeneralCodes.ItemNotFound : SetValue(objItem.Name, value, 1, false);
        }

        GeneralCodes IAppletItemManager.fncPutValueAsString(int handle, string value)
        {
            AppletItem objItem = FindItem(handle);
            return objItem == null ? GeneralCodes.ItemNotFound : SetValue(objItem.Name, value, 1, false);
        }

        /// <summary>
        /// Registers the view and hands it its handle and this item manager (a page such as
        /// Parameter_Setup registers its items there), then the current values.
        /// </summary>
        GeneralCodes IAppletItemManager.fncRegisterView(IView view)
        {
            int intHandle = RegisterView(view);
            view.SetAppletItemManagRef(intHandle, this);
            NotifyCurrentValues(view, intHandle);
            return GeneralCodes.OK;
        }

        void IAppletItemManager.fncUnRegisterView(IView view)
        {
            int intHandle = GetViewHandle(view);
            if (intHandle == 0)
                return;
            objViews.Remove(intHandle);
            foreach (AppletItem objItem in objItems.Values)
                UnRegister(objItem, intHandle, null);
        }

        GeneralCodes IAppletItemManager.fncRegisterViewAtAppletItem(string itemName, bool shadow, int viewHandle, ref int itemHandle, int p5, int p6)
        {
            AppletItem objItem = EnsureItem(itemName, DataTypeId.VisibleString, DTGSVItemType.SVD_APPLET_ITEM, 0);
            Register(objItem, viewHandle, shadow, null);
            itemHandle = objItem.Handle;
            // An update interval (p6) asks for the item to be read cyclically.
            if (p6 != 0 && Host != null)
                Host.ReadCyclic(itemName);
            return GeneralCodes.OK;
        }

        int IAppletItemManager.fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow)
        {
            AppletItem objItem = FindItem(itemHandle);
            if (objItem == null)
                return (int)GeneralCodes.ItemNotFound;
            objItem.Registrations.RemoveAll(r => r.ViewHandle == viewHandle && r.Owner == null && r.Shadow == shadow);
            return (int)GeneralCodes.OK;
        }

        GeneralCodes IAppletItemManager.fncStartFormbyRef(ref IView view, string name)
        {
            int intHandle = RegisterView(view);
            view.SetAppletItemManagRef(intHandle, this);
            NotifyCurrentValues(view, intHandle);
            return GeneralCodes.OK;
        }

        /// <summary>
        /// Tells a view that has just registered its items their current values (state 8), so a
        /// view opened late still learns the connection, data source, lock and values the others
        /// were told before. Records and sequences are left out: they have no state before a run.
        /// </summary>
        private void NotifyCurrentValues(IView view, int intViewHandle)
        {
            foreach (AppletItem objItem in objItemsByHandle.ToArray())
            {
                if (objItem == null || objItem.ItemType == DTGSVItemType.Record || objItem.ItemType == DTGSVItemType.Sequence)
                    continue;
                foreach (bool blnShadow in new bool[] { false, true })
                {
                    if (objItem.Registrations.Exists(r => r.ViewHandle == intViewHandle && r.Shadow == blnShadow))
                        view.NotifyChanged(objItem.Handle, blnShadow, 8, 0);
                }
            }
        }

        #endregion

        #region ISequence

        void ISequence.GetAllRecordsOfSequence(string sequenceName, out List<string> records)
        {
            List<string> lstRecords;
            records = Description.Sequences.TryGetValue(sequenceName, out lstRecords) ? new List<string>(lstRecords) : new List<string>();
        }

        RecSeqStatus ISequence.AddRecordsToSequence(string sequenceName, List<string> records, SequenceType type)
        {
            List<string> lstRecords;
            if (!Description.Sequences.TryGetValue(sequenceName, out lstRecords))
                Description.Sequences[sequenceName] = lstRecords = new List<string>();
            foreach (string strRecord in records)
            {
                if (!lstRecords.Contains(strRecord))
                    lstRecords.Add(strRecord);
            }
            return RecSeqStatus.RECORD_ADDED;
        }

        #endregion
    }

    /// <summary>
    /// What the item manager asks of the DTM that owns it.
    /// </summary>
    public interface IDtmHost
    {
        GeneralCodes Connect();
        void CloseActivex(string invokeId);
        GeneralCodes StartSequence(string sequenceName);
        GeneralCodes ForceSequence(string sequenceName, int viewHandle);
        void StartAdjust(string sequenceName);
        GeneralCodes LoadFromDevice();
        void SequenceAction(string sequenceName, Sequence action);
        void RecordAction(string recordName, RecordState action);
        void ReadCyclic(string itemName);
    }
}
