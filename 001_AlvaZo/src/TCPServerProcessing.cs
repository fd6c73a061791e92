using System;
using PrideTia.Framing;
using PrideTia.Protobufs;

namespace AlvaZo
{
    /// <summary>
    /// The Manager's side of the Agent protocol: checks, decrypts and hands on what an Agent sends, and encrypts what
    /// goes back. A message is [u16 type][sub-type][fields][CRC32 of what precedes it], AES-128-CBC encrypted with the
    /// last block filled with zeros, behind the 56-byte header TCPServer reads: AA 55, cipher length, IV,
    /// HMAC-SHA256 of IV and cipher, CRC32 of the header. The Agent (TCPClientProcessing) uses the same two helpers.
    /// </summary>
    static class TCPServerProcessing
    {
        #region Message Constants

        internal enum MessageLocation
        {
            MESSAGE_TYPE = 2,
            MESSAGE_DATA = 3
        }

        internal enum NetworkMessageType
        {
            VITALS = 0,
            DEVICE_MESSAGE = 11
        }

        // The other message types an Agent sends
        private const int IMAGE_MESSAGE = 1;
        private const int PATIENT_MESSAGE = 2;
        private const int AUTHENTICATION_MESSAGE = 4;
        private const int CELLULAR_MESSAGE = 5;
        private const int KEEP_ALIVE_MESSAGE = 6;

        private const int HEADER_LENGTH = 56;

        #endregion

        #region Received Messages

        internal static bool ProcessTCPData(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength, byte[] ivIn, byte[] hmacIn)
        {
            byte[] message = null;

            if (tcpServerConnectionIn.hmacBytes == null)
            {
                // A new connection belongs to the organization whose keys its first message was made with
                foreach (TCPServerOrganization.Organization organization in TCPServerOrganization.INSTANCE.GetOrganizations())
                {
                    message = DecryptMessage(receivedData, receivedDataLength, ivIn, hmacIn, organization.tcpEncryptionKeyInbound, organization.hmacBytes);
                    if (message != null)
                    {
                        tcpServerConnectionIn.organizationId = organization.id;
                        tcpServerConnectionIn.tcpEncryptionKeyInbound = organization.tcpEncryptionKeyInbound;
                        tcpServerConnectionIn.tcpEncryptionKeyOutbound = organization.tcpEncryptionKeyOutbound;
                        tcpServerConnectionIn.hmacBytes = organization.hmacBytes;
                        break;
                    }
                }
            }
            else
            {
                message = DecryptMessage(receivedData, receivedDataLength, ivIn, hmacIn, tcpServerConnectionIn.tcpEncryptionKeyInbound, tcpServerConnectionIn.hmacBytes);
            }

            if (message == null)
            {
                return false;
            }

            int messageType = (message[0] << 8) | message[1];

            // As on the cellular server, only an authenticated connection is served
            if (!tcpServerConnectionIn.isAuthenticated && messageType != AUTHENTICATION_MESSAGE)
            {
                return true;
            }

            switch (messageType)
            {
                case (int)NetworkMessageType.VITALS:
                    TCPServerProcessVitals.INSTANCE.AddReceivedData(new ReceivedManagerData(tcpServerConnectionIn, message, null));
                    TCPServerProcessVitals.INSTANCE.SignalProcessDataThread();
                    break;
                case IMAGE_MESSAGE:
                    TCPServerProcessImage.ProcessImageMessage(tcpServerConnectionIn, message, message.Length);
                    break;
                case PATIENT_MESSAGE:
                    TCPServerProcessPatient.INSTANCE.AddReceivedData(new ReceivedManagerData(tcpServerConnectionIn, message, null));
                    TCPServerProcessPatient.INSTANCE.SignalProcessDataThread();
                    break;
                case AUTHENTICATION_MESSAGE:
                    TCPServerProcessAuthentication.ProcessAuthenticationMessage(tcpServerConnectionIn, message, message.Length);
                    break;
                case CELLULAR_MESSAGE:
                    TCPServerProcessCellular.ProcessCellularMessage(tcpServerConnectionIn, message, message.Length);
                    break;
                case KEEP_ALIVE_MESSAGE:
                    TCPServerProcessKeepAlive.ProcessKeepAliveMessage(tcpServerConnectionIn, message, message.Length);
                    break;
                case (int)TCPMessageFlag.GENERIC_NOTE_MESSAGE_RESPONSE:
                    TCPServerProcessNote.ProcessNoteMessage(tcpServerConnectionIn, message, message.Length);
                    break;
                case (int)NetworkMessageType.DEVICE_MESSAGE:
                    ProcessDeviceMessage(tcpServerConnectionIn, message);
                    break;
            }

            return true;
        }

        // A protobuf DeviceMessage follows the type; it goes to the handler of its resource
        private static void ProcessDeviceMessage(TCPServerConnection tcpServerConnectionIn, byte[] message)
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
                    TCPServerProcessVitals.INSTANCE.AddReceivedData(new ReceivedManagerData(tcpServerConnectionIn, null, deviceMessage));
                    TCPServerProcessVitals.INSTANCE.SignalProcessDataThread();
                    break;
                case (long)VALMETRAResources.Patient:
                    TCPServerProcessPatient.INSTANCE.AddReceivedData(new ReceivedManagerData(tcpServerConnectionIn, null, deviceMessage));
                    TCPServerProcessPatient.INSTANCE.SignalProcessDataThread();
                    break;
                case (long)VALMETRAResources.Admin:
                    TCPServerProcessAdmin.ProcessAdminData(tcpServerConnectionIn, deviceMessage);
                    break;
            }
        }

        /// <summary>
        /// Checks the HMAC, decrypts, and returns the message up to and with its CRC; null when any check fails.
        /// </summary>
        internal static byte[] DecryptMessage(byte[] cipherText, int cipherTextLength, byte[] iv, byte[] hmac, byte[] key, byte[] hmacKey)
        {
            try
            {
                if (!Encryption.ValidateHmac(iv, cipherText, cipherTextLength, hmac, hmacKey))
                {
                    return null;
                }

                byte[] plainText = Encryption.AESDecrypt(cipherText, cipherTextLength, key, iv, false);

                // The zeros that fill the last block follow the CRC: the message ends where its CRC matches
                for (int messageLength = plainText.Length; messageLength > plainText.Length - 16 && messageLength >= 6; messageLength--)
                {
                    if (CRC32.ValidateCRC32(plainText, 0, messageLength))
                    {
                        byte[] message = new byte[messageLength];
                        Array.Copy(plainText, message, messageLength);
                        return message;
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        #endregion

        #region Sent Messages

        internal static void CreateAndSendResponseMessage(int dataType, TCPServerConnection tcpServerConnectionIn, byte[] bufferIn)
        {
            try
            {
                byte[] packet = CreateMessage(dataType, bufferIn, tcpServerConnectionIn.tcpEncryptionKeyOutbound, tcpServerConnectionIn.hmacBytes);

                lock (tcpServerConnectionIn.sendListLock)
                {
                    tcpServerConnectionIn.sendList.Add(packet);
                }
                tcpServerConnectionIn.writeEventWaitHandle.Set();
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to create and send response message for data type " + dataType);
            }
        }

        /// <summary>
        /// Sends a message to the connections of the sender's organization: all of them, or only those that asked
        /// for broadcasts. They share the organization's keys, so one packet serves them all.
        /// </summary>
        internal static void CreateAndSendBroadcastMessage(TCPServerConnection tcpServerConnectionIn, int dataType, byte[] bufferIn, bool toAllConnections)
        {
            try
            {
                byte[] packet = CreateMessage(dataType, bufferIn, tcpServerConnectionIn.tcpEncryptionKeyOutbound, tcpServerConnectionIn.hmacBytes);

                if (toAllConnections)
                {
                    TCPServer.INSTANCE.UpdateClientsBroadcast(tcpServerConnectionIn, packet);
                }
                else
                {
                    TCPServer.INSTANCE.BroadcastData(tcpServerConnectionIn, packet);
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to create and send broadcast message for data type " + dataType);
            }
        }

        /// <summary>
        /// Builds the packet of a message: its type, the data and their CRC, encrypted, behind the 56-byte header.
        /// </summary>
        internal static byte[] CreateMessage(int dataType, byte[] bufferIn, byte[] key, byte[] hmacKey)
        {
            int dataLength = bufferIn.Length + 2;
            byte[] data = new byte[dataLength + 4];

            data[0] = (byte)((dataType >> 8) & 0xFF);
            data[1] = (byte)(dataType & 0xFF);
            Array.Copy(bufferIn, 0, data, 2, bufferIn.Length);

            uint crc32 = 0;
            CRC32.CalculateCRC32(data, 0, dataLength, ref crc32);
            data[dataLength] = (byte)((crc32 >> 24) & 0xFF);
            data[1 + dataLength] = (byte)((crc32 >> 16) & 0xFF);
            data[2 + dataLength] = (byte)((crc32 >> 8) & 0xFF);
            data[3 + dataLength] = (byte)(crc32 & 0xFF);

            byte[] iv = Encryption.GenerateIv();
            byte[] cipherText = Encryption.AESEncrypt(data, data.Length, key, iv, false);

            byte[] packet = new byte[HEADER_LENGTH + cipherText.Length];
            packet[0] = 0xAA;
            packet[1] = 0x55;
            packet[2] = (byte)(cipherText.Length >> 8);
            packet[3] = (byte)(cipherText.Length & 0xFF);
            Array.Copy(iv, 0, packet, 4, 16);
            Array.Copy(Encryption.CalculateHmac(iv, cipherText, hmacKey), 0, packet, 20, 32);

            CRC32.CalculateCRC32(packet, 0, 52, ref crc32);
            packet[52] = (byte)((crc32 >> 24) & 0xFF);
            packet[53] = (byte)((crc32 >> 16) & 0xFF);
            packet[54] = (byte)((crc32 >> 8) & 0xFF);
            packet[55] = (byte)(crc32 & 0xFF);

            Array.Copy(cipherText, 0, packet, HEADER_LENGTH, cipherText.Length);
            return packet;
        }

        #endregion
    }
}
