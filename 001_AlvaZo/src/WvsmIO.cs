/*
 * Receives vital-sign data packets from WVSM devices and routes each validated 512-byte packet
 * into the shared device list, while also pulling stored trend data from them over TCP. A
 * singleton starts three background threads. The UDP listener on port 2001 handles whole packets
 * directly and puts smaller datagrams together per sender address. The process thread drains a
 * queue of framed UDP data, unwrapping AES or CRC frames before the same packet handling. The
 * historical thread, woken by a signal, copies eligible devices under the device-list lock,
 * requests trend packets over TCP outside the lock, then writes connections and saved data back
 * under the lock.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Threading;
using PrideTia.Framing;
using PrideTia.Protobufs;

namespace AlvaZo
{
    class WvsmIO
    {

        /// <summary>
        /// Snapshot of one device's state taken under the device-list lock, so the historical
        /// thread can do slow TCP work without holding the lock. runId and hardwareId are 4-byte
        /// copies, but tcpClient, tcpStream and pair are the device's own objects. The thread
        /// writes the TCP fields back to the device when a round ends.
        /// </summary>
        internal class WvsmConnectionInfo
        {
            internal byte[] runId;
            internal byte[] hardwareId;
            /// <summary>
            /// Receives the validated trend packets before they are saved. At most ten 512-byte
            /// packets (the 5120-byte read buffer) are ever copied in, so part of the 7680 bytes
            /// stays unused.
            /// </summary>
            internal byte[] dataBuffer;
            internal UInt32 dsn;
            internal UInt32 trendDataFromDeviceStatus;
            internal UInt32 dsnRequestedFromDevice;
            internal UInt32 lowPowerEnabled;
            internal IPEndPoint ipEndPoint;
            internal byte packetVersion;
            internal bool wifiV2Supported;
            internal TcpClient tcpClient;
            internal NetworkStream tcpStream;
            internal bool pinSet;
            internal DevicePinContainer.HardwareIdPinPair pair;

            /// <summary>
            /// Only the first 4 bytes of each id array are copied, so either array being shorter
            /// than 4 throws ArgumentException. The other arguments are stored as given.
            /// </summary>
            internal WvsmConnectionInfo(byte[] uniquePatientIdIn, byte[] uniqueDeviceIdIn, IPEndPoint ipEndPointIn, UInt32 dsnIn, UInt32 trendDataFromDeviceStatusIn, UInt32 dsnRequestedFromDeviceIn, UInt32 lowPowerEnabledIn, byte packetVersionIn, bool wifiV2SupportedIn, TcpClient tcpClientIn, NetworkStream tcpStreamIn, bool pinSetIn, DevicePinContainer.HardwareIdPinPair pairIn)
            {
                runId = new byte[4];
                hardwareId = new byte[4];
                dataBuffer = new byte[7680]; // 15 packets * 512 per packet
                Array.Copy(uniquePatientIdIn, runId, 4);
                Array.Copy(uniqueDeviceIdIn, hardwareId, 4);

                ipEndPoint = ipEndPointIn;
                dsn = dsnIn;
                trendDataFromDeviceStatus = trendDataFromDeviceStatusIn;
                dsnRequestedFromDevice = dsnRequestedFromDeviceIn;
                lowPowerEnabled = lowPowerEnabledIn;
                packetVersion = packetVersionIn;
                wifiV2Supported = wifiV2SupportedIn;
                tcpClient = tcpClientIn;
                tcpStream = tcpStreamIn;
                pinSet = pinSetIn;
                pair = pairIn;
            }
        }

        /// <summary>
        /// Collects UDP fragments from one sender until they add up to a whole 512-byte packet.
        /// </summary>
        internal class WVSMSplitPacket
        {
            internal List<byte[]> dataList;
            internal IPEndPoint ipEndPoint;

            /// <summary>
            /// The first fragment is copied and the endpoint rebuilt, so later reuse of the
            /// caller's objects cannot change the pending entry.
            /// </summary>
            internal WVSMSplitPacket(byte[] dataIn, IPEndPoint ipEndPointIn)
            {
                dataList = new List<byte[]>();
                byte[] tempBuff = new byte[dataIn.Length];
                Array.Copy(dataIn, 0, tempBuff, 0, dataIn.Length);
                dataList.Add(tempBuff);
                ipEndPoint = new IPEndPoint(ipEndPointIn.Address, ipEndPointIn.Port);
            }

            internal int GetTotalLength()
            {
                int totalLength = 0;
                foreach(byte[] packetBuff in dataList)
                {
                    totalLength += packetBuff.Length;
                }
                return totalLength;
            }            

            /// <summary>
            /// Joins the fragments in arrival order. With fragments of 300 and 212 bytes this
            /// yields one 512-byte array, with the 300-byte part first.
            /// </summary>
            internal byte[] GetByteArray()
            {
                byte[] totalPacket = new byte[0];
                foreach (byte[] packetBuff in dataList)
                {
                    totalPacket = Helper.ConcatenateByteArrays(totalPacket, packetBuff);
                }
                return totalPacket;
            }
        }

        private const byte NORMAL_MODE = 1;
        private const byte FAST_MODE = 2;

        /// <summary>
        /// Created lazily by INSTANCE under objLock; creating it starts the three worker threads.
        /// </summary>
        private static WvsmIO instance = null;
        private static object objLock = new object();

        /// <summary>
        /// Auto-reset: each Set releases one WaitOne in ProcessThread and then clears again, so
        /// several Set calls made before the thread waits count as one.
        /// </summary>
        internal EventWaitHandle processWaitHandle;

        internal EventWaitHandle historicalEventWaitHandle;

        /// <summary>
        /// Filled by AddReceivedData and drained by ProcessThread; both take a lock on the queue
        /// object itself.
        /// </summary>
        internal Queue<ReceivedData> receivedData;
        
        /// <summary>
        /// Pending reassemblies, at most one per sender IP address. Touched only from the code path
        /// of HandleWvsmSplitPackets, which takes no lock.
        /// </summary>
        private List<WVSMSplitPacket> wvsmSplitPacketList;

        /// <summary>
        /// Set to true when a frame that uses the default inbound key fails to unwrap;
        /// ProcessWvsmUdpData sets it and nothing here clears it.
        /// </summary>
        internal bool invalidSecurityKey = false;
        /// <summary>
        /// Starting 290 seconds in the past means the 300-second throttle in DisplayWvsmSecAlert
        /// lets the first alert through about 10 seconds after the instance is created.
        /// </summary>
        internal DateTime lastSecAlertTime = System.DateTime.Now.AddSeconds(-290);

        /// <summary>
        /// Private so that INSTANCE is the only way to get an instance. The threads are background
        /// threads, so they do not keep the process alive on exit.
        /// </summary>
        private WvsmIO()
        {
            wvsmSplitPacketList = new List<WVSMSplitPacket>();

            receivedData = new Queue<ReceivedData>();
            processWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            historicalEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            Thread liveDataThread = new Thread(new ThreadStart(LiveDataThread));
            Thread historicalDataThread = new Thread(new ThreadStart(HistoricalDataThread));
            Thread processThread = new Thread(new ThreadStart(ProcessThread));

            liveDataThread.IsBackground = true;
            historicalDataThread.IsBackground = true;
            processThread.IsBackground = true;

            liveDataThread.Start();
            historicalDataThread.Start();
            processThread.Start();
        }

        /// <summary>
        /// The lock makes sure two threads calling this at the same time create one instance and
        /// start one set of threads.
        /// </summary>
        internal static WvsmIO INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new WvsmIO();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Listens on UDP port 2001 until Program.terminateThreads is set. If the first bind fails,
        /// the outer catch reports the port and the thread ends.
        /// </summary>
        internal void LiveDataThread()
        {
            Thread.CurrentThread.Name = "WvsmIO LiveDataThread";
            try
            {
                UdpClient udpServerClient = new UdpClient(2001);

                byte[] receiveBuffer;
                // Receive overwrites this endpoint with each datagram's sender, and that sender
                // becomes the packet's input source.
                IPEndPoint ipEndpoint = new IPEndPoint(IPAddress.Any, 0);
                while (!Program.terminateThreads)
                {
                    try
                    {
                        receiveBuffer = udpServerClient.Receive(ref ipEndpoint);

                        // A datagram of exactly 512 bytes that passes validation is handled at
                        // once, with no PIN (0). Every other datagram, including a 512-byte one
                        // that fails validation, goes to the fragment handler.
                        if (receiveBuffer.Length == 512 && ValidateData(receiveBuffer))
                        {
                            DeviceInputSource deviceInputSource = new DeviceInputSource(ipEndpoint);
                            ProcessWvsmPacket(receiveBuffer, deviceInputSource, 0);
                        }
                        else
                        {
                            HandleWvsmSplitPackets(receiveBuffer, ipEndpoint);
                        }
                    }
                    catch
                    {
                        // Any receive failure replaces the socket with a fresh one on the same
                        // port. If that rebind throws SocketException, the outer catch ends the
                        // thread.
                        udpServerClient.Close();
                        udpServerClient = new UdpClient(2001);
                    }
                }
            }
            catch (SocketException)
            {
                Program.showSocketErrorMessage("WVSM", "2001");
            }
           
        }

        /// <summary>
        /// Callers should enqueue first and then call SignalProcessDataThread. A signal sent before
        /// the enqueue could be used up on an empty queue, leaving the item until the next signal.
        /// </summary>
        public void AddReceivedData(ReceivedData dataIn)
        {
            try
            {
                lock (this.receivedData)
                {
                    this.receivedData.Enqueue(dataIn);
                }
            }
            catch
            {
                // Only logged; the item is lost and the caller is not told.
                Log.WriteErrorLogEntry("Failed to load data to WVSM queue.");
            }
        }

        internal void SignalProcessDataThread()
        {
            processWaitHandle.Set();
        }

        /// <summary>
        /// Each wake-up drains the whole queue. Count is read without the lock, which is sound only
        /// because this thread is the only one that dequeues.
        /// </summary>
        internal void ProcessThread()
        {
            Thread.CurrentThread.Name = "WvsmIO ProcessThread";
            while (!Program.terminateThreads)
            {
                processWaitHandle.WaitOne();
                while (receivedData.Count > 0)
                {
                    try
                    {
                        ReceivedData rd;
                        lock (receivedData)
                        {
                            rd = receivedData.Dequeue();
                        }
                        // Errors from one frame are swallowed so that the remaining queued frames
                        // still get processed.
                        ProcessWvsmUdpData(rd.frame, rd.inputSource);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Joins datagrams from one IP address (the port is ignored) until they total 512 bytes. An
        /// exact 512 is validated and processed, then dropped from the pending list. A total above
        /// 512 is dropped without processing. Below 512 it keeps waiting.
        /// </summary>
        internal void HandleWvsmSplitPackets(byte[] dataIn, IPEndPoint ipEndpointIn)
        {
            bool handlerFound = false;
            bool removeSplitPacket = false;
            WVSMSplitPacket wvsmSplitPacketToRemove = null;
            // The break after the first address match means only one pending entry per address is
            // ever used.
            foreach (WVSMSplitPacket wvsmSplitPacket in wvsmSplitPacketList)
            {
                if (wvsmSplitPacket.ipEndPoint.Address.Equals(ipEndpointIn.Address))
                {
                    handlerFound = true;

                    wvsmSplitPacket.dataList.Add(dataIn);
                    
                    int packetLength = wvsmSplitPacket.GetTotalLength();
                    // Example: pending 300 bytes plus a new 212-byte datagram gives 512, which is
                    // processed. Plus a 250-byte datagram gives 550, which is discarded.
                    if(packetLength == 512)
                    {
                        byte[] packetBuff = wvsmSplitPacket.GetByteArray();
                        if (ValidateData(packetBuff))
                        {
                            DeviceInputSource deviceInputSource = new DeviceInputSource(ipEndpointIn);
                            ProcessWvsmPacket(packetBuff, deviceInputSource, 0);
                        }
                        wvsmSplitPacketToRemove = wvsmSplitPacket;
                        removeSplitPacket = true;
                    }
                    else if(packetLength > 512)
                    {
                        wvsmSplitPacketToRemove = wvsmSplitPacket;
                        removeSplitPacket = true;
                    }
                    break;
                }
            }

            // A new reassembly starts only when the first byte is 0, the same leading-byte rule
            // ValidateData checks, so datagrams that cannot begin a packet are dropped.
            if(!handlerFound)
            {
                if (dataIn[0] == 0)
                {
                    WVSMSplitPacket wvsmSplitPacket = new WVSMSplitPacket(dataIn, ipEndpointIn);
                    wvsmSplitPacketList.Add(wvsmSplitPacket);
                }
            }

            // Removal happens after the foreach ends, because removing from the list inside the
            // loop would invalidate the enumerator.
            if(removeSplitPacket && (wvsmSplitPacketToRemove != null))
            {
                wvsmSplitPacketList.Remove(wvsmSplitPacketToRemove);
            }
        }


        /// <summary>
        /// Unwraps a frame from the processing queue and dispatches its payload by length. 512
        /// bytes is a full packet. 20 bytes is expanded into a full packet. On AES frames, any
        /// other length is read as a device message. Wrapper types other than 1 and 2 leave the
        /// payload empty, so nothing happens.
        /// </summary>
        internal void ProcessWvsmUdpData(Frame frame, DeviceInputSource deviceInputSource)
        {
            byte[] buff = new byte[0];
            try
            {
                if (frame.Header.WrapperTypeValue == 2)
                {
                    // The buffer is sized to 16 bytes and only 16 bytes are copied from the source
                    // key, which matches AES-128.
                    byte[] key = new byte[16];

                    if (frame.Header.PinEnabled == 1)
                    {
                        DevicePinContainer.HardwareIdPinPair pair = DevicePinContainer.INSTANCE.FindHardwareIdPinPairByHardwareId(frame.Header.HardwareId);
                        if (pair != null)
                        {
                            // With PIN mode on, the device's own inbound key from its PIN pair is
                            // used instead of the shared inbound key.
                            Array.Copy(pair.encryptionKeys.encryptionKeyInbound, 0, key, 0, 16);
                        }
                        else
                        {
                            // No PIN pair is known for this hardware id yet, so the frame cannot
                            // be decrypted. A PIN command is sent to the device and the frame is
                            // dropped.
                            Device.CreateAndSendPinCommand(deviceInputSource);
                            return;
                        }
                    }
                    else
                    {
                        Array.Copy(WvsmSettings.GetKeyBytes((int)WvsmSettings.WvsmKeyType.KEY_TYPE_WVSM_INBOUND), 0, key, 0, 16);
                    }

                    Aes128CbcWrapper wrapper = new Aes128CbcWrapper(key);
                    buff = wrapper.Unwrap(frame.Content);
                }
                else if (frame.Header.WrapperTypeValue == 1)
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    buff = wrapper.Unwrap(frame.Content);
                }

            }
            catch (WrapperException)
            {
                // PIN devices get a per-device error count; once the container reports the limit
                // is reached, a new PIN command is sent. Failures on the shared key instead raise
                // the network-wide invalid-key flag and an alert, which may be throttled.
                if (frame.Header.PinEnabled == 1)
                {
                    bool shouldResetPin = DevicePinContainer.INSTANCE.IncrementHardwareIdPinPairErrorCount(frame.Header.HardwareId);
                    if (shouldResetPin)
                    {
                        Device.CreateAndSendPinCommand(deviceInputSource);
                    }
                }
                else
                {
                    invalidSecurityKey = true;

                    if (WvsmSettings.INSTANCE.showWvsmSecAlerts)
                    {
                        DisplayWvsmSecAlert();
                    }
                }
                return;
            }

            // A frame is counted as good only when its packet validates. Only then is the device's
            // PIN error count reset, so frames that decrypt but fail the check still count towards
            // a PIN reset.
            if (buff.Length == 512)
            {
                if (ValidateData(buff))
                {
                    ProcessWvsmPacket(buff, deviceInputSource, frame.Header.PinEnabled);
                    DevicePinContainer.INSTANCE.ResetHardwareIdPinPairErrorCount(frame.Header.HardwareId);
                }
            }
            else if (buff.Length == 20)
            {
                // A 20-byte payload is first expanded into a full packet by WvsmDevice, and then
                // goes through the same validation as a 512-byte one.
                buff = WvsmDevice.CreateFullDataPacket(buff);
                if(ValidateData(buff))
                {
                    ProcessWvsmPacket(buff, deviceInputSource, frame.Header.PinEnabled);
                    DevicePinContainer.INSTANCE.ResetHardwareIdPinPairErrorCount(frame.Header.HardwareId);
                }
            }
            else if (frame.Header.WrapperTypeValue == 2) //Secure Common Handling, only of AES-wrapped frames: a PIN sets keys
            {
                // Plain CRC frames never reach this branch, so a PIN can only arrive inside an
                // AES-wrapped frame.
                DeviceMessage message = null;
                message = DeviceMessage.FromByteArray(buff, 0);

                if(message != null)
                {
                    if(message.Header.Common)
                    {
                        switch ((CommonResources)message.Header.Resource)
                        {
                            case CommonResources.Empty:
                                break;

                            case CommonResources.Pin:

                                PrideTia.Protobufs.Pin pin = PrideTia.Protobufs.Pin.Parser.ParseFrom(message.Body);

                                // Stores the new PIN for this hardware id. Later frames from the
                                // device with PinEnabled set will then find a pair and decrypt
                                // with its key.
                                DevicePinContainer.INSTANCE.AddNewHardwareIdPinPair(frame.Header.HardwareId, pin.PinBytes.ToByteArray());
                                DevicePinContainer.INSTANCE.syncableDevices = false;

                                break;
                        }
                    }
                    
                }
            }

        }


        /// <summary>
        /// A packet is valid when byte 0 is 0, the 8-bit wrapping sum of bytes 0 to 510 equals byte
        /// 511, the sum of all bytes is not zero, and the alphanumeric ASCII helper check passes.
        /// Buffers shorter than 512 throw inside the try and return false.
        /// </summary>
        internal bool ValidateData(byte[] buffer)
        {
            try
            {
                if (buffer[0] == 0)
                {
                    byte chksum = 0;

                    // The byte addition wraps modulo 256. For example, bytes summing to 0x1F3 give
                    // a checksum of 0xF3.
                    for (uint i = 0; i < 511; i++)
                    {
                        chksum += buffer[i];
                    }
                    if (chksum == buffer[511])
                    {
                        UInt32 dsn = 0;
                        for (uint i = 0; i < 512; i++)
                        {
                            dsn += (uint)buffer[i];
                        }
                        // An all-zero buffer passes the checksum (0 equals 0), so this non-zero
                        // total is what rejects it.
                        if (dsn != 0)
                        {
                            if (Helper.IsByteArrayAlphanumericASCII(buffer, 1, 2))
                            {
                                //we have a valid data packet with correct chksum=>true
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
                //return false because something went wrong validating the data buffer (null reference exception, array length exception, etc)
                return false;
            }
            //return false because the packet did not validate correctly
            return false;
        }


            /// <summary>
            /// Sets the profile on every WVSM device whose serial number matches character for
            /// character, not only the first one. Devices with no serial number are skipped. The
            /// lock keeps the list stable while it is indexed.
            /// </summary>
            internal void SetWifiProfile(string ftdiSerialNumberIn, WifiProfile wifiProfileIn)
            {
                int x;
                int y;
                DeviceContainer deviceContainer = DeviceContainer.INSTANCE;
                lock (deviceContainer.deviceListLock)
                {
                    y = deviceContainer.deviceList.Count;
                    if (y > 0)
                    {
                        for (x = 0; x < y; x++)
                        {
                            Device device = deviceContainer.deviceList[x];
                            if (device is WvsmDevice)
                            {
                                WvsmDevice wvsmDevice = (WvsmDevice)device;
                                if (wvsmDevice.deviceInputSource.ftdiSerialNumber != null)
                                {
                                    if (wvsmDevice.deviceInputSource.ftdiSerialNumber.SequenceEqual(ftdiSerialNumberIn))
                                    {
                                        wvsmDevice.wifiProfile = wifiProfileIn;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        /// <summary>
        /// Creates or updates the WvsmDevice described by a validated 512-byte packet. The device
        /// is looked up by the 4-byte id at offset 3 and the 4-byte id at offset 35. usePin is
        /// passed only to a newly created device. All exceptions are swallowed, so a bad packet is
        /// simply ignored.
        /// </summary>
        internal void ProcessWvsmPacket(byte[] buffer, DeviceInputSource deviceInputSourceIn, int usePin)
        {
            try
            {
                byte[] swVersion = new byte[2];
                Array.Copy(buffer, 1, swVersion, 0, 2);
                byte[] uniquePatientId = new byte[4];
                Array.Copy(buffer, 3, uniquePatientId, 0, 4);
                byte[] uniqueDeviceId = new byte[8];
                Array.Copy(buffer, 7, uniqueDeviceId, 0, 8);
                byte[] pid = new byte[4];
                Array.Copy(buffer, 35, pid, 0, 4);
                byte pidInRedColor = buffer[43];
                // When byte 43 is 0, the id read from the packet is replaced by the fixed ASCII
                // bytes below. Such packets therefore all map to one device per id at offset 3.
                if (pidInRedColor == 0)
                {
                    pid[0] = 0x30; //"0"
                    pid[1] = 0x31; //"1"
                    pid[2] = 0x32; //"2"
                    pid[3] = 0x33; //"3"
                }
                //WVSM Data Header - 44bytes [0-43]
                uint dsn = buffer[15];
                // Bytes 15, 16 and 17 form a big-endian 24-bit DSN. For example, 0x00, 0x01, 0x02
                // gives (0 << 16) | (1 << 8) | 2 = 258.
                dsn <<= 8;
                dsn |= buffer[16];
                dsn <<= 8;
                dsn |= buffer[17];
                // The lookup and the possible insert share one lock, so two threads cannot both
                // fail to find a device and both create it.
                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    WvsmDevice wvsmDevice = FindDeviceById(uniquePatientId, pid);
                    if (wvsmDevice == null)
                    {
                        // When the container refuses more devices, the packet is dropped without
                        // creating anything.
                        if (!DeviceContainer.INSTANCE.CheckDeviceLimits())
                        {
                            return;
                        }
                        WvsmDevice wvsmDeviceToCreate = new WvsmDevice(uniquePatientId, swVersion, uniqueDeviceId, pid, dsn, deviceInputSourceIn, usePin);
                        wvsmDeviceToCreate.UpdateData(buffer, deviceInputSourceIn);
                        DeviceContainer.INSTANCE.AddNewDevice(wvsmDeviceToCreate);

                        GroupObject grobj = GroupObject.GetCurrentGroupObject();
                        // The new device gets list and multi-view items only if it belongs to the
                        // current group; otherwise it is tracked without being shown.
                        if (grobj.DoesGroupContainDevice(wvsmDeviceToCreate.hardwareIdBytes))
                        {
                            wvsmDeviceToCreate.CreateDeviceListViewItem();
                            wvsmDeviceToCreate.CreateDeviceMultiViewItem();
                        }
                    }
                    else
                    {
                        if (wvsmDevice.deviceInputSource.isLocal)
                        {
                            wvsmDevice.lastLocalPacketTime = System.DateTime.Now;
                        }
                        // Only a strictly higher DSN updates the data, so repeated or older
                        // packets (for example 258 after 300) never overwrite newer values. For
                        // local sources they still refresh the local and serial status.
                        if (dsn > wvsmDevice.dsn)
                        {
                            wvsmDevice.UpdateData(buffer, deviceInputSourceIn);
                        }
                        else
                        {
                            if (wvsmDevice.deviceInputSource.isLocal)
                            {
                                wvsmDevice.UpdateLocalAndSerialStatus(deviceInputSourceIn);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Linear search over the shared device list by exact byte match of both ids; returns null
        /// when nothing matches. It takes no lock, so callers must hold deviceListLock, as both
        /// calls in this class do.
        /// </summary>
        private WvsmDevice FindDeviceById(byte[] runId, byte[] hardwareId)
        {
            int deviceListCount = DeviceContainer.INSTANCE.deviceList.Count;
            if (deviceListCount > 0)
            {
                for (int i = 0; i < deviceListCount; i++)
                {
                    Device device = DeviceContainer.INSTANCE.deviceList[i];
                    if (device is WvsmDevice)
                    {
                        WvsmDevice wvsmDevice = (WvsmDevice)device;
                        if (wvsmDevice.runId.SequenceEqual(runId) && wvsmDevice.hardwareIdBytes.SequenceEqual(hardwareId))
                        {
                            return wvsmDevice;
                        }
                    }
                }
            }
            return null;
        }

        internal void SignalHistoricalDataThread()
        {
            historicalEventWaitHandle.Set();
        }

        /// <summary>
        /// Each signal starts one round that fetches trend packets. It copies eligible devices, and
        /// for each one connects over TCP if needed and requests data from its
        /// dsnRequestedFromDevice. It then reads up to 5120 bytes, keeps the leading run of
        /// acceptable packets, and hands them to the device.
        /// </summary>
        internal void HistoricalDataThread()
        {
            Thread.CurrentThread.Name = "WvsmIO HistoricalDataThread";
            List<WvsmConnectionInfo> wvsmConnectionList = new List<WvsmConnectionInfo>();
            IPEndPoint serverIpEndPoint = null;
            int readResult;
            int totalRead;
            int bytesRead;
            int totalMemberLength;

            UInt32 numBytesWritten = 0;
            byte[] readBuff = new byte[5120];
            byte[] packetBuff = new byte[512];
            byte[] controlPacket = new byte[1104];
            bool errorOccurred = false;
            bool endThread = false;
            // A packet made entirely of '?' bytes. It fails validation (its byte 0 is not 0) but
            // is still accepted as a placeholder in the counting loop below.
            byte[] invalidPacket = new byte[512];
            byte[] tmpRunIdBuff = new byte[4];

            for (int i = 0; i < 512; i++)
            {
                invalidPacket[i] = (byte)'?';
            }

            while (!Program.terminateThreads)
            {
                historicalEventWaitHandle.WaitOne();

                wvsmConnectionList.Clear();
                DeviceContainer deviceContainer = DeviceContainer.INSTANCE;

                // Devices are only copied here under the lock; all socket work happens afterwards,
                // so live-data processing is not blocked by slow TCP reads.
                lock (deviceContainer.deviceListLock)
                {
                    foreach (Device device in deviceContainer.deviceList)
                    {
                        if (device is WvsmDevice)
                        {
                            // Devices not seen in the last 10 seconds are skipped for this round.
                            TimeSpan ts = DateTime.Now.Subtract(device.timeStamp);
                            if (ts.TotalSeconds > 10)
                            {
                                continue;
                            }

                            WvsmDevice wvsmDevice = (WvsmDevice)device;

                            // Devices with packet version 172, devices whose input type is 2
                            // (routed to serial elsewhere in this class) and repeated devices are
                            // never polled.
                            if (wvsmDevice.packetVersion == 172 || wvsmDevice.deviceInputSource.inputType == 2)
                            {
                                continue;
                            }

                            if (wvsmDevice.isRepeated)
                            {
                                continue;
                            }

                            // Only devices whose trend status is 1 are polled; after a successful
                            // save the status becomes 2.
                            if (wvsmDevice.trendDataFromDeviceStatus == 1)
                            {
                                WvsmConnectionInfo wvsmConnectionInfo = new WvsmConnectionInfo(wvsmDevice.runId, wvsmDevice.hardwareIdBytes, wvsmDevice.deviceInputSource.ipEndPoint,
                                                                                               wvsmDevice.dsn, wvsmDevice.trendDataFromDeviceStatus, wvsmDevice.dsnRequestedFromDevice, wvsmDevice.lowPowerModeEnabled,
                                                                                               wvsmDevice.packetVersion, wvsmDevice.wifiV2Supported, wvsmDevice.tcpClient, wvsmDevice.tcpStream, wvsmDevice.pinSet, wvsmDevice.pair);

                                wvsmConnectionList.Add(wvsmConnectionInfo);
                            }
                        }
                    }
                }

                foreach (WvsmConnectionInfo wvsmConnectionInfo in wvsmConnectionList)
                {
                    bool requestLostData = false;
                    bytesRead = 0;

                    // A requested DSN of 0 is raised to 1 before the lag test and the request.
                    if (wvsmConnectionInfo.dsnRequestedFromDevice == 0)
                    {
                        wvsmConnectionInfo.dsnRequestedFromDevice = 1;
                    }

                    // When the requested DSN lags the current DSN by more than 16365, no TCP
                    // request is made and a full buffer of '?' placeholders is used instead.
                    // Example: requested 1 and current 16367 gives 16366 < 16367, so placeholders
                    // are used.
                    if ((wvsmConnectionInfo.dsnRequestedFromDevice + 16365) < wvsmConnectionInfo.dsn)
                    {
                        requestLostData = true;
                    }

                    if (!requestLostData)
                    {
                        errorOccurred = false;
                        try
                        {
                            if (wvsmConnectionInfo.tcpClient == null)
                            {
                                wvsmConnectionInfo.tcpClient = new TcpClient();
                            }

                            // A connection left open by an earlier round is reused. A new one gets
                            // 1-second send and receive timeouts. Port 59500 is used when wifiV2
                            // is supported, otherwise 2006.
                            if (!wvsmConnectionInfo.tcpClient.Connected)
                            {
                                int destPort = 2006;
                                if (wvsmConnectionInfo.wifiV2Supported)
                                {
                                    destPort = 59500;
                                }

                                serverIpEndPoint = new IPEndPoint(wvsmConnectionInfo.ipEndPoint.Address, destPort);
                                wvsmConnectionInfo.tcpClient.SendTimeout = 1000;
                                wvsmConnectionInfo.tcpClient.ReceiveTimeout = 1000;
                                wvsmConnectionInfo.tcpClient.Connect(serverIpEndPoint);
                                wvsmConnectionInfo.tcpClient.NoDelay = true;
                                wvsmConnectionInfo.tcpStream = wvsmConnectionInfo.tcpClient.GetStream();
                                wvsmConnectionInfo.tcpStream.ReadTimeout = 1000;
                                wvsmConnectionInfo.tcpStream.WriteTimeout = 1000;
                            }
                        }
                        catch
                        {
                            errorOccurred = true;
                        }

                        if (!errorOccurred)
                        {
						   // Requests fast mode from the requested DSN. If CreateRequestPacket
						   // returns null, the Write below throws, and that is caught as an error.
						   byte[] controlPacketSend = CreateRequestPacket(wvsmConnectionInfo.dsnRequestedFromDevice, FAST_MODE, wvsmConnectionInfo.packetVersion, WvsmDevice.GetHardwareId(wvsmConnectionInfo.hardwareId), wvsmConnectionInfo);
                            try
                            {
                                wvsmConnectionInfo.tcpStream.Write(controlPacketSend, 0, controlPacketSend.Length);
                            }
                            catch
                            {
                                errorOccurred = true;
                            }
                        }

                        if (!errorOccurred)
                        {
                            bytesRead = 0;
                            // Version 173 and above send five framed, encrypted replies. Each
                            // frame is read as exactly 1088 bytes and unwraps to 1024 bytes of
                            // packets, which fill readBuff at offsets 0, 1024 and so on up to
                            // 5120.
                            if (wvsmConnectionInfo.packetVersion >= 173)
                            {
                                for (int wvsmPacketRead = 0; wvsmPacketRead < 5; wvsmPacketRead++)
                                {
                                    int numTcpTries = 0;
                                    readResult = 0;
                                    endThread = false;
                                    totalRead = 0;
                                    totalMemberLength = 1088;
                                    while (totalMemberLength > 0)
                                    {
                                        try
                                        {
                                            readResult = wvsmConnectionInfo.tcpStream.Read(controlPacket, totalRead, totalMemberLength);
                                        }
                                        catch
                                        {
                                            // After more than 10 failed reads (exceptions or
                                            // zero-byte reads combined) the connection is marked
                                            // broken and the rest of the frames are skipped.
                                            numTcpTries++;
                                            if (numTcpTries > 10)
                                            {
                                                endThread = true;
                                                errorOccurred = true;
                                                break;
                                            }
                                            continue;
                                        }

                                        if (readResult == 0)
                                        {
                                            numTcpTries++;
                                            if (numTcpTries > 10)
                                            {
                                                endThread = true;
                                                errorOccurred = true;
                                                break;
                                            }
                                        }

                                        // Bytes are credited per read, rounded down to 512, not on
                                        // the running total. One 1088-byte read credits 1024, but
                                        // reads of 600 and 488 credit only 512.
                                        bytesRead += RoundBytesReadToNearestWvsmPacketCount(readResult);
                                        totalRead += readResult;
                                        totalMemberLength -= readResult;
                                        if (totalMemberLength > 0)
                                        { continue; }
                                        Frame frame = null;
                                        try
                                        {
                                            frame = Frame.FromByteArray(controlPacket, 0);
                                        }
                                        catch
                                        {
                                            frame = null;
                                        }
                                        // With totalMemberLength already 0, this continue leaves
                                        // the read loop, so an unparsable frame just skips to the
                                        // next of the five.
                                        if (frame == null)
                                        { continue; }
                                        IWrapper wrapper;
                                        // The key choice mirrors CreateRequestPacket: the device's
                                        // PIN inbound key when a PIN is set, otherwise the shared
                                        // inbound key.
                                        if (wvsmConnectionInfo.pinSet)
                                        {
                                            wrapper = new Aes128CbcWrapper(wvsmConnectionInfo.pair.encryptionKeys.encryptionKeyInbound);
                                        }
                                        else
                                        {
                                            wrapper = new Aes128CbcWrapper(WvsmSettings.GetKeyBytes((int)WvsmSettings.WvsmKeyType.KEY_TYPE_WVSM_INBOUND));
                                        }
                                        byte[] rawBuff;
                                        try
                                        {
                                            rawBuff = wrapper.Unwrap(frame.Content);

                                        }
                                        catch (WrapperException)
                                        {
                                            endThread = true;
                                            errorOccurred = true;
                                            // totalMemberLength is already 0, so this continue
                                            // ends the read loop, and endThread then stops the
                                            // remaining frames.
                                            continue;
                                        }
                                        Array.Copy(rawBuff, 0, readBuff, wvsmPacketRead * 1024, 1024);
                                    }
                                    if (endThread)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Older versions send raw packets. The loop reads until 5120 bytes
                                // arrive, the peer sends nothing more, or a read throws (only a
                                // throw marks the connection as broken).
                                totalRead = 0;
                                totalMemberLength = readBuff.Length;
                                while (totalMemberLength > 0)
                                {
                                    try
                                    {
                                        readResult = wvsmConnectionInfo.tcpStream.Read(readBuff, totalRead, totalMemberLength);
                                    }
                                    catch
                                    {
                                        errorOccurred = true;
                                        break;
                                    }

                                    if (readResult == 0)
                                    {
                                        break;
                                    }

                                    bytesRead += RoundBytesReadToNearestWvsmPacketCount(readResult);
                                    totalRead += readResult;
                                    totalMemberLength -= readResult;
                                }
                            }
                        }
                    }
                    else //read bytes are all '?'
                    {
                        // Filling the buffer with '?' placeholders makes all ten packets count as
                        // acceptable below, so the device still records 5120 bytes for the skipped
                        // range.
                        for (int i = 0; i < 5120; i++)
                        {
                            readBuff[i] = (byte)'?';
                        }

                        bytesRead = 5120;
                    }

                    // Despite its name, this counts accepted 512-byte packets, not bytes.
                    numBytesWritten = 0;

                    int totalBytesRead = bytesRead;
                    // Only the credited bytes are examined. For example, 2048 credited bytes gives
                    // 4 packets.
                    int numPackets = GetNumberOfPacketsFromBytesRead(totalBytesRead);
                    for (int j = 0; j < numPackets; j++)
                    {
                        Array.Copy(readBuff, (j * 512), packetBuff, 0, 512);
                        // Counting stops at the first packet that is neither a valid packet with
                        // this device's run id nor an all-'?' placeholder, so only a leading run
                        // is kept.
                        if (ValidateData(packetBuff))
                        {
                            Array.Copy(readBuff, (j * 512) + 3, tmpRunIdBuff, 0, 4);
                            if (wvsmConnectionInfo.runId.SequenceEqual(tmpRunIdBuff))
                            {
                                numBytesWritten++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (packetBuff.SequenceEqual(invalidPacket))
                            {
                                numBytesWritten++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }

                    // Example: 3 accepted packets copy 1536 bytes from the start of readBuff, and
                    // the status becomes 2 so that the save below runs.
                    if (numBytesWritten > 0)
                    {
                        //only store trend data in buffer if numbytes written > 0
                        Array.Copy(readBuff, 0, wvsmConnectionInfo.dataBuffer, 0, numBytesWritten * 512);
                        wvsmConnectionInfo.trendDataFromDeviceStatus = 2;
                    }

                    // A broken connection is closed and nulled here. Writing the nulls back to the
                    // device makes the next round build a new TcpClient.
                    if (errorOccurred)
                    {
                        if (wvsmConnectionInfo.tcpStream != null)
                        {
                            wvsmConnectionInfo.tcpStream.Close();
                            wvsmConnectionInfo.tcpStream = null;
                        }
                        if (wvsmConnectionInfo.tcpClient != null)
                        {
                            wvsmConnectionInfo.tcpClient.Close();
                            wvsmConnectionInfo.tcpClient = null;
                        }
                    }

                    lock (DeviceContainer.INSTANCE.deviceListLock)
                    {
                        // The device is looked up again because it may have been removed or
                        // changed while the lock was released.
                        WvsmDevice wvsmDevice = FindDeviceById(wvsmConnectionInfo.runId, wvsmConnectionInfo.hardwareId);
                        if (wvsmDevice != null)
                        {
                            wvsmDevice.tcpClient = wvsmConnectionInfo.tcpClient;
                            wvsmDevice.tcpStream = wvsmConnectionInfo.tcpStream;
                            if (wvsmConnectionInfo.trendDataFromDeviceStatus == 2)
                            {
                                wvsmDevice.trendDataFromDeviceStatus = wvsmConnectionInfo.trendDataFromDeviceStatus;
                                // Data is saved at byte offset requested DSN × 512. For example, a
                                // requested DSN of 3 with 2 packets writes 1024 bytes at offset
                                // 1536.
                                wvsmDevice.SaveData(wvsmConnectionInfo.dataBuffer, wvsmConnectionInfo.dsnRequestedFromDevice * 512u, (int)numBytesWritten * 512);
                                wvsmDevice.needsTrendsReadFromDisk = true;
                                wvsmDevice.GetTrendData();
                                // This break leaves the loop over devices as well, so after the
                                // first device whose trend data is saved, the others wait for the
                                // next signal.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: 1300 returns 1024, 511 returns 0, and anything from 5120 up is capped at 5120.
        /// That cap keeps later packet counts within readBuff's ten packets.
        /// </summary>
        private int RoundBytesReadToNearestWvsmPacketCount(int bytesRead)
        {
            //rounds bytesRead down to the nearest multiple of 512
            if (bytesRead < 512)
            {
                return 0;
            }
            else if (bytesRead >= 512 && bytesRead < 1024)
            {
                return 512;
            }
            else if (bytesRead >= 1024 && bytesRead < 1536)
            {
                return 1024;
            }
            else if (bytesRead >= 1536 && bytesRead < 2048)
            {
                return 1536;
            }
            else if (bytesRead >= 2048 && bytesRead < 2560)
            {
                return 2048;
            }
            else if (bytesRead >= 2560 && bytesRead < 3072)
            {
                return 2560;
            }
            else if (bytesRead >= 3072 && bytesRead < 3584)
            {
                return 3072;
            }
            else if (bytesRead >= 3584 && bytesRead < 4096)
            {
                return 3584;
            }
            else if (bytesRead >= 4096 && bytesRead < 4608)
            {
                return 4096;
            }
            else if (bytesRead >= 4608 && bytesRead < 5120)
            {
                return 4608;
            }
            else if (bytesRead >= 5120)
            {
                return 5120;
            }
            return 0;
        }

        /// <summary>
        /// Maps exact multiples of 512 from 512 to 5120 onto 1 to 10 packets; any other total gives
        /// 0. The callers pass only values built from RoundBytesReadToNearestWvsmPacketCount
        /// results.
        /// </summary>
        private int GetNumberOfPacketsFromBytesRead(int totalBytesRead)
        {
            switch (totalBytesRead)
            {
                case 512:
                    return 1;
                case 1024:
                    return 2;
                case 1536:
                    return 3;
                case 2048:
                    return 4;
                case 2560:
                    return 5;
                case 3072:
                    return 6;
                case 3584:
                    return 7;
                case 4096:
                    return 8;
                case 4608:
                    return 9;
                case 5120:
                    return 10;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Builds the 8-byte trend request: 0xFF, 0x00, the DSN as 24-bit big-endian, a checksum,
        /// 0xFE and the mode. Version 173 and above wrap this in AES and a to-device frame. It
        /// returns null if wrapping fails.
        /// </summary>
        private byte[] CreateRequestPacket(UInt32 dsnIndex, byte mode, byte packetVersion, UInt32 hardwareId, WvsmConnectionInfo wvsmConnectionInfo)
        {
            byte[] buff = new byte[8];

            buff[0] = 0xFF;
            buff[1] = 0x00;
            // Only the low 24 bits of the DSN are sent. For example, 258 becomes 0x00, 0x01, 0x02.
            buff[2] = (byte)((dsnIndex >> 16) & 0xFF);
            buff[3] = (byte)((dsnIndex >> 8) & 0xFF);
            buff[4] = (byte)(dsnIndex & 0xFF);

            // An 8-bit wrapping sum of the first five bytes. For DSN 258: 0xFF + 0x00 + 0x00 +
            // 0x01 + 0x02 = 0x102, so the checksum byte is 0x02.
            byte chksum = 0;
            for (int i = 0; i < 5; i++)
            {
                chksum += buff[i];
            }
            buff[5] = chksum;

            buff[6] = 0xFE;
            buff[7] = mode;

            if (packetVersion >= 173)
            {
                IWrapper wrapper;
                if (wvsmConnectionInfo.pinSet)
                {
                    // A PIN-paired device gets its own outbound key, otherwise the shared outbound
                    // key is used. This must match the key the device decrypts with.
                    wrapper = new Aes128CbcWrapper(wvsmConnectionInfo.pair.encryptionKeys.encryptionKeyOutbound);
                }
                else
                {
                    wrapper = new Aes128CbcWrapper(WvsmSettings.GetKeyBytes((int)WvsmSettings.WvsmKeyType.KEY_TYPE_WVSM_OUTBOUND));
                }
                try
                {
                    buff = wrapper.Wrap(buff);

                }
                catch (WrapperException)
                {
                    return null;
                }

                HardwareId hid = new HardwareId(hardwareId);

                // The header's content length is that of the encrypted bytes, not the 8 plain
                // bytes.
                FrameHeader header = new FrameHeaderBuilder()
                    .WithContentLength(buff.Length)
                    .WithWrapperTypeValue((int)wrapper.WrapperType)
                    .WithDeviceTypeValue((int)DeviceType.WVSM)
                    .WithHardwareId(hid)
                    .WithFrameDirection(FrameDirection.ToDevice)
                    .Build();

                Frame frame = new Frame(header, buff);

                buff = frame.ToByteArray();
            }
            return buff;
        }

        /// <summary>
        /// Splits a relayed live-data message into 512-byte packets. A big-endian 16-bit length at
        /// bytes 4 and 5 gives the payload size, and the payload starts at byte 6. The total must
        /// equal length + 10, and the length must be a non-zero multiple of 512. Otherwise the
        /// message is ignored.
        /// </summary>
        internal void ProcessWvsmLiveDataBroadcast(byte[] receivedData, int receivedDataLength)
        {

            int dataLength = receivedData[4];
            dataLength <<= 8;
            dataLength |= (int)receivedData[5];
            // Example: a length of 1024 needs a received total of 1034 and yields 2 packets, taken
            // from offsets 6 and 518.
            if ((dataLength + 10) == receivedDataLength)
            {
                if (dataLength != 0)
                {
                    if ((dataLength % 512) == 0)
                    {
                        int numPackets = dataLength / 512;
                        byte[] packetBuff = new byte[512];
                        int temp = 6;
                        for (int i = 0; i < numPackets; i++)
                        {
                            Array.Copy(receivedData, temp, packetBuff, 0, 512);
                            temp += 512;
                            if (ValidateData(packetBuff))
                            {
                                // Each packet gets a new input source with type 5 and no endpoint,
                                // and is handled without a PIN.
                                DeviceInputSource deviceInputSource = new DeviceInputSource();
                                deviceInputSource.inputType = 5;
                                ProcessWvsmPacket(packetBuff, deviceInputSource, 0);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Forwards a relayed command to one WVSM device. The message has a big-endian 16-bit
        /// command length at bytes 4 and 5, a device-id length at byte 6, the command data from
        /// byte 7, and the device id right after the data. Messages whose total length does not
        /// match are ignored.
        /// </summary>
        internal void ProcessWvsmDeviceCommandBroadcast(byte[] receiveBuffer, int receivedDataLength)
        {
            int dataLength = receiveBuffer[4] & 0xFF;
            dataLength <<= 8;
            dataLength |= receiveBuffer[5] & 0xFF;
            byte[] data = new byte[dataLength];

            int uniqueDeviceIdLength = receiveBuffer[6] & 0xFF;
            // Example: 3 bytes of data and an 8-byte id need a total of 3 + 8 + 11 = 22 bytes; the
            // id is then read from offset 10.
            if ((dataLength + uniqueDeviceIdLength + 11) == receivedDataLength)
            {
                byte[] uniqueDeviceId = new byte[uniqueDeviceIdLength];
                //6 => '!' ! command length number command data(num bytes in 'number') cmd rcvr len cmd rcvr UID
                Array.Copy(receiveBuffer, 7 + dataLength, uniqueDeviceId, 0, uniqueDeviceIdLength);

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    int lim = DeviceContainer.INSTANCE.deviceList.Count;
                    for (int j = 0; j < lim; j++)
                    {
                        Device device = DeviceContainer.INSTANCE.deviceList[j];
                        if (device is WvsmDevice)
                        {
                            WvsmDevice tempWvsmDevice = (WvsmDevice)device;

                            if (tempWvsmDevice.uniqueInstanceId.SequenceEqual(uniqueDeviceId))
                            {
                                // Local network devices get the command by UDP, on port 2004 for
                                // versions before 173 or DeviceIO.UDP_PORT otherwise. Input type 2
                                // goes out by serial through WvsmFTDI. Other matched devices get
                                // nothing.
                                if (tempWvsmDevice.deviceInputSource.isLocal && tempWvsmDevice.deviceInputSource.inputType != 2)
                                {
                                    Array.Copy(receiveBuffer, 7, data, 0, dataLength);
                                    IPEndPoint sendIpEndPoint = new IPEndPoint(tempWvsmDevice.deviceInputSource.ipEndPoint.Address, 2004);
                                    if (tempWvsmDevice.packetVersion >= 173)
                                    {
                                        sendIpEndPoint.Port = DeviceIO.UDP_PORT;
                                    }
                                    DeviceIO.SendUdpData(sendIpEndPoint, data);
                                }
                                else if (tempWvsmDevice.deviceInputSource.inputType == 2)
                                {
                                    Array.Copy(receiveBuffer, 7, data, 0, dataLength);
                                    WvsmFTDI.INSTANCE.SendSerialData(tempWvsmDevice.deviceInputSource.ftdiSerialNumber, data);
                                }
                                // Stops after the first device whose id matches, whether or not
                                // anything was sent.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises the security alert at most once every 300 seconds. Calls made within that window
        /// are dropped, not delayed.
        /// </summary>
        internal void DisplayWvsmSecAlert()
        {
            TimeSpan tsLastSent = DateTime.Now.Subtract(lastSecAlertTime);
            if (tsLastSent.TotalSeconds > 300)
            {
                lastSecAlertTime = System.DateTime.Now;
                AlertManager.INSTANCE.AddAlert("WVSM Security Alert", "There are WVSMs with invalid security keys in the network", "WVSM Security Alert", AlertManager.WARNING);
            }
        }
    }
}
