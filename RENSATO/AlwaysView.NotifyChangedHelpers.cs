/*
 * Helpers for the partial AlwaysView that adjust device items held in objDtgItems.
 * UpdateSecondaryUnit, UpdateThirdUnit and UpdateFourthUnit replace a secondary, third or fourth
 * unit with a new unit, but only when that slot currently holds a temperature unit.
 * AddRecordstoIdentifyUploadDownoadSequence adds one HART command record to the identify upload
 * and download sequences. SetMenuState moves a control item toward a requested menu state by
 * setting or clearing the IN_DISPLAY bit.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using DRAVEVIO.DTM500.Library;
using DTGDebugger;
namespace RENSATO
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        #region UpdateSecondaryUnit
        /// <summary>Update SECOND_UNITS If it has been set to one of analog output units.</summary>
        /// <param name="pvUnit">new unit to set.</param>
        private void UpdateSecondaryUnit(Int32 pvUnit)
        {
            // The stored value is converted with the view's culture and rounded to a whole number,
            // so that a value such as 5.0 matches the integer enum members it is compared with.
            Double dPreviousUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECOND_UNITS"),
                objCurrentCulture.NumberFormat));

            // Only the temperature units are replaced; any other unit the user chose is left as it is.
            if (dPreviousUnit == (int)Constants.EnumMeasurementUnits.DEGC || dPreviousUnit == (int)Constants.EnumMeasurementUnits.DEGF || dPreviousUnit == (int)Constants.EnumMeasurementUnits.DEGR || dPreviousUnit == (int)Constants.EnumMeasurementUnits.KELVIN)
                objDtgItems.PutItemValue("SECOND_UNITS", pvUnit);
        }
        #endregion

        #region UpdateThirdUnit
        /// <summary>Update THIRD_UNITS If it has been set to one of analog output units.</summary>
        /// <param name="pvUnit">new unit to set.</param>
        private void UpdateThirdUnit(Int32 pvUnit)
        {
            // Same rounding and temperature-unit check as for SECOND_UNITS, applied to
            // THIRD_UNITS.
            Double dPreviousUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("THIRD_UNITS"),
                objCurrentCulture.NumberFormat));

            if (dPreviousUnit == (int)Constants.EnumMeasurementUnits.DEGC || dPreviousUnit == (int)Constants.EnumMeasurementUnits.DEGF || dPreviousUnit == (int)Constants.EnumMeasurementUnits.DEGR || dPreviousUnit == (int)Constants.EnumMeasurementUnits.KELVIN)
                objDtgItems.PutItemValue("THIRD_UNITS", pvUnit);
        }
        #endregion

        #region UpdateFourthUnit
        /// <summary>Update FOURTH_UNITS If it has been set to one of analog output units.</summary>
        /// <param name="pvUnit">new unit to set.</param>
        private void UpdateFourthUnit(Int32 pvUnit)
        {
            // Same rounding and temperature-unit check as for SECOND_UNITS, applied to
            // FOURTH_UNITS.
            Double dPreviousUnit = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("FOURTH_UNITS"),
                objCurrentCulture.NumberFormat));

            if (dPreviousUnit == (int)Constants.EnumMeasurementUnits.DEGC || dPreviousUnit == (int)Constants.EnumMeasurementUnits.DEGF || dPreviousUnit == (int)Constants.EnumMeasurementUnits.DEGR || dPreviousUnit == (int)Constants.EnumMeasurementUnits.KELVIN)
                objDtgItems.PutItemValue("FOURTH_UNITS", pvUnit);
        }
        #endregion

        /// <summary>
        /// Adds HART_CMD_20R_22W to both IDENTIFY_UPLOAD and IDENTIFY_DOWNLOAD, so that a second
        /// call does not add it again.
        /// </summary>
        private void AddRecordstoIdentifyUploadDownoadSequence()
        {
            ISequence objISequence = this.objAppletItemManager.GetISequenceInstance;
            List<string> lstrRecordsToAdd = new List<string>();
            List<string> lstrAllRecordsofIdentifyUpload = new List<string>();
            RecSeqStatus objStatus1 = RecSeqStatus.RECORD_ADDED;
            RecSeqStatus objStatus2 = RecSeqStatus.RECORD_ADDED;
            lstrRecordsToAdd = new List<string>();
            lstrRecordsToAdd.Add("HART_CMD_20R_22W");
            // The out parameter replaces the list created above with the current records of
            // IDENTIFY_UPLOAD.
            objISequence.GetAllRecordsOfSequence("IDENTIFY_UPLOAD", out lstrAllRecordsofIdentifyUpload);           
            // Only the upload sequence is checked. The download sequence gets the record on the
            // same decision, without its own contents being looked at.
            if (!lstrAllRecordsofIdentifyUpload.Contains("HART_CMD_20R_22W"))
            {
                objStatus1 = objISequence.AddRecordsToSequence("IDENTIFY_UPLOAD", lstrRecordsToAdd, DRAVEVIO.DTM500.Library.SequenceType.UPLOAD);
                objStatus2 = objISequence.AddRecordsToSequence("IDENTIFY_DOWNLOAD", lstrRecordsToAdd, DRAVEVIO.DTM500.Library.SequenceType.DOWNLOAD);
            }
        }
        /// <summary>
        /// Returns SUCCESS without writing when the current state already equals the request. A
        /// hidden item takes the requested value as written. For any other state, only READ_ONLY
        /// and ITEM_VISIBLE change anything, and they do so by toggling the IN_DISPLAY bit while
        /// keeping the other bits.
        /// </summary>
        private GeneralCodes SetMenuState(MenuState menuState, string controlItem)
        {
            double dPreviousState = 0;
            double dNewState = 0;
            object tempState = this.objDtgItems.GetItemCurrentValue(controlItem);
            // A null current value is treated as state 0.
            if (tempState != null)
                dPreviousState = Convert.ToDouble(tempState, System.Globalization.CultureInfo.CurrentCulture);
            int iPrevState = (int)dPreviousState;
            if (iPrevState == (int)menuState)
                return GeneralCodes.SUCCESS;
            else if (iPrevState == (int)MenuState.ITEM_HIDDEN)
                return this.objDtgItems.PutItemValue(controlItem, (int)menuState);
            else
            {
                // Tests whether the IN_DISPLAY bit is set in the previous state.
                bool bIsInDisplayState = ((iPrevState & (int)MenuState.IN_DISPLAY) == 0)?false:true;
                dNewState = dPreviousState;
                switch (menuState)
                {
                    case MenuState.READ_ONLY:
                        if (!bIsInDisplayState)
                            dNewState = iPrevState | (int)MenuState.IN_DISPLAY;
                        break;

                    case MenuState.ITEM_VISIBLE:
                        if (bIsInDisplayState)
                            dNewState = iPrevState & (~(int)MenuState.IN_DISPLAY);
                        break;
                    default:
                        break;
                }
                // A write happens only when the bit actually changed. Requests other than
                // READ_ONLY and ITEM_VISIBLE therefore end here with SUCCESS.
                if (iPrevState != dNewState)
                    return this.objDtgItems.PutItemValue(controlItem, dNewState);
                else
                    return GeneralCodes.SUCCESS;
            }
        }
    }
}
