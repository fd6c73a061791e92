/*
 * Queues data a client sends for the cellular server. Byte 2 picks the sub-type, and only 0x00 is
 * handled. That packet holds a response code at offset 3, a big-endian 16-bit payload length at
 * offsets 4 and 5, a 16-byte id at offsets 6 to 21, and the payload from offset 22; these become
 * one CellularQueueItem. Nothing is sent back to the client, other sub-types are ignored, and
 * exceptions are only logged.
 */
using System;

namespace AlvaZo
{
    internal class TCPServerProcessCellular
    {
        private const byte SEND_DATA_TO_REMOTE = 0x00;

        internal static void ProcessCellularMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            byte subMessageType = receivedData[2];

            switch (subMessageType)
            {
                case SEND_DATA_TO_REMOTE:
                    ProcessSendDataToRemoteMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
            }
        }
        private static void ProcessSendDataToRemoteMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (18 <= receivedDataLength)
                {
                    byte responseCode = receivedData[3];
                    // Bytes 0x01 and 0x2C give a payload length of 300.
                    int messageLength = receivedData[4]; messageLength <<= 8; messageLength |= receivedData[5];
                    byte[] uniqueId = new byte[16];
                    Array.Copy(receivedData, 6, uniqueId, 0, 16);
                    byte[] messageData = new byte[messageLength];
                    Array.Copy(receivedData, 22, messageData, 0, messageLength);

                    CellularQueueItem cellularQueueItem = new CellularQueueItem(uniqueId, responseCode, messageData);

                    // push this message onto the queue
                    CellularTcpServer.INSTANCE.AddItemToQueue(cellularQueueItem);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessSendDataToRemoteMessage fail");
            }
        }
    }
}
