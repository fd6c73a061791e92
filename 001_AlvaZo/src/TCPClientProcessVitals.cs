/*
 * Builds and parses a vitals sub-protocol exchanged with a server through TCPClientProcessing. It
 * uses two encodings: hand-packed binary frames whose first byte is a sub-command code and whose
 * multi-byte numbers are big-endian, and protobuf DeviceMessage payloads told apart by their
 * header SubResource. The CreateAndSend methods pack device state into bytes and pass them to
 * CreateAndSendMessage, with 0 as the first argument for binary frames and DEVICE_COMMAND_UPLOAD
 * for protobuf messages. ProcessVitalsMessage and ProcessVitalsProtoMessage route replies to
 * handlers that check frame length, find the device whose unique instance id matches under
 * deviceListLock, update its tcpClientConnection state and timestamp, and wake the client thread.
 * For historical data, a granted lock moves the status to GET_DSN, a DSN reply moves it to
 * GET_DATA, and an upload reply returns it to IDLE or GET_DATA for another round. File downloads
 * advance one chunk per reply, each reply triggering the next request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PrideTia.Protobufs;

namespace AlvaZo
{
    internal static class TCPClientProcessVitals
    {
        /// <summary>
        /// Sub-command codes shared by both directions: outgoing binary frames carry them at byte
        /// 0, and incoming frames carry them at byte 2, where ProcessVitalsMessage reads them. Code
        /// 10 has no constant. DEVICE_COMMAND_UPLOAD is also the first argument to
        /// CreateAndSendMessage for every protobuf message, and VITALS_REQUEST and
        /// HISTORICAL_VITALS_REQUEST also serve as header SubResource values in the protobuf path.
        /// </summary>
        private const byte LOCK_MESSAGE = 0;
        private const byte UNLOCK_MESSAGE = 1;
        private const byte DSN_MESSAGE = 2;
        private const byte HISTORICAL_VITALS_UPLOAD = 3;
        private const byte LIVE_VITALS_UPLOAD = 4;
        private const byte VITALS_REQUEST = 5;
        private const byte LIVE_VITALS_BROADCAST = 6;
        private const byte ADDITIONAL_FILE_UPLOAD = 7;
        private const byte SET_BROADCAST_MODE = 8;
        private const byte HISTORICAL_VITALS_REQUEST = 9;
        private const byte DEVICE_COMMAND_UPLOAD = 11;
        private const byte DEVICE_COMMAND_BROADCAST = 12;

        /// <summary>
        /// Set to true by ProcessVitalsBroadcastModeMessage once the server reports the same
        /// broadcast mode that was requested; nothing in this class sets it back to false.
        /// </summary>
        internal static bool broadcastModeReceived;

        /// <summary>
        /// Frame layout: [0] LOCK_MESSAGE, [1] the connection's device type, [2] id length, then
        /// the id bytes from index 3. For a 16-byte unique instance id the frame is 19 bytes. The
        /// id length must fit in one byte, since only its low 8 bits are written. The reply is
        /// handled by ProcessVitalsLockMessage.
        /// </summary>
        internal static void CreateAndSendVitalsGetLockMessage(Device deviceIn)
        {
            try
            {
               
                int deviceIdLength = deviceIn.uniqueInstanceId.Length;
                int historicalDataLockRequestLength = deviceIdLength + 3;
                byte[] historicalDataLockRequestData = new byte[historicalDataLockRequestLength];
                historicalDataLockRequestData[0] = LOCK_MESSAGE;
                historicalDataLockRequestData[1] = deviceIn.tcpClientConnection.deviceType;
                historicalDataLockRequestData[2] = (byte)deviceIdLength;
                Array.Copy(deviceIn.uniqueInstanceId, 0, historicalDataLockRequestData, 3, deviceIdLength);
                TCPClientProcessing.CreateAndSendMessage(0, historicalDataLockRequestData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendVitalsGetLockMessage fail"); }
        }

        /// <summary>
        /// Frame layout: [0] UNLOCK_MESSAGE, [1] id length, then the id from index 2, so a 16-byte
        /// id gives an 18-byte frame. Unlike the lock request, there is no device type byte. The
        /// reply is handled by ProcessVitalsUnlockMessage.
        /// </summary>
        internal static void CreateAndSendVitalsReleaseLockMessage(Device deviceIn)
        {
            try
            {
               
                int deviceIdLength = deviceIn.uniqueInstanceId.Length;
                int historicalDataLockRequestLength = deviceIdLength + 2;
                byte[] historicalDataLockRequestData = new byte[historicalDataLockRequestLength];
                historicalDataLockRequestData[0] = UNLOCK_MESSAGE;
                historicalDataLockRequestData[1] = (byte)deviceIdLength;
                Array.Copy(deviceIn.uniqueInstanceId, 0, historicalDataLockRequestData, 2, deviceIdLength);
                TCPClientProcessing.CreateAndSendMessage(0, historicalDataLockRequestData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendVitalsReleaseLockMessage fail"); }
        }

        /// <summary>
        /// Same shape as the release frame but with DSN_MESSAGE at byte 0. The server's answer
        /// arrives in ProcessVitalsDsnMessage, which stores the DSN in lastUploadedDsn and moves
        /// the status to GET_DATA.
        /// </summary>
        internal static void CreateAndSendVitalsGetDsnMessage(Device deviceIn)
        {
            try
            {
                int deviceIdLength = deviceIn.uniqueInstanceId.Length;
                int historicalDataDsnRequestLength = deviceIdLength + 2;
                byte[] historicalDataDsnRequestData = new byte[historicalDataDsnRequestLength];
                historicalDataDsnRequestData[0] = DSN_MESSAGE;
                historicalDataDsnRequestData[1] = (byte)deviceIdLength;
                Array.Copy(deviceIn.uniqueInstanceId, 0, historicalDataDsnRequestData, 2, deviceIdLength);
                TCPClientProcessing.CreateAndSendMessage(0, historicalDataDsnRequestData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendVitalsGetDsnMessage fail"); }
        }

        /// <summary>
        /// Packs the buffered historical bytes into one binary frame. Layout: [0] code 3, [1..4]
        /// lastUploadedDsn, [5..6] packetlength, [7] id length, [8..9] valid data length, then the
        /// id at 10, then the data at 10 + id length. Total size is id length + 10 + valid length;
        /// for example, an 8-byte id with 1024 valid bytes gives 1042 bytes.
        /// </summary>
        internal static void CreateAndSendHistoricalVitalsUploadMessage(Device deviceIn)
        {
            try
            {
                // The lock keeps the buffer and validHistoricalDataLength consistent with each
                // other while they are copied and reset, against other code that takes the same
                // lock.
                lock (deviceIn.tcpClientConnection.dataUploadBufferLock)
                {
                    //Historical data upload
                    int deviceIdLength = deviceIn.uniqueInstanceId.Length;
                    uint historicalDataUploadLength = (uint)(deviceIdLength + 10 + deviceIn.tcpClientConnection.validHistoricalDataLength);
                    byte[] historicalDataUploadData = new byte[historicalDataUploadLength];
                    historicalDataUploadData[0] = HISTORICAL_VITALS_UPLOAD;
                    // Big-endian split: a lastUploadedDsn of 0x0001F4A0 writes 0x00, 0x01, 0xF4,
                    // 0xA0 into bytes 1 to 4. The same shift-and-mask pattern is used for the
                    // 16-bit fields below.
                    historicalDataUploadData[1] = (byte)(deviceIn.tcpClientConnection.lastUploadedDsn >> 24 & 0xFF);
                    historicalDataUploadData[2] = (byte)(deviceIn.tcpClientConnection.lastUploadedDsn >> 16 & 0xFF);
                    historicalDataUploadData[3] = (byte)(deviceIn.tcpClientConnection.lastUploadedDsn >> 8 & 0xFF);
                    historicalDataUploadData[4] = (byte)(deviceIn.tcpClientConnection.lastUploadedDsn & 0xFF);
                    historicalDataUploadData[5] = (byte)(deviceIn.tcpClientConnection.packetlength >> 8 & 0xFF);
                    historicalDataUploadData[6] = (byte)(deviceIn.tcpClientConnection.packetlength & 0xFF);
                    historicalDataUploadData[7] = (byte)deviceIdLength;
                    historicalDataUploadData[8] = (byte)(deviceIn.tcpClientConnection.validHistoricalDataLength >> 8 & 0xFF);
                    historicalDataUploadData[9] = (byte)(deviceIn.tcpClientConnection.validHistoricalDataLength & 0xFF);
                    Array.Copy(deviceIn.uniqueInstanceId, 0, historicalDataUploadData, 10, deviceIn.uniqueInstanceId.Length);
                    Array.Copy(deviceIn.tcpClientConnection.historicalDataBuffer, 0, historicalDataUploadData, 10 + deviceIdLength, deviceIn.tcpClientConnection.validHistoricalDataLength);
                    // Zeroing the valid length after the copy marks the buffer empty, so the next
                    // fill starts again at index 0.
                    deviceIn.tcpClientConnection.validHistoricalDataLength = 0;
                    TCPClientProcessing.CreateAndSendMessage(0, historicalDataUploadData);
                }
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendHistoricalVitalsUploadMessage fail"); }
        }

        /// <summary>
        /// Sends up to 10 queued HistoricalDataObjects of one kind as a protobuf
        /// HistoricalDataUpload. dataType selects the list: 1 status, 2 waveform, 3 other. Any
        /// other value returns before anything is built or sent. Each sent object is removed from
        /// the front of its list, so repeated calls drain the queue 10 at a time. The reply is
        /// handled by ProcessHistoricalVitalsCombinedMessage through SubResource 13.
        /// </summary>
        internal static void CreateAndSendHistoricalVitalsCombinedMessage(Device deviceIn, int dataType)
        {
            try
            {
                lock (deviceIn.tcpClientConnection.dataUploadBufferLock)
                {
                    //Historical data upload
                    int count;
                    switch (dataType)
                    {
                        case 1:
                        count = deviceIn.tcpClientConnection.historicalStatusObjects.Count;
                            break;
                        case 2:
                        count = deviceIn.tcpClientConnection.historicalWaveformObjects.Count;
                        break;
                        case 3:
                        count = deviceIn.tcpClientConnection.historicalOtherObjects.Count;
                        break;
                        default:
                            return;
                    }
                    // Caps one message at 10 objects. With 25 queued status objects, the first
                    // call sends indices 0 to 9 and leaves 15; the second call sends 10 more; the
                    // third sends the last 5.
                    if(count > 10)
                    {
                        count = 10;
                    }
                    List<HistoricalDataChunk> toBeSent = new List<HistoricalDataChunk>();
                    List<HistoricalDataObject> sent = new List<HistoricalDataObject>();
                    HistoricalDataObject obj;
                    int i = 0;
                    for (; i < count; i++)
                    {
                        switch (dataType)
                        {
                            case 1:
                                obj = deviceIn.tcpClientConnection.historicalStatusObjects[i];
                                break;
                            case 2:
                                obj = deviceIn.tcpClientConnection.historicalWaveformObjects[i];
                                break;
                            case 3:
                                obj = deviceIn.tcpClientConnection.historicalOtherObjects[i];
                                break;
                            default:
                                return;
                        }
                        // ByteString.CopyFrom copies the object's bytes into the chunk, so the
                        // chunk keeps its content after the object is removed from the list below.
                        HistoricalDataChunk chunk = new HistoricalDataChunk()
                        {
                            Dsn = obj.dsn,
                            HistoricalData = Google.Protobuf.ByteString.CopyFrom(obj.historicalData)
                        };
                        toBeSent.Add(chunk);
                        sent.Add(obj);
                       
                    }

                    // Shuffle lists downward
                    switch (dataType)
                    {
                        case 1:
                            // After the loop, i equals count, so exactly the objects just packed
                            // are removed from the head of the list and the rest shift down to
                            // index 0.
                            deviceIn.tcpClientConnection.historicalStatusObjects.RemoveRange(0,i);
                            break;
                        case 2:
                            deviceIn.tcpClientConnection.historicalWaveformObjects.RemoveRange(0, i);
                            break;
                        case 3:
                            deviceIn.tcpClientConnection.historicalOtherObjects.RemoveRange(0, i);
                            break;
                        default:
                            return;
                    }
                    // TotalSent records how many chunks follow, which is at most 10. DataLength
                    // comes from the device for this dataType, and the reply path uses that value
                    // as the per-DSN record size when it saves the data.
                    HistoricalDataUpload upload = new HistoricalDataUpload
                    {
                        UniqueInstanceId = Google.Protobuf.ByteString.CopyFrom(deviceIn.uniqueInstanceId),
                        DataType = dataType,
                        TotalSent = count,
                        DataLength = deviceIn.GetDataLength(dataType),
                    };
                    upload.DataChunks.AddRange(toBeSent.ToArray());
                    // SubResource 13 is the value ProcessVitalsProtoMessage routes to
                    // ProcessHistoricalVitalsCombinedMessage, so the server's answer to this
                    // upload comes back to that handler.
                    Header header = Helper.CreateCommandHeader(true, 1, 13, deviceIn.runIdString, Helper.GetUnixTime());
                    DeviceMessage uploadMessage = new DeviceMessage(header, upload);
                    byte[] historicalDataUploadData = uploadMessage.ToByteArray();

                    TCPClientProcessing.CreateAndSendMessage(DEVICE_COMMAND_UPLOAD, historicalDataUploadData);
                }
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendHistoricalVitalsCombinedMessage fail"); }
        }


        /// <summary>
        /// Sends the buffered live data as one binary frame and then resets all live buffering
        /// state under dataUploadBufferLock, so data that arrives afterwards starts a fresh buffer.
        /// </summary>
        internal static void CreateAndSendLiveVitalsUploadMessage(Device deviceIn)
        {
            try
            {
                lock (deviceIn.tcpClientConnection.dataUploadBufferLock)
                {
                    // UpdateLiveDataCount runs only for devices that are neither WvsmDevice nor
                    // WiCapDevice, before validLiveDataLength is read for the frame size.
                    if ((!(deviceIn is WvsmDevice)) && (!(deviceIn is WiCapDevice)))
                    {
                        deviceIn.tcpClientConnection.UpdateLiveDataCount();
                    }

                    //Live data upload
                    uint liveDataUploadLength = (uint)(4 + deviceIn.tcpClientConnection.validLiveDataLength);
                    // Layout: [0] LIVE_VITALS_UPLOAD, [1] device type, [2..3] length big-endian,
                    // data from index 4. For 300 buffered bytes the frame is 304 bytes, with bytes
                    // 2 and 3 set to 0x01 and 0x2C.
                    byte[] liveDataUploadData = new byte[liveDataUploadLength];
                    liveDataUploadData[0] = LIVE_VITALS_UPLOAD;
                    liveDataUploadData[1] = deviceIn.deviceType;
                    liveDataUploadData[2] = (byte)(deviceIn.tcpClientConnection.validLiveDataLength >> 8 & 0xFF);
                    liveDataUploadData[3] = (byte)(deviceIn.tcpClientConnection.validLiveDataLength & 0xFF);
                    Array.Copy(deviceIn.tcpClientConnection.liveDataBuffer, 0, liveDataUploadData, 4, (int)deviceIn.tcpClientConnection.validLiveDataLength);
                    // The length, packet counter and live object list are cleared together with a
                    // new 7680-byte buffer, so the counters and the buffer all start from empty
                    // for the next batch.
                    deviceIn.tcpClientConnection.validLiveDataLength = 0;
                    deviceIn.tcpClientConnection.livePacketCounter = 0;
                    deviceIn.tcpClientConnection.liveDataObjects.Clear();
                    deviceIn.tcpClientConnection.liveDataBuffer = new byte[7680];
                    TCPClientProcessing.CreateAndSendMessage(0, liveDataUploadData);
                }
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendLiveVitalsUploadMessage fail"); }
        }

        /// <summary>
        /// Asks the server for stored trend data. Layout: [0] VITALS_REQUEST, [1] id length, [2..5]
        /// dsnRequestedFromServer big-endian, [6] countRequested, [7..8] packetlength, id from
        /// index 9. The total is id length + 9. The reply arrives in ProcessVitalsRequestMessage.
        /// </summary>
        internal static void CreateAndSendVitalsRequestMessage(Device deviceIn)
        {
            try
            {
                int deviceIdLength = deviceIn.uniqueInstanceId.Length;
                uint trendDataRequestLength = (uint)(deviceIdLength + 9);
                byte[] trendDataRequestData = new byte[trendDataRequestLength];
                trendDataRequestData[0] = VITALS_REQUEST;
                trendDataRequestData[1] = (byte)deviceIdLength;
                trendDataRequestData[2] = (byte)(deviceIn.dsnRequestedFromServer >> 24 & 0xFF);
                trendDataRequestData[3] = (byte)(deviceIn.dsnRequestedFromServer >> 16 & 0xFF);
                trendDataRequestData[4] = (byte)(deviceIn.dsnRequestedFromServer >> 8 & 0xFF);
                trendDataRequestData[5] = (byte)(deviceIn.dsnRequestedFromServer & 0xFF);
                // Only the low 8 bits of countRequested fit in this byte; for example, a count of
                // 300 is sent as 44.
                trendDataRequestData[6] = (byte)deviceIn.countRequested;
                trendDataRequestData[7] = (byte)(deviceIn.tcpClientConnection.packetlength >> 8 & 0xFF);
                trendDataRequestData[8] = (byte)(deviceIn.tcpClientConnection.packetlength & 0xFF);
                Array.Copy(deviceIn.uniqueInstanceId, 0, trendDataRequestData, 9, deviceIn.uniqueInstanceId.Length);
                TCPClientProcessing.CreateAndSendMessage(0, trendDataRequestData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendVitalsRequestMessage fail"); }
        }

        /// <summary>
        /// Protobuf form of the vitals request, carrying the same DSN and count plus a dataType and
        /// the per-record dataLength. The reply goes to ProcessProtoVitalsRequestMessage, which for
        /// device type 3 calls this method again with the next dataType. That handler also
        /// multiplies each DSN by the returned DataLength to place the data on disk.
        /// </summary>
        internal static void CreateAndSendProtoVitalsRequestMessage(Device deviceIn, int dataType, int dataLength)
        {
            try
            {
                VitalsRequest request = new VitalsRequest()
                {
                    DataType = dataType,
                    DsnRequested = deviceIn.dsnRequestedFromServer,
                    TotalRequested = (int)deviceIn.countRequested,
                    UniqueInstanceId = Google.Protobuf.ByteString.CopyFrom(deviceIn.uniqueInstanceId),
                    DataLength = dataLength

                };
                Header header = Helper.CreateCommandHeader(false, 1, VITALS_REQUEST, deviceIn.runIdString,Helper.GetUnixTime());
                DeviceMessage vitalsRequestMessage = new DeviceMessage(header, request);
                byte[] vitalsRequestData = vitalsRequestMessage.ToByteArray();
                TCPClientProcessing.CreateAndSendMessage(DEVICE_COMMAND_UPLOAD, vitalsRequestData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendProtoVitalsRequestMessage fail"); }
        }

        /// <summary>
        /// Layout: [0] ADDITIONAL_FILE_UPLOAD, [1] device type, [2] file type, [3] id length,
        /// [4..5] data length big-endian, id from index 6, file data after the id. A 16-byte id
        /// with 1000 data bytes gives 1022 bytes. The result comes back in
        /// ProcessAdditionalFileUploadMessage, which drives retries through
        /// additionalFileUploadStatus.
        /// </summary>
        internal static void CreateAndSendAdditionalFileUploadMessage(Device deviceIn)
        {
            try
            {
                int deviceIdLength = deviceIn.uniqueInstanceId.Length;
                uint additionalFileLength = (uint)(deviceIdLength + 6 + deviceIn.tcpClientConnection.additionalFileUpload.data.Length);
                byte[] additionalFileData = new byte[additionalFileLength];
                additionalFileData[0] = ADDITIONAL_FILE_UPLOAD;
                additionalFileData[1] = deviceIn.deviceType;
                additionalFileData[2] = deviceIn.tcpClientConnection.additionalFileUpload.fileType;
                additionalFileData[3] = (byte)deviceIdLength;
                additionalFileData[4] = (byte)(deviceIn.tcpClientConnection.additionalFileUpload.data.Length >> 8 & 0xFF);
                additionalFileData[5] = (byte)(deviceIn.tcpClientConnection.additionalFileUpload.data.Length & 0xFF);
                Array.Copy(deviceIn.uniqueInstanceId, 0, additionalFileData, 6, deviceIn.uniqueInstanceId.Length);
                Array.Copy(deviceIn.tcpClientConnection.additionalFileUpload.data, 0, additionalFileData, 6 + deviceIdLength, deviceIn.tcpClientConnection.additionalFileUpload.data.Length);
                TCPClientProcessing.CreateAndSendMessage(0, additionalFileData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendAditionalFileUploadMessage fail"); }
        }

        /// <summary>
        /// Peek reads the head message without removing it, so calling this again resends the same
        /// message until it is removed from additionalFileMessages.
        /// </summary>
        internal static void CreateAndSendAdditionalProtoFileUploadMessage(Device device)
        {
            try
            {
                DeviceMessage message = device.additionalFileMessages.Peek();
                byte[] historicalDataRequestData = message.ToByteArray();
                TCPClientProcessing.CreateAndSendMessage(DEVICE_COMMAND_UPLOAD, historicalDataRequestData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendProtoHistoricalVitalRequestMessage fail"); }
        }

        /// <summary>
        /// Two-byte frame: SET_BROADCAST_MODE followed by 1 or 0 from the requested status. The
        /// server's echo is accepted in ProcessVitalsBroadcastModeMessage only if it matches this
        /// requested value.
        /// </summary>
        internal static void CreateAndSendBroadcastModeMessage()
        {
            try
            {
                byte[] broadcastData = new byte[2];
                broadcastData[0] = SET_BROADCAST_MODE;
                broadcastData[1] = Convert.ToByte(TCPClient.INSTANCE.requestedBroadcastStatus);
                TCPClientProcessing.CreateAndSendMessage(0, broadcastData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendBroadcastModeMessage fail"); }
        }

        /// <summary>
        /// Requests one chunk of a named file from the server. Layout: [0]
        /// HISTORICAL_VITALS_REQUEST, [1] name length, [2..5] chunk offset big-endian, [6..8] zero,
        /// name from index 9. For "a.bin" at offset 4096, the frame is 14 bytes and bytes 2 to 5
        /// are 0x00, 0x00, 0x10, 0x00. ProcessHistoricalVitalsRequestMessage calls this again with
        /// each advanced offset.
        /// </summary>
        internal static void CreateAndSendHistoricalVitalsRequestMessage(uint chunkOffsetRequestedFromServer, String fileName)
        {
            try
            {
                int fileNameLength = fileName.Length;
                byte[] fileNameData = Encoding.UTF8.GetBytes(fileName);
                uint historicalDataRequestLength = (uint)(fileNameLength + 9);
                byte[] historicalDataRequestData = new byte[historicalDataRequestLength];
                historicalDataRequestData[0] = HISTORICAL_VITALS_REQUEST;
                historicalDataRequestData[1] = (byte)fileNameLength;
                historicalDataRequestData[2] = (byte)(chunkOffsetRequestedFromServer >> 24 & 0xFF);
                historicalDataRequestData[3] = (byte)(chunkOffsetRequestedFromServer >> 16 & 0xFF); 
                historicalDataRequestData[4] = (byte)(chunkOffsetRequestedFromServer >> 8 & 0xFF);
                historicalDataRequestData[5] = (byte)(chunkOffsetRequestedFromServer & 0xFF);
                historicalDataRequestData[6] = 0;   //Unused
                historicalDataRequestData[7] = 0;   //Unused
                historicalDataRequestData[8] = 0;   //Unused
                Array.Copy(fileNameData, 0, historicalDataRequestData, 9, fileNameData.Length);
                TCPClientProcessing.CreateAndSendMessage(0, historicalDataRequestData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendHistoricalVitalsRequestMessage fail"); }
        }
        /// <summary>
        /// Protobuf form of the file-chunk request. It carries an empty run id because it is tied
        /// to a file name rather than a device. Its reply handler advances the offset and calls
        /// this again until a last or complete status arrives.
        /// </summary>
        internal static void CreateAndSendProtoHistoricalVitalRequestMessage(uint offset, String fileName)
        {
            try
            {
                HistoricalVitalsRequest request = new HistoricalVitalsRequest()
                {
                    Filename = fileName,
                    Offset = offset,
                };
                Header header = Helper.CreateCommandHeader(false, 1, HISTORICAL_VITALS_REQUEST, "", Helper.GetUnixTime());
                DeviceMessage historicalDataRequestMessage = new DeviceMessage(header, request);
                byte[] historicalDataRequestData = historicalDataRequestMessage.ToByteArray();
                TCPClientProcessing.CreateAndSendMessage(DEVICE_COMMAND_UPLOAD, historicalDataRequestData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendProtoHistoricalVitalRequestMessage fail"); }
        }

        /// <summary>
        /// Binary frame with the command placed before the device id, the reverse of the other
        /// frames. Layout: [0] code 11, [1] device type, [2..3] command length, [4] id length,
        /// command from index 5, then the id. A 20-byte command with an 8-byte id gives 33 bytes.
        /// This method has no try/catch, so an exception from the copies or the send reaches the
        /// caller.
        /// </summary>
        internal static void CreateAndSendDeviceCommandUploadMessage(Device deviceIn, byte[] commandDataIn, int commandLengthIn)
        {
            int deviceIdLength = deviceIn.uniqueInstanceId.Length;
            int deviceCommandUploadLength = 5 + commandLengthIn + deviceIdLength;
            byte[] deviceCommandUploadData = new byte[deviceCommandUploadLength];
            deviceCommandUploadData[0] = DEVICE_COMMAND_UPLOAD;
            deviceCommandUploadData[1] = deviceIn.deviceType;
            deviceCommandUploadData[2] = (byte)(commandLengthIn >> 8);
            deviceCommandUploadData[3] = (byte)commandLengthIn;
            deviceCommandUploadData[4] = (byte)deviceIdLength;
            Array.Copy(commandDataIn, 0, deviceCommandUploadData, 5, commandLengthIn);
            Array.Copy(deviceIn.uniqueInstanceId, 0, deviceCommandUploadData, 5 + commandLengthIn, deviceIdLength);
            TCPClientProcessing.CreateAndSendMessage(0, deviceCommandUploadData);
        }

        /// <summary>
        /// Wraps a command, or a response to one, in a DeviceCommandUpload and builds the header
        /// directly instead of using Helper.CreateCommandHeader. The uiid bytes are decoded as
        /// UTF-8 text, and receivers convert the text back with Encoding.UTF8.GetBytes to look the
        /// device up.
        /// </summary>
        internal static void CreateAndSendDeviceCommandMessage(byte[] uiidIn, byte[] commandDataIn, int commandType, bool isResponse)
        {
            try
            {
                DeviceCommandUpload command = new DeviceCommandUpload()
                {
                    Uiid = Encoding.UTF8.GetString(uiidIn),
                    Data = Google.Protobuf.ByteString.CopyFrom(commandDataIn),
                    Type = commandType
                };
                // Responses use SubResource 14 and commands use 12, which are the two values
                // ProcessVitalsProtoMessage routes to ProcessDeviceResponseMessage and
                // ProcessDeviceCommandMessage respectively.
                Header.Types.Type type = isResponse ? Header.Types.Type.Response : Header.Types.Type.Command;
                int subResource = isResponse ? 14 : 12;
                Header header = new Header
                {
                    Type = type,
                    Common = false,
                    Resource = 1,
                    SubResource = subResource,
                    Nonce = Helper.GetNonce(),
                    Status = Program.globalRandom.Next(),
                    Time = Helper.GetUnixTime(),
                };

                DeviceMessage deviceMessage = new DeviceMessage(header, command);
                byte[] deviceCommandData = deviceMessage.ToByteArray();
                TCPClientProcessing.CreateAndSendMessage(DEVICE_COMMAND_UPLOAD, deviceCommandData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendDeviceCommandMessage fail"); }
        }

        internal static void CreateAndSendGetDeviceSnapshotsMessage(Device deviceIn)
        {
            try
            {
                // Asks for the snapshot list of a connected device, identified by its id decoded
                // as UTF-8 and by its runIdString in the header, with SubResource 15.
                SnapshotsListRequest request = new SnapshotsListRequest()
                {
                    Uiid = Encoding.UTF8.GetString(deviceIn.uniqueInstanceId),
                };
                Header header = Helper.CreateCommandHeader(false, 1, 15, deviceIn.runIdString, Helper.GetUnixTime());
                DeviceMessage requestMessage = new DeviceMessage(header, request);
                byte[] requestMessageData = requestMessage.ToByteArray();
                TCPClientProcessing.CreateAndSendMessage(DEVICE_COMMAND_UPLOAD, requestMessageData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendGetDeviceSnapshotsMessage fail"); }
        }

        /// <summary>
        /// Same SubResource 15 request as for a connected device, but for a uiid given as text:
        /// Historical is set to true, the Archived flag is passed through, and the header run id is
        /// empty.
        /// </summary>
        internal static void CreateAndSendHistoricalSnapshotsMessage(string uiidIn, bool isArchived)
        {
            try
            {
                SnapshotsListRequest request = new SnapshotsListRequest()
                {
                    Uiid =uiidIn,
                    Historical = true,
                    Archived = isArchived
                };
                Header header = Helper.CreateCommandHeader(false, 1, 15, "", Helper.GetUnixTime());
                DeviceMessage requestMessage = new DeviceMessage(header, request);
                byte[] requestMessageData = requestMessage.ToByteArray();
                TCPClientProcessing.CreateAndSendMessage(DEVICE_COMMAND_UPLOAD, requestMessageData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendHistoricalSnapshotsMessage fail"); }
        }

        /// <summary>
        /// Requests high-resolution ECG data for one slot, with SubResource 16; the run id and the
        /// historical and archived flags come straight from the caller.
        /// </summary>
        internal static void CreateAndSendGetHighResEcgMessage(string uiidIn, string runIdIn, uint slotIn, bool isHistorical, bool isArchived)
        {
            try
            {
                HighResEcgRequest request = new HighResEcgRequest()
                {
                    Uiid = uiidIn,
                    Slot = slotIn,
                    Historical = isHistorical,
                    Archived = isArchived
                };
                Header header = Helper.CreateCommandHeader(false, 1, 16, runIdIn, Helper.GetUnixTime());
                DeviceMessage requestMessage = new DeviceMessage(header, request);
                byte[] requestMessageData = requestMessage.ToByteArray();
                TCPClientProcessing.CreateAndSendMessage(DEVICE_COMMAND_UPLOAD, requestMessageData);
            }
            catch { Log.WriteErrorLogEntry("CreateAndSendGetHighResEcgMessage fail"); }
        }

        /// <summary>
        /// Entry point for binary vitals frames: byte 2 holds the sub-command code. This method
        /// does no length check of its own; each handler validates the frame length before reading
        /// further. Codes 4 and 11 and unknown codes are ignored.
        /// </summary>
        internal static void ProcessVitalsMessage(byte[] receivedData, int receivedDataLength)
        {
            // There are a lot of cases, but the compiler translates this statement to jump straight to the correct
            // section, whereas an 'if/else if' list is a sequential lookup
            byte subCommand = receivedData[2];
            switch (subCommand)
            {
                case LOCK_MESSAGE:
                    ProcessVitalsLockMessage(receivedData, receivedDataLength);
                    break;
                case UNLOCK_MESSAGE:
                    ProcessVitalsUnlockMessage(receivedData, receivedDataLength);
                    break;
                case DSN_MESSAGE:
                    ProcessVitalsDsnMessage(receivedData, receivedDataLength);
                    break;
                case HISTORICAL_VITALS_UPLOAD:
                    ProcessHistoricalVitalsUploadMessage(receivedData, receivedDataLength);
                    break;
                case LIVE_VITALS_UPLOAD:
                    //Nothing to do here, listed for overview
                    break;
                case VITALS_REQUEST:
                    ProcessVitalsRequestMessage(receivedData, receivedDataLength);
                    break;
                case LIVE_VITALS_BROADCAST:
                    ProcessVitalsBroadcastMessage(receivedData, receivedDataLength);
                    break;
                case ADDITIONAL_FILE_UPLOAD:
                    ProcessAdditionalFileUploadMessage(receivedData, receivedDataLength);
                    break;
                case SET_BROADCAST_MODE:
                    ProcessVitalsBroadcastModeMessage(receivedData, receivedDataLength);
                    break;
                case HISTORICAL_VITALS_REQUEST:
                    ProcessHistoricalVitalsRequestMessage(receivedData, receivedDataLength);
                    break;
                case DEVICE_COMMAND_UPLOAD:
                    //Nothing to do here, listed for overview
                    break;
                case DEVICE_COMMAND_BROADCAST:
                    ProcessDeviceCommandBroadcastMessage(receivedData, receivedDataLength);
                    break;

            }
        }

        /// <summary>
        /// Entry point for protobuf vitals messages, routed on header SubResource. Values 13, 12,
        /// 14, 15 and 16 match those set by the senders above, and 5 and 9 reuse the binary
        /// sub-command constants. Any other SubResource is ignored.
        /// </summary>
        internal static void ProcessVitalsProtoMessage(DeviceMessage message)
        {
            switch (message.Header.SubResource)
            {
               case 13:
                    ProcessHistoricalVitalsCombinedMessage(message);
                    break;
                case VITALS_REQUEST:
                    ProcessProtoVitalsRequestMessage(message);
                    break;
                case HISTORICAL_VITALS_REQUEST:
                    ProcessProtoHistoricalVitalsRequestMessage(message);
                    break;
                case 12:
                    ProcessDeviceCommandMessage(message);
                    break;
                case 14:
                    ProcessDeviceResponseMessage(message);
                    break;
                case 15:
                    ProcessSnapshotListReponseMessage(message);
                    break;
                case 16:
                    ProcessHighResEcgResponse(message);
                    break;
            }
        }

        /// <summary>
        /// Lock reply: [3] is 1 when the lock was granted, [4] is the id length, and the id starts
        /// at index 5. The frame length must equal id length + 9, so a 16-byte id needs exactly 25
        /// bytes; any other length is dropped silently.
        /// </summary>
        private static void ProcessVitalsLockMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
               
                if (receivedDataLength < 5) { return; }
                int deviceIdLength = receivedData[4];
                if (receivedDataLength != deviceIdLength + 9) { return; }
                bool ack = false;
                if (receivedData[3] == 1) { ack = true; }
                byte[] uniqueInstanceId = new byte[deviceIdLength];
                Array.Copy(receivedData, 5, uniqueInstanceId, 0, deviceIdLength);
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceListLength = DeviceContainer.INSTANCE.deviceList.Count;
                    for (int i = 0; i < deviceListLength; i++)
                    {
                        Device deviceRef = DeviceContainer.INSTANCE.deviceList[i];
                        // Ids are compared byte by byte, and only the first matching device is
                        // updated because of the break. A reply for an id with no device changes
                        // nothing and does not wake the client thread.
                        if (deviceRef.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                        {
                            deviceRef.tcpClientConnection.lockAcquired = ack;
                            // A refused lock moves to GET_LOCK_DELAY, and a granted one moves to
                            // GET_DSN, the next step in the historical upload sequence. The new
                            // timestamp lets time-based logic measure from this reply.
                            if (!ack) {
                                deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_GET_LOCK_DELAY;
                            }
                            else {
                                deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_GET_DSN;
                            }
                            deviceRef.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                            TCPClient.INSTANCE.SignalTcpClientThread();
                            break;
                        }
                    }
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessVitalsLockMessage fail"); }
        }

        /// <summary>
        /// Unlock reply, with the same layout and length rule as the lock reply: [3] ack, [4] id
        /// length, id from 5, total id length + 9.
        /// </summary>
        private static void ProcessVitalsUnlockMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 6) { return; }
                int deviceIdLength = receivedData[4];
                if (receivedDataLength != deviceIdLength + 9) { return; }
                bool ack = false;
                if (receivedData[3] == 1) { ack = true; }
                byte[] uniqueInstanceId = new byte[deviceIdLength];
                Array.Copy(receivedData, 5, uniqueInstanceId, 0, deviceIdLength);
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceListLength = DeviceContainer.INSTANCE.deviceList.Count;
                    for (int i = 0; i < deviceListLength; i++)
                    {
                        Device deviceRef = DeviceContainer.INSTANCE.deviceList[i];
                        if (deviceRef.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                        {
                            // An acknowledged release clears lockAcquired, and a refused one
                            // leaves it set. In both cases the historical status returns to IDLE.
                            deviceRef.tcpClientConnection.lockAcquired = !ack;
                            if (ack) {
                                deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_IDLE;
                            }   
                            else {
                                deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_IDLE;
                            }
                            deviceRef.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                            TCPClient.INSTANCE.SignalTcpClientThread();
                            break;
                        }
                    }
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessVitalsUnlockMessage fail"); }
        }

        /// <summary>
        /// DSN reply: [3..6] DSN big-endian, [7] id length, id from 8, total length id length + 12.
        /// A matching device records the DSN as lastUploadedDsn, sets dsnAcquired and moves to
        /// GET_DATA.
        /// </summary>
        private static void ProcessVitalsDsnMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
               
                if (receivedDataLength < 8) { return; }
                int deviceIdLength = receivedData[7];
                if (receivedDataLength != deviceIdLength + 12) { return; }
                // The DSN is built by shifting in one byte at a time: bytes 0x00, 0x00, 0x12, 0x34
                // give 0x1234, which is 4660.
                uint dsn = receivedData[3];
                dsn <<= 8;
                dsn |= receivedData[4];
                dsn <<= 8;
                dsn |= receivedData[5];
                dsn <<= 8;
                dsn |= receivedData[6];
                byte[] uniqueInstanceId = new byte[deviceIdLength];
                Array.Copy(receivedData, 8, uniqueInstanceId, 0, deviceIdLength);
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceListLength = DeviceContainer.INSTANCE.deviceList.Count;
                    for (int i = 0; i < deviceListLength; i++)
                    {
                        Device deviceRef = DeviceContainer.INSTANCE.deviceList[i];
                        if (deviceRef.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                        {
                            deviceRef.tcpClientConnection.lastUploadedDsn = dsn;
                            deviceRef.tcpClientConnection.dsnAcquired = true;
                            deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_GET_DATA;
                            deviceRef.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                            TCPClient.INSTANCE.SignalTcpClientThread();
                            break;
                        }
                    }
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessVitalsDsnMessage fail"); }
        }

        /// <summary>
        /// Upload reply to CreateAndSendHistoricalVitalsUploadMessage: [3] response, [4..7] DSN,
        /// [8] id length, id from 9, total length id length + 14.
        /// </summary>
        private static void ProcessHistoricalVitalsUploadMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
              
                if (receivedDataLength < 9) { return; }
                int deviceIdLength = receivedData[8];
                if (receivedDataLength != deviceIdLength + 14) { return; }
                byte response = receivedData[3];
                uint dsn = receivedData[4];
                dsn <<= 8;
                dsn |= receivedData[5];
                dsn <<= 8;
                dsn |= receivedData[6];
                dsn <<= 8;
                dsn |= receivedData[7];
                byte[] uniqueInstanceId = new byte[deviceIdLength];
                Array.Copy(receivedData, 9, uniqueInstanceId, 0, deviceIdLength);
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceListLength = DeviceContainer.INSTANCE.deviceList.Count;
                    for (int i = 0; i < deviceListLength; i++)
                    {
                        Device deviceRef = DeviceContainer.INSTANCE.deviceList[i];
                        if (deviceRef.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                        {
                            // 0 finishes the round (IDLE); 1 resynchronises lastUploadedDsn to the
                            // server's DSN and asks for more data (GET_DATA); 2 drops the lock
                            // flag and goes IDLE. Other response values change nothing but still
                            // refresh the timestamp and wake the thread.
                            switch (response)
                            {
                                case 0: //Success
                                    deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_IDLE;
                                    break;
                                case 1: //Sync
                                    deviceRef.tcpClientConnection.lastUploadedDsn = dsn;
                                    deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_GET_DATA;
                                    break;
                                case 2: //Fail
                                    deviceRef.tcpClientConnection.lockAcquired = false;
                                    deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_IDLE;
                                    break;
                            }
                            deviceRef.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                            TCPClient.INSTANCE.SignalTcpClientThread();
                            break;
                        }
                    }
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessHistoricalVitalsUploadMessage fail"); }
        }

        /// <summary>
        /// Reply to CreateAndSendHistoricalVitalsCombinedMessage. It uses the same status codes as
        /// the binary upload reply, 0 success, 1 sync and 2 fail, read from StatusResponse and
        /// DsnResponse of the parsed HistoricalDataUpload.
        /// </summary>
        private static void ProcessHistoricalVitalsCombinedMessage(DeviceMessage message)
        {
            try
            {
                if(message == null)
                {
                    return;
                }
                HistoricalDataUpload response = HistoricalDataUpload.Parser.ParseFrom(message.Body);
                if (response == null)
                {
                    return;
                }
                
                int status = response.StatusResponse;
                uint dsn = response.DsnResponse;
                byte[] uniqueInstanceId = response.UniqueInstanceId.ToByteArray();
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceListLength = DeviceContainer.INSTANCE.deviceList.Count;
                    for (int i = 0; i < deviceListLength; i++)
                    {
                        Device deviceRef = DeviceContainer.INSTANCE.deviceList[i];
                        if (deviceRef.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                        {
                            switch (status)
                            {
                                case 0: //Success
                                    deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_IDLE;
                                    break;
                                case 1: //Sync
                                    deviceRef.tcpClientConnection.lastUploadedDsn = dsn;
                                    // For device type 3, a sync reply picks the next state from
                                    // the data type the server named: 1 goes to SEND_DATA, 2 to
                                    // SEND_WAVEFORM_DATA and 3 to GET_DATA. Any other DataType
                                    // leaves the status unchanged, while devices of other types
                                    // always go to GET_DATA.
                                    if (deviceRef.deviceType == 3)
                                    {
                                        switch (response.DataType)
                                        {
                                            case 1:
                                                deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_SEND_DATA;
                                                break;
                                            case 2:
                                                deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_SEND_WAVEFORM_DATA;
                                                break;
                                            case 3:
                                                deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_GET_DATA;
                                                break;
                                        }
                                        
                                    }
                                    else
                                    {
                                        deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_GET_DATA;
                                    }
                                    break;
                                case 2: //Fail
                                    deviceRef.tcpClientConnection.lockAcquired = false;
                                    deviceRef.tcpClientConnection.historicalDataStatus = TCPClientConnection.H_STATUS_IDLE;
                                    break;
                            }
                            deviceRef.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                            TCPClient.INSTANCE.SignalTcpClientThread();
                            break;
                        }
                    }
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessHistoricalVitalsCombinedMessage fail"); }
        }

        /// <summary>
        /// Trend data reply: [3] response, [4..7] starting DSN, [8] record count, [9..10] record
        /// size, [11] id length, id from 12, and count × size data bytes after the id. The data is
        /// validated per packet, saved to the device's disk store and the trend view refreshed.
        /// </summary>
        private static void ProcessVitalsRequestMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
               
                if (receivedDataLength < 9) { return; }
                int deviceIdLength = receivedData[11];
                int multipleTrendsInMessage = receivedData[8];
                int trendChunkSize = receivedData[9];
                trendChunkSize <<= 8;
                trendChunkSize |= receivedData[10];
                // Example: an 8-byte id with 2 records of 512 bytes must arrive as exactly 8 +
                // 1024 + 16 = 1048 bytes; anything else is dropped.
                if (receivedDataLength != deviceIdLength + (multipleTrendsInMessage * trendChunkSize) + 16) { return; }
                byte response = receivedData[3];
                uint dsn = receivedData[4];
                dsn <<= 8;
                dsn |= receivedData[5];
                dsn <<= 8;
                dsn |= receivedData[6];
                dsn <<= 8;
                dsn |= receivedData[7];
                byte[] uniqueInstanceId = new byte[deviceIdLength];
                Array.Copy(receivedData, 12, uniqueInstanceId, 0, deviceIdLength);
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceListLength = DeviceContainer.INSTANCE.deviceList.Count;
                    for (int i = 0; i < deviceListLength; i++)
                    {
                        Device deviceRef = DeviceContainer.INSTANCE.deviceList[i];
                        if (deviceRef.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                        {
                            switch (response)
                            {
                                case 0: //Failure
                                    // Status 4 marks the server request as finished without usable
                                    // data; status 1, set below, marks a successful save.
                                    deviceRef.tcpClientConnection.trendDataFromServerStatus = 4;
                                    break;
                                case 1:
                                    int rawLength = multipleTrendsInMessage * trendChunkSize;
                                    // The data is processed only when at least one record came and
                                    // the total is a whole number of the connection's
                                    // packetlength. For example, with a packetlength of 512, 1024
                                    // bytes pass and 1000 bytes set status 4.
                                    if ((multipleTrendsInMessage > 0) && (rawLength > 0) && (rawLength % deviceRef.tcpClientConnection.packetlength == 0))
                                    {
                                        byte[] fileContentData = new byte[rawLength];
                                        Array.Copy(receivedData, 12 + deviceIdLength, fileContentData, 0, fileContentData.Length);
                                        uint packetLength = 0;
                                        bool valid = false;
                                        // Each packet is validated using a per-class size: 512
                                        // bytes for WvsmDevice and 256 for WiCapDevice.
                                        if (deviceRef is WvsmDevice) { packetLength = 512; }
                                        else if (deviceRef is WiCapDevice) { packetLength = 256; }
                                        byte[] fileContentInvalid = new byte[packetLength];
                                        int lastValidIndex = 0;
                                        int length = (fileContentData.Length / (int)packetLength);
                                        for (int i2 = 0; i2 < length; i2++)
                                        {
                                            byte[] fileContentInstance = new byte[packetLength];
                                            Array.Copy(fileContentData, i2 * packetLength, fileContentInstance, 0, packetLength);
                                            if (deviceRef is WvsmDevice) { valid = WvsmIO.INSTANCE.ValidateData(fileContentInstance); }
                                            else if (deviceRef is WiCapDevice) { valid = WiCapIO.INSTANCE.ValidateData(fileContentInstance); }
                                            // A packet that fails validation is overwritten with
                                            // zeros in place and its DSN (start + packet index) is
                                            // added to missingDsnList. For example, with a start
                                            // of 100, a bad third packet records DSN 102.
                                            if (!valid)
                                            {
                                                //Mark as invalid
                                                Array.Copy(fileContentInvalid, 0, fileContentData, i2 * packetLength, packetLength);
                                                //Record bad packets
                                                deviceRef.missingDsnList.Add(new Range(dsn + (uint)i2, 1));
                                            }
                                            else
                                            {
                                                lastValidIndex++;
                                            }
                                        }
                                        // lastValidIndex counts valid packets. If there is at
                                        // least one, the whole block, zeroed packets included, is
                                        // saved at byte offset dsn × packet size, so DSN 100 with
                                        // 512-byte packets is written at 51200.
                                        if (lastValidIndex > 0)
                                        {
                                            //Save it to disk
                                            bool saveStatus = deviceRef.SaveData(fileContentData, dsn * packetLength, rawLength);
                                            if (saveStatus)
                                            {
                                                deviceRef.needsTrendsReadFromDisk = true;
                                                deviceRef.tcpClientConnection.trendDataFromServerStatus = 1;
                                                deviceRef.GetTrendData();
                                            }
                                            else
                                            {
                                                deviceRef.tcpClientConnection.trendDataFromServerStatus = 4;
                                            }
                                        }
                                        else
                                        {
                                            //No valid packets, so we can't read anything
                                            deviceRef.tcpClientConnection.trendDataFromServerStatus = 4;
                                            deviceRef.GetTrendData();
                                        }
                                    }
                                    else
                                    {
                                        deviceRef.tcpClientConnection.trendDataFromServerStatus = 4;
                                    }
                                    break;
                            }
                            deviceRef.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                            TCPClient.INSTANCE.SignalTcpClientThread();
                            break;
                        }
                    }
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessVitalsRequestMessage fail"); }
        }

        /// <summary>
        /// Reply to CreateAndSendProtoVitalsRequestMessage. It unpacks each returned chunk into a
        /// DeviceMessage, stores the chunk at its DSN position and, for device type 3, requests the
        /// next data type in the chain.
        /// </summary>
        private static void ProcessProtoVitalsRequestMessage(DeviceMessage message)
        {
            try
            {
                if(message == null)
                {
                    return;
                }
                VitalsRequest request = VitalsRequest.Parser.ParseFrom(message.Body);
                if (request == null)
                {
                    return;
                }

                
                byte[] uniqueInstanceId = request.UniqueInstanceId.ToByteArray();
                Device deviceRef = DeviceContainer.INSTANCE.FindDeviceFromUniqueInstanceID(uniqueInstanceId);
                if (deviceRef == null) { return; }
                // The status is preset to 4 so that any StatusResponse other than 1 leaves the
                // request marked finished without data.
                deviceRef.tcpClientConnection.trendDataFromServerStatus = 4;

                switch (request.StatusResponse)
                {
                    case 1: //Success

                        foreach (var dataChunk in request.DataChunks)
                        {
                            byte[] tempData = dataChunk.HistoricalData.ToByteArray();
                            // The last two bytes of each chunk give how many leading bytes hold
                            // the embedded message. BitConverter reads them in machine byte order,
                            // which is little-endian on common platforms. A chunk whose length
                            // field reads 0 is skipped.
                            ushort length = BitConverter.ToUInt16(tempData, tempData.Length-2);
                            if (length > 0)
                            {
                                byte[] data = new byte[length];
                                Array.Copy(tempData, data, length);
                                DeviceMessage msg = DeviceMessage.FromByteArray(data, 0);
                                // A chunk that fails to parse ends the whole method, so later
                                // chunks, the status change and GetTrendData are skipped for this
                                // reply.
                                if(msg == null)
                                {
                                    return;
                                }

                                uint dsn = (uint)msg.Header.Dsn;

                                // Each message is written at its own DSN times the record size the
                                // server returned. For example, DSN 10 with a DataLength of 256
                                // lands at byte 2560.
                                deviceRef.SaveVitalsData(data, (uint)(dsn * request.DataLength));
                            }
                        }
                        deviceRef.needsTrendsReadFromDisk = true;
                        // Device type 3 fetches three data types in turn: a reply for type 1
                        // requests type 2, a reply for type 2 requests type 3, and only the type 3
                        // reply sets status 1. Other device types finish after one reply.
                        if (deviceRef.deviceType == 3)
                        {
                            switch (request.DataType)
                            {
                                case 1:
                                    
                                    TCPClientProcessVitals.CreateAndSendProtoVitalsRequestMessage(deviceRef, 2, deviceRef.GetDataLength(2));
                                    deviceRef.tcpClientConnection.trendDataTimeStamp = DateTime.Now;
                                    break;
                                case 2:
                                    TCPClientProcessVitals.CreateAndSendProtoVitalsRequestMessage(deviceRef, 3, deviceRef.GetDataLength(3));
                                    deviceRef.tcpClientConnection.trendDataTimeStamp = DateTime.Now;
                                    break;
                                case 3:
                                    deviceRef.tcpClientConnection.trendDataFromServerStatus = 1;
                                    break;
                            }
                        }
                        else
                        {
                            deviceRef.tcpClientConnection.trendDataFromServerStatus = 1;
                        }
                        // Runs after every successful reply, including the intermediate ones in
                        // the type 3 chain, so data saved so far is read back into trends straight
                        // away.
                        deviceRef.GetTrendData();

                        break;
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessProtoVitalsRequestMessage fail");
            }
        }

        private static void ProcessHistoricalDataDownload()
        {
            
        }

        /// <summary>
        /// Live broadcast from the server: byte 3 names the device type and selects the IO
        /// singleton that parses the rest of the frame. Types 2, 3, 4, 5 and 255 are accepted and
        /// ignored.
        /// </summary>
        private static void ProcessVitalsBroadcastMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
               
                byte deviceType = receivedData[3];
                switch (deviceType)
                {
                    case Device.DEVICE_TYPE_WVSM: //Wvsm
                        WvsmIO.INSTANCE.ProcessWvsmLiveDataBroadcast(receivedData, receivedDataLength);
                        break;
                    case Device.DEVICE_TYPE_WICAP: //WiCap
                        WiCapIO.INSTANCE.ProcessWiCapLiveDataBroadcast(receivedData, receivedDataLength);
                        break;
                    case 3:
                    case 4:
                    case 5:
                        break;
                    case 255:
                        break;
                    case 2:
                        break;
                }

            }
            catch { Log.WriteErrorLogEntry("ProcessVitalsBroadcastMessage fail"); }
        }

        /// <summary>
        /// Additional file upload result: [3] response, [4] id length, id from 5, total length id
        /// length + 9. additionalFileUploadStatus is set to 1 to retry, 3 to give up and 0 on
        /// success.
        /// </summary>
        private static void ProcessAdditionalFileUploadMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
               
                if (receivedDataLength < 9) { return; }
                int deviceIdLength = receivedData[4];
                if (receivedDataLength != deviceIdLength + 9) { return; }
                byte response = receivedData[3];
                byte[] uniqueInstanceId = new byte[deviceIdLength];
                Array.Copy(receivedData, 5, uniqueInstanceId, 0, deviceIdLength);
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int deviceListLength = DeviceContainer.INSTANCE.deviceList.Count;
                    for (int i = 0; i < deviceListLength; i++)
                    {
                        Device deviceRef = DeviceContainer.INSTANCE.deviceList[i];
                        if (deviceRef.uniqueInstanceId.SequenceEqual(uniqueInstanceId))
                        {
                            switch (response)
                            {
                                case 0: //Failure
                                    // A failure while retryCount is 0, 1 or 2 increments it and
                                    // sets status 1; the failure after the third retry sets status
                                    // 3. That allows up to four attempts in total.
                                    if (deviceRef.tcpClientConnection.additionalFileUpload.retryCount < 3)
                                    {
                                        deviceRef.tcpClientConnection.additionalFileUpload.retryCount++;
                                        deviceRef.tcpClientConnection.additionalFileUploadStatus = 1;
                                    }
                                    else
                                    {
                                        deviceRef.tcpClientConnection.additionalFileUploadStatus = 3;
                                    }
                                    break;
                                case 1: //Success
                                    deviceRef.tcpClientConnection.additionalFileUploadStatus = 0;
                                    break;
                            }
                            deviceRef.tcpClientConnection.additionalFileUploadTimeStamp = DateTime.Now;
                            TCPClient.INSTANCE.SignalTcpClientThread();
                            break;
                        }
                    }
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessAdditionalFileUploadMessage fail"); }
        }

        /// <summary>
        /// Broadcast mode echo: byte 3 is read as a boolean, any non-zero value counting as true.
        /// It takes effect only if it equals requestedBroadcastStatus. Turning broadcasts off also
        /// removes remote devices from the container, and broadcastModeReceived records that a
        /// matching echo arrived.
        /// </summary>
        private static void ProcessVitalsBroadcastModeMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 4) { return; }
                bool BroadCastMode = Convert.ToBoolean(receivedData[3]);
                if (BroadCastMode == TCPClient.INSTANCE.requestedBroadcastStatus)
                {
                    TCPClient.INSTANCE.wantsBroadcasts = BroadCastMode;
                    if (TCPClient.INSTANCE.wantsBroadcasts == false)
                    {
                        DeviceContainer.INSTANCE.RemoveRemoteDevices();
                    }
                    broadcastModeReceived = true;
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessVitalsBroadcastModeMessage fail"); }
        }

        /// <summary>
        /// File chunk reply: [3] response, [4..7] offset, [8..9] content length, [10] name length,
        /// name from 11, then the content. Response 2 means wait and extends the timeout to 30; 3
        /// marks the file received before the write; 1 after a successful write marks it received.
        /// </summary>
        private static void ProcessHistoricalVitalsRequestMessage(byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength < 13) { return; }
                byte fileNameLength = receivedData[10];
                uint chunkOffsetRequestedFromServer = receivedData[4];
                chunkOffsetRequestedFromServer <<= 8;
                chunkOffsetRequestedFromServer |= receivedData[5];
                chunkOffsetRequestedFromServer <<= 8;
                chunkOffsetRequestedFromServer |= receivedData[6];
                chunkOffsetRequestedFromServer <<= 8;
                chunkOffsetRequestedFromServer |= receivedData[7];
                uint contentLength = receivedData[8];
                contentLength <<= 8;
                contentLength |= receivedData[9];
                byte response = receivedData[3];
                if (response == 2) //Wait
                {
                    TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 30;
                    return;
                }
                else if (response == 3) //Success/Last
                {
                    TCPClientGlobals.INSTANCE.fileContentsReceived = true;
                    TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                }
                // The length must be exact: a 5-byte name with 1000 content bytes needs 5 + 1000 +
                // 15 = 1020 bytes, or nothing is written and no next request is sent.
                if (fileNameLength + contentLength + 15 == receivedDataLength)
                {
                    string fileName = Encoding.UTF8.GetString(receivedData, 11, fileNameLength);
                    string filePath = Program.COMMON_CLIENT_TEMP_PATH + fileName;
                    // The server-supplied name is joined to the temp folder, and the write is
                    // skipped if the resolved path is outside it, for example a name starting with
                    // "..".
                    if (!IsPathInsideFolder(Program.COMMON_CLIENT_TEMP_PATH, filePath)) { return; }
                    byte[] contents = new byte[contentLength];
                    Array.Copy(receivedData, 11 + fileNameLength, contents, 0, contentLength);
                    // Writes this chunk at the offset the server echoed, so chunks assemble the
                    // file in place rather than by appending.
                    bool writeSuccess = FileIO.SafeSave(filePath, contents, (int)chunkOffsetRequestedFromServer, (int)contentLength);
                    if (writeSuccess)
                    {
                        if (response == 1)
                        {
                            TCPClientGlobals.INSTANCE.fileContentsReceived = true;
                            TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                        }
                        else
                        {
                            // Any response other than 1 after a successful write, 3 included,
                            // advances the shared offset by the chunk size and requests the next
                            // chunk. For example, offset 4096 plus 1000 bytes requests offset
                            // 5096.
                            TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer += contentLength;
                            TCPClientProcessVitals.CreateAndSendHistoricalVitalsRequestMessage(TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer, fileName);
                            TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                        }
                    }
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessHistoricalVitalsRequestMessage fail"); }
        }

        /// <summary>
        /// Protobuf form of the file chunk reply, with the same status meanings: 1 last chunk, 2
        /// wait, 3 success or last. The chunk size comes from BytesRead and is used both for the
        /// write length and for advancing the offset.
        /// </summary>
        private static void ProcessProtoHistoricalVitalsRequestMessage(DeviceMessage message)
        {
            try
            {
                HistoricalVitalsRequest request = HistoricalVitalsRequest.Parser.ParseFrom(message.Body);
                string fileName = request.Filename;
                long chunkOffsetRequestedFromServer = request.Offset;
                byte[] contents = request.Data.ToByteArray();
                int contentLength = request.BytesRead;
                
                if (request.StatusResponse == 2) //Wait
                {
                    TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 30;
                    return;
                }
                else if (request.StatusResponse == 3) //Success/Last
                {
                    TCPClientGlobals.INSTANCE.fileContentsReceived = true;
                    TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                }
                string filePath = Program.COMMON_CLIENT_TEMP_PATH + fileName;
                if (!IsPathInsideFolder(Program.COMMON_CLIENT_TEMP_PATH, filePath)) { return; }
                
                // The write uses the offset from the reply, and the next request uses the shared
                // chunkOffsetRequestedFromServer advanced by BytesRead, so the two must stay in
                // step for chunks to land contiguously.
                bool writeSuccess = FileIO.SafeSave(filePath, contents, chunkOffsetRequestedFromServer, contentLength);
                if (writeSuccess)
                {
                    if (request.StatusResponse == 1)
                    {
                        TCPClientGlobals.INSTANCE.fileContentsReceived = true;
                        TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                    }
                    else
                    {
                        TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer += (uint)contentLength;
                        TCPClientProcessVitals.CreateAndSendProtoHistoricalVitalRequestMessage(TCPClientGlobals.INSTANCE.chunkOffsetRequestedFromServer, fileName);
                        TCPClientGlobals.INSTANCE.fileContentsReceivedTimeout = 0;
                    }
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessProtoHistoricalVitalsRequestMessage fail"); }
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks whether the file path begins with the
        /// base folder, ignoring case. An empty base folder means the current directory. For
        /// example, a base of "C:\tmp\" with a file "C:\tmp\..\x" resolves to "C:\x", which does
        /// not start with "C:\tmp\", so the result is false.
        /// </summary>
        private static bool IsPathInsideFolder(string baseFolder, string filePath)
        {
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            string fullPath = Path.GetFullPath(filePath);
            // When the base is empty or ends in either separator, any trailing separators are
            // trimmed and exactly one is appended, so the prefix comparison works on a folder
            // boundary.
            if (string.IsNullOrEmpty(baseFolder) || baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) || baseFolder.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                fullBase = fullBase.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Command broadcast from the server: byte 3 is the device type, and only WVSM frames are
        /// passed on for parsing. WiCap, 2, 3, 255 and unknown types are ignored.
        /// </summary>
        private static void ProcessDeviceCommandBroadcastMessage(byte[] receivedData, int receivedDataLength)
        {
            if (receivedDataLength < 4) { return; }
            int deviceType = receivedData[3] & 0xFF;
            switch (deviceType)
            {
                case Device.DEVICE_TYPE_WVSM: //WVSM
                    WvsmIO.INSTANCE.ProcessWvsmDeviceCommandBroadcast(receivedData, receivedDataLength);
                    break;
                case Device.DEVICE_TYPE_WICAP: //WiCap
                    break;
                case 3:
                    break;
                case 255:
                    break;
                case 2:
                    break;
            }
        }

        /// <summary>
        /// Delivers a server command to a WVSM device. The uiid text is encoded back to bytes to
        /// find the device, and other device types are ignored. The command is forwarded to the
        /// hardware, recorded with AddCommand and marked in the received-command status.
        /// </summary>
        private static void ProcessDeviceCommandMessage(DeviceMessage message)
        {
            try
            {
                DeviceCommandUpload request = DeviceCommandUpload.Parser.ParseFrom(message.Body);
                if(request == null)
                {
                    return;
                }

                Device device = DeviceContainer.INSTANCE.FindDeviceFromUniqueInstanceID(Encoding.UTF8.GetBytes(request.Uiid));
                if (device == null) { return; }
                switch (device.deviceType)
                {
                    case Device.DEVICE_TYPE_WVSM:
                        var wvsm = (WvsmDevice)device;
                        // Only a WVSM whose input source is local receives the command; remote
                        // devices return before any data is sent or recorded.
                        if (!wvsm.deviceInputSource.isLocal)
                        {
                            return;
                        }
                        byte[] data = request.Data.ToByteArray();
                        int dataType = request.Type;
                        DeviceIO.SendDataToDevice(wvsm, data, dataType);
                        wvsm.AddCommand(data, dataType, false, true);
                        wvsm.UpdateCommandReceivedStatus(dataType, false, false);
                        break;
                   
                }
            }
            catch { Log.WriteErrorLogEntry("ProcessDeviceCommandMessage fail"); }
        }

        private static void ProcessDeviceResponseMessage(DeviceMessage message)
        {
            try
            {
                DeviceCommandUpload request = DeviceCommandUpload.Parser.ParseFrom(message.Body);
                if (request == null)
                {
                    return;
                }

                Device device = DeviceContainer.INSTANCE.FindDeviceFromUniqueInstanceID(Encoding.UTF8.GetBytes(request.Uiid));
                if (device == null) { return; }
            }
            catch { Log.WriteErrorLogEntry("ProcessDeviceResponseMessage fail"); }
        }
        private static void ProcessSnapshotListReponseMessage(DeviceMessage message)
        {
        }
        private static void ProcessHighResEcgResponse(DeviceMessage message)
        {
        }
    }
}
