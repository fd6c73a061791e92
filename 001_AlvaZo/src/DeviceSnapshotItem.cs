using System;

namespace AlvaZo
{
    internal class DeviceSnapshotItem
    {
        /// <summary>
        /// This is the data sample number.
        /// </summary>
        internal UInt32 dsn;

        /// <summary>
        /// This is the data type.
        /// </summary>
        internal UInt32 type;

        /// <summary>
        /// Without arguments, type starts at 255 rather than 0, and dsn starts at 0.
        /// </summary>
        internal DeviceSnapshotItem()
        {
            this.dsn = 0;
            this.type = 255;
        }
        internal DeviceSnapshotItem(UInt32 dsnIn, UInt32 typeIn)
        {
            this.dsn = dsnIn;
            this.type = typeIn;
        }
    }
}
