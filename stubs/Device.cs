// Stand-in for the device: a plain HART temperature transmitter holding its parameter values,
// read from a data file (Device.xml beside this assembly). It answers each record's HART command:
// a read returns its values, a write stores them, a write while write-protected answers response
// code 7. The answer is [command, response code, status]; the status carries 0x100 ("answered")
// and the field device status bits (0x40: configuration changed).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using DRAVEVIO.DTM500.Library;
using DTGSVItemManager;

namespace DTGInterfaces
{
    /// <summary>
    /// The transmitter.
    /// </summary>
    public sealed class Device
    {
        #region Fields
        public const int STATUS_ANSWERED = 0x100;
        public const int STATUS_CONFIG_CHANGED = 0x40;

        private readonly Dictionary<string, string> objValues = new Dictionary<string, string>();
        private readonly Dictionary<string, string> objFactory = new Dictionary<string, string>();
        #endregion

        public Device(string strPath)
        {
            XmlDocument objDoc = new XmlDocument();
            objDoc.Load(strPath);
            foreach (XmlElement e in objDoc.SelectNodes("/Device/Value"))
                objValues[e.GetAttribute("name")] = e.InnerText;
            foreach (XmlElement e in objDoc.SelectNodes("/Device/Factory"))
                objFactory[e.GetAttribute("name")] = e.InnerText;
        }

        /// <summary>
        /// The data file shipped beside the stand-ins.
        /// </summary>
        public static string DefaultPath
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "Device.xml"); }
        }

        /// <summary>Field device status bits.</summary>
        public int FieldStatus { get; set; }

        /// <summary>When set, every answer is this response code (for communication faults).</summary>
        public int ForcedResponseCode { get; set; }

        /// <summary>Commands answered so far, in order.</summary>
        public readonly List<int> Commands = new List<int>();

        #region Values

        public string this[string strName]
        {
            get
            {
                string strValue;
                return objValues.TryGetValue(strName, out strValue) ? strValue : null;
            }
            set { objValues[strName] = value; }
        }

        public double GetNumber(string strName)
        {
            double dblValue;
            return double.TryParse(this[strName], NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue) ? dblValue : 0.0;
        }

        public bool WriteProtected
        {
            get { return GetNumber("WRITE_PROTECTION_SOFTWARE") != 0 || this["WRITE_PROTECTION_SOFTWARE"] == "true"; }
        }

        /// <summary>
        /// Puts the factory values back.
        /// </summary>
        public void RestoreFactoryValues()
        {
            foreach (KeyValuePair<string, string> objPair in objFactory)
                objValues[objPair.Key] = objPair.Value;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Answers one record: reads put the device values into the items (state 8), writes take
        /// the values the sequence was started with (else the current item values).
        /// </summary>
        public int[] Execute(RecordDefinition objRecord, AppletItemManager objItems, Dictionary<string, object> objWrite = null)
        {
            Func<string, object> fncWritten = s => objWrite != null && objWrite.ContainsKey(s) ? objWrite[s] : objItems.GetValue(s, false);
            Commands.Add(objRecord.Command);
            int intStatus = STATUS_ANSWERED | FieldStatus;
            if (ForcedResponseCode != 0)
                return new int[] { objRecord.Command, ForcedResponseCode, intStatus };
            int[] arrExtras = ExecuteExtras(objRecord, fncWritten);
            if (arrExtras != null)
                return arrExtras;
            if (objRecord.Write)
            {
                if (WriteProtected)
                    return new int[] { objRecord.Command, 7, intStatus };
                int[] arrCalibration = ExecuteCalibration(objRecord, fncWritten);
                if (arrCalibration != null)
                    return arrCalibration;
                foreach (string strItem in objRecord.Items)
                {
                    object objValue = fncWritten(strItem);
                    if (objValue != null && !(objValue is Array))
                        objValues[strItem] = Convert.ToString(objValue, CultureInfo.InvariantCulture);
                }
                FieldStatus |= STATUS_CONFIG_CHANGED;
                return new int[] { objRecord.Command, 0, STATUS_ANSWERED | FieldStatus };
            }
            foreach (string strItem in objRecord.Items)
            {
                string strValue;
                if (objValues.TryGetValue(strItem, out strValue))
                    objItems.SetValue(strItem, strValue, 8, false);
            }
            return new int[] { objRecord.Command, 0, intStatus };
        }

        #endregion

        #region Calibration commands (trim reset, fixed loop current, DAC trim)

        /// <summary>
        /// The loop current measured in normal operation, kept while command 40 fixes it.
        /// </summary>
        private string strNormalCurrent;

        /// <summary>
        /// Answers the calibration writes; null for any other command. 142/143 reset the trim of
        /// sensor 1/2 (command 137 reads the trim values back). 40 fixes the loop current
        /// (PRIMARY_CURR, read by commands 2 and 3, and PRIMARY_FIXED_CURRENT, read by 147);
        /// 0 ends the fixed mode, other values outside 3.5..23 mA answer 3/4. 45/46 trim the DAC
        /// at the zero/gain point with the measured current PRIMARY_CURR_TRIMDAC: response code 9
        /// when the current is not fixed, 3/4 when the measured value is more than 1 mA off; the
        /// correction is kept in DAC_ZERO_TRIM/DAC_GAIN_TRIM.
        /// </summary>
        private int[] ExecuteCalibration(RecordDefinition objRecord, Func<string, object> fncWritten)
        {
            int intCode = 0;
            double dblValue;
            switch (objRecord.Command)
            {
                case 142:
                case 143:
                    string strSensor = objRecord.Command == 142 ? "SENSOR1" : "SENSOR2";
                    objValues["LOWER_TRIM_" + strSensor] = objValues["UPPER_TRIM_" + strSensor] = "0";
                    FieldStatus |= STATUS_CONFIG_CHANGED;
                    break;
                case 40:
                    dblValue = Convert.ToDouble(fncWritten("PRIMARY_FIXED_CURRENT"), CultureInfo.InvariantCulture);
                    if (dblValue > 23)
                        intCode = 3;
                    else if (dblValue != 0 && dblValue < 3.5)
                        intCode = 4;
                    else if (dblValue == 0)
                    {
                        if (strNormalCurrent != null)
                            objValues["PRIMARY_CURR"] = strNormalCurrent;
                        strNormalCurrent = null;
                    }
                    else
                    {
                        if (strNormalCurrent == null)
                            strNormalCurrent = this["PRIMARY_CURR"];
                        objValues["PRIMARY_CURR"] = Convert.ToString(dblValue, CultureInfo.InvariantCulture);
                    }
                    if (intCode == 0)
                        objValues["PRIMARY_FIXED_CURRENT"] = Convert.ToString(dblValue, CultureInfo.InvariantCulture);
                    break;
                case 45:
                case 46:
                    double dblFixed = GetNumber("PRIMARY_FIXED_CURRENT");
                    dblValue = Convert.ToDouble(fncWritten("PRIMARY_CURR_TRIMDAC"), CultureInfo.InvariantCulture);
                    if (dblFixed == 0)
                        intCode = 9;
                    else if (dblValue - dblFixed > 1)
                        intCode = 3;
                    else if (dblFixed - dblValue > 1)
                        intCode = 4;
                    else
                    {
                        objValues["PRIMARY_CURR_TRIMDAC"] = Convert.ToString(dblValue, CultureInfo.InvariantCulture);
                        objValues[objRecord.Command == 45 ? "DAC_ZERO_TRIM" : "DAC_GAIN_TRIM"] = Convert.ToString(Math.Round(dblValue - dblFixed, 6), CultureInfo.InvariantCulture);
                        FieldStatus |= STATUS_CONFIG_CHANGED;
                    }
                    break;
                default:
                    return null;
            }
            return new int[] { objRecord.Command, intCode, STATUS_ANSWERED | FieldStatus };
        }

        #endregion

        #region Extras commands (configuration changed, master reset, factory values, lock, squawk)

        /// <summary>Master resets (command 42) the device went through.</summary>
        public int MasterResets { get; private set; }

        /// <summary>Squawks (command 72) the device gave.</summary>
        public int Squawks { get; private set; }

        /// <summary>
        /// Answers the Extras commands; null for any other command and for a write while
        /// write-protected (the general answer, 7). 38 clears the configuration changed flag. 42
        /// restarts the device: a temporary lock (deviceLock 1) ends. 230 puts the factory values
        /// back. 71 locks as deviceLock asks (0 unlock, 1 temporary, 2 permanent, 3 all masters)
        /// and sets deviceLockStatus (read by 76): bit 0 locked, 1 permanent, 2 by the primary
        /// master, 3 configuration locked for all. 72 squawks when the device can: its squawk
        /// value, read back, is 0 then, and 9 when it cannot.
        /// </summary>
        private int[] ExecuteExtras(RecordDefinition objRecord, Func<string, object> fncWritten)
        {
            if (objRecord.Write && WriteProtected)
                return null;
            switch (objRecord.Command)
            {
                case 38:
                    FieldStatus &= ~STATUS_CONFIG_CHANGED;
                    break;
                case 42:
                    MasterResets++;
                    if (GetNumber("deviceLock") == 1)
                        objValues["deviceLock"] = objValues["deviceLockStatus"] = "0";
                    break;
                case 230:
                    RestoreFactoryValues();
                    FieldStatus |= STATUS_CONFIG_CHANGED;
                    break;
                case 71:
                    int intLock = Convert.ToInt32(fncWritten("deviceLock"), CultureInfo.InvariantCulture);
                    if (intLock < 0 || intLock > 3)
                        return new int[] { objRecord.Command, 2, STATUS_ANSWERED | FieldStatus };
                    objValues["deviceLock"] = intLock.ToString(CultureInfo.InvariantCulture);
                    objValues["deviceLockStatus"] = (intLock == 0 ? 0 : 1 | 4 | (intLock == 2 ? 2 : 0) | (intLock == 3 ? 8 : 0)).ToString(CultureInfo.InvariantCulture);
                    break;
                case 72:
                    if (GetNumber("squawk") == 0)
                        Squawks++;
                    return null;
                default:
                    return null;
            }
            return new int[] { objRecord.Command, 0, STATUS_ANSWERED | FieldStatus };
        }

        #endregion
    }
}
