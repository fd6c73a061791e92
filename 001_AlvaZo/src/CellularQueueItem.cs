using System;

namespace AlvaZo
{    
    /// <summary>
    /// The item to be queued in the server and sent to the client
    /// </summary>
    class CellularQueueItem
    {                
        #region Data Members

        internal byte[] guid;
        internal byte[] data;

        internal Byte dataType;

        #endregion

        #region Public Methods

        /// <summary>
        /// Instantiate data member
        /// </summary>
        /// <param name="none"></param>
        /// <returns>None</returns>
        internal CellularQueueItem(byte[] guidIn, byte dataTypeIn, byte[] dataIn)
        {
            dataType = dataTypeIn;

            guid = new byte[guidIn.Length];
            Array.Copy(guidIn, guid, guidIn.Length);

            data = new byte[dataIn.Length];
            Array.Copy(dataIn, data, dataIn.Length);
        }

        #endregion
    }
}
