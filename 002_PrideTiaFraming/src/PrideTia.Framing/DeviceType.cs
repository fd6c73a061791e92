namespace PrideTia.Framing
{
    public enum DeviceType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Generic = 0,

        /// <summary>
        /// WVSM
        /// </summary>
        WVSM = 1,

        /// <summary>
        /// WiCap
        /// </summary>
        WiCap = 2,

        /// <summary>
        /// WiTemp
        /// </summary>
        WiTemp = 3,

        /// <summary>
        /// ACCS
        /// </summary>
        ACCS = 4,

        /// <summary>
        /// HMAPS
        /// </summary>
        HMAPS = 5,

        /// <summary>
        /// WVSM2
        /// </summary>
        WVSM2 = 6,

        /// <summary>
        /// WiSync
        /// </summary>
        WiSync = 7,

        /// <summary>
        /// WirelessECG
        /// </summary>
        WirelessECG = 8,

        EnvironmentalSensor = 9,

        SmartWatch = 10,

        EROS = 11,

        TVSM = 12,

        WVSMXT = 13,

        WiVent = 14
    }
}
