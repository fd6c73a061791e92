/*
 * Holds the client-side state of one monitored device and drives its periodic update. DeviceUpdate
 * syncs the device's list-view rows with the current group, refreshes the timeout flags, and asks
 * either the TCP server thread or the device's historical-data thread for the first missing dsn
 * range. It then picks a state colour and ages pending commands. Received vitals are written as
 * fixed-size records at dsn × record length in a per-instance .dat file; ClearDsn then shrinks
 * missingDsnList, and the upload code reads the same records back. Outbound commands are protobuf
 * DeviceMessages framed through FrameBuilder, sent by DeviceIO and kept in commandList under
 * commandLock until a matching response calls ClearCommand or HandleCommands gives up after three
 * retries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using PrideTia.Framing;
using PrideTia.Protobufs;
using Google.Protobuf;
using System.Linq;
using System.Net.Sockets;
using AlvaZo.Properties;

namespace AlvaZo
{
    /// <summary>
    /// Base class whose many virtual members have empty or default bodies; derived device classes
    /// can override them, while the dsn bookkeeping, file records, command tracking and response
    /// parsing here are shared.
    /// </summary>
    internal class Device
    {
        // Constant variables for Device.
        internal const byte MAX_DEVICES = 20;

        /// <summary>
        /// Type codes stored in deviceType; GetDeviceName, AddCommand and HandleCommandRetry switch
        /// on them. No constant uses code 2, and DEVICE_TYPE_NONE (255) sits outside the range of
        /// the others.
        /// </summary>
        internal const byte DEVICE_TYPE_WVSM = 0;

        internal const byte DEVICE_TYPE_WICAP = 1;

        internal const byte DEVICE_TYPE_ACCS = 3;

        internal const byte DEVICE_TYPE_HMAPS = 4;

        internal const byte DEVICE_TYPE_WVSM2 = 5;

        internal const byte DEVICE_TYPE_MINICAP = 6;

        internal const byte DEVICE_TYPE_ANTEROS = 7;

        internal const byte DEVICE_TYPE_ECHO_XT = 8;

        internal const byte DEVICE_TYPE_WISYNC = 9;

        internal const byte DEVICE_TYPE_NONE = 255;

        internal const int SERIAL_CHUNK_SIZE = 20480;
        internal const int SERIAL_BUFFER_SIZE = 20918;

        /// <summary>
        /// Values for trendDataFromDeviceStatus; GetTrendData sets GET_TREND_DATA just before it
        /// calls SignalHistoricalDataThread.
        /// </summary>
        internal const byte G_DEVICE_TREND_STATUS_IDLE = 0;
        internal const byte G_DEVICE_TREND_STATUS_GET_TREND_DATA = 1;
        internal const byte G_DEVICE_TREND_STATUS_TREND_DATA_RECEIVED = 2;

        internal const int CSSI_HIGH_RED_DEFAULT = 4;
        internal const int CSSI_HIGH_YELLOW_DEFAULT = 2;

        /// <summary>
        /// Values for wifiCommandType. ClearCommonCommandWithFault picks its "get" or "set" alert
        /// text from them, and 0 is the cleared value set after a success or a fault.
        /// </summary>
        internal const int COMMAND_WIFI_READ = 1;
        internal const int COMMAND_WIFI_WRITE = 2;

        internal const int TCCC_READ = 1;
        internal const int TCCC_WRITE = 2;

        internal const int ALARMS_READ = 1;
        internal const int ALARMS_WRITE = 2;
        /// <summary>
        /// Lead positions
        /// </summary>
        internal const int I_DISPLAY = 0;
        /// <summary>
        /// These indices address the 12-element bool array that CheckEcgSaturatedOrLeadOff fills,
        /// one slot per lead from 0 to 11.
        /// </summary>
        internal const int II_DISPLAY = 1;
        internal const int III_DISPLAY = 2;
        internal const int AVR_DISPLAY = 3;
        internal const int AVL_DISPLAY = 4;
        internal const int AVF_DISPLAY = 5;
        internal const int V1_DISPLAY = 6;
        internal const int V2_DISPLAY = 7;
        internal const int V3_DISPLAY = 8;
        internal const int V4_DISPLAY = 9;
        internal const int V5_DISPLAY = 10;
        internal const int V6_DISPLAY = 11;

        /// <summary>
        /// Lead saturation offsets.
        /// </summary>
        internal const int V6_OFFSET = 0;
        internal const int I_OFFSET = 100;
        internal const int II_OFFSET = 200;
        internal const int V2_OFFSET = 300;
        internal const int V3_OFFSET = 400;
        internal const int V4_OFFSET = 500;
        internal const int V5_OFFSET = 600;
        internal const int V1_OFFSET = 700;

        internal const byte NO_FAULT_TYPE = 0;

        internal const int WAVE_Y_MAX = 100;

        internal const int WAVE_Y_MAX_MIN_1 = 99;

        internal const int TREND_X_MAX = 80;         // Seconds

        /// <summary>
        /// Last dsn passed to HandleMissedPackets; each new dsn is compared with it to find a gap,
        /// and it then moves to the new dsn.
        /// </summary>
        internal uint lastDsnReceived = 0;

        /// <summary>
        /// Random 32-character key set in the constructor; the list-view and multi-view queue items
        /// carry it, so the UI side can match its rows to this device.
        /// </summary>
        internal string guid;

        internal bool removeFromSystem;
        /// <summary>
        /// One of the DEVICE_TYPE_ codes; it chooses the DeviceCommand subclass in AddCommand and
        /// whether a retry gets a fresh time value.
        /// </summary>
        internal byte deviceType;
        /// <summary>
        /// Written into the header of every frame that SendCommand and UpdateCommandTimeValue
        /// build.
        /// </summary>
        internal DeviceType protoDeviceType;

        /// <summary>
        /// Time of the last activity. UpdateCounters measures the timeout from it, and each
        /// Process...Response method resets it to now before it parses the body.
        /// </summary>
        internal DateTime timeStamp;
        /// <summary>
        /// Set by UpdateCounters; it greys the display colours, blocks trend requests to a local
        /// device and fails CheckStandardAvailabilityChecks.
        /// </summary>
        internal bool timedOut;

        /// <summary>
        /// Recomputed on every UpdateCounters call and never latched, so it clears again as soon as
        /// timeStamp is refreshed.
        /// </summary>
        internal bool autoRemove;

        /// <summary>
        /// Compared in UpdateLocalAndSerialStatus to decide whether a remote source may replace a
        /// local one. Nothing in this class assigns it.
        /// </summary>
        internal DateTime lastLocalPacketTime;

        internal long startTime;

        /// <summary>
        /// Last state colour stored by CalculateStateForCssi; GetColorAndTextForDeviceId returns it
        /// unless the device has timed out.
        /// </summary>
        internal Color color;

        /// <summary>
        /// Start dsn and count of the current trend request. GetTrendData fills the server or the
        /// device pair and caps the shared countRequested at 15 or 200.
        /// </summary>
        internal uint dsnRequestedFromServer;
        internal uint countRequested;
        internal uint dsnRequestedFromDevice;

        /// <summary>
        /// Holds one of the G_DEVICE_TREND_STATUS_ values.
        /// </summary>
        internal uint trendDataFromDeviceStatus;

        /// <summary>
        /// Per-device upload state: trend request status, last uploaded dsn, upload buffers and
        /// dataUploadBufferLock. It is created in the constructor, so it is never null here.
        /// </summary>
        internal TCPClientConnection tcpClientConnection = null;

        internal System.Net.Sockets.TcpClient tcpClient = null;
        internal NetworkStream tcpStream = null;

        /// <summary>
        /// Key for group membership in every GroupObject call. hardwareId, on the next line, is the
        /// typed form written into frame headers.
        /// </summary>
        internal byte[] hardwareIdBytes;
        internal HardwareId hardwareId;

        internal byte[] friendlyId = null;

        internal byte[] runId;

        internal byte[] patientId = null;

        /// <summary>
        /// Decoded as UTF-8 to name this device's data files (.dat, .daw, .dao, .hre) and sent as
        /// the instance id in uploads. Each of those uses needs it to be non-null.
        /// </summary>
        internal byte[] uniqueInstanceId = null;
        internal string hardwareIdString;

        internal string runIdString = string.Empty;

        internal string friendlyIdString = string.Empty;

        /// <summary>
        /// Five version parts from a version response; while all are zero, GetVersionString reports
        /// Unknown.
        /// </summary>
        internal uint[] versionNumbers;

        /// <summary>
        /// Ranges of dsns not yet stored, kept in the order they were added or split.
        /// GetMissedDsnAndCount serves the first one, ClearDsn removes single dsns from them, and
        /// DsnsAvailable uses them to bound uploads.
        /// </summary>
        internal List<Range> missingDsnList;
        /// <summary>
        /// Every read or write of missingDsnList goes through this lock, because updates and file
        /// writes may happen on different call paths.
        /// </summary>
        internal object missingDsnListLock;

        /// <summary>
        /// true means no command of that kind is waiting for a reply. Each CreateAndSend method
        /// sets its flag to false after sending, and ClearCommonCommandWithFault sets it back to
        /// true on failure.
        /// </summary>
        internal bool bandwidthReceived = true;
        internal bool findReceived = true;
        internal bool keysReceived = true;
        internal bool friendlyIdReceived = true;
        internal bool timeReceived = true;
        internal bool wifiProfileReceived = true;

        internal bool versionReceived = true;

        internal bool isVirtual = false;

        /// <summary>
        /// Same pending-reply convention as the common flags above, for commands whose senders are
        /// the virtual methods further down.
        /// </summary>
        internal bool bpReceived = true;
        internal bool highResEcgReceived = true;
        internal bool tcccReceived = true;
        internal bool alarmsReceived = true;
        internal bool snapshotsReceived = true;
        internal bool logsReceived = true;
        
        /// <summary>
        /// While false, IsDataAvailableForUpload also checks for stored records starting from dsn
        /// 0, not only past the last upload.
        /// </summary>
        internal bool historicalDataSent = false;

        internal byte patientIdErrorType = 1;


        /// <summary>
        /// Newest dsn known for this device; DsnsAvailable counts up to it when no gaps remain, and
        /// the upload checks compare it with lastUploadedDsn.
        /// </summary>
        internal uint dsn = 0;

        internal bool isRepeated = false;

        /// <summary>
        /// When true, CheckStandardAvailabilityChecks returns false.
        /// </summary>
        internal bool isTrimmed = false;

        /// <summary>
        /// Set by CreateDeviceMultiViewItem and cleared in CheckGroupStatus; it keeps the insert
        /// messages from being queued again on every tick.
        /// </summary>
        internal bool hasListViewItems = false;
        
        /// <summary>
        /// Set true by the constructor so trend points are loaded from disk for a newly created
        /// device.
        /// </summary>
        internal bool needsTrendsReadFromDisk = false;
        internal bool needsEegTrendsReadFromDisk = false;
        internal object trendLock;
        
        /// <summary>
        /// Commands sent and still awaiting a reply, with at most one per command type because
        /// AddCommand skips duplicates; guarded by commandLock.
        /// </summary>
        internal List<DeviceCommand> commandList;

        /// <summary>
        /// Device clock minus local Unix time in seconds, set by CalculateTimeOffset and added to
        /// local time to stamp command headers.
        /// </summary>
        internal int timeOffset;

        internal bool faultAdded = false;
        /// <summary>
        /// Recent command faults, capped at four by AddCommandFault, with the oldest dropped first.
        /// </summary>
        internal List<DeviceFaultViewItem> commandFaultItems;
        internal object commandLock;

        internal bool isBle = false;
        internal int connectionId = 0;
        internal int bleKeepAliveTimer = 0;

        /// <summary>
        /// Source of this device's packets. isLocal gates command timeouts, device trend requests
        /// and live uploads; inputType selects command variants and the Wi-Fi support check.
        /// </summary>
        internal DeviceInputSource deviceInputSource;

        internal WifiProfile wifiProfile = null;
        internal WifiProfileList wifiProfileList = null;
        /// <summary>
        /// 0 while a Wi-Fi request is pending, 1 after a successful response, 2 after a fault.
        /// </summary>
        internal int wifiProfileStatus = 0;

        internal int wifiCommandType = 0;

        /// <summary>
        /// Counts every CreateAndSendVersionCommand call, whether or not the send threw.
        /// </summary>
        internal int versionAttempts = 0;
        internal uint takingBp = BpStates.BP_FIRST_AFTER_STARTUP;         // 0 - not taking, 1 = taking, 2 = first after startup

        internal int bpCommandType = 0;

        internal uint currentEcgSlot = 0;
        internal bool creatingHighRes = false;
        internal bool gettingHighRes = false;
        internal int highResCounter = 0;

        /// <summary>
        /// Set to 2 when the keys command faults.
        /// </summary>
        internal int keysStatus = 0;

        internal int tcccCommandType = 0;

        /// <summary>
        /// Null until filled; AddSnapshotToUploadQueue iterates it, so it must be set before that
        /// call.
        /// </summary>
        internal List<DeviceSnapshotItem> snapshotList = null;
        internal uint currentSnapshotSlot = 0;

        internal bool canGetLogs = true;
        /// <summary>
        /// Starts at BandwidthStop.
        /// </summary>
        internal BandwidthLevel bandwidthLevel = BandwidthLevel.BandwidthStop;

        internal string logs = null;

        /// <summary>
        /// Extra messages waiting for file upload; AddSnapshotToUploadQueue enqueues here and sets
        /// the upload status that tells the connection to send.
        /// </summary>
        internal Queue<DeviceMessage> additionalFileMessages = null;

        internal List<HistoricalDataObject> historicalStatusObjects = null;
        internal List<HistoricalDataObject> historicalWaveObjects = null;
        internal bool pinSet = false;

        internal DevicePinContainer.HardwareIdPinPair pair;

        /// <summary>
        /// Every "received" flag is already true from its initializer, so nothing counts as
        /// pending. The missing list is seeded so the first GetTrendData asks for dsn 0, and
        /// uploads follow the auto-upload setting.
        /// </summary>
        internal Device()
        {
            // Set the GUID.
            guid = Helper.RandomString(32);

            // Set time to now.
            timeStamp = DateTime.Now;

            // All-zero parts make GetVersionString report Unknown until a version response fills
            // them.
            versionNumbers = new uint[5];
            versionAttempts = 0;

            timedOut = false;
            color = Color.Lime;

            needsTrendsReadFromDisk = true;

            dsnRequestedFromServer = 0;
            dsnRequestedFromDevice = 0;
            countRequested = 0;

            trendLock = new Object();

            missingDsnList = new List<Range>();
            
            missingDsnListLock = new Object();

            // Add a range for 0, 1.
            Range range = new Range(0, 1);
            // Range(location, size) marks dsn 0 alone as missing, so trend fetching begins there;
            // ClearDsn(0) removes this range once that record is saved.
            missingDsnList.Add(range);

            historicalDataSent = false;

            removeFromSystem = false;

            // Create a new TCPClientConnection for this device.
            tcpClientConnection = new TCPClientConnection();
            // Starts from the setting only; UpdateLocalAndSerialStatus later also requires the
            // source to be local.
            tcpClientConnection.uploadDataEnabled = TCPClientSettings.settings.autoUploadData;

            additionalFileMessages = new Queue<DeviceMessage>();

            deviceInputSource = new DeviceInputSource();

            isRepeated = false;
            isTrimmed = false;

            isVirtual = false;

            commandLock = new Object();

            commandFaultItems = new List<DeviceFaultViewItem>();

            commandList = new List<DeviceCommand>();
            takingBp = BpStates.BP_FIRST_AFTER_STARTUP;

            faultAdded = false;

            // Enable error type 1 as default.
            patientIdErrorType = 1;

            pinSet = false;
        }

        /// <summary>
        /// Updates all of the counters.
        /// </summary>
        internal void UpdateCounters()
        {
            // Idle time is measured from timeStamp; for example, with a 10 s device timeout and 25
            // s since the last activity, timedOut becomes true.
            TimeSpan diff = DateTime.Now.Subtract(timeStamp);
            // Convert to seconds
            double diffSeconds = diff.TotalSeconds;
            timedOut = (diffSeconds > GlobalSettings.settings.deviceTimeoutTime);

            // All four conditions must hold, and the idle time past the timeout must exceed
            // autoDeviceRemove. With a 10 s timeout and autoDeviceRemove at 60, the device needs
            // more than 70 s idle.
            autoRemove = GlobalSettings.settings.shouldAutoRemove &&
                TCPClientSettings.settings.actAsServer &&
                timedOut &&
                (diffSeconds - GlobalSettings.settings.deviceTimeoutTime > GlobalSettings.settings.autoDeviceRemove);
        }

        /// <summary>
        /// Default state colour; CommonDeviceUpdate calls it after GetTrendData, and derived
        /// classes can override it.
        /// </summary>
        internal virtual Color CalculateState()
        {
            return Color.Lime;
        }
        
        /// <summary>
        /// Maps the index to a colour: 1 or less gives lime, 2–3 yellow, 4–5 red, above 5 yellow
        /// again. A timeout then forces gray. The result is also stored in color; for example, cssi
        /// 4 gives red and cssi 7 gives yellow.
        /// </summary>
        internal Color CalculateStateForCssi(int cssi)
        {
            if (cssi <= 1)
            {
                this.color = Color.Lime;
            }
            else if (cssi <= 3)
            {
                this.color = Color.Yellow;
            }
            else if (cssi <= 5)
            {
                this.color = Color.Red;
            }
            else
            {
                this.color = Color.Yellow;
            }

            if (timedOut)
            {
                this.color = Color.Gray;
            }

            return color;
        }

        /// <summary>
        /// Defaults report failure; SaveVitalsData and ReadVitalsData below are the concrete .dat
        /// file versions.
        /// </summary>
        internal virtual bool SaveData(byte[] buffer, long offset, int length)
        {
            return false;
        }
        
        internal virtual bool ReadData(byte[] buffer, long offset, int length)
        {
            return false;
        }

        /// <summary>
        /// Writes one fixed-size record per dsn: the message bytes, zero padding, and the message
        /// length as a ushort in BitConverter byte order in the last two bytes. For example, with
        /// 100-byte records, a 60-byte message at offset 500 fills bytes 0–59, zeros 60–97, stores
        /// 60 in 98–99 and clears dsn 5.
        /// </summary>
        internal bool SaveVitalsData(byte[] message, long offset)
        {
            byte[] finalMessage;
            int dataLength = 0;
            // Save the data to a file.
            // First get the dat file path
            string root = Program.COMMON_CLIENT_DATA_PATH;
            string instanceId = System.Text.Encoding.UTF8.GetString(this.uniqueInstanceId);
            string userFilePath = root + instanceId + ".dat";

            // Get the correct length.
            dataLength = GetDataLength();

            // New arrays are zero-filled, so the bytes between the message and the length trailer
            // are zeros.
            finalMessage = new byte[dataLength];
            // The message must fit in dataLength minus 2 bytes; a longer one either overlaps the
            // trailer or throws here, before the try block.
            Array.Copy(message, finalMessage, message.Length);                      // Copy the message into array (rest of the array is 0).

            // Set up the length short at end of array.
            byte[] shortBytes = BitConverter.GetBytes((ushort)message.Length);
            // The trailer is what GetFileInfo and UpdateHistoricalDataBuffer read back to know how
            // many record bytes are real; 0 there means an empty slot.
            Array.Copy(shortBytes, 0, finalMessage, finalMessage.Length - 2, shortBytes.Length);

            try
            {
                // ReadVitalsData and UpdateHistoricalDataBuffer take the same lock, so a record is
                // never read while it is half written.
                lock (FileIO.INSTANCE.clientFileLock)
                {
                    // OpenOrCreate with shared read/write lets a record land at any dsn offset,
                    // even past the current end of the file, while readers keep the file open.
                    using (FileStream fs = File.Open(userFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                    {
                        fs.Seek(offset, SeekOrigin.Begin);
                        using (BinaryWriter writer = new BinaryWriter(fs))
                        {
                            writer.Write(finalMessage, 0, dataLength);
                        }
                    }
                }

                // Now mark the dsn as received.
                uint receivedDsn = (uint)(offset / dataLength);
                // The dsn is derived from the byte offset, so offsets must be exact multiples of
                // the record length. It is reached only when the write did not throw.
                ClearDsn(receivedDsn);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores each vitals object in its dsn slot of the .dat file.
        /// </summary>
        internal virtual void SaveHistoricalDataObjects(List<HistoricalDataObject> historicalObjects)
        {
            long newFileOffset = 0;
            int dataLength = GetDataLength();

            foreach (HistoricalDataObject historicalDataObject in historicalObjects)
            {
                switch (historicalDataObject.dataType)
                {
                    case (int)HistoricalDataType.Vitals:
                        newFileOffset = (uint)(historicalDataObject.dsn * dataLength);
                        break;
                    default:
                        // A non-vitals object returns from the method rather than skipping, so
                        // objects after it in the list are not saved.
                        return;
                }

                // The bool from SaveVitalsData is not checked, so one failed write does not stop
                // the remaining objects.
                SaveVitalsData(historicalDataObject.historicalData, newFileOffset);
            }
        }

        /// <summary>
        /// Expands an 8-bit mask into 12 per-lead flags; bits 1 and 2 also flag III, aVR, aVL and
        /// aVF. For example, bitsIn 5 (bits 0 and 2) sets V6, II, III, aVR, aVL and aVF. Bits above
        /// 7 are ignored.
        /// </summary>
        internal void CheckEcgSaturatedOrLeadOff(ref bool[] bufferOut, uint bitsIn)
        {
            bufferOut = new bool[12];
            // The ref parameter is replaced with a fresh array first, so any array the caller
            // passed in is left untouched.
            for (int i = 0; i < 8; i++)
            {
                if (((bitsIn >> i) & 1) == 1)
                {
                    switch (i)
                    {
                        case 0:
                            //V6
                            bufferOut[V6_DISPLAY] = true;
                            break;
                        case 1:
                            //I (affects I, III, aVR, aVL, aVF)
                            bufferOut[I_DISPLAY] = true;
                            bufferOut[III_DISPLAY] = true;
                            bufferOut[AVR_DISPLAY] = true;
                            bufferOut[AVL_DISPLAY] = true;
                            bufferOut[AVF_DISPLAY] = true;

                            break;
                        case 2:
                            //II (affects II, III, aVR, aVL, aVF)
                            bufferOut[II_DISPLAY] = true;
                            bufferOut[III_DISPLAY] = true;
                            bufferOut[AVR_DISPLAY] = true;
                            bufferOut[AVL_DISPLAY] = true;
                            bufferOut[AVF_DISPLAY] = true;
                            break;
                        case 3:
                            //V2
                            bufferOut[V2_DISPLAY] = true;
                            break;
                        case 4:
                            //V3
                            bufferOut[V3_DISPLAY] = true;
                            break;
                        case 5:
                            //V4
                            bufferOut[V4_DISPLAY] = true;
                            break;
                        case 6:
                            //V5
                            bufferOut[V5_DISPLAY] = true;
                            break;
                        case 7:
                            //V1
                            bufferOut[V1_DISPLAY] = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads length bytes at offset from this device's .dat file into buffer, starting at index
        /// 0.
        /// </summary>
        internal bool ReadVitalsData(byte[] buffer, long offset, int length)
        {
            // When buffer is shorter than length, nothing is read and the method still returns
            // true; only an exception gives false.
            if(buffer.Length >= length)
            {
                // First get the dat file path
                string root = Program.COMMON_CLIENT_DATA_PATH;
                string instanceId = System.Text.Encoding.UTF8.GetString(this.uniqueInstanceId);
                string userFilePath = root + instanceId + ".dat";

                try
                {
                    lock (FileIO.INSTANCE.clientFileLock)
                    {
                        using (FileStream fs = File.Open(userFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                        {
                            // Go to the correct point in the file.
                            fs.Seek(offset, SeekOrigin.Begin);

                            using (BinaryReader reader = new BinaryReader(fs))
                            {
                                // The count of bytes actually read is not checked, so past the end
                                // of the file the tail of buffer keeps its previous contents.
                                reader.Read(buffer, 0, length);
                            }
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the same .dat path as the other file methods and hands it to the overridable
        /// reader.
        /// </summary>
        internal void ReadTrendPoints()
        {
            // Get the file path of dat file.
            string dirPath = Program.COMMON_CLIENT_DATA_PATH;
            // Decodes with the system default encoding, where the other path builders use UTF-8;
            // both give the same name for ASCII ids.
            string fileName = System.Text.Encoding.Default.GetString(this.uniqueInstanceId);
            string path = dirPath + fileName + ".dat";

            // Read the trend data from the file.
            ReadTrendPointsFromFile(path);
        }

        /// <summary>
        /// Default does nothing; derived classes can fill their trend buffers from the file here.
        /// </summary>
        internal virtual void ReadTrendPointsFromFile(string filePath)
        {

        }

        /// <summary>
        /// For each channel j, finds the max and min of all samples and the mean of the nonzero
        /// samples. For example, [0, 2, 4] gives min 0, max 4 and average 3. ecgMin, ecgMax and
        /// ecgAvg need at least ecgDrawBuffer.Count entries.
        /// </summary>
        internal void GetMinMaxAvgForDraw(List<float[]> ecgDrawBuffer, ref float[] ecgMin, ref float[] ecgMax, ref float[] ecgAvg)
        {
            // Reset min/max/avg
            for (int j = 0; j < ecgMax.Length; j++)
            {
                ecgMax[j] = float.MinValue;
                ecgMin[j] = float.MaxValue;
            }
            // now find the min/max
            for (int j = 0; j < ecgDrawBuffer.Count; j++)
            {
                // ecgAvg is added to but never cleared here, so callers must pass it zeroed or the
                // old values are included in the mean.
                int numberOfPoints = 0;
                for (int k = 0; k < ecgDrawBuffer[j].Length; k++)
                {
                    if (ecgDrawBuffer[j][k] > ecgMax[j])
                    {
                        ecgMax[j] = ecgDrawBuffer[j][k];
                    }

                    if (ecgDrawBuffer[j][k] < ecgMin[j])
                    {
                        ecgMin[j] = ecgDrawBuffer[j][k];
                    }

                    // Zero samples are left out of the mean, so a channel with gaps of zeros is
                    // not pulled toward zero.
                    if (ecgDrawBuffer[j][k] != 0)
                    {
                        ecgAvg[j] += ecgDrawBuffer[j][k];
                        numberOfPoints += 1;
                    }
                }

                // A span under 0.0125 is replaced by fixed bounds of -10 and 10. This covers flat
                // channels (all samples 1.0 gives a span of 0) and empty ones, where max stays
                // float.MinValue and the difference is negative.
                if ((ecgMax[j] - ecgMin[j]) < .0125f)
                {
                    ecgMax[j] = 10f;
                    ecgMin[j] = -10f;
                }

                // With no nonzero samples, dividing by 1 leaves ecgAvg at its incoming value
                // instead of dividing by zero.
                if (numberOfPoints == 0)
                {
                    numberOfPoints = 1;
                }

                ecgAvg[j] /= numberOfPoints;
            }
        }

        /// <summary>
        /// Both panel factories return null by default.
        /// </summary>
        internal virtual object CreatePanel()
        {
            return null;
        }

        internal virtual object CreateMultiViewPanel(int width, int height)
        {
            return null;
        }

        /// <summary>
        /// Each label ends with a space so a friendly id can be appended, as
        /// ClearCommonCommandWithFault does. Codes 6 and 9 have no case and fall through to the
        /// default label.
        /// </summary>
        internal string GetDeviceName()
        {
            switch (deviceType)
            {
                case DEVICE_TYPE_WVSM:
                    return "WVSM ";
                case DEVICE_TYPE_WICAP:
                    return "WiCap ";
                case DEVICE_TYPE_WVSM2:
                    return "WVSM2 ";
                case DEVICE_TYPE_HMAPS:
                    return "HsPro ";
                case DEVICE_TYPE_ANTEROS:
                    return "Anteros ";
                case DEVICE_TYPE_ECHO_XT:
                    return "Echo XT ";
                case DEVICE_TYPE_ACCS:
                    return "ACCS ";
                default:
                    return "DEVICE ";
            }
        }

        /// <summary>
        /// Pairs the friendly id text with the stored state colour, or gray while the device is
        /// timed out.
        /// </summary>
        internal ColorText GetColorAndTextForDeviceId()
        {
            ColorText ct = new ColorText();
            Color color;

            try
            {
                ct.text = friendlyIdString;
            }
            catch
            {
                ct.text = "";
            }

            if (timedOut)
            {
                color = Color.Gray;
            }
            else
            {
                color = this.color;
            }

            ct.color = color;
            return ct;

        }

        /// <summary>
        /// Formats a reading and colours it by thresholds. Above maxValue or on error it shows
        /// "---" in yellow. Otherwise a value at or past a yellow limit is yellow and at or past a
        /// red limit is red, and red is checked second so it wins. A timeout then forces gray.
        /// </summary>
        internal ColorText GetColorAndText(uint valueIn, uint lowR, uint lowY, 
            uint highY, uint highR, uint maxValue, bool error)
        {
            ColorText ct = new ColorText();
            Color color;

            // Example limits: lowR 40, lowY 50, highY 120, highR 140, maxValue 300. 45 is yellow,
            // 35 red, 130 yellow, 150 red, and 310 shows "---".
            if ((valueIn > maxValue) || (error == true))
            {
                ct.text = "---";
                ct.color = Color.Yellow;
            }
            else
            {
                if ((valueIn <= lowY) || (valueIn >= highY))
                {
                    ct.color = Color.Yellow;
                }

                // A value strictly inside both limit pairs is never assigned a colour here, so it
                // keeps ColorText's initial colour.
                if ((valueIn <= lowR) || (valueIn >= highR))
                {
                    ct.color = Color.Red;
                }

                ct.text = String.Format("{0}",valueIn);
            }

            if (timedOut)
            {
                color = Color.Gray;
            }
            else
            {
                color = ct.color;
            }

            ct.color = color;
            return ct;

        }

        /// <summary>
        /// Same rules as the bool overload, but only an error value of exactly 1 shows "---"; any
        /// other value counts as no error.
        /// </summary>
        internal ColorText GetColorAndText(uint valueIn, uint lowR, uint lowY,
            uint highY, uint highR, uint maxValue, uint error)
        {
            ColorText ct = new ColorText();
            Color color;

            if ((valueIn > maxValue) || (error == 1))
            {
                ct.text = "---";
                ct.color = Color.Yellow;
            }
            else
            {
                if ((valueIn <= lowY) || (valueIn >= highY))
                {
                    ct.color = Color.Yellow;
                }

                if ((valueIn <= lowR) || (valueIn >= highR))
                {
                    ct.color = Color.Red;
                }

                ct.text = String.Format("{0}", valueIn);
            }

            if (timedOut)
            {
                color = Color.Gray;
            }
            else
            {
                color = ct.color;
            }

            ct.color = color;
            return ct;

        }

        /// <summary>
        /// Same rules with int limits. A uint compared with an int is promoted to long, so negative
        /// limits compare as signed numbers.
        /// </summary>
        internal ColorText GetColorAndText(uint valueIn, int lowR, int lowY,
            int highY, int highR, int maxValue, bool error)
        {
            ColorText ct = new ColorText();
            Color color;

            if ((valueIn > maxValue) || (error == true))
            {
                ct.text = "---";
                ct.color = Color.Yellow;
            }
            else
            {
                if ((valueIn <= lowY) || (valueIn >= highY))
                {
                    ct.color = Color.Yellow;
                }

                if ((valueIn <= lowR) || (valueIn >= highR))
                {
                    ct.color = Color.Red;
                }

                ct.text = String.Format("{0}", valueIn);
            }

            if (timedOut)
            {
                color = Color.Gray;
            }
            else
            {
                color = ct.color;
            }

            ct.color = color;
            return ct;
        }

        /// <summary>
        /// int limits with an int error flag; only 1 counts as an error.
        /// </summary>
        internal ColorText GetColorAndText(uint valueIn, int lowR, int lowY,
            int highY, int highR, int maxValue, int error)
        {
            ColorText ct = new ColorText();
            Color color;

            if ((valueIn > maxValue) || (error == 1))
            {
                ct.text = "---";
                ct.color = Color.Yellow;
            }
            else
            {
                if ((valueIn <= lowY) || (valueIn >= highY))
                {
                    ct.color = Color.Yellow;
                }

                if ((valueIn <= lowR) || (valueIn >= highR))
                {
                    ct.color = Color.Red;
                }

                ct.text = String.Format("{0}", valueIn);
            }

            if (timedOut)
            {
                color = Color.Gray;
            }
            else
            {
                color = ct.color;
            }

            ct.color = color;
            return ct;
        }
        internal string GetVersionString()
        {
            string ret = "Version: Unknown";

            // Make sure it is not all unknown
            if (Helper.IsArrayZeros(versionNumbers) == false)
            {
                // For example, parts {1, 2, 3, 0, 7} give "Version: 1.2.3.0.7".
                ret = String.Format("Version: {0}.{1}.{2}.{3}.{4}", versionNumbers[0], versionNumbers[1],
                    versionNumbers[2], versionNumbers[3], versionNumbers[4]);
            }

            return ret;
        }

        /// <summary>
        /// Calls common device update + any unique things.
        /// </summary>
        /// <returns>The state/color of the device.</returns>
        internal virtual Color DeviceUpdate()
        {
            Color outColor;
            // HandleCommands runs once per DeviceUpdate call, so command timeouts are counted in
            // update ticks, not in seconds.
            outColor = CommonDeviceUpdate();

            // Handle any commands
            HandleCommands();

            return outColor;
        }

        /// <summary>
        /// Order matters: UpdateCounters refreshes timedOut, which GetTrendData reads before asking
        /// a local device for data, and CalculateState runs last.
        /// </summary>
        internal Color CommonDeviceUpdate()
        {
            // See if we should be in a group now.
            CheckGroupStatus();

            // Update counters         
            UpdateCounters();

            // Get trend data.
            GetTrendData();

            // Calculate state.  (Do this after trend data since it sets a message in Trend data.)
            Color outColor = CalculateState();

            return outColor;
        }

        /// <summary>
        /// Keeps the UI lists in step with the currently selected group: it queues inserts once
        /// when the device joins, refreshes the rows on every tick while it stays, and queues
        /// removals once when it leaves.
        /// </summary>
        internal void CheckGroupStatus()
        {
            GroupObject currentGroup = GroupObject.GetCurrentGroupObject();

            // GetCurrentGroupObject's result is used without a null check, so a current group must
            // always exist.
            if (currentGroup.DoesGroupContainDevice(hardwareIdBytes))
            {
                // Make sure device listViews are in place.
                if (!hasListViewItems)
                {
                    CreateDeviceListViewItem();

                    CreateDeviceMultiViewItem();
                }

                // Update the listViews with new info.
                UpdateDeviceListViewItem();
            }
            else
            {
                // Need to remove listViewItems.
                if (hasListViewItems)
                {
                    // The flag is cleared before the removal messages are queued, so a later tick
                    // in the group queues fresh inserts.
                    hasListViewItems = false;

                    // Queue up message
                    RemoveDeviceListViewItem();

                    RemoveDeviceMultiViewItem();
                }
            }
        }

        /// <summary>
        /// Default list-view hooks do nothing; derived classes can override them to build and
        /// refresh their rows.
        /// </summary>
        internal virtual void CreateDeviceListViewItem()
        {

        }
        
        internal virtual void UpdateDeviceListViewItem()
        {

        }

        /// <summary>
        /// Picks a battery icon from ascending thresholds. With lowest 20, lowQuarter 40, half 60
        /// and highQuarter 80, a level of 15 gives battery_20, 45 gives battery_60 and 80 gives
        /// battery_100.
        /// </summary>
        internal void UpdateBatteryStatus(DeviceListViewItem item, int batteryIn, int lowest, int lowQuarter, int half, int highQuarter)
        {
            if (batteryIn < lowest)
            {
                item.image = Resources.battery_20;
            }
            else if (batteryIn >= lowest && batteryIn < lowQuarter)
            {
                item.image = Resources.battery_40;
            }
            else if (batteryIn >= lowQuarter && batteryIn < half)
            {
                item.image = Resources.battery_60;
            }
            else if (batteryIn >= half && batteryIn < highQuarter)
            {
                item.image = Resources.battery_80;
            }
            else
            {
                item.image = Resources.battery_100;
            }
        }

        /// <summary>
        /// Queues a removal keyed by guid for the UI to process.
        /// </summary>
        internal void RemoveDeviceListViewItem()
        {
            // Queue up a msg to remove the listViewItem.
            DeviceListViewItem item = new DeviceListViewItem();

            // Set the command
            item.guid = this.guid;
            item.command = DeviceListViewItem.REMOVE;
            // The same item object goes into both the live and the multi queue.
            DeviceContainer.INSTANCE.deviceListViewQueueLive.Enqueue(item);
            DeviceContainer.INSTANCE.deviceListViewQueueMulti.Enqueue(item);
        }
        
        /// <summary>
        /// Returns true only if the file exists, its size is a nonzero multiple of dataSize, and
        /// the last record has a nonzero length trailer that parses as a DeviceMessage. Any
        /// exception, including the one from a dataSize of 0, gives false.
        /// </summary>
        internal static bool GetFileInfo(string dataFilePath, int dataSize)
        {
            bool retVal = false;
            // Lock the file
            if (File.Exists(dataFilePath))
            {
                try
                {
                    using (FileStream fs = File.Open(dataFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // Example with dataSize 100: a size of 250 fails the multiple check, 50
                        // fails the minimum, and 300 leads on to reading bytes 200–299.
                        long fileSize = FileIO.GetFileSize(dataFilePath);
                        if ((fileSize % dataSize) != 0)
                        {
                            return false;
                        }
                        else if (fileSize < dataSize)
                        {
                            return false;
                        }

                        // A negative seek from the end lands on the start of the last whole
                        // record.
                        fs.Seek(-dataSize, SeekOrigin.End);
                        using (BinaryReader reader = new BinaryReader(fs))
                        {
                            byte[] tempBuffer = new byte[dataSize];

                            int readBytes = reader.Read(tempBuffer, 0, dataSize);

                            if (readBytes == dataSize)
                            {
                                // The trailer holds the real message length; bytes after it in the
                                // record are padding.
                                ushort length = BitConverter.ToUInt16(tempBuffer, tempBuffer.Length - 2);
                                if (length > 0)
                                {
                                    byte[] message = new byte[length];
                                    Array.Copy(tempBuffer, message, length);

                                    DeviceMessage deviceMessage = DeviceMessage.FromByteArray(message, 0);

                                    retVal = true;
                                }
                            }
                        }
                    }
                }
                catch { }
            }

            return retVal;
        }

        /// <summary>
        /// Serves the first missing range to one source per tick: the TCP server when the server is
        /// used, connected and idle (at most 15 dsns), or else a local, live device (at most 200).
        /// A failed server request is then reset to idle so a later tick can retry.
        /// </summary>
        internal virtual void GetTrendData()
        {
            uint dsnToGet = 0;
            uint count = 0;

            // A false return means the missing list is empty and everything is caught up.
            if ((GetMissedDsnAndCount(out dsnToGet, out count)) == false)
            {
                // Everything here...  We received a message for dsn 0 and count 1
                // or the list is empty (i.e. we are all caught up).
                return;
            }

            // Check if the TCPClient thread can process another command.
            if (TCPClientSettings.settings.useTcpServer && TCPClient.INSTANCE.connectedToServer && 
                (this.tcpClientConnection.trendDataFromServerStatus == TCPClientConnection.G_TREND_STATUS_IDLE))
            {
                // The status change plus the signal hand the request to the TCP client thread,
                // which reads these fields.
                dsnRequestedFromServer = dsnToGet;
                countRequested = count;

                // For example, a missing range of 40 dsns is requested as 15; as records are
                // saved, ClearDsn shrinks the range and the next ticks ask for the rest.
                if (countRequested > 15)
                {
                    countRequested = 15;
                }

                tcpClientConnection.trendDataFromServerStatus = TCPClientConnection.G_TREND_STATUS_GET_TREND_DATA;
                TCPClient.INSTANCE.SignalTcpClientThread();
            }
            else if (deviceInputSource.isLocal && !timedOut)
            {
                // Reached when the server path is unavailable or busy. This side keeps its own
                // status field, so both sources can be busy at once.
                dsnRequestedFromDevice = dsnToGet;
                countRequested = count;

                if (countRequested > 200)
                {
                    countRequested = 200;
                }

                trendDataFromDeviceStatus = G_DEVICE_TREND_STATUS_GET_TREND_DATA;

                // Tell device comms to get the device data.
                SignalHistoricalDataThread();
            }

            // The error state is checked on every tick, even when a new request was just issued
            // above.
            if (tcpClientConnection.trendDataFromServerStatus == TCPClientConnection.G_TREND_STATUS_GET_TREND_DATA_ERROR)
            {
                //See if it is remote or local.
                if(!deviceInputSource.isLocal)
                {
                    //If remote, we have not got new data in a long time and that
                    //is expected so just set it to idle. (Sort of weird if this occurs, but can happen.)
                    //Restart the request.
                    tcpClientConnection.trendDataFromServerStatus = TCPClientConnection.G_TREND_STATUS_IDLE;
                }
                else
                {
                    //If local, calculate the time since the last upload and decide
                    //if we should re-do the request.
                    TimeSpan timeDiff = DateTime.Now.Subtract(tcpClientConnection.lastUploadTimeStamp);
                    double diffSeconds = timeDiff.TotalSeconds;

                    // A local device gets 30 s since its last upload before the failed server
                    // request is retried.
                    if (diffSeconds > 30)
                    {
                        tcpClientConnection.trendDataFromServerStatus = TCPClientConnection.G_TREND_STATUS_IDLE;
                    }
                }

            }
        }
        
        /// <summary>
        /// Reports whether stored records are ready to upload, either once at least five new dsns
        /// exist past lastUploadedDsn or, until historicalDataSent, from dsn 0.
        /// </summary>
        internal virtual bool IsDataAvailableForUpload()
        {
            uint packetsRequested = 0;
            // For example, with lastUploadedDsn 100, this branch needs dsn of 105 or more; at 104
            // only the historical check can report data.
            if (dsn >= (tcpClientConnection.lastUploadedDsn + 5))
            {
                packetsRequested = DsnsAvailable(tcpClientConnection.lastUploadedDsn);
            }
            else
            {
                if (historicalDataSent == false)
                {
                    packetsRequested = DsnsAvailable(0);
                }
            }

            if (packetsRequested > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true at once if any historical list still holds objects, so those go out before
        /// more records are read. Otherwise, with at least five new dsns, it buffers the stored
        /// records that follow the last upload.
        /// </summary>
        internal virtual bool GetDataForUpload()
        {
            uint packetsRequested = 0;
            bool dataGotten = false;
            if ((tcpClientConnection.historicalWaveformObjects.Count > 0) ||
                (tcpClientConnection.historicalStatusObjects.Count > 0) ||
                (tcpClientConnection.historicalOtherObjects.Count > 0))
            {
                dataGotten = true;
            }
            else
            {
                if (dsn >= (tcpClientConnection.lastUploadedDsn + 5))
                {
                    // Counts contiguous stored records that follow the last upload, stopping at
                    // the next missing range.
                    packetsRequested = DsnsAvailable(tcpClientConnection.lastUploadedDsn + 1);
                    if (packetsRequested > 0)
                    {
                        lock (tcpClientConnection.dataUploadBufferLock)
                        {
                            // Buffer the packets to be uploaded to the device.
                            UpdateHistoricalDataBuffer((int)tcpClientConnection.lastUploadedDsn, packetsRequested);
                        }

                        dataGotten = true;
                    }
                }
            }

            return dataGotten;

        }

        /// <summary>
        /// Reads packetsRequested consecutive records starting at requestedDsn and adds each
        /// non-empty one as a vitals object. The dsn comes from the record's own header, not from
        /// its slot index.
        /// </summary>
        internal virtual void UpdateHistoricalDataBuffer(int requestedDsn, uint packetsRequested)
        {
            int dsnIndex = requestedDsn;
            int dataLength = GetDataLength();
            byte[] buffer = new byte[dataLength];

            for (int i = 0; i < packetsRequested; i++)
            {
                lock (FileIO.INSTANCE.clientFileLock)
                {
                    // A record's byte offset is its dsn times the record length; for example, dsn
                    // 7 with 100-byte records starts at 700.
                    if (ReadVitalsData(buffer, (uint)(dsnIndex * dataLength), dataLength))
                    {
                        // A zero trailer marks a slot never written, and such slots add nothing to
                        // the list.
                        ushort length = BitConverter.ToUInt16(buffer, buffer.Length - 2);

                        if (length > 0)
                        {
                            byte[] message = new byte[length];
                            Array.Copy(buffer, message, length);

                            DeviceMessage deviceMessage = DeviceMessage.FromByteArray(message, 0);

                            // The whole padded record, including its trailer, is passed on rather
                            // than only the message bytes.
                            HistoricalDataObject historicalDataObject = new HistoricalDataObject(buffer, (uint)deviceMessage.Header.Dsn, (int)HistoricalDataType.Vitals);

                            // Add the historical object to the list.
                            tcpClientConnection.historicalStatusObjects.Add(historicalDataObject);
                        }
                    }
                }

                dsnIndex++;
            }
        }

        /// <summary>
        /// This function can be used to signal the device thread
        /// to gather data from the device.  Override to do this.
        /// </summary>
        internal virtual void SignalHistoricalDataThread()
        {

        }
        
        /// <summary>
        /// Deletes all four per-instance data files that share the uniqueInstanceId name.
        /// </summary>
        internal virtual void DeleteData()
        {
           
            // first get the file path
            string root = Program.COMMON_CLIENT_DATA_PATH;
            string instanceId = System.Text.Encoding.UTF8.GetString(this.uniqueInstanceId);
            string userFilePath = root + instanceId + ".dat";
            string userWaveFilePath = root + instanceId + ".daw";
            string otherFilePath = root + instanceId + ".dao";
            string eegFilePath = root + instanceId + ".hre";

            FileIO.SafeDelete(userFilePath);
            FileIO.SafeDelete(userWaveFilePath);
            FileIO.SafeDelete(otherFilePath);
            FileIO.SafeDelete(eegFilePath);
        }
        internal void CreateDeviceMultiViewItem()
        {
            DeviceMultiViewItem item = new DeviceMultiViewItem();

            // Set the command
            item.guid = this.guid;
            item.command = DeviceMultiViewItem.COMMAND_INSERT;
            DeviceContainer.INSTANCE.deviceMultiViewQueue.Enqueue(item);
            // Setting the flag here is what stops CheckGroupStatus from inserting again on the
            // next tick.
            hasListViewItems = true;
        }

        /// <summary>
        /// Multi-view counterpart of RemoveDeviceListViewItem, keyed by guid.
        /// </summary>
        internal void RemoveDeviceMultiViewItem()
        {
            // Queue up a msg to remove the listViewItem.
            DeviceMultiViewItem item = new DeviceMultiViewItem();

            // Set the command
            item.guid = this.guid;
            item.command = DeviceMultiViewItem.COMMAND_REMOVE;
            DeviceContainer.INSTANCE.deviceMultiViewQueue.Enqueue(item);
        }

        /// <summary>
        /// Records the gap between the last dsn seen and dsnIn as one missing range. For example,
        /// with last 10 and dsnIn 14, Range(11, 3) covers 11–13; with dsnIn 11 nothing is added.
        /// </summary>
        internal virtual void HandleMissedPackets(uint dsnIn)
        {
            // Is DSN 0, can't handle it so return.
            if (dsnIn == 0)
                return;

            // A repeated dsn adds nothing and leaves lastDsnReceived unchanged.
            if (dsnIn == this.lastDsnReceived)
                return;

            // Get the difference (missed packets)
            uint missedpackets = dsnIn - this.lastDsnReceived - 1;

            // The subtraction is unsigned, so a dsnIn lower than lastDsnReceived wraps to a very
            // large count and produces a huge range.
            if (missedpackets > 0)
            {
                lock (missingDsnListLock)
                {
                    // On the very first packet, lastDsnReceived is 0; a dsnIn of 5 adds Range(1,
                    // 4).
                    Range range = new Range((uint)(lastDsnReceived + 1), missedpackets);
                    missingDsnList.Add(range);
                }
            }
            // Updated even when a range is added, so later gaps are measured from the newest dsn.
            lastDsnReceived = dsnIn;
        }

        /// <summary>
        /// Function to get the missing DSN and count
        /// </summary>
        /// <param name="missedDsn"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        internal virtual bool GetMissedDsnAndCount(out uint missedDsn, out uint count)
        {
            lock (missingDsnListLock)
            {
                int count2 = missingDsnList.Count;

                // If missing list is 0, don't need to get an older DSN.
                if (count2 == 0)
                {
                    missedDsn = 0;
                    count = 0;
                    return false;
                }

                // Only the first range is served. For example, with ranges (11,3) and (40,2), the
                // request is for 3 dsns starting at 11, and 40 waits until the first range is
                // gone.
                Range range = missingDsnList[0];
                missedDsn = range.location;
                count = range.size;
            }

            return true;
        }

        /// <summary>
        /// Removes one dsn from the first range that holds it. For example, with Range(10,5)
        /// covering 10–14: clearing 10 gives (11,4), clearing 14 gives (10,4), and clearing 12
        /// gives (10,2) plus a new (13,2). A dsn in no range changes nothing.
        /// </summary>
        internal void ClearDsn(uint dsnIn)
        {
            // Remove the dsn.
            lock (missingDsnListLock)
            {
                int count = missingDsnList.Count;
                if (count == 0)
                    return;

                // Find the range with the DSN in question.
                for (int i = 0; i < count; i++)
                {
                    Range range = missingDsnList[i];
                    uint location = range.location;
                    uint size = range.size;

                    // Start match: a one-dsn range is dropped entirely, otherwise the start moves
                    // up by one.
                    if (dsnIn == location)
                    {
                        if (size == 1)
                        {
                            missingDsnList.Remove(range);
                        }
                        else
                        {
                            range.location++;
                            range.size--;
                        }

                        break;
                    }
                    // End match: only the size shrinks, and the start stays.
                    if (dsnIn == (location + size - 1))
                    {
                        range.size--;
                        break;
                    }
                    // Interior match: the range is split around dsnIn.
                    if (dsnIn >= location && dsnIn <= (location + size - 1))
                    {
                        uint end = location + size - 1;
                        uint newSize = end - dsnIn;
                        Range newRange = new Range(dsnIn + 1, newSize);
                        // The upper piece goes right after the original, so the two pieces stay
                        // next to each other in the list.
                        missingDsnList.Insert(i + 1, newRange);

                        end = dsnIn - 1;
                        newSize = end - location + 1;
                        // The lower piece keeps the original start and ends at dsnIn - 1.
                        range.size = newSize;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Counts how many stored records run consecutively from dsnRequested, and so how many can
        /// be uploaded without crossing a gap.
        /// </summary>
        internal uint DsnsAvailable(uint dsnRequested)
        {
            lock (missingDsnListLock)
            {
                int count = missingDsnList.Count;
                // If missing list is 0, don't need to get an older DSN.
                if (count == 0)
                {
                    // With no gaps, the count runs up to dsn; for example, dsn 20 requested from
                    // 15 gives 6, and a request above dsn gives 0.
                    if (dsnRequested > dsn)
                    {
                        return 0;
                    }
                    else
                    {
                        return (dsn - dsnRequested + 1);
                    }
                }

                // For these input types, return the max 
                if (deviceInputSource.inputType == 2 ||
                    deviceInputSource.inputType == 4)
                {
                    // For input types 2 and 4, a fixed 10 is returned whenever any gap exists,
                    // without looking at the ranges.
                    return 10;
                }

                for (int i = 0; i < count; i++)
                {
                    Range range = missingDsnList[i];
                    uint location = range.location;
                    uint size = range.size;
                    // A requested dsn inside a missing range has no data yet.
                    if (dsnRequested >= location && dsnRequested < (location + size))
                    {
                        return 0;
                    }
                }

                for (int i = 0; i < count; i++)
                {
                    Range range = missingDsnList[i];
                    uint location = range.location;
                    // Otherwise the count runs up to the first range in list order that starts
                    // above the request. For example, with range (30,5), a request from 25 gives 5
                    // (25–29); if every range lies below, the result falls through to 0.
                    if (dsnRequested < location)
                    {
                        return (location - dsnRequested);
                    }
                }
            }


            return 0;
        }

        /// <summary>
        /// This reads the hist.dat file to find out what the upload DSN was.
        /// </summary>
        /// <param name="datFilePath"></param>
        /// <returns></returns>
        internal static uint GetUploadDsn(string datFilePath, uint lastUploadedDsn)
        {
            uint dsn = 0;

            return dsn;
        }

        internal int GetDataLength()
        {
            return GetDataLength((int)HistoricalDataType.Vitals);
        }

        internal int GetDataLength(int dataType)
        {
            int dataLength = 0;


            return dataLength;
        }

        /// <summary>
        /// Keeps a sliding window of the 10 newest framed live packets for upload. It does so only
        /// while the upload lock is held, upload is enabled and the source is local.
        /// </summary>
        internal void AddDataToLiveBuffer(Frame framedMessage, uint dsn, int dataType)
        {
            if (tcpClientConnection.lockAcquired &&
                tcpClientConnection.uploadDataEnabled &&
                deviceInputSource.isLocal)
            {

                // Add the message to the queue to be uploaded.
                lock (tcpClientConnection.dataUploadBufferLock)
                {
                    byte[] msgAsByteArray = framedMessage.ToByteArray();

                    HistoricalDataObject historicalDataObject = new HistoricalDataObject(msgAsByteArray, dsn, dataType);

                    // The counter counts up to 10 and then stays there. After that, each new
                    // packet drops the oldest, so the window holds the 10 most recent.
                    if (tcpClientConnection.livePacketCounter < 10)
                    {
                        tcpClientConnection.liveDataObjects.Add(historicalDataObject);
                        tcpClientConnection.livePacketCounter++;
                    }
                    else if (tcpClientConnection.livePacketCounter == 10)
                    {
                        tcpClientConnection.liveDataObjects.RemoveAt(0);
                        tcpClientConnection.liveDataObjects.Add(historicalDataObject);
                    }

                    // The length is recomputed from scratch after each change; for example, ten
                    // 50-byte frames give 500.
                    tcpClientConnection.validLiveDataLength = 0;
                    foreach (HistoricalDataObject obj in tcpClientConnection.liveDataObjects)
                    {
                        tcpClientConnection.validLiveDataLength += (uint)obj.historicalData.Length;
                    }

                }
            }
        }

        /// <summary>
        /// Keeps the All Remotes group in step with the source: a local device is removed from it
        /// and a remote one added. Nothing happens if that group does not exist.
        /// </summary>
        internal void UpdateRemoteGroupAssignment()
        {
            // All local/remote assignment also.
            GroupObject allRemoteGroup = GroupObject.GetGroupByName(GroupObject.ALL_REMOTES_GROUP);

            if (allRemoteGroup != null)
            {
                if (deviceInputSource.isLocal)
                {
                    allRemoteGroup.RemoveDeviceFromGroup(hardwareIdBytes);
                }
                else
                {
                    allRemoteGroup.AddDeviceToGroup(hardwareIdBytes);
                }
            }
        }

        /// <summary>
        /// Puts a new device into the All Remotes group (only if it is remote and the remote-only
        /// setting is on), into its named group and into All Devices, skipping any group not found.
        /// </summary>
        internal void AddGroupsOnStartup(string deviceSpecificGroup)
        {
            // See if this belongs in the all remote group.
            if ((deviceInputSource.isLocal == false) &&
                (GroupSettings.settings.useRemoteOnlyGroup))
            {
                GroupObject remoteGroup = GroupObject.GetGroupByName(GroupObject.ALL_REMOTES_GROUP);
                if (remoteGroup != null)
                {
                    remoteGroup.AddDeviceToGroup(hardwareIdBytes);
                }

            }

            // Now put it in the group named by deviceSpecificGroup.
            GroupObject myGroup = GroupObject.GetGroupByName(deviceSpecificGroup);
            if (myGroup != null)
            {
                myGroup.AddDeviceToGroup(hardwareIdBytes);
            }

            // Put the device in the All Devices group.
            GroupObject allDevicesGroup = GroupObject.GetGroupByName(GroupObject.ALL_DEVICES_GROUP);
            if (allDevicesGroup != null)
            {
                allDevicesGroup.AddDeviceToGroup(hardwareIdBytes);
            }
        }

        /// <summary>
        /// Decides whether the device appears under the given group.
        /// </summary>
        internal bool ShouldDeviceBeAddedToList(GroupObject group)
        {
            // Check for null - should not happen...
            if (group == null)
            {
                return false;
            }

            bool addToGroup = false;
            
            // If we want to see all remotes, don't base this off of the device hardwareId
            if (group.name.Equals(GroupObject.ALL_REMOTES_GROUP))
            {
                //but only if TCP Client Settings is in WebService mode
                if (!deviceInputSource.isLocal && TCPClient.INSTANCE.wantsBroadcasts)
                {
                    // The All Remotes group ignores membership and shows remote devices only while
                    // TCPClient wants broadcasts.
                    addToGroup = true;
                }
                //this is additive with the current device group selection
            }
            else
            {
                // See if this group contains the device in question.
                if (group.DoesGroupContainDevice(this.hardwareIdBytes))
                {
                    // Any other group simply checks whether the group holds this device's hardware
                    // id.
                    addToGroup = true;
                }
            }
            
            return addToGroup;
        }

        /// <summary>
        /// Four cases. Remote to local switches at once. Local to remote switches only after no
        /// local packet for longer than the timeout. Local to local replaces the source without
        /// group changes. Remote to remote keeps the current source.
        /// </summary>
        internal void UpdateLocalAndSerialStatus(DeviceInputSource deviceInputSourceIn)
        {
            // For example, with a 10 s timeout and the last local packet 4 s ago, a remote source
            // is ignored; at 12 s it takes over.
            TimeSpan span = DateTime.Now - this.lastLocalPacketTime;

            // Do a few resets if needed
            // If the device suddenly becomes local, then we need to reset the deviceInputSource to the
            // sender of the new local data.  Also if it was previously local, with the same hardware ID,
            // but was local less than GlobalSettings.settings.deviceTimeoutTime seconds prior, then the 
            // new local data should be rejected.
            if ((deviceInputSourceIn.isLocal && !deviceInputSource.isLocal) ||
                ((deviceInputSource.isLocal) && (!deviceInputSourceIn.isLocal) &&
                (span.TotalSeconds > GlobalSettings.settings.deviceTimeoutTime)))
            {
                // Group and upload state are updated only when the local/remote status actually
                // changes.
                this.deviceInputSource = deviceInputSourceIn;

                // Update group assignment for local/remote
                this.UpdateRemoteGroupAssignment();

                // Update tcpClientConnection.uploadDataEnabled - this is so device doesn't get uploads while in remote mode
                this.tcpClientConnection.uploadDataEnabled = this.deviceInputSource.isLocal &&
                    TCPClientSettings.settings.autoUploadData;
            }
            else if ((this.deviceInputSource.isLocal) && (deviceInputSourceIn.isLocal))
            {
                // A new local sender replaces the old one, so replies go to the source that sent
                // the latest local data.
                this.deviceInputSource = deviceInputSourceIn;
            }
        }

        /// <summary>
        /// For example, a device time of 1000 against a local time of 990 gives an offset of 10;
        /// command headers later add it to local time.
        /// </summary>
        internal void CalculateTimeOffset(int timeIn)
        {
            int implantTime = Helper.GetUnixTime();
            // Because the offset is signed, a device clock behind local time gives a negative
            // value.
            timeOffset = timeIn - implantTime;
        }

        /// <summary>
        /// Tracks a sent command for response checking and retries, with at most one entry per
        /// type. A null buffer is ignored.
        /// </summary>
        internal void AddCommand(byte[] sendBuffer, int commandTypeIn, bool isCommon, bool isRemote)
        {
            if (sendBuffer == null)
            {
                return;
            }

            lock(commandLock)
            {
                // First check to see if command already exists
                bool found = false;
                // A second send of the same type is not added, so the existing entry keeps its
                // timer, retry count and original frame.
                foreach(DeviceCommand command in commandList)
                {
                    if(command.commandType == commandTypeIn)
                    {
                        found = true;
                        break;
                    }
                }

                // If not found, add it.
                if(!found)
                {
                    DeviceCommand newCommand = null;
                    // Only the two type codes below get a tracking object; for any other
                    // deviceType, newCommand stays null and the command is not tracked here.
                    switch(deviceType)
                    {
                        case DEVICE_TYPE_WVSM:
                            // The flag passed in is true only for input type 2; isRemote is used
                            // only by this command class.
                            newCommand = new WvsmCommand(sendBuffer, commandTypeIn, (deviceInputSource.inputType == 2) ? true : false, isCommon, isRemote);
                            break;
                        case DEVICE_TYPE_WICAP:
                            // The flag passed in is true only for input type 4.
                            newCommand = new WiCapCommand(sendBuffer, commandTypeIn, (deviceInputSource.inputType == 4) ? true : false);
                            break;
                    }

                    if(newCommand != null)
                    {
                        commandList.Add(newCommand);
                    }
                }
            }
        }
        /// <summary>
        /// Frames the payload with the wrapper, device type, direction ToDevice, pin disabled and
        /// the hardware id, then sends it and tracks it. A WrapperException returns false before
        /// anything is sent; other exceptions reach the caller.
        /// </summary>
        internal bool SendCommand(byte[] payload, int commandType, bool isCommon, IWrapper wrapper)
        {
            byte[] commandBuffer = null;

            try
            {
                // Builder order has no meaning of its own; Build produces the frame that is stored
                // and sent.
                Frame frame = new FrameBuilder(payload, wrapper)
                    .WithDeviceTypeValue((int)this.protoDeviceType)
                    .WithFrameDirection(FrameDirection.ToDevice)
                    .WithPinEnabled(FramePinStatus.Disabled)
                    .WithHardwareId(this.hardwareId)
                    .Build();

                commandBuffer = frame.ToByteArray();
            }
            catch (WrapperException)
            {
                // A false return means nothing was sent and nothing was added to commandList.
                return false;
            }

            // If commandBuffer is null, there was an error...
            if (commandBuffer == null)
            {
                return false;
            }

            // Clear fault if it exists.
            RemoveCommandFault(commandType);

            // Send the data to the device
            DeviceIO.SendDataToDevice(this, commandBuffer, commandType);

            // Set up the command to be checked if send is successful.
            AddCommand(commandBuffer, commandType, isCommon, false);

            // The framed bytes, not the raw payload, are stored, so a retry resends the same frame
            // unless HandleCommandRetry rebuilds it. Tracking always passes isRemote false.
            return true;
        }

        /// <summary>
        /// Called on a matching successful response: it reports success, answers the server for
        /// commands that came from a remote request, and removes the command from commandList.
        /// </summary>
        internal void ClearCommand(byte commandToBeCleared)
        {
            bool foundCommand = false;
            bool isRemote = false;
            DeviceCommand foundDeviceCommand = null;
            lock(commandLock)    
            {
                foreach(DeviceCommand command in commandList)
                {
                    if(command.commandType == commandToBeCleared)
                    {
                        // Only the first command of the type is handled, since the loop stops
                        // after the first match.
                        UpdateCommandReceivedStatus(command.commandType, true, command.isCommon);
                        foundDeviceCommand = command;
                        isRemote = foundDeviceCommand.isRemote;
                        foundCommand = true;
                        break;
                    }
                }

                // A remote-origin command gets a WriteResponse with status 1, built from
                // CreateMockMessageForRemoteResponse, uploaded while commandLock is still held.
                if (isRemote && foundDeviceCommand != null)
                {
                    //We need to send a prepared response for this remote command
                    IMessage message = this.CreateMockMessageForRemoteResponse(foundDeviceCommand.commandType);

                    Header sendHeader = new Header
                    {
                        Type = Header.Types.Type.WriteResponse,
                        Resource = foundDeviceCommand.commandType,
                        Status = 1
                    };

                    DeviceMessage sendMsg = new DeviceMessage(sendHeader, message);
                    byte[] uploadData = sendMsg.ToByteArray();

                    TCPClientProcessVitals.CreateAndSendDeviceCommandMessage(this.uniqueInstanceId, uploadData, foundDeviceCommand.commandType, true);
                }

                if (foundCommand)
                {
                    // Removal happens after the loop, so the foreach is never changed while it is
                    // enumerating.
                    commandList.Remove(foundDeviceCommand);
                }
            }
        }

        /// <summary>
        /// With four faults already stored, the oldest is dropped first; for example, a fifth fault
        /// pushes out the first. faultAdded stays true until something else clears it.
        /// </summary>
        internal void AddCommandFault(int faultType, bool isCommon)
        {
            if(commandFaultItems.Count == 4)
                commandFaultItems.RemoveAt(0);

            commandFaultItems.Add(new DeviceFaultViewItem(faultType, this));
            faultAdded = true;
        }

        /// <summary>
        /// Removes only the first fault of this type. SendCommand calls it before each send, so a
        /// resend hides the earlier failure.
        /// </summary>
        internal void RemoveCommandFault(int faultType)
        {
            // Remove the fault from this device if it exists
            for(int i = 0; i < commandFaultItems.Count; i++)
            {
                if(commandFaultItems[i].commandFault == faultType)
                {
                    commandFaultItems.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// On each call, and only for local devices, every pending command's timer is advanced. At
        /// timeoutTime the timer resets and the command is either retried or, after three retries,
        /// faulted and removed.
        /// </summary>
        internal void HandleCommands()
        {
            // Should only be checking this if we are talking directly to the device!
            if(deviceInputSource.isLocal)
            {
                lock(commandLock)
                {
                    int count = commandList.Count;
                    if(count > 0)
                    {
                        List<DeviceCommand> commandsToRemove = new List<DeviceCommand>();

                        for(int i = 0; i < count; i++)
                        {
                            DeviceCommand command = commandList.ElementAt(i);
                            
                            // For example, a fresh command with retries 0 and timeoutTime 5 is
                            // retried at ticks 5, 10 and 15 and faulted at tick 20, giving four
                            // sends in all.
                            command.timer++;

                            if(command.timer >= command.timeoutTime)
							{
								command.timer = 0;

								// See if we should retry
								if(command.retries < 3)
								{
									// Exceptions from a retry are swallowed, so one failed resend
									// does not stop the other commands. That attempt still counts,
									// since retries is incremented before sending.
									try
									{
										// Retry the command
										HandleCommandRetry(command);
									}
									catch
									{
                                        
									}
								}
								else
								{
									// The fault callback runs while commandLock is held, so
									// overrides must not wait on another thread that needs this
									// lock.
									UpdateCommandReceivedStatusOnFault(command.commandType, command.isCommon, command.isRemote);
									commandsToRemove.Add(command);
								}
							}
                        }

                        // Removal is deferred to a second pass so the index loop over the original
                        // count stays valid.
                        if(commandsToRemove.Count > 0)
                        {
                            foreach(DeviceCommand command in commandsToRemove)
                            {
                                commandList.Remove(command);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both status callbacks do nothing by default; derived classes can override them to update
        /// their flags.
        /// </summary>
        internal virtual void UpdateCommandReceivedStatus(int statusToBeUpdated, bool statusChoice, bool isCommon)
        {
            // Do not do anything here since this will be overridden accordingly depending on WVSM/HMAPS
            return;
        }

        internal virtual void UpdateCommandReceivedStatusOnFault(int faultType, bool isCommon, bool isRemote)
        {
            // Do not do anything here since this will be overridden accordingly depending on WVSM/HMAPS
            return;
        }

        /// <summary>
        /// Counts the retry and then resends the stored frame.
        /// </summary>
        internal virtual void HandleCommandRetry(DeviceCommand commandToRetry)
        {
            commandToRetry.retries++;

            // May override below in device type method
            switch(deviceType)
            {
                // For these two type codes, the frame is rebuilt with a fresh time and nonce and
                // stored back, so later retries also start from the updated frame.
                case DEVICE_TYPE_ACCS:
                case DEVICE_TYPE_WVSM2:
                    commandToRetry.commandData = UpdateCommandTimeValue(commandToRetry.commandData);
                    break;
            }

            DeviceIO.SendDataToDevice(this, commandToRetry.commandData, commandToRetry.commandType);
        }

        /// <summary>
        /// Sets the "received" flag of a common command to the given value; a successful Wi-Fi
        /// reply also clears wifiCommandType.
        /// </summary>
        internal void ClearCommonCommand(int statusToBeUpdated, bool statusChoice)
        {
            switch(statusToBeUpdated)
            {
                case DeviceCommand.COMMAND_BANDWIDTH:
                    this.bandwidthReceived = statusChoice;
                    break;
                case DeviceCommand.COMMAND_FIND:
                    this.findReceived = statusChoice;
                    break;
                case DeviceCommand.COMMAND_KEYS:
                    this.keysReceived = statusChoice;
                    break;
                case DeviceCommand.COMMAND_FRIENDLY_ID:
                    this.friendlyIdReceived = statusChoice;
                    break;
                case DeviceCommand.COMMAND_TIME:
                    this.timeReceived = statusChoice;
                    break;
                case DeviceCommand.COMMAND_WIFI_PROFILE:
                    this.wifiProfileReceived = statusChoice;
                    if (statusChoice == true)
                    {
                        this.wifiCommandType = 0;
                    }
                    break;
                case DeviceCommand.COMMAND_VERSION:
                    this.versionReceived = statusChoice;
                    break;
            }
        }

        /// <summary>
        /// Marks the failed command as no longer pending and raises an error alert named after the
        /// device type and friendly id. Types not listed keep the generic text.
        /// </summary>
        internal void ClearCommonCommandWithFault(int faultType)
        {
            string deviceName = GetDeviceName() + friendlyIdString;
            string description = "Failed sending command";
            string status = friendlyIdString + " Command Failed";

            switch(faultType)
            {
                case DeviceCommand.COMMAND_BANDWIDTH:
                    description = "Failed sending Bandwidth command";
                    status = friendlyIdString + "Bandwidth Failed";
                    bandwidthReceived = true;
                    break;
                case DeviceCommand.COMMAND_FIND:
                    description = "Failed sending Find command";
                    status = friendlyIdString + "Find Failed";
                    findReceived = true;
                    break;
                case DeviceCommand.COMMAND_KEYS:
                    description = "Failed sending set Keys command";
                    status = friendlyIdString + "Keys Failed";
                    keysReceived = true;
                    // A keys status of 2 records the failure for whatever reads keysStatus.
                    keysStatus = 2;
                    break;
                case DeviceCommand.COMMAND_FRIENDLY_ID:
                    description = "Failed sending Change Device ID command";
                    status = friendlyIdString + "Change Device ID Failed";
                    friendlyIdReceived = true;
                    break;
                case DeviceCommand.COMMAND_TIME:
                    description = "Failed sending Set Date and Time command";
                    status = friendlyIdString + "Set Date Time Failed";
                    timeReceived = true;
                    break;
                case DeviceCommand.COMMAND_WIFI_PROFILE:
                    // The alert text depends on whether a read or a write was in progress; a
                    // wifiCommandType of 0 keeps the generic text.
                    if (wifiCommandType == COMMAND_WIFI_READ)
                    {
                        description = "Failed sending get Wi-Fi Profile command";
                        status = friendlyIdString + "get Wi-Fi Profile Failed";

                    }
                    else if (wifiCommandType == COMMAND_WIFI_WRITE)
                    {
                        description = "Failed sending set Wi-Fi Profile command";
                        status = friendlyIdString + "set Wi-Fi Profile Failed";
                    }
                    wifiProfileReceived = true;
                    wifiProfileStatus = 2;
                    wifiCommandType = 0;
                    break;
                case DeviceCommand.COMMAND_VERSION:
                    versionReceived = true;
                    // Version failures only clear the pending flag, with no alert.
                    return;	// Return here since unable to get version is silent.
            }

            // Add to the fault list.
            AlertManager.INSTANCE.AddAlert(deviceName, description, status, AlertManager.ERROR);
        }
        /// <summary>
        /// Rebuilds a stored command frame with a current header time (local time plus timeOffset)
        /// and a new nonce, keeping the other header fields and the body. On any exception, an
        /// unchanged copy of the original bytes comes back.
        /// </summary>
        private byte[] UpdateCommandTimeValue(byte[] commandData)
        {
            byte[] sendBuffer = new byte[commandData.Length];
            Array.Copy(commandData, 0, sendBuffer, 0, sendBuffer.Length);

            try
            {
                // First reframe the message since we need to recalc the crc, etc.
                Frame frame = Frame.FromByteArray(commandData);
                // The same wrapper is used to unwrap the old content and wrap the new one, so both
                // sides must match what SendCommand used.
                IWrapper wrapper = this.GetOutboundWrapper();
                byte[] unwrappedData = wrapper.Unwrap(frame.Content);

                // Now reconstruct the command buffer to update the new time value.
                DeviceMessage deviceMessage = DeviceMessage.FromByteArray(unwrappedData, 0);
                Header header = deviceMessage.Header;

                int scriptTime = Helper.GetUnixTime();
                // For example, a local time of 990 with an offset of 10 stamps 1000.
                int implantTime = scriptTime + timeOffset;

                Header newHeader = new Header
                {
                    Common = header.Common,
                    Type = header.Type,
                    Resource = header.Resource,
                    RunId = header.RunId,
                    Status = header.Status,
                    Time = implantTime,
                    Nonce = Helper.GetNonce()
                };

                // Re-serializing with the new header is what brings the rebuilt frame's checks up
                // to date.
                unwrappedData = new DeviceMessage(newHeader, deviceMessage.Body).ToByteArray();

                Frame newFrame = new FrameBuilder(unwrappedData, wrapper)
                    .WithDeviceTypeValue((int)this.protoDeviceType)
                    .WithFrameDirection(FrameDirection.ToDevice)
                    .WithPinEnabled(FramePinStatus.Disabled)
                    .WithHardwareId(this.hardwareId)
                    .Build();

                sendBuffer = newFrame.ToByteArray();
            }
            catch { }

            return sendBuffer;
        }

        /// <summary>
        /// Overridden in each device so we can build a mock message if necessary for sending a command response
        /// se we can send the remote upload response for the command response (e.g. Setting HR alarms)
        /// 
        /// No other operations besides Reads should call this
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        internal virtual IMessage CreateMockMessageForRemoteResponse(int commandType)
        {
            // Default has no response body; ClearCommand still builds and uploads the response
            // header around whatever this returns.
            return null;
        }

        /// <summary>
        /// Every command built in this class is wrapped and unwrapped with this.
        /// </summary>
        public IWrapper GetOutboundWrapper()
        {
            return new EmptyWrapper();
        }

        #region Start WVSM, HMAPS, WiCap, and ACCS commands.
        /// <summary>
        /// Standard Availability Checks
        /// </summary>
        internal bool CheckStandardAvailabilityChecks()
        {
            // True only for a local, responsive device that is not trimmed.
            return (deviceInputSource.isLocal && !timedOut && !isTrimmed);
        }

        /// <summary>
		/// Send bandwidth control message
		/// </summary>
        internal void CreateAndSendBandwidthCommand(int choice)
        {
            // Choice 0–4 selects Stop, Low, Medium, High or Auto; any other value returns without
            // sending or changing any flag.
            try
            {
                BandwidthLevel bandwidthLevel;

                // Bandwidth control
                switch (choice)
                {
                    case 0:
                        bandwidthLevel = BandwidthLevel.BandwidthStop;
                        break;
                    case 1:
                        bandwidthLevel = BandwidthLevel.BandwidthLow;
                        break;
                    case 2:
                        bandwidthLevel = BandwidthLevel.BandwidthMedium;
                        break;
                    case 3:
                        bandwidthLevel = BandwidthLevel.BandwidthHigh;
                        break;
                    case 4:
                        bandwidthLevel = BandwidthLevel.BandwidthAuto;
                        break;
                    default:
                        return;
                }


                Bandwidth bandwidth = new Bandwidth { Level = bandwidthLevel };
                int scriptTime = Helper.GetUnixTime();
                // Header time is local time shifted into the device's clock by timeOffset.
                int implantTime = scriptTime + timeOffset;
                Header header = Helper.CreateCommandHeader(true, true, DeviceCommand.COMMAND_BANDWIDTH, this.runIdString, implantTime);

                byte[] commandBuffer = new DeviceMessage(header, bandwidth).ToByteArray();

                SendCommand(commandBuffer, DeviceCommand.COMMAND_BANDWIDTH, true, GetOutboundWrapper());

                // The flag is cleared even when SendCommand returns false; only an exception takes
                // the fault path.
                this.bandwidthReceived = false;
            }
            catch
            {
                // Fault callbacks receive isCommon false here, while the Wi-Fi senders pass true.
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_BANDWIDTH, false, false);
            }
        }

        /// <summary>
        /// Asks the device to start its find state, following the same send and pending-flag steps
        /// as the bandwidth command.
        /// </summary>
        internal void CreateAndSendFindCommand()
        {
            try
            {
                Find find = new Find { State = FindState.FindStart };
                int scriptTime = Helper.GetUnixTime();
                int implantTime = scriptTime + timeOffset;
                Header header = Helper.CreateCommandHeader(true, true, DeviceCommand.COMMAND_FIND, this.runIdString, implantTime);


                byte[] commandBuffer = new DeviceMessage(header, find).ToByteArray();

                SendCommand(commandBuffer, DeviceCommand.COMMAND_FIND, true, GetOutboundWrapper());

                this.findReceived = false;
            }
            catch
            {
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_FIND, false, false);
            }
        }

        /// <summary>
        /// Sends the new friendly id; friendlyIdString is not changed here, even when the reply
        /// arrives.
        /// </summary>
        internal void CreateAndSendSetFriendlyIdCommand(String friendlyIdIn)
        {
            try
            {
                FriendlyId id = new FriendlyId { Id = friendlyIdIn };
                int scriptTime = Helper.GetUnixTime();
                int implantTime = scriptTime + timeOffset;
                Header header = Helper.CreateCommandHeader(true, true, DeviceCommand.COMMAND_FRIENDLY_ID, this.runIdString, implantTime);

                byte[] commandBuffer = new DeviceMessage(header, id).ToByteArray();

                SendCommand(commandBuffer, DeviceCommand.COMMAND_FRIENDLY_ID, true, GetOutboundWrapper());

                this.friendlyIdReceived = false;
            }
            catch
            {
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_FRIENDLY_ID, false, false);
            }
        }

        /// <summary>
        /// Sends a set-time request.
        /// </summary>
        internal void CreateAndSendSetDateTimeCommand()
        {
            try
            {

                int scriptTime = Helper.GetUnixTime();

                // The body carries plain local time, while the header carries local time plus
                // timeOffset.
                Time time = new Time { Time_ = scriptTime };
                int implantTime = scriptTime + timeOffset;
                Header header = Helper.CreateCommandHeader(true, true, DeviceCommand.COMMAND_TIME, this.runIdString, implantTime);

                byte[] commandBuffer = new DeviceMessage(header, time).ToByteArray();

                SendCommand(commandBuffer, DeviceCommand.COMMAND_TIME, true, GetOutboundWrapper());

                this.timeReceived = false;
            }
            catch
            {
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_TIME, false, false);
            }
        }

        /// <summary>
        /// Requests the device's stored Wi-Fi profile; the reply is saved by
        /// ProcessWifiProfileResponse.
        /// </summary>
        internal void CreateAndSendReadWifiProfileCommand()
        {
            // Only input type 4 supports this. Other types fault at once, with wifiCommandType set
            // first so the alert reads as a "get" failure.
            if (deviceInputSource.inputType != 4)
            {
                // Wi-Fi profile commands are not supported on this input type.
                this.wifiCommandType = Device.COMMAND_WIFI_READ;
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_WIFI_PROFILE, true, false);
                return;
            }

            try
            {
                WifiProfile wifiProfile = new WifiProfile();
                int scriptTime = Helper.GetUnixTime();
                int implantTime = scriptTime + timeOffset;
                // The second header flag is false here and in the version request, and true in the
                // write commands.
                Header header = Helper.CreateCommandHeader(true, false, DeviceCommand.COMMAND_WIFI_PROFILE, this.runIdString, implantTime);

                byte[] commandBuffer = new DeviceMessage(header, wifiProfile).ToByteArray();

                SendCommand(commandBuffer, DeviceCommand.COMMAND_WIFI_PROFILE, true, GetOutboundWrapper());

                this.wifiProfileReceived = false;

                this.wifiProfileStatus = 0;
                this.wifiCommandType = Device.COMMAND_WIFI_READ;
            }
            catch
            {
                this.wifiProfileStatus = 0;
                this.wifiCommandType = Device.COMMAND_WIFI_READ;
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_WIFI_PROFILE, true, false);
            }
        }

        /// <summary>
        /// Sends the caller's profile; a reply clears it through ProcessWifiProfileResponse, which
        /// stores nothing for write responses.
        /// </summary>
        internal void CreateAndSendWriteWifiProfileCommand(WifiProfile wifiProfileIn)
        {
            // Same input type 4 check as the read, with write as the failure type.
            if (deviceInputSource.inputType != 4)
            {
                // Wi-Fi profile commands are not supported on this input type.
                this.wifiCommandType = Device.COMMAND_WIFI_WRITE;
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_WIFI_PROFILE, true, false);
                return;
            }

            try
            {
                int scriptTime = Helper.GetUnixTime();
                int implantTime = scriptTime + timeOffset;
                Header header = Helper.CreateCommandHeader(true, true, DeviceCommand.COMMAND_WIFI_PROFILE, this.runIdString, implantTime);

                byte[] commandBuffer = new DeviceMessage(header, wifiProfileIn).ToByteArray();
                

                SendCommand(commandBuffer, DeviceCommand.COMMAND_WIFI_PROFILE, true, GetOutboundWrapper());


                this.wifiProfileReceived = false;

                this.wifiProfileStatus = 0;
                this.wifiCommandType = Device.COMMAND_WIFI_WRITE;
            }
            catch
            {
                this.wifiProfileStatus = 0;
                this.wifiCommandType = Device.COMMAND_WIFI_WRITE;
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_WIFI_PROFILE, true, false);
            }
        }

        /// <summary>
        /// Sends the wifiProfileList field, which must be assigned before the call.
        /// </summary>
        internal void CreateAndSendWriteWifiProfileListCommand()
        {
            if (deviceInputSource.inputType != 4)
            {
                // Wi-Fi profile commands are not supported on this input type.
                this.wifiCommandType = Device.COMMAND_WIFI_WRITE;
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_WIFI_PROFILE, true, false);
                return;
            }

            try
            {
                int scriptTime = Helper.GetUnixTime();
                int implantTime = scriptTime + timeOffset;
                Header header = Helper.CreateCommandHeader(true, true, DeviceCommand.COMMAND_WIFI_PROFILE, this.runIdString, implantTime);

                // A null wifiProfileList makes this line throw, which sends control to the fault
                // path below.
                byte[] commandBuffer = new DeviceMessage(header, wifiProfileList).ToByteArray();


                SendCommand(commandBuffer, DeviceCommand.COMMAND_WIFI_PROFILE, true, GetOutboundWrapper());


                this.wifiProfileReceived = false;

                this.wifiProfileStatus = 0;
                this.wifiCommandType = Device.COMMAND_WIFI_WRITE;
            }
            catch
            {
                this.wifiProfileStatus = 0;
                this.wifiCommandType = Device.COMMAND_WIFI_WRITE;
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_WIFI_PROFILE, true, false);
            }
        }

        /// <summary>
        /// Requests version information; the reply fills versionNumbers.
        /// </summary>
        internal void CreateAndSendVersionCommand()
        {
            try
            {
                VersionInfo versionInfo = new VersionInfo();
                int scriptTime = Helper.GetUnixTime();
                int implantTime = scriptTime + timeOffset;
                Header header = Helper.CreateCommandHeader(true, false, DeviceCommand.COMMAND_VERSION, this.runIdString,implantTime);

                byte[] commandBuffer = new DeviceMessage(header, versionInfo).ToByteArray();

                SendCommand(commandBuffer, DeviceCommand.COMMAND_VERSION, true, GetOutboundWrapper());

                this.versionReceived = false;
            }
            catch
            {
                UpdateCommandReceivedStatusOnFault(DeviceCommand.COMMAND_VERSION, false, false);
            }

            // Counted after the try, so both sent and failed attempts add to versionAttempts.
            this.versionAttempts++;
        }

        /// <summary>
        /// Default no-ops for device-specific commands; derived classes can supply them.
        /// </summary>
        internal virtual void CreateAndSendReadTcccInformationCommand() 
        { 
        }
        internal virtual void CreateAndSendWriteTcccInformationCommand()
        {
        }

        internal virtual void CreateAndSendSnapshotsCommand()
        {
        }

        internal virtual void CreateAndSendErrorLogCommand()
        {

        }

        internal virtual void CreateAndSendBpCommand()
        {
        }

        #endregion End WVSM, HMAPS, WiCap, and ACCS commands.

        #region Start TCPClient commands.

        /// <summary>
        /// Static: sends a Pin read request to an input source without any Device object and
        /// without tracking it in a command list. Any build or send failure returns silently.
        /// </summary>
        internal static void CreateAndSendPinCommand(DeviceInputSource deviceInputSource)
        {
            Pin pin = new Pin();
            byte[] buffer = null;
            try
            {
                // The nonce comes from eight random IV bytes and the time is 0, so no device time
                // offset is needed.
                Header header = new Header
                {
                    Common = true,
                    Type = Header.Types.Type.ReadRequest,
                    Resource = 9,
                    Nonce = BitConverter.ToUInt64(Encryption.GenerateIV(8), 0),
                    Time = 0
                };
                // Unlike SendCommand, the frame below is assembled by hand with a Crc32 wrapper
                // and a FrameHeaderBuilder.
                buffer = new DeviceMessage(header, pin).ToByteArray();
            }
            catch { return; }

            byte[] finalBuffer;
            try
            {
                Crc32Wrapper wrapper = new Crc32Wrapper();
                byte[] wrappedBuffer = wrapper.Wrap(buffer);

                // Every hardware id field is set to uint.MaxValue, along with the generic device
                // type.
                HardwareId id = new HardwareId(uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue);

                FrameHeader frameHeader = new FrameHeaderBuilder()
                    .WithContentLength(wrappedBuffer.Length)
                    .WithWrapperTypeValue((int)wrapper.WrapperType)
                    .WithDeviceTypeValue((int)DeviceType.Generic)
                    .WithHardwareId(id)
                    .WithFrameDirection(FrameDirection.ToDevice)
                    .Build();

                Frame frame = new Frame(frameHeader, wrappedBuffer);
                finalBuffer = frame.ToByteArray();
            }
            catch (WrapperException)
            {
                return;
            }

            try
            {
                // Only a send that does not throw reaches the line that marks devices as syncable.
                DeviceIO.SendDataToDevice(deviceInputSource, finalBuffer);
            }
            catch
            {
                return;
            }

            //capable of syncing
            DevicePinContainer.INSTANCE.syncableDevices = true;
            // Nothing in this method clears syncableDevices; it is only ever set true here.
            return;
        }
        #endregion End TCPClient commands.

        #region Start CommandResponse processing
		/// <summary>
		/// Accepts a bandwidth reply. timeStamp is refreshed first, so any reply counts as activity
		/// even if it fails to parse. The pending command clears only on status 1 when the returned
		/// level equals the one in the stored command.
		/// </summary>
		internal void ProcessBandwidthResponse(DeviceMessage message, IWrapper wrapper)
		{
            // A parse failure or a missing command leaves the command pending, so HandleCommands
            // keeps retrying it.
            this.timeStamp = DateTime.Now;

			Bandwidth bandwidthResponse;
			try
			{
				bandwidthResponse = Bandwidth.Parser.ParseFrom(message.Body);
			}
			catch
			{
				return;
			}

            if (bandwidthResponse == null)
            {
                return;
            }

            DeviceCommand command = GetMatchingCommand(DeviceCommand.COMMAND_BANDWIDTH);
            if (command == null)
            {
                return;
            }

            // The original level is recovered by unframing the stored command bytes with the same
            // wrapper type used to send them.
            DeviceMessage commandResponse = GetDeviceMessageFromCommandBuffer(command.commandData, wrapper);
            if (commandResponse == null)
            {
                return;
            }

            Bandwidth originalCommand;
            try
            {
                originalCommand = Bandwidth.Parser.ParseFrom(commandResponse.Body);
            }
            catch
            {
                return;
            }
            if (originalCommand == null)
            {
                return;
            }

            //If this is a good response, and the response matches the command
            if (message.Header.Status == 1 && bandwidthResponse.Level == originalCommand.Level)
            {
                // A reply with a different level leaves the command pending for a retry.
                ClearCommand(DeviceCommand.COMMAND_BANDWIDTH);
            }
		}

		/// <summary>
		/// Any status-1 find reply clears the command; the body is parsed only to check that it is
		/// valid.
		/// </summary>
		internal void ProcessFindResponse(DeviceMessage message)
		{
            this.timeStamp = DateTime.Now;
            Find findResponse;
			try
			{
				findResponse = Find.Parser.ParseFrom(message.Body);
			}
			catch
			{
				return;
			}

			if (findResponse == null)
			{
                return;
			}
            
            // Non-1 statuses are ignored, and the command times out through HandleCommands.
            if(message.Header.Status == 1)
            {
                ClearCommand(DeviceCommand.COMMAND_FIND);
            }
		}

        /// <summary>
        /// Reads one frame from the start of the reader's buffer and keeps only the bytes after it.
        /// For example, with 120 bytes buffered and an 80-byte first frame, the remaining 40 bytes
        /// become the new buffer.
        /// </summary>
        internal static Frame ProcessFramedSerialData(FrameReader reader)
        {
            Frame frame = null;

            try
            {
                // Parsing always starts at position 0, so the buffer must begin at a frame
                // boundary.
                reader.BaseStream.Position = 0;
                frame = reader.ReadFrame();

                if (frame != null)
                {
                    // Bytes past the end of the parsed frame are copied out before the stream is
                    // cleared.
                    byte[] restOfMessage = reader.BaseStream.ToArray().Skip((int)reader.BaseStream.Position).ToArray();
                    // After the rewrite, the position sits at the end of the leftover bytes, ready
                    // for new data to be appended.
                    reader.BaseStream.SetLength(0);
                    reader.BaseStream.Write(restOfMessage, 0, restOfMessage.Length);
                }
            }
            catch
            {
            }

            return frame;
        }

        /// <summary>
        /// A valid status-1 reply clears the pending friendly id command.
        /// </summary>
        internal void ProcessFriendlyIdResponse(DeviceMessage message)
        {
            this.timeStamp = DateTime.Now;
            FriendlyId friendlyIdResponse;
            
            try
			{
				friendlyIdResponse = FriendlyId.Parser.ParseFrom(message.Body);
			}
			catch
			{
				return;
			}

			if (friendlyIdResponse == null)
			{
                return;
			}
            
            // The device's friendly id fields are not updated from the reply here.
            if(message.Header.Status == 1)
            {
                ClearCommand(DeviceCommand.COMMAND_FRIENDLY_ID);
            }
        }

        /// <summary>
        /// A valid status-1 reply clears the pending time command; timeOffset is not recalculated
        /// from it.
        /// </summary>
        internal void ProcessSetDateTimeResponseFrame(DeviceMessage message)
        {
            this.timeStamp = DateTime.Now;
            Time timeResponse;
            
            try
			{
				timeResponse = Time.Parser.ParseFrom(message.Body);
			}
			catch
			{
				return;
			}

			if (timeResponse == null)
			{
                return;
			}

            // Non-1 statuses leave timeReceived false until the command faults.
            if(message.Header.Status == 1)
            {
                ClearCommand(DeviceCommand.COMMAND_TIME);
            }
        }

        /// <summary>
        /// Handles replies to both Wi-Fi reads and writes.
        /// </summary>
        internal void ProcessWifiProfileResponse(DeviceMessage message)
        {
            this.timeStamp = DateTime.Now;
            WifiProfile wifiProfileResponse;

            try
			{
				wifiProfileResponse = WifiProfile.Parser.ParseFrom(message.Body);
			}
			catch
			{
				return;
			}

			if (wifiProfileResponse == null)
			{
                return;
			}

            if (message.Header.Status == 1)
            {
                // Only a read response replaces the stored profile; a write response just
                // confirms.
                if (message.Header.Type == Header.Types.Type.ReadResponse)
                {
                    this.wifiProfile = wifiProfileResponse;
                }
                // Status 1 marks success for whatever polls wifiProfileStatus.
                this.wifiProfileStatus = 1;
                ClearCommand(DeviceCommand.COMMAND_WIFI_PROFILE);
            }
        }

        /// <summary>
        /// On status 1, clears the pending command and copies the five version parts in order.
        /// </summary>
        internal void ProcessVersionResponse(DeviceMessage message)
        {
            this.timeStamp = DateTime.Now;
            VersionInfo versionResponse;
            
            try
			{
				versionResponse = VersionInfo.Parser.ParseFrom(message.Body);
			}
			catch
			{
				return;
			}

			if (versionResponse == null)
			{
                return;
			}

            if(message.Header.Status == 1)
            {
                ClearCommand(DeviceCommand.COMMAND_VERSION);
                // Clearing happens first, so success callbacks run before versionNumbers holds the
                // new parts.
                this.versionNumbers[0] = versionResponse.VersionMajor;
                this.versionNumbers[1] = versionResponse.VersionMinor;
                this.versionNumbers[2] = versionResponse.VersionBuild;
                this.versionNumbers[3] = versionResponse.VersionTesting;
                this.versionNumbers[4] = versionResponse.Configuration;
            }
        }

		/// <summary>
		/// Does nothing on a closed port.
		/// </summary>
		internal static void SendSerialData(SerialPort serialPort, byte[] sendBuffer)
		{
			// Check to see if serial port is open
			if (!serialPort.IsOpen)
				return;

			// Write errors are swallowed, so the caller never learns whether the bytes went out.
			try
			{
				serialPort.Write(sendBuffer, 0, sendBuffer.Length);
			}
			catch
			{

			}
		}

        /// <summary>
        /// Returns the first pending command of the given type, or null.
        /// </summary>
        internal DeviceCommand GetMatchingCommand(int commandByteToMatch)
        {
            DeviceCommand foundDeviceCommand = null;

            lock (commandLock)
            {
                for (int i = 0; i < commandList.Count; i++)
                {
                    DeviceCommand deviceCommand = commandList[i];
                    if (deviceCommand.commandType == commandByteToMatch)
                    {
                        foundDeviceCommand = deviceCommand;

                        break;
                    }
                }
            }

            // The lock is released on return, so the list may change afterwards; the returned
            // object itself stays usable.
            return foundDeviceCommand;
        }

        /// <summary>
        /// Unframes, unwraps and parses a stored command buffer; any stage that throws returns
        /// null.
        /// </summary>
        internal DeviceMessage GetDeviceMessageFromCommandBuffer(byte[] hmapsCommandBuffer, IWrapper wrapper)
        {
            Frame frame;
            try
            {
                frame = Frame.FromByteArray(hmapsCommandBuffer);
            }
            catch
            {
                return null;
            }

            byte[] data;
            try
            {
                // The wrapper must match the one used to build the buffer, or Unwrap fails and
                // null is returned.
                data = wrapper.Unwrap(frame.Content);
            }
            catch
            {
                return null;
            }

            try
            {
                return DeviceMessage.FromByteArray(data, 0);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a snapshot list request naming this instance and every snapshot's dsn and type,
        /// then queues it for file upload.
        /// </summary>
        internal void AddSnapshotToUploadQueue()
        {
            SnapshotsListRequest snapshotList = new SnapshotsListRequest
            {
                Uiid = System.Text.Encoding.UTF8.GetString(this.uniqueInstanceId)
            };
            
            // snapshotList must be non-null; an empty list still queues a request with no items.
            foreach (DeviceSnapshotItem item in this.snapshotList)
            {
                snapshotList.Snapshots.Add(new SnapshotItem { Dsn = item.dsn, Type = item.type });
            }

            // The header uses plain local time without timeOffset, since it goes to the server
            // rather than the device.
            Header header = Helper.CreateCommandHeader(true, AppRole.Client, 15, this.runIdString, Helper.GetUnixTime());
            this.additionalFileMessages.Enqueue(new DeviceMessage(header, snapshotList));
            // Setting this status after the enqueue lets the connection find the message when it
            // acts on the status.
            this.tcpClientConnection.additionalFileUploadStatus = TCPClientConnection.S_ADDITIONAL_FILE_UPLOAD_STATUS_SEND_DATA;
        }
        #endregion End CommandResponse processing
    }
}
