/*
 * Opens the Calibration view as a frame would and drives its private controls and click handlers
 * by reflection, then checks the item values the device received and what the view shows. Open
 * sets the frame settings, connects, creates the view and calls Init; RunPending after each action
 * lets queued work reach the device before the asserts. Dispose releases the view after each test.
 * One test also calls Dispose itself and then checks the release.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using DTGInterfaces;
using Jigfdt.Fdt100;
using Xunit;

namespace RENSATO.Tests
{
    /// <summary>
    /// The Calibration view opened by the frame on the DTM stand-in: sensor trim, reset trim,
    /// fixed loop current, output trim, access check and release.
    /// </summary>
    public class CalibrationTests : IDisposable
    {
        /// <summary>
        /// A fresh harness per test, because xUnit builds a new instance of this class for each
        /// test.
        /// </summary>
        private readonly Dtm objDtm;
        /// <summary>
        /// Null until Open runs and again after Dispose; Dispose reads it to decide whether to
        /// release.
        /// </summary>
        private Calibration objView;

        public CalibrationTests()
        {
            objDtm = Harness.Create();
        }

        /// <summary>
        /// The user level defaults to 4, which the access cases below show is enough to trim.
        /// </summary>
        private void Open(int intUserLevel = 4)
        {
            objDtm.SetFrameSettings(intUserLevel, 1033, false);
            objDtm.Connect();
            objDtm.RunPending();
            objView = new Calibration();
            // Reading Handle creates the view's window before the frame's Init.
            IntPtr hdlCreated = objView.Handle;
            Assert.True(((IDtmActiveXControl)objView).Init("calibration", "Calibration", objDtm));
            objDtm.RunPending();
        }

        /// <summary>
        /// The frame releases the view.
        /// </summary>
        public void Dispose()
        {
            // The guard keeps a second Dispose (xUnit's, after a test already released the view)
            // from releasing twice.
            if (objView != null)
                Assert.True(((IDtmActiveXControl)objView).PrepareToRelease());
            objDtm.RunPending();
            objView = null;
        }

        private T Get<T>(string strName)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException.
            return (T)typeof(Calibration).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objView);
        }

        private void Click(string strHandler)
        {
            // Handlers are called with the view as sender and empty arguments, as a button click
            // would call them.
            typeof(Calibration).GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objView, new object[] { objView, EventArgs.Empty });
            objDtm.RunPending();
        }

        [Fact]
        public void LowTrimWritesTheValueAndShowsTheTrimmedValue()
        {
            Open();
            objDtm.Put("LOWER_TRIM_SENSOR1", 0.5);
            Click("btnTrimLow1_Click");
            Assert.Equal("0.5", objDtm.Device["LOWER_TRIM_SENSOR1"]);
            // The device receives the plain value, while the label shows two decimals (0.5 becomes
            // 0.50).
            Assert.Equal("0.50", Get<DTGLabel>("txtLowTrim1Value").Text);
        }

        [Fact]
        public void ResetTrimClearsTheDeviceTrimAndShowsNoValue()
        {
            Open();
            objDtm.Put("LOWER_TRIM_SENSOR1", 0.5);
            Click("btnTrimLow1_Click");
            Click("btnResetTrim1_Click");
            Assert.Equal("0", objDtm.Device["LOWER_TRIM_SENSOR1"]);
            // After a reset the label shows -/- instead of a number.
            Assert.Equal("-/-", Get<DTGLabel>("txtLowTrim1Value").Text);
        }

        [Fact]
        public void FixedZeroAndGainForceTheLoopCurrent()
        {
            Open();
            // Setting Checked raises the view's change handler; RunPending then lets the write
            // reach the device.
            Get<RadioButton>("rdoFixedZero").Checked = true;
            objDtm.RunPending();
            Assert.Equal("4", objDtm.Device["PRIMARY_CURR"]);
            Assert.True(Get<RadioButton>("rdoFixedZero").Checked);
            Get<RadioButton>("rdoFixedGain").Checked = true;
            objDtm.RunPending();
            Assert.Equal("20", objDtm.Device["PRIMARY_FIXED_CURRENT"]);
            Assert.Equal("20", Get<TextBox>("txtDeviceValue").Text);
        }

        [Fact]
        public void FixedCurrentIsRefusedWhileTheDeviceIsWriteProtected()
        {
            objDtm.Device["WRITE_PROTECTION_SOFTWARE"] = "true";
            // Both the device value and the item manager's value are set before Open, so the view
            // sees the protection as soon as it starts.
            objDtm.ItemManager.SetValue("WRITE_PROTECTION_SOFTWARE", true, 8, true);
            Open();
            Assert.False(Get<RadioButton>("rdoCurrentOutput").Checked);
            Get<RadioButton>("rdoFixedZero").Checked = true;
            objDtm.RunPending();
            // The view unchecks the fixed-zero choice again and writes nothing.
            Assert.False(Get<RadioButton>("rdoFixedZero").Checked);
            Assert.Equal("0", objDtm.Device["PRIMARY_FIXED_CURRENT"]);
            Assert.Contains("The device is write-protected. The values were not written.", Dlg.Shown);
        }

        [Fact]
        public void NormalOperationReleasesTheFixedCurrent()
        {
            Open();
            Get<RadioButton>("rdoFixedGain").Checked = true;
            objDtm.RunPending();
            Get<RadioButton>("rdoCurrentOutput").Checked = true;
            objDtm.RunPending();
            Assert.Equal("0", objDtm.Device["PRIMARY_FIXED_CURRENT"]);
            // Leaving fixed current brings PRIMARY_CURR back to 7.76, the value the expected
            // results name.
            Assert.Equal("7.76", objDtm.Device["PRIMARY_CURR"]);
            Assert.False(Get<RadioButton>("rdoFixedGain").Checked);
        }

        /// <summary>
        /// The measured value of each scale becomes mA for the DAC trim at the fixed point.
        /// </summary>
        [Theory]
        [InlineData(0, "4", "20", false, "4.02", "4.02")]
        [InlineData(1, "0", "100", true, "100.5", "20.08")]
        [InlineData(2, "0", "200", true, "200.5", "20.04")]
        [InlineData(3, "5", "19", true, "18.7", "18.7")]
        public void OutputTrimConvertsTheMeasuredValueOfEachScale(int intScale, string strStart, string strEnd, bool blnGain, string strMeasured, string strDeviceMilliAmps)
        {
            // The measured value is mapped from start..end onto 4..20 mA where the scale is not
            // already in mA. For scale 1: 4 + (100.5 - 0) / (100 - 0) × 16 = 20.08; for scale 2: 4
            // + 200.5 / 200 × 16 = 20.04. Scales 0 and 3 pass the value through unchanged (4.02
            // and 18.7).
            Open();
            Get<ComboBox>("cmbOutScale").SelectedIndex = intScale;
            Get<TextBox>("txtStratPoint").Text = strStart;
            Get<TextBox>("txtEndPoint").Text = strEnd;
            Get<RadioButton>(blnGain ? "rdoFixedGain" : "rdoFixedZero").Checked = true;
            Get<TextBox>("txtMeasuredValue").Text = strMeasured;
            Click("btnTrim_Click");
            // The last sequence run shows which DAC point was trimmed: gain when fixed gain is
            // checked, zero otherwise.
            Assert.Equal(blnGain ? "TRIMPV_DACGAIN" : "TRIMPV_DACZERO", objDtm.SequencesRun[objDtm.SequencesRun.Count - 1]);
            Assert.Equal(strDeviceMilliAmps, objDtm.Device["PRIMARY_CURR_TRIMDAC"]);
            Assert.Empty(Dlg.Shown);
        }

        [Theory]
        [InlineData(2, false, false)]
        [InlineData(3, false, true)]
        [InlineData(4, true, false)]
        public void TrimNeedsMaintenanceLevelAndNoFdtLock(int intUserLevel, bool blnLocked, bool blnEnabled)
        {
            Open(intUserLevel);
            // Applying the settings again after Open checks that the view follows a change of
            // level or lock at runtime: level 2 disables, level 3 unlocked enables, level 4 with
            // the lock disables.
            objDtm.SetFrameSettings(intUserLevel, 1033, blnLocked);
            Assert.All(new[] { "btnTrimLow1", "btnResetTrim1", "btnTrim" }, b => Assert.Equal(blnEnabled, Get<Button>(b).Enabled));
        }

        [Fact]
        public void ReleasingTheViewReleasesTheFixedCurrent()
        {
            Open();
            Get<RadioButton>("rdoFixedGain").Checked = true;
            objDtm.RunPending();
            // Calling Dispose here runs the release early; xUnit's later Dispose then finds no
            // view.
            Dispose();
            Assert.Equal("0", objDtm.Device["PRIMARY_FIXED_CURRENT"]);
            Assert.Equal("7.76", objDtm.Device["PRIMARY_CURR"]);
        }
    }
}
