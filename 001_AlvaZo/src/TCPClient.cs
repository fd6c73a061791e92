/*
 * Maintains a single client connection to a configured TCP server using three background threads
 * that start on the first INSTANCE access. A manager thread connects, authenticates, sends
 * keep-alive, role and broadcast requests, and steps each device's request and upload state
 * machines about once a second. A read thread pulls framed packets off the stream and hands them
 * to TCPClientProcessing, and a write thread drains a locked queue filled by AddPacketToSendList.
 * The threads coordinate through the shouldClose flag, the readFinished and writeFinished flags
 * and auto-reset events, and DisconnectFromServer waits for both workers to go idle before the
 * manager may reconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using PrideTia.Framing;

namespace AlvaZo
{
    /// <summary>
    /// Lazily created singleton: the constructor is private, so every caller shares one connection,
    /// one send queue and one set of threads.
    /// </summary>
    class TCPClient
    {
        // Properties that might change with new message types, max size, etc.
        private const int MIN_TCP_PACKET_SIZE = 16;
        /// <summary>
        /// Together with MIN_TCP_PACKET_SIZE (16), bounds the payload length a frame header may
        /// announce, which must also be a multiple of 16; this value also sizes the read buffer and
        /// the socket send and receive buffers.
        /// </summary>
        private const int MAX_TCP_PACKET_SIZE = 65536;

        internal const int OPTIMAL_PACKET_SIZE = 64512;

        /// <summary>
        /// In seconds: the stream read timeout, and how long a sent request may stay unanswered
        /// before its device state machine times out.
        /// </summary>
        private const int RESPONSE_TIMEOUT = 10;
        /// <summary>
        /// In seconds, the wait measured from the send time in the patient Get ID error state
        /// before that request is retried.
        /// </summary>
        private const int DELAY = 5;

        /// <summary>
        /// Created under objLock by INSTANCE.
        /// </summary>
        private static TCPClient instance = null;
        private static Object objLock = new Object();

        TcpClient tcpClient;
        NetworkStream tcpStream;
        /// <summary>
        /// True while the matching worker thread is idle, waiting for a connection; they start true
        /// so the first connection attempt is allowed, are cleared when a connection is made, and
        /// are set again when the worker leaves its loop.
        /// </summary>
        bool readFinished, writeFinished;
        /// <summary>
        /// Set by either worker or by StopClient to end both worker loops for the current
        /// connection; only DisconnectFromServer clears it, after both workers have finished.
        /// </summary>
        bool shouldClose;

        /// <summary>
        /// Oldest-first queue of complete outgoing packets, guarded by sendListLock; filled by
        /// AddPacketToSendList from any thread and drained by the write thread.
        /// </summary>
        List<byte[]> sendList;
        object sendListLock;

        internal bool isAuthenticated;
        internal bool wantsBroadcasts;
        internal bool requestedBroadcastStatus;

        /// <summary>
        /// Time of the last broadcast mode request, used to space those requests more than 5
        /// seconds apart.
        /// </summary>
        internal DateTime broadcastTime;

        /// <summary>
        /// Auto-reset event that wakes the write thread as soon as a packet is queued.
        /// </summary>
        EventWaitHandle writeEventWaitHandle;
        /// <summary>
        /// Each is set once per new connection and releases its waiting worker exactly once.
        /// </summary>
        EventWaitHandle readyToReadEventWaitHandle, readyToWriteEventWaitHandle;
        /// <summary>
        /// Lets SignalTcpClientThread wake the manager before its 1-second wait runs out.
        /// </summary>
        EventWaitHandle tcpTaskEventWaitHandle;

        /// <summary>
        /// Counts packets that failed processing or threw; the read thread closes the connection at
        /// 64, and DisconnectFromServer resets it to 0.
        /// </summary>
        internal int errorsOnConnection;
        internal bool connectedToServer;

        /// <summary>
        /// Updated only when a keep-alive is sent, so while authenticated a keep-alive goes out
        /// roughly every 5 seconds regardless of other traffic.
        /// </summary>
        DateTime lastSentTimeStamp;
        /// <summary>
        /// lastReceivedTimeStamp marks the last successfully processed packet for the 120-second
        /// silence check; authenticationTimeStamp spaces authentication attempts 5 seconds apart.
        /// </summary>
        DateTime lastReceivedTimeStamp, authenticationTimeStamp;

        /// <summary>
        /// Reset to User on every disconnect; multiOrgRoleTime spaces role requests more than 300
        /// seconds apart.
        /// </summary>
        internal PrideTia.Protobufs.VALMETRAUserItem.Types.Role multiOrgRole;
        internal DateTime multiOrgRoleTime;

        /// <summary>
        /// Runs once, under objLock, from INSTANCE.
        /// </summary>
        private TCPClient()
        {
            sendList = new List<byte[]>();
            sendListLock = new Object();

            writeEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            readyToReadEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            readyToWriteEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            tcpTaskEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            lastSentTimeStamp = DateTime.Now;
            lastReceivedTimeStamp = DateTime.Now;
            // Backdated 10 seconds so the first authentication attempt is not held back by the
            // 5-second spacing.
            authenticationTimeStamp = DateTime.Now.AddSeconds(-10);

            readFinished = true;
            writeFinished = true;
            shouldClose = false;
            isAuthenticated = false;
            wantsBroadcasts = false;
            // wantsBroadcasts starts false, so if this setting is true the manager sends broadcast
            // mode requests once authenticated until the two flags match.
            requestedBroadcastStatus = GlobalSettings.settings.enableBroadcastsOnStart;

            // Backdated 5 seconds; the check needs more than 5 seconds, so the first broadcast
            // request can go out on the first tick that finds a mismatch.
            broadcastTime = DateTime.Now.AddSeconds(-5);

            connectedToServer = false;
            errorsOnConnection = 0;

            multiOrgRole = PrideTia.Protobufs.VALMETRAUserItem.Types.Role.User;
            // Backdated 295 seconds against the 300-second interval, so the first role request
            // goes out on the first authenticated tick that comes more than 5 seconds after
            // construction.
            multiOrgRoleTime = DateTime.Now.AddSeconds(-295);

            // All three are background threads, so they do not keep the process alive; the two
            // workers block on their ready events until the manager connects.
            Thread clientReadThread = new Thread(HandleClientReadThread);
            clientReadThread.IsBackground = true;
            clientReadThread.Start();

            Thread clientWriteThread = new Thread(HandleClientWriteThread);
            clientWriteThread.IsBackground = true;
            clientWriteThread.Start();

            Thread tcpClientThread = new Thread(TcpClientThread);
            tcpClientThread.IsBackground = true;
            tcpClientThread.Start();
        }

        /// <summary>
        /// Access is serialized by objLock, so only one instance and one set of threads is ever
        /// created.
        /// </summary>
        internal static TCPClient INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new TCPClient();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Only raises shouldClose: the workers leave their loops, the manager's next tick sees a
        /// finished worker and calls DisconnectFromServer, which clears the flag, so the client
        /// reconnects later if the server is still enabled.
        /// </summary>
        internal void StopClient()
        {
            shouldClose = true;
        }

        #region TCP Client Read Thread 

        /// <summary>
        /// For each connection, reads a fixed 56-byte framing header, validates it, then reads the
        /// payload length it announces and passes the payload, the header hash and the HMAC to
        /// TCPClientProcessing.ProcessTCPData; any read failure, end of stream or bad header ends
        /// the connection.
        /// </summary>
        private void HandleClientReadThread()
        {
            int numberOfBytesRead;
            int count, bytesReadCount;
            bool wasDisconnected;
            // One buffer is reused for the header and the payload, sized to the largest allowed
            // payload.
            byte[] readBuffer = new byte[MAX_TCP_PACKET_SIZE];
            byte[] headerHash = new byte[MIN_TCP_PACKET_SIZE], headerMessageHmac = new byte[32];

            Thread.CurrentThread.Name = "TCPClient HandleClientReadThread";

            while (!Program.terminateThreads)
            {
                // Blocks until the manager has opened a new stream.
                readyToReadEventWaitHandle.WaitOne();

                wasDisconnected = false;

                // Loop until the TCP client exit flag is set
                while (!wasDisconnected && !Program.terminateThreads && !shouldClose)
                {
                    bytesReadCount = 0;
                    // 0x38 is the 56-byte framing header length; bytesReadCount is the write
                    // offset into readBuffer.
                    count = 0x38;

                    try
                    {
                        // Set on every pass; if DisconnectFromServer has set tcpStream to null
                        // this throws and ends the loop. A read that exceeds this 10-second
                        // timeout throws below and also ends the connection.
                        tcpStream.ReadTimeout = RESPONSE_TIMEOUT * 1000;
                    }
                    catch
                    {
                        shouldClose = true;
                        wasDisconnected = true;
                        break;
                    }

                    // Read the framing packet
                    while (count > 0)
                    {
                        try
                        {
                            // Read may return fewer bytes than requested, so the loop keeps the
                            // offset and the remaining count until the whole header is in; a
                            // return of 0 means the peer closed the stream.
                            numberOfBytesRead = tcpStream.Read(readBuffer, bytesReadCount, count);
                        }
                        catch
                        {
                            shouldClose = true;
                            wasDisconnected = true;
                            break;
                        }
                        if (numberOfBytesRead == 0)
                        {
                            shouldClose = true;
                            wasDisconnected = true;
                            break;
                        }
                        bytesReadCount += numberOfBytesRead;
                        count -= numberOfBytesRead;
                    }
                    // Something happened during the reception operation
                    if (wasDisconnected)
                    {
                        break;
                    }
                    // Do we have a valid framing packet?
                    if (readBuffer[0] == 0xAA && readBuffer[1] == 0x55)
                    {
                        // Validate the checksum 
                        if (!CRC32.ValidateCRC32(readBuffer, 0, 0x38))
                        {
                            // A header with the two marker bytes but a failing CRC over its 56
                            // bytes ends the connection; a header without the markers is skipped
                            // without closing, and the next 56 bytes are read as a new header.
                            shouldClose = true;
                            wasDisconnected = true;
                            break;
                        }
                        // The payload read below starts at offset 0 and overwrites the header,
                        // which is why the hash and HMAC are copied out first.
                        bytesReadCount = 0;
                        // Get the TCP packet payload length
                        count = readBuffer[2];
                        // The payload length is big-endian in bytes 2 and 3; for example 0x01 then
                        // 0x00 gives 256.
                        count <<= 8;
                        count |= readBuffer[3];

                        // Validate that the length is valid
                        if (count < MIN_TCP_PACKET_SIZE || count > MAX_TCP_PACKET_SIZE || (count % MIN_TCP_PACKET_SIZE != 0))
                        {
                            // Lengths must be 16 to 65536 and a multiple of 16: 256 passes, while
                            // 8 or 100 closes the connection.
                            shouldClose = true;
                            wasDisconnected = true;
                            break;
                        }
                        // Bytes 4 to 19 hold the 16-byte hash and bytes 20 to 51 the 32-byte HMAC;
                        // both are passed to ProcessTCPData with the payload.
                        Array.Copy(readBuffer, 4, headerHash, 0, MIN_TCP_PACKET_SIZE);
                        Array.Copy(readBuffer, 0x10 + 4, headerMessageHmac, 0, 32);

                        // Keep trying until we have the TCP packet payload
                        while (count > 0)
                        {
                            try
                            {
                                // Same partial-read handling as the header, now filling the
                                // announced payload length from offset 0.
                                numberOfBytesRead = tcpStream.Read(readBuffer, bytesReadCount, count);
                            }
                            catch
                            {
                                shouldClose = true;
                                wasDisconnected = true;
                                break;
                            }
                            if (numberOfBytesRead == 0)
                            {
                                shouldClose = true;
                                wasDisconnected = true;
                                break;
                            }
                            bytesReadCount += numberOfBytesRead;
                            count -= numberOfBytesRead;
                        }
                        // Something happened during the reception operation
                        if (wasDisconnected)
                        {
                            break;
                        }
                        // Process the received TCP packet
                        try
                        {
                            // A false result or an exception counts as an error but keeps the
                            // connection; only a true result refreshes lastReceivedTimeStamp,
                            // which feeds the manager's 120-second silence check.
                            bool validProcess = TCPClientProcessing.ProcessTCPData(readBuffer, bytesReadCount, headerHash, headerMessageHmac);
                            if (!validProcess) 
                            {
                                errorsOnConnection++;
                            }
                            else
                            {
                                lastReceivedTimeStamp = DateTime.Now;
                            }
                        }
                        catch 
                        {
                            errorsOnConnection++;
                        }
                    }

                    // Checked after every header, skipped ones included, so errors accumulated
                    // over the whole connection close it once they reach 64.
                    if (errorsOnConnection >= 64)
                    {
                        Log.WriteErrorLogEntry("Too many errors on TCP connection for IP address: " +
                            TCPClientSettings.settings.serverIPAddress);

                        shouldClose = true;
                        wasDisconnected = true;
                        break;
                    }
                }

                // Tells the manager and DisconnectFromServer that this worker is idle; it then
                // waits for the next ready event.
                readFinished = true;
            }
        }
        #endregion
        #region TCP Client Write Thread
        /// <summary>
        /// For each connection, sends queued packets in order whenever AddPacketToSendList wakes it
        /// or at least every second, until shouldClose is set or a write fails.
        /// </summary>
        private void HandleClientWriteThread()
        {
            bool wasDisconnected = false;

            Thread.CurrentThread.Name = "TCPClient HandleClientWriteThread";

            while (!Program.terminateThreads)
            {
                readyToWriteEventWaitHandle.WaitOne();

                wasDisconnected = false;

                // Loop until the TCP client exit flag is set
                while (!wasDisconnected && !Program.terminateThreads && !shouldClose)
                {
                    // Timed wait, so shouldClose and terminateThreads are rechecked at least every
                    // second even when nothing is queued.
                    writeEventWaitHandle.WaitOne(1000);

                    lock (sendListLock)
                    {
                        // Reached only if another thread set shouldClose during the wait; with an
                        // empty queue the loop ends at once, otherwise the queued packets are
                        // still attempted.
                        if (shouldClose && sendList.Count == 0)
                        {
                            wasDisconnected = true;
                            break;
                        }

                        // Runs once per queued packet but always takes element 0, so packets go
                        // out oldest first and each is removed only after its Write succeeds; a
                        // failed write leaves the packet at the head of the queue.
                        for (int i = sendList.Count - 1; i >= 0; i--)
                        {
                            byte[] buffer = null;
                            try
                            {
                                buffer = sendList.ElementAt(0);
                            }
                            catch
                            {
                                sendList.RemoveAt(0);
                            }

                            // While tcpStream is null nothing is sent or removed, so packets stay
                            // queued.
                            if (buffer != null && tcpStream != null)
                            {
                                try
                                {
                                    tcpStream.Write(buffer, 0, buffer.Length);
                                    sendList.RemoveAt(0);
                                }
                                catch
                                {
                                    // Ends this pass; the outer loop then exits because
                                    // shouldClose is set.
                                    shouldClose = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Marks the writer idle so the manager can tear down and later reconnect.
                writeFinished = true;
            }
        }
        #endregion 
        #region Sending Messages
        /// <summary>
        /// Queues a complete packet for the write thread and wakes it; null is ignored. The queue
        /// is not cleared on disconnect, so packets queued while disconnected are sent once the
        /// next connection's write thread runs.
        /// </summary>
        internal void AddPacketToSendList(byte[] bufferIn)
        {
            if (bufferIn != null)
            {
                lock (sendListLock)
                {
                    sendList.Add(bufferIn);
                }
                writeEventWaitHandle.Set();
            }
        }
        #endregion 
        /// <summary>
        /// Closes the stream and socket, then polls once a second until both workers report
        /// finished; closing the stream makes the read thread's Read fail, which sets shouldClose
        /// and lets the writer leave too. shouldClose is cleared only afterwards, since clearing it
        /// earlier would keep the writer looping and writeFinished would never become true.
        /// </summary>
        internal void DisconnectFromServer()
        {
            if (tcpStream != null)
            {
                tcpStream.Close();
                tcpStream = null;
            }

            if (tcpClient != null)
            {
                tcpClient.Close();
                tcpClient = null;
            }

            while (!readFinished || !writeFinished)
            {
                Thread.Sleep(1000);
            }

            shouldClose = false;

            isAuthenticated = false;
            connectedToServer = false;
            wantsBroadcasts = false;

            errorsOnConnection = 0;

            multiOrgRole = PrideTia.Protobufs.VALMETRAUserItem.Types.Role.User;
            // Backdated 297 seconds, so after the next connection authenticates the role is
            // requested again once about 3 seconds have passed since this disconnect.
            multiOrgRoleTime = DateTime.Now.AddSeconds(-297);
        }
        #region TCP Client Task Management
        /// <summary>
        /// Manager loop: connects when disconnected; when connected it drives authentication,
        /// periodic messages and the per-device state machines, ticking every second or sooner when
        /// signalled.
        /// </summary>
        private void TcpClientThread()
        {
            Thread.CurrentThread.Name = "TCPClient TcpClientThread";

            while (!Program.terminateThreads)
            {
                // With the server disabled, any open connection is dropped and the loop idles on a
                // plain sleep without waiting on the signal.
                if (!TCPClientSettings.settings.useTcpServer)
                {
                    if (connectedToServer)
                    {
                        DisconnectFromServer();
                    }

                    Thread.Sleep(1000);
                    continue;
                }

                tcpTaskEventWaitHandle.WaitOne(1000);

                // Handle the client software
                if (connectedToServer)
                {
                    // More than 120 seconds without a successfully processed packet forces a
                    // reconnect; the timestamp is reset so the silence window starts afresh.
                    TimeSpan elapsed = DateTime.Now.Subtract(lastReceivedTimeStamp);

                    if (elapsed.TotalSeconds > 120)
                    {
                        DisconnectFromServer();

                        Thread.Sleep(1000);

                        lastReceivedTimeStamp = DateTime.Now;
                    }

                    // If either worker has finished, the connection is broken or closing, so it is
                    // torn down; connectedToServer drops to false and a later tick reconnects.
                    if (readFinished || writeFinished)
                    {
                        DisconnectFromServer();
                    }
                    else if (!isAuthenticated)
                    {
                        // Until authenticated, an authentication message is resent at most every 5
                        // seconds, and no other messages or device logic run.
                        elapsed = DateTime.Now.Subtract(authenticationTimeStamp);
                        if (elapsed.TotalSeconds >= 5)
                        {
                            TCPClientProcessAuthentication.CreateAndSendAuthenticationMessage();
                        
                            authenticationTimeStamp = DateTime.Now;
                        }
                    }
                    else
                    {
                        // The role is requested again each time more than 300 seconds have passed
                        // since the last request.
                        elapsed = DateTime.Now.Subtract(multiOrgRoleTime);
                        if (elapsed.TotalSeconds > 300)
                        {
                            TCPClientProcessAdmin.CreateAndSendGetUserRoleMessage();
                            multiOrgRoleTime = DateTime.Now;
                        }

                        // Process every device on the system
                        lock (DeviceContainer.INSTANCE.deviceListLock)
                        {
                            // deviceListLock is held across the whole pass over all devices, so
                            // other code taking that lock waits until every device has been
                            // handled.
                            int count = DeviceContainer.INSTANCE.deviceList.Count;

                            for (int i = 0; i < count; i++)
                            {     
                                Device device = DeviceContainer.INSTANCE.deviceList[i];                               
                                HandleDeviceLogic(device);
                            }
                        }

                        // Do we need to send a keep alive?
                        elapsed = DateTime.Now.Subtract(lastSentTimeStamp);
                        // A keep-alive is sent once more than 5 seconds have passed since the
                        // previous one.
                        if (elapsed.TotalSeconds > 5)
                        {
                            TCPClientProcessKeepAlive.CreateAndSendKeepAliveMessage();

                            lastSentTimeStamp = DateTime.Now;
                        }

                         // Check to see if the broadcast setting needs to be changed
                        if (wantsBroadcasts != requestedBroadcastStatus)
                        {
                            // The broadcast mode request is repeated at most once every 5 seconds
                            // while the two flags differ.
                            TimeSpan elapsedBroadcast = DateTime.Now - broadcastTime;

                            if (elapsedBroadcast.TotalSeconds > 5)
                            {
                                TCPClientProcessVitals.CreateAndSendBroadcastModeMessage();

                                broadcastTime = DateTime.Now;
                            }
                        }
                    }
                }
                else
                {
                    // Start a new connection attempt
                    if (!connectedToServer && readFinished && writeFinished)
                    {
                        // Both workers must be idle so neither is still using the previous stream.
                        try
                        {
                            tcpClient = new TcpClient();

                            // Socket buffers match the largest allowed payload size.
                            tcpClient.SendBufferSize = MAX_TCP_PACKET_SIZE;
                            tcpClient.ReceiveBufferSize = MAX_TCP_PACKET_SIZE;

                            tcpClient.Connect(IPAddress.Parse(TCPClientSettings.settings.serverIPAddress),
                                              TCPClientSettings.settings.serverPort);

                            tcpStream = tcpClient.GetStream();

                            // Flags are set before the events so the released workers see the new
                            // connection state; each auto-reset Set releases its worker once.
                            readFinished = false;
                            writeFinished = false;
                            connectedToServer = true;

                            readyToReadEventWaitHandle.Set();
                            readyToWriteEventWaitHandle.Set();

                            // Starts the 120-second silence window at connection time.
                            lastReceivedTimeStamp = DateTime.Now;
                        }
                        catch (SocketException ex)
                        {
                            // Two specific socket error codes are not logged, so repeated failures
                            // of those kinds stay quiet; any other failure is logged, and the
                            // attempt is retried on the next tick either way.
                            if (ex.ErrorCode != 0x274C && ex.ErrorCode != 0x274D)
                            {
                                Log.WriteErrorLogEntry("Failed to connect to server at: " +
                                   TCPClientSettings.settings.serverIPAddress);
                            }
                        }
                        catch
                        {
                            Log.WriteErrorLogEntry("Failed to connect to server at: " +
                                   TCPClientSettings.settings.serverIPAddress);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wakes the manager loop early instead of letting it wait out its 1-second timeout.
        /// </summary>
        internal void SignalTcpClientThread()
        {
            tcpTaskEventWaitHandle.Set();
        }
        #endregion
        #region Device Server Processing
        /// <summary>
        /// Steps a device's independent request and upload state machines once per manager tick.
        /// Each status is an integer on device.tcpClientConnection: a send step moves to a waiting
        /// state and records a timestamp, and a timeout moves back to a retry state or on to a
        /// final one. Values not handled in a switch are left unchanged.
        /// </summary>
        private void HandleDeviceLogic(Device device)
        {
            TimeSpan elapsed;

            // Handle patient ID status options
            switch (device.tcpClientConnection.patientGetIdStatus)
            {
                default:
                case 0:
                    // Do nothing
                    break;

                // Not started
                case 1:                
                    // Status 1 only moves to 2, so the Get ID request goes out one tick later.
                    device.tcpClientConnection.patientGetIdStatus = 2;
                    break;
            
                // Get not sent
                case 2:
                    // The status moves to 3 before the send, so only one request goes out per
                    // attempt.
                    device.tcpClientConnection.patientGetIdStatus = 3;
                    
                    TCPClientProcessPatient.CreateAndSendGetPatientIdMessage(device);
                    device.tcpClientConnection.patientGetIdTimeStamp = DateTime.Now;
                    break;

                // Get sent
                case 3:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.patientGetIdTimeStamp);
                    // Times out once more than RESPONSE_TIMEOUT seconds have passed since the
                    // send.
                    if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                    {
                        device.tcpClientConnection.patientGetIdStatus = 4;
                    }
                    break;

                // Get error
                case 4:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.patientGetIdTimeStamp);
                    // Measured from the same send time, so this is already past DELAY when the
                    // state is entered: a request sent at t=0 times out near t=11, returns to 2 on
                    // the next tick and is resent on the tick after.
                    if (elapsed.TotalSeconds > DELAY)
                    {
                        device.tcpClientConnection.patientGetIdStatus = 2;
                    }
                    break; 

                case 5:
                    // Nothing to do here, we succeeded
                    break;
            }

            // Handle patient info status options
            switch (device.tcpClientConnection.patientGetInfoStatus)
            {
                default:
                case 0:
                    // Do nothing
                    break;

                // Get not sent
                case 1:
                    // Get Info sends straight from 1, with no extra step; after a timeout, state 3
                    // returns to 1 on the next tick because the send time is already more than
                    // DELAY ago.
                    device.tcpClientConnection.patientGetInfoStatus = 2;
                    
                    TCPClientProcessPatient.CreateAndSendGetPatientInfoMessage(device, false);
                    device.tcpClientConnection.patientGetInfoTimeStamp = DateTime.Now;
                    break;

                // Get sent
                case 2:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.patientGetInfoTimeStamp);
                    if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                    {
                        device.tcpClientConnection.patientGetInfoStatus = 3;
                    }
                    break;

                // Get error
                case 3:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.patientGetInfoTimeStamp);
                    if (elapsed.TotalSeconds > DELAY)
                    {
                        device.tcpClientConnection.patientGetInfoStatus = 1;
                    }
                    break;
            }

            // Handle patient ID status options
            switch (device.tcpClientConnection.patientSetIdStatus)
            {
                default:
                case 0:
                case 1:
                    // Do nothing
                    break;

                // Set not sent
                case 2:
                    // Set ID is not retried: a timeout moves it to 5, which this method leaves
                    // alone.
                    device.tcpClientConnection.patientSetIdStatus = 3;

                    TCPClientProcessPatient.CreateAndSendSetPatientIdMessage(device);
                    device.tcpClientConnection.patientSetIdTimeStamp = DateTime.Now;
                    break;

                // Set sent
                case 3:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.patientSetIdTimeStamp);
                    if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                    {
                        device.tcpClientConnection.patientSetIdStatus = 5;
                    }
                    break;

                // Audit pending
                case 6:
                    // Change the status as soon as we have a chance
                    device.tcpClientConnection.patientSetIdStatus = 7;

                    // The audit message carries the device's current patientId, decoded from bytes
                    // as UTF-8, together with the requested setPatientId.patientId.
                    TCPClientProcessPatient.CreateAndSendPatientChangeIdLiveDataMessage(
                        System.Text.UTF8Encoding.UTF8.GetString(device.patientId),
                        device.tcpClientConnection.setPatientId.patientId,                         
                        device);

                    device.tcpClientConnection.patientSetIdTimeStamp = DateTime.Now;
                    break;

                // Audit sent
                case 7:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.patientSetIdTimeStamp);
                    if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                    {
                        // An unanswered audit also ends in 5 without a retry.
                        device.tcpClientConnection.patientSetIdStatus = 5;
                    }
                    break;

                case 4:
                case 5:
                    // Do nothing
                    break;
            }

            // Handle patient info status options
            switch (device.tcpClientConnection.patientSetInfoStatus)
            {
                default:
                case 0:
                case 1:
                    // Do nothing
                    break;

                // Set not sent
                case 2:
                    // Like Set ID, Set Info ends in 5 after a timeout with no retry.
                    device.tcpClientConnection.patientSetInfoStatus = 3;

                    TCPClientProcessPatient.CreateAndSendSetPatientInfoMessage(device, false);
                    device.tcpClientConnection.patientSetInfoTimeStamp = DateTime.Now;
                    break;

                // Set sent
                case 3:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.patientSetInfoTimeStamp);
                    if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                    {
                        device.tcpClientConnection.patientSetInfoStatus = 5;
                    }
                    break;

                case 4:
                case 5:
                    // Do nothing
                    break;
            }

            // Handle image upload status options
            switch (device.tcpClientConnection.uploadImageStatus)
            {
                default:
                case 0:
                    // Do nothing
                    break;

                // Upload not sent
                case 1:
                    // Image uploads retry without limit: each timeout returns the status to 1, so
                    // the message is resent roughly every RESPONSE_TIMEOUT seconds until the
                    // status is changed to something else.
                    device.tcpClientConnection.uploadImageStatus = 2;

                    TCPClientProcessImage.CreateAndSendImageUploadMessage(device);
                    device.tcpClientConnection.uploadImageTimeStamp = DateTime.Now;
                    break;

                // Upload sent
                case 2:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.uploadImageTimeStamp);
                    if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                    {
                        device.tcpClientConnection.uploadImageStatus = 1;
                    }
                    break;

                case 3:
                case 4:
                    // Do nothing
                    break;
            }

            // Handle note upload status options
            switch (device.tcpClientConnection.uploadNoteStatus)
            {
                default:
                case 0:
                    // Do nothing
                    break;

                // Upload not sent
                case 1:
                    // Same unlimited retry cycle as image uploads.
                    device.tcpClientConnection.uploadNoteStatus = 2;

                    TCPClientProcessNote.CreateAndSendNoteUploadMessage(device);
                    device.tcpClientConnection.uploadNoteTimeStamp = DateTime.Now;
                    break;

                // Upload sent
                case 2:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.uploadNoteTimeStamp);
                    if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                    {
                        device.tcpClientConnection.uploadNoteStatus = 1;
                    }
                    break;

                case 3:
                case 4:
                    // Do nothing
                    break;
            }

            // Handle vitals status options
            switch (device.tcpClientConnection.trendDataFromServerStatus)
            {
                default:
                case 0:
                case 1:
                    // Do nothing
                    break;

                // Not sent
                case 2:
                    // Device types 0 and 1 use CreateAndSendVitalsRequestMessage; all other types
                    // use the proto request, passing the device's vitals data length.
                    if (device.deviceType == 0 || device.deviceType == 1)
                    {
                        TCPClientProcessVitals.CreateAndSendVitalsRequestMessage(device);
                    }
                    else
                    {
                        TCPClientProcessVitals.CreateAndSendProtoVitalsRequestMessage(device, (int)HistoricalDataType.Vitals, device.GetDataLength((int)HistoricalDataType.Vitals));
                    }
                    device.tcpClientConnection.trendDataFromServerStatus = 3;
                    device.tcpClientConnection.trendDataTimeStamp = DateTime.Now;
                    break;

                // Sent
                case 3:
                    elapsed = DateTime.Now.Subtract(device.tcpClientConnection.trendDataTimeStamp);
                    if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                    {
                        // A timeout goes back to 2, which resends on the next tick.
                        device.tcpClientConnection.trendDataFromServerStatus = 2;
                    }
                    break;

                case 4:
                    // Nothing to do here, we succeeded
                    break;
            }

            // Everything below runs only for devices with upload enabled and a local input source.
            if (device.tcpClientConnection.uploadDataEnabled && device.deviceInputSource.isLocal)
            {
                // Live Data Upload for any active data - non-blocking
                if (device.tcpClientConnection.validLiveDataLength > 0 && device.tcpClientConnection.lockAcquired)
                {
                    // Live data is sent on every tick while there is valid data and the server
                    // lock is held, whatever the historical upload state.
                    TCPClientProcessVitals.CreateAndSendLiveVitalsUploadMessage(device);
                }

                // Handle historical data upload status options
                switch (device.tcpClientConnection.historicalDataStatus)
                {
                    default:
                        break;

                    // Check to see if new data is available from the device
                    case 1:
                        // If the lock is already held, the lock request is skipped and the flow
                        // goes straight to asking for the DSN.
                        if (device.IsDataAvailableForUpload())
                        {
                            if (!device.tcpClientConnection.lockAcquired)
                            {
                                device.tcpClientConnection.historicalDataStatus = 2;
                            }
                            else
                            {
                                device.tcpClientConnection.historicalDataStatus = 4;
                            }
                        }
                        break;

                    // Request a lock from the server
                    case 2:
                        // Moves to 3 before sending, so the lock request goes out once per
                        // attempt.
                        device.tcpClientConnection.historicalDataStatus = 3;

                        TCPClientProcessVitals.CreateAndSendVitalsGetLockMessage(device);
                        device.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                        break;

                    // Lock pending
                    case 3:
                        // Both checks run on each tick: a lock moves the state to 4, but if more
                        // than 10 seconds have passed since the request, the state is still reset
                        // to 1 and the cycle starts again.
                        if (device.tcpClientConnection.lockAcquired)
                        {
                            device.tcpClientConnection.historicalDataStatus = 4;
                        }
                        elapsed = DateTime.Now.Subtract(device.tcpClientConnection.historicalDataTimeStamp);
                        if (elapsed.TotalSeconds > 10)
                        {
                            device.tcpClientConnection.historicalDataStatus = 1;
                        }
                        break;

                    // Request latest DSN from the server
                    case 4:
                        device.tcpClientConnection.historicalDataStatus = 5;

                        TCPClientProcessVitals.CreateAndSendVitalsGetDsnMessage(device);
                        device.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                        break;

                    // DSN pending
                    case 5:
                        // dsnAcquired is consumed here, and the timestamp is refreshed so the
                        // 10-second check below measures from now and does not fire; it also
                        // starts the 10-second window used by state 6.
                        if (device.tcpClientConnection.dsnAcquired)
                        {
                            device.tcpClientConnection.dsnAcquired = false;
                            device.tcpClientConnection.historicalDataStatus = 6;

                            device.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                        }
                        elapsed = DateTime.Now.Subtract(device.tcpClientConnection.historicalDataTimeStamp);
                        if (elapsed.TotalSeconds > 10)
                        {
                            device.tcpClientConnection.historicalDataStatus = 1;
                        }
                        break;

                    // Create new data package
                    case 6:
                        // With no data available, the state stays in 6 with the lock held. If
                        // GetDataForUpload keeps returning false for more than 10 seconds after
                        // the DSN or the last send, the lock is released through state 10.
                        if (device.IsDataAvailableForUpload())
                        {
                            if(device.GetDataForUpload())
                            {
                                device.tcpClientConnection.historicalDataStatus = 8;
                            }
                            else
                            {
                                elapsed = DateTime.Now.Subtract(device.tcpClientConnection.historicalDataTimeStamp);
                                if (elapsed.TotalSeconds > 10)
                                {
                                    device.tcpClientConnection.historicalDataStatus = 10;
                                }
                            }
                        }
                        break;

                    // Send new data package
                    case 8:
                        // Set to 9 first; for device types other than 0 and 1 with no status
                        // objects it becomes 14, so waveforms are tried next. Both timestamps are
                        // set on every path.
                        device.tcpClientConnection.historicalDataStatus = 9;

                        if(device.deviceType == 0 || device.deviceType == 1)
                        {
                            TCPClientProcessVitals.CreateAndSendHistoricalVitalsUploadMessage(device);
                        }
                        else if(device.tcpClientConnection.historicalStatusObjects.Count > 0)
                        {
                            TCPClientProcessVitals.CreateAndSendHistoricalVitalsCombinedMessage(device, (int)HistoricalDataType.Vitals);
                        }
                        else
                        {
                            device.tcpClientConnection.historicalDataStatus = 14;
                        }

                        device.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                        device.tcpClientConnection.lastUploadTimeStamp = DateTime.Now;
                        break;

                    // Send waveform data
                    case 14:
                        // Pending data is picked in the order waveforms, other data, then status;
                        // with nothing pending the flow returns to 6 to build the next package.
                        if(device.tcpClientConnection.historicalWaveformObjects.Count > 0)
                        {
                            device.tcpClientConnection.historicalDataStatus = 15;
                            TCPClientProcessVitals.CreateAndSendHistoricalVitalsCombinedMessage(device, (int)HistoricalDataType.Waveforms);
                            device.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                            device.tcpClientConnection.lastUploadTimeStamp = DateTime.Now;
                        }
                        else if(device.tcpClientConnection.historicalOtherObjects.Count > 0)
                        {
                            device.tcpClientConnection.historicalDataStatus = 16;
                        }
                        else if(device.tcpClientConnection.historicalStatusObjects.Count > 0)
                        {
                            device.tcpClientConnection.historicalDataStatus = 8;
                        }
                        else
                        {
                            device.tcpClientConnection.historicalDataStatus = 6;
                        }
                        break;

                    // Send other data
                    case 16:
                        // Here the order is other data, then status, then waveforms; with nothing
                        // pending the flow returns to 6.
                        if(device.tcpClientConnection.historicalOtherObjects.Count > 0)
                        {
                            device.tcpClientConnection.historicalDataStatus = 17;
                            TCPClientProcessVitals.CreateAndSendHistoricalVitalsCombinedMessage(device, (int)HistoricalDataType.Annotations);
                            device.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                            device.tcpClientConnection.lastUploadTimeStamp = DateTime.Now;
                        }
                        else if(device.tcpClientConnection.historicalStatusObjects.Count > 0)
                        {
                            device.tcpClientConnection.historicalDataStatus = 8;
                        }
                        else if(device.tcpClientConnection.historicalWaveformObjects.Count > 0)
                        {
                            device.tcpClientConnection.historicalDataStatus = 14;
                        }
                        else
                        {
                            device.tcpClientConnection.historicalDataStatus = 6;
                        }
                        break;

                    // Waiting for an upload acknowledgement
                    case 9:
                    case 15:
                    case 17:
                        // Only the timeout is handled in these waiting states; when it passes, the
                        // whole cycle restarts at 1.
                        elapsed = DateTime.Now.Subtract(device.tcpClientConnection.historicalDataTimeStamp);
                        if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                        {
                            device.tcpClientConnection.historicalDataStatus = 1;
                        }
                        break;

                    // Release the lock
                    case 10:
                        // Reached from 6 when no package could be built; the release request is
                        // sent once.
                        device.tcpClientConnection.historicalDataStatus = 11;

                        TCPClientProcessVitals.CreateAndSendVitalsReleaseLockMessage(device);
                        device.tcpClientConnection.historicalDataTimeStamp = DateTime.Now;
                        break;

                    // Release sent
                    case 11:
                        elapsed = DateTime.Now.Subtract(device.tcpClientConnection.historicalDataTimeStamp);
                        if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                        {
                            // After the timeout the local lock and DSN flags are cleared whether
                            // or not a reply came, and the cycle restarts at 1.
                            device.tcpClientConnection.historicalDataStatus = 1;
                            device.tcpClientConnection.lockAcquired = false;
                            device.tcpClientConnection.dsnAcquired = false;
                        }
                        break;

                    // Resend for DSN
                    case 12:
                        // After more than 5 seconds the flow returns to 2 and goes through the
                        // lock and DSN steps again.
                        elapsed = DateTime.Now.Subtract(device.tcpClientConnection.historicalDataTimeStamp);
                        if (elapsed.TotalSeconds > 5)
                        {
                            // This cycles us back to the beginning to go through all of the other steps
                            device.tcpClientConnection.historicalDataStatus = 2;
                        }
                        break;
                }

                switch (device.tcpClientConnection.additionalFileUploadStatus)
                {
                    default:
                        break;

                    // If we have a new file, send it
                    case 1:
                        // Moves to 2 even when nothing is sent (device types other than 0 and 1
                        // with no additionalFileMessages), and the timestamp is still recorded, so
                        // such a device returns to 1 after the timeout and checks again.
                        device.tcpClientConnection.additionalFileUploadStatus = 2;

                        if(device.deviceType == 0 || device.deviceType == 1)
                        {
                            TCPClientProcessVitals.CreateAndSendAdditionalFileUploadMessage(device);
                        }
                        else if (device.additionalFileMessages.Count > 0)
                        {
                            TCPClientProcessVitals.CreateAndSendAdditionalProtoFileUploadMessage(device);
                        }
                        
                        device.tcpClientConnection.additionalFileUploadTimeStamp = DateTime.Now;
                        break;

                    // Wait for the acknowledgement from the server
                    case 2:
                        elapsed = DateTime.Now.Subtract(device.tcpClientConnection.additionalFileUploadTimeStamp);
                        if (elapsed.TotalSeconds > RESPONSE_TIMEOUT)
                        {
                            // An unacknowledged upload is resent once more than RESPONSE_TIMEOUT
                            // seconds have passed.
                            device.tcpClientConnection.additionalFileUploadStatus = 1;
                        }
                        break; 
                }
            }
        }

        #endregion
    }
}
