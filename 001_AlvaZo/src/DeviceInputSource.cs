using System.Net;

namespace AlvaZo
{
    /// <summary>
    ///     Where a device's data came from, and so where its commands go.
    ///     inputType: 0 = none (no data from the device itself, e.g. read from a file), 1 = network (UDP),
    ///     2 = FTDI USB (WVSM), 4 = serial port (WiCap), 5 = relayed by the Manager.
    /// </summary>
    internal class DeviceInputSource
    {
        internal int inputType;
        internal bool isLocal { get { return inputType != 5; } }
        internal IPEndPoint ipEndPoint;
        internal string ftdiSerialNumber;

        internal DeviceInputSource()
        {
        }

        internal DeviceInputSource(IPEndPoint ipEndPointIn) : this(1, null)
        {
            ipEndPoint = ipEndPointIn;
        }

        internal DeviceInputSource(string ftdiSerialNumberIn) : this(2, ftdiSerialNumberIn)
        {
        }

        internal DeviceInputSource(int inputTypeIn, string serialNumberIn)
        {
            inputType = inputTypeIn;
            ftdiSerialNumber = serialNumberIn;
        }
    }
}
