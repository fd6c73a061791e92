/*
 * Checks a client's HMAC against its organization and, on a match, marks the connection
 * authenticated and stores its role. The reply has type 0x04 and is one byte: 0x01 if accepted,
 * 0x00 otherwise. An exception is only logged, and no reply is sent.
 */
using System;

namespace AlvaZo
{
    internal static class TCPServerProcessAuthentication
    {
        internal static void ProcessAuthenticationMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                byte authenticated = 0x00;
                // The HMAC starts at offset 2 and is the packet length minus six bytes, so a
                // 22-byte packet gives 16 bytes. Sizes outside 8 to 16 are refused without being
                // checked.
                int hmacByteLength = receivedDataLength - 6;

                if (hmacByteLength >= 8 && hmacByteLength <= 16)
                {
                    // allocate the new buffer
                    byte[] inboundHmacBytes = new byte[hmacByteLength];

                    // copy the data over
                    Array.Copy(receivedData, 2, inboundHmacBytes, 0, hmacByteLength);

                    // test authentication here
                    if (TCPServerOrganization.INSTANCE.AuthenticateUser(tcpServerConnectionIn.organizationId, inboundHmacBytes, out tcpServerConnectionIn.role))
                    {
                        tcpServerConnectionIn.isAuthenticated = true;
                        authenticated = 0x01;
                    }
                }

                byte[] data = new byte[1] { authenticated };

                // send a response
                TCPServerProcessing.CreateAndSendResponseMessage(0x04, tcpServerConnectionIn, data);
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessAuthenticationMessage fail");
            }
        }
    }
}
