using System.Windows.Forms;

namespace AlvaZo
{
    static class TCPClientProcessKeepAlive
    {
        static internal void CreateAndSendKeepAliveMessage() {

            try {
                byte[] data = new byte[4];

                data[0] = 0x01;
                data[1] = 0x02;
                data[2] = 0x03;
                data[3] = 0x04;

                TCPClientProcessing.CreateAndSendMessage(6, data);
            } catch {
                Log.WriteErrorLogEntry("CreateAndSendKeepAliveMessage fail");
            }
        }

        static internal void ProcessKeepAliveMessage(byte[] receivedData, int receivedDataLength) {

        }
    }
}
