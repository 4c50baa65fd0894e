// Stand-in for the DTM framework library (DRAVEVIO.DTM500.Library): the menu manager. Each menu
// is a &&Menu_State&& item whose value the connection state switches; captions and sections come
// from the menu definitions of the device description.
using System.Collections.Generic;
using DTGMenuStateManager;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// A menu of the description.
    /// </summary>
    public class DTGMenu
    {
        public DTGMenu(string caption, string[] sections)
        {
            Caption = caption;
            Sections = sections;
        }

        public string Caption { get; private set; }
        public string[] Sections { get; private set; }
    }

    /// <summary>
    /// The menus of the DTM and their states.
    /// </summary>
    public class DTGMenuManager
    {
        private readonly DTGSVItems objItems;
        private readonly Dictionary<string, MenuType> objMenus = new Dictionary<string, MenuType>();

        public DTGMenuManager(DTGSVItems items)
        {
            objItems = items;
        }

        public void AddMenu(string name, MenuType type)
        {
            objMenus[name] = type;
            objItems.Register(DataTypeId.UnsignedInt, MenuStates.Prefix + name, false, DTGSVItemType.SVD_APPLET_ITEM);
        }

        /// <summary>
        /// Menus for connected use only are enabled while connected and disabled otherwise.
        /// </summary>
        public void EnableDisableMenus(ConnectState state)
        {
            foreach (KeyValuePair<string, MenuType> objMenu in objMenus)
            {
                if (objMenu.Value == MenuType.ConnectedOnlyMenu)
                    MenuStates.SetEnabled(objItems, objMenu.Key, state == ConnectState.Connected);
            }
        }

        public DTGMenu GetMenu(string menuIdentifier)
        {
            string[] arrMenu;
            if (objItems.Manager == null || !objItems.Manager.Description.Menus.TryGetValue(menuIdentifier, out arrMenu))
                return null;
            return new DTGMenu(arrMenu[0], arrMenu[1].Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries));
        }
    }
}

namespace DTGMenuStateManager
{
    using System;
    using System.Globalization;
    using DRAVEVIO.DTM500.Library;

    /// <summary>
    /// The &amp;&amp;Menu_State&amp;&amp; items: bit value 1 shows a menu, 2 makes it active, 4
    /// makes it display only. Every call tells the views again, so their rules (such as the HART
    /// read-only mode) apply to the menu anew.
    /// </summary>
    public static class MenuStates
    {
        public const string Prefix = "&&Menu_State&&";

        public static void SetEnabled(DTGSVItems items, string menu, bool enabled)
        {
            int intState = Convert.ToInt32(items.GetItemCurrentValue(Prefix + menu), CultureInfo.InvariantCulture);
            items.Manager.SetValue(Prefix + menu, enabled ? (intState & ~4) | 3 : (intState & ~2) | 1, 1, false, true);
        }
    }
}
