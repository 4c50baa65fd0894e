// Stands in for the DTM framework library's binding of its controls to items: item values shown
// as text (enumeration texts from the description, filtered by the &&ObjectLimit&& items), items
// followed through owner registrations, and the edits a view's controls made until the view
// commits or discards them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DTGSVItemManager;

namespace DRAVEVIO.DTM500.Library
{
    #region IItemBound

    /// <summary>
    /// A control DTGCtrlItemHandler binds to the items named by its ObjectName* properties.
    /// </summary>
    internal interface IItemBound
    {
        void Bind(ItemContext context);
        void Unbind();
        void ShowValues();
    }

    /// <summary>
    /// A bound control following its items in lstWatches: Bind releases what it followed before,
    /// keeps the context, follows the items (WatchItems) and shows them; ShowValues (also the
    /// watches' callback) shows them while bound; Unbind releases them.
    /// </summary>
    public abstract class ItemBoundControl : UserControl, IItemBound
    {
        private protected ItemContext objContext;
        private protected readonly List<ItemWatch> lstWatches = new List<ItemWatch>();

        /// <summary>
        /// Follows the control's items in the context (instead of those it followed) and shows them.
        /// </summary>
        void IItemBound.Bind(ItemContext context)
        {
            ((IItemBound)this).Unbind();
            objContext = context;
            WatchItems(context);
            ((IItemBound)this).ShowValues();
        }

        /// <summary>
        /// Stops following the items.
        /// </summary>
        void IItemBound.Unbind()
        {
            ItemWatch.ReleaseAll(lstWatches);
            objContext = null;
            ReleaseItems();
        }

        /// <summary>
        /// Shows the item values while bound.
        /// </summary>
        void IItemBound.ShowValues()
        {
            if (objContext != null)
                ShowItems();
        }

        /// <summary>
        /// Follows the control's items in lstWatches (translating its texts first where it has any).
        /// </summary>
        private protected abstract void WatchItems(ItemContext context);

        /// <summary>
        /// Resets what WatchItems set besides the watches.
        /// </summary>
        private protected virtual void ReleaseItems()
        {
        }

        /// <summary>
        /// Shows the item values (objContext is set).
        /// </summary>
        private protected abstract void ShowItems();
    }

    #endregion

    #region ItemWatch

    /// <summary>
    /// One followed item: an owner registration whose changes call back on the control's thread.
    /// </summary>
    internal sealed class ItemWatch
    {
        private readonly DTGSVItems objItems;
        private readonly DTGSVItem objItem;

        /// <summary>
        /// Registers the item (creating it from the description when needed) and follows it.
        /// </summary>
        public ItemWatch(DTGSVItems items, string name, Control owner, Action<object> onChange)
        {
            objItems = items;
            objItem = new DTGSVItem(name, DataTypeId.Float, 0, false);
            objItem.ValueChanged += delegate(object sender, ValueChangedEventArgs e)
            {
                if (owner.IsDisposed)
                    return;
                if (owner.InvokeRequired)
                    owner.BeginInvoke(onChange, new object[] { e.Value });
                else
                    onChange(e.Value);
            };
            objItems.Register(objItem);
        }

        /// <summary>
        /// Drops the registration.
        /// </summary>
        public void Release()
        {
            objItems.UnRegister(objItem);
        }

        /// <summary>
        /// Drops the registrations of a control's watches (skipping the items it did not follow)
        /// and empties the list.
        /// </summary>
        public static void ReleaseAll(List<ItemWatch> watches)
        {
            foreach (ItemWatch objWatch in watches)
            {
                if (objWatch != null)
                    objWatch.Release();
            }
            watches.Clear();
        }
    }

    #endregion

    #region EditLog

    /// <summary>
    /// The edits of one view's controls since the last commit or discard.
    /// An edit goes into its item at once (state 1): the pages' rules react to the item (the AO
    /// reaction choice shows the matching range box in Parameter_Setup), and views start
    /// sequences writing the edited items without committing first (the trim value in
    /// Calibration, the lock choice in Extras). The log keeps the value each item had before its
    /// first edit: the view stays Modified until it commits (the values stay) or discards (the
    /// values before are put back). A later change of the item by anyone else (device, rules)
    /// supersedes the edit. A text that does not parse or lies outside its limits is not put and
    /// makes the view Invalid until commit or discard.
    /// </summary>
    internal sealed class EditLog
    {
        private readonly Dictionary<string, object> objBefore = new Dictionary<string, object>();
        private readonly Dictionary<string, object> objPut = new Dictionary<string, object>();
        private readonly List<Control> lstInvalid = new List<Control>();

        /// <summary>Invalid while a rejected text is shown, Modified while an edit is kept.</summary>
        public DataState State
        {
            get { return lstInvalid.Count > 0 ? DataState.Invalid : objPut.Count > 0 ? DataState.Modified : DataState.NotModified; }
        }

        /// <summary>
        /// Puts an edit into its item, remembering the value before the first edit.
        /// </summary>
        public void Put(AppletItemManager manager, string name, object value)
        {
            AppletItem objItem = manager.EnsureItem(name, DataTypeId.Float, DTGSVItemType.SVD_APPLET_ITEM, 0);
            object objNew = AppletItemManager.Convert(objItem, value);
            if (!objBefore.ContainsKey(name))
                objBefore[name] = objItem.Value;
            if (Equals(objBefore[name], objNew))
            {
                objBefore.Remove(name);
                objPut.Remove(name);
            }
            else
            {
                objPut[name] = objNew;
            }
            manager.SetValue(name, objNew, 1, false);
        }

        /// <summary>
        /// Forgets the edit of an item that someone else has changed since.
        /// </summary>
        public void Follow(string name, object value)
        {
            object objMine;
            if (objPut.TryGetValue(name, out objMine) && !Equals(objMine, value))
            {
                objPut.Remove(name);
                objBefore.Remove(name);
            }
        }

        /// <summary>
        /// Marks the text of a control rejected or accepted.
        /// </summary>
        public void SetInvalid(Control control, bool invalid)
        {
            lstInvalid.Remove(control);
            if (invalid)
                lstInvalid.Add(control);
        }

        /// <summary>
        /// Whether the control shows a rejected text.
        /// </summary>
        public bool IsInvalid(Control control)
        {
            return lstInvalid.Contains(control);
        }

        /// <summary>
        /// Keeps the edits (they are in the items already) and forgets rejected texts.
        /// </summary>
        public void Commit()
        {
            objBefore.Clear();
            objPut.Clear();
            lstInvalid.Clear();
        }

        /// <summary>
        /// Puts back the values the items had before their edits.
        /// </summary>
        public void Discard(AppletItemManager manager)
        {
            Dictionary<string, object> objRestore = new Dictionary<string, object>(objBefore);
            Commit();
            if (manager == null)
                return;
            foreach (KeyValuePair<string, object> objPair in objRestore)
                manager.SetValue(objPair.Key, objPair.Value, 1, false);
        }
    }

    #endregion

    #region ItemContext

    /// <summary>
    /// What a bound control needs: the item manager, the view's resource, the view's edit log
    /// (null for a control that only shows), and the value/text conversions.
    /// </summary>
    internal sealed class ItemContext
    {
        private const string LIMIT_PREFIX = "&&ObjectLimit&&";
        private const int LIMIT_ALLOWED = 255;

        public readonly AppletItemManager Manager;
        public readonly IResource Resource;
        public readonly EditLog Edits;
        private readonly DTGSVItems objItems;

        private ItemContext(AppletItemManager manager, IResource resource, EditLog edits)
        {
            Manager = manager;
            Resource = resource;
            Edits = edits;
            objItems = new DTGSVItems(manager, 0);
        }

        /// <summary>
        /// A context on the item manager, or null when there is none.
        /// </summary>
        public static ItemContext Create(IAppletItemManager manager, IResource resource, EditLog edits)
        {
            AppletItemManager objManager = manager as AppletItemManager;
            return objManager == null ? null : new ItemContext(objManager, resource, edits);
        }

        #region Items

        /// <summary>
        /// Follows an item (only an existing or described one when mustExist); null for no name.
        /// </summary>
        public ItemWatch Watch(string name, Control owner, bool mustExist, Action refresh)
        {
            if (string.IsNullOrEmpty(name) || (mustExist && !Exists(name)))
                return null;
            return new ItemWatch(objItems, name, owner, delegate(object value)
            {
                if (Edits != null)
                    Edits.Follow(name, value);
                refresh();
            });
        }

        /// <summary>
        /// Whether the item exists or the description defines it.
        /// </summary>
        public bool Exists(string name)
        {
            return !string.IsNullOrEmpty(name) && (Manager.FindItem(name) != null || Manager.Description.Items.ContainsKey(name));
        }

        /// <summary>
        /// The current (not the instance dataset) value of the item.
        /// </summary>
        public object Value(string name)
        {
            return string.IsNullOrEmpty(name) ? null : Manager.GetValue(name, false);
        }

        /// <summary>
        /// Puts an edit: into the view's edit log, or straight into the item.
        /// </summary>
        public void Put(string name, object value)
        {
            if (Edits != null)
                Edits.Put(Manager, name, value);
            else
                Manager.SetValue(name, value, 1, false);
        }

        #endregion

        #region Texts

        /// <summary>
        /// The text of a resource id; the id itself when there is no text.
        /// </summary>
        public string Text(string id)
        {
            if (string.IsNullOrEmpty(id) || Resource == null)
                return id;
            string strText = null;
            try
            {
                strText = Resource.GetTextFromResource(id);
            }
            catch (Exception ex)
            {
                DebugTrace.LogError("DTGControls", "No text for " + id + ": " + ex.Message);
            }
            return string.IsNullOrEmpty(strText) ? id : strText;
        }

        /// <summary>
        /// The item value as shown: its enumeration text, a number with the given decimals
        /// (all of them below 0), or the text itself.
        /// </summary>
        public string Format(string name, int precision)
        {
            object objValue = Value(name);
            if (objValue == null || objValue is Array)
                return string.Empty;
            double dblValue;
            bool blnNumber = TryNumber(objValue, out dblValue);
            if (blnNumber)
            {
                foreach (KeyValuePair<int, string> objEntry in Enumeration(Manager.FindItem(name)))
                {
                    if (objEntry.Key == (int)Math.Round(dblValue))
                        return objEntry.Value;
                }
            }
            if (!blnNumber || objValue is string || objValue is bool)
                return Convert.ToString(objValue, CultureInfo.CurrentCulture);
            return precision >= 0 ? dblValue.ToString("F" + precision, CultureInfo.CurrentCulture) : dblValue.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Whether the item shows as a text (an enumerated or a text item), as a unit item must.
        /// </summary>
        public bool IsText(string name)
        {
            AppletItem objItem = Manager.FindItem(name);
            return objItem != null && (Enumeration(objItem).Count > 0 || objItem.Kind == "string");
        }

        /// <summary>
        /// Reads a typed text for the item: an enumeration text, a flag, a number within the
        /// limits (when they are numbers), or any text for a text item.
        /// </summary>
        public bool Parse(string name, string text, string min, string max, out object value)
        {
            AppletItem objItem = Manager.FindItem(name);
            value = text;
            List<KeyValuePair<int, string>> lstEntries = Entries(objItem);
            if (lstEntries.Count > 0)
            {
                foreach (KeyValuePair<int, string> objEntry in lstEntries)
                {
                    if (string.Equals(objEntry.Value, text.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        value = (double)objEntry.Key;
                        return true;
                    }
                }
                return false;
            }
            if (objItem == null || objItem.Kind == "string")
                return true;
            double dblValue;
            bool blnFlag;
            if (objItem.Kind == "bool" && bool.TryParse(text.Trim(), out blnFlag))
            {
                value = blnFlag;
                return true;
            }
            if (!TryNumber(text, out dblValue))
                return false;
            value = objItem.Kind == "bool" ? (object)(dblValue != 0) : dblValue;
            double dblLimit;
            if (TryNumber(min, out dblLimit) && dblValue < dblLimit)
                return false;
            return !(TryNumber(max, out dblLimit) && dblValue > dblLimit);
        }

        #endregion

        #region Enumerations

        /// <summary>
        /// All entries of the item's enumeration (none for an item without one).
        /// </summary>
        public List<KeyValuePair<int, string>> Enumeration(AppletItem item)
        {
            List<KeyValuePair<int, string>> lstAll;
            if (item == null || string.IsNullOrEmpty(item.Enumeration) || !Manager.Description.Enumerations.TryGetValue(item.Enumeration, out lstAll))
                return new List<KeyValuePair<int, string>>();
            return lstAll;
        }

        /// <summary>
        /// The entries offered for the item. Its &amp;&amp;ObjectLimit&amp;&amp; item, when it
        /// holds an int[] (AlwaysView's fncAllowPrimaryUnits and the Allow*/Forbid*
        /// functions), is indexed by the enumeration position: an entry holding 255 offers that
        /// position, any other value hides it, and positions past the end of the array are not
        /// offered. No array, or an empty one, offers every entry.
        /// </summary>
        public List<KeyValuePair<int, string>> Entries(AppletItem item)
        {
            List<KeyValuePair<int, string>> lstAll = Enumeration(item);
            int[] arrLimit = item == null ? null : Value(LIMIT_PREFIX + item.Name) as int[];
            if (arrLimit == null || arrLimit.Length == 0)
                return lstAll;
            List<KeyValuePair<int, string>> lstOffered = new List<KeyValuePair<int, string>>();
            for (int intPos = 0; intPos < lstAll.Count && intPos < arrLimit.Length; intPos++)
            {
                if (arrLimit[intPos] == LIMIT_ALLOWED)
                    lstOffered.Add(lstAll[intPos]);
            }
            return lstOffered;
        }

        #endregion

        /// <summary>
        /// Reads a number from a boxed number, a flag or a text (current culture, then invariant).
        /// </summary>
        public static bool TryNumber(object value, out double number)
        {
            number = 0;
            string strValue = value as string;
            if (strValue != null)
            {
                return double.TryParse(strValue.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out number)
                    || double.TryParse(strValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            }
            if (value is bool)
            {
                number = (bool)value ? 1 : 0;
                return true;
            }
            if (value is IConvertible && !(value is DateTime) && !(value is char) && !(value is DBNull))
            {
                number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return true;
            }
            return false;
        }
    }

    #endregion
}
