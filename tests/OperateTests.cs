/*
 * Opens the Operate view on a connected DTM and checks what it shows and which sequences it runs
 * as cyclic reads, loads and downloads change the device and the DTM. Connected clears the
 * sequences run during connection, so later assertions see only what the view and the cyclic reads
 * start. Captions takes the first field of each observe row, the rows joining caption, value and
 * unit with '|'. Download writes the DTM to the device, after which the view rebuilds its entries
 * and the trend filter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using Jigfdt.Fdt100;
using Xunit;

namespace RENSATO.Tests
{
    /// <summary>
    /// The Operate view opened by the frame: observe and trend fed by the cyclic read, the HART 7
    /// value status, the relabelling after a mapping change, and the HART read-only mode.
    /// </summary>
    public class OperateTests
    {
        private static Dtm Connected(string strFile = "Device.xml")
        {
            Dtm objDtm = Harness.Create(strFile);
            objDtm.Connect();
            objDtm.RunPending();
            objDtm.SequencesRun.Clear();
            return objDtm;
        }

        private static string[] Captions(UserControl objView)
        {
            return ViewsTests.Field<Observe>(objView, "observe1").RowTexts.Select(r => r.Split('|')[0]).ToArray();
        }

        private static string F2(double dblValue)
        {
            // Values are formatted with two decimals in the current culture, matching how the rows
            // are compared.
            return dblValue.ToString("F2", CultureInfo.CurrentCulture);
        }

        private static void Download(Dtm objDtm)
        {
            ((AlwaysView)((IFDTManagerCallback)objDtm).FetchStartAlwaysView()).Do(OnlineParameterizeRequest.DtmToDevice, blnDone => { }, null);
            objDtm.RunPending();
        }

        [Theory]
        [InlineData("Device.xml", "OPERATE_READ_HART7")]
        [InlineData("Device.hart5.xml", "OPERATE_READ")]
        public void ObserveShowsTheDeviceValuesReadCyclicallyWhileTheViewIsOpen(string strFile, string strRead)
        {
            Dtm objDtm = Connected(strFile);
            UserControl objView = ViewsTests.Open(objDtm, "Operate");
            // Opening the view runs exactly one OPERATE_READ sequence, the HART 7 variant for
            // Device.xml and the plain one for the HART 5 file.
            Assert.Equal(new[] { strRead }, objDtm.SequencesRun.Where(s => s.StartsWith("OPERATE_READ")));
            string[] arrRows = ViewsTests.Field<Observe>(objView, "observe1").RowTexts;
            // Five rows: four variables and the loop current, which comes last.
            Assert.Equal(5, arrRows.Length);
            Assert.Equal("Primary variable (PV)|" + F2(objDtm.Device.GetNumber("PRIMARY_VARIABLE")) + "|°C", arrRows[0]);
            Assert.Equal("Loop current|" + F2(objDtm.Device.GetNumber("PRIMARY_CURR")) + "|mA", arrRows[4]);

            objDtm.Device["PRIMARY_VARIABLE"] = "41.25";
            // A cyclic read carries the new device value into the first row.
            objDtm.RunCyclicReads();
            objDtm.RunPending();
            Assert.StartsWith("Primary variable (PV)|" + F2(41.25) + "|", ViewsTests.Field<Observe>(objView, "observe1").RowTexts[0]);

            ((IDtmActiveXControl)objView).PrepareToRelease();
            objDtm.SequencesRun.Clear();
            objDtm.RunCyclicReads();
            objDtm.RunPending();
            // After release a cyclic read starts no sequence at all.
            Assert.Empty(objDtm.SequencesRun);
        }

        [Fact]
        public void OpensOnTheConnectionAndFollowsADisconnect()
        {
            Dtm objDtm = Connected();
            UserControl objView = ViewsTests.Open(objDtm, "Operate");
            // The view opens on the existing connection without running the identify upload.
            Assert.DoesNotContain("IDENTIFY_UPLOAD", objDtm.SequencesRun);
            Assert.True(objView.Enabled);
            objDtm.Disconnect();
            // Enabled follows the connection state in both directions.
            Assert.False(objView.Enabled);
            objDtm.Connect();
            Assert.True(objView.Enabled);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void LoadCallsBackWhileTheCyclicReadWaits()
        {
            Dtm objDtm = Connected();
            UserControl objView = ViewsTests.Open(objDtm, "Operate");
            List<bool> lstCalls = new List<bool>();
            ((AlwaysView)((IFDTManagerCallback)objDtm).FetchStartAlwaysView()).Do(OnlineParameterizeRequest.DeviceToDtm, blnDone => lstCalls.Add(blnDone), null);
            // The load is started before the cyclic read, yet the callback is invoked exactly
            // once, with true, and the HART 7 upload runs.
            objDtm.RunCyclicReads();
            objDtm.RunPending();
            Assert.Equal(new[] { true }, lstCalls);
            Assert.Contains("UPLOAD_HART7", objDtm.SequencesRun);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void TrendSamplesTheEntriesTheTrendFilterNames()
        {
            Dtm objDtm = Connected();
            UserControl objView = ViewsTests.Open(objDtm, "Operate");
            DTGTrend objTrend = ViewsTests.Field<DTGTrend>(objView, "dtgTrend1");
            // The filter lists entries 1 and 20, which the trend shows as the primary variable and
            // the loop current.
            Assert.Equal("1;20;", objDtm.Value("TREND_FILTER"));
            Assert.Equal(new[] { "PRIMARY_VARIABLE", "PRIMARY_CURR" }, objTrend.TrendItems);
            Assert.Equal(new[] { "Primary variable (PV)", "Loop current" }, objTrend.TrendCaptions);
            int intSamples = objTrend.SampleCounts[0];
            objDtm.Device["PRIMARY_VARIABLE"] = "24.5";
            objDtm.RunCyclicReads();
            objDtm.RunPending();
            // One cyclic read adds one sample to the first trend item.
            Assert.Equal(intSamples + 1, objTrend.SampleCounts[0]);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void Hart7ValueStatusIsTakenFromTheTopTwoBitsOfEachStatusByte()
        {
            Dtm objDtm = Connected();
            string[] arrNames = { "Primary", "Secondary", "Teritiary", "Quaternary" };
            string[] arrStatus = { "197", "71", "128", "192" };
            for (int i = 0; i < 4; i++)
            {
                // The same status was read before the view opened: the cyclic read brings no change.
                objDtm.Device[arrNames[i] + "ValueStatus_Read"] = arrStatus[i];
                objDtm.ItemManager.SetValue(arrNames[i] + "ValueStatus_Read", arrStatus[i], 8, true);
            }
            UserControl objView = ViewsTests.Open(objDtm, "Operate");
            // 197 (11000101) and 192 (11000000) have both top bits set and give 3; 71 (01000111)
            // and 128 (10000000) have only one and give 0.
            Assert.Equal(new object[] { 3.0, 0.0, 0.0, 3.0 }, arrNames.Select(s => objDtm.Value(s + "ValueStatus")));
            Func<string> fncPrimaryShown = () => ViewsTests.Field<TextBox>(ViewsTests.Field<DTGLabelTextUnit>(objView, "dtgLabelTextUnit1"), "objText").Text;
            // A status of 3 shows as Good in the primary variable's text box, reached through its
            // private objText field.
            Assert.Equal("Good", fncPrimaryShown());

            objDtm.Device["PrimaryValueStatus_Read"] = "64";
            objDtm.RunCyclicReads();
            objDtm.RunPending();
            // 64 is 01000000, only one top bit, so the next cyclic read turns the text to Bad or
            // uncertain.
            Assert.Equal("Bad or uncertain", fncPrimaryShown());
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void MappingChangeByAViewRelabelsAndTheDownloadRebuildsTheEntries()
        {
            Dtm objDtm = Connected();
            UserControl objView = ViewsTests.Open(objDtm, "Operate");
            objDtm.ItemManager.SetValue("CFG_PV_SELECT", 1, 8, true);
            objDtm.ItemManager.SetValue("CFG_SV_SELECT", 1, 1, true);
            // Setting the selections only relabels the second row with the generic caption; the
            // entry list changes at the download.
            Assert.Equal("Secondary variable (SV)", Captions(objView)[1]);

            Download(objDtm);
            Assert.Equal(new[] { "Primary variable (PV)", "SV: sensor 2", "Tertiary variable (TV)", "Quaternary variable (QV)", "Loop current" }, Captions(objView));
            // After the download the filter gains entry 3 for sensor 2, and the trend captions and
            // the second label follow it.
            Assert.Equal("1;3;20;", objDtm.Value("TREND_FILTER"));
            Assert.Equal(new[] { "Primary variable (PV)", "SV: sensor 2", "Loop current" }, ViewsTests.Field<DTGTrend>(objView, "dtgTrend1").TrendCaptions);
            Assert.Equal("SV: sensor 2", ViewsTests.Field<DTGLabelTextUnit>(objView, "dtgLabelTextUnit2").CaptionLabel);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Theory]
        [InlineData(3, "1;6;20;")]
        [InlineData(244, "1;7;20;")]
        public void ElectricalInputPicksTheEntryOfTheSensorClass(int intSensorType, string strTrendFilter)
        {
            Dtm objDtm = Connected();
            UserControl objView = ViewsTests.Open(objDtm, "Operate");
            objDtm.ItemManager.SetValue("SENSORTYPE1", intSensorType, 1, true);
            objDtm.ItemManager.SetValue("CFG_SV_SELECT", 5, 1, true);
            Download(objDtm);
            // SENSORTYPE1 3 puts entry 6 in the filter and 244 puts entry 7, while the second
            // caption is the same for both.
            Assert.Equal(strTrendFilter, objDtm.Value("TREND_FILTER"));
            Assert.Equal("SV: electrical input 1", Captions(objView)[1]);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }

        [Fact]
        public void ReadOnlyModeReadsNothingAndShowsTheFixedEntries()
        {
            Dtm objDtm = Connected();
            objDtm.ItemManager.SetValue("HART_READ_ONLY_MODE", 1, 8, true);
            UserControl objView = ViewsTests.Open(objDtm, "Operate");
            objDtm.RunCyclicReads();
            objDtm.RunPending();
            // In read-only mode no OPERATE_READ sequence runs, not even on a cyclic read, and the
            // operate sequence field stays null.
            Assert.DoesNotContain(objDtm.SequencesRun, s => s.StartsWith("OPERATE_READ"));
            Assert.Null(ViewsTests.Field<DTGSequence>(objView, "objSeqOperate"));
            Assert.Equal(new[] { "DTM_PRIVARIABLE", "DTM_SECVARIABLE", "DTM_TERVARIABLE", "DTM_QUARVARIABLE", "DTM_LOOP_CURRENT" }, ViewsTests.Field<ObserveObject_struct[]>(objView, "objObserveObjects").Select(o => o.CaptionId));
            // The entries and the filter are fixed: captions come from the listed resource ids and
            // the trend follows 1;5;12;18;20.
            Assert.Equal("1;5;12;18;20;", objDtm.Value("TREND_FILTER"));
            Assert.Equal(new[] { "PV: sensor 1", "SV: electronics temperature", "TV: electrical input 1", "QV: electrical input 1", "Loop current" }, ViewsTests.Field<DTGTrend>(objView, "dtgTrend1").TrendCaptions);
            ((IDtmActiveXControl)objView).PrepareToRelease();
        }
    }
}
