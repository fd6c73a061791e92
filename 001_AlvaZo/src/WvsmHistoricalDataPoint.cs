/*
 * Holds one historical record of readings, each with its own uint validity field, identified by a
 * dsn value. One constructor builds a placeholder with only dsn and isInvalid set, leaving every
 * other field at zero; the other fills in the readings and their validity fields and clears
 * isInvalid.
 */
namespace AlvaZo
{
    class WvsmHistoricalDataPoint
    {
        internal uint spo2;
        internal uint pr;
        internal uint bpSys;
        internal uint bpDia;
        internal uint manualResp;
        internal uint gcsE;
        internal uint gcsV;
        internal uint gcsM;
        internal uint resp;
        internal uint dsn;

        /// <summary>
        /// The validity fields are stored as the uint values passed in, not as bool, and nothing in
        /// this class reads or checks them.
        /// </summary>
        internal uint spo2Valid;
        internal uint prValid;
        internal uint bpValid;
        internal uint manualRespValid;
        internal uint tempValid;
        internal uint gcsValid;
        internal uint etco2Valid;
        internal uint fico2Valid;
        internal uint fio2Valid;
        internal uint respValid;
        internal float temp;
        internal float etco2;
        internal float fico2;

        /// <summary>
        /// Set by the constructors: false for a filled-in record, or the caller's value for a
        /// placeholder.
        /// </summary>
        internal bool isInvalid;

        // For creating invalid data points.
        internal WvsmHistoricalDataPoint(uint dsnIn, bool isInvalidIn)
        {
            // If false is passed here, isInvalid is false even though every reading is still zero.
            dsn = dsnIn;
            isInvalid = isInvalidIn;
        }

        internal WvsmHistoricalDataPoint(uint dsnIn, uint spo2In, uint prIn, uint bpSysIn, uint bpDiaIn,
                                         uint manualRespIn, float tempIn, uint gcsEIn, uint gcsVIn, uint gcsMIn,
                                         float etco2In, float fico2In, uint respIn,
                                         uint spo2ValidIn, uint prValidIn, uint bpValidIn, uint manualRespValidIn,
                                         uint tempValidIn, uint gcsValidIn, uint etco2ValidIn, uint fico2ValidIn,  uint respValidIn)
        {
            dsn = dsnIn;
            spo2 = spo2In;
            pr = prIn;
            bpSys = bpSysIn;
            bpDia = bpDiaIn;
            manualResp = manualRespIn;
            temp = tempIn;
            gcsE = gcsEIn;
            gcsV = gcsVIn;
            gcsM = gcsMIn;
            resp = respIn;

            etco2 = etco2In;
            fico2 = fico2In;

            spo2Valid = spo2ValidIn;
            prValid = prValidIn;
            bpValid = bpValidIn;
            manualRespValid = manualRespValidIn;
            tempValid = tempValidIn;
            gcsValid = gcsValidIn;
            etco2Valid = etco2ValidIn;
            fico2Valid = fico2ValidIn;
            respValid = respValidIn;

            // A filled-in record always has isInvalid false, whatever validity values were passed
            // in.
            isInvalid = false;
        }
    }
}
