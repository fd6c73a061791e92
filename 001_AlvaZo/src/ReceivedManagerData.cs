using PrideTia.Protobufs;

namespace AlvaZo
{
    // A message an Agent sent the Manager, queued for the vitals or patient thread: binary data or a DeviceMessage.
    class ReceivedManagerData
    {
        internal TCPServerConnection tcpServerConnection;
        internal byte[] data;
        internal DeviceMessage message;

        internal ReceivedManagerData(TCPServerConnection tcpServerConnectionIn, byte[] dataIn, DeviceMessage messageIn)
        {
            tcpServerConnection = tcpServerConnectionIn;
            data = dataIn;
            message = messageIn;
        }
    }
}
