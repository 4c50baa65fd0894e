// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library): DTGSVItems, the per-view
// access to the item manager (register items, read and put values, description lookups), and
// DTGSVItem, one registered item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using DTGSVItemManager;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// The value of an item after a change.
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    /// <summary>
    /// One item as a view registered it.
    /// </summary>
    public class DTGSVItem
    {
        public DTGSVItem(string name, DataTypeId type, int groupHandle, bool shadow)
        {
            ItemName = name;
            DataType = type;
            GroupHandle = groupHandle;
            Shadow = shadow;
            ItemType = DTGSVItemType.SVD_APPLET_ITEM;
        }

        public string ItemName { get; private set; }
        public int ItemHandle { get; internal set; }
        public int GroupHandle { get; internal set; }
        public DataTypeId DataType { get; private set; }
        public DTGSVItemType ItemType { get; set; }
        public bool Shadow { get; private set; }

        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        internal void RaiseValueChanged(object value)
        {
            if (ValueChanged != null)
                ValueChanged(this, new ValueChangedEventArgs(value));
        }
    }

    /// <summary>
    /// The items of one view.
    /// </summary>
    public class DTGSVItems : IDisposable
    {
        #region Fields
        private readonly IAppletItemManager objAppletItemManager;
        private readonly AppletItemManager objManager;
        private readonly int intViewHandle;
        private readonly List<DTGSVItem> objRegistered = new List<DTGSVItem>();
        #endregion

        public DTGSVItems(IAppletItemManager appletItemManager, int viewHandle)
        {
            objAppletItemManager = appletItemManager;
            objManager = appletItemManager as AppletItemManager;
            intViewHandle = viewHandle;
        }

        public IAppletItemManager AppletItemManager
        {
            get { return objAppletItemManager; }
        }

        internal AppletItemManager Manager
        {
            get { return objManager; }
        }

        internal int ViewHandle
        {
            get { return intViewHandle; }
        }

        /// <summary>The DTM owning the item manager, or null.</summary>
        internal IDtmHost Host
        {
            get { return objManager == null ? null : objManager.Host; }
        }

        #region Registration

        public DTGSVItem Register(DataTypeId type, string name, bool shadow)
        {
            return Register(type, name, shadow, 0, 0, DTGSVItemType.SVD_APPLET_ITEM);
        }

        public DTGSVItem Register(DataTypeId type, string name, bool shadow, DTGSVItemType itemType)
        {
            return Register(type, name, shadow, 0, 0, itemType);
        }

        public DTGSVItem Register(DataTypeId type, string name, bool shadow, int groupHandle, DTGSVItemType itemType)
        {
            return Register(type, name, shadow, groupHandle, 0, itemType);
        }

        /// <summary>
        /// Each call makes a registration of its own, owned by the DTGSVItem it returns.
        /// </summary>
        public DTGSVItem Register(DataTypeId type, string name, bool shadow, int groupHandle, short updateInterval, DTGSVItemType itemType)
        {
            if (objManager == null || string.IsNullOrEmpty(name))
                return null;
            AppletItem objAppletItem = objManager.EnsureItem(name, type, itemType, groupHandle);
            DTGSVItem objItem = new DTGSVItem(name, type, objAppletItem.GroupHandle, shadow);
            objItem.ItemType = objAppletItem.ItemType;
            Register(objItem);
            return objItem;
        }

        /// <summary>
        /// Registers an item made by the caller; its ValueChanged event follows the item and
        /// tells its current value at once.
        /// </summary>
        public bool Register(DTGSVItem item)
        {
            if (objManager == null || item == null)
                return false;
            AppletItem objAppletItem = objManager.EnsureItem(item.ItemName, item.DataType, item.ItemType, item.GroupHandle);
            item.ItemHandle = objAppletItem.Handle;
            objManager.Register(objAppletItem, intViewHandle, item.Shadow, item);
            objRegistered.Add(item);
            item.RaiseValueChanged(item.Shadow ? objAppletItem.Shadow : objAppletItem.Value);
            return true;
        }

        /// <summary>
        /// Drops only this registration of the item.
        /// </summary>
        public void UnRegister(DTGSVItem item)
        {
            AppletItem objAppletItem = objManager == null || item == null ? null : objManager.FindItem(item.ItemName);
            if (objAppletItem == null)
                return;
            objRegistered.Remove(item);
            objManager.UnRegister(objAppletItem, intViewHandle, item);
        }

        /// <summary>
        /// The DTM's own items (connection, user level, locks) are always there.
        /// </summary>
        public bool RegisterFDTItems()
        {
            return objManager != null;
        }

        /// <summary>
        /// The view's latest registration of the name (so a registration made for a moment is
        /// the one dropped after it), else the item itself.
        /// </summary>
        public DTGSVItem GetItemByName(string name)
        {
            DTGSVItem objItem = objRegistered.FindLast(i => i.ItemName == name);
            return objItem ?? Wrap(objManager == null || name == null ? null : objManager.FindItem(name));
        }

        /// <summary>
        /// The view's first registration of the item, else the item itself.
        /// </summary>
        public DTGSVItem GetItemByHandle(int handle)
        {
            AppletItem objAppletItem = objManager == null ? null : objManager.FindItem(handle);
            if (objAppletItem == null)
                return null;
            return objRegistered.Find(i => i.ItemName == objAppletItem.Name) ?? Wrap(objAppletItem);
        }

        private static DTGSVItem Wrap(AppletItem objAppletItem)
        {
            if (objAppletItem == null)
                return null;
            DTGSVItem objItem = new DTGSVItem(objAppletItem.Name, objAppletItem.DataType, objAppletItem.GroupHandle, false);
            objItem.ItemHandle = objAppletItem.Handle;
            objItem.ItemType = objAppletItem.ItemType;
            return objItem;
        }

        #endregion

        #region Values

        public object GetItemCurrentValue(string name)
        {
            return objManager == null ? null : objManager.GetValue(name, false);
        }

        public object GetItemCurrentValue(string name, bool shadow)
        {
            return objManager == null ? null : objManager.GetValue(name, shadow);
        }

        public object GetItemCurrentValue(DTGSVItem item)
        {
            return item == null ? null : GetItemCurrentValue(item.ItemName, item.Shadow);
        }

        public object GetItemOldValue(string name)
        {
            AppletItem objItem = objManager == null ? null : objManager.FindItem(name);
            return objItem == null ? null : objItem.OldValue ?? objItem.Value;
        }

        /// <summary>
        /// Puts the value; one the description does not allow is refused.
        /// </summary>
        public GeneralCodes PutItemValue(string name, object value)
        {
            if (objManager == null)
                return GeneralCodes.ItemNotFound;
            AppletItem objItem = objManager.EnsureItem(name, DataTypeId.Float, DTGSVItemType.SVD_APPLET_ITEM, 0);
            if (!objManager.Allows(objItem, DTGSVItemManager.AppletItemManager.Convert(objItem, value)))
                return GeneralCodes.DTG_SDO_ERROR;
            return objManager.SetValue(name, value, 1, false);
        }

        #endregion

        #region Description lookups

        public string GetGeneralSectionData(string key)
        {
            string strValue;
            return objManager != null && objManager.Description.General.TryGetValue(key, out strValue) ? strValue : string.Empty;
        }

        public string FetchHelpFileName()
        {
            return GetGeneralSectionData("HelpFile");
        }

        /// <summary>
        /// The enumeration as "value,text;value,text;..." (see DTGHelper).
        /// </summary>
        public string FncEnumFromDdm2String(string enumName)
        {
            List<KeyValuePair<int, string>> lstValues;
            if (objManager == null || !objManager.Description.Enumerations.TryGetValue(enumName, out lstValues))
                return string.Empty;
            StringBuilder sbEnum = new StringBuilder();
            foreach (KeyValuePair<int, string> objPair in lstValues)
            {
                if (sbEnum.Length > 0)
                    sbEnum.Append(';');
                sbEnum.Append(objPair.Key.ToString(CultureInfo.InvariantCulture)).Append(',').Append(objPair.Value);
            }
            return sbEnum.ToString();
        }

        /// <summary>
        /// The value at the position of the enumeration, or -1 past its end.
        /// </summary>
        public int FncEnumValFromPos(string enumName, int pos)
        {
            List<KeyValuePair<int, string>> lstValues;
            if (objManager == null || !objManager.Description.Enumerations.TryGetValue(enumName, out lstValues) || pos < 0 || pos >= lstValues.Count)
                return -1;
            return lstValues[pos].Key;
        }

        public bool CheckForMenuItem(string name)
        {
            return objManager != null && objManager.Description.Menus.ContainsKey(name);
        }

        /// <summary>
        /// The menu's "Sections" and "FunctionName" entries.
        /// </summary>
        public Hashtable GetNormalMenuData(string name)
        {
            Hashtable objData = new Hashtable();
            string[] arrMenu;
            if (objManager != null && objManager.Description.Menus.TryGetValue(name, out arrMenu))
            {
                objData["Caption"] = arrMenu[0];
                objData["Sections"] = arrMenu[1];
                objData["FunctionName"] = arrMenu[2];
            }
            return objData;
        }

        public ObserveObject_struct[] GetObserveObjects()
        {
            return objManager == null ? new ObserveObject_struct[0] : objManager.Description.ObserveObjects.ToArray();
        }

        #endregion

        #region DTM requests

        public GeneralCodes Connect(string p)
        {
            return objManager != null && objManager.Host != null ? objManager.Host.Connect() : GeneralCodes.FAIL;
        }

        public void CloseActivex(string invokeId)
        {
            if (objManager != null && objManager.Host != null)
                objManager.Host.CloseActivex(invokeId);
        }

        public GeneralCodes StartSequence(string sequenceName)
        {
            return objManager != null && objManager.Host != null ? objManager.Host.StartSequence(sequenceName) : GeneralCodes.FAIL;
        }

        public void StartAdjust(string sequenceIdentifier)
        {
            if (objManager != null && objManager.Host != null)
                objManager.Host.StartAdjust(sequenceIdentifier);
        }

        /// <summary>
        /// Compares the device values of the dataset's parameters with the instance dataset.
        /// </summary>
        public void CompareDeviceAndInstanceDataset()
        {
            if (objManager != null)
                objManager.CompareDataset();
        }

        /// <summary>
        /// The instance dataset's parameters become the current values.
        /// </summary>
        public GeneralCodes LoadFromDatabase(string p)
        {
            if (objManager == null)
                return GeneralCodes.FAIL;
            foreach (string strName in objManager.DatasetItems())
                objManager.SetValue(strName, objManager.GetValue(strName, true), 8, false);
            objManager.CompareDataset();
            return GeneralCodes.OK;
        }

        /// <summary>
        /// The DTM's upload from the device (its adjust step makes the values read the instance
        /// dataset's and compares them).
        /// </summary>
        public GeneralCodes LoadFromDevice(string p)
        {
            return objManager != null && objManager.Host != null ? objManager.Host.LoadFromDevice() : GeneralCodes.FAIL;
        }

        /// <summary>
        /// The current values of the dataset's parameters become the instance dataset.
        /// </summary>
        public GeneralCodes SaveToDatabase(string p)
        {
            if (objManager == null)
                return GeneralCodes.FAIL;
            foreach (string strName in objManager.DatasetItems())
                objManager.SetShadow(strName, objManager.GetValue(strName, false));
            objManager.CompareDataset();
            return GeneralCodes.OK;
        }

        public void Dispose()
        {
            if (objManager == null)
                return;
            foreach (DTGSVItem objItem in objRegistered.ToArray())
                UnRegister(objItem);
        }

        #endregion
    }
}
