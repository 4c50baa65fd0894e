/*
 * Handles value-change notifications for the items of a device view. It looks up the changed item
 * by handle and picks a case by the item's exact name. Each case reads current values from the
 * item collection, converts them with the current culture and writes derived values back with
 * PutItemValue. Several cases compare before they write, so a repeated notification for the
 * written item finds nothing left to change. The same notifications update instance state that
 * later calls rely on: the culture, country code, revision, read-only mode, write-protection flag,
 * the last changed sensor type and a re-entrancy flag. Items not named in the switch are passed on
 * to the matching record or sequence, and every path returns NoRefresh.
 */
using System;
using System.Globalization;
using DRAVEVIO.DTM500.Library;

namespace RENSATO
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {

        #region NotifyChanged

        /// <summary>
        /// This is an explicit interface implementation, so callers can only reach it through an
        /// IView reference. The handle is turned into an item and the item's name picks the case.
        /// lStateInfo is a bit set that many cases test, each with its own mask. bShadowValue is
        /// only passed on, to records and sequences in the default case. Every path, including the
        /// error path, returns NoRefresh, so all visible effects come from item writes, events and
        /// menu changes.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // The whole body is one try block. A conversion that fails partway through a case
            // stops that case, and any puts made before the failure stay in place.
            try
            {
                // Notifications can arrive before the item collection exists or after it is gone.
                // Both cases return without touching anything.
                if (objDtgItems == null)
                    return ViewResult.NoRefresh;
                // The handle is resolved through the item collection checked just above, so this
                // lookup is only reached when that collection exists.
                DTGSVItem objCurrentItem = objDtgItems.GetItemByHandle(lAppletItemHandle);

                // An unknown handle gives no item, and the notification is dropped.
                if (objCurrentItem == null)
                    return ViewResult.NoRefresh;
                // When the HandleProtection bit is set in the state info, every item except
                // HART_READ_ONLY_MODE is ignored. The read-only mode must still be tracked in that
                // state so menu permissions stay correct.
                if (((lStateInfo & (int)StateMask.HandleProtection) > 0) && (objCurrentItem.ItemName != "HART_READ_ONLY_MODE"))
                    return ViewResult.NoRefresh;
                // This reads the current value once for the cases that use objItemValue. Cases
                // that need other items read them again by name.
                object objItemValue = objDtgItems.GetItemCurrentValue(objCurrentItem.ItemName);
                // These scratch locals are shared by all the cases and reused with different
                // meanings. dblTmpVar holds a sensor type in one case, a unit in another and a
                // wire count in a third, so read each case on its own rather than following a
                // variable from case to case.
                double dblTmpVar = 0;
                double dblTmpVar2 = 0;
                double dblTmpVar3 = 0;
                double dblTmpVar4 = 0;
                double dblSensorLowLimit = 0;
                double dblSensorHighLimit = 0;
                double dblSensorMinSpan = 0;
                double dblWireNumber1 = 0;
                double dblTmpVar9 = 0;
                double dblTmpVar10 = 0;
                string sTmpVar = null;
                double dblTmpVar11 = 0;
                string strTmpValString = string.Empty;
                // objRetVal collects the result of some puts. Most cases overwrite it without
                // reading it.
                GeneralCodes objRetVal = new GeneralCodes();
                // The two category locals usually hold the categories of sensor 1 and sensor 2, or
                // of the new and old sensor type, depending on the case.
                Constants.EnumMeasurementCategory enmTmpVar, enmTmpVar2;
                double dblTmpVarA, dblTmpVarB;
                int intTmpVar;

                // Case labels are the exact, case-sensitive item names. FIXPOINT_TABLE0_VALUE0_y
                // ends in a lowercase y while the other fixpoint labels end in Y, so any rename
                // has to keep each spelling exactly as it is matched.
                switch (objCurrentItem.ItemName)
                {

                    case "&&Menu_State&&Connect":
                        // The value is read again by name instead of from objItemValue, then cut
                        // to an int before the bit test. For example, a value of 3 gives 3 & 2 = 2
                        // and registers, while 1 gives 0 and does nothing.
                        dblTmpVarA = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&Menu_State&&Connect"), objCurrentCulture);
                        // Bit value 2 of the connect menu state triggers registration of sequences
                        // and records.
                        if (((int)dblTmpVarA & 2) != 0)
                        {
                            RegisterSequencesAndRecords();
                        }
                        break;

                    case "&&private&&Connect":
                        // The connection menus are rebuilt on every change of this private item,
                        // whatever its new value is.
                        SetConnectionStateMenus();
                        break;

                    case "WRITE_PROTECTION_SOFTWARE":

                        // Write protection is read through the overload with a second argument of
                        // true and kept in blnWriteProtected, where other members of the class can
                        // read it later.
                        blnWriteProtected = System.Convert.ToBoolean(objDtgItems.GetItemCurrentValue("WRITE_PROTECTION_SOFTWARE", true), objCurrentCulture);
                        break;

                    case "&&private&&UserLevel":

                        // The user level arrives as a number and is cast through int to SV4USER.
                        // For example, 2.0 becomes 2 before the enum cast, and a fraction is cut
                        // off rather than rounded.
                        dblTmpVar11 = System.Convert.ToDouble(objItemValue, objCurrentCulture);
                        userLevel = (SV4USER)(int)dblTmpVar11;
                        DebugTrace.LogError(COMPONENT_NAME, "Userlevel " + userLevel.ToString());
                        break;

                    case "&&private&&CountryCode":

                        // Unlike the user level, this conversion to int rounds to the nearest
                        // whole number, with halves going to the even neighbour. For example, 2.5
                        // becomes 2 and 3.5 becomes 4.
                        dblTmpVar11 = System.Convert.ToDouble(objItemValue, objCurrentCulture.NumberFormat);
                        intTmpVar = System.Convert.ToInt32(dblTmpVar11, objCurrentCulture.NumberFormat);
                        // The culture is only rebuilt when the country code really changes. It
                        // then drives number parsing for every later notification.
                        if (intCountrycode != intTmpVar)
                        {
                            // The stored code is updated before the culture is rebuilt. If the
                            // CultureInfo constructor throws for a code it does not know, the
                            // catch logs it, but intCountrycode already holds the new code. A
                            // later notification with the same code then skips the rebuild.
                            intCountrycode = intTmpVar;
                            // The resource server is given the new code before the local culture
                            // object is replaced, so both follow the same code once this block
                            // completes.
                            objResourseServer.SetCulture(intCountrycode);
                            objCurrentCulture = new System.Globalization.CultureInfo(intCountrycode);
                            // Listeners only run when someone has subscribed. They receive the new
                            // code after objCurrentCulture has already been replaced, so any
                            // parsing they do uses the new culture.
                            if (OnCultureChanged != null)
                            {
                                CultureArgs objCultureArgs = new CultureArgs(intCountrycode);
                                OnCultureChanged(this, objCultureArgs);
                            }
                        }
                        break;

                    case "PRIMARY_SENSOR_LOW_LIMIT":

                        // The limit is converted to double with the current number format before
                        // it is copied, so the _TEMP item always receives a number rather than the
                        // raw boxed value.
                        dblTmpVarA = System.Convert.ToDouble(objItemValue, objCurrentCulture.NumberFormat);
                        // Each sensor limit is copied into its matching _TEMP item, unchanged.
                        objRetVal = objDtgItems.PutItemValue("PRIMARY_SENSOR_LOW_LIMIT_TEMP", dblTmpVarA);
                        break;

                    case "PRIMARY_SENSOR_HIGH_LIMIT":
                        // The high limit follows the same copy pattern as the low limit above, and
                        // its put result is not examined.
                        dblTmpVarB = System.Convert.ToDouble(objItemValue, objCurrentCulture.NumberFormat);
                        objRetVal = objDtgItems.PutItemValue("PRIMARY_SENSOR_HIGH_LIMIT_TEMP", dblTmpVarB);
                        break;

                    case "SECONDARY_SENSOR_LOW_LIMIT":
                        // The conversion and the put are combined on one line here. The behaviour
                        // is the same as the other three limit copies.
                        objRetVal = objDtgItems.PutItemValue("SECONDARY_SENSOR_LOW_LIMIT_TEMP", System.Convert.ToDouble(objItemValue, objCurrentCulture.NumberFormat));
                        break;

                    case "SECONDARY_SENSOR_HIGH_LIMIT":

                        // dblTmpVarA is reused from other cases. Here it only carries the
                        // converted secondary high limit into the put.
                        dblTmpVarA = System.Convert.ToDouble(objItemValue, objCurrentCulture.NumberFormat);
                        objRetVal = objDtgItems.PutItemValue("SECONDARY_SENSOR_HIGH_LIMIT_TEMP", dblTmpVarA);
                        // A failed put is only logged for the secondary high limit. Every other
                        // put result here is ignored.
                        if (objRetVal == GeneralCodes.DTG_SDO_ERROR)
                            DebugTrace.LogError(COMPONENT_NAME, "Failed to put SVD_SECONDARY_SENSOR_HIGH_LIMIT");
                        break;

                    case "DEVICE_ID_DISPLAY":

                        int intManufacturerCode;
                        int intManufacturerType;

                        // The device ID text uses only the device type. Sizing the byte to two hex
                        // digits keeps the format fixed.
                        intManufacturerCode = System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("MFR_ID"), objCurrentCulture.NumberFormat);
                        intManufacturerType = System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), objCurrentCulture.NumberFormat);

                        string s1;
                        string s2;
                        // The "x" format gives lowercase hex with no padding. The length check
                        // adds one zero, so 10 gives "a" and then "0a". A value of 256 or more
                        // gives three or more digits and is left as it is.
                        s1 = intManufacturerCode.ToString("x", objCurrentCulture);
                        if (s1.Length == 1)
                            s1 = "0" + s1;

                        // The device type uses the same two-digit padding. For example, 5 gives
                        // "05" and 26 gives "1a".
                        s2 = intManufacturerType.ToString("x", objCurrentCulture);
                        if (s2.Length == 1)
                            s2 = "0" + s2;

                        // Revision 7 puts "1a" before the type. For example, type 5 shows as
                        // "0x1a05" on revision 7 and "0x05" on any other revision.
                        if (intHARTRevision == 7)
                            strTmpValString = "0x1a" + s2;
                        else
                            strTmpValString = "0x" + s2;

                        // The case writes to the same item it is handling. Whatever value arrived
                        // is replaced with text built from MFR_DEVICE_TYPE and the stored
                        // revision, so the display cannot hold a value of its own.
                        objRetVal = objDtgItems.PutItemValue("DEVICE_ID_DISPLAY", strTmpValString);
                        break;

                    case "HARDW_REV_MAJOR":
                    case "HARDW_REV_MINOR":
                        // Both parts are read fresh whichever one changed, so a change to either
                        // one rebuilds the whole text.
                        dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("HARDW_REV_MAJOR"), objCurrentCulture.NumberFormat);
                        dblTmpVar2 = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("HARDW_REV_MINOR"), objCurrentCulture.NumberFormat);

                        string sHW1;
                        // Numbers are turned into text with the current culture. A whole number
                        // such as 3 gives "3", but a fraction would use that culture's decimal
                        // separator, for example "1,5", and would not be padded.
                        sHW1 = dblTmpVar.ToString(objCurrentCulture);
                        string sHW2;
                        sHW2 = dblTmpVar2.ToString(objCurrentCulture);
                        // Single-digit parts get a leading zero. For example, major 3 and minor 12
                        // show as "03.12".
                        if (sHW1.Length == 1)
                            sHW1 = "0" + sHW1;
                        if (sHW2.Length == 1)
                            sHW2 = "0" + sHW2;
                        sTmpVar = sHW1 + "." + sHW2;

                        // The put result is not checked. A failed write leaves HARDWARE_REVISION
                        // as it was, with nothing logged.
                        objDtgItems.PutItemValue("HARDWARE_REVISION", sTmpVar);
                        break;

                    case "SOFTW_VER_MAJOR":
                    case "SOFTW_VER_MINOR":
                    case "SOFTW_VER_REV":
                        // All three parts are read again by name on any of the three
                        // notifications, so the text never mixes an old part with a new one.
                        dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SOFTW_VER_MAJOR"), objCurrentCulture.NumberFormat);
                        dblTmpVar2 = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SOFTW_VER_MINOR"), objCurrentCulture.NumberFormat);
                        dblTmpVarA = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SOFTW_VER_REV"), objCurrentCulture.NumberFormat);

                        string sS1;
                        sS1 = dblTmpVar.ToString(objCurrentCulture);
                        string sS2;
                        sS2 = dblTmpVar2.ToString(objCurrentCulture);
                        string sS3;
                        sS3 = dblTmpVarA.ToString(objCurrentCulture);
                        // Each part is padded to at least two characters. A part of 100 or more
                        // keeps all its digits, so 1, 2 and 100 show as "01.02.100".
                        if (sS1.Length == 1)
                            sS1 = "0" + sS1;
                        if (sS2.Length == 1)
                            sS2 = "0" + sS2;
                        if (sS3.Length == 1)
                            sS3 = "0" + sS3;
                        // For example, 1, 2 and 10 show as "01.02.10".
                        sTmpVar = sS1 + "." + sS2 + "." + sS3;

                        // The software text goes to SOFTWARE_REVISION, and its put result is
                        // ignored the same way as the hardware text above.
                        objDtgItems.PutItemValue("SOFTWARE_REVISION", sTmpVar);

                        break;

                    case "TAG":

                        // The tag is copied to the private tag only when the Shadow bit is clear. The
                        // address is copied every time.
                        if ((lStateInfo & (int)StateMask.Shadow) == 0)
                            CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("TAG").ItemHandle, objDtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, false, true);
                        // The address comes from the private address item, converted with the
                        // current number format, and is written to Address on every tag
                        // notification, even when the Shadow bit skips the tag copy.
                        dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&private_PM&&Address"), objCurrentCulture.NumberFormat);
                        objRetVal = objDtgItems.PutItemValue("Address", dblTmpVar);
                        break;

                    case "DESCRIPTOR":

                        // Unlike the tag, the descriptor is copied to its private item without
                        // checking the Shadow bit.
                        CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("DESCRIPTOR").ItemHandle, objDtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, false, false);
                        break;

                    case "HART_WRITE_PROTECTION":
                        // The item is read through the overload with a second argument of true and
                        // written straight back to itself, unchanged.
                        objDtgItems.PutItemValue("HART_WRITE_PROTECTION", objDtgItems.GetItemCurrentValue("HART_WRITE_PROTECTION", true));
                        break;

                    case "CMD_REV":
                        // The revision is stored before the ID text is rebuilt. Revision 7 also
                        // registers the extra records for upload and download.
                        intHARTRevision = System.Convert.ToInt32(objItemValue);
                        // The upload and download records are added on every notification that
                        // reports revision 7, not only when the revision first changes to 7.
                        if (intHARTRevision == 7)
                            AddRecordstoIdentifyUploadDownoadSequence();
                        string s3;
                        // This rebuilds the same "0x" text as the DEVICE_ID_DISPLAY case, using
                        // the revision just stored. Both places have to stay in step if the format
                        // changes.
                        s3 = System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), objCurrentCulture.NumberFormat).ToString("x", objCurrentCulture);
                        if (s3.Length == 1)
                            s3 = "0" + s3;
                        if (intHARTRevision == 7)
                            strTmpValString = "0x1a" + s3;
                        else
                            strTmpValString = "0x" + s3;

                        objRetVal = objDtgItems.PutItemValue("DEVICE_ID_DISPLAY", strTmpValString);
                        break;
                    case "&&private_PM&&TagName":

                        // The copy back from the private tag also needs the Shadow bit clear. The
                        // private items and TAG and DESCRIPTOR are mirrored in both directions.
                        if ((lStateInfo & (int)StateMask.Shadow) == 0)
                        {
                            // The third argument is true here because this copy goes from the
                            // private tag back into TAG, the reverse of the copy in the TAG case.
                            CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, objDtgItems.GetItemByName("TAG").ItemHandle, true, true);
                        }
                        break;

                    case "&&private_PM&&Descriptor":

                        if ((lStateInfo & (int)StateMask.Shadow) == 0)
                        {
                            // This is the reverse of the DESCRIPTOR case, with the third argument
                            // true. Unlike the forward copy, it is gated by the Shadow bit.
                            CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, objDtgItems.GetItemByName("DESCRIPTOR").ItemHandle, true, false);
                        }
                        break;

                    case "HART_READ_ONLY_MODE":
                        double dNewValue;
                        dNewValue = 0;
                        // The read-only mode is read through the item manager as an unsigned
                        // value. Listeners are told about every change.
                        objAppletItemManager.fncGetUIntValue(lAppletItemHandle, ref dNewValue);
                        enmHARTReadOnlyMode = (ReadOnlyMode)(int)dNewValue;
                        // The mode is stored before the event is raised, so handlers that read
                        // enmHARTReadOnlyMode see the new value.
                        if (OnHARTReadOnlyModeChanged != null)
                            HARTReadOnlyModeChanged();
                        break;

                    case "&&Menu_State&&Resets":
                    case "&&Menu_State&&calibration":
                    case "&&Menu_State&&Simulation":
                        if ((lStateInfo & (int)StateMask.Shadow) == 0)
                        {
                            bool blnActionAllowed;
                            // A visible menu is disabled while read-only mode is active. Other
                            // values, or a clear mode, leave the menu state as it is.
                            if (System.Convert.ToInt32(objItemValue) == (int)MenuState.ITEM_VISIBLE)
                                blnActionAllowed = enmHARTReadOnlyMode != ReadOnlyMode.ReadOnlyActive;
                            else
                                blnActionAllowed = true;
                            // Only the menu named by this notification is disabled. The same check
                            // serves the resets, calibration and simulation menus.
                            if (!blnActionAllowed)
                                SetMenuState(MenuState.MenuDisabled, objCurrentItem.ItemName);
                        }
                        break;

                    case "SENSORTYPE1":
                    case "SENSORTYPE2":

                        // Both sensor types are read together, whichever one changed. The
                        // categories of the two sensors decide which device variables are offered.
                        dblTmpVarA = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                        dblTmpVarB = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                        enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVarA, objCurrentCulture.NumberFormat));
                        enmTmpVar2 = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVarB, objCurrentCulture.NumberFormat));
                        // When a sensor is free-style, its own output unit item supplies its
                        // category. Sensor 1 uses OUTPUT_ENG_UNIT_SENSOR1 and sensor 2 uses
                        // OUTPUT_ENG_UNIT_SENSOR2.
                        if (enmTmpVar == Constants.EnumMeasurementCategory.MCfree)
                        {
                            dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                            enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat));
                        }
                        if (enmTmpVar2 == Constants.EnumMeasurementCategory.MCfree)
                        {
                            dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR2"), objCurrentCulture.NumberFormat));
                            enmTmpVar2 = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat));
                        }

                        //drift detection
                        if (enmTmpVar == enmTmpVar2)
                        {
                            // This branch is taken whenever both categories match, including when
                            // both sensors report the off category. It is the only branch that
                            // allows drift detection.
                            AllowAllDevVars();
                            allowDriftDetection = true;
                        }
                        else if (enmTmpVar != enmTmpVar2 && enmTmpVar2 != Constants.EnumMeasurementCategory.MCoff)
                        {
                            // The sensors measure different categories and sensor 2 is in use. For
                            // example, a temperature sensor 1 with a voltage sensor 2 only offers
                            // the per-sensor variables.
                            AllowOnlySingleVars();
                            allowDriftDetection = false;
                        }
                        else
                        {
                            // This branch is only reached when sensor 2 is off and sensor 1 is
                            // not, so only sensor 1's variables are offered.
                            AllowOnlySensor1Vars();
                            allowDriftDetection = false;
                        }

                        // Only the type of the sensor that changed is kept from here on.
                        // dblSensorTypeTmp is not a local, so it stays on the instance after this
                        // call and is used again by the measurement-type switches below.
                        dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue(objCurrentItem.ItemName), objCurrentCulture.NumberFormat));
                        dblSensorTypeTmp = dblTmpVar;

                        // strTmpValString is reused to hold the changed item name, and every later
                        // sensor-1 or sensor-2 decision in this case tests it.
                        strTmpValString = objCurrentItem.ItemName;

                        // Only a sensor 1 change decides whether sensor 2 may be used for external
                        // cold-junction compensation. This is allowed for temperature sensors, and
                        // for free-style sensors whose output unit is a temperature.
                        if (strTmpValString == "SENSORTYPE1")
                        {
                            // The category check uses sensor 1's rounded type from above, not the
                            // type of the sensor that changed. That only matters inside this
                            // sensor-1 branch.
                            if (fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVarA, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCtemperature)
                            {
                                if (fncGetMeasurementType(System.Convert.ToInt32(dblTmpVarA, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementType.MTfree)
                                {
                                    dblTmpVar3 = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                                    if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementCategory.MCtemperature)
                                        AllowSensor2ExternalCJC();
                                    else
                                        ForbidSensor2ExternalCJC();
                                }
                                else
                                {
                                    ForbidSensor2ExternalCJC();
                                }
                            }
                            else
                            {
                                AllowSensor2ExternalCJC();
                            }

                        }
                        // The default unit for the new sensor type is looked up once. It is the
                        // replacement unit written below whenever the sensor or primary unit has
                        // to move to a new category.
                        dblTmpVar4 = fncGetSensorLimitUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                        // The old sensor type is compared with the new one below. The sensor unit
                        // is replaced only when the measurement category really changes.
                        dblOldSensorType = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemOldValue(objCurrentItem.ItemName), objCurrentCulture.NumberFormat));
                        enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                        // A free-style sensor has no fixed category, so its category is taken from
                        // the output engineering unit of sensor 1. The same item is used for both
                        // sensors.
                        if (enmTmpVar == Constants.EnumMeasurementCategory.MCfree)
                        {
                            intTmpVar = System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                            enmTmpVar = fncGetMeasurmentCategoryFromUnit(intTmpVar);
                        }
                        // The old type is compared through its category. For example, moving from
                        // one thermocouple type to another keeps both in the temperature category,
                        // so nothing below is rewritten.
                        enmTmpVar2 = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblOldSensorType, objCurrentCulture.NumberFormat));
                        if (enmTmpVar2 == Constants.EnumMeasurementCategory.MCfree)
                        {
                            intTmpVar = System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                            enmTmpVar2 = fncGetMeasurmentCategoryFromUnit(intTmpVar);
                        }

                        // The unit is only reset when the category changed and the Shadow bit is
                        // clear. Switching between two sensors of the same category keeps a unit
                        // the user chose.
                        if (enmTmpVar != enmTmpVar2 && (lStateInfo & (int)StateMask.Shadow) == 0)
                        {
                            if (objCurrentItem.ItemName == "SENSORTYPE1")
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblTmpVar4);
                            else
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblTmpVar4);
                        }
                        // The selection is kept as a double here. The switch below converts it to
                        // int, and the 5 and 6 branch compares the double directly.
                        dblTmpVar10 = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);
                        // The primary unit only follows the changed sensor when that sensor is the
                        // one mapped to the primary variable. Values 0 and 1 select sensor 1 and
                        // sensor 2 directly, while 5 and 6 select them in their raw resistance or
                        // voltage form.
                        switch (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat))
                        {
                            case 0:
                            case 1:
                                if (objCurrentItem.ItemName == "SENSORTYPE1")
                                    intSensorIndex = 0;
                                else
                                    intSensorIndex = 1;
                                // intSensorIndex is 0 for sensor 1 and 1 for sensor 2, so this holds
                                // only when the changed sensor is the selected one.
                                if (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat) == intSensorIndex)
                                {
                                    // The primary unit is rounded before its category is checked.
                                    // Only a category mismatch replaces it, so a user's choice of
                                    // °F over °C for a temperature sensor survives.
                                    dblTmpVarA = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                    if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVarA, objCurrentCulture.NumberFormat)) != (enmTmpVar))
                                    {
                                        // The allowed primary units are set for the category first
                                        // and the unit is written second. Every unit replacement
                                        // in this method keeps that order.
                                        fncAllowPrimaryUnits(enmTmpVar);
                                        objDtgItems.PutItemValue("PRIMARY_UNITS", dblTmpVar4);
                                    }
                                }
                                break;

                            case 5:
                            case 6:
                                // Value 5 goes with sensor 1 and value 6 with sensor 2. Any other
                                // pairing leaves the primary unit unchanged.
                                if ((dblTmpVar10 == 5 && objCurrentItem.ItemName == "SENSORTYPE1") || (dblTmpVar10 == 6 && objCurrentItem.ItemName == "SENSORTYPE2"))
                                {
                                    // The measurement type comes from dblSensorTypeTmp, the
                                    // changed sensor's type, which is the one this branch has just
                                    // matched to selection 5 or 6.
                                    switch (fncGetMeasurementType(System.Convert.ToInt32(dblSensorTypeTmp, objCurrentCulture.NumberFormat)))
                                    {
                                        case Constants.EnumMeasurementType.MTresistor:
                                        case Constants.EnumMeasurementType.MTcombi:
                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.OHM);
                                            break;

                                        case Constants.EnumMeasurementType.MTvoltage:
                                        case Constants.EnumMeasurementType.MTlinear:
                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.VOLT);
                                            break;

                                        case Constants.EnumMeasurementType.MTfree:
                                            // For free-style sensors, the input unit of sensor 1
                                            // decides between volt and ohm. Any unit other than
                                            // volt is treated as ohm.
                                            dblTmpVarA = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                            // The input unit of sensor 1 is used even when sensor
                                            // 2 changed. The input-unit cases below keep both
                                            // sensors' input units equal.
                                            if (dblTmpVarA == (int)Constants.EnumMeasurementUnits.VOLT)
                                            {
                                                fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                                objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.VOLT);
                                            }
                                            else
                                            {
                                                fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                                objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.OHM);
                                            }
                                            break;

                                        case Constants.EnumMeasurementType.MToff:
                                            // A sensor that is off gives the primary variable the
                                            // off unit and restricts the allowed primary units to
                                            // the off category.
                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCoff);
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.OFF);
                                            break;
                                    }
                                }

                                break;

                            // Value 8 leaves the primary unit alone when a sensor type changes.
                            case 8:
                                break;

                            default:

                                // For the remaining selections, only a sensor 1 change realigns
                                // the primary unit.
                                if (strTmpValString == "SENSORTYPE1") //DCS1 only
                                {
                                    // Here the primary unit is converted straight to int without
                                    // Math.Round, unlike the rounded read in the 0 and 1 branch.
                                    // Convert.ToInt32 still rounds to the nearest integer.
                                    if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat)) != enmTmpVar)
                                    {
                                        fncAllowPrimaryUnits(enmTmpVar);
                                        objDtgItems.PutItemValue("PRIMARY_UNITS", dblTmpVar4);
                                    }
                                }
                                break;
                        }

                        //Set the Digital Trim Sensorlimits when changing the sensortype
                        if ((lStateInfo & 28) == 0)
                        {
                            // The limits come from the new sensor type, not the old one. The
                            // limits for sensor 1 and sensor 2 are kept apart by the item name
                            // that changed.
                            dblSensorLowLimit = fncGetSensorLowLimit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                            // The high limit and the minimum span come from the same type value as
                            // the low limit, so all three written values always belong to one
                            // sensor type.
                            dblSensorHighLimit = fncGetSensorHighLimit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                            dblSensorMinSpan = fncGetSensorMinSpan(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                            // The mask 28 in the check above covers bit values 4, 8 and 16. If any
                            // of them is set, the whole limit update is skipped and the stored
                            // limits stay as they are.
                            if (strTmpValString == "SENSORTYPE1")
                            {
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_LOW_LIMIT", dblSensorLowLimit);
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_HIGH_LIMIT", dblSensorHighLimit);
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_MIN_SPAN", dblSensorMinSpan);
                            }
                            else   //DCS2 only
                            {
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_LOW_LIMIT", dblSensorLowLimit);
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_HIGH_LIMIT", dblSensorHighLimit);
                                objDtgItems.PutItemValue("SECONDARY_SENSOR_MIN_SPAN", dblSensorMinSpan);
                            }
                        }

                        // The measurement type is stored for the sensor that changed. The wiring
                        // and sensor 2 choices are then narrowed to match.
                        switch (fncGetMeasurementType(System.Convert.ToInt32(dblSensorTypeTmp, objCurrentCulture.NumberFormat)))
                        {
                            case Constants.EnumMeasurementType.MTresistor:
                                if (strTmpValString == "SENSORTYPE1")
                                    objDtgItems.PutItemValue("MEASTYPE_RUI1", (int)Constants.EnumMeasurementType.MTresistor);
                                else
                                    objDtgItems.PutItemValue("MEASTYPE_RUI2", (int)Constants.EnumMeasurementType.MTresistor);
                                // A resistor on either sensor reopens every wiring choice for
                                // sensor 1, before the sensor-2 choices are narrowed.
                                AllowSensor1WireAll();
                                // The wire count is read once and used by both branches below. It
                                // always belongs to sensor 1, even when sensor 2 changed.
                                dblWireNumber1 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                if (strTmpValString == "SENSORTYPE1")
                                {
                                    // With a 2- or 3-wire resistor on sensor 1, sensor 2 may still
                                    // be a resistor. A 4-wire resistor uses up what a second
                                    // resistor would need, so sensor 2 may only measure voltage.
                                    if (dblWireNumber1 == 2 || dblWireNumber1 == 3)
                                    {
                                        AllowResistorForSensor2();
                                        AllowVoltageForSensor2();
                                    }
                                    else
                                    {
                                        AllowVoltageForSensor2();
                                        ForbidResistorsForSensor2();
                                    }
                                }
                                else if (strTmpValString == "SENSORTYPE2")
                                {
                                    // Sensor 2 wiring follows sensor 1's wire count. With 4 wires,
                                    // or any other count, the allowed wiring is left unchanged
                                    // here.
                                    if (dblWireNumber1 == 2)
                                        AllowSensor2Wire2();
                                    else if (dblWireNumber1 == 3)
                                        AllowSensor2Wire3();
                                }

                                break;

                            case Constants.EnumMeasurementType.MTvoltage:
                                // For voltage, every sensor 2 wiring choice is allowed first,
                                // whichever sensor changed.
                                AllowSensor2WireAll();
                                if (strTmpValString == "SENSORTYPE1")
                                    objDtgItems.PutItemValue("MEASTYPE_RUI1", (int)Constants.EnumMeasurementType.MTvoltage);
                                else
                                    objDtgItems.PutItemValue("MEASTYPE_RUI2", (int)Constants.EnumMeasurementType.MTvoltage);
                                if (strTmpValString == "SENSORTYPE1")
                                {
                                    AllowVoltageForSensor2();
                                    ForbidResistorsForSensor2();
                                }
                                else if (strTmpValString == "SENSORTYPE2")
                                {
                                    // For a sensor 2 change this repeats the call at the top of
                                    // the branch, so sensor 2 ends with every wiring choice
                                    // allowed.
                                    AllowSensor2WireAll();
                                }

                                break;

                            case Constants.EnumMeasurementType.MTcombi:

                                // Sensor 1 is limited to 4-wire for a combined measurement on
                                // either sensor. Only a sensor 1 change also writes the wire count
                                // and narrows sensor 2.
                                AllowSensor1Wire4();
                                if (strTmpValString == "SENSORTYPE1")
                                    objDtgItems.PutItemValue("MEASTYPE_RUI1", (int)Constants.EnumMeasurementType.MTcombi);
                                else
                                    objDtgItems.PutItemValue("MEASTYPE_RUI2", (int)Constants.EnumMeasurementType.MTcombi);
                                if (strTmpValString == "SENSORTYPE1")
                                {
                                    ForbidResistorsForSensor2();
                                    ForbidVoltageForSensor2();
                                    ForbidFreeStyleForSensor2();
                                    AllowSensor2WireAll();
                                    // A combined measurement on sensor 1 forces 4-wire connection.
                                    // It also blocks resistor, voltage and free-style choices for
                                    // sensor 2.
                                    objDtgItems.PutItemValue("WIRE_NUMBER1", 4);
                                }
                                break;

                            case Constants.EnumMeasurementType.MTlinear:

                                if (strTmpValString == "SENSORTYPE1")
                                    objDtgItems.PutItemValue("MEASTYPE_RUI1", (int)Constants.EnumMeasurementType.MTlinear);
                                else
                                    objDtgItems.PutItemValue("MEASTYPE_RUI2", (int)Constants.EnumMeasurementType.MTlinear);
                                // A linear sensor, like a resistor, reopens every sensor 1 wiring
                                // choice. Only a sensor 1 change restricts sensor 2 to voltage.
                                AllowSensor1WireAll();
                                if (strTmpValString == "SENSORTYPE1")
                                {
                                    AllowVoltageForSensor2();
                                    ForbidResistorsForSensor2();
                                }
                                else if (strTmpValString == "SENSORTYPE2")
                                {
                                    AllowSensor2WireAll();
                                }

                                break;
                            case Constants.EnumMeasurementType.MToff:

                                if (strTmpValString == "SENSORTYPE1")
                                    objDtgItems.PutItemValue("MEASTYPE_RUI1", (int)Constants.EnumMeasurementType.MToff);
                                else
                                    objDtgItems.PutItemValue("MEASTYPE_RUI2", (int)Constants.EnumMeasurementType.MToff);
                                // Turning a sensor off only stores the type. Sensor 2 wiring is
                                // reopened only when it is sensor 1 that is switched off.
                                if (strTmpValString == "SENSORTYPE1")
                                    AllowSensor2WireAll();
                                break;

                            case Constants.EnumMeasurementType.MTfree:

                                if (strTmpValString == "SENSORTYPE1")
                                    objDtgItems.PutItemValue("MEASTYPE_RUI1", (int)Constants.EnumMeasurementType.MTfree);
                                else
                                    objDtgItems.PutItemValue("MEASTYPE_RUI2", (int)Constants.EnumMeasurementType.MTfree);
                                // dblTmpVar and dblTmpVar2 are overwritten here with sensor 1's
                                // input unit and wire count. The sensor type held earlier in
                                // dblTmpVar is no longer needed once the limits are written.
                                dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                if (strTmpValString == "SENSORTYPE1")
                                {
                                    AllowSensor2WireAll();
                                    // A free-style sensor 1 measuring volts, or wired with 4
                                    // wires, leaves sensor 2 with voltage only.
                                    if (dblTmpVar == (int)Constants.EnumMeasurementUnits.VOLT || dblTmpVar2 == 4)
                                    {
                                        AllowVoltageForSensor2();
                                        ForbidResistorsForSensor2();
                                    }
                                    else
                                    {
                                        AllowVoltageForSensor2();
                                        AllowResistorForSensor2();
                                    }
                                }
                                else if (strTmpValString == "SENSORTYPE2")
                                {
                                    // For a free-style sensor 2 measuring volts, every sensor 2
                                    // wiring choice is allowed and sensor 1's wire count is not
                                    // checked.
                                    if (dblTmpVar == (int)Constants.EnumMeasurementUnits.VOLT)
                                    {
                                        AllowSensor2WireAll();
                                    }
                                    else
                                    {

                                        // Any wire count other than 2 is treated as 3-wire here.
                                        if (dblTmpVar2 == 2)
                                            AllowSensor2Wire2();
                                        else
                                            AllowSensor2Wire3();
                                    }
                                }
                                break;
                        }

                        // Measurement types not listed above, if there are any, only change the
                        // drift, variable and unit choices made earlier in this case.
                        break;

                    case "WIRE_NUMBER1":
                        // The wiring choices for sensor 2 are only rebuilt when the Shadow bit is
                        // clear.
                        if ((lStateInfo & (int)StateMask.Shadow) == 0)
                        {
                            // Sensor 1's type decides how the wire count is read. Only free-style
                            // and resistor types react, and every other type leaves the sensor 2
                            // choices unchanged.
                            dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                            if (fncGetMeasurementType(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementType.MTfree)
                            {
                                dblTmpVar3 = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                                // A free-style sensor 1 measuring volts does not depend on wiring.
                                // All sensor 2 wiring is allowed, and the method returns early,
                                // which also skips the item-list notification at the end.
                                if (dblTmpVar3 == (int)Constants.EnumMeasurementUnits.VOLT)
                                {
                                    AllowSensor2WireAll();
                                    AllowVoltageForSensor2();
                                    ForbidResistorsForSensor2();
                                    return ViewResult.NoRefresh;
                                }
                                AllowVoltageForSensor2();
                                AllowResistorForSensor2();
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                // With a free-style resistive sensor 1, a wire count of 2 or 3
                                // gives sensor 2 the matching wiring. Any other count, 4 included,
                                // forbids a resistor on sensor 2 and allows all wiring.
                                if (dblTmpVar2 == 2)
                                    AllowSensor2Wire2();
                                else if (dblTmpVar2 == 3)
                                    AllowSensor2Wire3();
                                else
                                {
                                    ForbidResistorsForSensor2();
                                    AllowSensor2WireAll();
                                }
                                // This early return also skips the group-4 item-list notification
                                // below.
                                return ViewResult.NoRefresh;
                            }
                            else if (fncGetMeasurementType(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementType.MTresistor)
                            {
                                // dblTmpVar no longer holds the sensor type from here on. It is
                                // reused for the rounded wire count.
                                dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                // A 4-wire sensor 1 resistor allows only voltage on sensor 2. With
                                // 3 wires or fewer, sensor 2 may be a resistor with matching
                                // wiring. Any value other than 3 or 4 is treated as 2-wire.
                                if (dblTmpVar == 4)
                                {
                                    AllowSensor2WireAll();
                                    AllowVoltageForSensor2();
                                    ForbidResistorsForSensor2();
                                }
                                else if (dblTmpVar == 3)
                                {
                                    AllowSensor2Wire3();
                                    AllowVoltageForSensor2();
                                    AllowResistorForSensor2();
                                }
                                else
                                {
                                    AllowSensor2Wire2();
                                    AllowVoltageForSensor2();
                                    AllowResistorForSensor2();
                                }
                            }
                        }
                        // With the Shadow bit set, or a sensor 1 type other than free-style or
                        // resistor, this case changes nothing.
                        break;

                    case "INPUT_ENG_UNIT_SENSOR1":
                        // The rounded sensor 2 unit is compared with the unrounded new sensor 1
                        // value. A stored fraction would make them differ and cause the mirror
                        // write.
                        dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR2"), objCurrentCulture.NumberFormat));
                        if (dblTmpVar != System.Convert.ToDouble(objItemValue, objCurrentCulture.NumberFormat))
                        {
                            // The input unit of sensor 2 always mirrors sensor 1. The write
                            // happens only when they differ, so the follow-up notification for
                            // sensor 2 finds them equal and does nothing more.
                            objDtgItems.PutItemValue("INPUT_ENG_UNIT_SENSOR2", objItemValue);
                        }
                        // Sensor 1's type is rounded so that the range checks below can compare it
                        // with whole numbers such as 244 and 253.
                        dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                        // Sensor type 0 stops the handling here, once the unit has been mirrored.
                        if (dblTmpVar == 0)
                            return ViewResult.NoRefresh;
                        // The wire count read here is used by the first two free-style checks
                        // below. Later branches read it again.
                        dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                        // objItemValue is unboxed directly as a double here and below. Any other
                        // boxed type throws, the exception is caught and logged at the end, and
                        // the rest of this case is skipped.
                        if (isVoltage("MEASTYPE_RUI1") && isResUnit((double)objItemValue))
                            ForbidFreeStyleForSensor2();
                        else if (isResistor("MEASTYPE_RUI1") && isResUnit((double)objItemValue) && dblTmpVar2 == 4)
                            ForbidFreeStyleForSensor2();
                        else if (dblTmpVar == 253)
                            ForbidFreeStyleForSensor2();
                        else
                            AllowFreeStyleForSensor2();
                        // Types 244 to 248 are the fixpoint-table sensors. With volt as the input
                        // unit, sensor 2 is limited to voltage and any wiring.
                        if ((double)objItemValue == (int)Constants.EnumMeasurementUnits.VOLT && (dblTmpVar >= 244 && dblTmpVar <= 248))
                        {
                            AllowVoltageForSensor2();
                            ForbidResistorsForSensor2();
                            AllowSensor2WireAll();
                        }
                        else if ((double)objItemValue == (int)Constants.EnumMeasurementUnits.OHM && (dblTmpVar >= 244 && dblTmpVar <= 248))
                        {
                            AllowVoltageForSensor2();
                            AllowResistorForSensor2();
                            // The wire count is read again here. It gives the same value as the
                            // read above, because nothing in this case writes WIRE_NUMBER1.
                            dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                            if (dblTmpVar2 == 2)
                                AllowSensor2Wire2();
                            else if (dblTmpVar2 == 3)
                                AllowSensor2Wire3();
                            else
                            {
                                ForbidResistorsForSensor2();
                                AllowSensor2WireAll();
                            }
                        }
                        else if ((double)objItemValue == (int)Constants.EnumMeasurementUnits.OHM && isFreeStyle("MEASTYPE_RUI1") || (double)objItemValue == (int)Constants.EnumMeasurementUnits.OHM && isFreeStyle("MEASTYPE_RUI2"))
                        {
                            // The condition above groups as ohm with free-style sensor 1, or ohm
                            // with free-style sensor 2, because && binds tighter than ||. A wire
                            // count other than 2, 3 or 4 changes nothing in this branch.
                            dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                            if (dblTmpVar2 == 2)
                                AllowSensor2Wire2();
                            else if (dblTmpVar2 == 3)
                                AllowSensor2Wire3();
                            else if (dblTmpVar2 == 4)
                            {
                                ForbidFreeStyleForSensor2();
                                ForbidResistorsForSensor2();
                                AllowSensor2WireAll();
                            }

                        }
                        dblTmpVar10 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat));
                        // The primary unit follows the new input unit only when a free-style
                        // sensor is the raw-value primary variable: selection 5 for sensor 1, or 6
                        // for sensor 2.
                        if ((isFreeStyle("MEASTYPE_RUI1") && dblTmpVar10 == 5) || (isFreeStyle("MEASTYPE_RUI2") && dblTmpVar10 == 6))
                        {
                            // The new input unit itself, not a fixed ohm or volt, is written as
                            // the primary unit. Any input unit that is not volt is treated as
                            // resistance for the allowed-unit set.
                            if ((double)objItemValue == (int)Constants.EnumMeasurementUnits.VOLT)
                            {
                                fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                objDtgItems.PutItemValue("PRIMARY_UNITS", objItemValue);
                            }
                            else
                            {
                                fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                objDtgItems.PutItemValue("PRIMARY_UNITS", objItemValue);
                            }
                        }
                        break;

                    case "INPUT_ENG_UNIT_SENSOR2":
                        dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                        dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR2"), objCurrentCulture.NumberFormat));
                        // Any direct change to the sensor 2 input unit is reverted to sensor 1's
                        // unit. The two input units always stay equal.
                        if (dblTmpVar != dblTmpVar2)
                            objDtgItems.PutItemValue("INPUT_ENG_UNIT_SENSOR2", dblTmpVar);
                        break;

                    case "OUTPUT_ENG_UNIT_SENSOR1":
                    case "OUTPUT_ENG_UNIT_SENSOR2":

                        // Both output units are read whichever one changed, and sensor 1's unit is
                        // the one kept. A direct change to sensor 2's output unit is therefore
                        // overwritten.
                        dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                        dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR2"), objCurrentCulture.NumberFormat));
                        // The output unit of sensor 2 is also forced to match sensor 1.
                        if (dblTmpVar != dblTmpVar3)
                            objDtgItems.PutItemValue("OUTPUT_ENG_UNIT_SENSOR2", dblTmpVar3);
                        // Sensor 1's type is not rounded here, unlike most reads of SENSORTYPE1.
                        // Convert.ToInt32 still rounds it before each lookup.
                        dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat);
                        if (fncGetMeasurementType(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementType.MTfree)
                        {

                            // Only a free-style sensor 1 re-evaluates external cold-junction
                            // compensation. A fixed sensor type keeps whatever the sensor type
                            // case last decided.
                            if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementCategory.MCtemperature)
                                AllowSensor2ExternalCJC();
                            else
                                ForbidSensor2ExternalCJC();
                        }
                        enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                        // For a free-style sensor, the sensor unit becomes the shared output unit.
                        // Its category then comes from that unit, not from the sensor type.
                        if (enmTmpVar == Constants.EnumMeasurementCategory.MCfree)
                        {
                            // A free-style sensor 1 takes the shared output unit as its sensor
                            // unit. The sensor-unit cases below can then pass it on to the primary
                            // unit.
                            objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", dblTmpVar3);
                            enmTmpVar = fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat));
                        }
                        dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat);
                        enmTmpVar2 = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                        if (enmTmpVar2 == Constants.EnumMeasurementCategory.MCfree)
                        {
                            objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", dblTmpVar3);
                            enmTmpVar2 = fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat));
                        }
                        // This uses the same three-way split as the sensor type case, but
                        // allowDriftDetection is left unchanged here.
                        if (enmTmpVar == enmTmpVar2)
                            AllowAllDevVars();
                        else if (enmTmpVar2 == Constants.EnumMeasurementCategory.MCoff)
                            AllowOnlySensor1Vars();
                        else
                            AllowOnlySingleVars();

                        // The condition groups as 0 to 4, or 7, because && binds tighter than ||.
                        // Other selections leave the primary unit alone in this case.
                        dblTmpVar10 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat));
                        // Selections 0 to 4 and 7 are handled here. Selection 1 uses sensor 2's
                        // free-style state, and every other value in that set uses sensor 1's.
                        if (dblTmpVar10 >= 0 && dblTmpVar10 <= 4 || dblTmpVar10 == 7)
                        {
                            if (dblTmpVar10 != 1)
                            {
                                if (isFreeStyle("MEASTYPE_RUI1"))
                                {
                                    // The allowed set is rebuilt from the output unit's category
                                    // before the comparison, so it is replaced even when the
                                    // primary unit is kept.
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)));
                                    dblTmpVarA = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                    // The primary unit is only replaced when its category differs
                                    // from the output unit's category. Another unit in the same
                                    // category is kept.
                                    if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVarA, objCurrentCulture.NumberFormat)) != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)))
                                        objDtgItems.PutItemValue("PRIMARY_UNITS", dblTmpVar3);
                                }
                            }
                            else if (dblTmpVar10 == 1)
                            {
                                if (isFreeStyle("MEASTYPE_RUI2"))
                                {
                                    // This is the sensor 2 version of the block above. It is
                                    // reached only for selection 1, and it still uses the shared
                                    // output unit held in dblTmpVar3.
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)));
                                    dblTmpVarA = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                    if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVarA, objCurrentCulture.NumberFormat)) != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)))
                                        objDtgItems.PutItemValue("PRIMARY_UNITS", dblTmpVar3);
                                }
                            }
                        }


                        break;

                    case "FIXPOINT_TABLE0_VALUE0_y":
                    case "FIXPOINT_TABLE0_VALUE31_Y":
                    case "FIXPOINT_TABLE1_VALUE0_Y":
                    case "FIXPOINT_TABLE1_VALUE31_Y":
                    case "FIXPOINT_TABLE2_VALUE0_Y":
                    case "FIXPOINT_TABLE2_VALUE31_Y":
                    case "FIXPOINT_TABLE3_VALUE0_Y":
                    case "FIXPOINT_TABLE3_VALUE31_Y":
                    case "FIXPOINT_TABLE4_VALUE0_Y":
                    case "FIXPOINT_TABLE4_VALUE31_Y":
                        // Limits are only recomputed when bit values 8 and 16 are both clear in
                        // the state info.
                        if ((lStateInfo & (int)(StateMask.Shadow | StateMask.HandleProtection)) == 0)
                        {

                            //Set the Digital Trim Sensorlimits when changing the fixpoints
                            if (objCurrentItem.ItemName == "FIXPOINT_TABLE0_VALUE0_y" || objCurrentItem.ItemName == "FIXPOINT_TABLE0_VALUE31_Y")
                                dblTmpVar9 = 0;
                            else if (objCurrentItem.ItemName == "FIXPOINT_TABLE1_VALUE0_Y" || objCurrentItem.ItemName == "FIXPOINT_TABLE1_VALUE31_Y")
                                dblTmpVar9 = 1;
                            else if (objCurrentItem.ItemName == "FIXPOINT_TABLE2_VALUE0_Y" || objCurrentItem.ItemName == "FIXPOINT_TABLE2_VALUE31_Y")
                                dblTmpVar9 = 2;
                            else if (objCurrentItem.ItemName == "FIXPOINT_TABLE3_VALUE0_Y" || objCurrentItem.ItemName == "FIXPOINT_TABLE3_VALUE31_Y")
                                dblTmpVar9 = 3;
                            else
                                dblTmpVar9 = 4;

                            // Sensor 1's type is rounded before the comparison, so the table
                            // number plus 244 is compared with a whole value.
                            dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                            // Fixpoint tables 0 to 4 belong to sensor types 244 to 248. For
                            // example, a change in table 2 refreshes the limits only if sensor 1
                            // or sensor 2 is type 246. Sensor 1 is checked first, so if both
                            // sensors use the same table, only the primary limits are refreshed
                            // here.
                            if (dblTmpVar == 244 + dblTmpVar9)
                            {
                                // The limits are taken from the sensor type again, so new fixpoint
                                // values reach the limits through fncGetSensorLowLimit,
                                // fncGetSensorHighLimit and fncGetSensorMinSpan rather than being
                                // copied here.
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_LOW_LIMIT", fncGetSensorLowLimit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)));
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_HIGH_LIMIT", fncGetSensorHighLimit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)));
                                objDtgItems.PutItemValue("PRIMARY_SENSOR_MIN_SPAN", fncGetSensorMinSpan(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)));
                            }
                            else
                            {
                                // Sensor 2 is only checked when sensor 1 did not match this table.
                                dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                if (dblTmpVar == 244 + dblTmpVar9)
                                {
                                    objDtgItems.PutItemValue("SECONDARY_SENSOR_LOW_LIMIT", fncGetSensorLowLimit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)));
                                    objDtgItems.PutItemValue("SECONDARY_SENSOR_HIGH_LIMIT", fncGetSensorHighLimit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)));
                                    objDtgItems.PutItemValue("SECONDARY_SENSOR_MIN_SPAN", fncGetSensorMinSpan(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)));
                                }
                            }
                        }

                        break;

                    case "PRIMARY_UNITS":

                        // The primary unit handling needs bit values 4 and 16 both clear.
                        if ((lStateInfo & 20) == 0)
                        {
                            // Both units are rounded before the comparison, so a stored fraction
                            // does not cause a write to the range unit.
                            dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                            dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_UNITS"), objCurrentCulture.NumberFormat));
                            // The range unit always follows the primary unit. The write is skipped
                            // when they are already equal.
                            if (dblTmpVar != dblTmpVar2)
                            {
                                objDtgItems.PutItemValue("PRIMARY_RANGE_UNITS", dblTmpVar);
                            }

                            // Only temperature units are passed on to the secondary, third and
                            // fourth variables.
                            if (dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGC || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGF || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGR || dblTmpVar == (int)Constants.EnumMeasurementUnits.KELVIN)
                            {
                                // set secondary, third and fourth to new primary unit
                                UpdateSecondaryUnit((int)dblTmpVar);
                                // The third and fourth units receive the same temperature unit in
                                // the same call, in the order secondary, third, fourth.
                                UpdateThirdUnit((int)dblTmpVar);
                                UpdateFourthUnit((int)dblTmpVar);
                            }
                            // Bit value 1 means the bounds are converted from the old unit to the
                            // new unit. Without it, they stay as stored.
                            if ((lStateInfo & 1) > 0)
                            {
                                // The old unit comes from GetItemOldValue, so the bounds move from
                                // the unit before this change to the unit after it. For example,
                                // °C to °F converts the stored bounds into °F.
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemOldValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                fncRecalculateBounds(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat), System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                            }
                        }

                        // Drift update
                        if ((lStateInfo & (int)StateMask.Shadow) == 0)
                        {
                            dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                            // The drift limit unit copies a resistance or voltage unit. Every
                            // other unit above 0 becomes °C, and a unit of 0 leaves it unchanged.
                            if (dblTmpVar > 0)
                            {
                                // Here (double)objItemValue unboxes the new value. If the value is
                                // boxed as another type, the cast throws and the catch logs it.
                                // The greater-than-zero check above uses the rounded current value
                                // instead.
                                if (isResUnit((double)objItemValue) || isVolUnit((double)objItemValue))
                                    objDtgItems.PutItemValue("DriftLimitUnit", objItemValue);
                                else
                                    objDtgItems.PutItemValue("DriftLimitUnit", (int)Constants.EnumMeasurementUnits.DEGC);
                            }
                        }
                        break;

                    case "CFG_PV_SELECT":
                        // The selection is read again by name. Each branch then compares the
                        // matching unit item with the category of the selected source.
                        dblTmpVar10 = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);
                        switch (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat))
                        {
                            // For each variable selection, the primary unit is only replaced when
                            // its category does not match the selected source. The replacement is
                            // then the sensor's default limit unit.
                            case 0:
                            case 1:
                                // Selection 0 uses sensor 1 and selection 1 uses sensor 2. A
                                // free-style sensor takes its category from
                                // OUTPUT_ENG_UNIT_SENSOR1, because the two output units are kept
                                // equal.
                                if (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat) == 0)
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                else
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                if (enmTmpVar == Constants.EnumMeasurementCategory.MCfree)
                                {
                                    dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                    enmTmpVar = fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat));
                                }
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                if (enmTmpVar != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat)))
                                {
                                    fncAllowPrimaryUnits(enmTmpVar);
                                    // The replacement is the default unit of the selected sensor
                                    // type, not a unit carried over from the old primary unit.
                                    dblTmpVar2 = fncGetSensorLimitUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                    objDtgItems.PutItemValue("PRIMARY_UNITS", dblTmpVar2);
                                }
                                break;

                            case 2:
                            case 3:
                            case 4:
                            case 7:
                                // Selections 2, 3, 4 and 7 take their category from sensor 1
                                // alone.
                                dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat);
                                // For these selections there is no free-style fallback. A
                                // free-style sensor 1 is compared by its own category here.
                                enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                if (enmTmpVar != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat)))
                                {
                                    fncAllowPrimaryUnits(enmTmpVar);
                                    dblTmpVar2 = fncGetSensorLimitUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                    objDtgItems.PutItemValue("PRIMARY_UNITS", dblTmpVar2);
                                }
                                break;

                            case 5:
                            case 6:
                                if (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat) == 5)
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                else
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                // The raw-value selections pick ohm or volt from the selected
                                // sensor's measurement type. The unit is only replaced when the
                                // current one is in another category.
                                switch (fncGetMeasurementType(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)))
                                {
                                    case Constants.EnumMeasurementType.MTvoltage:
                                    case Constants.EnumMeasurementType.MTlinear:
                                        if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCvoltage)
                                        {
                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.VOLT);
                                        }
                                        break;

                                    case Constants.EnumMeasurementType.MTresistor:
                                    case Constants.EnumMeasurementType.MTcombi:
                                        if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCresistance)
                                        {
                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.OHM);
                                        }
                                        break;

                                    case Constants.EnumMeasurementType.MTfree:
                                        // The input unit of sensor 1 decides for both 5 and 6. Any
                                        // category other than resistance gets volt.
                                        dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                        enmTmpVar = fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat));
                                        if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)) != enmTmpVar)
                                        {
                                            fncAllowPrimaryUnits(enmTmpVar);
                                            if (enmTmpVar == Constants.EnumMeasurementCategory.MCresistance)
                                                objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.OHM);
                                            else
                                                objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.VOLT);
                                        }
                                        break;

                                    case Constants.EnumMeasurementType.MToff:
                                        if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCoff)
                                        {
                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCoff);
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.OFF);
                                        }
                                        break;
                                }
                                // Selections not listed, such as 9 or 10, leave the primary unit
                                // unchanged.
                                break;

                            case 8:
                            case 11:
                                // For selections 8 and 11, the primary unit is moved into the
                                // temperature category. The value written last is the current unit
                                // if it is a temperature unit, and °C otherwise.
                                dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                // The category check uses the rounded current unit. A unit that is
                                // already a temperature unit is never touched here.
                                if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCtemperature)
                                {
                                    fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCtemperature);
                                    objDtgItems.PutItemValue("PRIMARY_UNITS", dblTmpVar);
                                    if (dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGC || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGF || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGR || dblTmpVar == (int)Constants.EnumMeasurementUnits.KELVIN)
                                        objDtgItems.PutItemValue("PRIMARY_UNITS", dblTmpVar);
                                    else
                                        objDtgItems.PutItemValue("PRIMARY_UNITS", (int)Constants.EnumMeasurementUnits.DEGC);
                                }
                                break;
                        }
                        break;

                    case "CFG_SV_SELECT":
                        // Secondary variable selection follows the primary pattern but writes
                        // SECOND_UNITS. It does not call fncAllowPrimaryUnits first.
                        dblTmpVar10 = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_SV_SELECT"), objCurrentCulture.NumberFormat);
                        switch (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat))
                        {
                            case 0:
                            case 1:
                                if (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat) == 0)
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                else
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                if (enmTmpVar == Constants.EnumMeasurementCategory.MCfree)
                                {
                                    dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                    enmTmpVar = fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat));
                                }
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECOND_UNITS"), objCurrentCulture.NumberFormat));
                                // As with the primary unit, only a category mismatch replaces the
                                // secondary unit with the selected sensor's default unit.
                                if (enmTmpVar != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat)))
                                {
                                    dblTmpVar2 = fncGetSensorLimitUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                    objDtgItems.PutItemValue("SECOND_UNITS", dblTmpVar2);
                                }
                                break;

                            case 2:
                            case 3:
                            case 4:
                            case 7:
                                dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat);
                                enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECOND_UNITS"), objCurrentCulture.NumberFormat));
                                if (enmTmpVar != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat)))
                                {
                                    dblTmpVar2 = fncGetSensorLimitUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                    objDtgItems.PutItemValue("SECOND_UNITS", dblTmpVar2);
                                }
                                break;

                            case 5:
                            case 6:
                                if (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat) == 5)
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                else
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECOND_UNITS"), objCurrentCulture.NumberFormat));
                                // For selections 5 and 6, the secondary unit is always set to ohm,
                                // whatever the sensor type is.
                                objDtgItems.PutItemValue("SECOND_UNITS", (int)Constants.EnumMeasurementUnits.OHM);
                                break;

                            case 8:
                            case 11:
                                dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECOND_UNITS"), objCurrentCulture.NumberFormat));
                                // As in the primary case, a secondary unit that is already a
                                // temperature unit is left alone. Any other unit is replaced by
                                // the branch below.
                                if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCtemperature)
                                {
                                    if (dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGC || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGF || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGR || dblTmpVar == (int)Constants.EnumMeasurementUnits.KELVIN)
                                        objDtgItems.PutItemValue("SECOND_UNITS", dblTmpVar);
                                    else
                                        objDtgItems.PutItemValue("SECOND_UNITS", (int)Constants.EnumMeasurementUnits.DEGC);
                                }
                                break;
                        }
                        break;

                    case "CFG_TV_SELECT":
                        // The third variable selection mirrors the secondary one and writes
                        // THIRD_UNITS.
                        dblTmpVar10 = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_TV_SELECT"), objCurrentCulture.NumberFormat);
                        switch (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat))
                        {
                            case 0:
                            case 1:
                                if (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat) == 0)
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                else
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                if (enmTmpVar == Constants.EnumMeasurementCategory.MCfree)
                                {
                                    dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                    enmTmpVar = fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat));
                                }
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("THIRD_UNITS"), objCurrentCulture.NumberFormat));
                                // The third unit is replaced only on a category mismatch, with the
                                // selected sensor's default unit.
                                if (enmTmpVar != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat)))
                                {
                                    dblTmpVar2 = fncGetSensorLimitUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                    objDtgItems.PutItemValue("THIRD_UNITS", dblTmpVar2);
                                }
                                break;

                            case 2:
                            case 3:
                            case 4:
                            case 7:
                                dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat);
                                enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("THIRD_UNITS"), objCurrentCulture.NumberFormat));
                                if (enmTmpVar != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat)))
                                {
                                    dblTmpVar2 = fncGetSensorLimitUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                    objDtgItems.PutItemValue("THIRD_UNITS", dblTmpVar2);
                                }
                                break;

                            case 5:
                            case 6:
                                if (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat) == 5)
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                else
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("THIRD_UNITS"), objCurrentCulture.NumberFormat));
                                // For selections 5 and 6, the third unit is always set to ohm.
                                objDtgItems.PutItemValue("THIRD_UNITS", (int)Constants.EnumMeasurementUnits.OHM);
                                break;

                            case 8:
                            case 11:
                                dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("THIRD_UNITS"), objCurrentCulture.NumberFormat));
                                if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCtemperature)
                                {
                                    if (dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGC || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGF || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGR || dblTmpVar == (int)Constants.EnumMeasurementUnits.KELVIN)
                                        objDtgItems.PutItemValue("THIRD_UNITS", dblTmpVar);
                                    else
                                        objDtgItems.PutItemValue("THIRD_UNITS", (int)Constants.EnumMeasurementUnits.DEGC);
                                }
                                break;
                        }
                        break;

                    case "CFG_QV_SELECT":
                        // The fourth variable selection mirrors the secondary one and writes
                        // FOURTH_UNITS.
                        dblTmpVar10 = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_QV_SELECT"), objCurrentCulture.NumberFormat);
                        switch (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat))
                        {
                            case 0:
                            case 1:
                                if (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat) == 0)
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                else
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                if (enmTmpVar == Constants.EnumMeasurementCategory.MCfree)
                                {
                                    dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                    enmTmpVar = fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar3, objCurrentCulture.NumberFormat));
                                }
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("FOURTH_UNITS"), objCurrentCulture.NumberFormat));
                                // The fourth unit is replaced only on a category mismatch, with
                                // the selected sensor's default unit.
                                if (enmTmpVar != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat)))
                                {
                                    dblTmpVar2 = fncGetSensorLimitUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                    objDtgItems.PutItemValue("FOURTH_UNITS", dblTmpVar2);
                                }
                                break;

                            case 2:
                            case 3:
                            case 4:
                            case 7:
                                dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat);
                                enmTmpVar = fncGetMeasurmentCategoryFromSensor(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("FOURTH_UNITS"), objCurrentCulture.NumberFormat));
                                if (enmTmpVar != fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat)))
                                {
                                    dblTmpVar2 = fncGetSensorLimitUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat));
                                    objDtgItems.PutItemValue("FOURTH_UNITS", dblTmpVar2);
                                }
                                break;

                            case 5:
                            case 6:
                                if (System.Convert.ToInt32(dblTmpVar10, objCurrentCulture.NumberFormat) == 5)
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                else
                                    dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                dblTmpVar3 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("FOURTH_UNITS"), objCurrentCulture.NumberFormat));
                                // For selections 5 and 6, the fourth unit is always set to ohm.
                                objDtgItems.PutItemValue("FOURTH_UNITS", (int)Constants.EnumMeasurementUnits.OHM);
                                break;

                            case 8:
                            case 11:
                                dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("FOURTH_UNITS"), objCurrentCulture.NumberFormat));
                                if (fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCtemperature)
                                {
                                    if (dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGC || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGF || dblTmpVar == (int)Constants.EnumMeasurementUnits.DEGR || dblTmpVar == (int)Constants.EnumMeasurementUnits.KELVIN)
                                        objDtgItems.PutItemValue("FOURTH_UNITS", dblTmpVar);
                                    else
                                        objDtgItems.PutItemValue("FOURTH_UNITS", (int)Constants.EnumMeasurementUnits.DEGC);
                                }
                                break;
                        }
                        break;

                    case "PRIMARY_SENSOR_UNITS":

                        // The mask 20 covers bit values 4 and 16, the same mask as the
                        // PRIMARY_UNITS case.
                        if ((lStateInfo & 20) == 0)
                        {
                            dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat));
                            // Only when selection 0 maps sensor 1 to the primary variable does a
                            // change of the sensor 1 unit reach the primary unit.
                            if (dblTmpVar == 0)
                            {
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                // Both categories are turned into doubles so they can be compared.
                                // For example, a new sensor unit in the temperature category
                                // against a primary unit in the same category gives equal values,
                                // and nothing is written.
                                dblTmpVar9 = System.Convert.ToDouble(fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(objItemValue, objCurrentCulture.NumberFormat)), objCurrentCulture.NumberFormat);
                                dblTmpVar10 = System.Convert.ToDouble(fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(dblTmpVar2, objCurrentCulture.NumberFormat)), objCurrentCulture.NumberFormat);
                                // With the Shadow bit set, the primary unit is rewritten even when
                                // the category already matches.
                                if (dblTmpVar9 != dblTmpVar10 || (lStateInfo & (int)StateMask.Shadow) > 0)
                                {
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(objItemValue, objCurrentCulture.NumberFormat)));
                                    // The new sensor unit is written as an int, so the primary
                                    // unit takes exactly the sensor's unit, not its category
                                    // default.
                                    objDtgItems.PutItemValue("PRIMARY_UNITS", System.Convert.ToInt32(objItemValue, objCurrentCulture.NumberFormat));
                                }
                            }
                        }
                        break;

                    case "SECONDARY_SENSOR_UNITS":

                        if ((lStateInfo & 20) == 0)
                        {
                            // Only selection 1, where sensor 2 is the primary variable, passes the
                            // sensor 2 unit on.
                            dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat));
                            // With selection 1, the sensor 2 unit is copied whenever it differs
                            // from the primary unit. Unlike sensor 1, this is not limited to a
                            // change of category.
                            if (dblTmpVar == 1)
                            {
                                dblTmpVar2 = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                // The int unit is compared with the rounded double primary unit.
                                // For example, 32 against 32.0 counts as equal, and nothing is
                                // written.
                                if (! (System.Convert.ToInt32(objItemValue, objCurrentCulture.NumberFormat) == dblTmpVar2) )
                                {
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromUnit(System.Convert.ToInt32(objItemValue, objCurrentCulture.NumberFormat)));
                                    objDtgItems.PutItemValue("PRIMARY_UNITS", System.Convert.ToInt32(objItemValue, objCurrentCulture.NumberFormat));
                                }
                            }
                        }
                        break;

                    case "ErrorSignalingText":

                        // While the ErrorSignaling case is writing the text item, this flag is
                        // set. That stops the text handler from writing ErrorSignaling back and
                        // starting a loop between the two items.
                        if (blnRecProtection == false)
                        {
                            if ((lStateInfo & (int)StateMask.Shadow) == 0)
                            {
                                dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("ErrorSignalingText"), objCurrentCulture.NumberFormat);
                                // Math.Round to one digit rounds halves to the even neighbour. For
                                // example, 2.25 becomes 2.2, not 2.3.
                                dblTmpVar2 = System.Convert.ToDouble(Math.Round(dblTmpVar, 1));
                                dblTmpVar3 = Math.Truncate(dblTmpVar2);
                                // The fraction comes from a floating-point subtraction. For
                                // example, 2.2 - 2 is only close to 0.2, but the checks below only
                                // test for 0, 0.5 or above 0.5.
                                dblTmpVar4 = dblTmpVar2 - dblTmpVar3;
                                // The text value is snapped to a 0.5 step. It is first rounded to
                                // one decimal, then the fraction decides: 0 and 0.5 stay as they
                                // are, above 0.5 goes up to the next whole number, and anything
                                // else goes up to the next half. For example, 2.24 rounds to 2.2,
                                // has a fraction of 0.2 and becomes 2.5.
                                if (!(dblTmpVar4 == 0 || dblTmpVar4 == 0.5))
                                {
                                    if (dblTmpVar4 > 0.5)
                                        dblTmpVar3 = dblTmpVar3 + 1;
                                    else
                                        dblTmpVar3 = dblTmpVar3 + 0.5;
                                    // The text item is only rewritten when snapping changed it, so
                                    // a value that already sits on a 0.5 step does not cause
                                    // another write to itself.
                                    if (dblTmpVar != dblTmpVar3)
                                    {
                                        objDtgItems.PutItemValue("ErrorSignalingText", dblTmpVar3);
                                    }
                                    // The value written is always twice the snapped text value.
                                    // For example, 3.3 snaps to 3.5 and writes 7, and 3.7 snaps to
                                    // 4 and writes 8.
                                    objDtgItems.PutItemValue("ErrorSignaling", dblTmpVar3 * 2);
                                }
                                else
                                    objDtgItems.PutItemValue("ErrorSignaling", dblTmpVar2 * 2);
                            }
                        }
                        break;

                    case "ErrorSignaling":

                        if (blnRecProtection == false)
                        {
                            // The flag is set before the write and cleared after it, so the text
                            // change raised by the write is ignored by the ErrorSignalingText
                            // case. If the write throws, the flag stays set because the catch
                            // below does not reset it.
                            blnRecProtection = true;
                            // The signalling value is read back by name after the notification, so
                            // the text receives exactly what is stored.
                            dblTmpVar = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("ErrorSignaling"), objCurrentCulture.NumberFormat);
                            // This is the reverse of the text handler: the text value is half the
                            // signalling value, so 7 shows as 3.5.
                            objDtgItems.PutItemValue("ErrorSignalingText", dblTmpVar / 2);
                            blnRecProtection = false;
                        }
                        break;

                    case "DriftLimitUnit":
                        // The drift limit unit is only re-derived from the primary unit when bit
                        // value 8 is set. Resistance and voltage units are copied, and anything
                        // else becomes °C.
                        if ((lStateInfo & (int)StateMask.Shadow) > 0)
                        {
                            // The primary unit is rounded before the unit checks, so the drift
                            // limit unit written is always a whole unit value or °C.
                            dblTmpVar = Math.Round(System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                            if (isResUnit(dblTmpVar) || isVolUnit(dblTmpVar))
                            {
                                objDtgItems.PutItemValue("DriftLimitUnit", dblTmpVar);
                            }
                            else
                            {
                                objDtgItems.PutItemValue("DriftLimitUnit", (int)Constants.EnumMeasurementUnits.DEGC);
                            }
                        }
                        break;

                    case "Version":
                        // The version item is overwritten with the DTMVersion entry of the general
                        // section data, whatever value was written to it.
                        objRetVal = objDtgItems.PutItemValue("Version", objDtgItems.GetGeneralSectionData("DTMVersion"));
                        break;


                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        bool blnPrepareToRelease;
                        // Both release items read the same flag. When it is true, this view
                        // disposes itself while still handling the notification, so nothing after
                        // this should use released resources.
                        blnPrepareToRelease = System.Convert.ToBoolean(objDtgItems.GetItemCurrentValue("&&private&&PreparetoRelease"), objCurrentCulture);
                        if (blnPrepareToRelease)
                            Dispose();
                        break;
                    default:

                        // Items not named above are passed to their record or sequence by name.
                        // Items of any other type are ignored.
                        if (objCurrentItem.ItemType == DTGSVItemType.Record)
                        {
                            if (objRecordManager != null)
                            {
                                // The item name doubles as the record identifier. Without a record
                                // manager, or without a matching record, the notification is
                                // dropped.
                                DTGRecord objCurrRecord = objRecordManager.GetRecordByIdentifier(objCurrentItem.ItemName);
                                if (objCurrRecord != null)
                                    objCurrRecord.RaiseEvent(objCurrentItem.ItemName, objItemValue, lStateInfo, bShadowValue);
                            }
                        }
                        else if (objCurrentItem.ItemType == DTGSVItemType.Sequence)
                        {
                            if (objSequenceManager != null)
                            {
                                // The current sequence is replaced even when the lookup returns
                                // null.
                                this.SeqCurrentSequence = objSequenceManager.GetSequenceByIdentifier(objCurrentItem.ItemName);
                                if (SeqCurrentSequence != null)
                                    SeqCurrentSequence.RaiseEvent(objCurrentItem.ItemName, objItemValue, lStateInfo, bShadowValue);
                            }
                        }
                        break;
                }
                // Only items of group intGrouphandle tell the frame that the item list changed, and
                // only when the Shadow bit is clear.
                if ((lStateInfo & (int)StateMask.Shadow) == 0)
                {
                    // intGrouphandle and enumType are instance fields. The frame callback is told
                    // about the change only when it has been set.
                    if (objCurrentItem.GroupHandle == intGrouphandle)
                    {
                        if (objFDTManagerCallback != null)
                            objFDTManagerCallback.OnItemListChanged(enumType);
                    }
                }
                // The view is never asked to refresh, and all work is done through item writes.
                return ViewResult.NoRefresh;
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace, and the notification still returns
                // no refresh.
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, ex.Message + ex.StackTrace);
                return ViewResult.NoRefresh;
            }
        }
        #endregion
    }
}
