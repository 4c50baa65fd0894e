/*
 * Implements the IDTMStartAlwaysCallback members of AlwaysView: one stores the manager callback,
 * and another snapshots a fixed list of named device variables into an array of name and value
 * strings for diagnosis comparison. The snapshot works through the shared objDtgItems collection
 * in the same order for every variable: register the item, read its current value, format it with
 * objCurrentCulture, store a row, unregister it. UpdateDataSetforSingleDataAccess follows the same
 * read-and-format path for one variable at a caller-chosen slot, but reuses an already registered
 * item and leaves it registered. Both readers depend on objDtgItems being set; only the snapshot
 * checks it for null first.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Timers;

using DRAVEVIO.DTM500.Library;


using RENSATO;



namespace RENSATO
{
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
	{
        /// <summary>
        /// Keeps the callback the manager passes in, for use elsewhere in AlwaysView, and returns
        /// true once it is stored. On the catch path it logs the message and stack trace at
        /// HighByLibrary severity and returns false.
        /// </summary>
        bool IDTMStartAlwaysCallback.Initialize(IFDTManagerCallback fDTManagerCallback)
        {
            try
            {

                // A null argument is stored as is; nothing here checks it.
                objFDTManagerCallback = fDTManagerCallback;
                return true;

            }
            catch(NullReferenceException e)
            {
                // Message and stack trace are joined with no separator, so the log entry is a
                // single run of text.
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.HighByLibrary, e.Message + e.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// Fills Dataset with one row per variable that registers, in the fixed order below, and
        /// returns true only when every registration succeeded. A failed registration clears the
        /// result flag but does not stop the walk, so later variables are still read. Failed items
        /// write no row, so the rows stay packed with no gaps. At most 354 rows are written: 30
        /// single variables before the table loop, 320 table points and 4 identity variables after
        /// it. Rows past the last one written keep their default value, and the caller gets no
        /// count of filled rows.
        /// </summary>
        bool IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset)
        {
            // With no item collection there is nothing to read, so the method returns before
            // allocating, and the caller's Dataset reference is left as it was passed in.
            if (null == objDtgItems)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
                // This might mean that diags will be passed with no dataset instead of with disconnect. 
                // But the server is shutting down now so not much else we can do.
                return true;
            }
            // A fixed size of 400 leaves room for the 354 rows this method can write at most. A
            // new array replaces whatever the caller passed in.
            Dataset = new DatasetItem[400];
            // indexRow is the next free row and also the number of rows written so far. It moves
            // forward only after a row is filled.
            int indexRow = 0;
            // Starts true, and each failed registration below sets it to false. It never goes back
            // to true, so a single failure anywhere marks the whole snapshot.
            bool bRetVal = true;

            try
            {
                // Register returns null when the item cannot be registered, and in that case no
                // value is read for this name.
                if (null == objDtgItems.Register(DataTypeId.String, "SENSORTYPE1", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    // Only this read passes objCurrentCulture itself. The ones below pass its
                    // NumberFormat. Both are format providers, and for floating-point items the
                    // decimal separator follows that culture, so 12.5 becomes "12,5" under a
                    // culture that uses a comma.
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SENSORTYPE1"),objCurrentCulture);
                    Dataset[indexRow].Parameter = "SENSORTYPE1";
                    Dataset[indexRow].Value = strValue;
                    // Unregistering right after the read means each variable is held only while it
                    // is read. The item is found again by name so that the same registered object
                    // is released.
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSORTYPE1"));
                    // Advancing only inside the success branch keeps rows contiguous when an
                    // earlier item failed. For example, if SENSORTYPE1 fails, WIRE_NUMBER1 goes
                    // into row 0.
                    indexRow++;
                }

                // Every block from here to the table loop repeats the same register, read, store,
                // unregister and advance steps with a different name and data type. A new variable
                // added in the same pattern shifts the row of every item after it.
                if (null == objDtgItems.Register(DataTypeId.String, "WIRE_NUMBER1", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    // String-typed values pass through Convert.ToString without any change from
                    // the culture, so the provider matters only for numeric items.
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "WIRE_NUMBER1";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("WIRE_NUMBER1"));
                    indexRow++;
                }

                // Measurement Type CJMODE added for provide CJ Rec Temp after diag Compare
                if (null == objDtgItems.Register(DataTypeId.String, "MEASTYPE_CJMODE1", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "MEASTYPE_CJMODE1";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MEASTYPE_CJMODE1"));
                    indexRow++;
                }        

                // PRIMARY_SENSOR_LOW_LIMIT
                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_SENSOR_LOW_LIMIT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_LOW_LIMIT"));
                    indexRow++;
                }

                // The second sensor's variables follow the first sensor's variables in the same
                // order of type, wire number and mode.
                if (null == objDtgItems.Register(DataTypeId.String, "SENSORTYPE2", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SENSORTYPE2"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "SENSORTYPE2";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSORTYPE2"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.String, "WIRE_NUMBER2", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "WIRE_NUMBER2";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("WIRE_NUMBER2"));
                    indexRow++;
                }

                // Measurement Type CJMODE added for provide CJ Rec Temp after diag Compare
                if (null == objDtgItems.Register(DataTypeId.String, "MEASTYPE_CJMODE2", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "MEASTYPE_CJMODE2";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MEASTYPE_CJMODE2"));
                    indexRow++;
                }        

                // SECONDARY_SENSOR_LOW_LIMIT
                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "SECONDARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_LOW_LIMIT"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "SECONDARY_SENSOR_LOW_LIMIT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_LOW_LIMIT"));
                    indexRow++;
                }

                // These two drift items are registered as FloatingPoint, so their text follows the
                // culture's number format like the other limits.
                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "Drift_limit_2", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("Drift_limit_2"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "Drift_limit_2";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("Drift_limit_2"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "DriftTimeLimit", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("DriftTimeLimit"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "DriftTimeLimit";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("DriftTimeLimit"));
                    indexRow++;
                }
                
                // SECONDARY_SENSOR_HIGH_LIMIT
                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "SECONDARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_HIGH_LIMIT"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "SECONDARY_SENSOR_HIGH_LIMIT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_HIGH_LIMIT"));
                    indexRow++;
                }

                // SECONDARY_SENSOR_MIN_SPAN
                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "SECONDARY_SENSOR_MIN_SPAN", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_MIN_SPAN"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "SECONDARY_SENSOR_MIN_SPAN";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_MIN_SPAN"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_SENSOR_HIGH_LIMIT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_HIGH_LIMIT"));
                    indexRow++;
                }

                // PRIMARY_SENSOR_MIN_SPAN
                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_SENSOR_MIN_SPAN", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_SENSOR_MIN_SPAN";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_MIN_SPAN"));
                    indexRow++;
                }
               
                // The four CFG_*_SELECT items are not adjacent: PV comes here, and SV, QV and TV
                // come after the alarm and warning limits, in that row order.
                if (null == objDtgItems.Register(DataTypeId.String, "CFG_PV_SELECT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "CFG_PV_SELECT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_PV_SELECT"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.String, "PRIMARY_UNITS", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_UNITS";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_UNITS"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.String, "PRIMARY_UNITS", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_UNITS";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_UNITS"));
                    indexRow++;
                }

                // PRIMARY_DAMP is the one floating-point item between the unit and reaction
                // strings.
                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_DAMP", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_DAMP";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_DAMP"));
                    indexRow++;
                }
               
                if (null == objDtgItems.Register(DataTypeId.String, "AO_REACTION", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AO_REACTION"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "AO_REACTION";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AO_REACTION"));
                    indexRow++;
                }

                // New added items for LRV and URV
                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_RANGE_LOW", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    // The range and the alarm and warning limits are all read as FloatingPoint, so
                    // each row holds the culture-formatted number, not the raw value.
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_RANGE_LOW";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_RANGE_LOW"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_RANGE_HIGH", false, DTGSVItemType.Variable))
                            bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_RANGE_HIGH";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_RANGE_HIGH"));
                    indexRow++;
                }

                //Added new for Alarm and Warning Low and high as per HART FSK Issue.

                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_ALARM_LOW_LIMIT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_ALARM_LOW_LIMIT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_ALARM_LOW_LIMIT"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_ALARM_HIGH_LIMIT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_ALARM_HIGH_LIMIT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_ALARM_HIGH_LIMIT"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_WARNING_LOW_LIMIT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_WARNING_LOW_LIMIT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_WARNING_LOW_LIMIT"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.FloatingPoint, "PRIMARY_WARNING_HIGH_LIMIT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "PRIMARY_WARNING_HIGH_LIMIT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_WARNING_HIGH_LIMIT"));
                    indexRow++;
                }
                        
                if (null == objDtgItems.Register(DataTypeId.String, "CFG_SV_SELECT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("CFG_SV_SELECT"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "CFG_SV_SELECT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_SV_SELECT"));
                    indexRow++;
                }
                
                if (null == objDtgItems.Register(DataTypeId.String, "CFG_QV_SELECT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("CFG_QV_SELECT"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "CFG_QV_SELECT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_QV_SELECT"));
                    indexRow++;
                }
               
                if (null == objDtgItems.Register(DataTypeId.String, "CFG_TV_SELECT", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("CFG_TV_SELECT"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "CFG_TV_SELECT";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_TV_SELECT"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.String, "INPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "INPUT_ENG_UNIT_SENSOR1";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("INPUT_ENG_UNIT_SENSOR1"));
                    indexRow++;
                }
                if (null == objDtgItems.Register(DataTypeId.String, "OUTPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"),objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "OUTPUT_ENG_UNIT_SENSOR1";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("OUTPUT_ENG_UNIT_SENSOR1"));
                    indexRow++;
                }
               
                // Tables 0 to 4, each with points 0 to 31 and an x and y value per point, add up
                // to 5 × 32 × 2 = 320 reads. Together with the 30 reads above, this fills at most
                // rows 0 to 349 before the last four items.
                for (int j = 0; j <= 4; j++)
                {
                    for (int i = 0; i <= 31; i++)
                    {
                        // Builds names such as FIXPOINT_TABLE2_VALUE7_x for j = 2 and i = 7. The y
                        // name differs only in its suffix.
                        string strNameX = "FIXPOINT_TABLE" + j + "_VALUE" + i + "_x";
                        string strNameY = "FIXPOINT_TABLE" + j + "_VALUE" + i + "_y";
                        // The x and y values are registered independently. A failed x does not
                        // skip its y, so a lone y row can directly follow the previous point's
                        // rows, and a reader must go by the Parameter name, not by position.
                        if (null == objDtgItems.Register(DataTypeId.FloatingPoint, strNameX, false, DTGSVItemType.Variable))
                            bRetVal = false;
                        else
                        {
                            string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue(strNameX),objCurrentCulture.NumberFormat);
                            Dataset[indexRow].Parameter = strNameX;
                            Dataset[indexRow].Value = strValue;
                            objDtgItems.UnRegister(objDtgItems.GetItemByName(strNameX));
                            indexRow ++;
                        }
                        // The y read runs whether or not x succeeded, and it advances indexRow in
                        // the same way.
                        if (null == objDtgItems.Register(DataTypeId.FloatingPoint, strNameY, false, DTGSVItemType.Variable))
                            bRetVal = false;
                        else
                        {
                            string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue(strNameY),objCurrentCulture.NumberFormat);
                            Dataset[indexRow].Parameter = strNameY;
                            Dataset[indexRow].Value = strValue;
                            objDtgItems.UnRegister(objDtgItems.GetItemByName(strNameY));
                            indexRow ++;
                        }                
                    }
                }

                // The four identity items come last. They take the rows after all the table
                // points, up to row 353 when everything succeeds.
                if (null == objDtgItems.Register(DataTypeId.String, "MFR_ID", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("MFR_ID"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "MFR_ID";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MFR_ID"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.String, "MFR_DEVICE_TYPE", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "MFR_DEVICE_TYPE";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MFR_DEVICE_TYPE"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.String, "DEVICE_ID", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("DEVICE_ID"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "DEVICE_ID";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("DEVICE_ID"));
                    indexRow++;
                }

                if (null == objDtgItems.Register(DataTypeId.String, "FINAL_ASSEMBLY_NUMBER", false, DTGSVItemType.Variable))
                    bRetVal = false;
                else
                {
                    string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER"), objCurrentCulture.NumberFormat);
                    Dataset[indexRow].Parameter = "FINAL_ASSEMBLY_NUMBER";
                    Dataset[indexRow].Value = strValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("FINAL_ASSEMBLY_NUMBER"));
                    indexRow++;
                }

                // Returns the combined flag. Any failed registration gives false even though all
                // the other rows are filled.
                return bRetVal;
            }
            catch(NullReferenceException e)
            {
                // Only NullReferenceException is caught here. Any other exception from the item
                // calls leaves the method with Dataset partly filled.
                DebugTrace.LogError(COMPONENT_NAME, "Exception in FetchDataSetForDiagnosisComparision" + e.Message + e.StackTrace);
                // Rows already written stay in Dataset whichever way this returns. When
                // objDtgItems is still set, the method reports false, since reading stopped
                // partway.
                if(null == objDtgItems)
                    return bRetVal;
                else
                    return false;
            }
        }

        /// <summary>
        /// Reads objectName into dataset[index] on behalf of callers that pick the slot and the
        /// registration group themselves. Unlike the snapshot above, it reuses an item that is
        /// already registered with a matching shadow flag and does not unregister it afterwards, so
        /// the item stays registered for later reads. The caller must keep index inside the array
        /// bounds, and objDtgItems must be non-null, since neither is checked here.
        /// </summary>
        private bool UpdateDataSetforSingleDataAccess(string objectName, DataTypeId dataType, int groupHandle, int index, ref DatasetItem[] dataset, bool shadow)
        {
            // The result stays true unless no item can be found or registered for this name.
            bool bRetVal = true;
            // Search for datasets which are dolled.
            DTGSVItem dtmItem = objDtgItems.GetItemByName(objectName);
            // If we do not find dirty data, we need to read them.
            if (dtmItem == null || dtmItem.Shadow != shadow)
                dtmItem = objDtgItems.Register(dataType, objectName, shadow, groupHandle, DTGSVItemType.Variable);

            // A null here means the lookup found nothing usable and registration also returned
            // null. The slot is then left as it was and the method reports false.
            if (dtmItem != null)
            {
                // The shadow flag is passed to the value read as well, so the value comes from the
                // same shadow setting the item was looked up or registered with.
                string strValue = Convert.ToString(objDtgItems.GetItemCurrentValue(objectName, shadow), objCurrentCulture);
                // Only the requested slot is written. Other entries in the caller's array are not
                // touched.
                dataset[index].Parameter = objectName;
                dataset[index].Value = strValue;
            }
            else
                bRetVal = false;
            // True means dataset[index] now holds the name and formatted value. False means that
            // slot was not written.
            return bRetVal;
        }
    }
}
