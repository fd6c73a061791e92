using System.Windows.Forms;

namespace AlvaZo
{
    static class TCPClientProcessAuthentication
    {
        static internal void CreateAndSendAuthenticationMessage() {

            try {
                TCPClientProcessing.CreateAndSendMessage(4, TCPClientSettings.settings.tcpAuthenticationKey);
            } catch {
                Log.WriteErrorLogEntry("CreateAndSendAuthenticationMessage fail");
            }
            
        }

        static internal void ProcessAuthenticationMessage(byte[] receivedData,int receivedDataLength) {
            try {
                if (receivedDataLength >= 3) {
                    if (receivedData[2] == 0x01) {
                        TCPClient.INSTANCE.isAuthenticated = true;
                    }
                }
            } catch {
                Log.WriteErrorLogEntry("ProcessAuthenticationMessage fail");
            }
        }
    }
}
