/*
 * Prepares the applet view once the host supplies its item manager. The method builds a DTGSVItems
 * container for the given view handle, then creates the menu, record and sequence managers from
 * that same container. After that it registers every applet item and device item the applet uses.
 * Each Register call returns null when it fails. Most failures clear a local flag, a few are only
 * logged, and none of them stops the sequence. The returned view result shows only whether a
 * NullReferenceException escaped the block, not whether every item was registered.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using DRAVEVIO.DTM500.Library;

using DTGAppAPI = DRAVEVIO.DTM500.Library.DTGApplicationAPI;
using LanguageAPI = DRAVEVIO.DTM500.Library.DTGLanguageAPI;
using IContext = DRAVEVIO.DTM500.Library.DTM500ApplicationContext;
using DTGInterfaces;

/* *************************************************************************************************
 * This "Always View" controls many of less visible aspects of a an Applet ie. things that happen 
 * as the Applet is being prepared.  It is responsible for initializing the applet menus and setting
 * the state of those menus.  It is responsible for mapping Negotiated Objects to the underlying 
 * devices.  It is responsible for defining the language catalog for the Applet and setting the digit
 * grouping and decimal symbol for the language so it is compatible with your Applet.  Finally 
 * it is responsible for maintain the state of that Applet Menu. As the displayed View changes the 
 * Applet Menu and Title Bar are both changed to reflect the context of the applet.  
 *  
 * ************************************************************************************************/
namespace RENSATO
{
	/// <summary>
    /// This "Always View" controls many of less visible aspects of a an Applet ie. things that happen 
	/// as the Applet is being prepared.  It is responsible for initializing the applet menus and setting
	/// the state of those menus.  It is responsible for mapping Negotiated Objects to the underlying 
	/// devices.  It is responsible for defining the language catalog for the Applet and setting the digit
	/// grouping and decimal symbol for the language so it is compatible with your Applet.  Finally 
	/// it is responsible for maintain the state of that Applet Menu. As the displayed View changes the 
	/// Applet Menu and Title Bar are both changed to reflect the context of the applet.  
	/// </summary>
	public sealed partial class AlwaysView: IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
	{
        #region IView
        #region Implementation Methods

        /// <summary>
        /// This method is the single point of entry from the host application.  This object implements 
        /// a pointer to the Application Item Manager which exposes SVD. This Application SVD is generated
        /// by the LPMF in addition to the SVD for the Device. The generated code has all SVD properties
        /// as simple types and each object and object list are given a reference to the same App item
        /// manager pointer assigned to the view based Applets.
        /// </summary>
        /// This method is written by the Applet developer to implement the Synchronous 
        /// operation required to set the App Item Manager reference in each view based 
        /// Applet. 
        /// <param name="clsAppletItemManager">Host implements Returns the Applet Item Manager Reference</param>
        /// <returns>The enumerated [ViewResult] constant indicating success or failure.</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
		{
            // All of the setup runs inside one try block. A NullReferenceException at any step,
            // including one from the constructors below, becomes DTG_view_host_error instead of
            // reaching the host. Any other exception type is not caught here, so it propagates to
            // the caller unchanged.
            try
            {
                // The container has to be built first, because the menu, record and sequence
                // managers are all constructed from it. If those lines were moved above this one,
                // they would receive whatever objDtgItems held before this call. The view handle
                // from the host is used only here in this method.
                objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                // The menu manager is assigned before RegisterMenus runs two lines further down.
                // If that call reads objMenuManager, it sees a manager bound to the new container
                // and not one left over from an earlier call.
                objMenuManager = new DTGMenuManager(objDtgItems);

                // Stores the host's reference in a field. Within this method only the parameter is
                // used, and it is passed only to DTGSVItems above; this field is not read again
                // here.
                objAppletItemManager = clsAppletItemManager;

                // The flag starts true, and most of the later registration checks clear it when
                // they fail. It never changes the value that is returned; it only decides whether
                // the summary error at the end is logged. Example: if only TAG fails, both the TAG
                // error and the summary are logged, and the method still returns DTG_view_ok.
                bool boolReturn = true;

                // Menus are registered before any applet item or device item, and before the
                // record and sequence managers exist. Because the call is inside the try block, a
                // NullReferenceException from it skips every registration that follows and leads
                // straight to the catch block.
                RegisterMenus();

                // The record and sequence managers are built from the same container as the menu
                // manager. They are created before any item is registered, so these fields are set
                // even when every later registration returns null.
                objRecordManager = new DTGRecordManager(objDtgItems);
                objSequenceManager = new DTGSequenceManager(objDtgItems);

                
                //WO 48838 Starts
                objDtgItems.Register(DataTypeId.VisibleString, "HART_READ_ONLY_MODE", false, DTGSVItemType.SVD_APPLET_ITEM);
                //WO 48838 Ends

                //applet items
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "&&private&&Connect", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // This first group of applet items uses names with the &&private&& and
                    // &&Menu_State&& prefixes. A failure anywhere in this group is only logged and
                    // leaves boolReturn true, so on its own it never produces the summary message.
                    // The HART_READ_ONLY_MODE registration just above is not checked at all, so
                    // its failure would not even be logged.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item connect");
                }
                
                // The name is registered exactly as written, prefix included. The three
                // &&Menu_State&& items further down use the same VisibleString type and the same
                // false argument.
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "&&Menu_State&&Connect", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item MenuStateConnect");
                }
                
                // PreparetoRelease and PreparetoReleaseComm are Boolean items;
                // CommunicationActive, below, is the only other Boolean in this private group.
                // Connect, CurrentSource, CountryCode and UserLevel are all VisibleString items.
                if (null == objDtgItems.Register(DataTypeId.Boolean, "&&private&&PreparetoRelease", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }

                //<Fix_21762 04-Aug-2011>
                if (null == objDtgItems.Register(DataTypeId.Boolean, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }
                //</Fix_21762>

                if (null == objDtgItems.Register(DataTypeId.VisibleString, "&&private&&CurrentSource", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item PRIV_APPLETITEM_CURRENTSOURCE");
                }

                // CountryCode, like every other item in this private group, is registered with
                // false and without the group handle. Its failure is logged and does not clear
                // boolReturn.
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "&&private&&CountryCode", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item country code");
                }

                //<added for WO 67477 EPP User Level feature>
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "&&private&&UserLevel", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item user level");
                }
                //</added for WO 67477 EPP User Level feature>            


                if (null == objDtgItems.Register(DataTypeId.Boolean, "&&private&&CommunicationActive", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // CommunicationActive is the last &&private&& item. None of the failures from
                    // Connect down to here clears boolReturn, and neither do the three
                    // &&Menu_State&& items that follow.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register PRIV_APPLETITEM_COMMUNICATION_ACTIVE");
                }



                //Priv. applet items
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "&&Menu_State&&Resets", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // The &&Menu_State&& items Resets, calibration and Simulation are registered
                    // under exactly these names, including the lowercase c in calibration. Any
                    // code that reads them has to use the same spelling and case.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item MenuStateConfiguration");
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "&&Menu_State&&calibration", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item MenuStateCalibration");
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "&&Menu_State&&Simulation", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item MenuStateSimulation");
                }

                //WO 49974 Starts //WO 67477
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&CFG_PV_SELECT", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    // From this group on, almost every failed registration clears boolReturn. The
                    // only exceptions are Version and SENSOR_APP_TYPE. The &&ObjectLimit&& items
                    // are UnsignedInt. Every one of them except MEASTYPE_CJMODE2 has a twin with
                    // the same name and no prefix, registered later as a VisibleString.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item CFG_PV_SELECT");
                    boolReturn = false;
                }
                // CFG_SV_SELECT, CFG_TV_SELECT and CFG_QV_SELECT have VisibleString twins further
                // down. Those twins are registered without the group handle, while the twin of
                // CFG_PV_SELECT passes it.
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&CFG_SV_SELECT", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item CFG_SV_SELECT");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&CFG_TV_SELECT", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item CFG_TV_SELECT");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&CFG_QV_SELECT", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item CFG_QV_SELECT");
                    boolReturn = false;
                }
                // The unprefixed PRIMARY_UNITS twin, registered later, passes the group handle, as
                // do the other three unit items next to it.
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&PRIMARY_UNITS", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item PRIMARY_UNITS");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&AO_REACTION", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item AO_REACTION");
                    boolReturn = false;
                }
                // MEASTYPE_CJMODE2 is the only &&ObjectLimit&& item with no unprefixed twin in
                // this method. The device group registers MEASTYPE_RUI1 and MEASTYPE_RUI2 instead.
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&MEASTYPE_CJMODE2", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item MEASTYPE_CJMODE2");
                    boolReturn = false;
                }
                // WIRE_NUMBER1 and WIRE_NUMBER2 match the VisibleString items of the same names
                // registered later. Those twins pass the group handle.
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&WIRE_NUMBER1", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item WIRE_NUMBER1");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&WIRE_NUMBER2", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item WIRE_NUMBER2");
                    boolReturn = false;
                }
                // The SENSORTYPE1 and SENSORTYPE2 twins below also pass the group handle. Of all
                // the twins, only the three CFG_SV, CFG_TV and CFG_QV selections are registered
                // without it.
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&SENSORTYPE1", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item SENSORTYPE1");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.UnsignedInt, "&&ObjectLimit&&SENSORTYPE2", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item SENSORTYPE2");
                    boolReturn = false;
                }

                //WO 41176 start
                //CR 817, Change type for 'DATA_DRIFT_MONIT'
                if (objDtgItems.Register(DataTypeId.VisibleString, "&&CurrentLimitMax&&DriftMonitoring", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    // The &&CurrentLimitMax&& prefix appears only on this item. The unprefixed
                    // DriftMonitoring, registered later, has the same VisibleString type and the
                    // same false argument.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Currnet Limit Object DRIFT MONITORING");
                    boolReturn = false;
                }
                //WO 41176 end

                // SVD objects Start
                if (null == objDtgItems.Register(DataTypeId.ObjRef, "Version", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // Version is the first device-side item. It is one of only two items from the
                    // &&ObjectLimit&& group onward whose failure leaves boolReturn unchanged; the
                    // other is SENSOR_APP_TYPE.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Version");
                }

                //Fix_16588
                if (objDtgItems.Register(DataTypeId.VisibleString, "MFR_ID", true, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    // This call passes true where most others pass false, and it also passes the
                    // group handle. Keep both arguments unchanged when copying this line for
                    // another item.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register MFR_ID");
                    boolReturn = false;
                }

                //WO 48916 Starts
                if (objDtgItems.Register(DataTypeId.VisibleString, "MFR_DEVICE_TYPE", true, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                     // MFR_DEVICE_TYPE uses the same arguments as MFR_ID: true plus the group
                     // handle. These two are the only calls in the method that pass both.
                     DebugTrace.LogError(COMPONENT_NAME, "Failed to Register MFR_DEVICE_TYPE");
                     boolReturn = false;
                }
                // DEVICE_ID_DISPLAY is an ObjRef, yet it takes the same group handle as the
                // string identification items.
                if (objDtgItems.Register(DataTypeId.ObjRef, "DEVICE_ID_DISPLAY", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    // DEVICE_ID_DISPLAY passes false, while the two identification strings above
                    // pass true. All three share the group handle.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register DEVICE_ID_DISPLAY");
                    boolReturn = false;
                }
                //WO 48916 Ends

                //WO 48838 Starts
                if (objDtgItems.Register(DataTypeId.VisibleString, "HARDW_REV_MAJOR", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    // Each hardware and software revision part is a separate VisibleString item.
                    // HARDWARE_REVISION and SOFTWARE_REVISION follow as ObjRef items. None of the
                    // calls in this group passes the group handle, and a failure in any of them
                    // clears boolReturn.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectHARDW_REV_MAJOR");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.VisibleString, "HARDW_REV_MINOR", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectHARDW_REV_MINOR");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.VisibleString, "SOFTW_VER_MAJOR", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectSOFTW_VER_MAJOR");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.VisibleString, "SOFTW_VER_MINOR", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectSOFTW_VER_MINOR");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.VisibleString, "SOFTW_VER_REV", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectSOFTW_VER_REV");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.ObjRef, "HARDWARE_REVISION", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectHARDWARE_REVISION");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.ObjRef, "SOFTWARE_REVISION", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectSOFTWARE_REVISION");
                    boolReturn = false;
                }
                //WO 48838 Ends

                if (objDtgItems.Register(DataTypeId.ObjRef, "&&private_PM&&TagName", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    // TagName and Descriptor with the &&private_PM&& prefix are ObjRef items. TAG
                    // and DESCRIPTOR, registered next, are PackedAscii, and they are the only
                    // PackedAscii items in this method.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object&&private_PM&&TagName");
                    boolReturn = false;
                }
                if (objDtgItems.Register(DataTypeId.ObjRef, "&&private_PM&&Descriptor", false, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object&&private_PM&&Descriptor");
                    boolReturn = false;
                }


                if (null == objDtgItems.Register(DataTypeId.PackedAscii, "TAG", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectTAG");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "CMD_REV", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object CMD_REV");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.PackedAscii, "DESCRIPTOR", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object DESCRIPTOR");
                    boolReturn = false;
                }
                // The LOCAL_ items use three types: UnsignedInt for the sequence progress, Boolean
                // for the two flags, and ObjRef for the last error text. None of them passes the
                // group handle.
                if (null == objDtgItems.Register(DataTypeId.UnsignedInt, "LOCAL_SEQ_PROGRESS", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectLOCAL_SEQ_PROGRESS");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Boolean, "LOCAL_ENABLE_USER", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object LOCAL_ENABLE_USER");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Boolean, "LOCAL_GOTFOCUS", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object LOCAL_GOTFOCUS");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.ObjRef, "LOCAL_LAST_ERROR_TEXT", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object LOCAL_LAST_ERROR_TEXT");
                    boolReturn = false;
                }

                // Only CFG_PV_SELECT among the four variable selections passes the group handle.
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "CFG_PV_SELECT", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object CFG_PV_SELECT");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "CFG_SV_SELECT", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // The log texts for CFG_SV_SELECT, CFG_TV_SELECT and CFG_QV_SELECT read like
                    // those of the &&ObjectLimit&& twins. Check the item name in the message, not
                    // the wording, to tell which registration failed.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item SVD_CFG_SV_SELECT");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "CFG_TV_SELECT", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item SVD_CFG_TV_SELECT");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "CFG_QV_SELECT", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item SVD_CFG_QV_SELECT");
                    boolReturn = false;
                }

                //WO 48840
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_RANGE_LOW", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // The range and alarm limits are Floats registered with the group handle. The
                    // warning and temperature limits are registered without it.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_RANGE_LOW");
                    boolReturn = false;
                }
                //WO 48840
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_RANGE_HIGH", false,intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_RANGE_HIGH");
                    boolReturn = false;
                }

                //WO 48838 Starts
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_WARNING_LOW_LIMIT", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // The warning limits are Float items without the group handle.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_WARNING_LOW_LIMIT");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_WARNING_HIGH_LIMIT", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_WARNING_HIGH_LIMIT");
                    // Neither warning limit passes the group handle. The alarm limits that follow
                    // pass it again, in the same way as the range limits.
                    boolReturn = false;
                }

                //WO 48915
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_ALARM_HIGH_LIMIT", false,intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_ALARM_HIGH_LIMIT");
                    boolReturn = false;
                }

                //WO 48915
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_ALARM_LOW_LIMIT", false,intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_ALARM_LOW_LIMIT");
                    boolReturn = false;
                }
                // The Float items with the _TEMP suffix are registered without the group handle.
                // Of the plain sensor limits below, only PRIMARY_SENSOR_LOW_LIMIT and
                // PRIMARY_SENSOR_HIGH_LIMIT pass it. Their SECONDARY_ counterparts and both
                // MIN_SPAN items do not.
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_LOW_LIMIT_TEMP", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_LOW_LIMIT_TEMP");
                    boolReturn = false;
                }
                //WO 48841
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_HIGH_LIMIT_TEMP", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_HIGH_LIMIT_TEMP");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_HIGH_LIMIT_TEMP", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_HIGH_LIMIT_TEMP");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_LOW_LIMIT_TEMP", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_LOW_LIMIT_TEMP");
                    boolReturn = false;
                }
                //WO 48841
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_LOW_LIMIT", false,intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_LOW_LIMIT");
                    boolReturn = false;
                }
                //WO 48841
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_HIGH_LIMIT", false,intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_HIGH_LIMIT");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_MIN_SPAN", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_MIN_SPAN");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_HIGH_LIMIT");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_LOW_LIMIT");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_MIN_SPAN", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_MIN_SPAN");
                    boolReturn = false;
                }
                //WO 48840
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "PRIMARY_RANGE_UNITS", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // PRIMARY_RANGE_UNITS is a VisibleString without the group handle, even though
                    // the range values registered before it are Floats that pass the handle.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_RANGE_UNITS");
                    boolReturn = false;
                }
                // The four unit items PRIMARY_UNITS to FOURTH_UNITS all pass the group handle.
                // PRIMARY_RANGE_UNITS and the sensor unit items do not.
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "PRIMARY_UNITS", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_UNITS");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "SECOND_UNITS", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECOND_UNITS");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "THIRD_UNITS", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object THIRD_UNITS");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "FOURTH_UNITS", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FOURTH_UNITS");
                    boolReturn = false;
                }

                if (null == objDtgItems.Register(DataTypeId.VisibleString, "PRIMARY_SENSOR_UNITS", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMAY_SENSOR_UNITS");
                    boolReturn = false;
                }
               if (null == objDtgItems.Register(DataTypeId.VisibleString, "SECONDARY_SENSOR_UNITS", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_UNITS");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "AO_REACTION", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // AO_REACTION passes the group handle, like the other unprefixed items whose
                    // &&ObjectLimit&& twins were registered earlier as UnsignedInt.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AO_REACTION");
                    boolReturn = false;
                }
                // MEASTYPE_RUI1 and MEASTYPE_RUI2 are VisibleString items without the group
                // handle, and neither has an &&ObjectLimit&& twin.
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "MEASTYPE_RUI1", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_RUI1");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "MEASTYPE_RUI2", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_RUI2");
                    boolReturn = false;
                }
                // Ten FIXPOINT Float items follow: VALUE0 and then VALUE31 for each of TABLE0 to
                // TABLE4, in two runs over the table index. The first name, with a lowercase y, is
                // registered exactly as written. Every log text in this run spells FIXEDPOINT, so
                // searching the log for the item name will not find these messages.
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE0_VALUE0_y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE0_VALUE0_Y");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE1_VALUE0_Y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE1_VALUE0_Y");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE2_VALUE0_Y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE2_VALUE0_Y");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE3_VALUE0_Y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE3_VALUE0_Y");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE4_VALUE0_Y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE4_VALUE0_Y");
                    boolReturn = false;
                }
                // The VALUE31 run repeats the same five tables in the same order. None of the ten
                // FIXPOINT calls passes the group handle.
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE0_VALUE31_Y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE0_VALUE31_Y");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE1_VALUE31_Y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE1_VALUE31_Y");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE2_VALUE31_Y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE2_VALUE31_Y");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE3_VALUE31_Y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE3_VALUE31_Y");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.Float, "FIXPOINT_TABLE4_VALUE31_Y", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE4_VALUE31_Y");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "WIRE_NUMBER1", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WIRE_NUMBER1");
                    // Both WIRE_NUMBER items pass the group handle, and so do SENSORTYPE1 and
                    // SENSORTYPE2 further down.
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "WIRE_NUMBER2", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WIRE_NUMBER2");
                    boolReturn = false;
                }
                // For both the input and output engineering-unit items, only sensor 1 passes the
                // group handle.
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "INPUT_ENG_UNIT_SENSOR1", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR1");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "INPUT_ENG_UNIT_SENSOR2", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR2");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "OUTPUT_ENG_UNIT_SENSOR1", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object OUTPUT_ENG_UNIT_SENSOR1");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "OUTPUT_ENG_UNIT_SENSOR2", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object OUPUT_ENG_UNIT_SENSOR2");
                    boolReturn = false;
                }
                // This is the unprefixed twin of &&CurrentLimitMax&&DriftMonitoring, registered
                // with the same type and arguments.
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "DriftMonitoring", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object DRIFTMONITORING");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "SENSORTYPE1", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSORTYPE1");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "SENSORTYPE2", false, intGrouphandle, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSORTYPE2");
                    boolReturn = false;
                }
                // The sensor application, boot share and ADC identification strings are
                // VisibleString items without the group handle. In this run only SENSOR_APP_TYPE,
                // at its end, leaves boolReturn unchanged when it fails.
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "SENSOR_APP_VER_MAJOR", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_APP_VER_MAJOR");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "SENSOR_APP_VER_MINOR", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_APP_VER_MINOR");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "SENSOR_APP_VER_REV", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_APP_VER_REV");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "BOOT_SHARE_VER_MAJOR", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object BOOT_SHARE_VER_MAJOR");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "BOOT_SHARE_VER_MINOR", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object BOOT_SHARE_VER_MINOR");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "BOOT_SHARE_VER_REV", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object BOOT_SHARE_VER_REV");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "SENSOR_ADC_IDENT", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_ADC_IDENT");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "SENSOR_APP_TYPE", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // This failure is logged but does not clear boolReturn. If it is the only
                    // failure, the summary message at the end is not written.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_APP_TYPE");
                }
                
                //FIX_25283
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "HMI_REV_NUMBER", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object HMI_REV_NUMBER");
                    boolReturn = false;
                }
                //<FIX_22302> start
                //Fix 13485
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "HART_WRITE_PROTECTION", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // HART_WRITE_PROTECTION is registered here with false and again just after
                    // with true. WRITE_PROTECTION_SOFTWARE is also registered twice, both times
                    // with true, the second time near the end of the method. Keep these calls and
                    // their order as they are unless you know how Register handles a name it
                    // already holds.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object HART_WRITE_PROTECTION");
                    boolReturn = false;
                }
                //</FIX_22302> end

                if (null == objDtgItems.Register(DataTypeId.VisibleString, "HART_WRITE_PROTECTION", true, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object HART_WRITE_PROTECTION");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "WRITE_PROTECTION_SOFTWARE", true, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WRITE_PROTECTION_SOFTWARE");
                    // WRITE_PROTECTION_HARDWARE passes false, unlike the software item just above,
                    // which passes true.
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "WRITE_PROTECTION_HARDWARE", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WRITE_PROTECTION_HARDWARE");
                    boolReturn = false;
                }

                if (null == objDtgItems.Register(DataTypeId.Float, "ErrorSignalingText", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object ERRORSIGNALINGTEXT");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "ErrorSignaling", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // ErrorSignaling and DriftLimitUnit are VisibleString items without the group
                    // handle. Their failures clear boolReturn like the items around them.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object ERRORSIGNALING");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "DriftLimitUnit", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object DRIFTLIMITUNIT");
                    boolReturn = false;
                }
                //WO 48838 Starts
                if (null == objDtgItems.Register(DataTypeId.ObjRef, "TIMESTAMP_UPLOAD", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // Both timestamps are ObjRef items, like Version and the revision objects
                    // registered earlier.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object TIMESTAMP_UPLOAD");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.ObjRef, "TIMESTAMP_DOWNLOAD", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object TIMESTAMP_DOWNLOAD");
                    boolReturn = false;
                }
                if (null == objDtgItems.Register(DataTypeId.VisibleString, "Address", false, DTGSVItemType.SVD_APPLET_ITEM))
                {
                    // Address is the last new item name in the method. Only the second
                    // WRITE_PROTECTION_SOFTWARE registration follows it.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object Address");
                    boolReturn = false;
                }  
                //WO 48838 Ends  

                // SVD objects            
                if (objDtgItems.Register(DataTypeId.VisibleString, "WRITE_PROTECTION_SOFTWARE", true, DTGSVItemType.SVD_APPLET_ITEM) == null)
                {
                    // This call repeats the earlier WRITE_PROTECTION_SOFTWARE registration with
                    // the same arguments. Its failure is logged under the text
                    // SVD_WRITE_PROTECTION_SOFTWARE, so the two registrations can be told apart in
                    // the log.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD_WRITE_PROTECTION_SOFTWARE");
                    boolReturn = false;
                }

                // The summary is written once, after every registration has run, and only if a
                // check that clears the flag has failed. Failures that are only logged do not
                // trigger it: the private and menu-state items, Version and SENSOR_APP_TYPE.
                // Example: if only Version fails, one error is logged and no summary follows.
                if (!boolReturn)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Some objects failed to register in AlwaysView");
                }
                
                    // This line is reached whenever no NullReferenceException occurred, so
                    // DTG_view_ok is returned even if every Register call returned null. The
                    // per-item log entries are the only record of which items are missing.
                    return ViewResult.DTG_view_ok;
                }
                catch (NullReferenceException ex)
                {
                    // The exception message and stack trace are traced at Information severity
                    // through objDTGDebuggerHelper. This is a different helper and a different
                    // severity from the DebugTrace.LogError calls used for registration failures.
                    objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Information, ex.Message + ex.StackTrace);
                    // This is the only failure result the method returns. Fields assigned before
                    // the exception keep their values, and the registrations after the failing
                    // step are skipped.
                    return ViewResult.DTG_view_host_error;
                };
            }
		#endregion
		#endregion
		
	}
}
