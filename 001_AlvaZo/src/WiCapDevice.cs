using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using PrideTia.Framing;

namespace AlvaZo
{
    class WiCapDevice : Device
    {
        internal const byte LIVE_DATA = 1;
        internal const byte FIND_WICAP = 2;
        internal const byte GET_SNAPSHOT_DATA = 3;
        internal const byte GET_CONTINUE_DATA = 4;
        internal const byte GET_PATIENT_INFO = 5;
        internal const byte DELETE_PATIENT_FILES = 6;
        internal const byte WICAP_DISCOVERY = 7;
        internal const byte KEEP_ALIVE = 8;
        internal const byte QUICK_TREND = 9;
        internal const byte GET_SNAPSHOT_DATA_FROM_FILE = 10;
        internal const byte GET_CONTINUE_DATA_FROM_FILE = 11;
        internal const byte FORCE_TOUCH_SCREEN_CALIBRATION = 12;
        internal const byte RESET_ADMIN_PASSWORD = 13;
        internal const byte GENERATE_TEST_CASE = 200;

        internal const int CO2_CIRCLE_BUFFER_SIZE = 1000;
        internal const int CO2_DRAW_BUFFER_SIZE = 500;
        internal const int POINTS_PER_SECOND_CO2 = 100;
        internal const int PLETH_CIRCLE_BUFFER_SIZE = 750;
        internal const int PLETH_DRAW_BUFFER_SIZE = 375;
        internal const int POINTS_PER_SECOND_PLETH = 75;

        internal const byte NUM_SNAPSHOTS = 10;
        internal const byte SNAPSHOT_NOTE_SIZE = 30;

        internal const byte CONTINUE_ARRAY_SIZE = 64;

        internal const byte SENSOR_DISCONNECTED = 0x40;
        internal const byte ARTIFACT = 0x20;
        internal const byte OUT_OF_TRACK = 0x10;
        internal const byte SENSOR_ALARM = 0x08;
        internal const byte YELLOW_PERFUSION = 0x06;
        internal const byte RED_PERFUSION = 0x04;
        internal const byte GREEN_PERFUSION = 0x02;

        internal const byte PACKET_VERSION_1 = 0x00;
        internal const byte PACKET_VERSION_2 = 0xAA;

        internal const byte SPO2_TREND = 0x00;
        internal const byte PR_TREND = 0x01;
        internal const byte ETCO2_TREND = 0x02;
        internal const byte RESP_TREND = 0x03;

        internal byte timer = 0;
        internal byte serialKeepAliveTimer = 0;
        
        internal byte globalCo2LowRed;
        internal byte globalCo2LowYellow;
        internal byte globalCo2HighYellow;
        internal byte globalCo2HighRed;
        internal byte globalNoBreathDetectTime;
        
        internal byte globalRrLowRed;
        internal byte globalRrLowYellow;
        internal byte globalRrHighYellow;
        internal byte globalRrHighRed;

        internal byte globalSpo2LowRed;
        internal byte globalSpo2LowYellow;
        internal byte globalSpo2HighYellow;
        internal byte globalSpo2HighRed;

        internal byte globalPrLowRed;
        internal byte globalPrLowYellow;
        internal byte globalPrHighYellow;
        internal byte globalPrHighRed;

        internal byte globalFico2HighYellow;
        internal byte globalFico2HighRed;

        internal byte spo2 = 0xFF;
        internal byte pulseRate = 0xFF;
        internal byte xpodStatus = 0;
        internal byte xpodDataValid = 0;
        internal byte etco2 = 0xFF;
        internal byte fico2 = 0xFF;
        internal byte respiration = 0xFF;
        internal byte co2Status = 0;
        internal byte tcpHold;

        internal byte snapshotCount = 0;
        internal byte oldSnapshotCount = 0;

        internal byte continueCount = 0;
        internal byte oldContinueCount = 0;

        internal byte xpodWarning = 0;
        internal byte co2Warning = 0;

        internal uint receivedbaro = 0;
        internal uint battery = 0;

        internal float[] plethCircleBuffer;
        internal float[] plethDrawBuffer;
        internal float[] co2CircleBuffer;
        internal float[] co2DrawBuffer;
        internal int plethW;
        internal int plethR;
        internal int co2W;
        internal int co2R;
        internal int co2WaveScale;
        internal float plethCurrentX;
        internal float plethCurrentY;
        internal float plethLastX;
        internal float plethLastY;
        internal float co2CurrentX;
        internal float co2CurrentY;
        internal float co2LastX;
        internal float co2LastY;
        internal uint[] snapshotData;
        internal byte[,] snapshotNotes;
        internal uint[] continueData;
        internal List<DeviceSnapshotItem> continueList;

        private List<AdditionalFileUpload> additionalFileUploadList;
        private Object additionalFileUploadListLock;

        internal byte[] uniqueFileGuid;

        internal bool getSnapshotDataReceived = true;
        internal bool getContinueDataReceived = true;
        internal bool getPatientInfoReceived = true;
        internal bool deletePatientFilesReceived = true;
        internal bool forceTouchScreenCalibrateReceived = true;
        internal bool resetPasswordsReceived = true;
        internal bool getSnapshotDataFromFileReceived = true;
        internal bool getContinueDataFromFileReceived = true;
        internal bool showCalibrateAlert = false;
        internal bool showPasswordsAlert = false;

        internal TrendData spo2Trends;
        internal TrendData prTrends;
        internal TrendData etco2Trends;
        internal TrendData respTrends;

        internal List<WiCapHistoricalDataPoint> historicalPoints;

        internal WiCapDevice(byte[] uniquePatientIdIn, byte[] deviceIdIn, byte[] uniqueDeviceIdIn, byte[] uniqueFileGuidIn, uint tempDsn, DeviceInputSource deviceInputSourceIn)
        {
            deviceInputSource = deviceInputSourceIn;

            // Set device type
            deviceType = 1;

            // Initialize packet object arrays
            friendlyId = new byte[2];
            runId = new byte[8];
            hardwareIdBytes = new byte[16];
            uniqueInstanceId = new byte[30];

            uniqueFileGuid = new byte[4];
            snapshotData = new uint[NUM_SNAPSHOTS];
            snapshotNotes = new byte[NUM_SNAPSHOTS, SNAPSHOT_NOTE_SIZE];
            continueData = new uint[CONTINUE_ARRAY_SIZE];

            // Initialize wicap waveform arrays
            plethCircleBuffer = new float[PLETH_CIRCLE_BUFFER_SIZE];
            plethDrawBuffer = new float[PLETH_DRAW_BUFFER_SIZE];
            plethW = 0;
            plethR = 0;
            plethCurrentX = 0.0f;
            plethCurrentY = 0.0f;
            plethLastX = 0.0f;
            plethLastY = 0.0f;

            co2CircleBuffer = new float[CO2_CIRCLE_BUFFER_SIZE];
            co2DrawBuffer = new float[CO2_DRAW_BUFFER_SIZE];
            co2W = 0;
            co2R = 0;
            co2CurrentX = 0.0f;
            co2CurrentY = 0.0f;
            co2LastX = 0.0f;
            co2LastY = 0.0f;
            co2WaveScale = 50;

            // The lock object used to sync access to the additional files list object
            additionalFileUploadListLock = new object();

            // Initialize the object arrays
            commandList = new List<DeviceCommand>();
            additionalFileUploadList = new List<AdditionalFileUpload>();

            // Extract the unique patient ID
            Array.Copy(uniquePatientIdIn, runId, 8);

            // Extract device ID
            Array.Copy(deviceIdIn, friendlyId, 2);
            friendlyIdString = ASCIIEncoding.UTF8.GetString(friendlyId);

            // Extract the unique device ID
            Array.Copy(uniqueDeviceIdIn, hardwareIdBytes, 16);

            // Extract the unique file guid
            Array.Copy(uniqueFileGuidIn, uniqueFileGuid, 4);

            // Create the unique device ID
            Array.Copy(uniquePatientIdIn, 0, uniqueInstanceId, 0, 8);
            uniqueInstanceId[8] = 95;
            Array.Copy(uniqueDeviceIdIn, 0, uniqueInstanceId, 9, 16);
            uniqueInstanceId[25] = 95;
            Array.Copy(uniqueFileGuidIn, 0, uniqueInstanceId, 26, 4);

            // Update the device type in the TCP client connection data
            tcpClientConnection.deviceType = deviceType;

            // Set the TCP client packet length
            tcpClientConnection.packetlength = 256;

            // Set the upload data enabled flag based off what the user chose in the TCP client settings
            tcpClientConnection.uploadDataEnabled = (deviceInputSource.isLocal && TCPClientSettings.settings.autoUploadData);

            // Check to see if we missed any packets from this device
            HandleMissedPackets(tempDsn);

            // Initialize the trend objects
            spo2Trends = new TrendData(3f, 10, false, true);
            prTrends = new TrendData(5f, 10, false, true);
            etco2Trends = new TrendData(5f, 10, false, true);
            respTrends = new TrendData(5f, 10, false, true);

            spo2Trends.isPercentageBased = true;

            AddGroupsOnStartup(GroupObject.ALL_WICAPS_GROUP);

            // Remove this device from any groups it may be part of
            if (!GroupSettings.settings.allowDevicesToAutoRejoin)
            {
                GroupObject.RemoveDeviceFromGroups(hardwareIdBytes, false);
            }
        }

        internal void UpdateData(byte[] buffer, DeviceInputSource deviceInputSourceIn)
        {
            // Update the update timestamp
            timeStamp = DateTime.Now;

            UpdateLocalAndSerialStatus(deviceInputSourceIn);

            // Update the friendly ID
            Array.Copy(buffer, 204, friendlyId, 0, 2);
            friendlyIdString = ASCIIEncoding.UTF8.GetString(friendlyId);

            // Update the device data
            etco2 = buffer[8];
            respiration = buffer[9];
            fico2 = buffer[10];
            co2Status = buffer[11];
            spo2 = buffer[12];
            pulseRate = buffer[13];
            xpodStatus = buffer[14];
            xpodDataValid = buffer[15];

            if (xpodDataValid == 0x00)
            {
                spo2 = 0xFF;
                pulseRate = 0xFF;
            }

            dsn = (uint)buffer[16];
            dsn <<= 8;
            dsn |= buffer[17];
            dsn <<= 8;
            dsn |= buffer[18];
            dsn <<= 8;
            dsn |= buffer[19];

            // perform plethismograph and CO2 waveforms
            ExtractWaveforms(buffer);

            // save off limits
            globalCo2LowRed = buffer[206];
            globalCo2LowYellow = buffer[207];
            globalCo2HighYellow = buffer[208];
            globalCo2HighRed = buffer[209];
            globalNoBreathDetectTime = buffer[210];

            globalRrLowRed = buffer[211];
            globalRrLowYellow = buffer[212];
            globalRrHighYellow = buffer[213];
            globalRrHighRed = buffer[214];

            globalSpo2LowRed = buffer[215];
            globalSpo2LowYellow = buffer[216];
            // Hard code the high SpO2 limits
            globalSpo2HighYellow = 101;
            globalSpo2HighRed = 105;

            globalPrLowRed = buffer[219];
            globalPrLowYellow = buffer[220];
            globalPrHighYellow = buffer[221];
            globalPrHighRed = buffer[222];

            globalFico2HighYellow = buffer[223];
            globalFico2HighRed = buffer[224];

            // Get the barometric pressure
            receivedbaro = 0;
            receivedbaro |= buffer[225];
            receivedbaro <<= 8;
            receivedbaro |= buffer[226];

            // Update the snapshot count
            snapshotCount = buffer[231];
            continueCount = buffer[232];

            // Update the battery level
            battery = 0;
            battery |= buffer[249];
            battery <<= 8;
            battery |= buffer[250];

            // Get xpod and WiCap warning flags
            xpodWarning = (byte)((buffer[251] >> 7) & 0x01);
            co2Warning = (byte)(buffer[251] & 0x01);

            tcpHold = buffer[195];

            // Calculate CRC
            if (xpodDataValid == 0)
            {
                UInt32 nSrcCRC32 = 0;
                CRC32.CalculateCRC32(buffer, 0, 252, ref nSrcCRC32);
                buffer[252] = (byte)((nSrcCRC32 >> 24) & 0xFF);
                buffer[253] = (byte)((nSrcCRC32 >> 16) & 0xFF);
                buffer[254] = (byte)((nSrcCRC32 >> 8) & 0xFF);
                buffer[255] = (byte)(nSrcCRC32 & 0xFF);
            }

            // Check to see if we missed any packets from this device
            HandleMissedPackets(dsn);

            // Save the data into a local buffer/file
            SaveData(buffer, dsn * 256, 256);

            // Extract the oldest trend dsn we need to add
            uint oldestTrendDsn = dsn / 30;

            // If the dsn is 0 then this indicates that a new trend file was created.
            // We need to set this flag to false so we don't accidentally read any old trend points.
            if (dsn == 0)
            {
                needsTrendsReadFromDisk = false;
            }

            // Update the trend lists
            if (needsTrendsReadFromDisk ||
                (oldestTrendDsn > spo2Trends.trendList.Count + 1))
            {
                lock (trendLock)
                {
                    ReadTrendPoints();

                    needsTrendsReadFromDisk = false;
                }
            }
            else
            {
                if ((dsn % 30) == 0)
                {
                    lock (trendLock)
                    {
                        TrendPoint trendPointSpo2 = new TrendPoint(spo2, 0, 0, 0, 0, 0);
                        TrendPoint trendPointPr = new TrendPoint(pulseRate, 0, 0, 0, 0, 0);
                        TrendPoint trendPointEtco2 = new TrendPoint(etco2, 0, 0, 0, 0, 0);
                        TrendPoint trendPointRr = new TrendPoint(respiration, 0, 0, 0, 0, 0);

                        // Validate the points
                        ValidateTrendData(trendPointSpo2, SPO2_TREND, xpodStatus, xpodWarning, co2Warning);
                        ValidateTrendData(trendPointPr, PR_TREND, xpodStatus, xpodWarning, co2Warning);
                        ValidateTrendData(trendPointEtco2, ETCO2_TREND, xpodStatus, xpodWarning, co2Warning);
                        ValidateTrendData(trendPointRr, RESP_TREND, xpodStatus, xpodWarning, co2Warning);
                        
                        spo2Trends.InsertTrendPoint((int)(dsn / 30), trendPointSpo2);
                        prTrends.InsertTrendPoint((int)(dsn / 30), trendPointPr);
                        etco2Trends.InsertTrendPoint((int)(dsn / 30), trendPointEtco2);
                        respTrends.InsertTrendPoint((int)(dsn / 30), trendPointRr);
                    }
                }
            }

            // Check to see if we should send this live data to the server
            if ((tcpClientConnection.uploadDataEnabled) &&
                (deviceInputSourceIn.isLocal))
            {
                lock (tcpClientConnection.dataUploadBufferLock)
                {
                    uint index = tcpClientConnection.validLiveDataLength;

                    // Only store up to 19 packets (5 seconds of data) in the upload buffer
                    // if the server connection is down or the server can't keep up
                    if (index <= 4864)
                    {
                        Array.Copy(buffer, 0, tcpClientConnection.liveDataBuffer, index, 256);
                        tcpClientConnection.validLiveDataLength += 256;

                        TCPClient.INSTANCE.SignalTcpClientThread();
                    }
                }
            }
        }

        internal void UpdateDataFromFile(byte[] buffer)
        {
            // Update the friendly ID
            Array.Copy(buffer, 204, friendlyId, 0, 2);

            // Update the device data
            etco2 = buffer[8];
            respiration = buffer[9];
            fico2 = buffer[10];
            co2Status = buffer[11];
            spo2 = buffer[12];
            pulseRate = buffer[13];
            xpodStatus = buffer[14];
            xpodDataValid = buffer[15];

            if (xpodDataValid == 0x00)
            {
                spo2 = 0xFF;
                pulseRate = 0xFF;
            }

            dsn = (uint)buffer[16];
            dsn <<= 8;
            dsn |= buffer[17];
            dsn <<= 8;
            dsn |= buffer[18];
            dsn <<= 8;
            dsn |= buffer[19];

            // perform plethismograph and CO2 waveforms
            ExtractWaveforms(buffer);

            // save off limits
            globalCo2LowRed = buffer[206];
            globalCo2LowYellow = buffer[207];
            globalCo2HighYellow = buffer[208];
            globalCo2HighRed = buffer[209];
            globalNoBreathDetectTime = buffer[210];

            globalRrLowRed = buffer[211];
            globalRrLowYellow = buffer[212];
            globalRrHighYellow = buffer[213];
            globalRrHighRed = buffer[214];

            globalSpo2LowRed = buffer[215];
            globalSpo2LowYellow = buffer[216];
            globalSpo2HighYellow = buffer[217];
            globalSpo2HighRed = buffer[218];

            globalPrLowRed = buffer[219];
            globalPrLowYellow = buffer[220];
            globalPrHighYellow = buffer[221];
            globalPrHighRed = buffer[222];

            globalFico2HighYellow = buffer[223];
            globalFico2HighRed = buffer[224];

            // Get the barometric pressure
            receivedbaro = 0;
            receivedbaro |= buffer[225];
            receivedbaro <<= 8;
            receivedbaro |= buffer[226];

            // Update the snapshot count
            snapshotCount = buffer[231];
            continueCount = buffer[232];

            // Update the battery level
            battery = 0;
            battery |= buffer[249];
            battery <<= 8;
            battery |= buffer[250];

            // Get xpod and WiCap warning flags
            xpodWarning = (byte)((buffer[251] >> 7) & 0x01);
            co2Warning = (byte)(buffer[251] & 0x01);

            tcpHold = buffer[195];

            // Calculate CRC
            if (xpodDataValid == 0)
            {
                UInt32 nSrcCRC32 = 0;
                CRC32.CalculateCRC32(buffer, 0, 252, ref nSrcCRC32);
                buffer[252] = (byte)((nSrcCRC32 >> 24) & 0xFF);
                buffer[253] = (byte)((nSrcCRC32 >> 16) & 0xFF);
                buffer[254] = (byte)((nSrcCRC32 >> 8) & 0xFF);
                buffer[255] = (byte)(nSrcCRC32 & 0xFF);
            }

            // Update the device state
            color = CalculateState();
        }

        void ExtractWaveforms(byte[] buffer)
        {
            // copy CO2 waveforms
            for (int x = 0; x < POINTS_PER_SECOND_CO2; x++)
            {
                // make sure the array doesn't overflow our camptotal array
                co2CircleBuffer[co2W] = buffer[x + 20];
                co2W++;
                if (co2W >= CO2_CIRCLE_BUFFER_SIZE)
                {
                    co2W = 0;
                }
            }

            // copy SPO2 waveforms
            for (int x = 0; x < POINTS_PER_SECOND_PLETH; x++)
            {
                if (xpodDataValid == 0x00)
                {
                    buffer[x + 120] = 0;
                }

                // make sure the array doesn't overflow our camptotal array
                plethCircleBuffer[plethW] = buffer[x + 120];
                plethW++;
                if (plethW >= PLETH_CIRCLE_BUFFER_SIZE)
                {
                    plethW = 0;
                }
            }
        }

        internal static void GetWaveforms(byte[] buffer, float[] co2Out, float[] plethOut)
        {
            // copy CO2 waveforms
            int i = 0;
            for (int x = 0; x < POINTS_PER_SECOND_CO2; x++)
            {
                co2Out[i++] = buffer[x + 20];
            }

            // copy pleth waveforms
            i = 0;
            for (int x = 0; x < POINTS_PER_SECOND_PLETH; x++)
            {
                plethOut[i++] = buffer[x + 120];
            }
        }

        internal void UpdateCounters()
        {
            TimeSpan timeSpan = DateTime.Now.Subtract(timeStamp);

            // Update the timed out status
            timedOut = timeSpan.TotalSeconds > GlobalSettings.settings.deviceTimeoutTime;

            // Update the auto removed status
            autoRemove = GlobalSettings.settings.shouldAutoRemove && (TCPClientSettings.settings.actAsServer && timedOut && ((timeSpan.TotalSeconds - GlobalSettings.settings.deviceTimeoutTime) > GlobalSettings.settings.autoDeviceRemove));

            // Only send a keep alive command every 5 seconds
            if (deviceInputSource.inputType == 4)
            {
                serialKeepAliveTimer++;

                if (serialKeepAliveTimer > 5)
                {
                    serialKeepAliveTimer = 0;
                    SendCommand(KEEP_ALIVE, null);
                }
            }
        }

        internal override Color CalculateState()
        {
            if (timedOut)
            {
                color = Color.Gray;
                return color;
            }
            else
            {
                color = Color.Lime;

                if (xpodDataValid == 1)
                {
                    // SpO2 (ignored while the sensor is disconnected)
                    if ((xpodStatus & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED)
                    {
                        if (((xpodStatus & OUT_OF_TRACK) != OUT_OF_TRACK) &&
                            (spo2 <= 100) &&
                            (xpodWarning != 1))
                        {
                            if ((spo2 <= globalSpo2LowYellow) ||
                                (spo2 >= globalSpo2HighYellow))
                            {
                                color = Color.Yellow;
                            }
                            if ((spo2 <= globalSpo2LowRed) ||
                                (spo2 >= globalSpo2HighRed))
                            {
                                color = Color.Red;
                                return color;
                            }
                        }
                        else
                        {
                            color = Color.Yellow;
                        }
                    }

                    // Pulse Rate (ignored while the sensor is disconnected)
                    if ((xpodStatus & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED)
                    {
                        if (((xpodStatus & OUT_OF_TRACK) != OUT_OF_TRACK) &&
                            (pulseRate != 255) &&
                            (xpodWarning != 1))
                        {
                            if ((pulseRate <= globalPrLowYellow) ||
                                (pulseRate >= globalPrHighYellow))
                            {
                                color = Color.Yellow;
                            }
                            if ((pulseRate <= globalPrLowRed) ||
                                (pulseRate >= globalPrHighRed))
                            {
                                color = Color.Red;
                                return color;
                            }
                        }
                        else
                        {
                            color = Color.Yellow;
                        }
                    }
                }

                // Resp. Rate
                if ((respiration != 255) && (co2Warning != 1))
                {
                    if ((respiration <= globalRrLowYellow) ||
                        (respiration >= globalRrHighYellow))
                    {
                        color = Color.Yellow;
                    }
                    if ((respiration <= globalRrLowRed) ||
                        (respiration >= globalRrHighRed))
                    {
                        color = Color.Red;
                        return color;
                    }
                }
                else
                {
                    color = Color.Yellow;
                }

                // etco2
                if ((etco2 != 255) && (co2Warning != 1))
                {
                    if ((etco2 <= globalCo2LowYellow) ||
                        (etco2 >= globalCo2HighYellow))
                    {
                        color = Color.Yellow;
                    }
                    if ((etco2 <= globalCo2LowRed) ||
                        (etco2 >= globalCo2HighRed))
                    {
                        color = Color.Red;
                        return color;
                    }
                }
                else
                {
                    color = Color.Yellow;
                }

                // fico2 (high limits only)
                if ((fico2 != 255) && (co2Warning != 1))
                {
                    if ((fico2 >= globalFico2HighYellow))
                    {
                        color = Color.Yellow;
                    }
                    if ((fico2 >= globalFico2HighRed))
                    {
                        color = Color.Red;
                        return color;
                    }
                }
                else
                {
                    color = Color.Yellow;
                }

                return color;
            }
        }

        internal static void ValidateTrendData(TrendPoint pointToValidate, byte trendType, byte xpodStatus, byte xpodWarning, byte co2Warning)
        {
            // Determine the largest value that counts as valid for this trend type
            int maxValue = 255;
            if (trendType == SPO2_TREND)
            {
                maxValue = 100;
            }
            if (trendType == PR_TREND)
            {
                maxValue = 254;
            }

            // The pleth based parameters depend on the sensor status, the co2 based parameters on the co2 warning
            switch (trendType)
            {
                case SPO2_TREND:
                case PR_TREND:
                    if (((xpodStatus & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED) &&
                        ((xpodStatus & OUT_OF_TRACK) != OUT_OF_TRACK) &&
                        (pointToValidate.value <= maxValue) &&
                        (xpodWarning != 1))
                    {
                        pointToValidate.isValid = 1;
                    }
                    else
                    {
                        pointToValidate.isValid = 0;
                    }
                    break;
                case ETCO2_TREND:
                case RESP_TREND:
                    if ((pointToValidate.value >= maxValue) || (co2Warning == 1))
                    {
                        pointToValidate.isValid = 0;
                    }
                    else
                    {
                        pointToValidate.isValid = 1;
                    }
                    break;
                default:
                    return;
            }
        }

        internal override bool SaveData(byte[] buffer, long offset, int length)
        {
            // Get the path to the file
            String filePath = Program.COMMON_CLIENT_DATA_PATH;
            String serial;

            // Extract the serial number from the unique device ID
            serial = System.Text.Encoding.Default.GetString(uniqueInstanceId, 0, 30);

            // Create the filename
            String dataFilePath = filePath + String.Format("{0}.dat", serial);

            try
            {
                // Open the file
                using (FileStream rawWrite = File.Open(dataFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                {
                    // Go to the correct spot in the file
                    rawWrite.Seek(offset, SeekOrigin.Begin);

                    // Write the data from the buffer
                    using (BinaryWriter bwWrite = new BinaryWriter(rawWrite))
                    {
                        bwWrite.Write(buffer, 0, length);
                    }
                }

                // Calculate the start dsn and the number of dsn's being written
                uint startDsn = (uint)offset / 256;
                uint dsnCount = (uint)length / 256;

                for (uint i = 0; i < dsnCount; i++)
                {
                    // Clear the dsn from the missed dsn array
                    ClearDsn(startDsn++);
                }
            }
            catch
            {
                return false;
            }

            // Return success
            return true;
        }

        internal override void ReadTrendPointsFromFile(String dataFilePath)
        {
            // Clear out all of the current trend data
            spo2Trends.trendList.Clear();
            prTrends.trendList.Clear();
            etco2Trends.trendList.Clear();
            respTrends.trendList.Clear();

            byte[] readBuffer = new byte[256];

            // Loop through all of the dsns in the file
            for (int x = 0; x < dsn; x += 30)
            {
                int bytesRead = 0;

                // Read the packet at the current dsn
                if (FileIO.SafeRead(dataFilePath, readBuffer, x * 256, 256, ref bytesRead))
                {
                    if (WiCapIO.INSTANCE.ValidateData(readBuffer))
                    {
                        // If the crc checked out, extract the data we need
                        byte warning = (byte)((readBuffer[251] >> 7) & 0x01);
                        byte co2Warning = (byte)(readBuffer[251] & 0x01);

                        TrendPoint spo2TrendPoint = new TrendPoint(readBuffer[12], 0, 0, 0, 0, 0);
                        TrendPoint prTrendPoint = new TrendPoint(readBuffer[13], 0, 0, 0, 0, 0);
                        TrendPoint etco2TrendPoint = new TrendPoint(readBuffer[8], 0, 0, 0, 0, 0);
                        TrendPoint respTrendPoint = new TrendPoint(readBuffer[9], 0, 0, 0, 0, 0);

                        ValidateTrendData(spo2TrendPoint, SPO2_TREND, readBuffer[14], warning, co2Warning);
                        ValidateTrendData(prTrendPoint, PR_TREND, readBuffer[14], warning, co2Warning);
                        ValidateTrendData(etco2TrendPoint, ETCO2_TREND, readBuffer[14], warning, co2Warning);
                        ValidateTrendData(respTrendPoint, RESP_TREND, readBuffer[14], warning, co2Warning);

                        // Insert the new data point
                        spo2Trends.AddTrendPoint(spo2TrendPoint);
                        prTrends.AddTrendPoint(prTrendPoint);
                        etco2Trends.AddTrendPoint(etco2TrendPoint);
                        respTrends.AddTrendPoint(respTrendPoint);
                    }
                    else
                    {
                        // Insert empty data points
                        spo2Trends.AddTrendPoint(new TrendPoint());
                        prTrends.AddTrendPoint(new TrendPoint());
                        etco2Trends.AddTrendPoint(new TrendPoint());
                        respTrends.AddTrendPoint(new TrendPoint());
                    }
                }
            }
        }

        internal void GetHistoricalWaveforms(int waveformScrollBarValue, bool needDoubleLength, bool needsScaling)
        {
            // Get the length
            uint length = needDoubleLength ? 2u : 1u;
            int offset = 0;
            byte[] readBuffer = new byte[256];

            plethDrawBuffer = new float[PLETH_DRAW_BUFFER_SIZE * length];
            co2DrawBuffer = new float[CO2_DRAW_BUFFER_SIZE * length];

            float[] plethWaveform = new float[POINTS_PER_SECOND_PLETH];
            float[] co2Waveform = new float[POINTS_PER_SECOND_CO2];

            uint plethIndex = 0;
            uint co2Index = 0;

            // Loop through the waveforms (times our double length)
            for (int x = 0; x < 5 * length; x++)
            {
                offset = (waveformScrollBarValue - x) * 256;

                // Check for an invalid dsn
                if (offset < 0)
                {
                    continue;
                }

                // Read the file
                if (ReadVitalsData(readBuffer, (uint)offset, 256))
                {
                    // Skip packets that fail validation
                    if (!WiCapIO.INSTANCE.ValidateData(readBuffer))
                    {
                        continue;
                    }

                    GetWaveforms(readBuffer, co2Waveform, plethWaveform);

                    // Copy the data in reverse order
                    for (int i = 0; i < co2Waveform.Length; i++)
                    {
                        co2DrawBuffer[co2Index + i] = co2Waveform[POINTS_PER_SECOND_CO2 - 1 - i];
                    }
                    for (int i = 0; i < plethWaveform.Length; i++)
                    {
                        plethDrawBuffer[plethIndex + i] = plethWaveform[POINTS_PER_SECOND_PLETH - 1 - i];
                    }
                }

                // Increment indexes
                plethIndex += POINTS_PER_SECOND_PLETH;
                co2Index += POINTS_PER_SECOND_CO2;
            }

            if (needsScaling)
            {
                for (int i = 0; i < plethDrawBuffer.Length; i++)
                {
                    plethDrawBuffer[i] = UIHelper.ScaleSinglePlethDataPoint(100, plethDrawBuffer[i]);
                    if (plethDrawBuffer[i] > 99.0f)
                    {
                        plethDrawBuffer[i] = 99.0f;
                    }
                }
                for (int i = 0; i < co2DrawBuffer.Length; i++)
                {
                    co2DrawBuffer[i] = UIHelper.ScaleSingleCO2DataPoint(co2WaveScale, 100, co2DrawBuffer[i]);
                    if (co2DrawBuffer[i] > 99.0f)
                    {
                        co2DrawBuffer[i] = 99.0f;
                    }
                }
            }
        }

        internal void ReadHistoricalDataPoints(String dataFilePath, uint readingInterval)
        {
            // Clear out all of the previous data points
            historicalPoints.Clear();

            byte[] readBuffer = new byte[256];

            // Loop through all of the dsns in the file
            for (uint i = 0; i < dsn; i += readingInterval)
            {
                int bytesRead = 0;

                // Read the packet at the current dsn
                if (FileIO.SafeRead(dataFilePath, readBuffer, i * 256, 256, ref bytesRead))
                {
                    try
                    {
                        if (bytesRead == 0 || !WiCapIO.INSTANCE.ValidateData(readBuffer))
                        {
                            // Append blank telemetry data
                            historicalPoints.Add(new WiCapHistoricalDataPoint(i, true));

                            // Skip this array item
                            continue;
                        }

                        // Extract data values that we need
                        byte xpodStatus = readBuffer[14];
                        byte xpodDataValid = readBuffer[15];
                        byte co2Status = readBuffer[11];
                        byte warning = (byte)((readBuffer[251] >> 7) & 0x01);
                        byte co2Warning = (byte)(readBuffer[251] & 0x01);

                        // Determine if the spo2 is valid
                        uint spo2Valid = 1;
                        uint spo2 = readBuffer[12];
                        if (!(((xpodStatus & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED) &&
                            ((xpodStatus & OUT_OF_TRACK) != OUT_OF_TRACK) &&
                            (spo2 <= 100) &&
                            (warning != 1)) ||
                            (xpodDataValid == 0))
                        {
                            spo2Valid = 0;
                        }

                        // Determine if the pulse rate is valid
                        uint prValid = 1;
                        uint pr = readBuffer[13];
                        if (!(((xpodStatus & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED) &&
                            ((xpodStatus & OUT_OF_TRACK) != OUT_OF_TRACK) &&
                            (pr != 255) &&
                            (warning != 1)) ||
                            (xpodDataValid == 0))
                        {
                            prValid = 0;
                        }

                        // Determine if the etco2 is valid
                        uint etco2Valid = 1;
                        uint etco2 = readBuffer[8];
                        if (!((etco2 != 255) &&
                            (co2Warning != 1)) ||
                            (co2Status != 0))
                        {
                            etco2Valid = 0;
                        }

                        // Determine if the fico2 is valid
                        uint fico2Valid = 1;
                        uint fico2 = readBuffer[10];
                        if (!((fico2 != 255) &&
                            (co2Warning != 1)) ||
                            (co2Status != 0))
                        {
                            fico2Valid = 0;
                        }

                        // Determine if the Resp Rate is valid
                        uint respValid = 1;
                        uint resp = readBuffer[9];
                        if (!((resp != 255) &&
                            (co2Warning != 1)) ||
                            (co2Status != 0))
                        {
                            respValid = 0;
                        }

                        // Create the datapoint array
                        WiCapHistoricalDataPoint wicapDataPoint = new WiCapHistoricalDataPoint(i, spo2, pr, etco2, fico2, resp, spo2Valid, prValid, etco2Valid, fico2Valid, respValid);

                        // Append telemetry data
                        historicalPoints.Add(wicapDataPoint);
                    }
                    catch
                    {
                        // Something went really wrong.  Just append blank telemetry data.
                        historicalPoints.Add(new WiCapHistoricalDataPoint(i, true));
                    }
                }
            }
        }

        internal override void UpdateCommandReceivedStatus(int statusToBeUpdated, bool statusChoice, bool isCommon)
        {
            switch (statusToBeUpdated)
            {
                case FIND_WICAP:
                    findReceived = statusChoice;
                    break;
                case GET_SNAPSHOT_DATA:
                    getSnapshotDataReceived = statusChoice;
                    break;
                case GET_CONTINUE_DATA:
                    getContinueDataReceived = statusChoice;
                    break;
                case GET_PATIENT_INFO:
                    getPatientInfoReceived = statusChoice;
                    break;
                case DELETE_PATIENT_FILES:
                    deletePatientFilesReceived = statusChoice;
                    break;
                case FORCE_TOUCH_SCREEN_CALIBRATION:
                    forceTouchScreenCalibrateReceived = statusChoice;
                    showCalibrateAlert = statusChoice;
                    break;
                case RESET_ADMIN_PASSWORD:
                    resetPasswordsReceived = statusChoice;
                    showPasswordsAlert = statusChoice;
                    break;
            }

            return;
        }

        internal override void HandleCommandRetry(DeviceCommand commandToRetry)
        {
            WiCapCommand wicapCommand = (WiCapCommand)commandToRetry;

            // Increment the retry count
            wicapCommand.retries++;

            if (deviceInputSource.inputType != 4)
            {
                // Create the IP address for the device to send the data to 
                IPEndPoint deviceEndPoint = new IPEndPoint(deviceInputSource.ipEndPoint.Address, 50100);

                // Send the command 
                WiCapIO.INSTANCE.SendUdpData(deviceEndPoint, wicapCommand.commandData);
            }
            else
            {
                // Send the command 
                WiCapIO.INSTANCE.SendSerialData(wicapCommand.serialBuffer, 85);
            }

            return;
        }

        internal override void UpdateCommandReceivedStatusOnFault(int faultType, bool isCommon, bool isRemote)
        {
            // Build the device names
            String name = GetDeviceName() + friendlyIdString;

            // Determine the message to display based off of the fault type
            String message = "Failed sending command";
            String smsMessage = friendlyIdString + " Command Failed";
            switch (faultType)
            {
                case FIND_WICAP:
                    message = "Failed sending find WiCap command";
                    smsMessage = friendlyIdString + " Find Failed";
                    findReceived = true;
                    break;
                case GET_SNAPSHOT_DATA:
                    getSnapshotDataReceived = true;
                    return;
                case GET_CONTINUE_DATA:
                    getContinueDataReceived = true;
                    return;
                case GET_PATIENT_INFO:
                    getPatientInfoReceived = true;
                    return;
                case DELETE_PATIENT_FILES:
                    deletePatientFilesReceived = true;
                    return;
                case FORCE_TOUCH_SCREEN_CALIBRATION:
                    message = "Failed sending Screen Calibration command";
                    smsMessage = friendlyIdString + " Calib Failed";
                    forceTouchScreenCalibrateReceived = true;
                    break;
                case RESET_ADMIN_PASSWORD:
                    message = "Failed sending Reset Password command";
                    smsMessage = friendlyIdString + " Reset Failed";
                    resetPasswordsReceived = true;
                    break;
                case GET_SNAPSHOT_DATA_FROM_FILE:
                    getSnapshotDataFromFileReceived = true;
                    return;
                case GET_CONTINUE_DATA_FROM_FILE:
                    getContinueDataFromFileReceived = true;
                    return;
                default:
                    break;
            }

            // Update the Alert Manager
            AlertManager.INSTANCE.AddAlert(name, message, smsMessage, AlertManager.ERROR);

            return;
        }

        internal void SendCommand(byte command, byte[] commandData)
        {
            if (!deviceInputSource.isLocal)
            {
                // If this is not a local device, return out
                return;
            }

            try
            {
                // Get the size of the command data field
                int commandSize = 0;
                if (commandData != null)
                {
                    commandSize = commandData.Length;
                }

                if (deviceInputSource.inputType != 4)
                {
                    // Allocate the spec appropriate sized buffer
                    byte[] buffer = new byte[32];

                    // Create the command buffer
                    buffer[0] = (byte)Packet.HostCommands.SPECIFIC_DEVICE_CONTROL;

                    // Copy the device ID
                    Array.Copy(hardwareIdBytes, 0, buffer, 1, 16);

                    // Copy the command
                    buffer[17] = command;

                    // Copy the command data if it's not null
                    if (commandData != null)
                    {
                        Array.Copy(commandData, 0, buffer, 18, commandData.Length);
                    }

                    // Calculate the CRC
                    uint crc = 0;
                    CRC32.CalculateCRC32(buffer, 0, 32 - 4, ref crc);
                    buffer[28] = (byte)((crc >> 24) & 0xFF);
                    buffer[29] = (byte)((crc >> 16) & 0xFF);
                    buffer[30] = (byte)((crc >> 8) & 0xFF);
                    buffer[31] = (byte)(crc & 0xFF);

                    // Generate the initialization vector for this encryption request
                    byte[] iv = Encryption.GenerateIv();

                    // Encrypt the data                          
                    byte[] encryptData = Encryption.AESEncrypt(buffer, 32, WiCapSettings.GetKeyBytes(1), iv, false);
                    byte[] hmacSignature = Encryption.CalculateHmac(iv, encryptData, WiCapSettings.GetKeyBytes(2));

                    byte[] wicapPacket = new byte[16 + 32 + 32];
                    Array.Copy(iv, 0, wicapPacket, 0, 16);
                    Array.Copy(hmacSignature, 0, wicapPacket, 16, 32);
                    Array.Copy(encryptData, 0, wicapPacket, 48, 32);

                    // Remove any command faults for the current command
                    RemoveCommandFault(command);

                    // Add the command to the pending command list
                    AddCommand(wicapPacket, command, false, false);

                    // Create the IP address for the device to send the data to
                    IPEndPoint deviceEndPoint = deviceInputSource.ipEndPoint;
                    deviceEndPoint.Port = 50100;

                    // Send the data to the device
                    WiCapIO.INSTANCE.SendUdpData(deviceEndPoint, wicapPacket);
                }
                else
                {
                    byte[] comHeader5 = { 0x7E, 0x55, 0xAA, 0xE7, 0x01 };

                    // Allocate the spec appropriate sized buffer
                    byte[] buffer = new byte[32];

                    // Create the command buffer
                    buffer[0] = (byte)Packet.HostCommands.SPECIFIC_DEVICE_CONTROL;

                    // Copy the device ID
                    Array.Copy(hardwareIdBytes, 0, buffer, 1, 16);

                    // Copy the command
                    buffer[17] = command;

                    // Copy the command data if it's not null
                    if (commandData != null)
                    {
                        Array.Copy(commandData, 0, buffer, 18, commandData.Length);
                    }

                    // Calculate the CRC
                    uint crc = 0;
                    CRC32.CalculateCRC32(buffer, 0, 32 - 4, ref crc);
                    buffer[28] = (byte)((crc >> 24) & 0xFF);
                    buffer[29] = (byte)((crc >> 16) & 0xFF);
                    buffer[30] = (byte)((crc >> 8) & 0xFF);
                    buffer[31] = (byte)(crc & 0xFF);

                    // Generate the initialization vector for this encryption request
                    byte[] iv = Encryption.GenerateIv();

                    // Encrypt the data                          
                    byte[] encryptData = Encryption.AESEncrypt(buffer, 32, WiCapSettings.GetKeyBytes(1), iv, false);
                    byte[] hmacSignature = Encryption.CalculateHmac(iv, encryptData, WiCapSettings.GetKeyBytes(2));

                    byte[] wicapPacket = new byte[5 + 16 + 32 + 32];
                    Array.Copy(comHeader5, 0, wicapPacket, 0, 5);
                    Array.Copy(iv, 0, wicapPacket, 5, 16);
                    Array.Copy(hmacSignature, 0, wicapPacket, 21, 32);
                    Array.Copy(encryptData, 0, wicapPacket, 53, 32);

                    // Remove any command faults for the current command
                    RemoveCommandFault(command);

                    // Add the command to the pending command list
                    AddCommand(wicapPacket, command, false, false);

                    // Send the data to the device
                    WiCapIO.INSTANCE.SendSerialData(wicapPacket, wicapPacket.Length);

                    // Reset the serial keep alive timer
                    serialKeepAliveTimer = 0;
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("WiCap SendCommand fail");
            }
        }

        internal void GetSnapShotData()
        {
            // If this is not a local device abort
            if ((!deviceInputSource.isLocal)
                || (oldSnapshotCount == snapshotCount))
            {
                return;
            }

            // Check to see if the last snapshot data has been read yet
            if (getSnapshotDataReceived == false)
            {
                return;
            }
            getSnapshotDataReceived = false;

            // Request the snapshot data                
            SendCommand(GET_SNAPSHOT_DATA, runId);
        }

        internal void UpdateSnapshotData(byte[] buffer)
        {
            int index, start, x, noteIndex;
            uint tempValue;
            uint[] tempSnapshotData = new uint[NUM_SNAPSHOTS];
            byte[,] tempSnapshotNotes = new byte[NUM_SNAPSHOTS, SNAPSHOT_NOTE_SIZE];

            start = 10;                                         // The starting position in the buffer
            noteIndex = 50;                                     // The starting position in the buffer for the snapshot notes

            // Loop through each of the 10 snapshot timestamps
            index = 0;
            for (; index < NUM_SNAPSHOTS; index++)
            {
                tempValue = buffer[start++];
                tempValue = (tempValue << 8) | buffer[start++];
                tempValue = (tempValue << 8) | buffer[start++];
                tempValue = (tempValue << 8) | buffer[start++];
            
                tempSnapshotData[index] = tempValue;

                x = 0;
                while (x < SNAPSHOT_NOTE_SIZE)
                {
                    tempSnapshotNotes[index, x] = buffer[noteIndex++];
                    x++;
                }
            }

            Array.Copy(tempSnapshotData, snapshotData, NUM_SNAPSHOTS);
            Array.Copy(tempSnapshotNotes, snapshotNotes, tempSnapshotNotes.Length);

            // Create the file item that will get queued up for uploading
            AdditionalFileUpload fileUploadItem = new AdditionalFileUpload();
            fileUploadItem.data = new byte[340];
            Array.Copy(buffer, 10, fileUploadItem.data, 0, 340);
            fileUploadItem.fileType = 0;

            // Lock the object array before using it
            lock (additionalFileUploadListLock)
            {
                // Add the file to the queue
                additionalFileUploadList.Add(fileUploadItem);
            }

            oldSnapshotCount = snapshotCount;
        }

        internal void GetContinueData()
        {
            // If this is not a local device abort
            if ((!deviceInputSource.isLocal) ||
                (oldContinueCount == continueCount))
            {
                return;
            }

            // Check to see if the last continue data has been read yet
            if (getContinueDataReceived == false)
            {
                return;
            }
            getContinueDataReceived = false;

            // Request the continue data
            SendCommand(GET_CONTINUE_DATA, runId);
        }

        internal void UpdateContinueData(byte[] buffer)
        {
            int index, start;
            uint tempValue;
            uint[] tempContinueData = new uint[CONTINUE_ARRAY_SIZE];

            start = 10;                                         // The starting position in the buffer

            // Loop through each of the 64 continue timestamps
            index = 0;
            for (; index < CONTINUE_ARRAY_SIZE; index++)
            {
                tempValue = buffer[start++];
                tempValue = (tempValue << 8) | buffer[start++];
                tempValue = (tempValue << 8) | buffer[start++];
                tempValue = (tempValue << 8) | buffer[start++];

                tempContinueData[index] = tempValue;
            }
            Array.Copy(tempContinueData, continueData, tempContinueData.Length);

            // Create the file item that will get queued up for uploading
            AdditionalFileUpload fileUploadItem = new AdditionalFileUpload();
            fileUploadItem.data = new byte[256];
            Array.Copy(buffer, 10, fileUploadItem.data, 0, 256);
            fileUploadItem.fileType = 1;

            // Lock the object array before using it
            lock (additionalFileUploadListLock)
            {
                // Add the file to the queue
                additionalFileUploadList.Add(fileUploadItem);
            }

            oldContinueCount = continueCount;
        }

        internal override Object CreatePanel()
        {
            WiCapLiveDataPanel panel = new WiCapLiveDataPanel(this, 0, 0);

            return panel;
        }

        internal override Object CreateMultiViewPanel(int width, int heigth)
        {
            WiCapMultiDevicePanel panel = new WiCapMultiDevicePanel(this, width, heigth);

            return panel;
        }

        internal override Color DeviceUpdate()
        {
            Color retColor = CommonDeviceUpdate();

            // Do any periodic tasks
            HandleCommands();

            // If this is a local device get the snapshot and contuinue data if needed
            GetSnapShotData();
            GetContinueData();

            // Send any additional files to the server if connected
            SendAdditionalFilesToServer();

            return retColor;
        }

        private void SendAdditionalFilesToServer()
        {
            // Lock the object array before using it
            lock (additionalFileUploadListLock)
            {
                // Is the connection available?
                if (tcpClientConnection.additionalFileUploadStatus == 0)
                {
                    // Are there any files needing uploaded?
                    if (additionalFileUploadList.Count > 0)
                    {
                        // Copy the item to the TCP client object
                        tcpClientConnection.additionalFileUpload = additionalFileUploadList.ElementAt(0);

                        // Delete the first item on the list
                        additionalFileUploadList.RemoveAt(0);

                        // Set the flag so the thread will send this file
                        tcpClientConnection.additionalFileUploadStatus = 1;
                    }
                }
            }
        }

        internal override void CreateDeviceListViewItem()
        {
            // Create the object that will store off the listview item data
            DeviceListViewItem item = new DeviceListViewItem();

            // Set the device guid to identify which listview item to update
            item.guid = guid;

            // Initialize the data to default values
            item.text1 = ASCIIEncoding.Default.GetString(friendlyId, 0, friendlyId.Length);
            item.text2 = "---";
            item.text3 = "---";
            item.text4 = "---";
            item.text5 = "---";
            item.color1 = Color.Lime;
            item.color2 = Color.Lime;
            item.color3 = Color.Lime;
            item.color4 = Color.Lime;
            item.color5 = Color.Lime;
            item.command = 0;

            // Update the battery status colors
            UpdateBatteryStatus(item, (int)battery, 707, 741, 780, 812);

            // Set the device type
            item.type = deviceType;

            // Set the device as being local or remote
            item.isLocal = deviceInputSource.isLocal;

            // Add the item to the queue, if the user doesn't have live data mode active then it will just get thrown away
            DeviceContainer.INSTANCE.deviceListViewQueueLive.Enqueue(item);

            // Add the item to the queue, if the user doesn't have multi view data mode active then it will just get thrown away
            DeviceContainer.INSTANCE.deviceListViewQueueMulti.Enqueue(item);

            // Set the flag indicating that this device now has a device list view item
            hasListViewItems = true;
        }

        internal override void UpdateDeviceListViewItem()
        {
            String spo2String;
            String etco2String;
            String prString;
            String respString;

            Color spo2Color;
            Color etco2Color;
            Color prColor;
            Color respColor;

            if (((xpodStatus & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED) &&
                ((xpodStatus & OUT_OF_TRACK) != OUT_OF_TRACK) &&
                (spo2 <= 100) &&
                (xpodWarning != 1) &&
                (xpodDataValid != 0))
            {
                spo2Color = Color.Lime;
                if ((spo2 <= globalSpo2LowYellow) ||
                    (spo2 >= globalSpo2HighYellow))
                {
                    spo2Color = Color.Yellow;
                }
                if ((spo2 <= globalSpo2LowRed) ||
                    (spo2 >= globalSpo2HighRed))
                {
                    spo2Color = Color.Red;
                }

                spo2String = String.Format("{0}", spo2);
            }
            else
            {
                spo2Color = Color.Yellow;
                spo2String = "---";
            }

            if ((etco2 != 255) && (co2Warning != 1) && co2Status == 0)
            {
                etco2Color = Color.Lime;
                if ((etco2 <= globalCo2LowYellow) ||
                    (etco2 >= globalCo2HighYellow))
                {
                    etco2Color = Color.Yellow;
                }
                if ((etco2 <= globalCo2LowRed) ||
                    (etco2 >= globalCo2HighRed))
                {
                    etco2Color = Color.Red;
                }

                etco2String = String.Format("{0}", etco2);
            }
            else
            {
                etco2Color = Color.Yellow;
                etco2String = "---";
            }

            if (((xpodStatus & SENSOR_DISCONNECTED) != SENSOR_DISCONNECTED) &&
                ((xpodStatus & OUT_OF_TRACK) != OUT_OF_TRACK) &&
                (pulseRate != 255) &&
                (xpodWarning != 1) &&
                (xpodDataValid != 0))
            {
                prColor = Color.Lime;
                if ((pulseRate <= globalPrLowYellow) ||
                    (pulseRate >= globalPrHighYellow))
                {
                    prColor = Color.Yellow;
                }
                if ((pulseRate <= globalPrLowRed) ||
                    (pulseRate >= globalPrHighRed))
                {
                    prColor = Color.Red;
                }

                prString = String.Format("{0}", pulseRate);
            }
            else
            {
                prColor = Color.Yellow;
                prString = "---";
            }

            if ((respiration != 255) && co2Warning != 1 && co2Status == 0)
            {
                respColor = Color.Lime;
                if ((respiration <= globalRrLowYellow) ||
                    (respiration >= globalRrHighYellow))
                {
                    respColor = Color.Yellow;
                }
                if ((respiration <= globalRrLowRed) ||
                    (respiration >= globalRrHighRed))
                {
                    respColor = Color.Red;
                }

                respString = String.Format("{0}", respiration);
            }
            else
            {
                respColor = Color.Yellow;
                respString = "---";
            }

            // Create the object that will store off the listview item data
            DeviceListViewItem item = new DeviceListViewItem();

            // Set the device guid to identify which listview item to update
            item.guid = guid;

            // Initialize the data to default values
            item.text1 = ASCIIEncoding.Default.GetString(friendlyId, 0, friendlyId.Length);
            item.text2 = spo2String;
            item.text3 = prString;
            item.text4 = etco2String;
            item.text5 = respString;

            if (!timedOut)
            {
                item.color1 = color;
                item.color2 = spo2Color;
                item.color3 = prColor;
                item.color4 = etco2Color;
                item.color5 = respColor;
            }
            else
            {
                item.color1 = Color.Gray;
                item.color2 = Color.Gray;
                item.color3 = Color.Gray;
                item.color4 = Color.Gray;
                item.color5 = Color.Gray;
            }


            item.command = 2;

            // Update the battery status colors
            UpdateBatteryStatus(item, (int)battery, 707, 741, 780, 812);

            // Update the device id if we might have it
            if (patientId != null)
            {
                item.patId = Encoding.UTF8.GetString(patientId);
            }
            else
            {
                item.patId = tcpClientConnection.setPatientId.patientId;
            }

            // Update the device patient
            item.patFirst = tcpClientConnection.getPatientInfo.firstName;

            // Update the device patient
            item.patLast = tcpClientConnection.getPatientInfo.lastName;

            // Set the device uploading status
            item.uploading = tcpClientConnection.uploadDataEnabled;

            // Set the device radio type
            item.type = deviceType;

            // Set the device as being local or remote
            item.isLocal = deviceInputSource.isLocal;

            // Add the item to the queue, if the user doesn't have live data mode active then it will just get thrown away
            DeviceContainer.INSTANCE.deviceListViewQueueLive.Enqueue(item);

            // Add the item to the queue, if the user doesn't have multi view data mode active then it will just get thrown away
            DeviceContainer.INSTANCE.deviceListViewQueueMulti.Enqueue(item);
        }

        internal override bool IsDataAvailableForUpload()
        {
            uint numDsnsAvailable = 0;

            // Loop until we send all of the available dsn's to the server
            if (dsn >= (tcpClientConnection.lastUploadedDsn + 30))
            {
                // Check to see if any new dsns are available to send to the server
                numDsnsAvailable = DsnsAvailable(tcpClientConnection.lastUploadedDsn);
                if (numDsnsAvailable != 0)
                {
                    return true;
                }
            }
            else
            {
                if (!historicalDataSent)
                {
                    // Check to see if any new dsns are available to send to the server
                    numDsnsAvailable = DsnsAvailable(0);
                    if (numDsnsAvailable != 0)
                    {
                        return true;
                    }
                }
            }

            // No dsns to upload
            return false;
        }

        internal override bool GetDataForUpload()
        {
            uint numDsnsAvailable = 0;

            // Loop until we send all of the available dsn's to the server
            if (dsn >= (tcpClientConnection.lastUploadedDsn + 30))
            {
                // Check to see if any new dsns are available to send to the server
                numDsnsAvailable = DsnsAvailable(tcpClientConnection.lastUploadedDsn);
                if (numDsnsAvailable != 0)
                {
                    // There is new data, limit the number of dsns to send up
                    if (numDsnsAvailable > 30)
                    {
                        numDsnsAvailable = 30;
                    }

                    // Request the data from the file
                    lock (tcpClientConnection.dataUploadBufferLock)
                    {
                        ReadVitalsData(tcpClientConnection.historicalDataBuffer, tcpClientConnection.lastUploadedDsn * 256, (int)numDsnsAvailable * 256);
                        tcpClientConnection.validHistoricalDataLength = numDsnsAvailable * 256;
                    }

                    return true;
                }
            }
            else
            {
                if (!historicalDataSent)
                {
                    historicalDataSent = true;

                    // Check to see if any new dsns are available to send to the server
                    numDsnsAvailable = DsnsAvailable(0);
                    if (numDsnsAvailable != 0)
                    {
                        // There is new data, limit the number of dsns to send up
                        if (numDsnsAvailable > 30)
                        {
                            numDsnsAvailable = 30;
                        }

                        // Request the data from the file
                        lock (tcpClientConnection.dataUploadBufferLock)
                        {
                            ReadVitalsData(tcpClientConnection.historicalDataBuffer, 0, (int)numDsnsAvailable * 256);
                            tcpClientConnection.validHistoricalDataLength = numDsnsAvailable * 256;
                        }

                        return true;
                    }
                }
            }

            // No dsns to upload
            return false;
        }

        internal override void SignalHistoricalDataThread()
        {
            WiCapIO.INSTANCE.SignalHistoricalDataThread();

            return;
        }

        internal override void GetTrendData()
        {
            uint dsnRequested;
            uint countRequested;

            // Get the DSN information
            bool goodDsn = GetMissedDsnAndCount(out dsnRequested, out countRequested);
            if (!goodDsn)
            {
                // Something went wrong
                return;
            }

            // If any of the devices don't have trend data, request it
            if (TCPClientSettings.settings.useTcpServer && TCPClient.INSTANCE.connectedToServer && (tcpClientConnection.trendDataFromServerStatus == 1))
            {
                // Store the values so the thread can run the request
                dsnRequestedFromServer = dsnRequested;
                this.countRequested = countRequested;

                // The max amount of trend data per packet is 1008 bytes (252 dsn's)
                if (this.countRequested > 252)
                {
                    this.countRequested = 252;
                }

                // Set the data status to pending
                tcpClientConnection.trendDataFromServerStatus = 2;

                // Signal the TCP client thread
                TCPClient.INSTANCE.SignalTcpClientThread();
            }
            else if (deviceInputSource.isLocal && !timedOut)
            {
                // Store the values so that we know what dsn number this packet represents
                dsnRequestedFromDevice = dsnRequested;

                // Set the data status to pending
                trendDataFromDeviceStatus = 1;

                // Signal the device thread
                WiCapIO.INSTANCE.SignalHistoricalDataThread();
            }

            // If this is a remote device, continue to request the trend data from the server
            if (tcpClientConnection.trendDataFromServerStatus == 4)
            {
                if (!deviceInputSource.isLocal)
                {
                    tcpClientConnection.trendDataFromServerStatus = 1;
                }
                else
                {
                    // Timeout and retry the packet if needed
                    TimeSpan timer = DateTime.Now.Subtract(tcpClientConnection.lastUploadTimeStamp);
                    if (timer.TotalSeconds > 30)
                    {
                        tcpClientConnection.trendDataFromServerStatus = 1;
                    }
                }
            }
        }

        internal static WiCapDevice CreateFromFile(String dataFilePath)
        {
            WiCapDevice wicapDevice = null;

            // If the file doesn't exits, return null
            if (File.Exists(dataFilePath))
            {
                try
                {
                    // Open the data file
                    using (FileStream rawRead = File.Open(dataFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // Get the file length
                        long fileLength = FileIO.GetFileSize(dataFilePath);

                        // The file needs to be at least one dsn of data and must be a multiple of 256 bytes
                        if ((fileLength % 256 != 0) || (fileLength < 256))
                        {
                            // Something is wrong with this file, return null
                            return null;
                        }

                        // Go to the end of the file
                        rawRead.Seek(-256, SeekOrigin.End);

                        // Read the packet
                        using (BinaryReader bwRead = new BinaryReader(rawRead))
                        {
                            byte[] readBuffer = new byte[256];
                            int bytesRead = bwRead.Read(readBuffer, 0, 256);

                            // Do we have enough bytes and is the packet as expected
                            if ((bytesRead == 256) && WiCapIO.INSTANCE.ValidateData(readBuffer))
                            {
                                byte[] deviceId = new byte[2];
                                byte[] patientId = new byte[8];
                                byte[] uniqueDeviceId = new byte[16];
                                byte[] uniqueFileGuid = new byte[4];
                                uint tempDsn;
                                DeviceInputSource tempInputSource = new DeviceInputSource();

                                // Get the components that we need to create the device object
                                Array.Copy(readBuffer, 204, deviceId, 0, 2);
                                Array.Copy(readBuffer, 196, patientId, 0, 8);
                                Array.Copy(readBuffer, 233, uniqueDeviceId, 0, 16);
                                Array.Copy(readBuffer, 227, uniqueFileGuid, 0, 4);
                                tempDsn = readBuffer[16];
                                tempDsn <<= 8;
                                tempDsn |= readBuffer[17];
                                tempDsn <<= 8;
                                tempDsn |= readBuffer[18];
                                tempDsn <<= 8;
                                tempDsn |= readBuffer[19];

                                // Create the device object
                                wicapDevice = new WiCapDevice(patientId, deviceId, uniqueDeviceId, uniqueFileGuid, tempDsn, tempInputSource);

                                // Update the device data (this will also update the color state and extract the waveforms)
                                wicapDevice.UpdateDataFromFile(readBuffer);

                                // Initialize the list that will hold all of the historical data points that need to get displayed in the waveform table
                                wicapDevice.historicalPoints = new List<WiCapHistoricalDataPoint>();
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
                catch
                {
                    return null;
                }
            }

            return wicapDevice;
        }

        internal static bool AddSnapshotFromFile(WiCapDevice wicapDevice, String snapshotFilePath)
        {
            // Only read the file if it exists
            if (File.Exists(snapshotFilePath))
            {

                try
                {
                    int index, start, x, noteIndex;
                    uint tempValue;

                    byte[] buffer = File.ReadAllBytes(snapshotFilePath);

                    start = 0;                      // The starting position in the buffer
                    noteIndex = 40;                 // The starting position in the buffer for the snapshot notes

                    // Loop through each of the 10 snapshot timestamps
                    index = 0;
                    for (; index < NUM_SNAPSHOTS; index++)
                    {
                        tempValue = buffer[start++];
                        tempValue = (tempValue << 8) | buffer[start++];
                        tempValue = (tempValue << 8) | buffer[start++];
                        tempValue = (tempValue << 8) | buffer[start++];

                        wicapDevice.snapshotData[index] = tempValue;

                        x = 0;
                        while (x < SNAPSHOT_NOTE_SIZE)
                        {
                            wicapDevice.snapshotNotes[index, x] = buffer[noteIndex++];
                            x++;
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }

            // Return success
            return true;
        }

        internal static bool AddContinueFromFile(WiCapDevice wicapDevice, String snapshotFilePath)
        {
            // Only read the file if it exists
            if (File.Exists(snapshotFilePath))
            {

                try
                {
                    int index, start;
                    uint tempValue;

                    byte[] buffer = File.ReadAllBytes(snapshotFilePath);

                    start = 0;                  // The starting position in the buffer

                    // Loop through each of the 64 timestamps
                    index = 0;
                    for (; index < CONTINUE_ARRAY_SIZE; index++)
                    {
                        tempValue = buffer[start++];
                        tempValue = (tempValue << 8) | buffer[start++];
                        tempValue = (tempValue << 8) | buffer[start++];
                        tempValue = (tempValue << 8) | buffer[start++];

                        wicapDevice.continueData[index] = tempValue;
                    }
                }
                catch
                {
                    return false;
                }
            }

            // Return success
            return true;
        }

        internal static Boolean GetFileInfo(String dataFilePath, ref DateTime start, ref DateTime end)
        {
            // Set start and end to a default
            start = DateTime.Now;
            end = DateTime.Now;

            // Only read the file if it exists
            if (File.Exists(dataFilePath))
            {
                try
                {
                    // Open the data file
                    using (FileStream rawRead = File.Open(dataFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // Get the file length
                        long fileLength = FileIO.GetFileSize(dataFilePath);

                        // The file needs to be at least one dsn of data and must be a multiple of 256 bytes
                        if ((fileLength % 256 != 0) || (fileLength < 256))
                        {
                            // Something is wrong with this file, return false
                            return false;
                        }

                        // Go to the end of the file
                        rawRead.Seek(-256, SeekOrigin.End);

                        // Read the packet
                        using (BinaryReader bwRead = new BinaryReader(rawRead))
                        {
                            byte[] readBuffer = new byte[256];
                            int bytesRead = bwRead.Read(readBuffer, 0, 256);

                            // Do we have enough bytes and is the packet as expected
                            if ((bytesRead == 256) && WiCapIO.INSTANCE.ValidateData(readBuffer))
                            {
                                byte[] deviceId = new byte[2];

                                // Get the components that we need to create the device object
                                Array.Copy(readBuffer, 204, deviceId, 0, 2);

                                end = new DateTime(readBuffer[7] + 2000, readBuffer[5], readBuffer[6], readBuffer[2], readBuffer[3], readBuffer[4]);
                            }
                            else
                            {
                                return false;
                            }

                            // Seek and Read the first packet
                            rawRead.Seek(0, SeekOrigin.Begin);
                            bwRead.Read(readBuffer, 0, 256);

                            if (WiCapIO.INSTANCE.ValidateData(readBuffer))
                            {
                                start = new DateTime(readBuffer[7] + 2000, readBuffer[5], readBuffer[6], readBuffer[2], readBuffer[3], readBuffer[4]);
                            }
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }

            // Return success
            return true;
        }
    }
}
