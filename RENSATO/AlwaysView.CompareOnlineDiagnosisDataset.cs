/*
 * Compares the values read from the device against the stored instance dataset, item by item, and
 * reports each item whose two values differ. For each item it registers the name with objDtgItems,
 * reads the current value twice, converts both reads to double with objCurrentCulture's number
 * format, and records a StatusInformation entry on a mismatch before unregistering the name. The
 * checks run in a fixed order: identification items, sensor configuration, display settings, then
 * 5 fixpoint tables of 32 x/y pairs each. Any mismatch sets the ref Status to dsFail, otherwise it
 * is set to dsSuccess. The bool result is true on every path that reaches the end, whatever the
 * comparison found.
 */
#region AlwaysView

#region using
using System;

using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
#endregion
namespace RENSATO
{
    #region AlwaysView
    /// <summary>
    /// Always view of the device.
    /// It also defines the dataset comparison method.
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        
        #region IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset
        /// <summary>
        /// This is an explicit interface implementation, so it is reached only through an
        /// IDTMStartAlwaysCallback reference. Both parameters act as outputs. StatusInfo is
        /// replaced with a new array on entry, so any array the caller passes in is dropped. Status
        /// is set on the normal path and on the null-collection path. It keeps the caller's value
        /// if a NullReferenceException is caught.
        /// </summary>
        bool IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset(
            ref DatasetComparisonStatusFlag Status, 
            ref StatusInformation[] StatusInfo)
        {
            // Starts true and is cleared by the first mismatch. No block sets it back, so one
            // differing item anywhere makes the final Status dsFail. In the catch path it also
            // becomes the return value when objDtgItems is null.
            bool retval = true;
            // Entry trace, written before the array is allocated or objDtgItems is used.
            DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset");
            try
            {
                // The array has a slot for every check below (34 named, 5 * 32 * 2 fixpoint
                // coordinates); only the first count entries are filled, and every filled entry's
                // index equals its own position.
                StatusInfo = new StatusInformation[354];
                // Scratch values shared by every block. Each block assigns both of them before
                // comparing, so a value from an earlier item never reaches a later comparison.
                double dOnlineDiagValue,dInstanceDiagValue;
                // Built fresh in each fixpoint iteration. The named blocks before the loop use
                // literal strings and never touch these.
                string strNameX, strNameY;
                // Holds the next free slot in StatusInfo and the number of mismatches so far. It
                // only grows, by one per mismatch, so entries appear in check order. For example,
                // if MFR_ID and DEVICE_ID differ but MFR_DEVICE_TYPE matches, MFR_ID goes in slot
                // 0 and DEVICE_ID in slot 1.
                int count = 0;
                // Without an item collection nothing can be compared. The array is already
                // allocated at this point, so the caller gets 354 unfilled slots, dsSuccess and a
                // true result. That is the same outcome as a run in which every item matched.
                if (objDtgItems == null)
                {
                    Status = DatasetComparisonStatusFlag.dsSuccess;
                    DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset");
                    return true;
                }
				//---------------------------IDENTIFICATION START---------------------
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "MFR_ID", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MFR_ID"), objCurrentCulture.NumberFormat);
                    // Reads the same item with the extra true argument. This value goes into
                    // dInstanceDiagValue, the side the device value is checked against. If both
                    // reads come back null, both convert to 0 and count as equal.
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MFR_ID", true), objCurrentCulture.NumberFormat);
                    // Uses exact double equality with no tolerance, so 20.0 and 20.000001 count as
                    // a mismatch. The NaN test is needed because NaN != NaN is always true:
                    // without it, a NaN on either side would always be reported. With it, such an
                    // item is never reported, even when the other side holds a number.
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for 'MFR_ID' in 'Indentification'";
                        StatusInfo[count].name = "MFR_ID";
                        // index always equals the slot being written, because count supplies both.
                        // count is incremented only after all three fields are set.
                        StatusInfo[count].index = count;
                        count++;
                    }
                    // The item is looked up again by name for UnRegister, because the object
                    // returned by Register is not kept. This line runs only inside the success
                    // branch. A name whose Register returned null is neither compared nor
                    // unregistered and leaves no entry, so a missing item is never reported as a
                    // mismatch.
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MFR_ID"));
                    
                }
                // Each progress trace follows the block it names and is written whether or not
                // that item registered. The last "Checking for" message in the log therefore shows
                // the last block that finished before any failure.
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for MFR_ID");
                // Registered with dtFloat, like the other identification items. The value is still
                // converted and compared as double; the type id given to Register does not change
                // how this method compares.
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "MFR_DEVICE_TYPE", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        // Identification descriptions put the item name in single quotes. The
                        // later groups leave the name unquoted.
                        StatusInfo[count].description = "values mismatch for 'MFR_DEVICE_TYPE' in 'Indentification'";
                        StatusInfo[count].name = "MFR_DEVICE_TYPE";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MFR_DEVICE_TYPE"));
                    
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for MFR_DEVICE_TYPE");
                // When this block runs, count equals the number of mismatches among the two
                // earlier items (0 to 2). A DEVICE_ID mismatch therefore lands in slot 0, 1 or 2
                // depending on those results.
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "DEVICE_ID", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DEVICE_ID"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DEVICE_ID", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for 'DEVICE_ID' in 'Indentification'";
                        StatusInfo[count].name = "DEVICE_ID";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("DEVICE_ID"));
                    
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for DEVICE_ID");
                // Last identification item. If all four identification items differ, count reaches
                // 4 here and the sensor configuration checks write from slot 4 onward.
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "FINAL_ASSEMBLY_NUMBER", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for 'FINAL_ASSEMBLY_NUMBER' in 'Indentification'";
                        StatusInfo[count].name = "FINAL_ASSEMBLY_NUMBER";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("FINAL_ASSEMBLY_NUMBER"));
                }
				//----------------------------IDENTIFICATION END--------------------
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for FINAL_ASSEMBLY_NUMBER");
				//---------------------SENSOR CONFIGURATION START-----------------------
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "SENSORTYPE1", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    // The sensor configuration group opens with SENSORTYPE1, WIRE_NUMBER1,
                    // MEASTYPE_CJMODE1 and PRIMARY_SENSOR_LOW_LIMIT. The numbered-2 items repeat
                    // the same pattern in the same order.
                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for SENSORTYPE1 in 'Parameterize-> SensorConfiguration'";
                        StatusInfo[count].name = "SENSORTYPE1";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSORTYPE1"));
                    
                }
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SENSORTYPE1");
                // Like every item, WIRE_NUMBER1 is compared after conversion to double. A setting
                // stored as "3" on one side and 3.0 on the other therefore counts as equal.
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "WIRE_NUMBER1", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for WIRE_NUMBER1 in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[count].name = "WIRE_NUMBER1";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("WIRE_NUMBER1"));
                    
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for WIRE_NUMBER1");
				// A failed registration for one item does not stop later items. Each block stands
				// alone and shares only count, retval and the scratch doubles with the others.
				if (null != objDtgItems.Register(DataTypeId.dtFloat, "MEASTYPE_CJMODE1", false, DTGSVItemType.dtgsItemTypeValue))
                { 

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for MEASTYPE_CJMODE1 in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[count].name = "MEASTYPE_CJMODE1";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MEASTYPE_CJMODE1"));
                    
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for MEASTYPE_CJMODE1");
				// First item registered with dtDouble instead of dtFloat. Items whose names
				// contain LIMIT, SPAN, DAMP or RANGE, the two drift items and all fixpoint
				// coordinates use dtDouble; the rest use dtFloat.
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_SENSOR_LOW_LIMIT in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[count].name = "PRIMARY_SENSOR_LOW_LIMIT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_LOW_LIMIT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_LOW_LIMIT");
                // The second sensor's settings, checked in the same order as the first sensor's.
                // Slots are still assigned by count, so a mismatch here has no fixed slot number.
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "SENSORTYPE2", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for SENSORTYPE2 in 'Parameterize-> SensorConfiguration'";
                        StatusInfo[count].name = "SENSORTYPE2";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSORTYPE2"));
                    
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SENSORTYPE2");
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "WIRE_NUMBER2", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for WIRE_NUMBER2 in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[count].name = "WIRE_NUMBER2";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("WIRE_NUMBER2"));
                    
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for WIRE_NUMBER2");
				if (null != objDtgItems.Register(DataTypeId.dtFloat, "MEASTYPE_CJMODE2", false, DTGSVItemType.dtgsItemTypeValue))
				{ 

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for MEASTYPE_CJMODE2 in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[count].name = "MEASTYPE_CJMODE2";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MEASTYPE_CJMODE2"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for MEASTYPE_CJMODE2");
                // SECONDARY_SENSOR_LOW_LIMIT is checked with the second sensor's group. Its high
                // limit and min span come further down, after the drift items. This order affects
                // only slot numbers and log order.
                if (null != objDtgItems.Register(DataTypeId.dtDouble, "SECONDARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_LOW_LIMIT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for SECONDARY_SENSOR_LOW_LIMIT in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[count].name = "SECONDARY_SENSOR_LOW_LIMIT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_LOW_LIMIT"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SECONDARY_SENSOR_LOW_LIMIT");
				// Drift_limit_2 and DriftTimeLimit use the same exact equality as the sensor
				// limits. No relation between them, or with any other limit, is checked.
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "Drift_limit_2", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("Drift_limit_2"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("Drift_limit_2", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for Drift_limit_2 in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[count].name = "Drift_limit_2";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("Drift_limit_2"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for Drift_limit_2");
                if (null != objDtgItems.Register(DataTypeId.dtDouble, "DriftTimeLimit", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DriftTimeLimit"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DriftTimeLimit", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for DriftTimeLimit in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[count].name = "DriftTimeLimit";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("DriftTimeLimit"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for DriftTimeLimit");
                // From here to the end, descriptions use the shorter label 'Parameterize ' with a
                // trailing space and no sub-page name.
                if (null != objDtgItems.Register(DataTypeId.dtDouble, "SECONDARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_HIGH_LIMIT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for SECONDARY_SENSOR_HIGH_LIMIT in 'Parameterize '";
                        StatusInfo[count].name = "SECONDARY_SENSOR_HIGH_LIMIT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_HIGH_LIMIT"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SECONDARY_SENSOR_HIGH_LIMIT");
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "SECONDARY_SENSOR_MIN_SPAN", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_MIN_SPAN"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_MIN_SPAN", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for SECONDARY_SENSOR_MIN_SPAN in 'Parameterize '";
                        StatusInfo[count].name = "SECONDARY_SENSOR_MIN_SPAN";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_MIN_SPAN"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SECONDARY_SENSOR_MIN_SPAN");
                // PRIMARY_SENSOR_HIGH_LIMIT is checked separately from PRIMARY_SENSOR_LOW_LIMIT,
                // which ran much earlier. Each limit is compared only with its own instance value,
                // never with the other limit.
                if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_SENSOR_HIGH_LIMIT in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_SENSOR_HIGH_LIMIT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_HIGH_LIMIT"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_HIGH_LIMIT");
                if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_SENSOR_MIN_SPAN", false, DTGSVItemType.dtgsItemTypeValue))
                {

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_SENSOR_MIN_SPAN in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_SENSOR_MIN_SPAN";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_MIN_SPAN"));
                }
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_MIN_SPAN");
                //--------------DISPLAY START------------------
					 if (null != objDtgItems.Register(DataTypeId.dtFloat, "CFG_PV_SELECT", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    // CFG_PV_SELECT starts the display section, which runs through
                    // INPUT_ENG_UNIT_SENSOR1 and OUTPUT_ENG_UNIT_SENSOR1.
                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for CFG_PV_SELECT in 'Parameterize '";
                        StatusInfo[count].name = "CFG_PV_SELECT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_PV_SELECT"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for CFG_PV_SELECT");
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "PRIMARY_UNITS", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_UNITS in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_UNITS";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_UNITS"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_UNITS");
				if (null != objDtgItems.Register(DataTypeId.dtFloat, "PRIMARY_UNITS", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_UNITS in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_UNITS";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_UNITS"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_UNITS");
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_DAMP", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_DAMP", true), objCurrentCulture.NumberFormat);
                    // Negative and positive zero compare equal as doubles, so -0 on one side
                    // against 0 on the other is not reported.
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_DAMP in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_DAMP";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_DAMP"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_DAMP");
				if (null != objDtgItems.Register(DataTypeId.dtFloat, "AO_REACTION", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AO_REACTION"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AO_REACTION", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for AO_REACTION in 'Parameterize '";
                        StatusInfo[count].name = "AO_REACTION";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AO_REACTION"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AO_REACTION");
				// PRIMARY_RANGE_LOW and PRIMARY_RANGE_HIGH are checked one after the other but
				// independently. A swapped pair (instance low 0 and high 100, device low 100 and
				// high 0) produces two separate entries, one per item.
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_RANGE_LOW", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_RANGE_LOW in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_RANGE_LOW";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_RANGE_LOW"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_RANGE_LOW");
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_RANGE_HIGH", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_RANGE_HIGH in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_RANGE_HIGH";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_RANGE_HIGH"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_RANGE_HIGH");
				// The alarm and warning limits follow, each in its own block. Of all the named
				// items, only PRIMARY_ALARM_LOW_LIMIT's description includes the two values.
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_ALARM_LOW_LIMIT", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        // Both numbers are formatted with objCurrentCulture. Instance 10.5 against
                        // device 12 reads "= 10.5 ... = 12" under a culture with a point decimal
                        // separator and "= 10,5 ... = 12" under a comma culture.
                        StatusInfo[count].description = "values mismatch for PRIMARY_ALARM_LOW_LIMIT in 'Parameterize '. Oldvalue (Instance dataset value) = " + dInstanceDiagValue.ToString (objCurrentCulture) + " and value loaded from device = " + dOnlineDiagValue.ToString (objCurrentCulture) ;
				        // The mismatch text is written to the trace log right away, before name
				        // and index are set. No other block logs its description.
				        DebugTrace.LogError(COMPONENT_NAME, StatusInfo[count].description);
				        StatusInfo[count].name = "PRIMARY_ALARM_LOW_LIMIT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_ALARM_LOW_LIMIT"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_ALARM_LOW_LIMIT");
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_ALARM_HIGH_LIMIT", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_ALARM_HIGH_LIMIT in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_ALARM_HIGH_LIMIT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_ALARM_HIGH_LIMIT"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_ALARM_HIGH_LIMIT");
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_WARNING_LOW_LIMIT", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_WARNING_LOW_LIMIT in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_WARNING_LOW_LIMIT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_WARNING_LOW_LIMIT"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_WARNING_LOW_LIMIT");
				if (null != objDtgItems.Register(DataTypeId.dtDouble, "PRIMARY_WARNING_HIGH_LIMIT", false, DTGSVItemType.dtgsItemTypeValue))
				{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for PRIMARY_WARNING_HIGH_LIMIT in 'Parameterize '";
                        StatusInfo[count].name = "PRIMARY_WARNING_HIGH_LIMIT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_WARNING_HIGH_LIMIT"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_WARNING_HIGH_LIMIT");
				// CFG_SV_SELECT, CFG_QV_SELECT and CFG_TV_SELECT follow CFG_PV_SELECT's pattern,
				// but they run after the alarm and warning limits. Their entries therefore come
				// later in StatusInfo.
				if (null != objDtgItems.Register(DataTypeId.dtFloat, "CFG_SV_SELECT", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_SV_SELECT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_SV_SELECT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for CFG_SV_SELECT in 'Parameterize '";
                        StatusInfo[count].name = "CFG_SV_SELECT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_SV_SELECT"));
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for CFG_SV_SELECT");
                if (null != objDtgItems.Register(DataTypeId.dtFloat, "CFG_QV_SELECT", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_QV_SELECT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_QV_SELECT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for CFG_QV_SELECT in 'Parameterize '";
                        StatusInfo[count].name = "CFG_QV_SELECT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_QV_SELECT"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for CFG_QV_SELECT");
				if (null != objDtgItems.Register(DataTypeId.dtFloat, "CFG_TV_SELECT", false, DTGSVItemType.dtgsItemTypeValue))
				{
                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_TV_SELECT"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_TV_SELECT", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for CFG_TV_SELECT in 'Parameterize '";
                        StatusInfo[count].name = "CFG_TV_SELECT";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_TV_SELECT"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for CFG_TV_SELECT");
				// These are the last two named items. Once OUTPUT_ENG_UNIT_SENSOR1 is done, all 34
				// named blocks have run and count is between 0 and 34.
				if (null != objDtgItems.Register(DataTypeId.dtFloat, "INPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.dtgsItemTypeValue))
				{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for INPUT_ENG_UNIT_SENSOR1 in 'Parameterize '";
                        StatusInfo[count].name = "INPUT_ENG_UNIT_SENSOR1";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("INPUT_ENG_UNIT_SENSOR1"));
                    
				}
                DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for INPUT_ENG_UNIT_SENSOR1");
				if (null != objDtgItems.Register(DataTypeId.dtFloat, "OUTPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.dtgsItemTypeValue))
            	{

                    dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                    dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1", true), objCurrentCulture.NumberFormat);
                    if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                    {
                        retval = false;
                        StatusInfo[count].description = "values mismatch for OUTPUT_ENG_UNIT_SENSOR1 in 'Parameterize '";
                        StatusInfo[count].name = "OUTPUT_ENG_UNIT_SENSOR1";
                        StatusInfo[count].index = count;
                        count++;
                    }
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("OUTPUT_ENG_UNIT_SENSOR1"));
                    
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for OUTPUT_ENG_UNIT_SENSOR2");
				//------------DISPLAY END-------------

				//------------FIXED POINT START--------
				for (int table = 0; table <= 4; table++)
                {
                    // Both bounds are inclusive: table runs 0 to 4 and value runs 0 to 31,
                    // matching the coordinate slots reserved in StatusInfo. Widening either bound
                    // without enlarging the array would let count run past the array's end.
                    for (int value = 0 ; value <= 31 ; value ++)
                    {
                        // Names are built by plain integer concatenation with no padding. For
                        // example, table 2 and value 5 give FIXPOINT_TABLE2_VALUE5_x and
                        // FIXPOINT_TABLE2_VALUE5_y.
                        strNameX = "FIXPOINT_TABLE" + table + "_VALUE" + value + "_x";
                        strNameY = "FIXPOINT_TABLE" + table + "_VALUE" + value + "_y";
                        // Same register, read, compare and unregister cycle as the named items.
                        // The x and y blocks are independent, so a y is still checked when its x
                        // could not be registered, and a point can add zero, one or two entries.
                        if (null != objDtgItems.Register(DataTypeId.dtDouble, strNameX, false, DTGSVItemType.dtgsItemTypeValue))
                        {
                            dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue(strNameX), objCurrentCulture.NumberFormat);
                            dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue(strNameX, true), objCurrentCulture.NumberFormat);
                            if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                            {
                                retval = false;
                                // The entry's description embeds the built name, and its name
                                // field is that same string. Callers can tell the table and point
                                // apart from the name alone.
                                StatusInfo[count].description = "values mismatch for "+strNameX+" in 'Parameterize '";
                                StatusInfo[count].name = strNameX;
                                StatusInfo[count].index = count;
                                count++;
                            }
                            // x is unregistered before y is registered, so this loop never has
                            // more than one fixpoint item registered at a time.
                            objDtgItems.UnRegister(objDtgItems.GetItemByName(strNameX));
                        }    
                        if (null != objDtgItems.Register(DataTypeId.dtDouble, strNameY, false, DTGSVItemType.dtgsItemTypeValue))
                        {

                            dOnlineDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue(strNameY), objCurrentCulture.NumberFormat);
                            dInstanceDiagValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue(strNameY, true), objCurrentCulture.NumberFormat);
                            if (dInstanceDiagValue != dOnlineDiagValue && !(Double.IsNaN(dInstanceDiagValue) || Double.IsNaN(dOnlineDiagValue)))
                            {
                                retval = false;
                                StatusInfo[count].description = "values mismatch for "+strNameY+" in 'Parameterize '";
                                StatusInfo[count].name = strNameY;
                                StatusInfo[count].index = count;
                                count++;
                            }
                            objDtgItems.UnRegister(objDtgItems.GetItemByName(strNameY));
                        }
                    }
                }
				// Written after all 320 coordinate checks. From here only Status and the return
				// value remain to be set.
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for Fixed Point Objects ");
                // Status covers the whole run. It is dsSuccess whenever no block cleared retval,
                // including runs where most items failed to register and so were never compared.
                if (retval)
                    Status = DatasetComparisonStatusFlag.dsSuccess;
                else
                {
                    Status = DatasetComparisonStatusFlag.dsFail;
                }
                // Returns true whether or not mismatches were found; the outcome travels through
                // Status and the filled StatusInfo entries. count is not returned, so the number
                // of filled entries can be seen only from the entries themselves.
                return true;
            }
            catch (NullReferenceException ex)
            {
                // Logs the message and stack trace, joined to the fixed text with no separator.
                DebugTrace.LogError(COMPONENT_NAME, "Exception in Compareonlinediagnosisdataset" + ex.Message + ex.StackTrace);
                // If objDtgItems is present the result is false, marking an aborted run. If it is
                // null, the result is retval, which is still true unless a mismatch was recorded
                // before the exception. Status keeps the caller's value, and StatusInfo holds only
                // the entries written before the failure.
                return (objDtgItems != null) ? false : retval;
            }       
        }
        #endregion IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset
    }
    #endregion AlwaysView
}
#endregion
