/*
 * Drives AlwaysView.Do directly, without any view, to check what load (DeviceToDtm), save
 * (DtmToDevice) and cancel do to the DTM values, the Device values, the sequences run and the
 * prompts shown. Each test connects and runs pending work first, so Do starts from a connected
 * DTM. Device-side behaviour is set up through objDtm.Device, which also offers a forced response
 * code and a command log.
 */
using System.Collections.Generic;
using System.Linq;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using Xunit;

namespace RENSATO.Tests
{
    /// <summary>
    /// The frame's load from device and save to device through AlwaysView, connect, and the
    /// record response codes.
    /// </summary>
    public class UploadDownloadTests
    {
        /// <summary>
        /// Each callback call appends its done flag; RunPending runs the request to its end before
        /// the list is returned, so an empty list means the callback never ran.
        /// </summary>
        private static List<bool> Do(Dtm objDtm, OnlineParameterizeRequest enmRequest)
        {
            List<bool> lstCalls = new List<bool>();
            AlwaysView objAlwaysView = (AlwaysView)((IFDTManagerCallback)objDtm).FetchStartAlwaysView();
            objAlwaysView.Do(enmRequest, blnDone => lstCalls.Add(blnDone), null);
            objDtm.RunPending();
            return lstCalls;
        }

        [Theory]
        [InlineData("Device.xml", 7, "UPLOAD_HART7", "0x1a0b")]
        [InlineData("Device.hart5.xml", 5, "UPLOAD", "0x0b")]
        public void ConnectReadsIdentificationAndLoadBringsTheDeviceValues(string strFile, int intRevision, string strUpload, string strDeviceId)
        {
            Dtm objDtm = Harness.Create(strFile);
            objDtm.Connect();
            objDtm.RunPending();
            AlwaysView objAlwaysView = (AlwaysView)((IFDTManagerCallback)objDtm).FetchStartAlwaysView();
            Assert.True(objAlwaysView.IsConnected);
            Assert.Equal(intRevision, objAlwaysView.HARTRevision);
            // Device.xml reports revision 7 and id "0x1a0b"; the hart5 file reports 5 and "0x0b".
            Assert.Equal(strDeviceId, objDtm.Value("DEVICE_ID_DISPLAY"));

            // Values changed on the device after connect reach the DTM only through the load.
            objDtm.Device["TAG"] = "TT-202";
            objDtm.Device["PRIMARY_DAMP"] = "1.5";
            // Clearing drops the uploads run by Connect, so only the load's sequences are
            // compared.
            objDtm.SequencesRun.Clear();
            List<bool> lstCalls = Do(objDtm, OnlineParameterizeRequest.DeviceToDtm);

            Assert.Equal(new[] { true }, lstCalls);
            Assert.Equal(new[] { "MAIN_UPLOAD", strUpload }, objDtm.SequencesRun);
            Assert.Equal("TT-202", objDtm.Value("TAG"));
            Assert.Equal(1.5, objDtm.Value("PRIMARY_DAMP"));
            Assert.Equal(1.5, objDtm.ItemManager.GetValue("PRIMARY_DAMP", true));
            // The load also fills TIMESTAMP_UPLOAD with a non-empty string.
            Assert.False(string.IsNullOrEmpty((string)objDtm.Value("TIMESTAMP_UPLOAD")));
        }

        [Fact]
        public void SaveWritesTheEditedValueToTheDevice()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Connect();
            objDtm.RunPending();
            // Put changes only the DTM; the device keeps its own value until the save runs.
            objDtm.Put("PRIMARY_DAMP", 2.5);
            List<bool> lstCalls = Do(objDtm, OnlineParameterizeRequest.DtmToDevice);
            Assert.Equal(new[] { true }, lstCalls);
            Assert.Equal("2.5", objDtm.Device["PRIMARY_DAMP"]);
            Assert.Contains("DOWNLOAD_HART7", objDtm.SequencesRun);
            // A successful save shows no prompt.
            Assert.Empty(Dlg.Shown);
        }

        [Fact]
        public void CancelWhileASaveRunsStopsItAndTheDeviceKeepsItsValue()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Connect();
            objDtm.RunPending();
            objDtm.Put("PRIMARY_DAMP", 2.5);
            AlwaysView objAlwaysView = (AlwaysView)((IFDTManagerCallback)objDtm).FetchStartAlwaysView();
            List<bool> lstSave = new List<bool>();
            objAlwaysView.Do(OnlineParameterizeRequest.DtmToDevice, blnDone => lstSave.Add(blnDone), null);
            // Step advances the save by one step only, so it is still running when the cancel
            // arrives.
            objDtm.Step();
            // Cancel travels as a flag combined with DeviceToDtm in one request value.
            List<bool> lstCancel = Do(objDtm, OnlineParameterizeRequest.DeviceToDtm | OnlineParameterizeRequest.Cancel);
            Assert.Equal(new[] { true }, lstCancel);
            // The save's callback never runs, and the device keeps "0.4".
            Assert.Empty(lstSave);
            Assert.Equal("0.4", objDtm.Device["PRIMARY_DAMP"]);
        }

        [Fact]
        public void SaveInHartReadOnlyModeIsRefusedAndStillCallsBack()
        {
            Dtm objDtm = Harness.Create();
            // Set on the device before connect, so the load below uses the UPLOAD_RO_HART7
            // sequence.
            objDtm.Device["HART_READ_ONLY_MODE"] = "1";
            objDtm.Connect();
            objDtm.RunPending();
            List<bool> lstUpload = Do(objDtm, OnlineParameterizeRequest.DeviceToDtm);
            Assert.Equal(new[] { true }, lstUpload);
            Assert.Contains("UPLOAD_RO_HART7", objDtm.SequencesRun);

            objDtm.Put("PRIMARY_DAMP", 2.5);
            objDtm.SequencesRun.Clear();
            List<bool> lstCalls = Do(objDtm, OnlineParameterizeRequest.DtmToDevice);
            // The refused save runs no sequence and leaves the device value alone, yet its
            // callback still gets true and one message is shown.
            Assert.Equal(new[] { true }, lstCalls);
            Assert.Empty(objDtm.SequencesRun);
            Assert.NotEqual("2.5", objDtm.Device["PRIMARY_DAMP"]);
            Assert.Single(Dlg.Shown);
        }

        [Fact]
        public void WriteToAProtectedDeviceShowsTheMessageAndRaisesTheEvent()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Connect();
            objDtm.RunPending();
            AlwaysView objAlwaysView = (AlwaysView)((IFDTManagerCallback)objDtm).FetchStartAlwaysView();
            int intProtectedEvents = 0;
            // Counts how often the save raises the protected-write event.
            objAlwaysView.OnWriteOrAccessProtected += (s, e) => intProtectedEvents++;
            // Software write protection is set on the device only; the DTM still tries to save
            // 2.5.
            objDtm.Device["WRITE_PROTECTION_SOFTWARE"] = "true";
            objDtm.Put("PRIMARY_DAMP", 2.5);
            Do(objDtm, OnlineParameterizeRequest.DtmToDevice);
            Assert.Equal(1, intProtectedEvents);
            Assert.Single(Dlg.Shown);
            // The single message contains resource string 30007 as loaded by AlwaysView.
            Assert.Contains(objAlwaysView.LoadResString("30007"), Dlg.Shown[0]);
            Assert.NotEqual("2.5", objDtm.Device["PRIMARY_DAMP"]);
        }
    
        [Fact]
        public void MenusFollowTheConnectionAndTheHartReadOnlyMode()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Connect();
            objDtm.RunPending();
            // After connect calibration's menu state is 3.0; a load in read-only mode turns it to
            // 7.0 while Operate stays 3.0, and disconnect sets Operate to 1.0.
            Assert.Equal(3.0, objDtm.Value("&&Menu_State&&calibration"));
            objDtm.Device["HART_READ_ONLY_MODE"] = "1";
            Do(objDtm, OnlineParameterizeRequest.DeviceToDtm);
            Assert.Equal(7.0, objDtm.Value("&&Menu_State&&calibration"));
            Assert.Equal(3.0, objDtm.Value("&&Menu_State&&Operate"));
            objDtm.Disconnect();
            objDtm.RunPending();
            Assert.Equal(1.0, objDtm.Value("&&Menu_State&&Operate"));
        }
    
        [Fact]
        public void CommunicationErrorsAreRetriedThenAbortTheSequence()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Connect();
            objDtm.RunPending();
            // Every command now answers with the forced response code; clearing the log makes the
            // count below start from this load.
            objDtm.Device.ForcedResponseCode = 0x84;
            objDtm.Device.Commands.Clear();
            List<bool> lstCalls = Do(objDtm, OnlineParameterizeRequest.DeviceToDtm);
            // The callback still gets true after both sequences abort, and no prompt is shown.
            Assert.Equal(new[] { true }, lstCalls);
            // Twelve tries of the first record of MAIN_UPLOAD, then of UPLOAD_HART7; nothing after.
            Assert.Equal(Enumerable.Repeat(0, 24), objDtm.Device.Commands);
            Assert.Empty(Dlg.Shown);
        }
    }
}
