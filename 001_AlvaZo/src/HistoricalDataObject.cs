using System;

namespace AlvaZo
{
    /// <summary>
    ///     One record of a device's data (of type HistoricalDataType) waiting to be uploaded to, or saved from, the Manager.
    /// </summary>
    internal class HistoricalDataObject
    {
        internal byte[] historicalData;
        internal uint dsn;
        internal int dataType;

        internal HistoricalDataObject(byte[] historicalDataIn, uint dsnIn, int dataTypeIn)
        {
            // A copy: Device.UpdateHistoricalDataBuffer reads each record into the same buffer.
            historicalData = new byte[historicalDataIn.Length];
            Array.Copy(historicalDataIn, historicalData, historicalDataIn.Length);
            dsn = dsnIn;
            dataType = dataTypeIn;
        }
    }
}
