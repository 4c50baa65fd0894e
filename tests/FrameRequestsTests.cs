/*
 * Checks the dataset requests the frame makes to the AlwaysView through IDTMStartAlwaysCallback
 * once the DTM holds the values uploaded from the device. Upload connects, drains the queue,
 * fetches the callback and runs a device-to-DTM load before draining again; every test calls it,
 * some twice, before asking for a dataset or a status. Names drops entries without a name, so
 * status arrays are compared by name alone.
 */
using System;
using System.Linq;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using Xunit;

namespace RENSATO.Tests
{
    /// <summary>
    /// The frame's dataset requests to the AlwaysView (IDTMStartAlwaysCallback) after a load
    /// from the device: diagnosis comparison, single data access, online device status, verify.
    /// </summary>
    public class FrameRequestsTests
    {
        private static IDTMStartAlwaysCallback Upload(Dtm objDtm)
        {
            objDtm.Connect();
            objDtm.RunPending();
            // The callback is the AlwaysView the DTM was built with; it is cast back to run the
            // load, whose completion flag is ignored.
            IDTMStartAlwaysCallback objCallback = ((IFDTManagerCallback)objDtm).FetchStartAlwaysView();
            ((AlwaysView)objCallback).Do(OnlineParameterizeRequest.DeviceToDtm, blnDone => { }, null);
            objDtm.RunPending();
            return objCallback;
        }

        private static string[] Names(StatusInformation[] arrStatus)
        {
            return arrStatus.Where(s => s.name != null).Select(s => s.name).ToArray();
        }

        [Fact]
        public void ComparisonDatasetHoldsTheDeviceValuesAndADeviceChangeIsAMismatch()
        {
            Dtm objDtm = Harness.Create();
            IDTMStartAlwaysCallback objCallback = Upload(objDtm);
            DatasetItem[] arrDataset = null;
            Assert.True(objCallback.FetchDatasetforDiagnosisComparison(ref arrDataset));
            Assert.Contains(arrDataset, r => r.Parameter == "PRIMARY_DAMP" && r.Value == "0.4");
            DatasetComparisonStatusFlag enmStatus = DatasetComparisonStatusFlag.dsFail;
            StatusInformation[] arrStatus = null;
            // Right after the upload the device and the DTM agree, so the comparison succeeds.
            Assert.True(objCallback.CompareOnlineDiagnosisDataset(ref enmStatus, ref arrStatus));
            Assert.Equal(DatasetComparisonStatusFlag.dsSuccess, enmStatus);

            // The device changes and its value is read again, without the adjust step.
            objDtm.Device["PRIMARY_DAMP"] = "1.5";
            // Executing the read record copies the new device value into the DTM's items, so the
            // comparison now sees 1.5 against the 0.4 the dataset holds.
            objDtm.Device.Execute(objDtm.ItemManager.Description.Records["HART_COMMAND_015_Read"], objDtm.ItemManager);
            Assert.True(objCallback.CompareOnlineDiagnosisDataset(ref enmStatus, ref arrStatus));
            Assert.Equal(DatasetComparisonStatusFlag.dsFail, enmStatus);
            Assert.Equal(new[] { "PRIMARY_DAMP" }, Names(arrStatus));

            // Every fixpoint coordinate that differs has its own entry.
            for (int i = 0; i < 20; i++)
            {
                objDtm.Put("FIXPOINT_TABLE2_VALUE" + i + "_x", 5000.0 + i);
                objDtm.Put("FIXPOINT_TABLE2_VALUE" + i + "_y", 6000.0 + i);
            }
            Assert.True(objCallback.CompareOnlineDiagnosisDataset(ref enmStatus, ref arrStatus));
            // 41 names are 20 points times x and y, 40 entries, plus the PRIMARY_DAMP mismatch
            // still standing; index 40 is the last coordinate written.
            Assert.Equal(41, Names(arrStatus).Length);
            Assert.Equal("FIXPOINT_TABLE2_VALUE19_y", arrStatus[40].name);

            // The items the comparison registered for a moment stay watched by the parameter rules.
            objDtm.ItemManager.SetValue("SENSORTYPE1", 137, 1, true);
            Assert.Equal(-270.0, objDtm.Value("PRIMARY_SENSOR_LOW_LIMIT"));
        }

        [Theory]
        [InlineData(SingleDataAccessType.Download)]
        [InlineData(SingleDataAccessType.Compare)]
        public void SingleDataAccessReturnsEveryListedItemInItsOwnRow(SingleDataAccessType enmType)
        {
            Dtm objDtm = Harness.Create();
            IDTMStartAlwaysCallback objCallback = Upload(objDtm);
            DatasetItem[] arrDataset = null;
            Assert.True(objCallback.FetchDatasetforSingleDataAccess(ref arrDataset, enmType));
            // 22 + 5 * 32 * 2 + 4 = 346 rows: 22 leading items, 320 fixpoint coordinates from five
            // tables of 32 points with x and y each, and 4 trailing items.
            Assert.Equal(22 + 5 * 32 * 2 + 4, arrDataset.Length);
            // Every row has a distinct non-null parameter name, so no item is listed twice.
            Assert.Equal(arrDataset.Length, arrDataset.Select(r => r.Parameter).Where(p => p != null).Distinct().Count());
            Assert.Equal(new DatasetItem { Parameter = "SENSORTYPE1", Value = "3" }, arrDataset[0]);
            Assert.Equal(new DatasetItem { Parameter = "PRIMARY_DAMP", Value = "0.4" }, arrDataset[9]);
            // Index 341 is 22 + 320 - 1, the last fixpoint coordinate, and 345 is the last of the
            // four trailing items.
            Assert.Equal(new DatasetItem { Parameter = "FIXPOINT_TABLE4_VALUE31_y", Value = "930" }, arrDataset[341]);
            Assert.Equal(new DatasetItem { Parameter = "FINAL_ASSEMBLY_NUMBER", Value = "4711" }, arrDataset[345]);

            StatusInformation[] arrStatus = null;
            // The same rows pass the check unchanged for both access types, giving no named status
            // entries.
            Assert.True(objCallback.VerifyDatasetandUpdateforSingleDataAccess(ref arrDataset, ref arrStatus, enmType));
            Assert.Empty(Names(arrStatus));

            // A value outside the enumeration, and one outside the range, fail the check.
            objDtm.ItemManager.SetValue("SENSORTYPE1", 999, 1, true);
            objDtm.ItemManager.SetValue("MFR_ID", -5, 1, true);
            Assert.False(objCallback.VerifyDatasetandUpdateforSingleDataAccess(ref arrDataset, ref arrStatus, enmType));
            // Both failures come back named, SENSORTYPE1 before MFR_ID.
            Assert.Equal(new[] { "SENSORTYPE1", "MFR_ID" }, Names(arrStatus));
        }

        [Fact]
        public void DiagnosisBitsSetInTheDeviceComeBackAsNamedStatusEntries()
        {
            Dtm objDtm = Harness.Create();
            DeviceStatusFlag enmStatus = DeviceStatusFlag.Diagnosis;
            StatusInformation[] arrStatus = null;
            // With no diagnosis bit set the status comes back OK although the variable started at
            // Diagnosis, so the call overwrites it.
            Assert.True(Upload(objDtm).GetOnlineDeviceStatus(ref enmStatus, ref arrStatus));
            Assert.Equal(DeviceStatusFlag.OK, enmStatus);
            Assert.Empty(Names(arrStatus));

            objDtm.Device["SENSOR1_DIAGNOSIS_B"] = "5";     // bits 0 and 2
            objDtm.Device["SENSOR2_DIAGNOSIS_A"] = "2";     // bit 9
            objDtm.Device["ELEC_DIAGNOSIS_B"] = "4";        // bit 2
            // A fresh upload reads the new words; the four set bits give four named entries,
            // indexed 0 to 3 in the order returned.
            Assert.True(Upload(objDtm).GetOnlineDeviceStatus(ref enmStatus, ref arrStatus));
            Assert.Equal(DeviceStatusFlag.Diagnosis, enmStatus);
            Assert.Equal(new[] { "Sensor break", "Measured value below sensor limit", "Sensor trim invalid", "Non-volatile memory error" }, Names(arrStatus));
            Assert.Equal(new[] { 0, 1, 2, 3 }, arrStatus.Take(4).Select(s => s.index));
        }

        [Theory]
        [InlineData("PRIMARY_DAMP", "150")]
        [InlineData("AO_UNDERRANGE_VALUE", "3.4")]
        [InlineData("CJCEXT_VALUE2", "90")]
        public void AnOutOfRangeValueFailsVerify(string strItem, string strValue)
        {
            Dtm objDtm = Harness.Create();
            // The first upload verifies; after the device's value changes, a second upload brings
            // it in and verify fails.
            Assert.True(Upload(objDtm).VerifyDataset());
            objDtm.Device[strItem] = strValue;
            Assert.False(Upload(objDtm).VerifyDataset());
        }
    }
}
