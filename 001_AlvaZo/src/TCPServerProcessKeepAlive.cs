/*
 * Answers each keep-alive message with the fixed payload 01 02 03 04 as response type 0x06,
 * ignoring what was received. A failure while sending is only logged.
 */
namespace AlvaZo
{
    internal static class TCPServerProcessKeepAlive
    {
        internal static void ProcessKeepAliveMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                byte[] data = new byte[] { 0x01, 0x02, 0x03, 0x04 };

                // send a response
                TCPServerProcessing.CreateAndSendResponseMessage(0x06, tcpServerConnectionIn, data);
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessKeepAliveMessage fail");
            }
        }
    }
}
