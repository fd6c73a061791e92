/*
 * Discovers USB serial devices through the FTD2XX library, opens each one whose description
 * matches, and runs a read thread and a write thread for each device. A lazily created single
 * instance starts a background scan thread. Once per second that thread adds entries for new
 * devices, flags vanished ones to close, and disconnects and drops entries once both of their
 * threads have finished. Incoming bytes are routed by the entry's packetVersion: 255 means
 * unknown, 170 or below means fixed 512-byte legacy packets, and anything else means framed
 * messages that are unwrapped with CRC32 or AES-128-CBC. Outbound buffers are queued per entry and
 * written by its write thread. The shared list is guarded by WvsmFtdiListLock and each queue by
 * its own lock.
 */
using PrideTia.Framing;
using PrideTia.Protobufs;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace AlvaZo
{
    class WvsmFTDI
    {
        /// <summary>
        /// Created on the first read of INSTANCE, under objLock.
        /// </summary>
        private static WvsmFTDI instance = null;
        private static object objLock = new Object();
        /// <summary>
        /// Every connected device entry. In this class it is read and changed only while
        /// WvsmFtdiListLock is held.
        /// </summary>
        internal List<WvsmFtdiEntry> WvsmFtdiList;
        internal object WvsmFtdiListLock;

        /// <summary>
        /// Auto-reset handles. HandleFrame sets the first when a common WifiProfile read response
        /// has been stored, and the second when a WifiProfile write response arrives.
        /// </summary>
        internal EventWaitHandle getWifiProfileEventWaitHandle;
        internal EventWaitHandle setWifiProfileEventWaitHandle;

        /// <summary>
        /// Per-device state shared by the scan thread, the device's read thread and its write
        /// thread.
        /// </summary>
        internal class WvsmFtdiEntry
        {
            internal FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE ftdiDeviceInfoNode;
            internal FTD2XX_NET.FTDI ftdiDevice;
            /// <summary>
            /// Each flag is set only when its thread's loop exits. The scan thread disconnects and
            /// removes the entry only after both are true.
            /// </summary>
            internal bool readFinished;
            internal bool writeFinished;
            /// <summary>
            /// Set by the scan thread when the device disappears, or by either device thread on an
            /// I/O failure. Both thread loops stop once it is true.
            /// </summary>
            internal bool shouldClose;
            /// <summary>
            /// The write handle is set by SendSerialData and the scan thread to wake the write
            /// thread early. The read handle is registered with the driver for received-character
            /// events.
            /// </summary>
            internal EventWaitHandle writeEventWaitHandle;
            internal EventWaitHandle readEventWaitHandle;

            /// <summary>
            /// Outbound buffers are written in order, and each is removed only after it has been
            /// written in full.
            /// </summary>
            internal List<byte[]> sendList;
            internal object sendListLock;

            /// <summary>
            /// 255 means the protocol is not yet known. It is later replaced by byte 43 of the
            /// first validated packet.
            /// </summary>
            internal uint packetVersion;
            /// <summary>
            /// A sliding 512-byte window that DetermineComProtocol fills one byte at a time while
            /// it looks for a legacy packet.
            /// </summary>
            internal byte[] legacyBuffer;

            /// <summary>
            /// Set after three consecutive AES unwrap failures on frames without a pin. Cleared by
            /// any validated AES packet.
            /// </summary>
            internal bool invalidSecurityKey;
            /// <summary>
            /// True from CreateAndSendSetKeyCommand until the next validated AES packet or the
            /// third consecutive unwrap failure, whichever comes first.
            /// </summary>
            internal bool settingSecurityKey;

            /// <summary>
            /// Holds received bytes that have not yet formed a whole frame. The reader parses
            /// frames out of this stream.
            /// </summary>
            internal MemoryStream memoryStream;
            internal FrameReader reader;

            /// <summary>
            /// Hid0 from the header of the most recent AES frame. CreateAndSendSetKeyCommand uses
            /// it to address the device.
            /// </summary>
            internal uint hardwareId;

            /// <summary>
            /// Counts consecutive unwrap failures on AES frames without a pin. It is reset by any
            /// successful unwrap.
            /// </summary>
            internal uint wrapperExceptionCounter;

            internal WvsmFtdiEntry(FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE infoNodeIn)
            {
                this.ftdiDeviceInfoNode = infoNodeIn;
                // Created unopened; Connect opens it.
                this.ftdiDevice = new FTD2XX_NET.FTDI();

                this.writeEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
                this.readEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

                this.sendList = new List<byte[]>();
                this.sendListLock = new object();

                // 255 makes the read thread start in DetermineComProtocol.
                this.packetVersion = 255;
                this.legacyBuffer = new byte[512];

                this.settingSecurityKey = false;

                this.memoryStream = new MemoryStream();
                this.reader = new FrameReader(this.memoryStream);
                this.wrapperExceptionCounter = 0;
            }

            /// <summary>
            /// Opens the device by serial number and configures it: 115200 baud, 8 data bits, one
            /// stop bit, no parity, no flow control (with 17 and 19 passed as the XON/XOFF
            /// characters), a 3000 ms read timeout and a write timeout of 0. Returns false at the
            /// first step whose status is not FT_OK, or on any exception.
            /// </summary>
            internal bool Connect()
            {
                FTD2XX_NET.FTDI.FT_STATUS ftStatus;

                try
                {
                    ftStatus = this.ftdiDevice.OpenBySerialNumber(this.ftdiDeviceInfoNode.SerialNumber);
                    if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                    {
                        return false;
                    }
                    ftStatus = this.ftdiDevice.SetBaudRate(115200);
                    if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                    {
                        return false;
                    }
                    ftStatus = this.ftdiDevice.SetDataCharacteristics(8, 0, 0);
                    if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                    {
                        return false;
                    }
                    ftStatus = this.ftdiDevice.SetFlowControl(0, 17, 19);
                    if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                    {
                        return false;
                    }
                    ftStatus = this.ftdiDevice.SetTimeouts(3000, 0);
                    if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                    {
                        return false;
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Called by the scan thread only after both device threads have finished, so neither
            /// thread still uses the reader or the handle.
            /// </summary>
            internal void Disconnect()
            {
                this.reader.Dispose();
                this.ftdiDevice.Close();
            }

            /// <summary>
            /// Discards any bytes already received before switching the rate, so bytes read at the
            /// old rate are not parsed at the new one. The purge status is not checked; only the
            /// SetBaudRate status decides the result.
            /// </summary>
            internal bool ChangeBaudRate(uint baudRateIn)
            {
                FTD2XX_NET.FTDI.FT_STATUS ftStatus;

                this.ftdiDevice.Purge(FTD2XX_NET.FTDI.FT_PURGE.FT_PURGE_RX);
                ftStatus = this.ftdiDevice.SetBaudRate(baudRateIn);
                if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Decodes one frame according to its wrapper type. Most exceptions other than
            /// WrapperException propagate to the caller, whose catch-all discards them.
            /// </summary>
            internal void HandleFrame(Frame frame)
            {
                byte[] dataBytes;

                // CRC32 frames carry plain resource messages. The payload is split into parts: the
                // first is parsed as a Header and the second as the resource body. A payload with
                // fewer than two parts is ignored.
                if (frame.Header.WrapperTypeValue == (int)WrapperType.Crc32)
                {
                    Crc32Wrapper wrapper = new Crc32Wrapper();
                    try
                    {
                        dataBytes = wrapper.Unwrap(frame.Content);
                        IList<byte[]> payloadList = DeviceIO.SplitPayload(dataBytes, 0, dataBytes.Length);
                        if (payloadList.Count < 2)
                        {
                            return;
                        }

                        Header resourceHeader = Header.Parser.ParseFrom(payloadList[0]);
                        if (resourceHeader.Type == Header.Types.Type.ReadResponse)
                        {
                            if (resourceHeader.Common == true)
                            {
                                if (resourceHeader.Resource == 7)       //WifiProfile
                                {
                                    WifiProfile wifiProfile = WifiProfile.Parser.ParseFrom(payloadList[1]);
                                    if (wifiProfile == null)
                                    {
                                        return;
                                    }
                                    WvsmIO.INSTANCE.SetWifiProfile(ftdiDeviceInfoNode.SerialNumber, wifiProfile);
                                    WvsmFTDI.INSTANCE.getWifiProfileEventWaitHandle.Set();
                                }
                                else if (resourceHeader.Resource == 9)  //Pin
                                {
                                    Pin pin = Pin.Parser.ParseFrom(payloadList[1]);
                                    // Stores the pin against the frame's hardware id. Later
                                    // pin-enabled AES frames from that id then find their inbound
                                    // key.
                                    DevicePinContainer.INSTANCE.AddNewHardwareIdPinPair(frame.Header.HardwareId, pin.PinBytes.ToByteArray());
                                }
                            }
                        }
                        else if (resourceHeader.Type == Header.Types.Type.WriteResponse)
                        {
                            if (resourceHeader.Common == true)
                            {
                                if (resourceHeader.Resource == 7)       //WifiProfile
                                {
                                    // A write response only signals completion; its body is not
                                    // parsed.
                                    WvsmFTDI.INSTANCE.setWifiProfileEventWaitHandle.Set();
                                }
                            }
                        }
                    }
                    catch (WrapperException) { }
                }
                else if (frame.Header.WrapperTypeValue == (int)WrapperType.Aes128Cbc)
                {
                    // Only the first 16 bytes of the chosen key are used. Pin-enabled frames take
                    // the inbound key stored with the pin; all other frames take the configured
                    // outbound key.
                    byte[] encryptionKeyBytes = new byte[16];

                    if (frame.Header.PinEnabled == 1)
                    {
                        DevicePinContainer.HardwareIdPinPair hardwareIdPinPair = DevicePinContainer.INSTANCE.FindHardwareIdPinPairByHardwareId(frame.Header.HardwareId);
                        if (hardwareIdPinPair != null)
                        {
                            Array.Copy(hardwareIdPinPair.encryptionKeys.encryptionKeyInbound, 0, encryptionKeyBytes, 0, 16);
                        }
                        else
                        {
                            // No pin is stored for this hardware id, so a pin command is sent and
                            // the frame is dropped. The resource 9 read response handled above
                            // stores the pin for later frames.
                            DeviceInputSource inputSource = new DeviceInputSource(ftdiDeviceInfoNode.SerialNumber);
                            Device.CreateAndSendPinCommand(inputSource);
                            return;
                        }
                    }
                    else
                    {
                        Array.Copy(WvsmSettings.GetKeyBytes((int)WvsmSettings.WvsmKeyType.KEY_TYPE_WVSM_OUTBOUND), 0, encryptionKeyBytes, 0, 16);
                    }

                    Aes128CbcWrapper aes128CbcWrapper = new Aes128CbcWrapper(encryptionKeyBytes);

                    try
                    {
                        // Recorded before unwrapping, so it is updated even when the unwrap then
                        // fails.
                        this.hardwareId = frame.Header.HardwareId.Hid0;
                        dataBytes = aes128CbcWrapper.Unwrap(frame.Content);
                        // Only validated data updates the version and reaches ProcessWvsmPacket.
                        // The failure counter below is reset whenever the unwrap succeeds, even if
                        // validation fails.
                        if (WvsmIO.INSTANCE.ValidateData(dataBytes))
                        {
                            // Byte 43 holds the packet version. DetermineComProtocol reads the
                            // same offset.
                            packetVersion = dataBytes[43];
                            this.invalidSecurityKey = false;
                            if (this.settingSecurityKey == true)
                            {
                                this.settingSecurityKey = false;
                                WvsmFTDI.INSTANCE.setSecurityKeyStatus = WvsmFTDI.SET_SECURITY_KEY_OK;
                            }

                            DeviceInputSource inputSource = new DeviceInputSource(ftdiDeviceInfoNode.SerialNumber);
                            WvsmIO.INSTANCE.ProcessWvsmPacket(dataBytes, inputSource, frame.Header.PinEnabled);
                            DevicePinContainer.INSTANCE.ResetHardwareIdPinPairErrorCount(frame.Header.HardwareId);
                        }
                        this.wrapperExceptionCounter = 0;
                    }
                    catch (WrapperException)
                    {
                        // For pin-enabled frames, DevicePinContainer counts failures per hardware
                        // id and decides whether to resend the pin command. All other frames are
                        // counted on this entry.
                        if (frame.Header.PinEnabled == 1)
                        {
                            bool resendPinCommand = DevicePinContainer.INSTANCE.IncrementHardwareIdPinPairErrorCount(frame.Header.HardwareId);
                            if (resendPinCommand == true)
                            {
                                DeviceInputSource inputSource = new DeviceInputSource(ftdiDeviceInfoNode.SerialNumber);
                                Device.CreateAndSendPinCommand(inputSource);
                            }
                        }
                        else
                        {
                            this.wrapperExceptionCounter++;
                            // Failures go 1, 2, 3. On the third, both the entry flag and the
                            // instance flag are set and the counter returns to 0, so three more
                            // failures are needed before this block runs again.
                            if (this.wrapperExceptionCounter == 3)
                            {
                                this.wrapperExceptionCounter = 0;
                                invalidSecurityKey = true;
                                WvsmFTDI.INSTANCE.invalidSecurityKey = true;
                                if (this.settingSecurityKey == true)
                                {
                                    this.settingSecurityKey = false;
                                    WvsmFTDI.INSTANCE.setSecurityKeyStatus = WvsmFTDI.SET_SECURITY_KEY_ERROR;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set on the instance when any entry reaches its third consecutive unwrap failure.
        /// </summary>
        internal bool invalidSecurityKey = false;
        internal const uint SET_SECURITY_KEY_IDLE = 0;
        internal const uint SET_SECURITY_KEY_SETTING_KEY = 1;
        internal const uint SET_SECURITY_KEY_OK = 2;
        internal const uint SET_SECURITY_KEY_ERROR = 3;
        /// <summary>
        /// Starts at IDLE and becomes SETTING_KEY when a set-key command is built. It becomes OK on
        /// the next validated AES packet while a key is being set. It becomes ERROR if building or
        /// wrapping the command fails, or on a third unwrap failure while a key is being set.
        /// </summary>
        internal uint setSecurityKeyStatus = SET_SECURITY_KEY_IDLE;

        /// <summary>
        /// The scan thread is a background thread, so it does not keep the process alive.
        /// </summary>
        private WvsmFTDI()
        {
            this.WvsmFtdiList = new List<WvsmFtdiEntry>();
            this.WvsmFtdiListLock = new object();

            Thread scanThread = new Thread(ScanThread);
            scanThread.IsBackground = true;
            scanThread.Start();

            this.getWifiProfileEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            this.setWifiProfileEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
        }

        /// <summary>
        /// Every access takes objLock, and the instance is created on the first access.
        /// </summary>
        internal static WvsmFTDI INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new WvsmFTDI();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Runs until Program.terminateThreads is true, doing one enumerate, add, flag and clean-up
        /// pass per second.
        /// </summary>
        internal void ScanThread()
        {
            FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[] ftdInfoNodeArray;
            List<WvsmFtdiEntry> removeWvsmFtdiEntryList = new List<WvsmFtdiEntry>();
            uint numDevices = 0;
            FTD2XX_NET.FTDI.FT_STATUS ftStatus = FTD2XX_NET.FTDI.FT_STATUS.FT_OK;

            Thread.CurrentThread.Name = "WvsmFTDI ScanThread";

            Boolean found;
            FTD2XX_NET.FTDI ftdi = new FTD2XX_NET.FTDI();
            while (Program.terminateThreads == false)
            {
                // If the count query fails, the add and flag steps are skipped, but the clean-up
                // pass and the sleep still run.
                ftStatus = ftdi.GetNumberOfDevices(ref numDevices);
                if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                {
                }
                else if (numDevices != 0)
                {
                    // The array is sized from the reported count. Its entries may be null, and the
                    // loops below check for that.
                    ftdInfoNodeArray = new FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[numDevices];

                    try
                    {
                        ftStatus = ftdi.GetDeviceList(ftdInfoNodeArray);
                    }
                    catch (FTD2XX_NET.FTDI.FT_EXCEPTION)
                    {
                        Log.WriteErrorLogEntry("Failed to get FTDI device list");
                        // continue also skips the clean-up pass and the sleep, so repeated
                        // exceptions make the loop retry at once.
                        continue;
                    }

                    if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                    {
                        //handle new device
                        foreach (FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE infoNode in ftdInfoNodeArray)
                        {
                            found = false;
                            // Only devices whose description matches exactly are taken. The serial
                            // number is the key used to avoid duplicate entries.
                            if ((infoNode != null) && (infoNode.Description.CompareTo("PrideTia WVSM") == 0))
                            {
                                lock(this.WvsmFtdiListLock)
                                {
                                    foreach (WvsmFtdiEntry entry in this.WvsmFtdiList)
                                    {
                                        if (infoNode.SerialNumber.CompareTo(entry.ftdiDeviceInfoNode.SerialNumber) == 0)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (found == false)
                                    {
                                        // If Connect fails, the entry is discarded. The device is
                                        // still absent from the list, so the next pass tries
                                        // again.
                                        WvsmFtdiEntry thisEntry = new WvsmFtdiEntry(infoNode);
                                        if (thisEntry.Connect() == true)
                                        {
                                            this.WvsmFtdiList.Add(thisEntry);
                                            // Both threads receive the same entry, and the entry
                                            // joins the list before they start.
                                            Thread handleReadThread = new Thread(HandleDeviceReadThread);
                                            Thread handleWriteThread = new Thread(HandleDeviceWriteThread);
                                            handleWriteThread.IsBackground = true;
                                            handleReadThread.IsBackground = true;
                                            handleWriteThread.Start(thisEntry);
                                            handleReadThread.Start(thisEntry);
                                        }
                                    }
                                }

                            }
                        }

                        //handle removed devices
                        removeWvsmFtdiEntryList.Clear();
                        // Entries whose serial number no longer appears are flagged, and both
                        // handles are set so their threads wake before their wait timeouts. The
                        // entries stay listed until the clean-up pass sees both threads finished.
                        lock (this.WvsmFtdiListLock)
                        {
                            foreach (WvsmFtdiEntry entry in this.WvsmFtdiList)
                            {
                                found = false;
                                foreach (FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE infoNode in ftdInfoNodeArray)
                                {
                                    if ((infoNode != null) && (infoNode.SerialNumber.CompareTo(entry.ftdiDeviceInfoNode.SerialNumber) == 0))
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (found == false)
                                {
                                    removeWvsmFtdiEntryList.Add(entry);
                                }
                            }
                            foreach (WvsmFtdiEntry entry in removeWvsmFtdiEntryList)
                            {
                                entry.shouldClose = true;
                                entry.writeEventWaitHandle.Set();
                                entry.readEventWaitHandle.Set();
                            }
                        }

                    }
                }
                else
                {
                    //handle removed devices
                    lock (WvsmFtdiListLock)
                    {
                        // The count is zero, so every listed device is gone and each entry is
                        // flagged to close.
                        foreach (WvsmFtdiEntry entry in this.WvsmFtdiList)
                        {
                            entry.shouldClose = true;
                            entry.writeEventWaitHandle.Set();
                            entry.readEventWaitHandle.Set();
                        }
                    }
                }

                // Entries are collected first and removed afterwards, because a List cannot be
                // changed while it is being enumerated.
                lock(this.WvsmFtdiListLock)
                {
                    removeWvsmFtdiEntryList.Clear();
                    foreach (WvsmFtdiEntry entry in this.WvsmFtdiList)
                    {
                        if ((entry.readFinished == true) && (entry.writeFinished == true))
                        {
                            entry.Disconnect();
                            removeWvsmFtdiEntryList.Add(entry);
                        }
                    }
                    foreach (WvsmFtdiEntry entry in removeWvsmFtdiEntryList)
                    {
                        this.WvsmFtdiList.Remove(entry);
                    }
                }

                // Waits one second between passes.
                Thread.Sleep(1000);
            }

            // Reached only after terminateThreads, and closes the handle used for enumeration.
            if (ftdi != null)
            {
                ftdi.Close();
                ftdi = null;
            }
        }

        /// <summary>
        /// Waits for received bytes and hands each batch to the handler chosen by packetVersion,
        /// until the entry closes or the program terminates.
        /// </summary>
        private void HandleDeviceReadThread(Object entryIn)
        {
            FTD2XX_NET.FTDI.FT_STATUS ftStatus;
            uint numBytesAvailable = 0;
            WvsmFtdiEntry thisEntry = (WvsmFtdiEntry)entryIn;

            Thread.CurrentThread.Name = "WvsmFTDI HandleDeviceReadThread " + thisEntry.ftdiDeviceInfoNode.SerialNumber;

            // Registers the handle so the driver signals it when characters arrive. If
            // registration fails, shouldClose is set and the loop never runs.
            ftStatus = thisEntry.ftdiDevice.SetEventNotification(FTD2XX_NET.FTDI.FT_EVENTS.FT_EVENT_RXCHAR, thisEntry.readEventWaitHandle);
            if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
            {
                thisEntry.shouldClose = true;
            }

            // Drops bytes that arrived before this thread started reading.
            thisEntry.ftdiDevice.Purge(FTD2XX_NET.FTDI.FT_PURGE.FT_PURGE_RX);
            while ((Program.terminateThreads == false) && (thisEntry.shouldClose == false))
            {
                // The return value is ignored, so a timeout still polls the byte count. A missed
                // event therefore delays reading by at most 2 s.
                thisEntry.readEventWaitHandle.WaitOne(2000);
                ftStatus = thisEntry.ftdiDevice.GetRxBytesAvailable(ref numBytesAvailable);

                // The status is checked only when bytes are reported, so a failed query that
                // leaves the count at zero just loops again.
                if (numBytesAvailable > 0)
                {
                    if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                    {
                        thisEntry.shouldClose = true;
                    }
                    else
                    {
                        // Dispatch examples: 255 goes to detection, 170 to the legacy handler, and
                        // 171 or 173 to the framed handler.
                        if (thisEntry.packetVersion == 255)
                        {
                            DetermineComProtocol(thisEntry, numBytesAvailable);
                        }
                        else if (thisEntry.packetVersion <= 170)
                        {
                            HandleLegacyComProtocol(thisEntry, numBytesAvailable);
                        }
                        else
                        {
                            HandlePacketLibComProtocol(thisEntry, numBytesAvailable);
                        }
                    }
                }
            }
            // The scan thread also waits for writeFinished before it disconnects.
            thisEntry.readFinished = true;
        }

        /// <summary>
        /// Writes queued buffers whenever it is signalled, or at least once per second.
        /// </summary>
        private void HandleDeviceWriteThread(Object entryIn)
        {
            FTD2XX_NET.FTDI.FT_STATUS ftStatus;
            uint numBytesWritten = 0;
            WvsmFtdiEntry thisEntry = (WvsmFtdiEntry)entryIn;

            Thread.CurrentThread.Name = "WvsmFTDI HandleDeviceWriteThread " + thisEntry.ftdiDeviceInfoNode.SerialNumber;

            while ((Program.terminateThreads == false) && (thisEntry.shouldClose == false))
            {
                thisEntry.writeEventWaitHandle.WaitOne(1000);
                lock (thisEntry.sendListLock)
                {
                    // If shouldClose became true while waiting, pending buffers still get one
                    // write pass below, and the loop condition ends the thread afterwards. An
                    // empty queue ends it at once.
                    if ((thisEntry.shouldClose == true) && (thisEntry.sendList.Count == 0))
                    {
                        thisEntry.shouldClose = true;
                        break;
                    }
                    // i is never incremented. Each successful write removes element 0, so the
                    // queue drains front to back. A failure stops the pass and leaves the failed
                    // buffer and the ones after it queued.
                    for (int i = 0; i < thisEntry.sendList.Count; )
                    {
                        byte[] buffer = thisEntry.sendList.ElementAt(i);
                        try
                        {
                            // The write happens while sendListLock is held. SendSerialData, which
                            // holds WvsmFtdiListLock while it waits for this lock, therefore
                            // blocks for the length of a write.
                            ftStatus = thisEntry.ftdiDevice.Write(buffer, buffer.Length, ref numBytesWritten);
                            if ((ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK) || (numBytesWritten != buffer.Length))
                            {
                                thisEntry.shouldClose = true;
                                break;
                            }
                            else
                            {
                                thisEntry.sendList.RemoveAt(i);
                            }
                        }
                        catch
                        {
                            thisEntry.shouldClose = true;
                            break;
                        }
                    }
                }
            }
            thisEntry.writeFinished = true;
        }

        /// <summary>
        /// Queues the buffer for the entry whose serial number matches, then wakes its write
        /// thread. The buffer is dropped without notice if no entry matches or if that entry's
        /// write thread has finished.
        /// </summary>
        internal void SendSerialData(String ftdiSerialNumber, byte[] buffer)
        {
            lock(WvsmFtdiListLock)
            {
                foreach (WvsmFtdiEntry entry in WvsmFtdiList)
                {
                    if (ftdiSerialNumber.CompareTo(entry.ftdiDeviceInfoNode.SerialNumber) == 0)
                    {
                        if (entry.writeFinished == false)
                        {
                            lock (entry.sendListLock)
                            {
                                entry.sendList.Add(buffer);
                            }
                            entry.writeEventWaitHandle.Set();
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads only when at least 512 bytes are waiting, and then reads exactly 512. With fewer
        /// bytes waiting it reads nothing, so the bytes stay in the driver until more arrive.
        /// </summary>
        private void HandleLegacyComProtocol(WvsmFtdiEntry thisEntry, uint numBytesAvailable)
        {
            FTD2XX_NET.FTDI.FT_STATUS ftStatus;
            uint numBytesRead = 0;
            byte[] dataBuffer;
            // Local to this call, so it starts at 0 on every call.
            int errorCounter = 0;

            dataBuffer = new byte[512];

            if (numBytesAvailable >= 512)
            {
                ftStatus = thisEntry.ftdiDevice.Read(dataBuffer, 512, ref numBytesRead);
                if ((ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK) || (numBytesRead != 512))
                {
                    thisEntry.shouldClose = true;
                }
                else
                {
                    if (WvsmIO.INSTANCE.ValidateData(dataBuffer) == true)
                    {
                        DeviceInputSource inputSource = new DeviceInputSource(thisEntry.ftdiDeviceInfoNode.SerialNumber);
                        WvsmIO.INSTANCE.ProcessWvsmPacket(dataBuffer, inputSource, 0);
                        errorCounter = 0;
                    }
                    else
                    {
                        if (errorCounter < 3)
                        {
                            errorCounter++;
                            byte[] oneByte = new byte[1];
                            // Resynchronises by shifting the window left one byte and reading one
                            // new byte into its end. This stops once the fixed byte pattern sits
                            // at offsets 486 to 496, or after 1024 shifts.
                            for (int k = 0; k < 1024; ++k)
                            {
                                if ((dataBuffer[486] == 0xFF) && (dataBuffer[487] == 0x00) && (dataBuffer[488] == 0xFE) && (dataBuffer[489] == 0x01) && (dataBuffer[490] == 0xFD) && (dataBuffer[491] == 0x02) && (dataBuffer[492] == 0xFC) && (dataBuffer[493] == 0x03) && (dataBuffer[494] == 0xFB) && (dataBuffer[495] == 0x04) && (dataBuffer[496] == 0xFA))
                                {
                                    break;
                                }
                                for (int j = 0; j < 511; ++j)
                                {
                                    dataBuffer[j] = dataBuffer[j + 1];
                                }
                                thisEntry.ftdiDevice.Read(oneByte, 1, ref numBytesRead);
                                dataBuffer[511] = oneByte[0];
                            }
                        }
                        else
                        {
                            thisEntry.shouldClose = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads up to 1024 bytes, appends them to the entry's stream, parses at most one frame
        /// from the start of the stream, and keeps the unparsed rest for the next call.
        /// </summary>
        private void HandlePacketLibComProtocol(WvsmFtdiEntry thisEntry, uint numBytesAvailable)
        {
            FTD2XX_NET.FTDI.FT_STATUS ftStatus;
            uint numBytesRead = 0;
            byte[] dataBuffer;

            if (numBytesAvailable > 1024)
            {
                numBytesAvailable = 1024;
            }

            dataBuffer = new byte[numBytesAvailable];

            ftStatus = thisEntry.ftdiDevice.Read(dataBuffer, numBytesAvailable, ref numBytesRead);

            if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
            {
                thisEntry.shouldClose = true;
            }
            else
            {
                try
                {
                    // The check runs before appending, so the buffer peaks near 4096 + 1024 = 5120
                    // bytes. The next call then clears it. This bounds growth when no frame can be
                    // parsed.
                    if (thisEntry.memoryStream.Length > 4096)
                    {
                        thisEntry.reader.BaseStream.SetLength(0);
                    }
                    thisEntry.memoryStream.Write(dataBuffer, 0, (int)numBytesRead);

                    // Rewinds so the reader starts from the oldest buffered byte.
                    thisEntry.memoryStream.Position = 0;
                    Frame frame = thisEntry.reader.ReadFrame();

                    // The stream is rebuilt from the bytes after the reader's position, so a
                    // partial frame waits for its remaining bytes. At most one frame is handled
                    // per call. A second complete frame stays buffered until new bytes arrive and
                    // trigger another call.
                    byte[] remainingBytes = thisEntry.reader.BaseStream.ToArray().Skip((int)thisEntry.reader.BaseStream.Position).ToArray();
                    thisEntry.reader.BaseStream.SetLength(0);
                    thisEntry.memoryStream.Write(remainingBytes, 0, remainingBytes.Length);
                    if (frame != null)
                    {
                        // Any exception from parsing or from HandleFrame falls into the empty
                        // catch below and is discarded.
                        thisEntry.HandleFrame(frame);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Used while the protocol is unknown. Each byte read is pushed through the legacy window
        /// to look for a valid legacy packet. If none is found, the whole chunk also goes through
        /// the framed path, where a validated AES frame sets packetVersion in HandleFrame.
        /// </summary>
        private void DetermineComProtocol(WvsmFtdiEntry thisEntry, uint numBytesAvailable)
        {
            FTD2XX_NET.FTDI.FT_STATUS ftStatus;
            uint numBytesRead = 0;
            byte[] dataBuffer;

            if (numBytesAvailable > 1024)
            {
                numBytesAvailable = 1024;
            }

            dataBuffer = new byte[numBytesAvailable];

            ftStatus = thisEntry.ftdiDevice.Read(dataBuffer, numBytesAvailable, ref numBytesRead);

            if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
            {
                thisEntry.shouldClose = true;
            }
            else
            {
                for (int i = 0; i < numBytesRead; ++i)
                {
                    // Shifting costs 511 copies per byte, so a full 1024-byte read makes about
                    // 523,000 copies.
                    for (int j = 0; j < 511; ++j)
                    {
                        thisEntry.legacyBuffer[j] = thisEntry.legacyBuffer[j + 1];
                    }
                    thisEntry.legacyBuffer[511] = dataBuffer[i];

                    // A match needs a zero first byte and the fixed pattern at offsets 486 to 496,
                    // that is, a full 512-byte packet whose last byte has just entered slot 511.
                    if ((thisEntry.legacyBuffer[0] == 0) &&
                        (thisEntry.legacyBuffer[486] == 0xFF) && (thisEntry.legacyBuffer[487] == 0x00) && 
                        (thisEntry.legacyBuffer[488] == 0xFE) && (thisEntry.legacyBuffer[489] == 0x01) && 
                        (thisEntry.legacyBuffer[490] == 0xFD) && (thisEntry.legacyBuffer[491] == 0x02) && 
                        (thisEntry.legacyBuffer[492] == 0xFC) && (thisEntry.legacyBuffer[493] == 0x03) && 
                        (thisEntry.legacyBuffer[494] == 0xFB) && (thisEntry.legacyBuffer[495] == 0x04) && 
                        (thisEntry.legacyBuffer[496] == 0xFA))
                    {
                        if (WvsmIO.INSTANCE.ValidateData(thisEntry.legacyBuffer) == true)
                        {
                            // For example, a byte 43 of 170 sends later reads to the legacy
                            // handler, and 173 sends them to the framed handler.
                            thisEntry.packetVersion = thisEntry.legacyBuffer[43];
                            // Returning here skips the framed path. Any bytes of this read after
                            // the matched packet are not processed.
                            return;
                        }
                    }
                }

                // Same frame buffering as HandlePacketLibComProtocol, applied to the whole chunk.
                try
                {
                    if (thisEntry.memoryStream.Length > 4096)
                    {
                        thisEntry.reader.BaseStream.SetLength(0);
                    }
                    thisEntry.memoryStream.Write(dataBuffer, 0, (int)numBytesRead);

                    thisEntry.memoryStream.Position = 0;
                    Frame frame = thisEntry.reader.ReadFrame();

                    byte[] remainingBytes = thisEntry.reader.BaseStream.ToArray().Skip((int)thisEntry.reader.BaseStream.Position).ToArray();
                    thisEntry.reader.BaseStream.SetLength(0);
                    thisEntry.memoryStream.Write(remainingBytes, 0, remainingBytes.Length);
                    if (frame != null)
                    {
                        thisEntry.HandleFrame(frame);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the serial number of the first listed entry that has packetVersion 173 or
        /// higher, including the unknown value 255, and invalidSecurityKey set. Returns null if no
        /// entry qualifies.
        /// </summary>
        internal String GetNextDeviceWithInvalidSecurityKey()
        {
            String serialNumber = null;
            lock (this.WvsmFtdiListLock)
            {
                foreach (WvsmFtdiEntry entry in this.WvsmFtdiList)
                {
                    if ((entry.packetVersion >= 173) && (entry.invalidSecurityKey == true))
                    {
                        serialNumber = entry.ftdiDeviceInfoNode.SerialNumber;
                        break;
                    }
                }
            }
            return serialNumber;
        }

        /// <summary>
        /// If no listed entry matches the serial number, nothing is sent and setSecurityKeyStatus
        /// is left unchanged.
        /// </summary>
        internal void CreateAndSendSetKeyCommand(String serialNumber)
        {
            lock(this.WvsmFtdiListLock)
            {
                foreach (WvsmFtdiEntry entry in this.WvsmFtdiList)
                {
                    if (serialNumber.CompareTo(entry.ftdiDeviceInfoNode.SerialNumber) == 0)
                    {
                        byte[] payloadBytes = null;

                        // These are set before the command is built, so HandleFrame can report OK
                        // or ERROR for the next AES frames from this device.
                        entry.settingSecurityKey = true;
                        entry.wrapperExceptionCounter = 0;
                        this.setSecurityKeyStatus = WvsmFTDI.SET_SECURITY_KEY_SETTING_KEY;

                        try
                        {
                            Header resourceHeader = new Header();
                            resourceHeader.Common = true;
                            resourceHeader.Type = Header.Types.Type.WriteRequest;
                            // The payload is a common WriteRequest header for resource 3, followed
                            // by a KeyList holding the configured inbound and outbound keys.
                            resourceHeader.Resource = 3;                                       //KeyList

                            byte[] headerBytes;
                            using (MemoryStream outputStream = new MemoryStream())
                            {
                                resourceHeader.WriteTo(outputStream);
                                headerBytes = outputStream.ToArray();
                            }

                            byte[] keyListBytes;
                            KeyList keyList = new KeyList();

                            Key keyInbound = new Key();
                            keyInbound.Type = Key.Types.Type.Aes128Inbound;
                            keyInbound.Data = ByteString.CopyFrom(WvsmSettings.GetKeyBytes((int)WvsmSettings.WvsmKeyType.KEY_TYPE_WVSM_INBOUND));
                            keyList.Keys.Add(keyInbound);

                            Key keyOutbound = new Key();
                            keyOutbound.Type = Key.Types.Type.Aes128Outbound;
                            keyOutbound.Data = ByteString.CopyFrom(WvsmSettings.GetKeyBytes((int)WvsmSettings.WvsmKeyType.KEY_TYPE_WVSM_OUTBOUND));
                            keyList.Keys.Add(keyOutbound);

                            using (MemoryStream outputStream = new MemoryStream())
                            {
                                keyList.WriteTo(outputStream);
                                keyListBytes = outputStream.ToArray();
                            }

                            payloadBytes = DeviceIO.AssemblePayload(headerBytes, keyListBytes);
                        }
                        catch
                        {
                            this.setSecurityKeyStatus = WvsmFTDI.SET_SECURITY_KEY_ERROR;
                            return;
                        }

                        // The command is wrapped with CRC32, not AES, and framed toward the device
                        // using the hardware id taken from its last AES frame.
                        Crc32Wrapper wrapper = new Crc32Wrapper();
                        byte[] wrappedBytes;
                        try
                        {
                            wrappedBytes = wrapper.Wrap(payloadBytes);
                            HardwareId hardwareId = new HardwareId(entry.hardwareId);
                            FrameHeader frameHeader = new FrameHeaderBuilder().WithContentLength(wrappedBytes.Length).WithWrapperTypeValue((int)wrapper.WrapperType).WithDeviceTypeValue((int)PrideTia.Framing.DeviceType.Generic).WithHardwareId(hardwareId).WithFrameDirection(FrameDirection.ToDevice).Build();
                            Frame frame = new Frame(frameHeader, wrappedBytes);

                            byte[] frameBytes = frame.ToByteArray();
                            // WvsmFtdiListLock is already held here. C# locks are re-entrant, so
                            // the nested lock inside SendSerialData succeeds on this thread.
                            SendSerialData(serialNumber, frameBytes);
                        }
                        catch (WrapperException)
                        {
                            this.setSecurityKeyStatus = WvsmFTDI.SET_SECURITY_KEY_ERROR;
                            return;
                        }
                    }
                }
            }
        }
    }
}
