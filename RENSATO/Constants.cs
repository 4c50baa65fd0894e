namespace RENSATO
{
    /// <summary>
    /// Measurement types, categories and unit codes used by the parameter rules and the views.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Measurement type of a sensor input. AlwaysView and Operate name the same types in two
        /// spellings; each pair shares its value.
        /// </summary>
        public enum EnumMeasurementType
        {
            MTresistor = 0,
            Resistance = 0,
            MTvoltage = 1,
            Volt = 1,
            MTlinear = 2,
            RTD = 2,
            MTfree = 3,
            TC = 3,
            MToff = 4,
            NonInvasive = 4,
            MTcombi = 5
        }

        /// <summary>
        /// Category of a sensor type, deciding its units and limits.
        /// </summary>
        public enum EnumMeasurementCategory
        {
            MCtemperature,
            MCresistance,
            MCvoltage,
            MCfree,
            MCoff,
            MCother,
            MCuser
        }

        /// <summary>
        /// HART unit codes of the process values.
        /// </summary>
        public enum EnumMeasurementUnits
        {
            DEGC = 32,
            DEGF = 33,
            DEGR = 34,
            KELVIN = 35,
            VOLT = 36,
            OHM = 37,
            OFF = 252
        }

        /// <summary>
        /// The button that started a commit in the Parameterize view.
        /// </summary>
        public enum Enum_Caller
        {
            X,
            ApplyButton,
            OkButton
        }
    }

    /// <summary>
    /// HART unit codes of the sensor limits and the unit conversion.
    /// </summary>
    public enum DTM_Units
    {
        Cel = 32,
        Fahr = 33,
        Rank = 34,
        Kel = 35,
        mV = 36,
        OHM = 37
    }
}
