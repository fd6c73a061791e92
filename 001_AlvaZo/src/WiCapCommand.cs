/*
 * Builds a device command from a raw buffer, copying its first 80 bytes into commandData, or its
 * first 85 into serialBuffer for serial commands, with timer and retries reset to zero.
 */
using System;

namespace AlvaZo {
    class WiCapCommand:DeviceCommand {
        internal byte[] serialBuffer;
        internal WiCapCommand(byte[] dataBuffer, int commandTypeIn, bool isSerialIn) {
            commandData = new byte[80];
            serialBuffer = new byte[85];
            if(!isSerialIn)
                Array.Copy(dataBuffer,commandData,80);
            else
                Array.Copy(dataBuffer,serialBuffer,85);

            timer = 0;
            retries = 0;
            commandType = commandTypeIn;
            isSerial = isSerialIn;
        }
    }
}
