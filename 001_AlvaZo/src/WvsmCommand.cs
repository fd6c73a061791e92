/*
 * Builds a device command from a byte payload plus its type and its serial, common and remote
 * flags, starting timer and retries at zero.
 */
using System;

namespace AlvaZo
{
    /// <summary>
    ///     Device Command.
    /// </summary>
    internal class WvsmCommand : DeviceCommand
    {
        internal WvsmCommand(byte[] dataBuffer, int commandTypeIn, bool isSerialIn, bool isCommonIn, bool isRemoteIn)
        {
            // Private copy, so later changes to dataBuffer don't alter commandData.
            commandData = new byte[dataBuffer.Length];
            Array.Copy(dataBuffer, commandData, dataBuffer.Length);
            timer = 0;
            retries = 0;
            commandType = commandTypeIn;
            isSerial = isSerialIn;
            isCommon = isCommonIn;
            isRemote = isRemoteIn;
        }
    }
}
