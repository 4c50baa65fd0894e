/*
 * Implements three device callbacks on this partial view: building the ordered dataset for single
 * data access, reporting online device status from diagnosis bit words, and range-checking a set
 * of device parameters. All three work through the shared item store objDtgItems and return early
 * when it is null, though not with the same result. The status and verify paths each register an
 * item, read its current value, test it and unregister it again, skipping any item whose
 * registration returns null. GetWord joins two byte items into one 16-bit word for the status scan
 * and leaves its parts in instance fields. The fetch path also sets the shared enumType field.
 */
using System;
using System.Collections.Generic;
using DTGDlg;
using DTGSVItemManager;
using System.Windows.Forms;
using DTGMenuStateManager;
using DTGResourceServer;
using DTGInterfaces;
using DRAVEVIO.DTM500.Library;
using System.Resources;
namespace RENSATO
{
    public sealed partial class AlwaysView
        : IView, DRAVEVIO.DTM500.Library.IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        #region "IDTMStartAlwaysCallback Interface"
        /// <summary>
        /// Fills Dataset row by row through UpdateDataSetforSingleDataAccess and returns the AND of
        /// all calls. Because &amp;&amp; short-circuits, once any call returns false no later call
        /// runs. The remaining rows then stay at their default value, and the method returns false.
        /// Row order is fixed by call order, so a caller can rely on the same name always landing
        /// at the same index.
        /// </summary>
        bool IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type)
        {
            // With no item store, the method returns true before touching Dataset or enumType. The
            // caller's array is left as it was.
            if (null == objDtgItems)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
                return true;
            }
            // Boolean variable to set the result of the Dataset fetch
            bool result;

            // Boolean variable to set the list of items to be fetched
            //   if False : All the variables are fetched or updated
            //   if True  : Only the Diagnosis Comparison Variables are updated
            bool fetchDiagnosisComp = false;

            //For the Overall Result to be updated or fetched apart for the individual items to be set or updated
            result = true;
            // Only NullReferenceException is caught here. Any other exception, such as a format
            // error inside an update call, propagates to the caller.
            try
            {
                // Compare and Diagnosis pass true to every update call. Download, Upload and any
                // other type pass false.
                if (Type == SingleDataAccessType.Compare || Type == SingleDataAccessType.Diagnosis)
                    fetchDiagnosisComp = true;
                else
                    fetchDiagnosisComp = false;
                // A new array replaces whatever the caller passed in, so earlier contents are
                // never kept. It has one row per item below: 22 named, 5 * 32 * 2 fixpoint and
                // 4 identification items.
                Dataset = new DatasetItem[346];

                // iIndex is post-incremented in each call, so every call writes the next free row.
                // Adding or removing a call shifts all later rows, and the array size above must
                // change to match.
                int iIndex = 0;

                result = result && UpdateDataSetforSingleDataAccess("SENSORTYPE1", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("WIRE_NUMBER1", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("MEASTYPE_CJMODE1", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("SENSORTYPE2", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("WIRE_NUMBER2", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("MEASTYPE_CJMODE2", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("Drift_limit_2", (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("DriftTimeLimit", (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("PRIMARY_UNITS", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("PRIMARY_DAMP", (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("AO_REACTION", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("PRIMARY_RANGE_LOW", (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("PRIMARY_RANGE_HIGH", (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("PRIMARY_ALARM_LOW_LIMIT", (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("PRIMARY_ALARM_HIGH_LIMIT", (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("PRIMARY_WARNING_LOW_LIMIT", (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("PRIMARY_WARNING_HIGH_LIMIT", (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("CFG_SV_SELECT", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("CFG_QV_SELECT", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("CFG_TV_SELECT", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("INPUT_ENG_UNIT_SENSOR1", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("OUTPUT_ENG_UNIT_SENSOR1", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                string strNameX, strNameY;
                // Five tables of 32 points each, with x written before y. For example, table 1,
                // point 0 gets x at index 22 + (1 * 32 + 0) * 2 = 86 and y at 87. Table 0 fills
                // indices 22 to 85.
                for (int iOuter = 0; iOuter <= 4; iOuter++)
                {
                    for (int iInner = 0; iInner <= 31; iInner++)
                    {
                        strNameX = "FIXPOINT_TABLE" + iOuter + "_VALUE" + iInner + "_x";
                        strNameY = "FIXPOINT_TABLE" + iOuter + "_VALUE" + iInner + "_y";
                        result = result && UpdateDataSetforSingleDataAccess(strNameX, (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                        result = result && UpdateDataSetforSingleDataAccess(strNameY, (DataTypeId)(ushort)DTGSVDataType.TypeReal64, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);


                    }
                }
                // The four identification items follow the last fixpoint row and occupy indices
                // 342 to 345.
                result = result && UpdateDataSetforSingleDataAccess("MFR_ID", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("MFR_DEVICE_TYPE", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("DEVICE_ID", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                result = result && UpdateDataSetforSingleDataAccess("FINAL_ASSEMBLY_NUMBER", (DataTypeId)(ushort)DTGSVDataType.TypeEnumString, (int)ExportType.All, iIndex++, ref Dataset, fetchDiagnosisComp);

                // This is reached only when no exception occurred. A Type outside these four
                // values leaves enumType with whatever value it already had.
                if (Type == SingleDataAccessType.Compare || Type == SingleDataAccessType.Diagnosis)
                    enumType = ItemListtype.Single;
                else if (Type == SingleDataAccessType.Download || Type == SingleDataAccessType.Upload)
                    enumType = ItemListtype.All;
                // The outcome is written through LogError even when result is true.
                DebugTrace.LogError(COMPONENT_NAME, "Finished FetchDatasetforSingleDataAccessResult" + result);
                return result;
            }
            catch (System.NullReferenceException ex)
            {
                // At this point result holds the AND of the calls made before the exception.
                // Dataset keeps the rows already filled.
                DebugTrace.LogError(COMPONENT_NAME, "Exception in FetchDataSetForSingleDataAccess" + ex.Message + ex.StackTrace);
                // If the store is null at this point, the accumulated result is returned.
                // Otherwise the call reports false.
                if (null == objDtgItems)
                    return result;
                else
                    return false;
            }
        }

        //Wrapper function to Get the Temp value.
        private long GetWord(String strHighItem, String strLowItem)
        {
            // The word is high * 256 + low. For example, a high item of 1 and a low item of 5 give
            // 261. The parts and the sum are kept in the instance fields lHighByte, lLowByte and
            // lResult, which each call overwrites.
            this.lHighByte = 0;
            this.lLowByte = 0;
            // The value is converted with the current culture's number format. A value that cannot
            // be read as an integer throws here, before lResult is set.
            this.lHighByte = System.Convert.ToInt64(objDtgItems.GetItemCurrentValue(strHighItem, true), objCurrentCulture.NumberFormat);
            this.lLowByte = System.Convert.ToInt64(objDtgItems.GetItemCurrentValue(strLowItem, true), objCurrentCulture.NumberFormat);
            // The sum is not masked. A low value above 255 therefore spills into the bits that
            // belong to the high item.
            this.lResult = (256 * this.lHighByte) + this.lLowByte;
            return (this.lResult);
        }

        /// <summary>
        /// Checks the connection, waiting once if needed. It then scans five diagnosis groups, each
        /// a 16-bit word, and adds one StatusInfo entry per set bit. Status becomes Diagnosis when
        /// any bit is set or the device stays offline, and OK otherwise. The return value is true
        /// on all normal paths. Only the exception path can return false.
        /// </summary>
        bool IDTMStartAlwaysCallback.GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo)
        {
            // With no item store, Status and StatusInfo are left exactly as the caller passed
            // them.
            if (null == objDtgItems)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return true;
            }
            //To check for existence of Device Status Alarm
            bool bResult;
            // This stays true until any set bit in any scanned group clears it. Its value decides
            // Status at the end.
            bResult = true;

            //Check for ALarm detected for each of the dignostics type

            long lBitMask = 1;
            long lData = 0;
            // A fresh array replaces the caller's array. Only entries 0 to iIndex - 1 are filled,
            // and the rest keep default values.
            StatusInfo = new StatusInformation[74];

            string strResource, strAlarm;
            int iIndex = 0;
            DRAVEVIO.DTM500.Library.ConnectState connectState = DRAVEVIO.DTM500.Library.ConnectState.Offline;
            // The connection state is stored as a number under this item name and cast to
            // ConnectState.
            connectState = (DRAVEVIO.DTM500.Library.ConnectState)System.Convert.ToInt16(objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture.NumberFormat);
            if (connectState != DRAVEVIO.DTM500.Library.ConnectState.Online)
            {
                // When the device is not online, the calling thread blocks for 20 seconds and then
                // checks once more. No further retry follows.
                System.Threading.Thread.Sleep(20000);
            }

            connectState = (DRAVEVIO.DTM500.Library.ConnectState)System.Convert.ToInt16(objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture.NumberFormat);
            // Still offline after the wait: a single "Connection" entry is written at index 0,
            // Status is set to Diagnosis, and the call returns true without reading any diagnosis
            // item.
            if (connectState != DRAVEVIO.DTM500.Library.ConnectState.Online)
            {
                StatusInfo[iIndex].description = "Error in Establishing Connection";
                StatusInfo[iIndex].name = "Connection";
                StatusInfo[iIndex].index = iIndex;
                Status = DeviceStatusFlag.Diagnosis;
                return true;
            }

            try
            {
                //for sensor diagnosis process
                if ((objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "SENSOR1_DIAGNOSIS_A", true, (DTGSVItemType)(short)Variablemode.notuse) != null) && (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "SENSOR1_DIAGNOSIS_B", true, (DTGSVItemType)(short)Variablemode.notuse)))
                {

                    // The word is read only when both the A and the B item registered. A supplies
                    // the high byte and B the low byte.
                    lData = GetWord("SENSOR1_DIAGNOSIS_A", "SENSOR1_DIAGNOSIS_B");
                    // The group's enum string names one alarm per bit position.
                    strResource = objDtgItems.FncEnumFromDdm2String("SensorDiagnosis");

                    // lBitMask starts at 1 and doubles on each pass, so pass i tests bit i
                    // (1, 2, 4, ... 32768). Bit i is named by entry i of the group's enum string.
                    // For example, a word of 5 sets bits 0 and 2 and adds two entries.
                    for (int i = 0; i <= 15; i++)
                    {
                        if ((lData & lBitMask) != 0)
                        {
                            // The enum entry for bit i is passed to LoadResString, and the
                            // returned text is used as both the name and the description.
                            strAlarm = this.LoadResString(DTGHelper.FncStringValFromEnmString(ref strResource, i));
                            // A single set bit in any group is enough to make the final Status
                            // Diagnosis.
                            bResult = false;

                            StatusInfo[iIndex].description = "Alarm detetced in " + strAlarm;
                            StatusInfo[iIndex].name = strAlarm;
                            StatusInfo[iIndex].index = iIndex;
                            // iIndex is shared across all groups, so entries from later groups are
                            // appended after earlier ones rather than starting again at 0.
                            iIndex++;
                        }
                        lBitMask = lBitMask * 2;
                    }

                    // The items are unregistered after they are read, so each call registers and
                    // releases them again.
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSOR1_DIAGNOSIS_A"));
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSOR1_DIAGNOSIS_B"));
                }

                //for sensor diagnosis process
                if ((objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "SENSOR2_DIAGNOSIS_A", true, (DTGSVItemType)(short)Variablemode.notuse) != null) && (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "SENSOR2_DIAGNOSIS_B", true, (DTGSVItemType)(short)Variablemode.notuse)))
                {
                    // lBitMask must be reset to 1 here. The previous loop leaves it at 65536, and
                    // without this reset the loop would test bits 16 to 31 instead of 0 to 15.
                    // lData is cleared for the same reason.
                    lBitMask = 1;
                    lData = 0;
                    lData = GetWord("SENSOR2_DIAGNOSIS_A", "SENSOR2_DIAGNOSIS_B");
                    // Sensor 2 uses the same "SensorDiagnosis" enum string as sensor 1, so both
                    // sensors share bit names.
                    strResource = objDtgItems.FncEnumFromDdm2String("SensorDiagnosis");

                    for (int i = 0; i <= 15; i++)
                    {
                        if ((lData & lBitMask) != 0)
                        {
                            strAlarm = this.LoadResString(DTGHelper.FncStringValFromEnmString(ref strResource, i));
                            bResult = false;

                            StatusInfo[iIndex].description = "Alarm detetced in " + strAlarm;
                            StatusInfo[iIndex].name = strAlarm;
                            StatusInfo[iIndex].index = iIndex;
                            iIndex++;
                        }
                        lBitMask = lBitMask * 2;
                    }

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSOR2_DIAGNOSIS_A"));
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSOR2_DIAGNOSIS_B"));
                }


                //for application diagnosis process
                if ((objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "APPLICATION_DIAGNOSIS_A", true, (DTGSVItemType)(short)Variablemode.notuse) != null) && (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "APPLICATION_DIAGNOSIS_B", true, (DTGSVItemType)(short)Variablemode.notuse)))
                {
                    // The mask and word are reset as for sensor 2 before the application group is
                    // read.
                    lBitMask = 1;
                    lData = 0;
                    lData = GetWord("APPLICATION_DIAGNOSIS_A", "APPLICATION_DIAGNOSIS_B");
                    // Application bits are named from the "ApplDiagnosis" enum string.
                    strResource = objDtgItems.FncEnumFromDdm2String("ApplDiagnosis");

                    for (int i = 0; i <= 15; i++)
                    {
                        if ((lData & lBitMask) != 0)
                        {
                            strAlarm = this.LoadResString(DTGHelper.FncStringValFromEnmString(ref strResource, i));
                            bResult = false;

                            StatusInfo[iIndex].description = "Alarm detetced in " + strAlarm;
                            StatusInfo[iIndex].name = strAlarm;
                            StatusInfo[iIndex].index = iIndex;
                            iIndex++;
                        }
                        lBitMask = lBitMask * 2;
                    }

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("APPLICATION_DIAGNOSIS_A"));
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("APPLICATION_DIAGNOSIS_B"));
                }


                // for the electronic diagnosis
                if ((objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "ELEC_DIAGNOSIS_A", true, (DTGSVItemType)(short)Variablemode.notuse) != null) && (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "ELEC_DIAGNOSIS_B", true, (DTGSVItemType)(short)Variablemode.notuse)))
                {
                    // The mask and word are reset again for the electronics group.
                    lBitMask = 1;
                    lData = 0;
                    lData = GetWord("ELEC_DIAGNOSIS_A", "ELEC_DIAGNOSIS_B");
                    // Electronics bits are named from the "ElecDiagnosis" enum string.
                    strResource = objDtgItems.FncEnumFromDdm2String("ElecDiagnosis");
                    for (int i = 0; i <= 15; i++)
                    {
                        if ((lData & lBitMask) != 0)
                        {
                            strAlarm = this.LoadResString(DTGHelper.FncStringValFromEnmString(ref strResource, i));
                            bResult = false;

                            StatusInfo[iIndex].description = "Alarm detetced in " + strAlarm;
                            StatusInfo[iIndex].name = strAlarm;
                            StatusInfo[iIndex].index = iIndex;
                            iIndex++;
                        }
                        lBitMask = lBitMask * 2;
                    }

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("ELEC_DIAGNOSIS_A"));
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("ELEC_DIAGNOSIS_B"));
                }


                // for the comm diagnosis
                if ((objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "COMM_DIAGNOSIS_A", true, (DTGSVItemType)(short)Variablemode.notuse) != null) && (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "COMM_DIAGNOSIS_B", true, (DTGSVItemType)(short)Variablemode.notuse)))
                {
                    // The mask and word are reset again for the communication group.
                    lBitMask = 1;
                    lData = 0;
                    lData = GetWord("COMM_DIAGNOSIS_A", "COMM_DIAGNOSIS_B");
                    // Communication bits are named from the "CommDiagnosis" enum string.
                    strResource = objDtgItems.FncEnumFromDdm2String("CommDiagnosis");
                    for (int i = 0; i <= 15; i++)
                    {
                        if ((lData & lBitMask) != 0)
                        {
                            strAlarm = this.LoadResString(DTGHelper.FncStringValFromEnmString(ref strResource, i));
                            bResult = false;

                            StatusInfo[iIndex].description = "Alarm detetced in " + strAlarm;
                            StatusInfo[iIndex].name = strAlarm;
                            StatusInfo[iIndex].index = iIndex;
                            iIndex++;
                        }
                        lBitMask = lBitMask * 2;
                    }

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("COMM_DIAGNOSIS_A"));
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("COMM_DIAGNOSIS_B"));
                }
                // A group whose items did not register is not read, so it adds no alarms. With no
                // groups read at all, Status is OK.
                if (bResult)
                    Status = DeviceStatusFlag.OK;
                else
                    Status = DeviceStatusFlag.Diagnosis;
                // True is returned even when alarms were found. The alarm state travels through
                // Status and StatusInfo instead.
                return true;
            }
            catch (System.NullReferenceException ex)
            {
                // Status may not have been set on this path, so it keeps the caller's value.
                // StatusInfo keeps the entries written before the exception.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + ex.StackTrace);
                // A null store at this point yields true, as in the early check. Any other
                // NullReferenceException yields false.
                if (null == objDtgItems)
                    return true;
                else
                    return false;
            }
        }



        /// <summary>
        /// Checks each listed item against a fixed inclusive range and returns false if any
        /// registered item falls outside it. The checks do not stop early, so every registered item
        /// is read and unregistered. An item whose registration returns null is skipped and does
        /// not count as a failure.
        /// </summary>
        bool IDTMStartAlwaysCallback.VerifyDataset()
        {
            if (null == objDtgItems)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.VerifyDataset");
                // Unlike the other two callbacks, a missing item store reports false here.
                return false;
            }

            // This starts as true and is only ever cleared, so one out-of-range item is enough to
            // make the whole verification fail.
            bool bResult = true;
            double dbItem;
            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "DIAG_OPERATION_MODE", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("DIAG_OPERATION_MODE"), objCurrentCulture.NumberFormat);

                // Values are compared as doubles, so only values from 0 to 1 pass. For example,
                // 0.5 passes and 2 fails.
                if (dbItem < 0 || dbItem > 1)
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("DIAG_OPERATION_MODE"));
            }

            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "WRITE_PROTECTION_SOFTWARE", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("WRITE_PROTECTION_SOFTWARE"), objCurrentCulture.NumberFormat);

                if (!(dbItem >= 0 && dbItem <= 1))
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("WRITE_PROTECTION_SOFTWARE"));
            }

            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "DriftMonitoring", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("DriftMonitoring"), objCurrentCulture.NumberFormat);

                if (!(dbItem >= 0 && dbItem <= 1))
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("DriftMonitoring"));
            }

            // This item is registered as Real64 and accepts 0 to 128 inclusive.
            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeReal64, "ErrorSignalingText", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("ErrorSignalingText"), objCurrentCulture.NumberFormat);

                if (!(dbItem >= 0 && dbItem <= 128))
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("ErrorSignalingText"));
            }

            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeReal64, "PRIMARY_DAMP", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), objCurrentCulture.NumberFormat);

                // Damping passes from 0 to 100 inclusive. For example, 100 passes and 100.1 fails.
                if (!(dbItem >= 0 && dbItem <= 100))
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_DAMP"));
            }

            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeReal64, "AO_UNDERRANGE_VALUE", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("AO_UNDERRANGE_VALUE"), objCurrentCulture.NumberFormat);

                // The accepted range is 3.5 to 4 inclusive. For example, 3.4 fails and 3.5 passes.
                if (!(dbItem >= 3.5 && dbItem <= 4))
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("AO_UNDERRANGE_VALUE"));
            }

            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeReal64, "AO_OVERRANGE_VALUE", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("AO_OVERRANGE_VALUE"), objCurrentCulture.NumberFormat);

                // The accepted range is 20 to 23.6 inclusive.
                if (!(dbItem >= 20 && dbItem <= 23.6))
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("AO_OVERRANGE_VALUE"));
            }

            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeReal64, "CJCEXT_VALUE1", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CJCEXT_VALUE1"), objCurrentCulture.NumberFormat);

                // Both CJCEXT values share the range -40 to 85 inclusive.
                if (!(dbItem >= -40 && dbItem <= 85))
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("CJCEXT_VALUE1"));
            }

            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeReal64, "CJCEXT_VALUE2", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CJCEXT_VALUE2"), objCurrentCulture.NumberFormat);

                if (!(dbItem >= -40 && dbItem <= 85))
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("CJCEXT_VALUE2"));
            }
            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeReal64, "DriftLimit", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("DriftLimit"), objCurrentCulture.NumberFormat);

                // The upper bound is about the largest single-precision float value. In effect the
                // check demands a non-negative value that fits in a float.
                if (!(dbItem >= 0 && dbItem <= 3.402823E38))
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("DriftLimit"));
            }

            if (null != objDtgItems.Register((DataTypeId)(ushort)DTGSVDataType.TypeEnumString, "CONSTANT_UNIT_CELSIUS", false, (DTGSVItemType)(short)Variablemode.notuse))
            {
                dbItem = System.Convert.ToDouble(objDtgItems.GetItemCurrentValue("CONSTANT_UNIT_CELSIUS"), objCurrentCulture.NumberFormat);

                // The value must equal the DEGC member of the measurement-unit enum exactly. Any
                // other unit fails verification.
                if (dbItem != (int)Constants.EnumMeasurementUnits.DEGC)
                {
                    bResult = false;
                }
                objDtgItems.UnRegister(objDtgItems.GetItemByName("CONSTANT_UNIT_CELSIUS"));
            }
            // The result is true only if every registered item passed its check.
            return bResult;
        }

        #endregion
    }
}
