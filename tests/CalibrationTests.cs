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
    public class CalibrationTests
    {
        private readonly Dtm objDtm;
        private Calibration objView;

        public CalibrationTests()
        {
            objDtm = Harness.Create();
        }

        private Calibration Open(int intUserLevel = 4, bool blnLocked = false)
        {
            objDtm.SetFrameSettings(intUserLevel, 1033, blnLocked);
            objDtm.Connect();
            objView = new Calibration();
            IntPtr hdlCreated = objView.Handle;
            Assert.True(((IDtmActiveXControl)objView).Init("calibration", "Calibration", objDtm));
            return objView;
        }

        private T Get<T>(string strName)
        {
            return (T)typeof(Calibration).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objView);
        }

        private void Click(string strHandler)
        {
            typeof(Calibration).GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objView, new object[] { objView, EventArgs.Empty });
        }

        [Fact]
        public void LowTrimWritesTheValueAndShowsTheTrimmedValue()
        {
            Open();
            objDtm.Put("LOWER_TRIM_SENSOR1", 0.5);
            Click("btnTrimLow1_Click");
            Assert.Equal("0.5", objDtm.Device["LOWER_TRIM_SENSOR1"]);
            Assert.Equal("0.50", Get<DTGLabel>("txtLowTrim1Value").Text);
        }
    }
}
