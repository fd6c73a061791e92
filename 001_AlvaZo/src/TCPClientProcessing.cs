using System;
using System.Text;
using PrideTia.Protobufs;

namespace AlvaZo
{
    /// <summary>
    /// The Agent's side of the Manager protocol (the format is described in TCPServerProcessing): encrypts the
    /// messages the TCPClient sends and checks, decrypts and hands on those it receives, with the organization's
    /// passwords of TCPClientSettings. The Manager decrypts with the second half of the key the encryption password
    /// makes and encrypts with the first, so the Agent does the reverse.
    /// </summary>
    static class TCPClientProcessing
    {
        // Message types (u16 at the start of a message)
        private const int VITALS_MESSAGE = 0;
        private const int IMAGE_MESSAGE = 1;
        private const int PATIENT_MESSAGE = 2;
        private const int AUTHENTICATION_MESSAGE = 4;
        private const int KEEP_ALIVE_MESSAGE = 6;
        private const int DEVICE_MESSAGE = 11;

        internal static void CreateAndSendMessage(int messageType, byte[] data)
        {
            byte[] outboundKey = new byte[16];
            Array.Copy(Encryption.PassphraseToByteArray(TCPClientSettings.settings.tcpEncryptionPassword, 32), 16, outboundKey, 0, 16);

            TCPClient.INSTANCE.AddPacketToSendList(TCPServerProcessing.CreateMessage(messageType, data, outboundKey,
                Encoding.ASCII.GetBytes(TCPClientSettings.settings.hmacPassword)));
        }

        internal static bool ProcessTCPData(byte[] receivedData, int receivedDataLength, byte[] ivIn, byte[] hmacIn)
        {
            byte[] message = TCPServerProcessing.DecryptMessage(receivedData, receivedDataLength, ivIn, hmacIn,
                Encryption.PassphraseToByteArray(TCPClientSettings.settings.tcpEncryptionPassword, 16),
                Encoding.ASCII.GetBytes(TCPClientSettings.settings.hmacPassword));
            if (message == null)
            {
                return false;
            }

            switch ((message[0] << 8) | message[1])
            {
                case VITALS_MESSAGE:
                    TCPClientProcessVitals.ProcessVitalsMessage(message, message.Length);
                    break;
                case IMAGE_MESSAGE:
                    TCPClientProcessImage.ProcessImageMessage(message, message.Length);
                    break;
                case PATIENT_MESSAGE:
                    TCPClientProcessPatient.ProcessPatientMessage(message, message.Length);
                    break;
                case AUTHENTICATION_MESSAGE:
                    TCPClientProcessAuthentication.ProcessAuthenticationMessage(message, message.Length);
                    break;
                case KEEP_ALIVE_MESSAGE:
                    TCPClientProcessKeepAlive.ProcessKeepAliveMessage(message, message.Length);
                    break;
                case (int)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE:
                    TCPClientProcessNote.ProcessNoteMessage(message, message.Length);
                    break;
                case DEVICE_MESSAGE:
                    ProcessDeviceMessage(message);
                    break;
            }

            return true;
        }

        // A protobuf DeviceMessage follows the type; it goes to the handler of its resource
        private static void ProcessDeviceMessage(byte[] message)
        {
            byte[] deviceMessageBytes = new byte[message.Length - 4];
            Array.Copy(message, deviceMessageBytes, deviceMessageBytes.Length);
            DeviceMessage deviceMessage = DeviceMessage.FromByteArray(deviceMessageBytes, 2);
            if (deviceMessage == null)
            {
                return;
            }

            switch (deviceMessage.Header.Resource)
            {
                case (long)VALMETRAResources.Vitals:
                    TCPClientProcessVitals.ProcessVitalsProtoMessage(deviceMessage);
                    break;
                case (long)VALMETRAResources.Patient:
                    TCPClientProcessPatient.ProcessPatientProtoMessage(deviceMessage);
                    break;
                case (long)VALMETRAResources.Admin:
                    TCPClientProcessAdmin.ProcessAdminMessage(deviceMessage);
                    break;
            }
        }
    }
}
