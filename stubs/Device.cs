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
        /// the current item values.
        /// </summary>
        public int[] Execute(RecordDefinition objRecord, AppletItemManager objItems)
        {
            Commands.Add(objRecord.Command);
            int intStatus = STATUS_ANSWERED | FieldStatus;
            if (ForcedResponseCode != 0)
                return new int[] { objRecord.Command, ForcedResponseCode, intStatus };
            if (objRecord.Write)
            {
                if (WriteProtected)
                    return new int[] { objRecord.Command, 7, intStatus };
                foreach (string strItem in objRecord.Items)
                {
                    object objValue = objItems.GetValue(strItem, false);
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
    }
}
