/*
 * Queues vitals messages that arrive on TCP connections and handles them one at a time on a single
 * background worker thread. Network code calls AddReceivedData and then SignalProcessDataThread,
 * and the worker drains the queue. Raw binary frames are routed by their message-type byte, and
 * protobuf DeviceMessages are routed by the header's SubResource. Handlers read or write files in
 * the connection's organization folder under the common data or archive path (nfo locks, record
 * data, snapshot lists, high-resolution ECG blocks). They then reply to the sender or broadcast to
 * other clients through TCPServerProcessing. The INSTANCE getter builds the queue and wait handle
 * and starts the worker on first access.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using PrideTia.Protobufs;
using PrideTia.Framing;
using System.Security.Cryptography;

namespace AlvaZo
{
	/// <summary>
	/// Holds one FIFO of pending messages that any thread may fill and only the worker thread
	/// empties, woken by an auto-reset event.
	/// </summary>
	internal class TCPServerProcessVitals
	{
        #region Vital Signs Protocol related constants
        /// <summary>
        /// Values of the message-type byte in raw vitals frames; ProcessVitalsMessage switches on
        /// them, and each reply's first byte repeats the request's type.
        /// </summary>
        internal const byte LOCK_MESSAGE = 0x00;
        internal const byte UNLOCK_MESSAGE = 0x01;
        internal const byte DSN_MESSAGE = 0x02;
        internal const byte HISTORICAL_VITALS_UPLOAD = 0x03;
        internal const byte LIVE_VITALS_UPLOAD = 0x04;
        internal const byte VITALS_REQUEST = 0x05;
        /// <summary>
        /// LIVE_VITALS_BROADCAST and DEVICE_COMMAND_BROADCAST are only written into outgoing
        /// broadcast buffers; incoming frames with these types are ignored.
        /// </summary>
        internal const byte LIVE_VITALS_BROADCAST = 0x06;
        internal const byte ADDITIONAL_FILE_UPLOAD = 0x07;
        internal const byte SET_BROADCAST_MODE = 0x08;
        internal const byte HISTORICAL_VITALS_REQUEST = 0x09;
        internal const byte QUICK_TREND_REQUEST = 0x0a;
        internal const byte DEVICE_COMMAND_UPLOAD = 0x0b;
        internal const byte DEVICE_COMMAND_BROADCAST = 0x0c;

        /// <summary>
        /// Type indicator in an additional-file upload, which selects the saved file's extension: 0
        /// gives .snp, 1 gives .cnt, and anything else gives .err.
        /// </summary>
        internal const byte SNAPSHOT_FILE_TYPE = 0x00;
        internal const byte CONTINUE_FILE_TYPE = 0x01;
        #endregion
        internal static TCPServerProcessVitals INSTANCE
        {
            get
            {
                // The lock makes two threads that hit the first access together see the same
                // instance, so only one worker thread is started through this getter.
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new TCPServerProcessVitals();
                    }
                }
                return instance;
            }
        } private static TCPServerProcessVitals instance = null;
        private static Object objLock = new Object();
        /// <summary>
        /// Set by StopThread and read by the worker after each wake-up; StartThread clears it
        /// before it starts a new worker.
        /// </summary>
        private bool stopThread;
        /// <summary>
        /// Creating the queue and event before StartThread matters, because the worker dereferences
        /// both as soon as it runs.
        /// </summary>
        internal TCPServerProcessVitals()
        {
            receivedData = new Queue<ReceivedManagerData>();
            processWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            StartThread();
        }
        internal void StartThread()
        {
            stopThread = false;
            // The thread is a background thread, so it does not keep the process alive on shutdown
            // even if it is blocked in WaitOne.
            Thread processThreadObj = new Thread(ProcessThread);
            processThreadObj.IsBackground = true;
            processThreadObj.Start();
        }
        internal void StopThread()
        {
            // The flag alone would not stop a worker blocked in WaitOne; Set wakes it so it sees
            // stopThread and breaks out before draining the queue.
            stopThread = true;
            processWaitHandle.Set();
        }
        internal void ProcessThread()
        {
            Thread.CurrentThread.Name = "TCPServerProcessVitals ProcessThread";
            while (!(Program.terminateServerThreads || stopThread))
            {
                // AutoReset means one Set wakes the worker once; several signals sent while it is
                // busy merge into one wake-up, which is harmless because each wake-up drains the
                // whole queue.
                processWaitHandle.WaitOne();
                if (stopThread)
                    break;
                // The inner loop empties everything queued, including items added while earlier
                // ones are processed, before the worker waits again.
                while (receivedData.Count > 0)
                {
                    try
                    {
                        ReceivedManagerData messageData;
                        // Only the Dequeue is done under the queue lock, so producers can enqueue
                        // while a message is being handled.
                        lock (receivedData)
                        {
                            messageData = receivedData.Dequeue();
                        }
                        // An entry carries either a raw byte frame (data) or a parsed protobuf
                        // message; raw data is checked first, and an entry with neither is
                        // dropped.
                        if (messageData.data != null)
                        {
                            ProcessVitalsMessage(messageData.tcpServerConnection, messageData.data, messageData.data.Length);
                        }
                        else if (messageData.message != null)
                        {
                            ProcessVitalsProtoMessage(messageData.tcpServerConnection, messageData.message);
                        }	
                    }
                    catch
                    {

                    }
                }
            }
        }
        internal Queue<ReceivedManagerData> receivedData;
        /// <summary>
        /// Enqueue alone does not wake the worker; callers must follow it with
        /// SignalProcessDataThread.
        /// </summary>
        internal void AddReceivedData(ReceivedManagerData dataIn)
        {
            lock (receivedData)
            {
                receivedData.Enqueue(dataIn);
            }
        }	
		internal EventWaitHandle processWaitHandle;
		internal void SignalProcessDataThread()
		{
			processWaitHandle.Set();	//process the data waiting, if any
		}
        /// <summary>
        /// Both paths go through Path.GetFullPath, so "..", "." and repeated separators are
        /// resolved before comparing. The root gets exactly one trailing separator, so folder
        /// "/d/org1" accepts "/d/org1/a.nfo" but rejects "/d/org10/a.nfo" and "/d/org1/../x". The
        /// comparison is ordinal, so it is case-sensitive.
        /// </summary>
        internal static bool IsInsideFolder(string path, string folder)
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
        }
        #region Process Received Data from TCP Server

        /// <summary>
        /// The type byte at MessageLocation.MESSAGE_TYPE picks the handler; each handler checks its
        /// own length rules, and unknown types fall through to default and are ignored.
        /// </summary>
        private void ProcessVitalsMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)   //a vitals message from a client to the server
        {
            byte messageType = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_TYPE];
            switch (messageType)
            {
                case LOCK_MESSAGE:
                    ProcessVitalsLockMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case UNLOCK_MESSAGE:
                    ProcessVitalsUnlockMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case DSN_MESSAGE:
                    ProcessVitalsDsnMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case HISTORICAL_VITALS_UPLOAD:
                    ProcessHistoricalVitalsUploadMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case LIVE_VITALS_UPLOAD:
                    ProcessLiveVitalsUploadMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case VITALS_REQUEST:
                    ProcessVitalsRequestMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case LIVE_VITALS_BROADCAST:
                    break;
                case ADDITIONAL_FILE_UPLOAD:
                    ProcessAdditionalFileUploadMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case SET_BROADCAST_MODE:
                    ProcessVitalsBroadcastModeMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case HISTORICAL_VITALS_REQUEST:
                    ProcessHistoricalVitalsRequestMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;
                case QUICK_TREND_REQUEST:
                    ProcessQuickTrendRequestMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break;  
                case DEVICE_COMMAND_UPLOAD:
                    ProcessDeviceCommandUploadMessage(tcpServerConnectionIn, receivedData, receivedDataLength);
                    break; 
                case DEVICE_COMMAND_BROADCAST:
                    break; 
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the first matching SubResource is handled, because each branch returns; a message
        /// whose SubResource matches none of these gets no reply.
        /// </summary>
        private void ProcessVitalsProtoMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                if (message.Header.SubResource == (uint)Header.Types.SubResource.HistoricalVitals)
                {
                    ProcessHistoricalVitalsCombinedMessage(tcpServerConnectionIn, message);
                    return;
                }

                if (message.Header.SubResource == (uint)Header.Types.SubResource.LiveVitals)
                {
                    ProcessProtoVitalsRequestMessage(tcpServerConnectionIn, message);
                    return;
                }

                if (message.Header.SubResource == (uint)Header.Types.SubResource.HistoricalVitalsWauParams)
                {
                    ProcessProtoHistoricalRequestMessage(tcpServerConnectionIn, message);
                    return;
                }

                // Report and ScreenshotList messages are not stored; they are passed on to other
                // clients unchanged.
                if (message.Header.SubResource == (uint)Header.Types.SubResource.Report || 
                    message.Header.SubResource == (uint)Header.Types.SubResource.ScreenshotList)
                {
                    ProcessDeviceCommandMessage(tcpServerConnectionIn, message);
                    return;
                }

                if (message.Header.SubResource == (uint)Header.Types.SubResource.QuickTrendVitals)
                {
                    ProcessQuickTrendMessage(tcpServerConnectionIn, message);
                    return;
                }

                if (message.Header.SubResource == (uint)Header.Types.SubResource.SnapshotsList)
                {
                    ProcessSnapshotsListMessage(tcpServerConnectionIn, message);
                    return;
                }

                if (message.Header.SubResource == (uint)Header.Types.SubResource.HighResECGWauList)
                {
                    ProcessHighResEcgMessage(tcpServerConnectionIn, message);
                    return;
                }
            }
            catch 
            {

            }
        }

        /// <summary>
        /// Asks for the nfo lock on a device file. The reply is [LOCK_MESSAGE, 1 on success else 0,
        /// filename length, filename bytes echoed from the request].
        /// </summary>
        private void ProcessVitalsLockMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)	
        {
            try
            {
                //the message should be: 2 size, 1 for message type, 1 for request or response, 1 for length, x for filename
                if (receivedDataLength >= 5)
                {
                    byte requestOrResponse = 0;
                    // The byte right after MESSAGE_DATA is a device number passed through to
                    // GetNfoFileLock; the next byte is the filename length.
                    byte deviceNumber = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA];
                    byte filenameLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 1 ];
                    // The total frame size must equal filename length plus 9; for a 12-byte name
                    // that is 21 bytes. Otherwise no lock is tried, but a failure reply (0) is
                    // still sent.
                    if (filenameLength + 9 == receivedDataLength)
                    {
                        byte[] filename = new byte[filenameLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 2, filename, 0, filenameLength);
                        string deviceNumberOnly = System.Text.Encoding.UTF8.GetString(filename, 0, filenameLength);
                        // The client sends the name without extension, and ".nfo" is added here,
                        // so a name "A17" becomes <data path><org>/A17.nfo.
                        string fileToLock = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + deviceNumberOnly + ".nfo";
                        bool loggedOn = false;
                        // A path that resolves outside the organization folder gives result 0
                        // without calling GetNfoFileLock, so the client gets a failure reply.
                        int result = IsInsideFolder(fileToLock, Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId) ? NfoFileIO.GetNfoFileLock(fileToLock, deviceNumber, tcpServerConnectionIn.connectionID, true, ref loggedOn ) : 0;
                        // Only a result of exactly 1 counts as success; the connection then
                        // records the file so it knows which nfo locks it holds.
                        if (result == 1)
                        {
                            requestOrResponse = 1; // yes, got the lock
                            //below, 1.0.5, the server remembers it's own nfo locks, this is used for remote control.
                            tcpServerConnectionIn.AddNfoFile(fileToLock); //a 1.0.5 relic for remote control.
                        }
                    }
                    //create response to client
                    byte[] response = new byte[3 + filenameLength];
                    response[0] = (byte)LOCK_MESSAGE;
                    response[1] = (byte)requestOrResponse; // either 0 for failed or 1 for success.
                    response[2] = (byte)filenameLength;
                    // The reply echoes the raw filename bytes from the request rather than
                    // re-encoding the decoded string.
                    Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 2, response, 3, filenameLength);
                    TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.VITALS, tcpServerConnectionIn, response);
                }
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessVitalsLockMessage fail");
            }
        }
        /// <summary>
        /// Releases an nfo lock this connection holds. Unlike the lock message, the filename length
        /// is the first data byte, and no device number is sent.
        /// </summary>
        private void ProcessVitalsUnlockMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                //the message should be: 2 size, 1 for message type, 1 for request or response, 1 for length, x for filename
                if (receivedDataLength >= 4)
                {
                    byte requestOrResponse = 0;
                    byte filenameLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA];
                    // The frame must be exactly filename length plus 8 bytes; otherwise the reply
                    // is sent with a result of 0.
                    if (filenameLength + 8 == receivedDataLength)
                    {
                        byte[] filename = new byte[filenameLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 1, filename, 0, filenameLength);
                        string deviceNumberOnly = System.Text.Encoding.UTF8.GetString(filename, 0, filenameLength);
                        string fileToUnlock = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + deviceNumberOnly + ".nfo";

                        // ReleaseNfoFileLock is given this connection's ID. The connection's own
                        // list is updated only when the release reports success.
                        bool result = NfoFileIO.ReleaseNfoFileLock(fileToUnlock, tcpServerConnectionIn.connectionID );
                        if (result) //ok, unlocked the file.
                        {
                            requestOrResponse = 1;
                            tcpServerConnectionIn.RemoveNfoFile(fileToUnlock);  //1.0.5
                        }
                        else
                        {
                            requestOrResponse = 0;      //else leave it as 0 to tell client the unlock failed.
                        }
                    }
                    //create response to client
                    byte[] response = new byte[3 + filenameLength];
                    response[0] = (byte)UNLOCK_MESSAGE;
                    response[1] = (byte)requestOrResponse; // either 0 for failed or 1 for success.
                    response[2] = (byte)filenameLength;
                    Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 1, response, 3, filenameLength);
                    TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.VITALS, tcpServerConnectionIn, response);
                }
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessVitalsUnlockMessage fail");
            }
        }
        /// <summary>
        /// Replies with the current DSN stored in a device's nfo file, which is 0 if the frame
        /// length is wrong or the read fails.
        /// </summary>
        private void ProcessVitalsDsnMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                //the message should be: 2 size, 1 for message type, 1 for request or response, 1 for length, x for filename
                if (receivedDataLength >= 4)
                {
                    uint DSN = 0;
                    byte filenameLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA];
                    if (filenameLength + 8 == receivedDataLength)
                    {
                        byte[] filename = new byte[filenameLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 1, filename, 0, filenameLength);
                        string deviceNumberOnly = System.Text.Encoding.UTF8.GetString(filename, 0, filenameLength);
                        string fileName = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + deviceNumberOnly + ".nfo";

                        //if the read fails, a DSN of 0 is returned.
                        NfoFileIO.GetNfoFileDsn(fileName, ref DSN );
                    }
                    //create response to client
                    byte[] response = new byte[3 + 3 + filenameLength];
                    response[0] = (byte)DSN_MESSAGE;
                    // The DSN is written big-endian; DSN 0x01020304 becomes response bytes 1..4 =
                    // 01 02 03 04.
                    response[1] = (byte)((DSN >> 24) & 0xff);
                    response[2] = (byte)((DSN >> 16) & 0xff);
                    response[3] = (byte)((DSN >> 8) & 0xff);
                    response[4] = (byte)(DSN & 0xff);
                    response[5] = (byte)filenameLength;
                    Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 1, response, 6, filenameLength);
                    TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.VITALS, tcpServerConnectionIn, response);
                }
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessVitalsDsnMessage fail");
            }

        }
        /// <summary>
        /// Saves one uploaded historical record to a data file and replies with a status byte and
        /// the DSN that DatFileIO.SaveData returns.
        /// </summary>
        private void ProcessHistoricalVitalsUploadMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 12)
                {
                    byte requestOrResponse = 0;
                    uint DSN = 0;
                    byte filenameLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 6];
                    // The record length is a 2-byte big-endian field, high byte first; bytes 0x01,
                    // 0x2C give 300.
                    int historicalDataLength = (int)(receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 7]); historicalDataLength <<= 8;
                    historicalDataLength |= (int)(receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 8]);
                    // The frame must be exactly name length + record length + 16 bytes; for a
                    // 10-byte name and a 300-byte record that is 326.
                    if (filenameLength + historicalDataLength + 16 == receivedDataLength)
                    {
                        byte[] filename = new byte[filenameLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 9, filename, 0, filenameLength);
                        string hardDiskFile = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + System.Text.Encoding.UTF8.GetString(filename, 0, filenameLength);

                        byte[] dataToSave = new byte[historicalDataLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 9 + filenameLength, dataToSave, 0, historicalDataLength);

                        // The data type is four bytes and the run ID two bytes, both big-endian,
                        // read from fixed frame indexes 3..6 and 7..8.
                        uint dataType = (uint)receivedData[3]; dataType <<= 8;
                        dataType |= (uint)receivedData[4]; dataType <<= 8;
                        dataType |= (uint)receivedData[5]; dataType <<= 8;
                        dataType |= (uint)receivedData[6];
                        uint vitalsRunId = (uint)receivedData[7]; vitalsRunId <<= 8;
                        vitalsRunId |= (uint)receivedData[8];

                        // A run ID of 0, or a path outside the organization folder, skips saving
                        // and sends a reply with status 0 and DSN 0.
                        if (vitalsRunId != 0 && IsInsideFolder(hardDiskFile, Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId))
                        {
                            bool loggedOn = false;
                            // The nfo lock is checked with device number 255 and a final argument
                            // of false. A result of 0 means this connection may not upload to the
                            // device, and the reply carries status 2.
                            if (NfoFileIO.GetNfoFileLock(hardDiskFile + ".nfo", 255, tcpServerConnectionIn.connectionID, false, ref loggedOn ) == 0)
                            {
                                requestOrResponse = 2;      //error if device is not uploading (or patch is "logged in" for this device)
                            }
                            else
                            {
                                // SaveData's byte return value is sent to the client as the
                                // status, and it fills DSN through the ref argument.
                                requestOrResponse = DatFileIO.SaveData(dataToSave, historicalDataLength, hardDiskFile, dataType, vitalsRunId, ref DSN);
                            }

                            //check to see if a plugin is setup for the historical data.
                            if (PluginIO.INSTANCE.pluginList.Count > 0) // no plugins, don't run plugins
                            {
                                EventIO.INSTANCE.dataEvent.Set(hardDiskFile + ".nfo"); //wake plugin thread
                            }
                        }
                    }
                    //create response to client
                    byte[] response = new byte[3 + 4 + 1 + filenameLength];
                    response[0] = (byte)HISTORICAL_VITALS_UPLOAD;
                    response[1] = (byte)requestOrResponse; // either 0 for failed or 1 for success.
                    response[2] = (byte)((DSN >> 24) & 0xff);
                    response[3] = (byte)((DSN >> 16) & 0xff);
                    response[4] = (byte)((DSN >> 8) & 0xff);
                    response[5] = (byte)(DSN & 0xff);
                    response[6] = (byte)filenameLength;
                    Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 9, response, 7, filenameLength);
                    TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.VITALS, tcpServerConnectionIn, response);
                }
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessHistoricalVitalsUploadMessage fail");
            }
        }
        /// <summary>
        /// Protobuf form of the historical upload. DatFileIO.SaveHistoricalData does both the save
        /// and the status, and the reply echoes the instance ID and data type with the new DSN.
        /// </summary>
        private void ProcessHistoricalVitalsCombinedMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                PrideTia.Protobufs.HistoricalDataUpload request = PrideTia.Protobufs.HistoricalDataUpload.Parser.ParseFrom(message.Body);
                if (request == null)
                    return;

                // A request with TotalSent of 0 is dropped with no reply, so the device gets no
                // response to it.
                if (request.TotalSent == 0)
                    return; //no dsn? this is an invalid historical data request from device.
                int status;
                uint outDSN = 0;

                status = DatFileIO.SaveHistoricalData(tcpServerConnectionIn.organizationId, request, ref outDSN);

                PrideTia.Protobufs.HistoricalDataUpload hdu = new HistoricalDataUpload();
                hdu.DsnResponse = outDSN;
                hdu.StatusResponse = status;
                hdu.UniqueInstanceId = request.UniqueInstanceId;
                hdu.DataType = request.DataType;

                // The first argument of CreateResponseHeader differs per handler (true here, false
                // in most reads); the status from the save is copied into the header and the body.
                PrideTia.Protobufs.Header header = Helper.CreateResponseHeader(true, 
                    (int)PrideTia.Protobufs.Header.Types.Resource.Vitals, 
                    (int)PrideTia.Protobufs.Header.Types.SubResource.HistoricalVitals, 
                    message.Header.RunId, 
                    Helper.GetUnixTime());
                header.Status = status;

                DeviceMessage combinedMessage = new DeviceMessage(header, hdu); //HistoricalDataUpload

                TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, tcpServerConnectionIn, combinedMessage.ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessHistoricalVitalsCombinedMessage fail");
            }
        }

        /// <summary>
        /// Passes a live vitals frame on to other clients without storing it.
        /// </summary>
        private void ProcessLiveVitalsUploadMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 6)
                {
                    // The waveform length is big-endian at frame indexes 4..5. The frame must be
                    // that length plus 10; a 100-byte waveform needs 110 bytes.
                    int waveformsLength = (int)(receivedData[4]); waveformsLength <<= 8;
                    waveformsLength |= (int)(receivedData[5]);

                    if (waveformsLength + 10 == receivedDataLength)
                    {
                        // The broadcast copies length − 6 bytes starting at index 2. For a
                        // 110-byte frame that is 104 bytes. Its first byte is then overwritten so
                        // receivers see LIVE_VITALS_BROADCAST instead of the upload type.
                        byte[] broadcastBuffer = new byte[receivedDataLength - 6];
                        Array.Copy(receivedData, 2, broadcastBuffer, 0, receivedDataLength - 6);
                        broadcastBuffer[0] = LIVE_VITALS_BROADCAST;
 					    //send out update to other PATCH clients ... 
					    TCPServerProcessing.CreateAndSendBroadcastMessage(tcpServerConnectionIn, (byte)TCPServerProcessing.NetworkMessageType.VITALS, broadcastBuffer, false); //V7.3.5
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessLiveVitalsUploadMessage fail");
            }
        }

        /// <summary>
        /// Reads consecutive fixed-size records starting at a DSN and returns them with the count
        /// read.
        /// </summary>
        private void ProcessVitalsRequestMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 11)
                {
                    byte requestOrResponse = 0;
                    byte DataRecordsReturned = 0;
                    byte filenameLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA];
                    // The start DSN is 4 bytes big-endian. It is built with add-and-shift, which
                    // gives the same result as OR here because each byte is added into zeroed low
                    // bits.
                    uint requestedStartDSN = (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 1]; requestedStartDSN <<= 8;
                    requestedStartDSN += (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 2]; requestedStartDSN <<= 8;
                    requestedStartDSN += (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 3]; requestedStartDSN <<= 8;
                    requestedStartDSN += (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 4];
                    int dataType = (int)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 5];
                    uint dataLength = (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 6]; dataLength <<= 8;
                    dataLength += (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 7];
                    // The buffer holds dataType × dataLength bytes, so the data-type byte also
                    // serves as the most records returned; dataType 4 with dataLength 50 allocates
                    // 200 bytes.
                    byte[] data = new byte[dataType * dataLength];
                    // The frame must be name length + 15 bytes. Otherwise no read is done, and the
                    // reply reports 0 records and status 0.
                    if (filenameLength + 15 == receivedDataLength)
                    {
                        byte[] filename = new byte[filenameLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 8, filename, 0, filenameLength);
                        string hardDiskFile = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + System.Text.Encoding.UTF8.GetString(filename, 0, filenameLength);
                        // ReadData returns how many records it filled; any count above zero counts
                        // as success.
                        DataRecordsReturned = DatFileIO.ReadData(data, dataType, hardDiskFile, requestedStartDSN, dataLength);
                        if(DataRecordsReturned > 0)
                        {
                            requestOrResponse = 1;      //success
                        }
                    }
                    //create response to client

                    byte [] response = new byte[10 + filenameLength + DataRecordsReturned * dataLength];
                    response[0] = (byte)VITALS_REQUEST;
                    response[1] = (byte)requestOrResponse; //success or otherwise
                    response[2] = (byte)((requestedStartDSN >> 24) & 0xff);
                    response[3] = (byte)((requestedStartDSN >> 16) & 0xff);
                    response[4] = (byte)((requestedStartDSN >> 8) & 0xff);
                    response[5] = (byte)((requestedStartDSN) & 0xff);
                    response[6] = (byte)DataRecordsReturned;
                    response[7] = (byte)((dataLength >> 8) & 0xff);
                    response[8] = (byte)(dataLength & 0xff);
                    response[9] = filenameLength;
                    Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 8, response, 10, filenameLength);
                    Array.Copy(data, 0, response, 10 + filenameLength, DataRecordsReturned * dataLength);
                    TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.VITALS, tcpServerConnectionIn, response);
                }
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessVitalsRequestMessage fail");
            }
        }
        /// <summary>
        /// Protobuf record read. It calls ReadHistoricalData once per DSN from DsnRequested up to
        /// TotalRequested records, and returns one chunk for each read that gave a result above
        /// zero.
        /// </summary>
        private void ProcessProtoVitalsRequestMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                PrideTia.Protobufs.VitalsRequest request = PrideTia.Protobufs.VitalsRequest.Parser.ParseFrom(message.Body);
                if (request == null)
                    return;

                byte[] uiidArray = request.UniqueInstanceId.ToByteArray();
                string filenameOnly = System.Text.Encoding.UTF8.GetString(uiidArray, 0, (int)uiidArray.Length);
                string fileName = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + filenameOnly;

                uint requestedStartDsn = request.DsnRequested;
                int requestedTotal = request.TotalRequested;
                int dataType = request.DataType;
                int dataLength = request.DataLength;

                List<PrideTia.Protobufs.HistoricalDataChunk> dataChunks = new List<PrideTia.Protobufs.HistoricalDataChunk>();
                byte bResponse = 0;
                // One buffer is reused for every DSN; ByteString.CopyFrom copies its current
                // contents, so later reads do not change chunks already added.
                byte[] data = new byte[dataLength];
                // If TotalRequested is 0 or negative the loop does not run, and the reply has no
                // chunks and a status of 0.
                for (uint i = 0; i < requestedTotal; i++)
                {
                    bResponse = DatFileIO.ReadHistoricalData(data, fileName, dataType, requestedStartDsn + i, dataLength);
                    if (bResponse > 0)   //success (or one or more records not found)
                    {
                        PrideTia.Protobufs.HistoricalDataChunk historicalDataChunk = new PrideTia.Protobufs.HistoricalDataChunk()
                        {
                            Dsn = requestedStartDsn + i,
                            HistoricalData = Google.Protobuf.ByteString.CopyFrom(data)
                        };
                        dataChunks.Add(historicalDataChunk);

                    }
                }

                PrideTia.Protobufs.VitalsRequest vitalsRequest = new PrideTia.Protobufs.VitalsRequest
                {
                    DataType = request.DataType,
                    DsnRequested = request.DsnRequested,
                    UniqueInstanceId = request.UniqueInstanceId,
                    DataLength = request.DataLength,
                    StatusResponse = bResponse,
                };
                vitalsRequest.DataChunks.AddRange(dataChunks.ToArray());

                Header responseHeader = Helper.CreateResponseHeader(false,
                    (int)PrideTia.Protobufs.Header.Types.Resource.Vitals,
                    (int)PrideTia.Protobufs.Header.Types.SubResource.LiveVitals,
                    message.Header.RunId,
                    Helper.GetUnixTime());
                responseHeader.Status = bResponse;

                byte[] response = new DeviceMessage(responseHeader, vitalsRequest).ToByteArray();

                TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, tcpServerConnectionIn, response);
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessProtoVitalsRequestMessage fail");
            }
        }

        /// <summary>
        /// Saves an uploaded snapshot or continuous file as raw bytes and replies with success or
        /// failure plus the echoed name.
        /// </summary>
        private void ProcessAdditionalFileUploadMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 8)
                {
                    bool bSuccessfulSaveOperation = false;
                    byte requestOrResponse = 0;
                    byte filenameLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA];
                    byte typeIndicator = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 1];   //0x00 for snapshot, 0x01 for continuous, else the "other not supported type"
                    byte dataFileNameLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 2];
                    // The content length is 2 bytes big-endian. The frame must be name length +
                    // content length + 12; a 20-byte name with 1000 bytes of content needs 1032.
                    uint dataContentsLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 3]; dataContentsLength <<= 8; dataContentsLength |= receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 4];
                    if ((uint)(dataFileNameLength + dataContentsLength + 12) == (uint)receivedDataLength)
                    {
                        byte[] filenameOnly = new byte[dataFileNameLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 5, filenameOnly, 0, dataFileNameLength);
                        string trimmedFilename = System.Text.Encoding.UTF8.GetString(filenameOnly, 0, dataFileNameLength);
                        string fileType = "";
                        switch (typeIndicator)
                        {
                            case SNAPSHOT_FILE_TYPE: fileType = ".snp"; break;
                            case CONTINUE_FILE_TYPE: fileType = ".cnt"; break;
                            default: fileType = ".err"; break;
                        }
                        // The extension comes from the type byte, so an unknown type still saves
                        // the content, but under a .err name.
                        string hardDiskFile = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + trimmedFilename + fileType;
                        byte[] fileData = new byte[(int)dataContentsLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + dataFileNameLength + 5, fileData, 0, dataContentsLength);
                        // The && stops short, so SaveRawData runs only when the target path stays
                        // inside the organization folder.
                        bSuccessfulSaveOperation = IsInsideFolder(hardDiskFile, Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId) && DatFileIO.SaveRawData(fileData, hardDiskFile);
                        if(bSuccessfulSaveOperation)
                        {
                            requestOrResponse = 1;
                        }
                    }
                    //create response to client
                    byte[] response = new byte[3 + dataFileNameLength];
                    response[0] = (byte)ADDITIONAL_FILE_UPLOAD;
                    response[1] = (byte)requestOrResponse; // either 0 for failed or 1 for success.
                    response[2] = dataFileNameLength;
                    Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 5, response, 3, dataFileNameLength);
                    TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.VITALS, tcpServerConnectionIn, response);
                }
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessAdditionalFileUploadMessage fail");
            }
        }

        /// <summary>
        /// Stores whether this connection wants broadcasts; the flag stays on the connection object
        /// until the next such message.
        /// </summary>
        private void ProcessVitalsBroadcastModeMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 5)
                {
                    // Convert.ToBoolean on a byte gives true for any nonzero value, so 0x01 and
                    // 0xFF both turn broadcasts on.
                    tcpServerConnectionIn.wantsBroadcasts = Convert.ToBoolean(receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA]);     // remember the client desire to remain between messages

                    //create response to client echoing what was set
                    byte[] response = new byte[2];
                    response[0] = (byte)SET_BROADCAST_MODE;
                    // The raw byte is echoed, not the normalized boolean, so a client that sent
                    // 0xFF gets 0xFF back.
                    response[1] = (byte)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA];
                    TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.VITALS, tcpServerConnectionIn, response);
                }
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessVitalsBroadcastModeMessage fail");
            }
        }

        /// <summary>
        /// Sends one chunk of up to 64512 bytes from a stored file at a client-given offset; the
        /// client asks for the next chunk by sending a larger offset.
        /// </summary>
        private void ProcessHistoricalVitalsRequestMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                bool bFileFound = true;
                byte bRecTrans = (byte)(Header.Types.PatchResponses.NotFound);       // filename not given
                int bytesRead = 0;
                // 64512 (0xFC00) is the chunk size, small enough for the 2-byte length field in
                // the reply.
                byte[] data = new byte[64512];
                if (receivedDataLength >= 9)
                {
                    // The offset is 4 bytes big-endian, read into a long so that large unsigned
                    // values stay positive.
                    long offset = (long)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 1]; offset <<= 8;
                    offset |= (long)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 2]; offset <<= 8;
                    offset |= (long)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 3]; offset <<= 8;
                    offset |= (long)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 4];
                    byte filenameLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA];

                    // The frame must be name length + 15 bytes; a wrong length, a path outside the
                    // organization, or a file that exists in neither folder gets no reply at all.
                    if (filenameLength + 15 == receivedDataLength)
                    {
                        byte[] filenameArray = new byte[filenameLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 8, filenameArray, 0, (int)filenameLength);
                        string filenameOnly = System.Text.Encoding.UTF8.GetString(filenameArray, 0, filenameLength);

                        string dataFile = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + filenameOnly;
                        if (!IsInsideFolder(dataFile, Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId))
                            return;

                        // If the file is not in the live data folder, the archive folder for the
                        // same organization is tried with the same name.
                        if (!File.Exists(dataFile))
                        {
                            dataFile = Program.COMMON_SERVER_ARCHIVED_PATH + tcpServerConnectionIn.organizationId + "/" + filenameOnly; //check if it's in archived.
                            if (!File.Exists(dataFile))
                            {
                                bFileFound = false;
                            }
                        }

                        if (bFileFound)
                        {
                            // SafeRead fills bytesRead. A full 64512 bytes means more may follow
                            // (Ok); fewer means the end of the file was reached (Finished); a
                            // failed read gives Error.
                            bool bGoodRead = FileIO.SafeRead(dataFile, data, offset, 64512, ref bytesRead);
                            if (bGoodRead)
                            {
                                //here, the ReadFile is ok.
                                if (bytesRead == 64512)
                                    bRecTrans = (byte)(Header.Types.PatchResponses.Ok);           // we have stuff to send!
                                else
                                    bRecTrans = (byte)(Header.Types.PatchResponses.Finished);       //file read ended prematurely, "finished"
                            }
                            else
                            {
                                bRecTrans = (byte)(Header.Types.PatchResponses.Error);         // an error occurred during read
                            }

                            // The reply is 9 + name length + bytesRead bytes. The offset is echoed
                            // in 4 bytes and bytesRead in 2; 64512 is sent as FC 00.
                            byte[] response = new byte[9 + filenameLength + bytesRead];
                            response[0] = (byte)HISTORICAL_VITALS_REQUEST;
                            response[1] = bRecTrans;
                            response[2] = (byte)(offset >> 24);       // 4 bytes of offset for offset reported
                            response[3] = (byte)(offset >> 16);
                            response[4] = (byte)(offset >> 8);
                            response[5] = (byte)offset;
                            response[6] = (byte)(bytesRead >> 8);     // len
                            response[7] = (byte)bytesRead;
                            response[8] = filenameLength;
                            Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 8, response, 9, filenameLength);
                            Array.Copy(data, 0, response, 9 + filenameLength, bytesRead);
                            TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.VITALS, tcpServerConnectionIn, response);
                        }
                    }
                }
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessPatientGetFileContentsMessage fail");
            }
        }
        /// <summary>
        /// Protobuf form of the chunked file read, with the same folder checks, archive fallback
        /// and Ok/Finished/Error rules as the raw version.
        /// </summary>
        private void ProcessProtoHistoricalRequestMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                PrideTia.Protobufs.HistoricalVitalsRequest request = PrideTia.Protobufs.HistoricalVitalsRequest.Parser.ParseFrom(message.Body);
                bool bFileFound = true;
                byte bRecTrans = (byte)(Header.Types.PatchResponses.NotFound);       // filename not given
                byte[] data = new byte[64512];

                string filenameOnly = request.Filename;
                long offset = request.Offset;
                int bytesRead = 0;

                string dataFile = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + filenameOnly;
                if (!IsInsideFolder(dataFile, Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId))
                    return;

                if (!File.Exists(dataFile))
                {
                    dataFile = Program.COMMON_SERVER_ARCHIVED_PATH + tcpServerConnectionIn.organizationId + "/" + filenameOnly; //check if it's in archived.
                    if (!File.Exists(dataFile))
                    {
                        bFileFound = false;
                    }
                }

                // Path rejection and a missing file both return with no reply.
                if (!bFileFound)
                    return;

                bool bGoodRead = FileIO.SafeRead(dataFile, data, offset, 64512, ref bytesRead);
                if (bGoodRead)
                {
                    //here, the ReadFile is ok.
                    if (bytesRead == 64512)
                        bRecTrans = (byte)(Header.Types.PatchResponses.Ok);           // we have stuff to send!
                    else
                        bRecTrans = (byte)(Header.Types.PatchResponses.Finished);       //file read ended prematurely, "finished"
                }
                else
                {
                    bRecTrans = (byte)(Header.Types.PatchResponses.Error);         // an error occurred during read
                }

                HistoricalVitalsRequest hvr = new HistoricalVitalsRequest
                {
                    StatusResponse = (int)bRecTrans,
                    Filename = request.Filename,
                    Offset = request.Offset,
                    Data = Google.Protobuf.ByteString.CopyFrom(data),
                    BytesRead = bytesRead
                };

                Header responseHeader = Helper.CreateResponseHeader(false,
                    (int)PrideTia.Protobufs.Header.Types.Resource.Vitals,
                    (int)PrideTia.Protobufs.Header.Types.SubResource.HistoricalVitalsWauParams,
                    message.Header.RunId,
                    Helper.GetUnixTime());
                responseHeader.Status = (int)bRecTrans;

                DeviceMessage dm = new DeviceMessage(responseHeader, hvr);

                TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, tcpServerConnectionIn, dm.ToByteArray());
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessProtoHistoricalRequestMessage fail");
            }
        }

        /// <summary>
        /// Reads a fixed 320-byte quick-trend block for a device type at a start DSN; the reply
        /// always carries all 320 bytes.
        /// </summary>
        private void ProcessQuickTrendRequestMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 9)
                {
                    byte requestOrResponse = 0;
                    byte filenameLength = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA];
                    uint requestedStartDSN = (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 1]; requestedStartDSN <<= 8;
                    requestedStartDSN += (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 2]; requestedStartDSN <<= 8;
                    requestedStartDSN += (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 3]; requestedStartDSN <<= 8;
                    requestedStartDSN += (uint)receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 4];
                    byte deviceType = receivedData[(int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 5];
                    byte[] data = new byte[320];
                    // The frame must be name length + 13. Otherwise the status stays 0 and the 320
                    // zero bytes are sent anyway.
                    if (filenameLength + 13 == receivedDataLength)
                    {
                        byte[] filename = new byte[filenameLength];
                        Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 6, filename, 0, filenameLength);
                        string filenameOnly = System.Text.Encoding.UTF8.GetString(filename, 0, filenameLength);
                        string fileName = Program.COMMON_SERVER_DATA_PATH + tcpServerConnectionIn.organizationId + "/" + filenameOnly;
                        requestOrResponse = DatFileIO.GetQuickTrendData(data, deviceType, fileName, requestedStartDSN);
                    }
                    //create response to client

                    byte[] response = new byte[7 + filenameLength + 320];
                    response[0] = (byte)QUICK_TREND_REQUEST;
                    response[1] = (byte)requestOrResponse; //success or otherwise
                    response[2] = (byte)((requestedStartDSN >> 24) & 0xff);
                    response[3] = (byte)((requestedStartDSN >> 16) & 0xff);
                    response[4] = (byte)((requestedStartDSN >> 8) & 0xff);
                    response[5] = (byte)((requestedStartDSN) & 0xff);
                    response[6] = filenameLength;
                    Array.Copy(receivedData, (int)TCPServerProcessing.MessageLocation.MESSAGE_DATA + 6, response, 7, filenameLength);
                    Array.Copy(data, 0, response, 7 + filenameLength, 320);
                    TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.VITALS, tcpServerConnectionIn, response);
                }
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessVitalsRequestMessage fail");
            }
        }

        /// <summary>
        /// Echoes the request's DSN, device type and Uiid back with status 0; no file is read in
        /// this path.
        /// </summary>
        private void ProcessQuickTrendMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                PrideTia.Protobufs.QuickTrendRequest request = PrideTia.Protobufs.QuickTrendRequest.Parser.ParseFrom(message.Body);

                byte bRecTrans = 0;

                QuickTrendRequest ptr = new QuickTrendRequest();
                ptr.Dsn = request.Dsn;
                ptr.DeviceType = request.DeviceType;
                ptr.Uiid = request.Uiid;

                Header responseHeader = Helper.CreateResponseHeader(false, 
                    (int)PrideTia.Protobufs.Header.Types.Resource.Vitals, 
                    (int)PrideTia.Protobufs.Header.Types.SubResource.QuickTrendVitals,
                    message.Header.RunId,
                    Helper.GetUnixTime());
                responseHeader.Status = (int)bRecTrans;

                DeviceMessage dmResponse = new DeviceMessage(responseHeader, ptr);
                TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, tcpServerConnectionIn, dmResponse.ToByteArray());
            }
            catch   //bad message or file I/O issue, etc. if fail just drop packet
            {
                Log.WriteErrorLogEntry("ProcessQuickTrendMessage fail");
            }
        }

        /// <summary>
        /// Passes a device command frame on to other clients. The last argument to
        /// CreateAndSendBroadcastMessage is true here but false for live vitals.
        /// </summary>
        private void ProcessDeviceCommandUploadMessage(TCPServerConnection tcpServerConnectionIn, byte[] receivedData, int receivedDataLength)
        {
            try
            {
                if (receivedDataLength >= 6)
                {
                    // The payload length is big-endian at indexes 4..5 and an extra info length is
                    // at index 6. The frame must total payload + extra info + 11; 200 + 5 gives
                    // 216.
                    int protobufsPayloadLength = (int)(receivedData[4]); protobufsPayloadLength <<= 8;
                    protobufsPayloadLength |= (int)(receivedData[5]);
                    byte addInfoLen = receivedData[6];

                    if (protobufsPayloadLength + addInfoLen + 11 == receivedDataLength)
                    {
                        // As with live vitals, length − 6 bytes are copied from index 2, and the
                        // first byte is set to DEVICE_COMMAND_BROADCAST.
                        byte[] broadcastBuffer = new byte[receivedDataLength - 6];
                        Array.Copy(receivedData, 2, broadcastBuffer, 0, receivedDataLength - 6);
                        broadcastBuffer[0] = DEVICE_COMMAND_BROADCAST;
                        //send out update to other PATCH clients ...
                        TCPServerProcessing.CreateAndSendBroadcastMessage(tcpServerConnectionIn, (byte)TCPServerProcessing.NetworkMessageType.VITALS, broadcastBuffer, true);
                    }
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessDeviceCommandUploadMessage fail");
            }
        }

        /// <summary>
        /// Re-serializes the whole incoming DeviceMessage and broadcasts it to other clients; the
        /// sender gets no reply.
        /// </summary>
        private void ProcessDeviceCommandMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                //send out update to other PATCH clients ...
                TCPServerProcessing.CreateAndSendBroadcastMessage(tcpServerConnectionIn,
                    (byte)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, message.ToByteArray(), false);
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessDeviceCommandMessage fail");
            }
        }

        /// <summary>
        /// Reads or replaces a stored snapshot list (&lt;Uiid&gt;.snp). The file is kept encrypted
        /// with Encryption and chosen from the archive or live folder by request.Archived.
        /// </summary>
        private void ProcessSnapshotsListMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                // clearBody stays true except on a successful read, and it is passed as the first
                // argument of CreateResponseHeader.
                bool clearBody = true;
                PrideTia.Protobufs.SnapshotsListRequest response = new PrideTia.Protobufs.SnapshotsListRequest();
                byte status = 0;

                PrideTia.Protobufs.SnapshotsListRequest request = PrideTia.Protobufs.SnapshotsListRequest.Parser.ParseFrom(message.Body);
                if (request == null)
                    return;

                string snapshotFilePath = request.Archived ? Program.COMMON_SERVER_ARCHIVED_PATH : Program.COMMON_SERVER_DATA_PATH;
                string filename = snapshotFilePath + tcpServerConnectionIn.organizationId + "/" + request.Uiid + ".snp";
                if (!IsInsideFolder(filename, snapshotFilePath + tcpServerConnectionIn.organizationId))
                    return;
                // A missing file still gets a reply with status 1 and a response carrying only
                // Uiid and Historical.
                if (!File.Exists(filename))
                {
                    status = 1;
                }
                else
                {
                    // A read decrypts the stored bytes and parses them as a SnapshotsListRequest,
                    // which becomes the reply body.
                    if (message.Header.Type == Header.Types.Type.ReadRequest &&
                        File.Exists(filename))
                    {
                        clearBody = false;
                        byte[] encryptedFile = File.ReadAllBytes(filename);
                        encryptedFile = Encryption.Decrypt(encryptedFile);  //IPA  Encrypted
                        response = PrideTia.Protobufs.SnapshotsListRequest.Parser.ParseFrom(encryptedFile);
                        status = 1;
                    }
                    else if (message.Header.Type == Header.Types.Type.WriteRequest)
                    {
                        byte[] encryptedFile = new byte[message.Body.Length];
                        Array.Copy(message.Body, encryptedFile, encryptedFile.Length);
                        encryptedFile = Encryption.Encrypt(encryptedFile);  //IPA  Encrypted
                        File.WriteAllBytes(filename, encryptedFile);
                        status = 1;
                    }
                }

                // These two fields come from the request, so they replace whatever the stored list
                // held.
                response.Uiid = request.Uiid;
                response.Historical = request.Historical;

                Header responseHeader = Helper.CreateResponseHeader(clearBody,
                    (int)PrideTia.Protobufs.Header.Types.Resource.Vitals,
                    (int)PrideTia.Protobufs.Header.Types.SubResource.SnapshotsList,
                    message.Header.RunId,
                    Helper.GetUnixTime());
                responseHeader.Status = (int)status;

                DeviceMessage dm = new DeviceMessage(responseHeader, response);

                TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE,
                    tcpServerConnectionIn, dm.ToByteArray());
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessSnapshotsListMessage fail");
            }
        }

        /// <summary>
        /// Stores and returns high-resolution ECG waveforms in a flat &lt;Uiid&gt;.hre file. Each
        /// slot holds 12 lead blocks of 20512 bytes, and the last 2 bytes of each block hold the
        /// length of the encrypted data.
        /// </summary>
        private void ProcessHighResEcgMessage(TCPServerConnection tcpServerConnectionIn, DeviceMessage message)
        {
            try
            {
                int dataBlockSize = 20512;
                const int leadsPerSlot = 12;    //A slot is one block for each lead
                PrideTia.Protobufs.HighResEcgRequest response = new PrideTia.Protobufs.HighResEcgRequest();
                Header protobufsHeader;
                DeviceMessage dm;
                byte status = 0;

                PrideTia.Protobufs.HighResEcgRequest request = PrideTia.Protobufs.HighResEcgRequest.Parser.ParseFrom(message.Body);
                if (request == null)
                    return;

                string snapshotFilePath = request.Archived ? Program.COMMON_SERVER_ARCHIVED_PATH : Program.COMMON_SERVER_DATA_PATH;
                string hreFile = snapshotFilePath + tcpServerConnectionIn.organizationId + "/" + request.Uiid + ".hre";
                if (!IsInsideFolder(hreFile, snapshotFilePath + tcpServerConnectionIn.organizationId))
                    return;

                long hreSize = FileIO.GetFileSize(hreFile);
                // totalSlots counts only complete slots of 12 × 20512 = 246144 bytes; a
                // 500000-byte file gives 2.
                uint totalSlots = (uint)(hreSize / (leadsPerSlot * dataBlockSize));    //This is the max slots the ECG can report.
                
                if(message.Header.Type == Header.Types.Type.ReadRequest)
                {
                    // A read for a missing file gets one reply with header status 2 and lead 0.
                    if (!File.Exists(hreFile))
                    {
                        response = new PrideTia.Protobufs.HighResEcgRequest();
                        response.Slot = request.Slot;
                        response.Lead = 0;
                        response.Uiid = request.Uiid;
                        response.Historical = request.Historical;
                        response.Archived = request.Archived;
                        response.TotalSlots = totalSlots;

                        protobufsHeader = Helper.CreateResponseHeader(false,
                            (int)PrideTia.Protobufs.Header.Types.Resource.Vitals,
                            (int)PrideTia.Protobufs.Header.Types.SubResource.HighResECGWauList,
                            message.Header.RunId,
                            Helper.GetUnixTime());
                        protobufsHeader.Status = 2;

                        dm = new DeviceMessage(protobufsHeader, response);

                        TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, 
                            tcpServerConnectionIn, dm.ToByteArray());
                        return;
                    }

                    // A read sends one message per lead, up to 12, for the requested slot, in lead
                    // order.
                    byte[] data = new byte[dataBlockSize];
                    byte[] encryptedData;
                    //Read the leads for the Slot and send them individually.
                    for(int i = 0; i < leadsPerSlot; i++)
                    {
                        response = new PrideTia.Protobufs.HighResEcgRequest();
                        // The block offset is (slot × 12 + lead) × 20512; slot 2, lead 5 gives 29
                        // × 20512 = 594848.
                        long offset = ((request.Slot * leadsPerSlot) + i) * dataBlockSize;
                        // Clearing first means a short read past the end of the file leaves the
                        // length bytes at zero, so the loop stops instead of using the previous
                        // lead's data.
                        Array.Clear(data, 0, dataBlockSize);

                        // serverFileLock serializes this access with other code that holds the
                        // same lock on server files.
                        lock (FileIO.INSTANCE.serverFileLock)
                        {
                            using (FileStream file = File.Open(hreFile, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                            {
                                file.Seek(offset, SeekOrigin.Begin);
                                using (BinaryReader reader = new BinaryReader(file))
                                {
                                    reader.Read(data, 0, dataBlockSize);
                                }
                            }
                        }

                        // The stored length is read with BitConverter in the machine's byte order,
                        // the same way the write path stores it.
                        ushort actualBytes = BitConverter.ToUInt16(data, data.Length - 2);
                        if (actualBytes != 0)
                        {
                            encryptedData = new byte[actualBytes];
                            Array.Copy(data, encryptedData, actualBytes);
                            encryptedData = Encryption.Decrypt(encryptedData);
                            response.WaveformData = Google.Protobuf.ByteString.CopyFrom(encryptedData);
                            status = 1;
                        }
                        else
                        {
                            // The first empty lead ends the loop with no message for it; leads
                            // already sent stay sent, so a client may get fewer than 12.
                            status = 0;
                            break;
                        }

                        response.Slot = request.Slot;
                        response.Lead = (uint)i;
                        response.Uiid = request.Uiid;
                        response.Historical = request.Historical;
                        response.Archived = request.Archived;
                        response.TotalSlots = totalSlots;

                        protobufsHeader = Helper.CreateResponseHeader(false,
                            (int)PrideTia.Protobufs.Header.Types.Resource.Vitals,
                            (int)PrideTia.Protobufs.Header.Types.SubResource.HighResECGWauList,
                            message.Header.RunId,
                            Helper.GetUnixTime());
                        protobufsHeader.Status = (int)status;

                        dm = new DeviceMessage(protobufsHeader, response);

                        TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, 
                            tcpServerConnectionIn, dm.ToByteArray());
                    }

                }
                else if (message.Header.Type == Header.Types.Type.WriteRequest)
                {
                    // The waveform is encrypted before storage. Encrypted data longer than 20512
                    // bytes makes Array.Copy throw, which the catch below logs, and no reply is
                    // sent.
                    byte[] encryptedData = request.WaveformData.ToByteArray();
                    encryptedData = Encryption.Encrypt(encryptedData);
                    byte[] data = new byte[dataBlockSize];
                    Array.Copy(encryptedData, 0, data, 0, encryptedData.Length);
                    // The encrypted length is cast to ushort and placed in the block's last two
                    // bytes, which is what the read path checks for a nonzero value.
                    byte[] length = BitConverter.GetBytes((ushort)encryptedData.Length);   //unsigned short
                    Array.Copy(length, 0, data, data.Length - 2, length.Length);

                    // The lead here comes from the request, and the block goes to the same (slot ×
                    // 12 + lead) × 20512 offset that reads use.
                    long offset = ((request.Slot * leadsPerSlot) + request.Lead) * dataBlockSize;

                    lock (FileIO.INSTANCE.serverFileLock)
                    {
                        // OpenOrCreate lets the first write create the file. Seeking past its end
                        // and writing extends it, and the bytes in between read back as zeros, so
                        // unwritten leads look empty.
                        using (FileStream file = File.Open(hreFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                        {
                            file.Seek(offset, SeekOrigin.Begin);
                            using (BinaryWriter writer = new BinaryWriter(file))
                            {
                                writer.Write(data, 0, data.Length);
                            }
                        }
                    }
                    status = 1;

                    response.Slot = request.Slot;
                    response.Lead = request.Lead;
                    response.Uiid = request.Uiid;
                    response.Historical = request.Historical;
                    response.Archived = request.Archived;
                    // totalSlots was taken before this write, so a write that adds a new slot is
                    // not counted in this reply.
                    response.TotalSlots = totalSlots;

                    // The write reply sets the header's first argument to true and carries no
                    // waveform, only slot, lead, identity flags and totalSlots.
                    protobufsHeader = Helper.CreateResponseHeader(true,
                        (int)PrideTia.Protobufs.Header.Types.Resource.Vitals,
                        (int)PrideTia.Protobufs.Header.Types.SubResource.HighResECGWauList,
                        message.Header.RunId,
                        Helper.GetUnixTime());
                    protobufsHeader.Status = (int)status;

                    dm = new DeviceMessage(protobufsHeader, response);

                    TCPServerProcessing.CreateAndSendResponseMessage((byte)TCPServerProcessing.NetworkMessageType.DEVICE_MESSAGE, 
                        tcpServerConnectionIn, dm.ToByteArray());
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("ProcessHighResEcgMessage fail");
            }
        }
        #endregion
    }
}
