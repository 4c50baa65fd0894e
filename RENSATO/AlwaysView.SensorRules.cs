/*
 * Turns numeric sensor type codes into measurement types, categories, units, limits and minimum
 * spans, and converts temperature bounds between Celsius, Fahrenheit, Rankine and Kelvin. The
 * category alone decides the unit, and the minimum span falls back on the high and low limits, so
 * changing a code's limits can change its span too. Free-style codes 244 to 248 read fix point
 * tables and an engineering unit from the item store objDtgItems, parsed with objCurrentCulture.
 * fncRecalculateBounds reads six bound items, converts each through fncRecalculateValue and writes
 * them back. The rest are helpers on the same store: type and unit checks, a zero-stripping string
 * cleanup, a drift detection switch, sequence name registration with objSequenceManager, aborting
 * SeqCurrentSequence and a write-back validity check.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using System.Data;
using System.Text;

using DRAVEVIO.DTM500.Library;

namespace RENSATO
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        /// <summary>
        /// Maps a sensor type code to a measurement type. 129 and 130 count as linear, 251 as off
        /// and 244 to 248 as free style. Every code not listed, including 0 and negative values,
        /// falls through to voltage.
        /// </summary>
        private static Constants.EnumMeasurementType fncGetMeasurementType(int intSensorType)
        {
            // Codes 129 and 130 are tested first and give MTlinear, although the category function
            // puts them under MCvoltage. The two resistor branches that follow return the same
            // value. Thermocouple codes 131 to 147 and code 250 are in neither list and end at
            // MTvoltage; for example code 137 gives MTvoltage here and MCtemperature in the
            // category function.
            if (intSensorType == 129 || intSensorType == 130)
                return Constants.EnumMeasurementType.MTlinear;
            else if (intSensorType >= 1 && intSensorType <= 3 ||
                     intSensorType >= 11 && intSensorType <= 15 ||
                     intSensorType == 21 || intSensorType == 22 ||
                     intSensorType >= 31 && intSensorType <= 35 ||
                     intSensorType >= 41 && intSensorType <= 43 || intSensorType == 51 ||
                     intSensorType >= 61 && intSensorType <= 64 || intSensorType >= 71 && intSensorType <= 74 ||
                     intSensorType == 81 || intSensorType == 82 || intSensorType == 91 || intSensorType == 92)
                return Constants.EnumMeasurementType.MTresistor;
            else if (intSensorType >= 100 && intSensorType <= 103 || 
                     intSensorType == 106 || intSensorType >= 240 && intSensorType <= 243)
                return Constants.EnumMeasurementType.MTresistor;
            else if (intSensorType == 251)
                return Constants.EnumMeasurementType.MToff;
            else if (intSensorType >= 244 && intSensorType <= 248)
                return Constants.EnumMeasurementType.MTfree;
            else
                return Constants.EnumMeasurementType.MTvoltage;
        }

        /// <summary>
        /// Maps a sensor type code to a category for units and limits. Codes 1 and 2 are
        /// resistance. 128 to 130 are voltage, and the thermocouple codes 131 to 147 are
        /// temperature. Unknown codes give MCother.
        /// </summary>
        private static Constants.EnumMeasurementCategory fncGetMeasurmentCategoryFromSensor(int intSensorTypeNumber)
        {
            // The branches here do not overlap, so their order changes no result. Code 3 sits with
            // the resistor-type codes in fncGetMeasurementType but lands in MCtemperature here, so
            // only 1 and 2 count as resistance.
            if (intSensorTypeNumber == 1 || intSensorTypeNumber == 2)
            {
                return Constants.EnumMeasurementCategory.MCresistance;
            }
            else if (intSensorTypeNumber == 3 ||
                     intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15 ||
                     intSensorTypeNumber == 21 || intSensorTypeNumber == 22 ||
                     intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35 ||
                     intSensorTypeNumber >= 41 && intSensorTypeNumber <= 43 || intSensorTypeNumber == 51 ||
                     intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64 || intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74 ||
                     intSensorTypeNumber == 81 || intSensorTypeNumber == 82 || intSensorTypeNumber == 91 || intSensorTypeNumber == 92 ||
                     intSensorTypeNumber >= 100 && intSensorTypeNumber <= 103 || intSensorTypeNumber == 106 ||
                     intSensorTypeNumber >= 131 && intSensorTypeNumber <= 147 ||
                     intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243 || intSensorTypeNumber == 250)
            {
                return Constants.EnumMeasurementCategory.MCtemperature;
            }
            else if (intSensorTypeNumber >= 128 && intSensorTypeNumber <= 130)
            {
                // Reached by 128, 129 and 130. Since 129 and 130 are MTlinear in
                // fncGetMeasurementType, a linear sensor gets mV from fncGetSensorLimitUnit.
                return Constants.EnumMeasurementCategory.MCvoltage;
            }
            else if (intSensorTypeNumber == 251)
            {
                return Constants.EnumMeasurementCategory.MCoff;
            }
            else if (intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248) //free style
            {
                return Constants.EnumMeasurementCategory.MCfree;
            }
            else
            {
                // Examples that reach this branch: 0, 4, 127, 249, and 252 or more.
                return Constants.EnumMeasurementCategory.MCother;
            }
        }

        /// <summary>
        /// Returns the unit code as a double for the category of the sensor. Off returns 252 and
        /// other categories return 253. Free style takes the unit stored in OUTPUT_ENG_UNIT_SENSOR1
        /// and falls back to 253 when that value is null.
        /// </summary>
        private double fncGetSensorLimitUnit(int intSensorTypeNumber)
        {
            // The unit follows only the category, so every MCtemperature code, including 250,
            // reports Celsius and every voltage code, including 129 and 130, reports mV. The enum
            // values are cast to double, the form that isResUnit and isVolUnit compare against.
            switch (fncGetMeasurmentCategoryFromSensor(intSensorTypeNumber))
            {
                case Constants.EnumMeasurementCategory.MCresistance:
                    return (double)DTM_Units.OHM;

                case Constants.EnumMeasurementCategory.MCtemperature:
                    return (double)DTM_Units.Cel;

                case Constants.EnumMeasurementCategory.MCvoltage:
                    return (double)DTM_Units.mV;

                case Constants.EnumMeasurementCategory.MCoff:
                    return (double)Constants.EnumMeasurementUnits.OFF;

                case Constants.EnumMeasurementCategory.MCfree:
                    // All five free-style codes read this one item, so they share one unit
                    // whichever fix point table they use.
                    object objUnitIndex = objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1");
                    if (objUnitIndex != null)
                    {
                        // The cast unboxes the value, so it only works when the stored object is a
                        // boxed double. Any other boxed type throws InvalidCastException.
                        return (double)objUnitIndex;
                    }
                    // When the item gives null, the free-style case returns the same 253 as the
                    // default branch.
                    return 253.0;

                // Reached for MCother, for example code 0 or 249.
                default:
                    return 253.0;
            }
        }

        /// <summary>
        /// Returns the lower sensor limit in the unit given by fncGetSensorLimitUnit. Codes that
        /// are not listed return 0.
        /// </summary>
        private double fncGetSensorLowLimit(int intSensorTypeNumber)
        {
            // These hold the Y values at VALUE0 and VALUE31 of a fix point table and are read only
            // in the free-style branch; every other branch returns a constant.
            double objFixPoint0 = 0.0;
            double objFixPoint1 = 0.0;
            // First match wins. Codes in no branch, such as 41 to 43, 51, 65, 91, 101, 128, 135
            // and 144 to 147, reach the final return of 0, the same as the explicit zero for 1 and
            // 2.
            if (intSensorTypeNumber == 1 || intSensorTypeNumber == 2)
                return 0.0;
            else if (intSensorTypeNumber == 3 ||
                     intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15 ||
                     intSensorTypeNumber == 21 || intSensorTypeNumber == 22 ||
                     intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35 ||
                     intSensorTypeNumber == 100 || intSensorTypeNumber == 103 || intSensorTypeNumber == 106 ||
                     intSensorTypeNumber == 142 || intSensorTypeNumber == 143 ||
                     intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243)
                return -200.0;
            else if (intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64 ||
                     intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74)
                return -60.0;
            else if (intSensorTypeNumber == 81 || intSensorTypeNumber == 82 || 
                     intSensorTypeNumber == 92 || intSensorTypeNumber == 102)
                return -50.0;
            else if (intSensorTypeNumber == 129 ||
                     intSensorTypeNumber == 130)
                return -125.0;
            else if (intSensorTypeNumber >= 131 && intSensorTypeNumber <= 133)
                return 0.0;
            else if (intSensorTypeNumber == 134 || intSensorTypeNumber == 137 || intSensorTypeNumber == 138 || intSensorTypeNumber == 141)
                return -270.0;
            else if (intSensorTypeNumber == 136)
                return -210.0;
            else if (intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
                return -50.0;
            else if (intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248)
            {
                // The code minus 244 picks one of five tables, TABLE0 to TABLE4, so 246 reads
                // TABLE2. Each table is read at VALUE0 and VALUE31.
                if (intSensorTypeNumber - 244 == 0)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE0_y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 1)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 2)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 3)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 4)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                // The table may run either way, so the smaller end is the low limit. Example:
                // VALUE0 is 100 and VALUE31 is -20, so -20 is returned; equal ends return that
                // value.
                if (objFixPoint1 <= objFixPoint0)
                    return objFixPoint1;
                else
                    return objFixPoint0;
            }
            // Reached by codes in none of the branches above.
            return 0.0;
        }

        /// <summary>
        /// Returns the upper sensor limit. Free-style codes take the larger end Y value of their
        /// fix point table. Codes that are not listed return 0.
        /// </summary>
        private double fncGetSensorHighLimit(int intSensorTypeNumber)
        {
            // Same roles as in fncGetSensorLowLimit: the Y values at VALUE0 and VALUE31, read only
            // by the free-style branch.
            double objFixPoint0 = 0.0;
            double objFixPoint1 = 0.0;

            // First match wins. Codes in no branch, such as 41 to 43, 51, 91, 101, 128, 135 and
            // 144 to 147, return 0 here as well as from the low limit.
            if (intSensorTypeNumber == 3 ||
                intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15 ||
                intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35 || 
                intSensorTypeNumber == 100 || intSensorTypeNumber == 106 || 
                intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243)
                return 850.0;
            else if (intSensorTypeNumber == 81 || intSensorTypeNumber == 82)
                return 200.0;
            else if (intSensorTypeNumber == 21 || intSensorTypeNumber == 22 || intSensorTypeNumber == 103)
                return 645.0;
            else if (intSensorTypeNumber >= 61 && intSensorTypeNumber <= 65 || intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74)
                return 250.0;
            else if (intSensorTypeNumber == 1)
                return 500.0;
            else if (intSensorTypeNumber == 2)
                return 5000.0;
            else if (intSensorTypeNumber == 92 ||
                     intSensorTypeNumber == 102)
                return 200.0;
            else if (intSensorTypeNumber == 129)
                return 125.0;
            else if (intSensorTypeNumber == 131)
                return 1820.0;
            else if (intSensorTypeNumber == 130)
                return 1100.0;
            else if (intSensorTypeNumber == 133 || intSensorTypeNumber == 132)
                return 2315.0;
            else if (intSensorTypeNumber == 134)
                return 1000.0;
            else if (intSensorTypeNumber == 136)
                return 1200.0;
            else if (intSensorTypeNumber == 137)
                return 1372.0;
            else if (intSensorTypeNumber == 138)
                return 1300.0;
            else if (intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
                return 1768.0;
            else if (intSensorTypeNumber == 141)
                return 400.0;
            else if (intSensorTypeNumber == 142)
                return 900.0;
            else if (intSensorTypeNumber == 143)
                return 600.0;
            else if (intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248)
            {
                // Same table choice as the low limit: code minus 244 selects TABLE0 to TABLE4 with
                // the same item names, so both limits come from one table.
                if (intSensorTypeNumber - 244 == 0)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE0_y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 1)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 2)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 3)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 4)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                // The larger end is the high limit, so together with fncGetSensorLowLimit the two
                // ends come back in order whatever the table direction. Example: ends 100 and -20
                // give 100 here and -20 there.
                if (objFixPoint1 <= objFixPoint0)
                    return objFixPoint0;
                else
                    return objFixPoint1;
            }
            // Returned for any code with no branch above.
            return 0.0;
        }

        /// <summary>
        /// Returns the smallest span allowed for the sensor. Free-style codes use 1% of the fix
        /// point table's Y range, from value 0 to value 31.
        /// </summary>
        private double fncGetSensorMinSpan(int intSensorTypeNumber)
        {
            // As in the two limit functions, these hold the table's Y values at VALUE0 and
            // VALUE31, read only by the free-style branch.
            double objFixPoint0 = 0.0;
            double objFixPoint1 = 0.0;
            // Only the codes listed in these branches take a fixed span. Code 3 is not listed, so
            // it reaches the fallback and gets (850 - (-200)) / 100 = 10.5 rather than the 10 of
            // the resistance codes beside it.
            if (intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15 ||
                intSensorTypeNumber == 21 || intSensorTypeNumber == 22 ||
                intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35 ||
                intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74 ||
                intSensorTypeNumber == 81 || intSensorTypeNumber == 82 ||
                intSensorTypeNumber == 100 || intSensorTypeNumber == 103 || intSensorTypeNumber == 106)
                return 10.0;
            else if (intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64)
                return 3.0;
            else if (intSensorTypeNumber == 1)
                return 4.0;
            else if (intSensorTypeNumber == 2)
                return 40.0;
            else if (intSensorTypeNumber == 129)
                return 2.0;
            else if (intSensorTypeNumber == 130)
                return 20.0;
            else if (intSensorTypeNumber >= 131 && intSensorTypeNumber <= 133 ||
                     intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
                return 100.0;
            else if (intSensorTypeNumber == 134 || 
                     intSensorTypeNumber >= 136 && intSensorTypeNumber <= 138 ||
                     intSensorTypeNumber >= 141 && intSensorTypeNumber <= 143)
                return 50.0;
            else if (intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248)
            {
                // Code minus 244 again picks TABLE0 to TABLE4, so the span comes from the same
                // table as the limits. Example: VALUE0 is 0 and VALUE31 is 400, so the span is 4.
                if (intSensorTypeNumber - 244 == 0)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE0_y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 1)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 2)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber - 244 == 3)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE31_Y"), objCurrentCulture.NumberFormat); 
                }
                else if (intSensorTypeNumber - 244 == 4)
                {
                    objFixPoint0 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    objFixPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                // This keeps the sign of the table direction, so a descending table gives a
                // negative minimum span.
                return Convert.ToDouble((objFixPoint1 - objFixPoint0) / 100.0, objCurrentCulture.NumberFormat);
            }
            else
            {
                // Fallback is 1% of the sensor's limit span. Example: code 65 has a high limit of
                // 250 and a low limit of 0, so it gives 2.5. Codes missing from both limit tables
                // give 0.
                return (fncGetSensorHighLimit(intSensorTypeNumber) - fncGetSensorLowLimit(intSensorTypeNumber)) / 100.0;
            }
        }

        /// <summary>
        /// Converts the stored range, warning and alarm bounds from intOldUnit to intNewUnit and
        /// writes them back. The values are read as float, so the converted values carry float
        /// precision.
        /// </summary>
        private void fncRecalculateBounds(int intOldUnit, int intNewUnit)
        {
            // The six values are read as float, converted in double and cast back to float. All
            // six are read before any is written, so each conversion starts from a stored value
            // and never from one already converted.
            float objRangeLow = 0.0F;
            float objRangeHigh = 0.0F;
            float objWarningLow = 0.0F;
            float objWarningHigh = 0.0F;
            float objAlarmHigh = 0.0F;
            float objAlarmLow = 0.0F;

            // nothing to do if old unit was equal to new unit
            if (intOldUnit == intNewUnit)
                return;

            // get current bound values
            objRangeLow = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), objCurrentCulture.NumberFormat);
            // Each read goes through Convert.ToSingle with the current culture; a null item value
            // reads as 0 and is still converted, so a missing Celsius value would be written back
            // as 273.15 K.
            objRangeHigh = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), objCurrentCulture.NumberFormat);
            objWarningLow = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), objCurrentCulture.NumberFormat);
            objWarningHigh = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
            objAlarmHigh = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
            objAlarmLow = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), objCurrentCulture.NumberFormat);

            // recalculate according to new unit
            objRangeLow = (float)fncRecalculateValue((double)objRangeLow, intOldUnit, intNewUnit, false);
            // Only the absolute scales have no value below 0; -200 °C becomes -328 °F.
            if (objRangeLow < 0 && (intNewUnit == (int)DTM_Units.Kel || intNewUnit == (int)DTM_Units.Rank))
                objRangeLow = 0;
            // Only the range low is clamped. The high, warning and alarm values are written as
            // converted. Example: a -200 °C range low gives 73.15 K and needs no clamp, so the
            // clamp acts only on values below absolute zero.
            objRangeHigh = (float)fncRecalculateValue((double)objRangeHigh, intOldUnit, intNewUnit, false);
            objWarningLow = (float)fncRecalculateValue((double)objWarningLow, intOldUnit, intNewUnit, false);
            objWarningHigh = (float)fncRecalculateValue((double)objWarningHigh, intOldUnit, intNewUnit, false);
            objAlarmHigh = (float)fncRecalculateValue((double)objAlarmHigh, intOldUnit, intNewUnit, false);
            objAlarmLow = (float)fncRecalculateValue((double)objAlarmLow, intOldUnit, intNewUnit, false);


            // write the new bounds
            objDtgItems.PutItemValue("PRIMARY_RANGE_HIGH", objRangeHigh);
            // For the range, high is written before low, then the alarm pair and the warning pair
            // follow. This method does not read the return codes of these writes.
            objDtgItems.PutItemValue("PRIMARY_RANGE_LOW", objRangeLow);
            objDtgItems.PutItemValue("PRIMARY_ALARM_HIGH_LIMIT", objAlarmHigh);
            objDtgItems.PutItemValue("PRIMARY_ALARM_LOW_LIMIT", objAlarmLow);
            objDtgItems.PutItemValue("PRIMARY_WARNING_HIGH_LIMIT", objWarningHigh);
            objDtgItems.PutItemValue("PRIMARY_WARNING_LOW_LIMIT", objWarningLow);
        }

        /// <summary>
        /// Converts a temperature between Celsius, Fahrenheit, Rankine and Kelvin by going through
        /// Kelvin. Any other unit code matches no case and passes through unchanged. With
        /// TreatAsDiff set, only the scale factor is applied and no offset. Example: 25 °C becomes
        /// 298.15 K and then 77 °F.
        /// </summary>
        private static double fncRecalculateValue(double dblValue, int intOldUnit, int intNewUnit, bool TreatAsDiff)
        {
            // Equal units return at once. This also covers Celsius to Celsius, which would
            // otherwise add and subtract 273.15 and could pick up floating point rounding.
            if (intOldUnit == intNewUnit)
                return dblValue;


            // Difference mode scales the value but adds no zero offset, so it suits spans and
            // deltas. Celsius is not handled here and gets no factor.
            if (TreatAsDiff)
            {
                //calculate difference
                switch (intOldUnit)
                {
                    // Example: a span of 18 °F becomes 10, the size of that span in Kelvin.
                    case (int)DTM_Units.Fahr:
                        dblValue *= 5.0 / 9.0;
                        break;

                    // Rankine degrees are the same size as Fahrenheit degrees, so a difference
                    // takes the same 5/9 factor.
                    case (int)DTM_Units.Rank:
                        dblValue *= 5.0 / 9.0;
                        break;

                    // A Kelvin difference is already on the base scale and is left as it is.
                    case (int)DTM_Units.Kel:
                        break;
                }

                //multiply with factor, no need for an offset anymore
                switch (intNewUnit)
                {
                    // Example: a difference of 10 K or 10 °C becomes 18 °F. A Celsius target
                    // matches no case below, so 18 °F to °C ends at the 10 from the first switch.
                    case (int)DTM_Units.Fahr:
                        dblValue = (9.0 / 5.0) * dblValue;
                        break;

                    case (int)DTM_Units.Rank:
                        dblValue = (9.0 / 5.0) * dblValue;
                        break;

                    case (int)DTM_Units.Kel:
                        break;
                }
            }
            else
            {
                //first remove all components of the new unit
                switch (intOldUnit)
                {
                    // Each case here brings the value to Kelvin. Example: -40 °C gives 233.15 K.
                    case (int)DTM_Units.Cel:
                        dblValue += 273.15;
                        break;

                    // The 32-degree offset has to come off before the 5/9 scale, because that
                    // offset is counted in Fahrenheit degrees.
                    case (int)DTM_Units.Fahr:
                        dblValue -= 32.0;
                        // Example: 212 °F becomes 180, then 100 and finally 373.15 K.
                        dblValue = ((5.0 * dblValue) / 9.0) + 273.15;
                        break;

                    // Rankine shares Kelvin's zero, so only the 5/9 factor applies. Example:
                    // 491.67 R gives 273.15 K.
                    case (int)DTM_Units.Rank:
                        dblValue = (5.0 * dblValue) / 9.0;
                        break;

                    // Kelvin is already the base. A code outside these four cases also leaves the
                    // value unchanged here.
                    case (int)DTM_Units.Kel:
                        break;
                }

                // then get components of new unit
                switch (intNewUnit)
                {
                    // Example: 233.15 K gives -40 °C.
                    case (int)DTM_Units.Cel:
                        dblValue -= 273.15;
                        break;

                    case (int)DTM_Units.Fahr:
                        // Example: 273.15 K * 9 / 5 gives 491.67, and subtracting 459.67 gives 32
                        // °F.
                        dblValue = (9.0 * dblValue) / 5.0 - 459.67;
                        break;

                    // No offset here, since both scales start at absolute zero. Example: 273.15 K
                    // gives 491.67 R.
                    case (int)DTM_Units.Rank:
                        dblValue = (9.0 * dblValue) / 5.0;
                        break;

                    case (int)DTM_Units.Kel:
                        break;
                }
            }
            // When only one side is one of the four codes, only that side's step runs. For
            // example, 25 with Cel as the old unit and mV as the new one returns 298.15.
            return dblValue;
        }

        /// <summary>
        /// Compares the unit for exact equality with the OHM code. The unit is passed as a double,
        /// the same form fncGetSensorLimitUnit returns.
        /// </summary>
        private static Boolean isResUnit(double dblUnit)
        {

            if (dblUnit == (double)DTM_Units.OHM)
                return true;

            return false;
        }

        /// <summary>
        /// These three checks read the current value of the named item and compare it with the
        /// measurement types: MTresistor or MTlinear means resistor, MTvoltage means voltage and
        /// MTfree means free style. Any non-numeric value makes Convert throw.
        /// </summary>
        private Boolean isResistor(String strObject)
        {
            double dblMeasType = Convert.ToDouble(objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName(strObject)), objCurrentCulture.NumberFormat);
            // The double is compared with the enum's integer value, so only values exactly equal
            // to MTresistor or MTlinear return true.
            if (dblMeasType == (int)Constants.EnumMeasurementType.MTresistor || dblMeasType == (int)Constants.EnumMeasurementType.MTlinear)
                return true;

            return false;
        }

        /// <summary>
        /// Reads the item the same way as isResistor and is true only for MTvoltage, so an MTlinear
        /// value, which isResistor accepts, gives false here.
        /// </summary>
        private Boolean isVoltage(String strObject)
        {
            double dblMeasType = Convert.ToDouble(objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName(strObject)), objCurrentCulture.NumberFormat);
            if (dblMeasType == (int)Constants.EnumMeasurementType.MTvoltage)
                return true;

            return false;
        }

        /// <summary>
        /// Same read and compare as the other two, matching only MTfree, the type
        /// fncGetMeasurementType gives for codes 244 to 248.
        /// </summary>
        private Boolean isFreeStyle(String strObject)
        {
            double dblMeasType = Convert.ToDouble(objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName(strObject)), objCurrentCulture.NumberFormat);
            if (dblMeasType == (int)Constants.EnumMeasurementType.MTfree)
                return true;

            return false;
        }

        /// <summary>
        /// Exact match with the mV code, the unit fncGetSensorLimitUnit returns for codes 128 to
        /// 130.
        /// </summary>
        private static Boolean isVolUnit(double dblUnit)
        {
            if (dblUnit == (double)DTM_Units.mV)
                return true;

            return false;
        }

        /// <summary>
        /// Removes characters whose ASCII byte is 0 and then trims surrounding white space. Null or
        /// empty input returns an empty string. Encoding.ASCII maps each char to exactly one byte,
        /// so the char and byte indices stay aligned. Non-ASCII chars become '?' and are kept.
        /// </summary>
        private static String StripASCIIZeros(String strData)
        {
            // Both catch blocks below turn the failure into an empty string, so callers get "" and
            // no exception from these two types.
            try
            {
                String strResult = String.Empty;
                // Starts empty. A character is appended only when its byte is not 0.
                StringBuilder sbResult = new StringBuilder(strResult);
                if (!String.IsNullOrEmpty(strData))
                {
                    // Both arrays come from the same string, and the loop runs over the char
                    // count, so reading bytData at the same index relies on both arrays having the
                    // same length.
                    char[] chrData = strData.ToCharArray();
                    byte[] bytData = Encoding.ASCII.GetBytes(strData);
                    for (int intIndex = 0; intIndex < chrData.Length; intIndex++)
                    {
                        // Example: "\0AB \0" keeps A, B and the space, giving "AB ", which the
                        // trim then turns into "AB".
                        if (bytData[intIndex] != 0)
                            sbResult.Append(chrData[intIndex]);
                    }
                    strResult = sbResult.ToString();
                    // The trim runs after the zeros are gone, so white space that sat between
                    // zeros at either end is dropped as well.
                    strResult = strResult.TrimStart().TrimEnd();
                }
                // For null or empty input the loop is skipped and the String.Empty assigned above
                // is returned.
                return strResult;
            }
            catch (NullReferenceException)
            {
                return "";
            }
            catch (IndexOutOfRangeException)
            {
                // Reached if bytData turns out shorter than chrData during the loop; the partly
                // built result is discarded.
                return "";
            }
        }

        /// <summary>
        /// Write-only property. Turning drift detection off sets both DriftMonitoring and its
        /// max-limit item to 0. Turning it on only raises the max limit to 1 and leaves
        /// DriftMonitoring as it is.
        /// </summary>
        internal Boolean allowDriftDetection
        {
            set
            {
                // Drift detection off writes 0 to both items.
                if (value == false)
                {
                    objDtgItems.PutItemValue("DriftMonitoring", 0);
                    objDtgItems.PutItemValue("&&CurrentLimitMax&&DriftMonitoring", 0);
                }
                else
                {
                    // Only the limit changes on this path, so a caller that wants monitoring on
                    // must still write DriftMonitoring itself.
                    objDtgItems.PutItemValue("&&CurrentLimitMax&&DriftMonitoring", 1);
                }
            }
        }

        /// <summary>
        /// Registers every device sequence that this view starts by name. A name is matched as
        /// written, so the spelling and case must match the sequence definitions exactly.
        /// </summary>
        private void RegisterSequences()
        {
            // Every name is registered with the same expected code, GeneralCodes.Success cast to
            // short. A sequence name added elsewhere needs its own line here before this method
            // registers it.
            objSequenceManager.RegisterSequence("MAIN_UPLOAD", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("UPLOAD", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("DOWNLOAD", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("UPLOAD_HART7", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("DOWNLOAD_HART7", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("upload_RO", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("UPLOAD_RO_HART7", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("PARAMETERIZE_UPLOAD", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("PARAMETERIZE_DOWNLOAD", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("PARAMETERIZE_UPLOAD_HART7", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("PARAMETERIZE_DOWNLOAD_HART7", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("IDENTIFY_UPLOAD", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("IDENTIFY_DOWNLOAD", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("UPLOAD_FIXPOINT_OBJECTS", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("DOWNLOAD_FIXPOINT_OBJECTS", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("WRITE_S1_TRIM_HIGH", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("WRITE_S2_TRIM_HIGH", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("WRITE_S1_TRIM_LOW", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("WRITE_S2_TRIM_LOW", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("TRIMPV_DACZERO", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("TRIMPV_DACGAIN", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("RESET_TRIM_S1", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("RESET_TRIM_S2", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("SIMULATE", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("READ_SIMULATE", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("WRITE_DIAGNOSIS_SIMULATION", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("READ_DIAG_INFO", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("SET_WRITE_PROTECTION", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("ACKNOLEDGE_CFG_CHANGED", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("OPERATE_READ", (short)GeneralCodes.Success);
            objSequenceManager.RegisterSequence("OPERATE_READ_HART7", (short)GeneralCodes.Success);
        }

        // calls DTM500 method to Abort the sequence

        private void AbortSequence()
        {
            try
            {
                // Only the sequence held in SeqCurrentSequence is aborted. When it is null, the
                // method does nothing and logs nothing.
                if (SeqCurrentSequence != null)
                {
                    // The identifier is logged before the action, so it shows in the log even if
                    // DOAction throws.
                    DebugTrace.LogError(COMPONENT_NAME, "Abort is called for-" + SeqCurrentSequence.Identifier);
                    SeqCurrentSequence.DOAction(Sequence.Abort);
                }
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException is logged and not rethrown, so the caller carries on.
                // Any other exception type leaves this method.
                DebugTrace.LogError(COMPONENT_NAME, "Exception in aborSequence" + ex.Message);
            }
        }

        /// <summary>
        /// Checks one value by registering a temporary item, writing its own current value back and
        /// treating any result other than Success as invalid. The item is unregistered afterwards
        /// either way. StatusInfo must have an entry at intCount. If registration fails, the check
        /// returns true.
        /// </summary>
        private Boolean SingleDataAccessCheckValidity(DataTypeId dataTypeID, String strSVDObjectName, int intCount, ref StatusInformation[] StatusInfo)
        {
            // blnRetval starts at true, and only a failed write sets it to false.
            GeneralCodes intRetval;
            bool blnRetval = true;

            // The item has to be registered under this type and name before it can be written. A
            // null result from Register skips the whole check.
            if ((objDtgItems.Register(dataTypeID, strSVDObjectName, false, DTGSVItemType.Temporary) != null))
            {
                // The item's own current value is written back, so the write tests whether that
                // value is accepted for dataTypeID without changing it.
                intRetval = objDtgItems.PutItemValue(strSVDObjectName, objDtgItems.GetItemCurrentValue(strSVDObjectName));
                if (intRetval != GeneralCodes.Success)
                {
                    blnRetval = false;
                    // StatusInfo must already have an element at intCount. A shorter array throws
                    // IndexOutOfRangeException, which nothing in this method catches.
                    StatusInfo[intCount].description = "Value not valid for '" + strSVDObjectName + "'";
                    StatusInfo[intCount].name = strSVDObjectName;
                    StatusInfo[intCount].index = intCount;
                }
                // The item is looked up by name again and unregistered. This happens inside the
                // if, so only an item that was registered gets removed.
                objDtgItems.UnRegister(objDtgItems.GetItemByName(strSVDObjectName));
            }

            // True means the write succeeded or the item could not be registered. False means the
            // status entry at intCount has been filled.
            return blnRetval;
        }
    }
}
