using System;
using System.Collections.Generic;
using System.Linq;
using PrideTia.Framing;

namespace AlvaZo
{    
    /// <summary>
    /// Handles the processing of the TCP server
    /// </summary>
    static class CellularTcpServerProcessing
    {
        #region Data Members

        //Response data to send to client
        internal const int ZEUS_DATA = 0x0000;
        internal const int GPS_DATA = ZEUS_DATA;

        const byte REMOTE_MODULE_TYPE_CELLULAR = 0x00;

        #endregion

        #region Public Methods        
        
        /// <summary>
        /// Processes the received data.
        /// This is the bread-and-butter of the TCP server.
        /// </summary>
        /// <param name="receivedData">Data received from the client</param>
        /// <param name="receivedDataLength">Length of the data</param>
        /// <param name="tcpServerConnectionIn">Tcp client connection</param>
        /// <param name="ivIn">IV of the received data</param>
        /// <param name="hmacIn">HMAC of the received data</param>
        /// <returns>True if processed correctly, otherwise false</returns>
        internal static bool ProcessTCPData(TCPServerConnection tcpServerConnectionIn,
            Byte[] receivedData, int receivedDataLength, Byte[] ivIn, Byte[] hmacIn)
        {
            bool hmacValid = false;            

            try
            {
                //Check the hmac                
                hmacValid = Encryption.ValidateHmac(ivIn, receivedData, receivedDataLength, hmacIn, CellularSettings.settings.hmacBytes);
            }
            catch
            {
                return false;
            }

            if (hmacValid)
            {
                byte[] plainText;

                try
                {
                    //Decrypt the data
                    plainText = Encryption.AESDecrypt(receivedData, receivedDataLength, CellularSettings.settings.encryptionKeyInbound, ivIn, false);
                }
                catch
                {
                    return false;
                }

                //Validate the CRC
                if (CRC32.ValidateCRC32(plainText, 0, plainText.Length))
                {
                    int currentByte = plainText[0];

                    if (!tcpServerConnectionIn.isAuthenticated)
                    {
                        //Try to authenticate the client
                        if (currentByte >= 8 && currentByte <= 16)
                        {
                            byte[] inPassphrase = new byte[currentByte];
                            Array.Copy(plainText, 1, inPassphrase, 0, currentByte);

                            lock (CellularSettings.settings.authenticationPasswordListLock)
                            {
                                //Login the user
                                foreach (string pw in CellularSettings.settings.authenticationPasswordList)
                                {
                                    byte[] truePassphrase = Encryption.PassphraseToByteArray(pw, 8);

                                    if (truePassphrase.SequenceEqual(inPassphrase))
                                    {
                                        tcpServerConnectionIn.isAuthenticated = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (tcpServerConnectionIn.isAuthenticated)
                    {
                        //If authenticated, get and save the GUID
                        tcpServerConnectionIn.guid = new byte[16];
                        Array.Copy(plainText, 1 + currentByte, tcpServerConnectionIn.guid, 0, 16);

                        //Get the 16-bit length
                        UInt16 lengthOfPayload = plainText[17 + currentByte];
                        lengthOfPayload <<= 8;
                        lengthOfPayload |= plainText[18 + currentByte];

                        if (lengthOfPayload == 0)
                        {
                            //Get the length of the payload here
                            int payloadLength = receivedDataLength - (currentByte + 23);

                            byte[] payload = new byte[payloadLength];
                            Array.Copy(plainText, 18 + 1 + currentByte, payload, 0, payloadLength);

                            //Broadcast the received data
                            byte[] broadcastData = new byte[payloadLength + 3];
                            broadcastData[0] = 0x06;
                            broadcastData[1] = 0x03;
                            broadcastData[2] = 0x00;
                            Array.Copy(payload, 0, broadcastData, 2, payload.Length);

                            TCPServerProcessing.CreateAndSendBroadcastMessage(tcpServerConnectionIn, ZEUS_DATA, broadcastData, false);
                        }

                        //Send the config start
                        byte[] response = new byte[10];

                        response[0] = 0x25;

                        CreateAndSendResponseMessage(1, tcpServerConnectionIn, response);

                        //Get data from queue
                        List<CellularQueueItem> temporaryQueueList = new List<CellularQueueItem>();

                        lock (CellularTcpServer.INSTANCE.queueListLock)
                        {
                            foreach (CellularQueueItem queueItem in CellularTcpServer.INSTANCE.queueList)
                            {
                                //If the item is destined for this guid, send it
                                if (queueItem.guid.SequenceEqual(tcpServerConnectionIn.guid))
                                {
                                    CreateAndSendResponseMessage(queueItem.dataType, tcpServerConnectionIn, queueItem.data);
                                    temporaryQueueList.Add(queueItem);
                                }
                            }

                            foreach (CellularQueueItem queueItem in temporaryQueueList)
                            {
                                CellularTcpServer.INSTANCE.queueList.Remove(queueItem);
                            }
                        }
                    }
                }
            }

            return hmacValid;
        }

        /// <summary>
        /// Takes in the specified dataType, encrypts and computes the hash on the data, then
        /// adds it to the outgoing send queue
        /// </summary>
        /// <param name="dataType">The prefix of the data type</param>
        /// <param name="tcpServerConnectionIn">TCP client</param>
        /// <param name="bufferIn">Data to send to client</param>
        /// <returns>None</returns>
        internal static void CreateAndSendResponseMessage(int dataType, 
            TCPServerConnection tcpServerConnectionIn, byte[] bufferIn)
        {
            try
            {
                //Create the iv, cyphertext, and hmac
                int dataLength = bufferIn.Length + 2;
                byte[] data = new byte[dataLength + 4];

                //Add the special datatype
                data[0] = (byte)((dataType >> 8) & 0xFF);
                data[1] = (byte)(dataType & 0xFF);

                //Copy the data into a longer array so that the data can be encrypted                
                Array.Copy(bufferIn, 0, data, 2, bufferIn.Length);

                //Add in data CRC                
                UInt32 crc32 = 0;
                CRC32.CalculateCRC32(data, 0, dataLength, ref crc32);

                data[dataLength] = (byte)((crc32 >> 24) & 0xFF);
                data[1 + dataLength] = (byte)((crc32 >> 16) & 0xFF);
                data[2 + dataLength] = (byte)((crc32 >> 8) & 0xFF);
                data[3 + dataLength] = (byte)(crc32 & 0xFF);

                //Create the answer
                byte[] iv = Encryption.GenerateIv(); //Generate random IV                

                byte[] cipherText = Encryption.AESEncrypt(data, dataLength + 4, CellularSettings.settings.encryptionKeyOutbound, iv, false);

                int cipherTextLength = cipherText.Length;

                //Create the header, iv, and hmac as part of a 56-byte chunk

                //Create header containing the length of only the cipher text
                byte[] header = new byte[56];
                header[0] = 0xAA;
                header[1] = 0x55;
                header[2] = (byte)(cipherTextLength >> 8);
                header[3] = (byte)(cipherTextLength & 0xFF);

                Array.Copy(iv, 0, header, 4, 16);

                byte[] hmac = Encryption.CalculateHmac(iv, cipherText, CellularSettings.settings.hmacBytes);
                Array.Copy(hmac, 0, header, 20, 32);

                //Add in header CRC                                
                CRC32.CalculateCRC32(header, 0, 52, ref crc32);

                header[52] = (byte)((crc32 >> 24) & 0xFF);
                header[53] = (byte)((crc32 >> 16) & 0xFF);
                header[54] = (byte)((crc32 >> 8) & 0xFF);
                header[55] = (byte)(crc32 & 0xFF);

                //Create the entire packet with 56-byte chunk and cipher text
                byte[] entirePacket = new byte[56 + cipherTextLength];

                Array.Copy(header, 0, entirePacket, 0, 56);
                Array.Copy(cipherText, 0, entirePacket, 56, cipherTextLength);

                lock (tcpServerConnectionIn.sendListLock)
                {
                    //Add the data to the send queue
                    tcpServerConnectionIn.sendList.Add(entirePacket);
                }

                //Tell the thread to wake up
                tcpServerConnectionIn.writeEventWaitHandle.Set();                
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to create and send response message for data type " + dataType);
            }
        }

        #endregion
    }
}
