using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PrideTia.Framing;

namespace AlvaZo
{
    /// <summary>
    /// Reached through INSTANCE only, because the private constructor also starts the I/O threads;
    /// creating it twice would start a second UDP listener on the same port.
    /// </summary>
    internal class WiCapIO
    {
        /// <summary>
        /// Per-device copy taken under deviceListLock at the start of a history round, so the slow
        /// TCP or serial exchange runs without holding that lock; the result is written back
        /// afterwards to the device found again by run id and hardware id.
        /// </summary>
        internal class WiCapConnectionInfo
        {
            internal byte[] runId;
            internal byte[] hardwareIdBytes;
            internal byte[] dataBuffer;
            /// <summary>
            /// dsn is the device's latest live sequence number and dsnRequestedFromDevice the first
            /// record this round asks for; the history thread picks devices whose
            /// trendDataFromDeviceStatus is 1 and sets this copy to 2 once records were read.
            /// </summary>
            internal uint dsn;
            internal uint trendDataFromDeviceStatus;
            internal uint dsnRequestedFromDevice;
            internal IPEndPoint ipEndPoint;
            internal TcpClient tcpClient;
            internal NetworkStream tcpStream;
            internal bool isSerial;

            internal WiCapConnectionInfo(byte[] uniquePatientIdIn, byte[] uniqueDeviceIdIn, IPEndPoint ipEndPointIn, TcpClient tcpClientIn, NetworkStream tcpStreamIn, bool isSerialIn, uint dsnIn, uint trendDataFromDeviceStatusIn, uint dsnRequestedFromDeviceIn)
            {
                runId = new byte[8];
                hardwareIdBytes = new byte[16];
                // Room for 30 records of 256 bytes (7680), the most one TCP history reply carries:
                // 6 encrypted blocks of 5 records each.
                dataBuffer = new byte[7680];

                // The ids are copied into the arrays allocated above, so later changes to the
                // device's own arrays do not reach this snapshot; inputs shorter than 8 or 16
                // bytes make Array.Copy throw.
                Array.Copy(uniquePatientIdIn, runId, 8);
                Array.Copy(uniqueDeviceIdIn, hardwareIdBytes, 16);
                ipEndPoint = ipEndPointIn;
                tcpClient = tcpClientIn;
                tcpStream = tcpStreamIn;
                isSerial = isSerialIn;
                dsn = dsnIn;
                trendDataFromDeviceStatus = trendDataFromDeviceStatusIn;
                dsnRequestedFromDevice = dsnRequestedFromDeviceIn;
            }
        }

        /// <summary>
        /// Assigned once, on first INSTANCE access, while objLock is held.
        /// </summary>
        private static WiCapIO instance = null;
        private static object objLock = new object();
        /// <summary>
        /// Serialises writes to the serial port, since history requests, keep-alives and commands
        /// are sent from different threads.
        /// </summary>
        internal object WiCapSerialLock = new object();

        /// <summary>
        /// Auto-reset, so each Set releases HistoricalDataThread for one pass; several Sets before
        /// it waits again collapse into a single pass.
        /// </summary>
        internal EventWaitHandle historicalEventWaitHandle;

        /// <summary>
        /// Upper bound for a whole serial frame, header included; ProcessData drops frames whose
        /// length field is larger, which also keeps writes inside serialProcessBuffer.
        /// </summary>
        private const uint SERIAL_RECEIVE_BUFFER_SIZE = 1350;
        /// <summary>
        /// Plaintext size of one serial history reply (5 records of 256 bytes); GetSavedDataThread
        /// also advances its byte count by this much per serial reply.
        /// </summary>
        private const uint SERIAL_HISTORICAL_BUFFER_SIZE = 1280;

        /// <summary>
        /// Raw bytes from one DataReceived read; serialProcessBuffer gathers one frame across
        /// reads, with serialOffset as the next write position and serialPacketLength the frame
        /// length taken from bytes 5 and 6.
        /// </summary>
        private byte[] serialReceiveBuffer;
        private byte[] serialProcessBuffer;
        private int serialPacketLength;

        /// <summary>
        /// 85 bytes laid out by CreateUartRequestPacket: 5-byte sync header, 16-byte IV, 32-byte
        /// HMAC and 32 bytes of ciphertext; HistoricalDataThread uses it for serial history
        /// requests.
        /// </summary>
        private byte[] serialSendBuffer;
        private int serialOffset = 0;
        private SerialPort serialPort = null;

        /// <summary>
        /// Status text rewritten by OpenSerialPortThread after each open or close.
        /// </summary>
        internal string portStatus;
        /// <summary>
        /// While true, OpenSerialPortThread neither opens nor closes the port; canOpenComPort must
        /// be true before it opens anything, and closePort asks it to close the port on its next
        /// pass.
        /// </summary>
        internal bool upgradingFirmware = false;
        internal bool canOpenComPort = false;
        internal bool closePort = false;
        /// <summary>
        /// Set by ProcessData after a decrypted history reply (command 0) is copied into
        /// serialHistoricalReceiveBuffer; the history and saved-data threads wait on it after
        /// sending a serial request.
        /// </summary>
        private EventWaitHandle serialDataEventWaitHandle;
        private byte[] serialHistoricalReceiveBuffer;

        /// <summary>
        /// Wakes GetSavedDataThread; GetSavedData stores the target in currentDiscoveredWicap
        /// before setting it.
        /// </summary>
        private EventWaitHandle getDataEventWaitHandle;
        internal object DiscoveredWiCapsLock = new object();
        /// <summary>
        /// Units known from status packets (type 0x07) that have not yet produced a live device; an
        /// entry is removed when the first live record from that hardware id creates a WiCapDevice.
        /// </summary>
        internal List<WiCapDiscoveredDevice> discoveredWicapList;
        internal int totalDownloaded = 0;
        internal long wicapFileSize = 0;
        internal int serialDataLost = 0;
        internal int unrecoverableChunks = 0;
        internal ConcurrentQueue<WiCapDiscoveredDevice> discoveredWicapQueue;

        /// <summary>
        /// Target of the saved-file download; its patient id, device id and lastFileGuidString also
        /// name the snapshot and continue files written for types 0x0A and 0x0B.
        /// </summary>
        internal WiCapDiscoveredDevice currentDiscoveredWicap = null;
        /// <summary>
        /// Set true whenever this class adds an entry to or removes one from the discovered list.
        /// </summary>
        internal bool updateDiscoveredWiCapList = false;

        /// <summary>
        /// Buffers and wait handles are created before any thread starts, because the threads use
        /// them at once; the threads are background threads, so they do not keep the process alive,
        /// and each loops until Program.terminateThreads is set.
        /// </summary>
        private WiCapIO()
        {
            // Create the serial port object.
            portStatus = "Status: not connected";
            serialPort = new SerialPort();
            // SerialPort raises DataReceived on a worker thread, so ProcessData runs concurrently
            // with the threads started below.
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);

            serialProcessBuffer = new byte[SERIAL_RECEIVE_BUFFER_SIZE];
            serialReceiveBuffer = new byte[SERIAL_RECEIVE_BUFFER_SIZE];
            serialSendBuffer = new byte[32 + 5 + 16 + 32];
            // Holds the 1280 decrypted bytes (5 records) of the latest serial history reply.
            serialHistoricalReceiveBuffer = new byte[256 * 5];
            historicalEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            getDataEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            serialDataEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            discoveredWicapList = new List<WiCapDiscoveredDevice>();
            discoveredWicapQueue = new ConcurrentQueue<WiCapDiscoveredDevice>();

            Thread liveDataThread = new Thread(LiveDataThread);
            Thread historicalDataThread = new Thread(HistoricalDataThread);
            Thread saveDataThread = new Thread(GetSavedDataThread);
            Thread openSerialPortThread = new Thread(OpenSerialPortThread);

            liveDataThread.IsBackground = true;
            historicalDataThread.IsBackground = true;
            saveDataThread.IsBackground = true;
            openSerialPortThread.IsBackground = true;

            liveDataThread.Start();
            historicalDataThread.Start();
            saveDataThread.Start();
            openSerialPortThread.Start();
        }

        /// <summary>
        /// The lock makes the null check and construction atomic, so concurrent first callers get
        /// the same instance and the constructor's threads start once.
        /// </summary>
        internal static WiCapIO INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new WiCapIO();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// UDP listener loop. Each datagram is 16 bytes of IV, 32 bytes of HMAC, then ciphertext.
        /// The HMAC is checked with GetKeyBytes(2) before decryption with GetKeyBytes(0), and only
        /// a plaintext passing ValidateData reaches ProcessWiCapPacket, tagged with the sender's
        /// endpoint.
        /// </summary>
        internal void LiveDataThread()
        {
            UdpClient listenClient;
            byte[] receivedData;
            IPEndPoint iPEndPoint;
            byte[] iv = new byte[16];
            byte[] hmac = new byte[32];

            try
            {
                listenClient = new UdpClient(50025);
                iPEndPoint = new IPEndPoint(IPAddress.Any, 0);
                while (!Program.terminateThreads)
                {
                    try
                    {
                        // Receive fills iPEndPoint with the sender's address; a datagram shorter
                        // than 48 bytes makes the array size negative, which throws into the catch
                        // below.
                        receivedData = listenClient.Receive(ref iPEndPoint);
                        Array.Copy(receivedData, 0, iv, 0, 16);
                        Array.Copy(receivedData, 16, hmac, 0, 32);
                        byte[] encryptedData = new byte[receivedData.Length - 48];
                        Array.Copy(receivedData, 48, encryptedData, 0, encryptedData.Length);
                        bool rs = Encryption.ValidateHmac(iv, encryptedData, encryptedData.Length, hmac, WiCapSettings.GetKeyBytes(2));
                        if (rs == true)
                        {
                            byte[] decryptedData = Encryption.AESDecrypt(encryptedData, encryptedData.Length, WiCapSettings.GetKeyBytes(0), iv, false);
                            if (ValidateData(decryptedData))
                            {
                                DeviceInputSource deviceInputSourceIn = new DeviceInputSource(iPEndPoint);
                                ProcessWiCapPacket(decryptedData, deviceInputSourceIn);
                            }
                        }
                    }
                    catch
                    {
                        // Any failure while handling one datagram closes and recreates the socket
                        // instead of ending the loop.
                        listenClient.Close();
                        listenClient = new UdpClient(50025);
                    }
                }
            }
            catch (SocketException)
            {
                // Reached when the socket cannot be created or recreated, for example when port
                // 50025 is already bound; the thread then ends after the message.
                Program.showSocketErrorMessage("WiCap", "50025");
            }
        }

        /// <summary>
        /// Accepts a record whose first byte is 0x01 and whose CRC32 over the whole array checks,
        /// so callers must pass an array exactly as long as the record. An empty or null buffer
        /// throws inside the try and yields false.
        /// </summary>
        internal bool ValidateData(byte[] buffer)
        {
            try
            {
                if (buffer[0] == 0x01)
                {
                    if (CRC32.ValidateCRC32(buffer, 0, buffer.Length) == true)
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Stricter than ValidateData. It checks the CRC over the first 256 bytes, then requires
        /// the sequence number at bytes 16-19 to equal dsnIn. The run id at 196-203 and hardware id
        /// at 233-248 must match the snapshot wcIn. Any mismatch or out-of-range read gives false.
        /// </summary>
        private bool ValidateHistoricalData(byte[] buffer, uint dsnIn, WiCapConnectionInfo wcIn)
        {
            try
            {
                if (buffer[0] == 0x01)
                {
                    if (CRC32.ValidateCRC32(buffer, 0, 256))
                    {
                        uint packetDsn = GetDsn(buffer);
                        if (packetDsn == dsnIn)
                        {
                            byte[] packetRunId = new byte[8];
                            Array.Copy(buffer, 196, packetRunId, 0, 8);
                            byte[] packetHardwareIdBytes = new byte[16];
                            Array.Copy(buffer, 233, packetHardwareIdBytes, 0, 16);

                            if (wcIn.runId.SequenceEqual(packetRunId))
                            {
                                if (wcIn.hardwareIdBytes.SequenceEqual(packetHardwareIdBytes))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Same checks as ValidateHistoricalData, against a live WiCapDevice instead of a snapshot;
        /// every failed condition returns false, including a run-id mismatch, which falls through
        /// to the final return.
        /// </summary>
        internal bool ValidateDataAndIDs(byte[] buffer, uint dsnIn, WiCapDevice wicapDeviceIn)
        {
            try
            {
                if (buffer[0] == 0x01)
                {
                    if (CRC32.ValidateCRC32(buffer, 0, 256) == true)
                    {
                        uint packetDsn = GetDsn(buffer);
                        if (packetDsn == dsnIn)
                        {
                            byte[] packetRunId = new byte[8];
                            Array.Copy(buffer, 196, packetRunId, 0, 8);
                            byte[] packetHardwareIdBytes = new byte[16];
                            Array.Copy(buffer, 233, packetHardwareIdBytes, 0, 16);

                            if (wicapDeviceIn.runId.SequenceEqual(packetRunId))
                            {
                                if (wicapDeviceIn.hardwareIdBytes.SequenceEqual(packetHardwareIdBytes))
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Big-endian read of bytes 16-19, first byte most significant; for example 00 00 01 2C
        /// gives 300.
        /// </summary>
        private uint GetDsn(byte[] dataBuffer)
        {
            uint dsnIn = dataBuffer[16];
            dsnIn <<= 8;
            dsnIn |= dataBuffer[17];
            dsnIn <<= 8;
            dsnIn |= dataBuffer[18];
            dsnIn <<= 8;
            dsnIn |= dataBuffer[19];
            return dsnIn;
        }

        /// <summary>
        /// Dispatches on the type byte at index 1 together with the exact plaintext length; a known
        /// type with an unexpected length matches no branch and is dropped. Records about live
        /// devices are applied under deviceListLock. Replies for units that are only in the
        /// discovered list set status fields on their WiCapDiscoveredDevice.
        /// </summary>
        private void ProcessWiCapPacket(byte[] buffer, DeviceInputSource deviceInputSourceIn)
        {
            uint valueCalc;
            int offset, i, j;
            byte[] rcvIp = new byte[2];
            byte[] patientId = new byte[8];
            byte[] wicapUniqueId = new byte[16];

            // Live data record (type 0x01, 256 bytes): run id at 196-203, two address bytes at
            // 204-205, version at 227-230 and hardware id at 233-248; the sequence number is
            // decoded as in GetDsn.
            if (buffer[1] == 0x01 && buffer.Length == 256)
            {
                Array.Copy(buffer, 196, patientId, 0, 8);
                Array.Copy(buffer, 204, rcvIp, 0, 2);
                Array.Copy(buffer, 233, wicapUniqueId, 0, 16);
                byte[] version = new byte[4];
                Array.Copy(buffer, 227, version, 0, 4);
                uint dsnIn = buffer[16];
                dsnIn <<= 8;
                dsnIn |= buffer[17];
                dsnIn <<= 8;
                dsnIn |= buffer[18];
                dsnIn <<= 8;
                dsnIn |= buffer[19];

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    // Matches on run id and hardware id, so a unit that starts a new run under a
                    // new run id is added as a separate device.
                    WiCapDevice wicapDevice = FindDeviceById(patientId, wicapUniqueId, true);
                    if (wicapDevice == null)
                    {
                        // When the container's device limit is reached, the record is discarded
                        // and no device is created.
                        if (!DeviceContainer.INSTANCE.CheckDeviceLimits())
                        {
                            return;
                        }

                        wicapDevice = new WiCapDevice(patientId, rcvIp, wicapUniqueId, version, dsnIn, deviceInputSourceIn);

                        // The unit now has a live device, so its discovered entry with the same
                        // hardware id is removed and the list flagged for refresh; the break right
                        // after Remove keeps the foreach from moving on over a changed list.
                        lock (DiscoveredWiCapsLock)
                        {
                            foreach (WiCapDiscoveredDevice wdd in discoveredWicapList)
                            {
                                if (wdd.uniqueDeviceId.SequenceEqual(wicapDevice.hardwareIdBytes))
                                {
                                    discoveredWicapList.Remove(wdd);
                                    updateDiscoveredWiCapList = true;
                                    break;
                                }
                            }
                        }

                        wicapDevice.UpdateData(buffer, deviceInputSourceIn);
                        DeviceContainer.INSTANCE.AddNewDevice(wicapDevice);
                        // List and multi-view items are created only when the device belongs to
                        // the currently selected group.
                        GroupObject groupObjectIn = GroupObject.GetCurrentGroupObject();
                        if (groupObjectIn.DoesGroupContainDevice(wicapDevice.hardwareIdBytes) == true)
                        {
                            wicapDevice.CreateDeviceListViewItem();
                            wicapDevice.CreateDeviceMultiViewItem();
                        }
                    }
                    else
                    {
                        if (wicapDevice.deviceInputSource.isLocal == true)
                        {
                            wicapDevice.lastLocalPacketTime = DateTime.Now;
                        }

                        // Data is applied only for a newer sequence number: with a stored dsn of
                        // 500, a record with 501 updates the device, while 500 or lower only
                        // refreshes the source status of a local device.
                        if (dsnIn > wicapDevice.dsn)
                        {
                            wicapDevice.UpdateData(buffer, deviceInputSourceIn);
                        }
                        else if (wicapDevice.deviceInputSource.isLocal == true)
                        {
                            wicapDevice.UpdateLocalAndSerialStatus(deviceInputSourceIn);
                        }

                        return;
                    }
                }
            }
            else if (buffer[1] == 0x02 && buffer.Length == 32)
            {
                // Acknowledgement of command 0x02 (32 bytes) with the hardware id at 2-17. The
                // lookup passes checkRunId false, so only the hardware id counts. A live device
                // has the pending command cleared, a discovered-only unit gets findReceived set,
                // and an unknown unit is ignored.
                Array.Copy(buffer, 2, wicapUniqueId, 0, 16);

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    WiCapDevice wicapDevice = FindDeviceById(patientId, wicapUniqueId, false);
                    if (wicapDevice == null)
                    {
                        lock (DiscoveredWiCapsLock)
                        {
                            WiCapDiscoveredDevice wdd = FindDiscoveredWiCapDevice(wicapUniqueId);
                            if (wdd == null)
                            {
                                return;
                            }

                            wdd.findReceived = true;
                        }
                    }
                    else
                    {
                        wicapDevice.ClearCommand(0x02);
                    }
                }
            }
            else if (buffer[1] == 0x0C && buffer.Length == 32)
            {
                // Same acknowledgement pattern as type 0x02, for command 0x0C; a discovered-only
                // unit gets forceTouchScreenCalibrateReceived set.
                Array.Copy(buffer, 2, wicapUniqueId, 0, 16);

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    WiCapDevice wicapDevice = FindDeviceById(patientId, wicapUniqueId, false);
                    if (wicapDevice == null)
                    {
                        lock (DiscoveredWiCapsLock)
                        {
                            WiCapDiscoveredDevice wdd = FindDiscoveredWiCapDevice(wicapUniqueId);
                            if (wdd == null)
                            {
                                return;
                            }

                            wdd.forceTouchScreenCalibrateReceived = true;
                        }
                    }
                    else
                    {
                        wicapDevice.ClearCommand(0x0C);
                    }
                }
            }
            else if (buffer[1] == 0x0D && buffer.Length == 32)
            {
                // Same acknowledgement pattern as type 0x02, for command 0x0D; a discovered-only
                // unit gets resetPasswordsReceived set.
                Array.Copy(buffer, 2, wicapUniqueId, 0, 16);

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    WiCapDevice wicapDevice = FindDeviceById(patientId, wicapUniqueId, false);
                    if (wicapDevice == null)
                    {
                        lock (DiscoveredWiCapsLock)
                        {
                            WiCapDiscoveredDevice wdd = FindDiscoveredWiCapDevice(wicapUniqueId);
                            if (wdd == null)
                            {
                                return;
                            }

                            wdd.resetPasswordsReceived = true;
                        }
                    }
                    else
                    {
                        wicapDevice.ClearCommand(0x0D);
                    }
                }
            }
            else if (buffer[1] == 0x03 && buffer.Length == 384)
            {
                // Snapshot reply for a live device (type 0x03, 384 bytes): patient id at 2-9,
                // hardware id at 350-365. The device is found by hardware id alone, gets the whole
                // record through UpdateSnapshotData, and has command 0x03 cleared.
                Array.Copy(buffer, 2, patientId, 0, 8);
                Array.Copy(buffer, 350, wicapUniqueId, 0, 16);

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    WiCapDevice wicapDevice = FindDeviceById(patientId, wicapUniqueId, false);
                    if (wicapDevice == null)
                    {
                        return;
                    }

                    wicapDevice.UpdateSnapshotData(buffer);
                    wicapDevice.ClearCommand(0x03);
                }
            }
            else if (buffer[1] == 0x04 && buffer.Length == 288)
            {
                // Continue-data reply (type 0x04, 288 bytes) with the hardware id at 266-281,
                // handled like type 0x03 through UpdateContinueData and clearing command 0x04.
                Array.Copy(buffer, 2, patientId, 0, 8);
                Array.Copy(buffer, 266, wicapUniqueId, 0, 16);

                lock (DeviceContainer.INSTANCE.deviceListLock)
                {
                    WiCapDevice wicapDevice = FindDeviceById(patientId, wicapUniqueId, false);
                    if (wicapDevice == null)
                    {
                        return;
                    }

                    wicapDevice.UpdateContinueData(buffer);
                    wicapDevice.ClearCommand(0x04);
                }
            }
            else if (buffer[1] == 0x05 && buffer.Length == 464)
            {
                // File list reply (type 0x05, 464 bytes). The patient count is at byte 18, then 20
                // ids of 13 bytes (19-278), 20 little-endian 16-bit times (279-318), 20
                // little-endian 16-bit dates (319-358) and 20 little-endian 32-bit file sizes
                // (359-438). Total and free disk size follow as big-endian 32-bit values at
                // 439-442 and 443-446.
                Array.Copy(buffer, 2, wicapUniqueId, 0, 16);

                foreach (WiCapDiscoveredDevice wdd in discoveredWicapList)
                {
                    if (wdd.uniqueDeviceId.SequenceEqual(wicapUniqueId))
                    {
                        wdd.patientCount = buffer[18];
                        offset = 19;

                        for (i = 0; i < 20; i++)
                        {
                            for (j = 0; j < 13; j++)
                            {
                                wdd.idArray[i, j] = buffer[offset++];
                            }
                        }

                        for (i = 0; i < 20; i++)
                        {
                            // Little-endian pair: the high byte comes from offset + 1, so bytes 34
                            // 12 give 0x1234.
                            valueCalc = buffer[(offset + 1)];
                            valueCalc <<= 8;
                            valueCalc |= buffer[offset];
                            wdd.timeArray[i] = valueCalc;
                            offset += 2;
                        }

                        for (i = 0; i < 20; i++)
                        {
                            valueCalc = buffer[(offset + 1)];
                            valueCalc <<= 8;
                            valueCalc |= buffer[offset];
                            wdd.dateArray[i] = valueCalc;
                            offset += 2;
                        }

                        for (i = 0; i < 20; i++)
                        {
                            valueCalc = buffer[(offset + 3)];
                            valueCalc <<= 8;
                            valueCalc |= buffer[(offset + 2)];
                            valueCalc <<= 8;
                            valueCalc |= buffer[(offset + 1)];
                            valueCalc <<= 8;
                            valueCalc |= buffer[offset];
                            wdd.fileSizeArray[i] = valueCalc;
                            offset += 4;
                        }

                        // Unlike the arrays above, the disk sizes are read big-endian, first byte
                        // most significant.
                        valueCalc = buffer[offset++];
                        valueCalc <<= 8;
                        valueCalc |= buffer[offset++];
                        valueCalc <<= 8;
                        valueCalc |= buffer[offset++];
                        valueCalc <<= 8;
                        valueCalc |= buffer[offset++];
                        wdd.totalDiskSize = valueCalc;

                        valueCalc = buffer[offset++];
                        valueCalc <<= 8;
                        valueCalc |= buffer[offset++];
                        valueCalc <<= 8;
                        valueCalc |= buffer[offset++];
                        valueCalc <<= 8;
                        valueCalc |= buffer[offset++];
                        wdd.freeDiskSize = valueCalc;

                        // Status 2 marks the file list as filled in for whoever polls it.
                        wdd.fileListStatus = 2;
                        break;
                    }
                }
            }
            else if (buffer[1] == 0x06 && buffer.Length == 48)
            {
                // File delete reply (type 0x06, 48 bytes) with the hardware id at 16-31; the
                // matching discovered unit gets fileDeleteStatus 2.
                Array.Copy(buffer, 16, wicapUniqueId, 0, 16);

                foreach (WiCapDiscoveredDevice wdd in discoveredWicapList)
                {
                    if (wdd.uniqueDeviceId.SequenceEqual(wicapUniqueId))
                    {
                        wdd.fileDeleteStatus = 2;
                        break;
                    }
                }
            }
            else if (buffer[1] == 0x07 && buffer.Length == 32)
            {
                // Status packet (type 0x07, 32 bytes): hardware id at 2-17, status byte at 18,
                // address bytes at 19-20, then free and total disk size big-endian at 21-24 and
                // 25-28. A unit already in the discovered list only has its timestamp refreshed.
                bool found = false;
                Array.Copy(buffer, 19, rcvIp, 0, 2);
                Array.Copy(buffer, 2, wicapUniqueId, 0, 16);
                byte deviceStatus = buffer[18];
                valueCalc = buffer[21];
                valueCalc <<= 8;
                valueCalc |= buffer[22];
                valueCalc <<= 8;
                valueCalc |= buffer[23];
                valueCalc <<= 8;
                valueCalc |= buffer[24];
                uint freeDiskSize = valueCalc;

                valueCalc = buffer[25];
                valueCalc <<= 8;
                valueCalc |= buffer[26];
                valueCalc <<= 8;
                valueCalc |= buffer[27];
                valueCalc <<= 8;
                valueCalc |= buffer[28];
                uint totalDiskSize = valueCalc;

                foreach (WiCapDiscoveredDevice wdd in discoveredWicapList)
                {
                    if (wdd.uniqueDeviceId.SequenceEqual(wicapUniqueId))
                    {
                        wdd.timeStamp = DateTime.Now;
                        found = true;
                        break;
                    }
                }

                // A unit not yet listed is added only when the packet came from a source other
                // than the serial link (input type 4).
                if (found == false && deviceInputSourceIn.inputType != 4)
                {
                    WiCapDiscoveredDevice wdd = new WiCapDiscoveredDevice(rcvIp, wicapUniqueId, deviceStatus, freeDiskSize, totalDiskSize, deviceInputSourceIn.ipEndPoint, (deviceInputSourceIn.inputType == 4));
                    lock (DiscoveredWiCapsLock)
                    {
                        discoveredWicapList.Add(wdd);
                    }
                    updateDiscoveredWiCapList = true;
                }

                // Each status packet arriving over the serial link is answered with a keep-alive
                // frame for that hardware id.
                if (deviceInputSourceIn.inputType == 4)
                {
                    byte[] sndKeepAliveBuffer = CreateUartKeepAlivePacket(wicapUniqueId);
                    INSTANCE.SendSerialData(sndKeepAliveBuffer, sndKeepAliveBuffer.Length);
                }
            }
            else if (buffer[1] == 0x09 && buffer.Length == 368)
            {
                // Type 0x09 with 368 bytes is accepted and ignored.
                return;
            }
            else if (buffer[1] == 0x0A && buffer.Length == 384)
            {
                // Snapshot file reply (type 0x0A, 384 bytes) for a discovered unit. Bytes 10-349
                // (340 bytes) are written to a .snp file in the temp folder. The name is built
                // from currentDiscoveredWicap's patient id, device id and lastFileGuidString, so a
                // saved-file download must have set that string first. getSnapshotStatus becomes 2
                // on success and 3 if writing fails.
                Array.Copy(buffer, 2, patientId, 0, 8);
                Array.Copy(buffer, 350, wicapUniqueId, 0, 16);

                foreach (WiCapDiscoveredDevice wdd in discoveredWicapList)
                {
                    if (wdd.uniqueDeviceId.SequenceEqual(wicapUniqueId))
                    {
                        string folder = Program.COMMON_CLIENT_TEMP_PATH;
                        string patientIdString = Encoding.Default.GetString(currentDiscoveredWicap.selectedPatientId, 0, 8);
                        string deviceIdString = Encoding.Default.GetString(currentDiscoveredWicap.uniqueDeviceId, 0, 16);
                        string tmpFileName = folder + String.Format("{0}_{1}_{2}.snp", patientIdString, deviceIdString, currentDiscoveredWicap.lastFileGuidString);

                        try
                        {
                            using (FileStream fileStream = File.Open(tmpFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                            {
                                // OpenOrCreate does not truncate, so the write replaces only the
                                // first 340 bytes of an existing file with that name.
                                fileStream.Seek(0, SeekOrigin.Begin);
                                using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                                {
                                    binaryWriter.Write(buffer, 10, 340);
                                }
                            }

                            wdd.getSnapshotStatus = 2;
                        }
                        catch
                        {
                            wdd.getSnapshotStatus = 3;
                        }
                    }
                }
            }
            else if (buffer[1] == 0x0B && buffer.Length == 288)
            {
                // Continue file reply (type 0x0B, 288 bytes): same naming as type 0x0A, but bytes
                // 10-265 (256 bytes) go into a .cnt file, with progress reported through
                // getContinueStatus.
                Array.Copy(buffer, 2, patientId, 0, 8);
                Array.Copy(buffer, 266, wicapUniqueId, 0, 16);

                foreach (WiCapDiscoveredDevice wdd in discoveredWicapList)
                {
                    if (wdd.uniqueDeviceId.SequenceEqual(wicapUniqueId))
                    {
                        string folder = Program.COMMON_CLIENT_TEMP_PATH;
                        string patientIdString = Encoding.Default.GetString(currentDiscoveredWicap.selectedPatientId, 0, 8);
                        string deviceIdString = Encoding.Default.GetString(currentDiscoveredWicap.uniqueDeviceId, 0, 16);
                        string tmpFileName = folder + String.Format("{0}_{1}_{2}.cnt", patientIdString, deviceIdString, currentDiscoveredWicap.lastFileGuidString);
                        try
                        {
                            using (FileStream fileStream = File.Open(tmpFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                            {
                                fileStream.Seek(0, SeekOrigin.Begin);
                                using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                                {
                                    binaryWriter.Write(buffer, 10, 256);
                                }
                            }

                            wdd.getContinueStatus = 2;
                        }
                        catch
                        {
                            wdd.getContinueStatus = 3;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan of DeviceContainer's list for a WiCapDevice. With checkRunId true, both run
        /// id and hardware id must match; with false, the runId argument is ignored. Returns the
        /// first match or null; every caller in this class holds deviceListLock during the call.
        /// </summary>
        private WiCapDevice FindDeviceById(byte[] runId, byte[] hardwareIdBytes, bool checkRunId)
        {
            int numDevices = DeviceContainer.INSTANCE.deviceList.Count;
            if (numDevices > 0)
            {
                for (int i = 0; i < numDevices; ++i)
                {
                    Device device = DeviceContainer.INSTANCE.deviceList[i];
                    if (device is WiCapDevice)
                    {
                        WiCapDevice wicapDevice = (WiCapDevice)device;
                        if ((checkRunId == true && wicapDevice.runId.SequenceEqual(runId) == true && wicapDevice.hardwareIdBytes.SequenceEqual(hardwareIdBytes) == true) || ((checkRunId == false && wicapDevice.hardwareIdBytes.SequenceEqual(hardwareIdBytes) == true)))
                        {
                            return wicapDevice;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first discovered entry whose id equals hardwareIdBytes, or null; the
        /// acknowledgement branches call it while holding DiscoveredWiCapsLock.
        /// </summary>
        private WiCapDiscoveredDevice FindDiscoveredWiCapDevice(byte[] hardwareIdBytes)
        {
            for (int i = 0; i < discoveredWicapList.Count; ++i)
            {
                WiCapDiscoveredDevice wDiscoveredDevice = discoveredWicapList[i];
                if (wDiscoveredDevice.uniqueDeviceId.SequenceEqual(hardwareIdBytes))
                {
                    return wDiscoveredDevice;
                }
            }
            return null;
        }

        /// <summary>
        /// Releases HistoricalDataThread for one pass over all devices whose
        /// trendDataFromDeviceStatus is 1.
        /// </summary>
        internal void SignalHistoricalDataThread()
        {
            historicalEventWaitHandle.Set();
        }

        /// <summary>
        /// Each wake-up fetches a batch of stored trend records for every WiCapDevice with
        /// trendDataFromDeviceStatus 1. Device state is copied under the lock, the network or
        /// serial exchange runs unlocked, and results plus the kept TCP client are written back to
        /// the device found again. A TCP reply carries 6 blocks of IV, HMAC and 1280 bytes of
        /// ciphertext (30 records); a serial reply carries 5 records.
        /// </summary>
        internal void HistoricalDataThread()
        {
            Thread.CurrentThread.Name = "WiCapIO HistoricalDataThread";
            List<WiCapConnectionInfo> wicapConnectionInfoList = new List<WiCapConnectionInfo>();
            IPEndPoint ipEndPoint = null;
            int bytesRead, totalBytesRead, bytesToRead;
            uint recordsRead = 0;
            bool breakConn = false;
            byte[] sb = new byte[32 + 16 + 32];
            // 6 × (16 + 32 + 1280) = 7968 bytes, the exact size of one TCP reply.
            byte[] buffer = new byte[(16 + 32 + (256 * 5)) * 6];

            byte[] tmpBuffer = new byte[256 * 5 * 6];
            byte[] packetBuffer = new byte[256];
            byte[] iv = new byte[16];
            byte[] hmac = new byte[32];
            byte[] encryptedData = new byte[256 * 5];
            byte[] decryptedData = new byte[256 * 5];
            // A record made of 256 bytes all equal to 0x45 fails ValidateData but is still
            // accepted and counted as read.
            byte[] trendIgnore = new byte[256];

            for (int i = 0; i < 256; ++i)
            {
                trendIgnore[i] = 0x45;
            }

            while (!Program.terminateThreads)
            {
                // Blocks until signalled; the device list is rebuilt from scratch on every pass.
                historicalEventWaitHandle.WaitOne();
                wicapConnectionInfoList.Clear();
                DeviceContainer deviceContainer = DeviceContainer.INSTANCE;
                lock (deviceContainer.deviceListLock)
                {
                    foreach (Device device in deviceContainer.deviceList)
                    {
                        if (device is WiCapDevice)
                        {
                            WiCapDevice wicapDevice = (WiCapDevice)device;
                            if (wicapDevice.trendDataFromDeviceStatus == 1)
                            {
                                WiCapConnectionInfo wc = new WiCapConnectionInfo(wicapDevice.runId, wicapDevice.hardwareIdBytes, wicapDevice.deviceInputSource.ipEndPoint, wicapDevice.tcpClient, wicapDevice.tcpStream, (wicapDevice.deviceInputSource.inputType == 4), wicapDevice.dsn, wicapDevice.trendDataFromDeviceStatus, wicapDevice.dsnRequestedFromDevice);
                                wicapConnectionInfoList.Add(wc);
                            }
                        }
                    }
                }

                foreach (WiCapConnectionInfo wc in wicapConnectionInfoList)
                {
                    if (wc.isSerial == false)
                    {
                        breakConn = false;
                        try
                        {
                            // The TCP connection is kept on the device between passes. It is
                            // created and connected only when missing or not connected, to port
                            // 50100 at the device's address, with 250 ms read and write timeouts.
                            if (wc.tcpClient == null)
                            {
                                wc.tcpClient = new TcpClient();
                            }

                            if (!wc.tcpClient.Connected)
                            {
                                ipEndPoint = new IPEndPoint(wc.ipEndPoint.Address, 50100);
                                wc.tcpClient.Connect(ipEndPoint);
                                wc.tcpClient.NoDelay = true;
                                wc.tcpStream = wc.tcpClient.GetStream();
                                wc.tcpStream.ReadTimeout = 250;
                                wc.tcpStream.WriteTimeout = 250;
                            }
                        }
                        catch
                        {
                            breakConn = true;
                        }

                        if (!breakConn)
                        {
                            Array.Clear(buffer, 0, buffer.Length);
                            // The 80-byte request asks for records starting at
                            // dsnRequestedFromDevice.
                            CreateRequestPacket(sb, wc.dsnRequestedFromDevice, wc.runId, wc.hardwareIdBytes);

                            try
                            {
                                wc.tcpStream.Write(sb, 0, sb.Length);
                            }
                            catch
                            {
                                breakConn = true;
                            }
                        }

                        int errorCount = 0;
                        totalBytesRead = 0;
                        if (!breakConn)
                        {
                            // Reads until all 7968 bytes arrive. Each read exception, such as a
                            // 250 ms timeout, resends the request and retries; the eleventh ends
                            // the exchange. A read of 0 bytes means the peer closed the connection
                            // and also ends it.
                            bytesToRead = (16 + 32 + (256 * 5)) * 6;
                            while (bytesToRead > 0)
                            {
                                bool readBreak = false;
                                bytesRead = 0;
                                try
                                {
                                    bytesRead = wc.tcpStream.Read(buffer, totalBytesRead, bytesToRead);
                                }
                                catch
                                {
                                    ++errorCount;
                                    if (errorCount > 10)
                                    {
                                        breakConn = true;
                                        break;
                                    }

                                    readBreak = true;
                                }

                                if (readBreak)
                                {
                                    try
                                    {
                                        wc.tcpStream.Write(sb, 0, sb.Length);
                                    }
                                    catch
                                    {
                                        breakConn = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (bytesRead == 0)
                                    {
                                        breakConn = true;
                                        break;
                                    }

                                    totalBytesRead += bytesRead;
                                    bytesToRead -= bytesRead;
                                }
                            }
                        }

                        recordsRead = 0;
                        // Only a complete reply is decoded; a short one leaves recordsRead at 0,
                        // so nothing is stored for this device.
                        if (totalBytesRead == (16 + 32 + (256 * 5)) * 6)
                        {
                            bool stopValidateLoop = false;
                            for (int i = 0; i < 6; ++i)
                            {
                                Array.Copy(buffer, i * (16 + 32 + (256 * 5)), iv, 0, 16);
                                Array.Copy(buffer, 16 + (i * (16 + 32 + (256 * 5))), hmac, 0, 32);
                                Array.Copy(buffer, 48 + (i * (16 + 32 + (256 * 5))), encryptedData, 0, (256 * 5));

                                // Each block is authenticated with GetKeyBytes(2) before
                                // decryption with GetKeyBytes(0), then split into 5 records of 256
                                // bytes.
                                bool isValid = Encryption.ValidateHmac(iv, encryptedData, encryptedData.Length, hmac, WiCapSettings.GetKeyBytes(2));
                                if (isValid == true)
                                {
                                    decryptedData = Encryption.AESDecrypt(encryptedData, encryptedData.Length, WiCapSettings.GetKeyBytes(0), iv, false);
                                    for (int j = 0; j < 5; ++j)
                                    {
                                        Array.Copy(decryptedData, j * 256, packetBuffer, 0, 256);
                                        if (ValidateData(packetBuffer))
                                        {
                                            uint dsn = GetDsn(packetBuffer);
                                            // Records must arrive in sequence: record j of block i
                                            // must carry dsnRequestedFromDevice + i*5 + j, so a
                                            // request from 100 expects 113 at i = 2, j = 3. A gap,
                                            // or an invalid record that is not filler, stops
                                            // decoding and drops the connection while keeping the
                                            // records already counted.
                                            if (dsn != wc.dsnRequestedFromDevice + ((i * 5) + j))
                                            {
                                                breakConn = true;
                                                stopValidateLoop = true;
                                                break;
                                            }

                                            // Records keep their reply position in tmpBuffer, at
                                            // i*1280 + j*256; for i = 2, j = 3 that is 2560 + 768
                                            // = 3328.
                                            Array.Copy(decryptedData, j * 256, tmpBuffer, (i * (256 * 5)) + (j * 256), 256);
                                            recordsRead++;
                                        }
                                        else
                                        {
                                            if (packetBuffer.SequenceEqual<byte>(trendIgnore))
                                            {
                                                Array.Copy(decryptedData, j * 256, tmpBuffer, (i * (256 * 5)) + (j * 256), 256);
                                                recordsRead++;
                                            }
                                            else
                                            {
                                                breakConn = true;
                                                stopValidateLoop = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (stopValidateLoop)
                                {
                                    break;
                                }
                            }

                            // The first recordsRead records are copied, and status 2 makes the
                            // write-back below save them.
                            if (recordsRead != 0)
                            {
                                Array.Copy(tmpBuffer, 0, wc.dataBuffer, 0, recordsRead * 256);
                                wc.trendDataFromDeviceStatus = 2;
                            }
                        }

                        // After any failure the stream and client are closed and set to null;
                        // these nulls are written back to the device, so the next pass reconnects.
                        if (breakConn)
                        {
                            if (wc.tcpStream != null)
                            {
                                wc.tcpStream.Close();
                                wc.tcpStream = null;
                            }

                            if (wc.tcpClient != null)
                            {
                                wc.tcpClient.Close();
                                wc.tcpClient = null;
                            }
                        }
                    }
                    else
                    {
                        // Serial path: the 85-byte request is sent and the reply awaited for up to
                        // 200 ms. Records are counted up to the first one that is neither valid
                        // nor filler; no sequence number check is made here.
                        CreateUartRequestPacket(serialSendBuffer, wc.dsnRequestedFromDevice, wc.runId, wc.hardwareIdBytes, 0);
                        INSTANCE.SendSerialData(serialSendBuffer, serialSendBuffer.Length);
                        if (serialDataEventWaitHandle.WaitOne(200))
                        {
                            recordsRead = 0;
                            for (int i = 0; i < 5; ++i)
                            {
                                Array.Copy(serialHistoricalReceiveBuffer, i * 256, packetBuffer, 0, 256);
                                if (ValidateData(packetBuffer))
                                {
                                    recordsRead++;
                                }
                                else
                                {
                                    if (packetBuffer.SequenceEqual<byte>(trendIgnore))
                                    {
                                        recordsRead++;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }

                            if (recordsRead != 0)
                            {
                                Array.Copy(serialHistoricalReceiveBuffer, 0, wc.dataBuffer, 0, recordsRead * 256);
                                wc.trendDataFromDeviceStatus = 2;
                            }
                        }
                    }

                    // The device is looked up again because it may have been removed while the
                    // lock was released; if it is gone, the results of this pass are discarded.
                    lock (DeviceContainer.INSTANCE.deviceListLock)
                    {
                        WiCapDevice wicapDevice = FindDeviceById(wc.runId, wc.hardwareIdBytes, true);
                        if (wicapDevice != null)
                        {
                            wicapDevice.tcpClient = wc.tcpClient;
                            wicapDevice.tcpStream = wc.tcpStream;
                            if (wc.trendDataFromDeviceStatus == 2)
                            {
                                wicapDevice.trendDataFromDeviceStatus = wc.trendDataFromDeviceStatus;
                                // SaveData gets the byte position dsnRequestedFromDevice × 256 (a
                                // request from 100 starts at 25600) and recordsRead × 256 bytes of
                                // data.
                                wicapDevice.SaveData(wc.dataBuffer, wc.dsnRequestedFromDevice * 256, (int)recordsRead * 256);
                                wicapDevice.needsTrendsReadFromDisk = true;
                                wicapDevice.GetTrendData();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Downloads a stored file from currentDiscoveredWicap into a randomly named .tmp file,
        /// then renames it to a .wcp file. Each record is written at its sequence number × 256, so
        /// repeated or reordered replies land in the same slots. k counts bytes covered against
        /// selectedFileSize. fileContentsStatus ends as 2 on success, 3 on failure or a short
        /// download, and 4 when more than 30 consecutive rounds fail.
        /// </summary>
        internal void GetSavedDataThread()
        {
            Thread.CurrentThread.Name = "WiCapIO GetSavedDataThread";
            TcpClient tcpClient = null;
            NetworkStream tcpStream = null;
            bool breakConn = false;
            IPEndPoint ipEndPoint = null;
            int bytesRead, totalBytesRead, bytesToRead;
            uint requestedDsn, recordNum, k;
            byte[] sb = new byte[32 + 16 + 32];
            // 8160 bytes, more than the 7968 bytes a full TCP reply needs.
            byte[] buffer = new byte[8160];
            byte[] tmpBuffer = new byte[256];
            byte[] sendBuffer = new byte[32 + 5 + 16 + 32];
            byte[] iv = new byte[16];
            byte[] hmac = new byte[32];
            byte[] encryptedData = new byte[256 * 5];
            byte[] decryptedData = new byte[256 * 5];
            byte[] trendIgnore = new byte[256];

            for (int i = 0; i < 256; ++i)
            {
                trendIgnore[i] = 0x45;
            }

            while (!Program.terminateThreads)
            {
                getDataEventWaitHandle.WaitOne();
                if (currentDiscoveredWicap != null)
                {
                    uint iCalc = 0;
                    if (currentDiscoveredWicap.isSerial == false)
                    {
                        // One full TCP reply covers 6 blocks × 5 records × 256 bytes = 7680 bytes
                        // of the file.
                        iCalc = 256 * 5 * 6;
                    }
                    else
                    {
                        iCalc = SERIAL_HISTORICAL_BUFFER_SIZE;
                    }

                    string folderName = Program.COMMON_CLIENT_TEMP_PATH;
                    // A random 16-character name gives each download its own temp file.
                    string tmpFileName = folderName + String.Format("{0}.tmp", Helper.RandomString(16));

                    recordNum = 0;
                    // A selectedFileSize of 20000, for example, takes three full TCP replies: k
                    // goes 0, 7680, 15360, 23040, and the loop ends.
                    for (k = 0; k < currentDiscoveredWicap.selectedFileSize; )
                    {
                        // fileContentsTimeout counts consecutive failed rounds and is reset by
                        // each full reply; the 31st failure in a row stops the download with
                        // status 4.
                        if (currentDiscoveredWicap.fileContentsTimeout > 30)
                        {
                            currentDiscoveredWicap.fileContentsStatus = 4;
                            break;
                        }

                        if (currentDiscoveredWicap.isSerial == false)
                        {
                            breakConn = false;
                            try
                            {
                                if (tcpClient == null)
                                {
                                    tcpClient = new TcpClient();
                                }

                                if (!tcpClient.Connected)
                                {
                                    ipEndPoint = new IPEndPoint(currentDiscoveredWicap.ipEndPoint.Address, 50100);
                                    tcpClient.Connect(ipEndPoint);
                                    tcpClient.NoDelay = true;
                                    tcpStream = tcpClient.GetStream();
                                    tcpStream.ReadTimeout = 250;
                                    tcpStream.WriteTimeout = 250;
                                }
                            }
                            catch
                            {
                                breakConn = true;
                            }

                            if (!breakConn)
                            {
                                Array.Clear(buffer, 0, buffer.Length);
                                // recordNum is the first record requested and grows by 30 with
                                // each full TCP reply.
                                CreateRequestPacket(sb, recordNum, currentDiscoveredWicap.selectedPatientId, currentDiscoveredWicap.uniqueDeviceId);

                                try
                                {
                                    tcpStream.Write(sb, 0, sb.Length);
                                }
                                catch
                                {
                                    breakConn = true;
                                }
                            }

                            int errorCount = 0;
                            totalBytesRead = 0;
                            if (!breakConn)
                            {
                                // Same read and retry rules as the history fetch: up to ten read
                                // exceptions each trigger a resend, and a zero-byte read ends the
                                // exchange.
                                bytesToRead = (16 + 32 + (256 * 5)) * 6;
                                while (bytesToRead > 0)
                                {
                                    bool readBreak = false;
                                    bytesRead = 0;
                                    try
                                    {
                                        bytesRead = tcpStream.Read(buffer, totalBytesRead, bytesToRead);
                                    }
                                    catch
                                    {
                                        ++errorCount;
                                        if (errorCount > 10)
                                        {
                                            breakConn = true;
                                            break;
                                        }
                                        readBreak = true;
                                    }

                                    if (readBreak)
                                    {
                                        try
                                        {
                                            tcpStream.Write(sb, 0, sb.Length);
                                        }
                                        catch
                                        {
                                            breakConn = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (bytesRead == 0)
                                        {
                                            breakConn = true;
                                            break;
                                        }

                                        totalBytesRead += bytesRead;

                                        bytesToRead -= bytesRead;
                                    }
                                }
                            }

                            // recordNum and k advance as soon as a full-length reply arrives,
                            // before its blocks are checked; records that fail the HMAC or CRC
                            // checks are not written.
                            if (totalBytesRead == (16 + 32 + (256 * 5)) * 6)
                            {
                                currentDiscoveredWicap.fileContentsTimeout = 0;
                                recordNum += 30;
                                k += iCalc;

                                bool stopValidateLoop = false;
                                for (int i = 0; i < 6; ++i)
                                {
                                    Array.Copy(buffer, i * (16 + 32 + (256 * 5)), iv, 0, 16);
                                    Array.Copy(buffer, 16 + (i * (16 + 32 + (256 * 5))), hmac, 0, 32);
                                    Array.Copy(buffer, 48 + (i * (16 + 32 + (256 * 5))), encryptedData, 0, (256 * 5));

                                    bool isValid = Encryption.ValidateHmac(iv, encryptedData, encryptedData.Length, hmac, WiCapSettings.GetKeyBytes(2));
                                    if (isValid == true)
                                    {
                                        decryptedData = Encryption.AESDecrypt(encryptedData, encryptedData.Length, WiCapSettings.GetKeyBytes(0), iv, false);
                                        for (uint j = 0; j < 5; ++j)
                                        {
                                            Array.Copy(decryptedData, j * 256, tmpBuffer, 0, 256);
                                            if (ValidateData(tmpBuffer) == true)
                                            {
                                                byte[] patientId = new byte[8];
                                                Array.Copy(tmpBuffer, 196, patientId, 0, 8);
                                                byte[] uniqueDeviceId = new byte[16];
                                                Array.Copy(tmpBuffer, 233, uniqueDeviceId, 0, 16);

                                                // Only records whose patient id and device id match
                                                // the selected file are written, each at its own
                                                // sequence number × 256; sequence 42 lands at byte
                                                // 10752.
                                                if (currentDiscoveredWicap.selectedPatientId.SequenceEqual(patientId) && currentDiscoveredWicap.uniqueDeviceId.SequenceEqual(uniqueDeviceId))
                                                {
                                                    try
                                                    {
                                                        using (FileStream fileStream = File.Open(tmpFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                                                        {
                                                            requestedDsn = GetDsn(tmpBuffer);
                                                            fileStream.Seek(requestedDsn * 256, SeekOrigin.Begin);
                                                            using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                                                            {
                                                                binaryWriter.Write(tmpBuffer, 0, 256);
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // A failed write is logged, and the remaining
                                                        // records are still processed.
                                                        Log.WriteErrorLogEntry("Failed to write wicap buffer");
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (stopValidateLoop)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                ++currentDiscoveredWicap.fileContentsTimeout;
                            }

                            if (breakConn)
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
                            }
                        }
                        else
                        {
                            // Serial path: requests from recordNum and waits up to 1000 ms. Each
                            // matching valid record written advances recordNum by one, while k
                            // advances by 1280 for every reply received.
                            CreateUartRequestPacket(sendBuffer, recordNum, currentDiscoveredWicap.selectedPatientId, currentDiscoveredWicap.uniqueDeviceId, 1);
                            INSTANCE.SendSerialData(sendBuffer, sendBuffer.Length);
                            if (serialDataEventWaitHandle.WaitOne(1000))
                            {
                                currentDiscoveredWicap.fileContentsTimeout = 0;
                                k += iCalc;
                                for (uint j = 0; j < 5; ++j)
                                {
                                    Array.Copy(serialHistoricalReceiveBuffer, j * 256, tmpBuffer, 0, 256);
                                    if (ValidateData(tmpBuffer) == true)
                                    {
                                        byte[] patientId = new byte[8];
                                        Array.Copy(tmpBuffer, 196, patientId, 0, 8);
                                        byte[] uniqueDeviceId = new byte[16];
                                        Array.Copy(tmpBuffer, 233, uniqueDeviceId, 0, 16);

                                        if (currentDiscoveredWicap.selectedPatientId.SequenceEqual(patientId) && currentDiscoveredWicap.uniqueDeviceId.SequenceEqual(uniqueDeviceId))
                                        {
                                            using (FileStream fileStream = File.Open(tmpFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                                            {
                                                requestedDsn = GetDsn(tmpBuffer);
                                                fileStream.Seek(requestedDsn * 256, SeekOrigin.Begin);
                                                using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                                                {
                                                    binaryWriter.Write(tmpBuffer, 0, 256);
                                                }
                                            }

                                            ++recordNum;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ++currentDiscoveredWicap.fileContentsTimeout;
                            }
                        }
                    }

                    // The client is closed and cleared only while still connected; the stream is
                    // disposed whenever one exists.
                    if (tcpClient != null)
                    {
                        if (tcpClient.Connected == true)
                        {
                            tcpClient.Close();
                            tcpClient = null;
                        }
                    }

                    if (tcpStream != null)
                    {
                        tcpStream.Dispose();
                        tcpStream = null;
                    }

                    // A loop that stopped before k reached the file size, through timeout or too
                    // many failures, counts as a failed download.
                    if (k < currentDiscoveredWicap.selectedFileSize)
                    {
                        currentDiscoveredWicap.fileContentsStatus = 3;
                    }
                    else
                    {
                        try
                        {
                            byte[] sdBuffer = new byte[256];
                            using (FileStream fileStream = File.Open(tmpFileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                            {
                                fileStream.Seek(0, SeekOrigin.Begin);
                                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                                {
                                    binaryReader.Read(sdBuffer, 0, 256);
                                }
                            }

                            // Bytes 227-230 of the first record give the id string for the final
                            // file name. The string is also kept as lastFileGuidString for later
                            // snapshot and continue files. A zero first byte there marks the
                            // download unusable, and the temp file is deleted.
                            if (sdBuffer[227] == 0)
                            {
                                currentDiscoveredWicap.fileContentsStatus = 3;
                                File.Delete(tmpFileName);
                            }
                            else
                            {
                                string guidString = Encoding.Default.GetString(sdBuffer, 227, 4);
                                currentDiscoveredWicap.lastFileGuidString = guidString;
                                string patientIdString = Encoding.Default.GetString(currentDiscoveredWicap.selectedPatientId, 0, 8);
                                string deviceIdString = Encoding.Default.GetString(currentDiscoveredWicap.uniqueDeviceId, 0, 16);
                                string wicapFileName = folderName + String.Format("{0}_{1}_{2}.wcp", patientIdString, deviceIdString, guidString);
                                // File.Move throws if the .wcp name already exists, which is
                                // caught below and gives status 3.
                                File.Move(tmpFileName, wicapFileName);

                                string s = String.Format("{0}_{1}", patientIdString, deviceIdString);
                                // The patient and device id pair is appended as a line to
                                // wicapFiles.tmp in the temp folder.
                                Helper.AddLineToFile(Program.COMMON_CLIENT_TEMP_PATH + "wicapFiles.tmp", s);

                                currentDiscoveredWicap.fileContentsStatus = 2;
                            }
                        }
                        catch
                        {
                            currentDiscoveredWicap.fileContentsStatus = 3;
                            FileIO.SafeDelete(tmpFileName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The target is stored before the handle is set, so the woken thread reads it. A call
        /// during a running download replaces the target, which that loop reads again on every
        /// pass.
        /// </summary>
        internal void GetSavedData(WiCapDiscoveredDevice wdd)
        {
            currentDiscoveredWicap = wdd;
            getDataEventWaitHandle.Set();
        }

        /// <summary>
        /// Builds an 80-byte TCP history request in place. The 32-byte plaintext holds the device
        /// id (0-15), run id (16-23), big-endian start sequence number (24-27; 300 gives 00 00 01
        /// 2C) and a big-endian CRC32 of bytes 0-27. It is encrypted with GetKeyBytes(1), then
        /// overwritten by IV (0-15), HMAC over IV and ciphertext (16-47) and 32 ciphertext bytes
        /// (48-79). Encryption must read the plaintext before these copies overwrite it.
        /// </summary>
        private void CreateRequestPacket(byte[] buffer, uint dsnRequested, byte[] uniqueID, byte[] uniqueDeviceId)
        {
            uint crcCalc = 0;

            Array.Copy(uniqueDeviceId, 0, buffer, 0, 16);
            Array.Copy(uniqueID, 0, buffer, 16, 8);
            buffer[24] = (byte)((dsnRequested >> 24) & 0xFF);
            buffer[25] = (byte)((dsnRequested >> 16) & 0xFF);
            buffer[26] = (byte)((dsnRequested >> 8) & 0xFF);
            buffer[27] = (byte)(dsnRequested & 0xFF);
            CRC32.CalculateCRC32(buffer, 0, 28, ref crcCalc);
            buffer[28] = (byte)((crcCalc >> 24) & 0xFF);
            buffer[29] = (byte)((crcCalc >> 16) & 0xFF);
            buffer[30] = (byte)((crcCalc >> 8) & 0xFF);
            buffer[31] = (byte)(crcCalc & 0xFF);

            byte[] iv = Encryption.GenerateIv();
            byte[] encryptedData = Encryption.AESEncrypt(buffer, 32, WiCapSettings.GetKeyBytes(1), iv, false);
            int totalBytes = encryptedData.Length;
            byte[] hmac = Encryption.CalculateHmac(iv, encryptedData, WiCapSettings.GetKeyBytes(2));
            Array.Copy(iv, 0, buffer, 0, 16);
            Array.Copy(hmac, 0, buffer, 16, 32);
            Array.Copy(encryptedData, 0, buffer, 48, 32);
        }

        /// <summary>
        /// Sends one datagram from a new UdpClient; connect and send errors are swallowed, so
        /// callers never learn of a failure.
        /// </summary>
        internal void SendUdpData(IPEndPoint ipEndPoint, byte[] sendBuffer)
        {
            UdpClient sendClient = new UdpClient();

            try
            {
                sendClient.Connect(ipEndPoint);
                sendClient.Send(sendBuffer, sendBuffer.Length);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Once a second, unless upgradingFirmware is set and only while canOpenComPort is true,
        /// opens the configured COM port at 921600 baud when it is closed, then handles a pending
        /// closePort request. An open and a close can happen in the same pass.
        /// </summary>
        internal void OpenSerialPortThread()
        {
            while (!Program.terminateThreads)
            {
                Thread.Sleep(1000);
                if (upgradingFirmware == false)
                {
                    if (canOpenComPort == true)
                    {
                        if (serialPort.IsOpen == false)
                        {
                            // The port name is read from settings on each attempt, so a changed
                            // COM port setting takes effect at the next open.
                            serialPort.PortName = WiCapSettings.INSTANCE.comPort;
                            serialPort.BaudRate = 921600;
                            try
                            {
                                serialPort.Open();
                                portStatus = "Status: connected";
                            }
                            catch
                            {
                                portStatus = "Status: failed to open";
                            }
                        }

                        if (closePort == true)
                        {
                            serialPort.Close();
                            closePort = false;
                            portStatus = "Status: no connection";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads what is available, up to 1350 bytes, and passes the count to the frame parser;
        /// exceptions are discarded so the event handler never throws.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                int bytesRead = serialPort.Read(serialReceiveBuffer, 0, serialReceiveBuffer.Length);
                ProcessData(bytesRead);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Byte-by-byte frame parser whose position serialOffset persists between calls, so a frame
        /// may span several DataReceived events. A frame starts with 7E 55 AA E7, and a wrong sync
        /// byte restarts the search. Byte 4 is the command; bytes 5-6 give the big-endian total
        /// frame length, which must be 55 to 1350 (05 37 gives 1335). IV is at 7-22, HMAC at 23-54,
        /// and ciphertext runs from 55 to the end.
        /// </summary>
        private void ProcessData(int bytesRead)
        {
            int i;
            byte rxByte;
            byte rcvCmd;

            byte[] iv = new byte[16];
            byte[] hmac = new byte[32];

            for (i = 0; i < bytesRead; ++i)
            {
                rxByte = serialReceiveBuffer[i];
                if (serialOffset == 0)
                {
                    if (rxByte == 0x7E)
                    {
                        serialProcessBuffer[serialOffset] = rxByte;
                        serialOffset++;
                    }
                    else
                    {
                        serialOffset = 0;
                    }
                }
                else if (serialOffset == 1)
                {
                    if (rxByte == 0x55)
                    {
                        serialProcessBuffer[serialOffset] = rxByte;
                        serialOffset++;
                    }
                    else
                    {
                        serialOffset = 0;
                    }
                }
                else if (serialOffset == 2)
                {
                    if (rxByte == 0xAA)
                    {
                        serialProcessBuffer[serialOffset] = rxByte;
                        serialOffset++;
                    }
                    else
                    {
                        serialOffset = 0;
                    }
                }
                else if (serialOffset == 3)
                {
                    if (rxByte == 0xE7)
                    {
                        serialProcessBuffer[serialOffset] = rxByte;
                        serialOffset++;
                    }
                    else
                    {
                        serialOffset = 0;
                    }
                }
                else
                {
                    serialProcessBuffer[serialOffset] = rxByte;
                    serialOffset++;

                    if (serialOffset == 7)
                    {
                        serialPacketLength = serialProcessBuffer[5];
                        serialPacketLength <<= 8;
                        serialPacketLength |= serialProcessBuffer[6];
                        // Fewer than 55 bytes cannot hold header, IV and HMAC, and more than 1350
                        // would overrun serialProcessBuffer, so such a frame is abandoned and the
                        // sync search restarts.
                        if (serialPacketLength < 55 || serialPacketLength > SERIAL_RECEIVE_BUFFER_SIZE)
                        {
                            serialOffset = 0;
                        }
                    }

                    if (serialOffset > 7)
                    {
                        // The frame is complete once serialOffset reaches the length; the reset
                        // that follows makes the next byte start a new sync search.
                        if (serialOffset >= serialPacketLength)
                        {
                            rcvCmd = serialProcessBuffer[4];
                            serialOffset = 0;

                            Array.Copy(serialProcessBuffer, 7, iv, 0, 16);
                            Array.Copy(serialProcessBuffer, 23, hmac, 0, 32);
                            // Ciphertext length is the frame length minus 55; a 1335-byte history
                            // frame carries 1280 bytes.
                            byte[] encryptedData = new byte[serialPacketLength - (7 + 16 + 32)];
                            Array.Copy(serialProcessBuffer, 55, encryptedData, 0, encryptedData.Length);

                            bool rs = Encryption.ValidateHmac(iv, encryptedData, encryptedData.Length, hmac, WiCapSettings.GetKeyBytes(2));
                            if (rs == true)
                            {
                                byte[] decryptedData = Encryption.AESDecrypt(encryptedData, encryptedData.Length, WiCapSettings.GetKeyBytes(0), iv, false);
                                // Command 0 is a history reply: its first 1280 plaintext bytes go
                                // to the shared buffer, and the waiting fetch thread is released.
                                // Command 1 carries a live record, which is validated and
                                // processed with input type 4.
                                if (rcvCmd == 0)
                                {
                                    Array.Copy(decryptedData, 0, serialHistoricalReceiveBuffer, 0, (256 * 5));
                                    serialDataEventWaitHandle.Set();
                                }
                                else if (rcvCmd == 0x01)
                                {
                                    if (ValidateData(decryptedData) == true)
                                    {
                                        DeviceInputSource deviceInputSourceIn = new DeviceInputSource(4, "");
                                        ProcessWiCapPacket(decryptedData, deviceInputSourceIn);
                                    }
                                }
                            }

                            Array.Clear(serialProcessBuffer, 0, serialProcessBuffer.Length);
                            serialOffset = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes under WiCapSerialLock so frames sent from different threads do not interleave;
        /// when the port is closed the data is dropped silently, and write errors are only logged.
        /// </summary>
        internal void SendSerialData(byte[] sendBuffer, int length)
        {
            lock (WiCapSerialLock)
            {
                if (serialPort.IsOpen == false)
                {
                    return;
                }

                try
                {
                    serialPort.Write(sendBuffer, 0, length);
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to send WiCap serial data");
                }
            }
        }

        /// <summary>
        /// Setting the flag first stops OpenSerialPortThread from reopening the port; the port is
        /// then closed if open, ignoring errors.
        /// </summary>
        internal void SetFirmwareUpgradeMode()
        {
            upgradingFirmware = true;
            if (serialPort.IsOpen)
            {
                try
                {
                    serialPort.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the 85-byte serial history request: sync header 7E 55 AA E7 with command byte 0,
        /// then IV (5-20), HMAC (21-52) and 32 ciphertext bytes (53-84). The encrypted plaintext
        /// has the same layout as in CreateRequestPacket. It is built in a separate array, so
        /// sendBuffer receives only the final frame.
        /// </summary>
        private void CreateUartRequestPacket(byte[] sendBuffer, uint dsnRequested, byte[] uniqueID, byte[] wicapUniqueID, byte current)
        {
            byte[] header = new byte[5];
            header[0] = 0x7E;
            header[1] = 0x55;
            header[2] = 0xAA;
            header[3] = 0xE7;
            header[4] = 0;
            byte[] sb = new byte[32];
            Array.Copy(wicapUniqueID, 0, sb, 0, 16);
            Array.Copy(uniqueID, 0, sb, 16, 8);
            sb[24] = (byte)((dsnRequested >> 24) & 0xFF);
            sb[25] = (byte)((dsnRequested >> 16) & 0xFF);
            sb[26] = (byte)((dsnRequested >> 8) & 0xFF);
            sb[27] = (byte)(dsnRequested & 0xFF);
            uint crcCalc = 0;
            CRC32.CalculateCRC32(sb, 0, 28, ref crcCalc);
            sb[28] = (byte)((crcCalc >> 24) & 0xFF);
            sb[29] = (byte)((crcCalc >> 16) & 0xFF);
            sb[30] = (byte)((crcCalc >> 8) & 0xFF);
            sb[31] = (byte)(crcCalc & 0xFF);

            byte[] iv = Encryption.GenerateIv();
            byte[] encryptedData = Encryption.AESEncrypt(sb, 32, WiCapSettings.GetKeyBytes(1), iv, false);
            byte[] hmac = Encryption.CalculateHmac(iv, encryptedData, WiCapSettings.GetKeyBytes(2));
            Array.Copy(header, 0, sendBuffer, 0, 5);
            Array.Copy(iv, 0, sendBuffer, 5, 16);
            Array.Copy(hmac, 0, sendBuffer, 21, 32);
            Array.Copy(encryptedData, 0, sendBuffer, 53, 32);
        }

        /// <summary>
        /// Returns an 85-byte serial frame with command byte 1. The plaintext is 0x01, the hardware
        /// id at 1-16 and command 0x08 at 17, with bytes 18-27 left at the array's default and the
        /// CRC at 28-31. This is the same frame SendCommand builds on its serial path for command
        /// 0x08 with no data.
        /// </summary>
        private byte[] CreateUartKeepAlivePacket(byte[] wicapUniqueID)
        {
            byte[] sendBuffer = new byte[32 + 5 + 16 + 32];
            byte[] header = new byte[5];
            header[0] = 0x7E;
            header[1] = 0x55;
            header[2] = 0xAA;
            header[3] = 0xE7;
            header[4] = 1;
            byte[] sb = new byte[32];
            sb[0] = 0x01;
            Array.Copy(wicapUniqueID, 0, sb, 1, 16);
            sb[17] = 0x08;
            uint crcCalc = 0;
            CRC32.CalculateCRC32(sb, 0, 28, ref crcCalc);
            sb[28] = (byte)((crcCalc >> 24) & 0xFF);
            sb[29] = (byte)((crcCalc >> 16) & 0xFF);
            sb[30] = (byte)((crcCalc >> 8) & 0xFF);
            sb[31] = (byte)(crcCalc & 0xFF);

            byte[] iv = Encryption.GenerateIv();
            byte[] encryptedData = Encryption.AESEncrypt(sb, 32, WiCapSettings.GetKeyBytes(1), iv, false);
            byte[] hmac = Encryption.CalculateHmac(iv, encryptedData, WiCapSettings.GetKeyBytes(2));
            Array.Copy(header, 0, sendBuffer, 0, 5);
            Array.Copy(iv, 0, sendBuffer, 5, 16);
            Array.Copy(hmac, 0, sendBuffer, 21, 32);
            Array.Copy(encryptedData, 0, sendBuffer, 53, 32);
            return sendBuffer;
        }

        /// <summary>
        /// Unpacks a datagram that holds several live records. Bytes 4-5 give a big-endian payload
        /// length, which must equal the received length minus 10 and be a non-zero multiple of 256.
        /// Records start at byte 6: a length of 512 means a 522-byte datagram with records at 6 and
        /// 262. Each valid record is processed with input type 5 and no endpoint.
        /// </summary>
        internal void ProcessWiCapLiveDataBroadcast(byte[] receivedData, int receivedDataLength)
        {
            int length = receivedData[4];
            length <<= 8;
            length |= receivedData[5];

            if ((length + 10) == receivedDataLength)
            {
                if (length != 0)
                {
                    if ((length % 256) == 0)
                    {
                        int tr = length / 256;
                        byte[] packetBuffer = new byte[256];
                        int j = 6;
                        for (int i = 0; i < tr; ++i)
                        {
                            Array.Copy(receivedData, j, packetBuffer, 0, 256);
                            j += 256;
                            if (ValidateData(packetBuffer))
                            {
                                DeviceInputSource deviceInputSourceIn = new DeviceInputSource();
                                deviceInputSourceIn.inputType = 5;
                                ProcessWiCapPacket(packetBuffer, deviceInputSourceIn);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends one command to a unit. Both paths encrypt the same 32-byte plaintext: 0x01,
        /// hardware id at 1-16, command at 17, optional data from 18, and a big-endian CRC32 of
        /// bytes 0-27 at 28-31, so command data must fit in 10 bytes. The network path sends IV,
        /// HMAC and ciphertext (80 bytes) by UDP to port 50100; the serial path adds the 5-byte
        /// sync header with command byte 1.
        /// </summary>
        internal void SendCommand(byte command, byte[] commandData, IPEndPoint ipEndPoint, byte[] uniqueDeviceId, bool isSerial)
        {
            int commandDataLength = 0;
            if (commandData != null)
            {
                commandDataLength = commandData.Length;
            }

            int bufferSize;
            if (isSerial == false)
            {
                bufferSize = 32;
                byte[] sb = new byte[bufferSize];
                sb[0] = 0x01;
                Array.Copy(uniqueDeviceId, 0, sb, 1, 16);
                sb[17] = command;
                if (commandData != null)
                {
                    Array.Copy(commandData, 0, sb, 18, commandData.Length);
                }

                uint crcCalc = 0;
                CRC32.CalculateCRC32(sb, 0, bufferSize - 4, ref crcCalc);
                sb[bufferSize - 4] = (byte)((crcCalc >> 24) & 0xFF);
                sb[bufferSize - 3] = (byte)((crcCalc >> 16) & 0xFF);
                sb[bufferSize - 2] = (byte)((crcCalc >> 8) & 0xFF);
                sb[bufferSize - 1] = (byte)(crcCalc & 0xFF);

                byte[] iv = Encryption.GenerateIv();
                byte[] encryptedData = Encryption.AESEncrypt(sb, 32, WiCapSettings.GetKeyBytes(1), iv, false);
                byte[] hmac = Encryption.CalculateHmac(iv, encryptedData, WiCapSettings.GetKeyBytes(2));
                byte[] sendBuffer = new byte[16 + 32 + 32];
                Array.Copy(iv, 0, sendBuffer, 0, 16);
                Array.Copy(hmac, 0, sendBuffer, 16, 32);
                Array.Copy(encryptedData, 0, sendBuffer, 48, 32);

                // IPEndPoint is a reference type, so setting Port here also changes the endpoint
                // object the caller passed in.
                IPEndPoint sIpEndPoint = ipEndPoint;
                sIpEndPoint.Port = 50100;
                INSTANCE.SendUdpData(sIpEndPoint, sendBuffer);
            }
            else
            {
                bufferSize = 5 + 16 + 32 + 32;
                byte[] header = new byte[5];
                header[0] = 0x7E;
                header[1] = 0x55;
                header[2] = 0xAA;
                header[3] = 0xE7;
                header[4] = 1;
                byte[] sb = new byte[32];
                sb[0] = 0x01;
                Array.Copy(uniqueDeviceId, 0, sb, 1, 16);
                sb[17] = command;
                if (commandData != null)
                {
                    Array.Copy(commandData, 0, sb, 18, commandData.Length);
                }
                uint crcCalc = 0;
                CRC32.CalculateCRC32(sb, 0, 32 - 4, ref crcCalc);
                // The byte cast keeps the low 8 bits, so these four bytes match the masked form
                // used on the network path.
                sb[32 - 4] = (byte)(crcCalc >> 24);
                sb[32 - 3] = (byte)(crcCalc >> 16);
                sb[32 - 2] = (byte)(crcCalc >> 8);
                sb[32 - 1] = (byte)(crcCalc & 0xFF);

                byte[] iv = Encryption.GenerateIv();
                byte[] encryptedData = Encryption.AESEncrypt(sb, 32, WiCapSettings.GetKeyBytes(1), iv, false);
                byte[] hmac = Encryption.CalculateHmac(iv, encryptedData, WiCapSettings.GetKeyBytes(2));
                byte[] uartCmdBuffer = new byte[bufferSize];
                Array.Copy(header, 0, uartCmdBuffer, 0, 5);
                Array.Copy(iv, 0, uartCmdBuffer, 5, 16);
                Array.Copy(hmac, 0, uartCmdBuffer, 21, 32);
                Array.Copy(encryptedData, 0, uartCmdBuffer, 53, 32);

                INSTANCE.SendSerialData(uartCmdBuffer, uartCmdBuffer.Length);
            }
        }
    }
}
