/*
 * A singleton takes in encrypted UDP frames, decrypts them on a background thread and keeps the
 * latest WiSync status. It also answers find and bandwidth replies, and can push bandwidth
 * settings back to the master. Callers enqueue a frame with AddReceivedData and then call
 * SignalProcessDataThread. The thread then authenticates each frame, splits it into a header and a
 * body, and dispatches on the header's resource. Advertise bodies replace the master and slave
 * status snapshots, and find or bandwidth replies set flags that other code polls. A one-second
 * timer clears status that has been stale for 30 seconds. Every 5 seconds, in auto mode, it sends
 * a new bandwidth level to the master endpoint when the device count calls for one.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Net;
using PrideTia.Framing;
using PrideTia.Protobufs;
using System.IO;
using System.Windows.Forms;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;

namespace AlvaZo
{
    class WiSyncIO
    {
        /// <summary>
        /// Created lazily by the INSTANCE getter; construction starts the timer and the processing
        /// thread.
        /// </summary>
        private static WiSyncIO instance = null;
        private static object objLock = new object();
        /// <summary>
        /// Held while masterStatus and slaveStatus are assigned in ProcessWiSyncAdvertise, so both
        /// come from the same advertise.
        /// </summary>
        private object statusLock = new object();
        /// <summary>
        /// Null until an advertise arrives, and null again once TimerTick sees more than 30 seconds
        /// without one.
        /// </summary>
        private PrideTia.Protobufs.WiSyncStatus masterStatus;
        private RepeatedField<PrideTia.Protobufs.WiSyncStatus> slaveStatus;
        /// <summary>
        /// Starts at construction time, so the 30-second expiry window also counts from
        /// construction until the first advertise.
        /// </summary>
        private DateTime wisyncReadyTime = DateTime.Now;
        /// <summary>
        /// Endpoint of the most recent frame that passed decryption; it is the send target for
        /// SendUdpDataToMaster and the reference for IsFromWisync.
        /// </summary>
        private IPEndPoint masterIpEndPoint;

        internal bool findSent = false;             // Used by WvsmSearchMachine.cs
        internal bool findReceived = false;         // Used by WvsmSearchMachine.cs
        internal Find find;                         // Used by WvsmSearchMachine.cs
        internal DateTime findTime;                 // Used by WvsmSearchMachine.cs
        internal bool bandwidthSent = false;        // Used by WvsmSearchMachine.cs
        internal bool bandwidthReceived = false;    // Used by WvsmSearchMachine.cs
        internal Bandwidth bandwidth;               // Used by WvsmSearchMachine.cs
        internal DateTime bandwidthTime;            // Used by WvsmSearchMachine.cs

        /// <summary>
        /// Auto-reset: one Set releases one WaitOne and then clears itself, so several Sets made
        /// while the thread is busy count as a single wake-up.
        /// </summary>
        internal EventWaitHandle processWaitHandle;
        /// <summary>
        /// Locked on itself for every Enqueue and Dequeue, because the producer and the processing
        /// thread run on different threads.
        /// </summary>
        internal Queue<ReceivedData> receivedData;

        /// <summary>
        /// While false, HandleAutoBandwidthLogic still runs every 5 seconds but sends nothing.
        /// </summary>
        internal bool autoBandwidthMode = false;
        private DateTime wisyncBandwidthTime = DateTime.Now;

        /// <summary>
        /// Set to true when any frame fails to unwrap; nothing in this class sets it back to false.
        /// </summary>
        internal bool invalidSecurityKey = false;   // WiSync Security Alerts (2.5.1 Update)
        /// <summary>
        /// Starts 290 seconds in the past, so against the 300-second gate the first alert can
        /// appear about 10 seconds after construction (300 − 290 = 10) instead of five minutes
        /// later.
        /// </summary>
        internal DateTime lastSecAlertTime = DateTime.Now.AddSeconds(-290);

        /// <summary>
        /// Private, so the only way to build the object is the INSTANCE getter.
        /// </summary>
        private WiSyncIO()
        {
            // Elapsed runs on a thread-pool thread, separate from ProcessThread, every 1000 ms.
            System.Timers.Timer timer1 = new System.Timers.Timer(1000);
            timer1.Elapsed += new ElapsedEventHandler(TimerTick);
            timer1.Enabled = true;

            receivedData = new Queue<ReceivedData>();

            // Starts non-signaled, so the processing thread blocks until the first
            // SignalProcessDataThread call.
            processWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            Thread processThread = new Thread(ProcessThread);
            // Background, so this loop does not keep the process alive at shutdown.
            processThread.IsBackground = true;
            processThread.Start();
        }

        /// <summary>
        /// Every access takes objLock; the first access constructs the object and thereby starts
        /// its timer and thread.
        /// </summary>
        internal static WiSyncIO INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new WiSyncIO();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Only queues the data; the processing thread does not run until SignalProcessDataThread
        /// is called.
        /// </summary>
        public void AddReceivedData(ReceivedData dataIn)
        {
            try
            {
                lock (receivedData)
                {
                    receivedData.Enqueue(dataIn);
                }
            }
            catch (Exception)
            {
                Log.WriteErrorLogEntry("Failed to load data to WVSM queue.");
            }
        }

        internal void SignalProcessDataThread()
        {
            processWaitHandle.Set();
        }

        /// <summary>
        /// The terminate flag is checked only after a wake-up, so the thread leaves its loop only
        /// once a signal arrives after the flag is set.
        /// </summary>
        internal void ProcessThread()
        {
            Thread.CurrentThread.Name = "WiSyncIO ProcessThread";
            while (Program.terminateThreads == false)
            {
                processWaitHandle.WaitOne();

                // Drains the whole queue on each wake-up, including items added while earlier ones
                // are processed; two items queued and then one signal are both handled.
                while (receivedData.Count > 0)
                {
                    try
                    {
                        ReceivedData received;
                        lock (receivedData)
                        {
                            received = receivedData.Dequeue();
                        }
                        // Any exception here, such as a protobuf parse failure, is dropped so that
                        // the loop moves on to the next queued item.
                        ProcessWiSyncUdpData(received.frame, received.inputSource.ipEndPoint);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Timer tick event.  It is called once every 1000mS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerTick(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Once no advertise has arrived for more than 30 seconds, both snapshots are cleared,
            // so GetMasterStatus and GetSlaveStatus return null.
            TimeSpan ts1 = DateTime.Now.Subtract(wisyncReadyTime);
            if (ts1.TotalSeconds > 30)
            {
                masterStatus          = null;
                slaveStatus = null;

            }

            ts1 = DateTime.Now.Subtract(wisyncBandwidthTime);
            if(ts1.TotalSeconds > 5)
            {
                // The timestamp is reset before the bandwidth logic runs, so the 5-second period
                // counts from the start of each run.
                wisyncBandwidthTime = DateTime.Now;
                HandleAutoBandwidthLogic();
            }    
            
        }

        /// <summary>
        /// Unwraps with the inbound AES key and the HMAC key; a WrapperException means the frame
        /// failed authentication or decryption.
        /// </summary>
        internal void ProcessWiSyncUdpData(Frame frame, IPEndPoint remoteIpEndPoint)
        {
            // Validate frame with personal key (1)
            IWrapper iWrapper = new Aes128CbcHmacWrapper(WiSyncSettings.GetKeyBytes((int)Key.Types.Type.Aes128Inbound), WiSyncSettings.GetKeyBytes((int)Key.Types.Type.HmacSha256));
            byte[] decryptedPayload;
            try
            {
                decryptedPayload = iWrapper.Unwrap(frame.Content);

            }
            catch (WrapperException)
            {
                // A failed frame is dropped after flagging, and the optional alert is rate-limited
                // by DisplayWiSyncSecAlert.
                invalidSecurityKey = true; // WiSync Security Alerts (2.5.1 Update)

                // Update Link to Check WiSync Security Status
                if (WiSyncSettings.INSTANCE.showWiSyncSecAlerts)
                {
                    DisplayWiSyncSecAlert();
                }

                return;
            }

            // Set only after a frame authenticates, but before the payload's structure is checked,
            // so a valid frame with a malformed body still moves the master endpoint.
            masterIpEndPoint = remoteIpEndPoint;

            // Part 0 is the protobuf Header and part 1 is the body; any further parts are ignored.
            IList<byte[]> list = DeviceIO.SplitPayload(decryptedPayload, 0, decryptedPayload.Length);

            // Check for valid array
            if (list.Count < 2)
            {
                return;
            }

            // Process Header
            Header header = Header.Parser.ParseFrom(list[0]);

            // Common decides which enum Resource is read as: shared resources (bandwidth, find,
            // key) or WiSync-specific ones (advertise, beacon, status).
            if (header.Common)
            {
                // Process Common (WiSync) Payload
                switch ((CommonResources)header.Resource)
                {
                    case CommonResources.Empty:
                        break;
                    case CommonResources.Bandwidth:
                        ProcessWiSyncBandwidth(list[1], remoteIpEndPoint);
                        break;
                    case CommonResources.Find:
                        ProcessWiSyncFind(list[1], remoteIpEndPoint);
                        break;
                    case CommonResources.Key:
                        ProcessWiSyncSecurity(list[1], remoteIpEndPoint);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Process WVSM Payload
                switch ((WiSyncResources)header.Resource)
                {
                    case WiSyncResources.WisyncEmpty:
                        break;
                    case WiSyncResources.WisyncAdvertise:
                        ProcessWiSyncAdvertise(list[1], remoteIpEndPoint);
                        break;
                    case WiSyncResources.WisyncBeacon:
                        ProcessWiSyncBeacon(list[1], remoteIpEndPoint);
                        break;
                    case WiSyncResources.WisyncStatus:
                        ProcessWiSyncStatus(list[1], remoteIpEndPoint);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Both snapshots come from one advertise; refreshing wisyncReadyTime afterwards restarts
        /// the 30-second expiry.
        /// </summary>
        private void ProcessWiSyncAdvertise(byte[] buffer, IPEndPoint remoteIpEndPoint)
        {
            lock (statusLock)
            {
                PrideTia.Protobufs.WiSyncAdvertise advertise = PrideTia.Protobufs.WiSyncAdvertise.Parser.ParseFrom(buffer);
                masterStatus = advertise.MasterStatus;
                slaveStatus = advertise.SlaveStatus;
            }
            wisyncReadyTime = DateTime.Now;
        }

        /// <summary>
        /// Records a bandwidth reply for polling code; this class never clears bandwidthReceived.
        /// </summary>
        private void ProcessWiSyncBandwidth(byte[] buffer, IPEndPoint remoteIpEndPoint)
        {
            bandwidthReceived = true;
            bandwidth = PrideTia.Protobufs.Bandwidth.Parser.ParseFrom(buffer);
        }

        private void ProcessWiSyncBeacon(byte[] buffer, IPEndPoint remoteIpEndPoint)
        {
        }

        /// <summary>
        /// Records a find reply for polling code; this class never clears findReceived.
        /// </summary>
        private void ProcessWiSyncFind(byte[] buffer, IPEndPoint remoteIpEndPoint)
        {
            findReceived = true;
            find = PrideTia.Protobufs.Find.Parser.ParseFrom(buffer);
        }

        private void ProcessWiSyncSecurity(byte[] buffer, IPEndPoint remoteIpEndPoint)
        {
        }

        private void ProcessWiSyncStatus(byte[] buffer, IPEndPoint remoteIpEndPoint)
        {
           
        }

        /// <summary>
        /// Returns null when there is no live snapshot; otherwise it returns a new WiSyncStatus
        /// carrying Bandwidth, Battery, DeviceCount and FriendlyId from the stored master status.
        /// </summary>
        internal PrideTia.Protobufs.WiSyncStatus GetMasterStatus()
        {
            if (masterStatus == null)
            {
                return null;
            }

            PrideTia.Protobufs.WiSyncStatus returnValue = new PrideTia.Protobufs.WiSyncStatus();
            returnValue.Bandwidth   = masterStatus.Bandwidth;
            returnValue.Battery     = masterStatus.Battery;
            returnValue.DeviceCount = masterStatus.DeviceCount;
            returnValue.FriendlyId  = masterStatus.FriendlyId;
            return returnValue;
        }

        /// <summary>
        /// Returns null when there is no live snapshot, or an empty list when the advertise listed
        /// no slaves. Each entry is a new status with Battery, DeviceCount and FriendlyId copied.
        /// </summary>
        internal List<PrideTia.Protobufs.WiSyncStatus> GetSlaveStatus()
        {
            List<PrideTia.Protobufs.WiSyncStatus> returnValue = new List<PrideTia.Protobufs.WiSyncStatus>();

            if (slaveStatus == null)
            {
                return null;
            }

            foreach (PrideTia.Protobufs.WiSyncStatus value in slaveStatus)
            {
                PrideTia.Protobufs.WiSyncStatus wiSyncStatus = new PrideTia.Protobufs.WiSyncStatus();
                wiSyncStatus.Battery     = value.Battery;
                wiSyncStatus.DeviceCount = value.DeviceCount;
                wiSyncStatus.FriendlyId  = value.FriendlyId;
                returnValue.Add(wiSyncStatus);
            }
            return returnValue;
        }

        internal void SendUdpDataToMaster(byte[] sendBuffer)
        {
            DeviceIO.SendUdpData(masterIpEndPoint, sendBuffer);
        }

        /// <summary>
        /// Only the IP addresses are compared, not the ports, and the result is false when either
        /// endpoint is null.
        /// </summary>
        internal bool IsFromWisync(IPEndPoint ipEndPointIn)
        {
            if (masterIpEndPoint != null)
            {
                if (ipEndPointIn != null)
                {
                    if (masterIpEndPoint.Address.Equals(ipEndPointIn.Address))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// (2.7.0 Bandwidth AUTO)
        /// This function is used as an 'Auto Bandwidth' indicator.  Based off of number of
        /// wvsm's the 'bandwidth' value is changed to accommodate optimal signal reception.
        /// </summary>
        private void HandleAutoBandwidthLogic()
        {
            // Counts the WVSM devices that are both repeated and not timed out; it takes
            // deviceListLock so that the list is not changed during enumeration.
            int wvsmCount = 0;

            // Create Bandwidth Container
            PrideTia.Protobufs.Bandwidth bandwidthCommand = new PrideTia.Protobufs.Bandwidth();

            // ONLY RESPOND if AutoBandwidthMode is on!
            if (autoBandwidthMode)
            {
                /* (New BandwidthLogic 1.2)
                 * Function to determine number of repeated WVSM's.
                 * Used for deciding which bandwidth to send to wisync.
                 */
                DeviceContainer deviceContainer = DeviceContainer.INSTANCE;
                lock (deviceContainer.deviceListLock)
                {
                    foreach (Device IO in deviceContainer.deviceList)
                    {
                        if ((IO.isRepeated) && (!IO.timedOut))
                        {
                            if (IO is WvsmDevice)
                                wvsmCount++;
                        }
                    }
                }
                /* BandwidthHigh  - Two or less wvsms in listview 
                 * BandwidthMedium  - Three or four wvsms in listview 
                 * BandwidthLow - 5 or more wvsms in listview */
                if (wvsmCount <= 2)
                {
                    bandwidthCommand.Level = BandwidthLevel.BandwidthHigh;
                }
                else if (wvsmCount > 2 && wvsmCount <= 4)
                {
                    bandwidthCommand.Level = BandwidthLevel.BandwidthMedium;
                }
                else
                {
                    bandwidthCommand.Level = BandwidthLevel.BandwidthLow;
                }

                // Update Bandwidth Value
                PrideTia.Protobufs.WiSyncStatus master = masterStatus;
                if (master != null)
                {
                    // A command goes out only when a master is known and its reported level
                    // differs, so an unchanged level causes no traffic every 5 seconds.
                    if (bandwidthCommand.Level != master.Bandwidth.Level)
                    {
                        SendBandwidthCommand(bandwidthCommand);
                    }
                }
            }
        }
        /// <summary>
        /// (2.7.0 Bandwidth AUTO)
        /// This function is used to send the protobuf bandwidth value to the wisync
        /// in the same way it was sent from the WiSync Tool.
        /// </summary>
        /// <param name="bwMessage"></param>
        private void SendBandwidthCommand(PrideTia.Protobufs.Bandwidth bwMessage)
        {
            byte[] sendBuffer, cmdData, cmdPayload;

            using (MemoryStream bwStream = new MemoryStream())
            {
                bwMessage.WriteTo(bwStream);
                sendBuffer = bwStream.ToArray();
            }

            cmdPayload = null;

            try
            {
                // Create Write Header
                Header writeHeader = new Header();
                // A common write request for the Bandwidth resource, the same Common/Resource
                // pairing that ProcessWiSyncUdpData dispatches on.
                writeHeader.Common = true;
                writeHeader.Type = Header.Types.Type.WriteRequest;
                writeHeader.Resource = (uint)CommonResources.Bandwidth;

                // Assemble BandwidthCmd
                byte[] message1;
                using (MemoryStream writeStream = new MemoryStream())
                {
                    writeHeader.WriteTo(writeStream);
                    message1 = writeStream.ToArray();
                }

                byte[] message2;
                using (MemoryStream hwStream = new MemoryStream())
                {
                    bwMessage.WriteTo(hwStream);
                    message2 = hwStream.ToArray();
                }

                // Header first and body second, matching the part order that ProcessWiSyncUdpData
                // expects after splitting.
                cmdPayload = DeviceIO.AssemblePayload(message1, message2);
            }
            catch (Exception)
            {
                // Failed to assemble CmdPayload.
                return;
            }

            try
            {
                // 1. Create (AES128/HMAC) Wrapper.
                Aes128CbcHmacWrapper iWrapper = new Aes128CbcHmacWrapper(WiSyncSettings.GetKeyBytes((int)Key.Types.Type.Aes128Outbound), WiSyncSettings.GetKeyBytes((int)Key.Types.Type.HmacSha256));

                // 2. Encrypt the WiSync Bandwidth Command.
                byte[] encryptedCmdPayload = iWrapper.Wrap(cmdPayload);

                // Generate Hardware Id from parameters
                HardwareId hardwareId = new HardwareId(uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue);

                // Create Header Structure
                FrameHeader frameHeader = new FrameHeaderBuilder()
                    .WithContentLength(encryptedCmdPayload.Length)                          // 3. Insert Payload Length [bytes].
                    .WithWrapperTypeValue((int)iWrapper.WrapperType)                        // 4. Insert Wrapper Type [AES128/HMAC].
                    .WithDeviceTypeValue((int)HwAsset.DeviceType.DevTypeAndroidPhone)       // 5. Insert Device Type [WiSync Tool].
                    .WithHardwareId(hardwareId)                                             // 6. Insert Hardware Id.
                    .WithFrameDirection(FrameDirection.ToDevice)                            // 7. Insert Frame Direction [ToLeader].
                    .Build();

                // The content length set in the header must equal the encrypted payload's length,
                // which is why it is taken from encryptedCmdPayload.
                Frame frame = new Frame(frameHeader, encryptedCmdPayload);

                // Build CMD Frame
                cmdData = frame.ToByteArray();
            }
            catch (WrapperException)
            {
                // When wrapping fails, the command is dropped without logging and nothing is sent.
                return;
            }

            // Send the command data.
            INSTANCE.SendUdpDataToMaster(cmdData);
        }

        /// <summary>
        /// Function to display WiSync Security Alert on Main Window Status Bar
        /// </summary>
        internal void DisplayWiSyncSecAlert()
        {
            // Allows at most one alert per 300 seconds; calls within that window do nothing.
            TimeSpan ts1 = DateTime.Now.Subtract(lastSecAlertTime);
            if (ts1.TotalSeconds > 300)
            {
                lastSecAlertTime = DateTime.Now;
                // Update Alert Manager for historical entry (does not keep track of duplicates)
                AlertManager.INSTANCE.AddAlert("WiSync Security Alert", "There are WiSyncs with invalid security keys in the network", "WiSync Security Alert", AlertManager.WARNING);
            }
        }
    }
}
