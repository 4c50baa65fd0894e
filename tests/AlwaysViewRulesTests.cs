/*
 * Checks the rules AlwaysView keeps when device items change, driving them through the harness's
 * Put and reading the derived items back with Value. Each fact starts from a fresh harness, so no
 * item values carry over between facts. The expected values are the only statement of each rule,
 * so changing a rule means changing these numbers.
 */
using System;
using DTGInterfaces;
using Xunit;

namespace RENSATO.Tests
{
    /// <summary>
    /// AlwaysView's rules on item changes, through the item manager as the framework joins them.
    /// </summary>
    public class AlwaysViewRulesTests
    {
        [Fact]
        public void IdentificationIsDerivedFromTheDeviceItems()
        {
            // No Connect here; the identification items are derived from local item changes alone.
            Dtm objDtm = Harness.Create();
            objDtm.Put("MFR_DEVICE_TYPE", 11);
            objDtm.Put("CMD_REV", 5);
            // With CMD_REV 5 only the device type appears, as two lower-case hex digits (11
            // becomes 0x0b).
            Assert.Equal("0x0b", objDtm.Value("DEVICE_ID_DISPLAY"));
            objDtm.Put("CMD_REV", 7);
            // Raising CMD_REV to 7 makes the display gain a higher byte in front of the same 0x0b.
            Assert.Equal("0x1a0b", objDtm.Value("DEVICE_ID_DISPLAY"));

            objDtm.Put("HARDW_REV_MAJOR", 3);
            objDtm.Put("HARDW_REV_MINOR", 12);
            // Major and minor are each padded to two digits and joined with a dot (3 and 12 become
            // 03.12).
            Assert.Equal("03.12", objDtm.Value("HARDWARE_REVISION"));

            objDtm.Put("SOFTW_VER_MAJOR", 1);
            objDtm.Put("SOFTW_VER_MINOR", 2);
            objDtm.Put("SOFTW_VER_REV", 10);
            // Three parts, each padded to two digits.
            Assert.Equal("01.02.10", objDtm.Value("SOFTWARE_REVISION"));
        }

        [Fact]
        public void SensorTypeChangeSetsLimitsUnitsAndAllowedUnits()
        {
            Dtm objDtm = Harness.Create();
            // Connecting and running the queued work first lets the sensor-type rule act on a
            // connected device.
            objDtm.Connect();
            objDtm.RunPending();
            objDtm.Put("CFG_PV_SELECT", 0);
            objDtm.Put("PRIMARY_UNITS", 32);
            objDtm.Put("SENSORTYPE1", 11);
            Assert.Equal(-200.0, objDtm.Value("PRIMARY_SENSOR_LOW_LIMIT"));
            Assert.Equal(850.0, objDtm.Value("PRIMARY_SENSOR_HIGH_LIMIT"));

            // A resistance sensor brings ohm limits and units, and only ohm stays allowed.
            objDtm.Put("SENSORTYPE1", 1);
            Assert.Equal(0.0, objDtm.Value("PRIMARY_SENSOR_LOW_LIMIT"));
            Assert.Equal(500.0, objDtm.Value("PRIMARY_SENSOR_HIGH_LIMIT"));
            Assert.Equal(37.0, objDtm.Value("PRIMARY_SENSOR_UNITS"));
            Assert.Equal(37.0, objDtm.Value("PRIMARY_UNITS"));
            int[] arrAllowed = (int[])objDtm.Value("&&ObjectLimit&&PRIMARY_UNITS");
            // The one 255 is the single allowed unit, so 255 marks an allowed position in this
            // array.
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 255, 0, 0, 0, 0, 0 }, arrAllowed);

            // Back to a temperature sensor: degree units are allowed again.
            objDtm.Put("SENSORTYPE1", 11);
            Assert.Equal(32.0, objDtm.Value("PRIMARY_SENSOR_UNITS"));
            Assert.Equal(new[] { 255, 255, 255, 255, 0, 0, 0, 0, 0, 0, 0 }, (int[])objDtm.Value("&&ObjectLimit&&PRIMARY_UNITS"));
        }

        [Fact]
        public void UnitChangeConvertsTheRangeBelowZeroToo()
        {
            Dtm objDtm = Harness.Create();
            objDtm.Put("PRIMARY_UNITS", 32);
            objDtm.Put("PRIMARY_RANGE_LOW", -200.0);
            objDtm.Put("PRIMARY_RANGE_HIGH", 100.0);
            objDtm.Put("PRIMARY_UNITS", 33);
            // The expected values follow the Celsius-to-Fahrenheit formula: -200 × 9/5 + 32 = -328
            // and 100 × 9/5 + 32 = 212, so a range below zero is converted too.
            Assert.Equal(-328.0, Convert.ToDouble(objDtm.Value("PRIMARY_RANGE_LOW")), 3);
            Assert.Equal(212.0, Convert.ToDouble(objDtm.Value("PRIMARY_RANGE_HIGH")), 3);
        }
    }
}
